using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>sub_003F0CF8</summary>
        public static unsafe void sub_003F0CF8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body, including the frame setup, is skipped,
            // so no register or memory below is touched by this call.
            if (RuntimeDispatcher.CheckEntry(0x003F0CF8, ctx, ram)) return;
            // Register 29 acts as the MIPS stack pointer; adding 0xFFFFFF60 wraps to subtracting
            // 160, opening the frame that the exit after L11 pops by adding 160 back.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0xFFFFFF60));
            // Registers 16 to 22 are saved as full 128-bit values and register 31 as 64 bits, so
            // the exit can restore them exactly; the saves are interleaved with the argument
            // copies, and their order among themselves has no effect.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
            // Register 19 keeps the second argument and register 22 the first for the whole body,
            // since the argument registers are reused by every call below; adding register 0,
            // which always reads zero, is a plain copy.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // Only register 19 is tested: a zero second argument skips straight to L10, which
            // restores every saved register including register 16.
            bool branchCond_003F0DA4 = ctx->GetU64(19) == ctx->GetU64(0);
            // FPU register 20 is saved at frame +144 because the tail of the body borrows it to
            // hold the word at +80 of the second record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
            if (!branchCond_003F0DA4)
            {
                // The word at +140 of the second record is the root for every source table read
                // below; if it is zero nothing is built.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                bool branchCond_003F0DB4 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 16 is reloaded before the jump because the L11 target skips the reload
                // done at L10; on fall-through the value is overwritten by the size computed
                // below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                if (branchCond_003F0DB4) goto L11;
                // The element count takes two hops through the first record: +44 gives a pointer
                // and +24 of that gives the count; a zero pointer leaves register 21 at 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 44u));
                bool branchCond_003F0DC4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchCond_003F0DC4)
                {
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                }
                // Entries are 36 bytes wide; the product fills LO and HI with the sign-extended
                // low and high 32-bit halves as a MIPS multiply does, while register 16 keeps only
                // the low half, e.g. a count of 3 gives 108.
                ctx->SetS32(2, (int)ctx->GetU32(0) + 36);
                long mulResult_003F0DCC = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)mulResult_003F0DCC;
                ctx->HI = (ulong)(int)(mulResult_003F0DCC >> 32);
                ctx->SetS32(16, (int)mulResult_003F0DCC);
                // A zero size, from a count of 0 or a product whose low 32 bits are zero, stores 0
                // at +168, which the reload below turns into an early exit.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 168u, ctx->GetU32(0));
                }
                else
                {
                    // Before each call register 31 is loaded with the guest address just past the
                    // call site, following the MIPS jal convention that this function itself
                    // relies on when it returns.
                    ctx->SetU64(31, 0x003F0D60);
                    // sub_003BD250 runs with registers 4 and 5 still holding this function's
                    // arguments; its result in register 2 becomes the first argument of
                    // sub_003BFB58, followed by the size and a zero third argument.
                    RecompiledFunctions.sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003F0D70);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    RecompiledFunctions.sub_003BFB58(ctx, ram);
                    // The value sub_003BFB58 returns becomes the table base at +168 that every
                    // loop pass indexes.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 168u, ctx->GetU32(2));
                }
                // A zero table base ends the function through L11, with register 16 again reloaded
                // ahead of the jump.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168u));
                bool branchCond_003F0EA4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                if (branchCond_003F0EA4) goto L11;
                // The loop runs only for a positive count; register 20 is the index i and register
                // 21 the bound, compared as signed values.
                bool branchCond_003F0EB4 = !(ctx->GetS64(21) > 0L);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branchCond_003F0EB4)
                {
                    // Register 3 carries the stride 36 into the multiply; it is set back to 36 at
                    // the bottom of every pass because the multiply overwrites it with the offset.
                    ctx->SetS32(3, (int)ctx->GetU32(0) + 36);
                    do
                    {
                        // The source entry is root[+52] + i*36 in register 18 and the destination
                        // entry is table + i*36 in register 17, e.g. i = 2 gives offset 72 in
                        // both; root and table are reread each pass.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                        long mulResult_003F0EC4 = (long)ctx->GetS32(20) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)mulResult_003F0EC4;
                        ctx->HI = (ulong)(int)(mulResult_003F0EC4 >> 32);
                        ctx->SetS32(3, (int)mulResult_003F0EC4);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 52u));
                        ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        // A negative source word at +4 selects one of two object builders, chosen
                        // by a bit in the bitmap at root+92; zero or positive clears destination
                        // words +0 and +4.
                        bool branchCond_003F0F90 = !(ctx->GetS64(6) < 0L);
                        ctx->SetS32(17, ctx->GetS32(4) + ctx->GetS32(3));
                        if (!branchCond_003F0F90)
                        {
                            // The bit index is n = -src[+4]: word n>>5 of the bitmap and bit n&31
                            // within it, e.g. src[+4] = -37 gives n = 37, the word at bitmap+4 and
                            // bit 5.
                            ctx->SetS32(16, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            ctx->SetU64(7, ctx->GetU64(16) & 0x1FUL);
                            ctx->SetS32(4, (int)ctx->GetU32(16) >>> 5);
                            ctx->SetS32(6, ctx->GetS32(16) >> 5);
                            // The logical and arithmetic shifts of n agree for every n in
                            // 0..int.MaxValue, so the single-word read is taken; they differ only
                            // when src[+4] is int.MinValue, whose negation stays negative, and
                            // then the bit is assembled from two words.
                            bool branchCond_003F0FB0 = ctx->GetU64(6) != ctx->GetU64(4);
                            ctx->SetS32(3, (int)ctx->GetU32(16) + 1);
                            if (!branchCond_003F0FB0)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 92u));
                                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 0x1F));
                                ctx->SetU64(2, ctx->GetU64(4) & 0x1UL);
                            }
                            else
                            {
                                // Here the mask (1 << ((n+1)&31)) - 1 is applied to the word at
                                // the logical index and shifted up by (-(n&31))&31, then ORed with
                                // the word at the arithmetic index shifted down by n&31.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 92u));
                                ctx->SetU64(3, ctx->GetU64(3) & 0x1FUL);
                                ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                                ctx->SetS32(2, (int)ctx->GetU32(0) + 1);
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 0x1F));
                                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                                ctx->SetS32(5, (int)ctx->GetU32(0) - ctx->GetS32(7));
                                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(ctx->GetU32(5) & 0x1F));
                                ctx->SetS32(4, (int)ctx->GetU32(4) >>> (int)(ctx->GetU32(7) & 0x1F));
                                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                            }
                            // After the flip, register 2 is 0 when the bit was set; register 16
                            // becomes n+1, which is passed as the third argument to whichever
                            // set-up helper runs.
                            ctx->SetU64(2, ctx->GetU64(2) ^ 0x1UL);
                            bool branchCond_003F0FF4 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            // Bit set: destination +0 is cleared and +4 receives the pointer
                            // returned by sub_003DDEF8, which is called with 80 in register 4.
                            if (!branchCond_003F0FF4)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                                ctx->SetU64(31, 0x003F0E3C);
                                ctx->SetS32(4, (int)ctx->GetU32(0) + 80);
                                RecompiledFunctions.sub_003DDEF8(ctx, ram);
                                // The returned address gets a zero first word; a zero return
                                // leaves through L10, so the rest of this entry and any later
                                // entries are not written.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                bool branchCond_003F0FFC = ctx->GetU64(2) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                                if (branchCond_003F0FFC) goto L10;
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x003F0E5C);
                                ctx->SetS32(5, ctx->GetS32(5) + 92);
                                // sub_003CE7E0 receives the new object, the bitmap address root+92
                                // and n+1.
                                RecompiledFunctions.sub_003CE7E0(ctx, ram);
                            }
                            else
                            {
                                // Bit clear: destination +4 is cleared and +0 receives the pointer
                                // from sub_003DDC98, which is called with 288.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
                                ctx->SetU64(31, 0x003F0E70);
                                ctx->SetS32(4, (int)ctx->GetU32(0) + 288);
                                RecompiledFunctions.sub_003DDC98(ctx, ram);
                                // The inner loop stores -1 at result+180, +212, +244 and +276:
                                // register 5 counts 3, 2, 1, 0 and stops once it equals -1, the
                                // value register 4 holds, giving four stores 32 bytes apart.
                                ctx->SetS32(4, (int)ctx->GetU32(0) + -1);
                                ctx->SetS32(3, ctx->GetS32(2) + 152);
                                ctx->SetS32(5, (int)ctx->GetU32(0) + 3);
                                bool branchCond_003F1044;
                                do
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, ctx->GetU32(4));
                                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                                    branchCond_003F1044 = ctx->GetU64(5) != ctx->GetU64(4);
                                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                                } while (branchCond_003F1044);
                                // The word at +64 of the new object is zeroed and the pointer is
                                // stored in destination +0; then sub_003CC548 receives the object,
                                // root+92 and n+1.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64u, ctx->GetU32(0));
                                bool branchCond_003F1048 = ctx->GetU64(2) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                                if (branchCond_003F1048) goto L10;
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x003F0EB8);
                                ctx->SetS32(5, ctx->GetS32(5) + 92);
                                RecompiledFunctions.sub_003CC548(ctx, ram);
                            }
                        }
                        else
                        {
                            // A non-negative src[+4] leaves both destination words +0 and +4 at
                            // zero.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
                        }
                        // The seven remaining fields share one pattern, with each destination
                        // offset equal to its source offset: a non-negative source word stores 0;
                        // a negative one stores a fresh object and hands it, root+92 and the
                        // negated word to a set-up helper. Field +12 is handled before +8.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                        bool branchCond_003F10A8 = !(ctx->GetS64(2) < 0L);
                        if (branchCond_003F10A8)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003F0EDC);
                            // Fields +12, +8 and +20 use sub_003DF5A8 with 124 in register 4, then
                            // sub_003D2718.
                            ctx->SetS32(4, (int)ctx->GetU32(0) + 124);
                            RecompiledFunctions.sub_003DF5A8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            bool branchCond_003F10B4 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                            if (branchCond_003F10B4) goto L10;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            // The source word is reread and negated after the call rather than
                            // kept, since registers 2 to 7 are not preserved across calls under
                            // the MIPS calling convention; e.g. -4 becomes 4.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                            ctx->SetS32(5, ctx->GetS32(5) + 92);
                            ctx->SetU64(31, 0x003F0F00);
                            ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            RecompiledFunctions.sub_003D2718(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                        bool branchCond_003F10E8 = !(ctx->GetS64(2) < 0L);
                        if (branchCond_003F10E8)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003F0F1C);
                            ctx->SetS32(4, (int)ctx->GetU32(0) + 124);
                            RecompiledFunctions.sub_003DF5A8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            bool branchCond_003F10F8 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
                            if (branchCond_003F10F8) goto L10;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                            ctx->SetS32(5, ctx->GetS32(5) + 92);
                            ctx->SetU64(31, 0x003F0F40);
                            ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            RecompiledFunctions.sub_003D2718(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                        bool branchCond_003F1128 = !(ctx->GetS64(2) < 0L);
                        if (branchCond_003F1128)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003F0F5C);
                            // Field +16 alone uses sub_003C03B0 with 8 in register 4, then
                            // sub_003DF738.
                            ctx->SetS32(4, (int)ctx->GetU32(0) + 8);
                            RecompiledFunctions.sub_003C03B0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            bool branchCond_003F1138 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
                            if (branchCond_003F1138) goto L10;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                            ctx->SetS32(5, ctx->GetS32(5) + 92);
                            ctx->SetU64(31, 0x003F0F80);
                            ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            RecompiledFunctions.sub_003DF738(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        bool branchCond_003F1168 = !(ctx->GetS64(2) < 0L);
                        if (branchCond_003F1168)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003F0F9C);
                            ctx->SetS32(4, (int)ctx->GetU32(0) + 124);
                            RecompiledFunctions.sub_003DF5A8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            bool branchCond_003F1178 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));
                            if (branchCond_003F1178) goto L10;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                            ctx->SetS32(5, ctx->GetS32(5) + 92);
                            ctx->SetU64(31, 0x003F0FC0);
                            ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            RecompiledFunctions.sub_003D2718(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                        bool branchCond_003F11A8 = !(ctx->GetS64(2) < 0L);
                        if (branchCond_003F11A8)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003F0FDC);
                            // Fields +24, +28 and +32 use sub_003DFB18 with 64 in register 4, then
                            // sub_003D3F20, the same pair used for the slot array below.
                            ctx->SetS32(4, (int)ctx->GetU32(0) + 64);
                            RecompiledFunctions.sub_003DFB18(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            bool branchCond_003F11B8 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(2));
                            if (branchCond_003F11B8) goto L10;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                            ctx->SetS32(5, ctx->GetS32(5) + 92);
                            ctx->SetU64(31, 0x003F1000);
                            ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            RecompiledFunctions.sub_003D3F20(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                        bool branchCond_003F11E8 = !(ctx->GetS64(2) < 0L);
                        if (branchCond_003F11E8)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003F101C);
                            ctx->SetS32(4, (int)ctx->GetU32(0) + 64);
                            RecompiledFunctions.sub_003DFB18(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            bool branchCond_003F11F8 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(2));
                            if (branchCond_003F11F8) goto L10;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                            ctx->SetS32(5, ctx->GetS32(5) + 92);
                            ctx->SetU64(31, 0x003F1040);
                            ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            RecompiledFunctions.sub_003D3F20(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        bool branchCond_003F1228 = !(ctx->GetS64(2) < 0L);
                        if (branchCond_003F1228)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x003F105C);
                            ctx->SetS32(4, (int)ctx->GetU32(0) + 64);
                            RecompiledFunctions.sub_003DFB18(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            bool branchCond_003F1238 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(2));
                            if (branchCond_003F1238) goto L10;
                            // Register 6 is loaded before register 5 here, which does not change
                            // the arguments that are passed.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                            ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(6));
                            ctx->SetU64(31, 0x003F1080);
                            ctx->SetS32(5, ctx->GetS32(5) + 92);
                            RecompiledFunctions.sub_003D3F20(ctx, ram);
                        }
                        // The index advances, and the loop repeats while i < count, comparing
                        // signed 32-bit values sign-extended to 64 bits.
                        ctx->SetS32(20, (int)ctx->GetU32(20) + 1);
                        ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(21) ? 1UL : 0UL);
                        bool branchCond_003F1260 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, (int)ctx->GetU32(0) + 36);
                        if (!branchCond_003F1260) break;
                    } while (true);
                }
                // The word at +80 of the second record is parked in FPU register 20 and set to
                // zero while sub_003F4350 runs, then written back; the call receives the frame
                // base, the first argument and the second.
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 80u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003F10B4);
                // Register 18 is zeroed here to serve as the index of the second loop; as a
                // callee-saved register it survives the two calls in between.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                RecompiledFunctions.sub_003F4350(ctx, ram);
                // The left/right load pair reads the 8 bytes at frame+0 without needing alignment;
                // together with the word at frame+8 they form 12 bytes, which the store pair and
                // the word store copy to +144..+155 of the second record.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(29) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetS32(29) + 0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 151u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 144u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 152u, ctx->GetU32(3));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 80u, ctx->GetFpuBits(20));
                // sub_00400DF0 receives the address of the slot at +172, the count read from
                // root+68 and 0; the slot is then read as the base of the 4-byte destination
                // array.
                ctx->SetS32(4, (int)ctx->GetU32(19) + 172);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                ctx->SetU64(31, 0x003F10E8);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                RecompiledFunctions.sub_00400DF0(ctx, ram);
                // A count of zero or less exits through L11 with register 16 reloaded; otherwise
                // the count stays in register 20 as the loop bound.
                bool branchCond_003F13F0 = !(ctx->GetS64(20) > 0L);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                if (branchCond_003F13F0) goto L11;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                do
                {
                    // For index j in register 18 the source entry is root[+64] + j*8 and its word
                    // at +4 is read, and the destination slot is base + j*4, e.g. j = 3 gives
                    // source offset 24 and destination offset 12.
                    ctx->SetS32(6, (int)ctx->GetU32(18) << 3);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 172u));
                    ctx->SetS32(3, (int)ctx->GetU32(18) << 2);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 64u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    bool branchCond_003F1428 = !(ctx->GetS64(17) < 0L);
                    ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(3));
                    // A negative source word gets a new object from sub_003DFB18 with 64, set up
                    // by sub_003D3F20 with root+92 and the negated word; otherwise the slot is 0.
                    if (!branchCond_003F1428)
                    {
                        ctx->SetU64(31, 0x003F1120);
                        ctx->SetS32(4, (int)ctx->GetU32(0) + 64);
                        RecompiledFunctions.sub_003DFB18(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        bool branchCond_003F1444 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        if (branchCond_003F1444) goto L10;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)ctx->GetU32(0) - ctx->GetS32(17));
                        ctx->SetU64(31, 0x003F1140);
                        ctx->SetS32(5, ctx->GetS32(5) + 92);
                        RecompiledFunctions.sub_003D3F20(ctx, ram);
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    }
                    ctx->SetS32(18, (int)ctx->GetU32(18) + 1);
                    ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(20) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // The root is reread only when another pass follows.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140u));
                } while (true);
            }
        // L10 restores register 16 for the paths that jump here without having reloaded it; paths
        // that already reloaded it enter at L11.
        L10:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        L11:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetS32(29, (int)ctx->GetU32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
