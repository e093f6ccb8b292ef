/*
 * Runs one flags-driven update step on a structure whose pointer arrives in register 4, working on
 * a CPU context and byte-addressed RAM through register getters and setters and Ps2Memory reads
 * and writes. Bit 1 of the flags word at +96 gates all of the work, and bit 2 chooses between two
 * paths. One path fetches a second structure, then either tears a stored pointer down or builds
 * and fills a new block. The other path calls one handler picked by bits 3, 5 and 4. Registers 16
 * to 22 and 31 are saved in a 128-byte stack frame and restored on every path before
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00448070 @ 0x00448070
        public static unsafe void sub_00448070(CpuContext* ctx, byte* ram)
        {
            // 4489328 is 0x00448070 in decimal, the same address as the function label. A true
            // result returns before any frame is built, so nothing has to be restored on that
            // exit.
            if (RuntimeDispatcher.CheckEntry(4489328u, ctx, ram))
                return;

            // Some paths reload register 16 right after their final call. This flag keeps the
            // epilogue from repeating that load, and both reads come from the same slot at sp+112.
            bool s16Restored = false;
            // 0xFFFFFF80 is -128 as a signed int, so register 29 drops by 128. Slots sp+16 to
            // sp+112 hold 128-bit copies of registers 22 and 16 to 21, and sp+0 holds the 64-bit
            // register 31. The epilogue reads back exactly these offsets, so any change here must
            // be mirrored there.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)unchecked((int)0xFFFFFF80))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)16)), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)112)), ctx->GetVec(16));
            // Register 0 reads as zero throughout, so "x + GetU64(0)" is a plain copy. The
            // incoming register 4 is kept in 22 for the whole method as the base of the structure
            // whose fields at +20 to +112 are used below.
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)96)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)80)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)64)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)48)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)32)), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 3 keeps this flags word untouched until the bit-2-clear branch tests bits
            // 3, 5 and 4 of the same copy. Shifting by 1 and masking with 1 extracts bit 1. For
            // example, 0x6 becomes 3, then 1, so the body runs.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)96))));
            ctx->SetS32(2, ctx->GetS32(3) >> 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            {
                // When bit 1 is clear, everything below is skipped and control goes straight to
                // the epilogue. The shift by 2 runs on both outcomes, so register 2 is ready for
                // the bit-2 test inside.
                bool cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) >> 2);
                if (!cond)
                {
                    // The low bytes of registers 5 and 6 are stored at +110 and +111 before the
                    // bit-2 decision, so both branches see them.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)110)), (byte)ctx->GetU32(5));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)111)), (byte)ctx->GetU32(6));
                    if (!cond2)
                    {
                        // 0x00590000 + 0xFFFFE710 (that is, -0x18F0) gives 0x0058E710 as the first
                        // argument. Register 16 keeps 0x00590000 so that the setup path can derive
                        // the same value again. The word at +100 becomes the second argument.
                        ctx->SetS32(4, (int)unchecked((int)0x00590000));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)100))));
                        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                        // Before each call, register 31 is set to a resume address. That matches
                        // how this method ends, by handing register 31 to
                        // RuntimeDispatcher.OnReturn.
                        ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x004480D0)));
                        ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)unchecked((int)0xFFFFE710)));
                        sub_0040D9C0(ctx, ram);
                        // The result is copied to register 6 and stored at +28 before the zero
                        // test, so a zero result is recorded there too and then skips to the
                        // epilogue.
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        bool cond3 = ctx->GetU64(6) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)28)), ctx->GetU32(6));
                        if (!cond3)
                        {
                            // 0xFFFF0000 | 65531 (0xFFFB) gives the mask 0xFFFFFFFB, which clears
                            // only bit 2. For example, flags 0x6 are written back as 0x2, so the
                            // next call takes the other branch unless bit 2 is set again. Field
                            // +100 is zeroed as well.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)96))));
                            ctx->SetS32(2, unchecked((int)0xFFFF0000));
                            ctx->SetU64(2, ctx->GetU64(2) | (ulong)(int)unchecked((int)65531));
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)108))));
                            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                            // The address is the word at +80 plus the zero-extended byte at +108,
                            // which ranges from 0 to 255. For example, a base of 0x1000 with an
                            // index of 3 reads the byte at 0x1003, and that byte is copied to +88.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)80))));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)96)), ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)100)), ctx->GetU32(0));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)88)), (byte)ctx->GetU32(4));
                            // This tests bit 1 of the flags word at +96 in the structure returned
                            // earlier, now held in register 6. If that bit is set, register 2
                            // becomes zero and the chain below is skipped.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)(int)unchecked((int)96))));
                            ctx->SetS32(2, ctx->GetS32(2) >> 1);
                            ctx->SetU64(2, ctx->GetU64(2) & 1);
                            bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!cond4)
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                // This resolves a pointer P. P is the word at r6+20 if that word
                                // is nonzero. Otherwise, if the word at r6+24 is nonzero, P is the
                                // word at offset 20 of the structure it points to. Failing both, P
                                // is zero, and a zero P ends with register 2 equal to zero.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)(int)unchecked((int)20))));
                                bool cond5 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                                if (!cond5)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)(int)unchecked((int)24))));
                                    bool cond6 = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!cond6)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)unchecked((int)20))));
                                    }
                                }
                                bool cond7 = ctx->GetU64(2) == ctx->GetU64(0);
                                if (cond7)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    // Register 4 still holds the word at r6+20 because no call has
                                    // run since it was loaded, so the same resolution is repeated
                                    // here.
                                    bool cond9 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                                    if (!cond9)
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)(int)unchecked((int)24))));
                                        bool cond10 = ctx->GetU64(3) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!cond10)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)unchecked((int)20))));
                                        }
                                    }
                                    bool cond11 = ctx->GetU64(2) == ctx->GetU64(0);
                                    if (cond11)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        // This time the resolved pointer lands in register 3. Bit
                                        // 26 of the word at P+4 then becomes register 2 through a
                                        // shift by 26 and a mask of 1. For example, 0x04000000
                                        // yields 1.
                                        bool cond13 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                                        if (!cond13)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + unchecked((uint)(int)unchecked((int)24))));
                                            bool cond14 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!cond14)
                                            {
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)unchecked((int)20))));
                                            }
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)unchecked((int)4))));
                                        ctx->SetS32(2, ctx->GetS32(2) >> 26);
                                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                                    }
                                }
                            }
                            // A nonzero register 2 skips the check below and goes to the teardown
                            // path. Register 5 takes the pointer stored at +28 as the argument for
                            // whichever call follows.
                            bool cond15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)28))));
                            bool runSetup = false;
                            if (!cond15)
                            {
                                // The call receives the structure, the word at +28 and the word at
                                // +24. The setup path is chosen only when this call returns
                                // nonzero and the float at +72 differs from F1, which holds
                                // all-zero bits, that is +0.0.
                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x00448198)));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)24))));
                                sub_004483E0(ctx, ram);
                                bool cond16 = ctx->GetU64(2) == ctx->GetU64(0);
                                if (cond16)
                                {
                                    // Register 5 is reloaded because the call may have changed it,
                                    // and register 5 is not saved by this method.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)28))));
                                }
                                else
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)72))));
                                    ctx->SetFpuBits(1, ctx->GetU32(0));
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                                    bool cond18 = !ctx->Cop1Condition;
                                    if (cond18)
                                    {
                                        // Register 2 takes the current flags word so that the
                                        // setup path can OR bit 3 into it.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)96))));
                                        runSetup = true;
                                    }
                                    else
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)28))));
                                    }
                                }
                            }
                            if (!runSetup)
                            {
                                // Teardown calls sub_004473C8 with the structure and the word at
                                // +28 in register 5. It then zeroes +28, so the stored pointer is
                                // dropped.
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x004481C8)));
                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                sub_004473C8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)28)), ctx->GetU32(0));
                            }
                            else
                            {
                                // Register 16 was set to 0x00590000 before the first call. As long
                                // as that call preserves it, this yields 0x0058E710 again. Field
                                // +104 receives F1's bits, which are still the zero pattern loaded
                                // at the comparison. Bit 3 (value 8) is set in the flags word and
                                // written back before sub_00412C50 runs with 0x0058E710, 80 and
                                // 16. The result in register 21 is the new block.
                                ctx->SetS32(4, ctx->GetS32(16) + unchecked((int)unchecked((int)0xFFFFE710)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)104)), ctx->GetFpuBits(1));
                                ctx->SetS32(5, 80);
                                ctx->SetU64(2, ctx->GetU64(2) | 8);
                                ctx->SetS32(6, 16);
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x004481EC)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)96)), ctx->GetU32(2));
                                sub_00412C50(ctx, ram);
                                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                                // Register 20 is resolved from the main structure's +20 and +24
                                // fields by the same fallback rule as P above, and it can end as
                                // zero.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)20))));
                                bool cond21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                                if (!cond21)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)24))));
                                    bool cond22 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!cond22)
                                    {
                                        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)unchecked((int)20))));
                                    }
                                }
                                // Block+12, +24, +48 and +64 are kept in registers 19, 18, 17 and
                                // 16. These registers are saved in the prologue, so they hold
                                // their values across the calls. sub_004572F8 runs on the block
                                // and then on block+12, and sub_00457398 runs on block+24.
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x00448218)));
                                ctx->SetS32(19, (int)(ctx->GetS32(21) + 12));
                                sub_004572F8(ctx, ram);
                                ctx->SetS32(18, (int)(ctx->GetS32(21) + 24));
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x00448228)));
                                ctx->SetS32(16, (int)(ctx->GetS32(21) + 64));
                                sub_004572F8(ctx, ram);
                                ctx->SetS32(17, (int)(ctx->GetS32(21) + 48));
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x00448234)));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_00457398(ctx, ram);
                                // 0x3F800000 is the IEEE-754 single-precision bit pattern of 1.0.
                                // It is written to the four words at block+64 to +76, and those
                                // words are then copied to block+48 to +60 through F0 and F1.
                                ctx->SetS32(1, unchecked((int)0x3F800000));
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)unchecked((int)64)), ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)12)), ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)8)), ctx->GetFpuBits(1));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)4)), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)unchecked((int)64))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)unchecked((int)48)), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)4))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)unchecked((int)4)), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)8))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)unchecked((int)8)), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)12))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)unchecked((int)12)), ctx->GetFpuBits(1));
                                // Three calls each take the byte at register 20 as the second
                                // argument and zero as the third. They are sub_00101F28 on the
                                // block, sub_00102118 on block+24, and sub_00101F28 on block+12.
                                // The byte is reread before each call because a call may change
                                // register 5.
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x0044827C)));
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                                sub_00101F28(ctx, ram);
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x0044828C)));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00102118(ctx, ram);
                                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x0044829C)));
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_00101F28(ctx, ram);
                                // The byte at register 20 is the element count, and a count of
                                // zero skips the loop. Registers 8 and 9 point at r20+32 and
                                // r20+16 for the copies after the loop. Register 6 is the index i,
                                // and register 7 is the byte offset.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                                ctx->SetS32(8, (int)(ctx->GetS32(20) + 32));
                                ctx->SetS32(9, (int)(ctx->GetS32(20) + 16));
                                bool cond23 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!cond23)
                                {
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    bool cond24;
                                    do
                                    {
                                        // Each entry sits at the word at r20+48 plus register 7,
                                        // with entries 56 (0x38) bytes apart. The float at
                                        // entry+16 goes to (word at block+0)+i*4. The byte at
                                        // entry+24 goes to (word at block+24)+i. The word at
                                        // entry+20 goes to (word at block+12)+i*4.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(int)unchecked((int)48))));
                                        ctx->SetS32(5, (int)ctx->GetU32(6) << 2);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)unchecked((int)16))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(int)unchecked((int)48))));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)unchecked((int)24))));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)unchecked((int)24))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                                        // Register 5 already holds i*4 and register 3 already
                                        // holds the byte address for this i, so i can be
                                        // incremented here.
                                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(4));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(int)unchecked((int)48))));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)unchecked((int)12))));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)unchecked((int)20))));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                                        // The count is reread on every pass and compared with a
                                        // signed 64-bit less-than. With a count of 3, i runs 0, 1,
                                        // 2 while register 7 runs 0, 56, 112.
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20)));
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                                        cond24 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        // Register 7 advances to the next 56-byte entry after the
                                        // loop condition has already been computed.
                                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 0x38));
                                    } while (cond24);
                                }
                                // The 16 bytes at r20+32 to +44 are copied word by word to
                                // block+64 to +76, and those at r20+16 to +28 to block+48 to +60.
                                // This replaces the 1.0 fill written earlier. F12 gets zero bits,
                                // and register 4 is set to the structure for the final call.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(int)unchecked((int)32))));
                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                ctx->SetFpuBits(12, ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)unchecked((int)64)), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)unchecked((int)4))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)4)), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)unchecked((int)8))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)8)), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)(int)unchecked((int)12))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(int)unchecked((int)12)), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + unchecked((uint)(int)unchecked((int)16))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + unchecked((uint)(int)unchecked((int)48)), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + unchecked((uint)(int)unchecked((int)4))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)unchecked((int)4)), ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + unchecked((uint)(int)unchecked((int)8))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)unchecked((int)8)), ctx->GetFpuBits(1));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + unchecked((uint)(int)unchecked((int)12))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)(int)unchecked((int)12)), ctx->GetFpuBits(0));
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x00448368)));
                                // The new block pointer is saved at +112 of the structure before
                                // sub_00455818 runs on it. Register 16 is then restored at once
                                // and flagged.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + unchecked((uint)(int)unchecked((int)112)), ctx->GetU32(21));
                                sub_00455818(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)112))));
                                s16Restored = true;
                            }
                        }
                    }
                    else
                    {
                        // Register 3 still holds the flags word read at the top. Bit 3 (value 8)
                        // is checked first, then bit 5 (value 32), then bit 4 (value 16), and only
                        // the first set bit picks a call. For example, flags 0x2A, with bits 1, 3
                        // and 5 set, run only sub_00455818.
                        ctx->SetU64(2, ctx->GetU64(3) & 8);
                        bool cond25 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(3) & 32);
                        if (!cond25)
                        {
                            ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x00448384)));
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_00455818(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)112))));
                            s16Restored = true;
                        }
                        else
                        {
                            // Register 2 holds flags & 32, computed before the previous branch,
                            // and the bit-4 mask is prepared here for the next test.
                            bool cond26 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(3) & 16);
                            if (!cond26)
                            {
                                ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x0044839C)));
                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                sub_00448520(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)112))));
                                s16Restored = true;
                            }
                            else
                            {
                                // Register 4 is set to the structure before the branch. If bit 4
                                // is set, sub_00455730 also receives the value register 7 held on
                                // entry, which nothing on this path has changed. If none of the
                                // three bits is set, no call is made.
                                bool cond27 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                if (!cond27)
                                {
                                    ctx->SetU64(31, unchecked((uint)(int)unchecked((int)0x004483B4)));
                                    ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                                    sub_00455730(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
            // The epilogue restores the saved registers from the same offsets used by the
            // prologue. Register 31 is read back from sp+0, so the caller's resume address returns
            // no matter which calls overwrote it. Register 29 then climbs by 0x80 (128), and
            // control passes to RuntimeDispatcher.OnReturn.
            if (!s16Restored)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)112))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)96))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)80))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)64))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)48))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)32))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)(int)unchecked((int)16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0x80)));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
    }
}
