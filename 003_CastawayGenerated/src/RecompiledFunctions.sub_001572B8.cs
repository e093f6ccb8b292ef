/*
 * Samples evenly spaced positions along the segment between two float pairs and hands the filled
 * records to a method reached through a global object. r29 is the stack pointer, r31 the return
 * address, and r0 always reads as zero. If the object pointer in r5 is nonzero, the method makes
 * four indirect calls on objects it finds through pointers, then measures the segment. It then
 * gets a block from sub_004094E8, fills three parallel arrays in it, and passes them to a fifth
 * indirect call. The word at 4784128 + 8168 is read again before each of those calls, and a
 * 512-byte stack frame holds the saved registers and every scratch value.
 */
#pragma warning disable CS0219, CS0162

using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // PS2 VA: 0x001572B8
        public static void sub_001572B8(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports it has handled entry at this address, the method returns
            // at once. At that point neither the stack pointer nor any saved register has been
            // touched, so the epilogue must not run on this path.
            if (RuntimeDispatcher.CheckEntry(0x001572B8, ctx, ram)) return;
            // Reserves a 512-byte frame. Offsets 336 to 507 hold r16 to r23 (all 128 bits), r31
            // and f20 to f23, and lower offsets are scratch. The epilogue reads the same offsets
            // back and adds 512, so prologue and epilogue must stay in step.
            ctx->SetS32(29, (ctx->GetS32(29) + -512));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 400)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 384)), ctx->GetVec(21));
            // Arguments are moved into saved registers before calls can clobber them. r20 and r21
            // take the pointers in r6 and r7, each to a float pair (x at +0, y at +4). r23 takes
            // the mode in r8, and further down f23 and f22 take the float arguments f12 and f13.
            ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 352)), ctx->GetVec(23));
            ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 504)), ctx->GetFpuBits(23));
            ctx->SetU64(23, (ctx->GetU64(8) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 496)), ctx->GetFpuBits(22));
            ctx->SetFpuBits(23, ctx->GetFpuBits(12));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 464)), ctx->GetVec(16));
            ctx->SetFpuBits(22, ctx->GetFpuBits(13));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 448)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 432)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 416)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 368)), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 336)), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 488)), ctx->GetFpuBits(21));
            // A zero object pointer in r5 skips all work and goes straight to the register
            // restore.
            bool bcond23 = ((ctx->GetU64(5) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 480)), ctx->GetFpuBits(20));
            if (!bcond23)
            {
                // r22 keeps this base so that the global word at base + 8168 can be reread before
                // each later call.
                ctx->SetS32(2, 4784128);
                // r7 becomes the word at +20 of the object in r5. If that word is zero, r7 falls
                // back to the word at +20 of the object found at +24, and it stays zero when that
                // object is null too.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 20)))));
                ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool bcond24 = ((ctx->GetU64(4) == ctx->GetU64(0)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 8168)))));
                if (!bcond24)
                {
                    ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 24)))));
                    bool bcond25 = ((ctx->GetU64(5) == ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!bcond25)
                    {
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 20)))));
                    }
                }
                // Every indirect call here uses the same pattern. It reads a table pointer from
                // the object (+76 here, +96 for the global object), then from the table a signed
                // 16-bit adjustment and, four bytes later, a target address. The adjustment is
                // added to the object pointer passed in r4, and r31 is loaded with the resume
                // address just before the call.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(7) + 76)))));
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 16))))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 20)))));
                uint var_A = (ctx->GetU32(2));
                ctx->SetU64(31, 1405776ul);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                // Called with r4 set to the adjusted object, r5 to the global object and r6 to 0.
                RuntimeDispatcher.CallIndirect(var_A, ctx, ram);
                // The global word is read again because r2, which held it, was reused for the call
                // target.
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 8168)))));
                ctx->SetS32(5, 1);
                ctx->SetS32(7, 1);
                ctx->SetS32(6, 2);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9) + 96)))));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 472))))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 476)))));
                uint var_B = (ctx->GetU32(3));
                ctx->SetU64(31, 1405816ul);
                ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
                // Called with r5 = 1, r6 = 2, r7 = 1 and r8 = 0.
                RuntimeDispatcher.CallIndirect(var_B, ctx, ram);
                // r4 and r5 point at a scratch structure at sp+16. r5 keeps that pointer up to the
                // next call, which receives it as its second argument, while r7 points at a
                // 12-byte temporary at sp+272.
                ctx->SetS32(4, (ctx->GetS32(29) + 16));
                ctx->SetS32(7, (ctx->GetS32(29) + 272));
                ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
                ctx->SetS32(3, -1);
                ctx->SetS32(2, 3);
                ctx->SetS32(2, (ctx->GetS32(2) + -1));
                while (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                }
                // Clears the words at offsets 12 and 28 of four 32-byte slots starting at sp+128,
                // that is sp+140, 156 and so on through 252. r3 counts 3, 2, 1, 0 and the loop
                // stops once it reaches -1, so the body runs four times.
                ctx->SetS32(2, (ctx->GetS32(4) + 112));
                ctx->SetS32(3, 3);
                ctx->SetS32(6, -1);
                bool bcond27;
                do
                {
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 12)), (ctx->GetU32(0)));
                    ctx->SetS32(3, (ctx->GetS32(3) + -1));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2) + 28)), (ctx->GetU32(0)));
                    bcond27 = (!((ctx->GetU64(3) == ctx->GetU64(6))));
                    ctx->SetS32(2, (ctx->GetS32(2) + 32));
                } while (bcond27);
                // Also clears sp+256 and sp+260, which are offsets 240 and 244 of the structure at
                // sp+16.
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 244)), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 240)), (ctx->GetU32(0)));
                // 1065353216 is the IEEE-754 bit pattern of 1.0f, and f20 keeps 1.0 for the
                // reciprocal taken later.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 260)), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 256)), (ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(7) + 4)), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(7) + 8)), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 272)), ctx->GetFpuBits(20));
                // Copies the three 1.0 words at sp+272 to sp+280 into the first 12 bytes of the
                // structure at sp+16. The left/right pair moves 8 possibly unaligned bytes through
                // r2, and the third word goes through r3.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 279);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 272);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 280)))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 24)), (ctx->GetU32(3)));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 8168)))));
                // 1056964608 is the bit pattern of 0.5f. f21 keeps 0.5 both for the +0.5 added
                // before conversion and as the fixed value used in the fallback mode.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 96)))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 368))))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 372)))));
                uint var_C = (ctx->GetU32(3));
                ctx->SetU64(31, 1405996ul);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                // Called with r5 pointing at the structure built above and r6 holding the
                // unadjusted global object.
                RuntimeDispatcher.CallIndirect(var_C, ctx, ram);
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 8168)))));
                // This call gets r5 = 8, and the one after it gets r5 set to the global object
                // itself.
                ctx->SetS32(5, 8);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 96)))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 304))))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 308)))));
                uint var_D = (ctx->GetU32(3));
                ctx->SetU64(31, 1406024ul);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(var_D, ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 8168)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 96)))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 248))))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 252)))));
                uint var_E = (ctx->GetU32(3));
                ctx->SetU64(31, 1406048ul);
                ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(var_E, ctx, ram);
                // Measures the segment from the pair at r20 to the pair at r21. |x1 - x0| + 0.5
                // and |y1 - y0| + 0.5 are converted to integers, and r16 keeps the larger one.
                // Example: from (0, 0) to (10.2, 3.7) the sums are 10.7 and 4.2, giving r16 = 10
                // if the conversion truncates.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(20) + 4))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(21) + 4))));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Abs(ctx->F[1]);
                ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[21]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[21]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(3, (int)(ctx->GetFpuBits(2)));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(16, (int)(ctx->GetFpuBits(1)));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(3) ? 1UL : 0UL));
                if (ctx->GetU64(2) != 0) { ctx->SetU64(16, ctx->GetU64(3)); }
                // A zero result skips everything else. r19 = r16 + 1 is the number of positions
                // sampled, with both end points included.
                bool bcond28 = ((ctx->GetU64(16) == ctx->GetU64(0)));
                ctx->SetS32(19, (ctx->GetS32(16) + 1));
                if (!bcond28)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 8168)))));
                    // Calls sub_004094E8 with the global object, a size of 56 * r19 bytes and 16
                    // in r6. The returned address is split into three arrays: 16-byte records at
                    // offset 0, 8-byte records at 32 * r19 and 4-byte records at 48 * r19. Each
                    // position writes two entries into each array. For r16 = 10 the size is 616
                    // bytes, and the arrays start at 0, 352 and 528.
                    ctx->SetS32(17, (int)ctx->GetU32(19) << 5);
                    ctx->SetS32(18, (int)ctx->GetU32(19) << 4);
                    ctx->SetS32(2, (int)ctx->GetU32(19) << 3);
                    ctx->SetS32(5, (ctx->GetS32(17) + ctx->GetS32(18)));
                    ctx->SetS32(6, 16);
                    ctx->SetU64(31, 1406152ul);
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
                    sub_004094E8(ctx, ram);
                    ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // A zero address skips filling the arrays and the final call.
                    bool bcond29 = ((ctx->GetU64(6) == ctx->GetU64(0)));
                    ctx->SetS32(7, (ctx->GetS32(6) + ctx->GetS32(17)));
                    if (!bcond29)
                    {
                        // f2 becomes 1.0 / r16, so f1 and f0 end as the per-position step (dy /
                        // r16, dx / r16), kept at sp+276 and sp+272. For example, dx = 10.2 over
                        // r16 = 10 gives an x step of 1.02. The raw dx and dy are written to
                        // sp+288 and sp+292 first, and every mode branch then overwrites those two
                        // slots.
                        ctx->SetFpuBits(2, ctx->GetU32(16));
                        ctx->F[2] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(2)));
                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(20) + 4))));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(21) + 4))));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(9, (ctx->GetS32(7) + ctx->GetS32(18)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->F[2] = Ps2Float.Div(ctx->F[20], ctx->F[2]);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
                        ctx->SetU64(8, (ctx->GetU64(6) + ctx->GetU64(0)));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                        ctx->SetU64(10, (ctx->GetU64(7) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(9) + ctx->GetU64(0)));
                        // The mode in r23 chooses how the second float pair of each position
                        // starts and advances. In mode 2, f6 starts at 0 and f4 at -(r16 / 2). The
                        // offset pair at sp+288/292 is (1.0, 0), and the per-position increments
                        // at sp+304/308 are (0, f22).
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 292)), ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 288)), ctx->GetFpuBits(0));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 276)), ctx->GetFpuBits(1));
                        bool bcond30 = (!((ctx->GetU64(23) == ctx->GetU64(2))));
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 272)), ctx->GetFpuBits(0));
                        if (!bcond30)
                        {
                            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(16)));
                            ctx->SetFpuBits(6, ctx->GetU32(0));
                            // r3 is the sign bit of -r16, and adding it before the arithmetic
                            // shift makes the halving round toward zero. Example: r16 = 7 gives -7
                            // + 1 = -6, which shifts to -3, and r16 = 10 gives -5.
                            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 288)), ctx->GetFpuBits(20));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 308)), ctx->GetFpuBits(22));
                            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 292)), ctx->GetFpuBits(6));
                            ctx->SetFpuBits(4, ctx->GetU32(2));
                            ctx->F[4] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(4)));
                            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 304)), ctx->GetFpuBits(6));
                        }
                        else
                        {
                            // Mode 1 swaps the axes. f6 starts at -(r16 / 2) and f4 at 0, the
                            // offset pair is (0, 1.0), and the increments are (f22, 0).
                            ctx->SetS32(2, 1);
                            if (ctx->GetU64(23) == ctx->GetU64(2))
                            {
                                ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(16)));
                                ctx->SetFpuBits(4, ctx->GetU32(0));
                                ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 292)), ctx->GetFpuBits(20));
                                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 304)), ctx->GetFpuBits(22));
                                ctx->SetS32(2, (ctx->GetS32(2) >> 1));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 288)), ctx->GetFpuBits(4));
                                ctx->SetFpuBits(6, ctx->GetU32(2));
                                ctx->F[6] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(6)));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 308)), ctx->GetFpuBits(4));
                            }
                            else
                            {
                                // Any other mode sets both f6 and f4 to 0.5. It zeroes the offset
                                // pair and the increments by copying the zeroed doubleword at
                                // sp+320 into sp+288 and sp+304, so every position gets the same
                                // (0.5, 0.5).
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 324)), (ctx->GetU32(0)));
                                ctx->SetFpuBits(4, ctx->GetFpuBits(21));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 320)), (ctx->GetU32(0)));
                                ctx->SetFpuBits(6, ctx->GetFpuBits(4));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 327);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 320);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 295);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 288);
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 324)), (ctx->GetU32(0)));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29) + 320)), (ctx->GetU32(0)));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 327);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 320);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 311);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 304);
                            }
                        }
                        // r3 counts down from r19 - 1 to -1, so the loop runs r19 times. r5 = 2 *
                        // r19 is the entry count of each array; nothing below changes it, and it
                        // reaches the final call unchanged.
                        ctx->SetS32(3, (ctx->GetS32(19) + -1));
                        bool bcond35 = ((ctx->GetU64(19) == ctx->GetU64(0)));
                        ctx->SetS32(5, (int)ctx->GetU32(19) << 1);
                        if (!bcond35)
                        {
                            // Each pass writes one pair of entries per array. The 16-byte records
                            // are (x, y, 0, 0) and then (x, y, f23, 0), where f23 holds the first
                            // float argument. The 8-byte records are (f6, f4) and then (f6, f4)
                            // plus the offset pair, and the byte array gets 0, 127, 0, 127 twice.
                            // r8, r10 and r4 walk the three arrays.
                            ctx->SetS32(2, 127);
                            ctx->SetS32(11, -1);
                            bool bcond36;
                            do
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(5));
                                ctx->SetS32(3, (ctx->GetS32(3) + -1));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 4)), ctx->GetFpuBits(7));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 8)), (ctx->GetU32(0)));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 12)), (ctx->GetU32(0)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetFpuBits(6));
                                ctx->SetS32(8, (ctx->GetS32(8) + 16));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(10) + 4)), ctx->GetFpuBits(4));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(0));
                                ctx->SetS32(10, (ctx->GetS32(10) + 8));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4) + 1)), (byte)ctx->GetU32(2));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4) + 2)), (byte)ctx->GetU32(0));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4) + 3)), (byte)ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(5));
                                ctx->SetS32(4, (ctx->GetS32(4) + 4));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 4)), ctx->GetFpuBits(7));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 8)), ctx->GetFpuBits(23));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(8) + 12)), (ctx->GetU32(0)));
                                ctx->SetS32(8, (ctx->GetS32(8) + 16));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 288))));
                                ctx->F[0] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 292))));
                                ctx->F[1] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(10) + 4)), ctx->GetFpuBits(1));
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(0));
                                ctx->SetS32(10, (ctx->GetS32(10) + 8));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4) + 1)), (byte)ctx->GetU32(2));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4) + 2)), (byte)ctx->GetU32(0));
                                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4) + 3)), (byte)ctx->GetU32(2));
                                ctx->SetS32(4, (ctx->GetS32(4) + 4));
                                // Moves to the next position: x and y advance by the step, and f6
                                // and f4 by the mode's increments, all reread from the stack on
                                // each pass.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 272))));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 276))));
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 304))));
                                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 308))));
                                ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[2]);
                                ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
                                bcond36 = (!((ctx->GetU64(3) == ctx->GetU64(11))));
                                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
                            } while (bcond36);
                        }
                        // Final call through the global object's table entry at +32/+36. It passes
                        // r5 = 2 * r19, r6 = start of the block, r7 = start of the 8-byte array,
                        // r9 = start of the 4-byte array and r8 = r10 = r11 = 0, with a zero word
                        // written at sp+0 first.
                        ctx->SetS32(12, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(22) + 8168)))));
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(12) + 96)))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 32))))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(0)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 36)))));
                        uint var_F = (ctx->GetU32(2));
                        ctx->SetU64(31, 1406648ul);
                        ctx->SetS32(4, (ctx->GetS32(12) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(var_F, ctx, ram);
                    }
                }
            }
            // Restores the saved registers from the offsets used by the prologue. r31 has to come
            // back from the frame because every call above overwrote it with a resume address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 464))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 448))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 432))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 416))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 400))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 384))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 368))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 352))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 336))));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 504))));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 496))));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 488))));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 480))));
            // Releases the 512-byte frame and then hands control back to the restored address in
            // r31.
            ctx->SetS32(29, (ctx->GetS32(29) + 512));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
