/*
 * Walks every integer pair inside the bounding box of two points, widened by a margin, and runs a
 * test against the items each pair yields. It returns 1 in r2 if any test succeeded and 0
 * otherwise. Register and FPU state arrive in ctx, and the stack frame at r29 holds the points,
 * the bounds, a scratch cell buffer and two result records. For each pair, a setup call fills the
 * buffer, a lookup walks a chain of items, and each item passes flag-bit and query filters before
 * sub_0032FB68 tests it. The record with the smallest value at its offset 16 is kept. On a hit, a
 * point built from that record is written to the address in r7, and r6 chooses which formula
 * builds it.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Reads two point pointers in r4 and r5, a mode word in r6, an output pointer in r7 and a
        /// margin in F[12]. The result comes back in r2, and the saved registers are restored
        /// before OnReturn.
        /// </summary>
        public static unsafe void sub_00316410(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, none of the body runs,
            // including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x00316410u, ctx, ram)) return;
            // Opens a 464-byte frame. The saved registers sit at sp+272..456, and the offsets
            // below 272 are working storage.
            ctx->SetS32(29, ctx->GetS32(29) + (-464));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(30));
            // Each saved register is written to the frame before it is overwritten, so the restore
            // at the end puts back the caller's values. r23 now holds the second point pointer
            // (P1) and r30 the first (P0), and both survive all the calls below.
            ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 456u, ctx->GetFpuBits(21));
            ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetVec(16));
            // F[21] keeps the margin across calls. F[21] and F[20] are saved at sp+456 and sp+448
            // because both are overwritten here.
            ctx->SetFpuBits(21, ctx->GetFpuBits(12));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetFpuBits(20));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
            // r6 and r7 are stored at sp+272 and sp+276 because the argument registers are reused
            // by every call. They are read back only after both loops end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(6));
            // Compares the offset-4 components of P0 and P1. When they are equal the condition is
            // false, and either branch would give the same bounds.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276u, ctx->GetU32(7));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            // The frame keeps each point with its components swapped. sp+0 holds P0[4] and sp+4
            // holds P0[0], and sp+16 and sp+20 hold P1 the same way. The delta at sp+192 and the
            // call at sp+239 rely on this layout.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(3));
            bool b0 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            // Gives sp+32 the smaller offset-4 component minus the margin and sp+48 the larger one
            // plus it. For example, 3 and 7 with margin 0.5 give 2.5 and 7.5.
            if (!b0)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[21]);
                { int delay_slot = 1;
                // The braced assignment runs before the jump, so this path sets both bounds and
                // skips the pair of assignments below.
                ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[21]);
                if (delay_slot != 0) goto L0; }
            }
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[21]);
            ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[21]);
        L0:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
            // The same min/max widening is repeated for the offset-0 components, which are read
            // from the stack copies. The results go to sp+36 (low) and sp+52 (high).
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
            if(!ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[21]);
            }
            else
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[21]);
                { int delay_slot = 1;
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[21]);
                if (delay_slot != 0) goto L1; }
            }
            // Only the branch where the condition was false reaches this line. It completes the
            // high bound for that case.
            ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[21]);
        L1:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
            // r21 is read from a fixed global address. It is passed as the first argument to both
            // lookup calls in every cell and stays unchanged through the loops.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, ctx->GetS32(29) + 64);
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            ctx->SetU64(31, 3237088u);
            // sp+280 is the hit flag. It starts at 0 and becomes the return value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(0));
            // Prepares the records at sp+64 and sp+96. sp+64 keeps the best result so far, and
            // sp+96 receives each new result from sub_0032FB68.
            sub_00346970(ctx, ram);
            ctx->SetU64(31, 3237096u);
            ctx->SetS32(4, ctx->GetS32(29) + 96);
            sub_00346970(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            // The row range comes from the offset-4 bounds, converted to integers by CvtWS. If the
            // high integer is less than the low one, the loops are skipped entirely.
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(19, (int)ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(19) ? 1 : 0));
            bool b1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The flag is loaded before the branch, so skipping the loops leaves r2 = 0. The code
            // then returns 0 without writing output.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
            if(!b1)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            L2:
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(16, (int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(16) ? 1 : 0));
                bool b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // r22 = row + 1, computed now because r19 is passed to calls inside the column
                // loop.
                ctx->SetS32(22, ctx->GetS32(19) + 1);
                if(!b2)
                {
                    // r18 points at the cell buffer at sp+160. r6 starts as the first column and
                    // is the column argument on each pass.
                    ctx->SetS32(18, ctx->GetS32(29) + 160);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // Column loop: sub_00248B20 gets the buffer, row, column and 0. The matching
                // sub_00248BE0 call at the end of each pass takes the buffer and 2.
                L3:
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 3237192u);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00248B20(ctx, ram);
                    // r20 = column + 1 is kept in a saved register, because r16 is reused as the
                    // item cursor below.
                    ctx->SetS32(20, ctx->GetS32(16) + 1);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 3237208u);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_00255790 gets r21 and the cell buffer, and its result is passed to
                    // sub_00255750 with r21. The first item comes back in r17, and a null item
                    // skips straight to the cell cleanup.
                    sub_00255790(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 3237220u);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00255750(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool b3 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if(!b3)
                    {
                        // The fixed bit pattern in F[20] scales the four integers that the item
                        // reports further down.
                        ctx->SetS32(1, 1031798784);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                        ctx->SetS32(16, ctx->GetS32(17) + 132);
                    L4:
                        ctx->SetS32(5, 8);
                        ctx->SetU64(31, 3237260u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_00215868(item+132, 8) returns an address whose 16-bit value holds
                        // flags. If bit 2 is set, the item is tested only when bit 1 is also set.
                        // Otherwise it is tested only when bit 4 is clear. Examples: 0x6 and 0x0
                        // are tested, and 0x4 and 0x10 are skipped.
                        sub_00215868(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) >> 2));
                        ctx->SetU64(3, ctx->GetU64(3) & 1);
                        bool b4 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if(!b4)
                        {
                            ctx->SetU64(31, 3237288u);
                            ctx->SetS32(5, 8);
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 1));
                            { int delay_slot = 1;
                            // This XOR inverts bit 1, so a set bit 1 yields 0 and lets the item
                            // through.
                            ctx->SetU64(3, ctx->GetU64(3) ^ 1);
                            if (delay_slot != 0) goto L5; }
                        }
                        ctx->SetU64(31, 3237312u);
                        ctx->SetS32(5, 8);
                        sub_00215868(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) >> 4));
                    L5:
                        ctx->SetU64(3, ctx->GetU64(3) & 1);
                        if(ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 3237340u);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // Testing needs sub_002535B0 to return nonzero and sub_00254090 to
                            // return zero.
                            sub_002535B0(ctx, ram);
                            if(!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 3237356u);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_00254090(ctx, ram);
                                bool b5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                if(!b5)
                                {
                                    ctx->SetU64(31, 3237372u);
                                    // r16 marks the item as excluded. It stays 0 unless the extra
                                    // check below applies.
                                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_00245708(ctx, ram);
                                    ctx->SetS32(3, 8);
                                    // The extra check runs only when sub_00245708 returns 8 and
                                    // sub_002456C8 returns 2.
                                    if(ctx->GetU64(2) == ctx->GetU64(3))
                                    {
                                        ctx->SetU64(31, 3237392u);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_002456C8(ctx, ram);
                                        ctx->SetS32(3, 2);
                                        if(ctx->GetU64(2) == ctx->GetU64(3))
                                        {
                                            ctx->SetU64(31, 3237412u);
                                            // The word at item+236 goes to sub_0019ECD0, which
                                            // returns an object. That object's first word points
                                            // to a table: the signed halfword at +112 is added to
                                            // the object address, and the word at +116 is the
                                            // function called with 15 in r5.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                                            sub_0019ECD0(ctx, ram);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            ctx->SetS32(5, 15);
                                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                                            uint t6 = ctx->GetU32(6);
                                            ctx->SetU64(31, 3237436u);
                                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
                                            // Shifting left by 16 keeps only the low 16 bits of
                                            // the call result. r16 becomes 1 when they are
                                            // nonzero, which excludes the item. For example,
                                            // 0x10000 gives 0 and the item is still tested.
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                                            ctx->SetU64(16, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                                        }
                                    }
                                    bool b6 = !(ctx->GetU64(16) == ctx->GetU64(0));
                                    ctx->SetS32(5, ctx->GetS32(17) + 196);
                                    if(!b6)
                                    {
                                        // A second table call goes through the item's word at +80,
                                        // using entries +368 and +372. It passes item+196 and
                                        // sp+176, and the callee fills sp+176..188 with four
                                        // 32-bit integers.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                                        ctx->SetS32(6, ctx->GetS32(29) + 176);
                                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
                                        uint t7 = ctx->GetU32(2);
                                        ctx->SetU64(31, 3237476u);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
                                        // Each integer is converted to float and scaled by F[20].
                                        // The values land in reverse order: sp+188 goes to sp+128,
                                        // sp+184 to sp+132, sp+180 to sp+144, and sp+176 to
                                        // sp+148.
                                        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 188u));
                                        ctx->F[7] = Ps2Float.CvtSW((int)ctx->GetFpuBits(7));
                                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
                                        ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
                                        ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
                                        ctx->F[6] = Ps2Float.CvtSW((int)ctx->GetFpuBits(6));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                        // The delta P1 − P0, stored at sp+192 in the same swapped
                                        // layout as sp+0, is the second argument to the test.
                                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                        // The margin is passed in F[12]. The arguments are sp
                                        // (start), sp+192 (delta), sp+128, sp+144 and the output
                                        // record at sp+96.
                                        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[20]);
                                        ctx->SetS32(5, ctx->GetS32(29) + 192);
                                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(3));
                                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(1));
                                        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(7));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(4));
                                        ctx->SetS32(6, ctx->GetS32(29) + 128);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(5));
                                        ctx->SetS32(7, ctx->GetS32(29) + 144);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(6));
                                        ctx->SetU64(31, 3237600u);
                                        ctx->SetS32(8, ctx->GetS32(29) + 96);
                                        sub_0032FB68(ctx, ram);
                                        bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                        if(!b7)
                                        {
                                            // Any nonzero test result sets the hit flag, even when
                                            // the new record does not replace the stored one.
                                            ctx->SetS32(2, 1);
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                                            // The new record replaces the best one only when its
                                            // value at offset 16 is strictly smaller. On ties, the
                                            // earlier record is kept.
                                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                            bool b8 = !ctx->Cop1Condition;
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetU32(2));
                                            if(!b8)
                                            {
                                                // Each left/right pair moves 8 bytes without needing
                                                // alignment. Two pairs copy sp+96..111 to sp+64..79,
                                                // and the offset-16 value is copied as a word.
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96);
                                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 111);
                                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 104);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 71);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 64);
                                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 79);
                                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 72);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(5));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        ctx->SetU64(31, 3237680u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_002535E0 returns the next item in the chain, and a null result ends
                        // the chain.
                        sub_002535E0(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool b9 = !(ctx->GetU64(17) == ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(17) + 132);
                        if(b9) goto L4;
                        // r4 is restored to the cell buffer so that sub_00248BE0 receives it after
                        // the chain ends.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    ctx->SetU64(31, 3237704u);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    // The high column bound is reread from sp+52 each pass. The loop continues
                    // while column + 1 ≤ int(high).
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(16) ? 1 : 0));
                    bool b13 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    if(b13) goto L3;
                }
                // The row advance mirrors the column advance and is checked against int(sp+48).
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetU64(19, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(19) ? 1 : 0));
                bool b10 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                if(b10) goto L2;
                // Leaving the row loop normally puts the hit flag in r2 for the test below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
            }
            bool b11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u));
            if(!b11)
            {
                // The endpoints are read again through the pointers in r30 and r23 rather than
                // from the stack copies.
                ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0u));
                // The delta is written over the cell buffer at sp+160. The buffer is not used
                // again after the loops.
                ctx->F[6] = Ps2Float.Sub(ctx->F[10], ctx->F[3]);
                ctx->F[8] = Ps2Float.Sub(ctx->F[9], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(6));
                bool b12 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(8));
                if(!b12)
                {
                    // Nonzero mode: with the negated delta n and the pair (a, b) from sp+72 and
                    // sp+76, s = n0·b + n1·a. The output is P1 plus (b, a)·s·(k1 − t)·k2, where t
                    // is the best value at sp+80. k1 and k2 are the fixed bit patterns loaded
                    // through r1.
                    ctx->F[8] = Ps2Float.Neg(ctx->F[8]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                    ctx->F[6] = Ps2Float.Neg(ctx->F[6]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[1]);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(0));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
                    ctx->SetS32(1, 1065418752);
                    ctx->SetU64(1, ctx->GetU64(1) | 18350u);
                    ctx->SetFpuBits(7, ctx->GetU32(1));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260u, ctx->GetFpuBits(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[7]);
                    ctx->F[3] = Ps2Float.Add(ctx->F[10], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetFpuBits(0));
                    ctx->F[2] = Ps2Float.Add(ctx->F[9], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(2));
                    // The two 8-byte halves at sp+240 are stored to the address from r7. No
                    // alignment is required.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 247);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 240);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                    { int delay_slot = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
                    if (delay_slot != 0) goto L6; }
                }
                // Zero mode writes P0 + t·(P1 − P0) with t from sp+80. For example, P0 = (0,0), P1
                // = (10,4) and t = 0.5 give (5,2) at the r7 address.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 215);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 208);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
            }
            // r2 returns the hit flag, 1 or 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 280u));
        L6:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 456u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 448u));
            // Popping the 464 bytes makes r29 equal to its value on entry.
            ctx->SetS32(29, ctx->GetS32(29) + 464);
            // The restored r31 tells the dispatcher where control goes next.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
