/*
 * Runs three routines over an emulated MIPS register file (ctx) and memory (ram). They use
 * register 29 as the stack pointer, 31 as the return address, 4 to 7 and 8 as arguments, 2 as the
 * result, and 16 to 19 as saved registers. The first routine takes an object in register 4 and a
 * flag word in register 5. It overwrites two words of the object around a chain of calls and, when
 * the object's first word is nonzero, calls a helper for each nonzero field among several. The
 * second and third routines compare an input against a fixed list of constants through
 * sub_0047C808 and act on the first zero result: the second stores a byte or calls a handler, and
 * the third returns a small index. Each routine lets RuntimeDispatcher.CheckEntry skip its body,
 * saves the registers it uses in its own stack frame, loads register 31 before every call, and
 * ends by restoring them and passing register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Function 0x0028F0E8</summary>
        public static unsafe void sub_0028F0E8(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry returns true, the whole body is skipped, including frame setup, and
            // the routine returns at once; the same guard opens the other two routines.
            if (RuntimeDispatcher.CheckEntry(0x0028F0E8, ctx, ram))
                return;

            // Opens a 48-byte frame with s0 (register 16) at sp+32, s1 (17) at sp+16 and the
            // return address at sp+0. The epilogue reads them back from the same slots, so these
            // offsets must stay in step.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // Registers 2 and 3 are built in two steps: an upper constant here and an added offset
            // a few steps below, giving 4980736 + 32288 and 4980736 + 32392.
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(3, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Adding register 0, the MIPS zero register, is a plain move. s0 keeps the object
            // pointer from register 4 for the whole routine, and s1 keeps the flag word from
            // register 5.
            ctx->SetU64(16, ctx->GetU64(4) + (ulong)(long)(int)(ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + 32288);
            ctx->SetS32(3, ctx->GetS32(3) + 32392);
            ctx->SetU64(17, ctx->GetU64(5) + (ulong)(long)(int)(ctx->GetU64(0)));
            // sub_00142D38 gets the word at object+136 and the address object+136 itself. The two
            // built constants are stored at object+140 and +132 before the call is made.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136)));
            ctx->SetS32(5, ctx->GetS32(16) + 136);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(2));
            // Register 31 gets the return address before each call. The value finally handed to
            // OnReturn is the one reloaded from the frame, not these.
            ctx->SetU64(31, 2683172ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(3));
            sub_00142D38(ctx, ram);
            ctx->SetS32(2, 5308416);
            // Chooses the second argument for sub_00277398: 21 when the word at object+152 is
            // nonzero, 19 when it is zero. The first argument is the word read at 5308416 + 20256.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152)));
            bool b0 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256)));
            if (!b0)
            {
                ctx->SetU64(31, 2683196ul);
                ctx->SetS32(5, 21);
                sub_00277398(ctx, ram);
                // Both branches end by loading the word at object+0, which decides whether the
                // helper sequence below runs.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
            else
            {
                ctx->SetU64(31, 2683212ul);
                ctx->SetS32(5, 19);
                sub_00277398(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }

            bool b2 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is set before the branch so the code after it has this value whether or
            // not the helper sequence runs. The sequence sets it again at its end because its
            // calls can overwrite register 2.
            ctx->SetS32(2, 4915200);
            if (!b2)
            {
                // The first three calls pair the words at object+4, +8 and +12 with the addresses
                // object+40, +56 and +72.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                ctx->SetU64(31, 2683236ul);
                ctx->SetS32(5, ctx->GetS32(16) + 40);
                sub_0027B450(ctx, ram);

                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                ctx->SetU64(31, 2683248ul);
                ctx->SetS32(5, ctx->GetS32(16) + 56);
                sub_0027B820(ctx, ram);

                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                ctx->SetU64(31, 2683260ul);
                ctx->SetS32(5, ctx->GetS32(16) + 72);
                sub_0027BB08(ctx, ram);

                // Register 4 becomes 1 when either the word at object+96 (block+8) or the word at
                // object+88 is nonzero; it stays 0 only when both are zero. The +96 word is tested
                // first, so +88 is read only when +96 is zero. Example: +96 = 0 and +88 = 5 gives
                // 1.
                ctx->SetS32(3, ctx->GetS32(16) + 88);
                ctx->SetU64(4, ctx->GetU64(0) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
                bool b10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + (ulong)(long)(int)(ctx->GetU64(0)));
                if (!b10)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
                    b10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
                if (b10)
                    ctx->SetS32(4, 1);

                bool b15 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(16) + 104);
                // When the flag is set, sub_002807D8 gets the word at object+16 and, already in
                // register 5, the address object+88. Register 3 is recomputed after the call
                // because MIPS does not keep it across calls.
                if (!b15)
                {
                    ctx->SetU64(31, 2683312ul);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                    sub_002807D8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + 104);
                }

                // Repeats the two-word test for the block at object+104, using the words at +112
                // and +104. When set, sub_0027C518 gets the word at object+20 and the address
                // object+104.
                ctx->SetU64(4, ctx->GetU64(0) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
                bool b23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + (ulong)(long)(int)(ctx->GetU64(0)));
                if (!b23)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104)));
                    b23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
                if (b23)
                    ctx->SetS32(4, 1);

                // From here each step loads the next word (object+24, +28, +32, +36) into register
                // 4. It calls that word's helper only when the word is nonzero, passing the word
                // at object+124 as the second argument. A zero word just moves on to the next.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)));
                }
                else
                {
                    ctx->SetU64(31, 2683364ul);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
                    sub_0027C518(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24)));
                }

                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                }
                else
                {
                    ctx->SetU64(31, 2683384ul);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                    sub_00280B68(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                }

                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
                }
                else
                {
                    ctx->SetU64(31, 2683404ul);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                    sub_0027A488(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
                }

                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36)));
                }
                else
                {
                    ctx->SetU64(31, 2683424ul);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                    sub_0027A7C8(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36)));
                }

                // Last step of the chain: a nonzero word at object+36 goes to sub_0027B058, and
                // register 2 is set again after the call since the callee can overwrite it.
                bool b62 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 4915200);
                if (!b62)
                {
                    ctx->SetU64(31, 2683444ul);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                    sub_0027B058(ctx, ram);
                    ctx->SetS32(2, 4915200);
                }
            }

            // After the helpers, the words at object+140 and +132 are overwritten with a second
            // pair of values, 4915200 − 3272 and 4980736 − 2192. These replace the pair stored
            // before sub_00142D38.
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -3272));
            ctx->SetS32(3, ctx->GetS32(3) + -2192);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(2));
            // Only bit 0 of the flag word counts. For flag 3, 3 & 1 = 1 and sub_003C0480 is called
            // with the object; for flag 2, 2 & 1 = 0 and the call is skipped.
            ctx->SetU64(4, ctx->GetU64(17) & (ulong)(1ul));
            bool b71 = (ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(3));
            if (!b71)
            {
                ctx->SetU64(31, 2683484ul);
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                sub_003C0480(ctx, ram);
            }

            // Restores s0, s1 and the return address from the slots written at entry, then
            // releases the 48 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>Function 0x0028F270</summary>
        public static unsafe void sub_0028F270(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0028F270, ctx, ram))
                return;

            // Opens a 128-byte frame with s2 at sp+80, s3 at sp+64, s0 at sp+112, s1 at sp+96 and
            // the return address at sp+48. The bytes below sp+48 hold the local buffers at sp,
            // sp+16 and sp+32 used further down.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            // s2 keeps the object from register 4, s3 the third argument and s0 the second
            // argument. Register 4 gets the third argument for the first call to sub_003E0188.
            ctx->SetU64(18, ctx->GetU64(4) + (ulong)(long)(int)(ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(6) + (ulong)(long)(int)(ctx->GetU64(0)));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)(long)(int)(ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetU64(31, 2683548ul);
            ctx->SetU64(16, ctx->GetU64(5) + (ulong)(long)(int)(ctx->GetU64(0)));
            sub_003E0188(ctx, ram);

            // 0: restore s0 and up, 1: restore s1 and up, 2: restore s2 and up
            int restoreFrom = 0;
            // The do/while(false) lets each case leave with break into the shared epilogue.
            // restoreFrom records how many saved registers that path has already reloaded.
            do
            {
                // Sign-extends the low byte of the result into s1 by shifting left 24 and then
                // arithmetically right 24. Example: 0x1FF becomes 0xFF000000 and then −1, while
                // 0x7F stays 0x7F.
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2)) << 24)));
                ctx->SetS32(4, 4980736);
                ctx->SetS32(17, (ctx->GetS32(2)) >> (int)((24) & 31));
                ctx->SetS32(4, ctx->GetS32(4) + 28384);
                ctx->SetU64(31, 2683572ul);
                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                // Each test calls sub_0047C808 with a fixed constant in register 4 and the second
                // argument (s0) in register 5, and a zero result selects that case. The first five
                // cases store the low byte of s1 at object+147, +144, +148, +146 or +145.
                sub_0047C808(ctx, ram);
                bool b3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b3)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 147, (byte)(ctx->GetU32(17)));
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2683600ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 28400));
                sub_0047C808(ctx, ram);
                bool b11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b11)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 144, (byte)(ctx->GetU32(17)));
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2683628ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 28424));
                sub_0047C808(ctx, ram);
                bool b19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b19)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 148, (byte)(ctx->GetU32(17)));
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2683656ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 28448));
                sub_0047C808(ctx, ram);
                bool b27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b27)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 146, (byte)(ctx->GetU32(17)));
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2683684ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 28472));
                sub_0047C808(ctx, ram);
                bool b35 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b35)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 145, (byte)(ctx->GetU32(17)));
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2683712ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 28528));
                sub_0047C808(ctx, ram);
                bool b43 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b43)
                {
                    // In this case the object and the third argument go to sub_00294F78. s0 is
                    // reloaded right away, so restoreFrom = 1 keeps the epilogue from reading it
                    // again.
                    ctx->SetU64(4, ctx->GetU64(18) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(31, 2683732ul);
                    ctx->SetU64(5, ctx->GetU64(19) + (ulong)(long)(int)(ctx->GetU64(0)));
                    sub_00294F78(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                    restoreFrom = 1;
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2683752ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 28504));
                sub_0047C808(ctx, ram);
                bool b51 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b51)
                {
                    // sub_001455C0 receives object+144. Its result becomes the fourth argument of
                    // sub_003D6A70, which also gets the stack buffer at sp, the count 3 and a
                    // built constant.
                    ctx->SetU64(31, 2683768ul);
                    ctx->SetS32(4, ctx->GetS32(18) + 144);
                    sub_001455C0(ctx, ram);
                    ctx->SetS32(6, 4980736);
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(7, ctx->GetU64(2) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetS32(6, ctx->GetS32(6) + 27104);
                    ctx->SetU64(31, 2683792ul);
                    ctx->SetS32(5, 3);
                    sub_003D6A70(ctx, ram);
                    ctx->SetS32(4, 4980736);
                    // Writes a zero byte at sp+2 and stores the buffer address sp into the word at
                    // sp+32. It then calls sub_00279D38 with a constant, 0, 0 and 1 in registers 4
                    // to 7, and sp+32 in register 8.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)(ctx->GetU32(0)));
                    ctx->SetS32(4, ctx->GetS32(4) + 29360);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(29));
                    ctx->SetU64(5, ctx->GetU64(0) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(0) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(31, 2683828ul);
                    ctx->SetS32(8, ctx->GetS32(29) + 32);
                    sub_00279D38(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                    restoreFrom = 1;
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2683848ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 28488));
                sub_0047C808(ctx, ram);
                // The test is inverted here. A zero result skips the block and leaves with
                // restoreFrom = 0, doing nothing more; a nonzero result goes on to compare against
                // one further constant.
                bool b62 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b62)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(31, 2683868ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 28312));
                    sub_0047C808(ctx, ram);
                    bool b67 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // s0 is reloaded before the result is checked, so this early exit and the
                    // later paths all have it back.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                    if (b67)
                    {
                        restoreFrom = 1;
                        break;
                    }

                    // Goes on only if the word at object+152 is zero. s1 is reloaded first, so a
                    // nonzero word leaves with restoreFrom = 2.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152)));
                    bool b71 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                    if (b71)
                    {
                        restoreFrom = 2;
                        break;
                    }

                    // Calls sub_0047CD78 twice with the count 2: first with sp and the third
                    // argument, then with sp+16 and the third argument plus 2. Afterwards the byte
                    // after each two-byte slot, at sp+2 and sp+18, is set to zero.
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(5, ctx->GetU64(19) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(31, 2683904ul);
                    ctx->SetS32(6, 2);
                    sub_0047CD78(ctx, ram);
                    ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
                    ctx->SetS32(5, (int)(ctx->GetS32(19) + 2));
                    ctx->SetS32(6, 2);
                    ctx->SetU64(31, 2683924ul);
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(long)(int)(ctx->GetU64(0)));
                    sub_0047CD78(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)(long)(int)(ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)(ctx->GetU32(0)));
                    ctx->SetU64(31, 2683940ul);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18, (byte)(ctx->GetU32(0)));
                    // Each slot is passed to sub_003E0188, and the first result is held in s0
                    // across the second call. sub_00294FE0 then gets the object, 19 and both
                    // results. Because s0 and s1 are overwritten on this path, it leaves with
                    // restoreFrom = 0.
                    sub_003E0188(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(31, 2683952ul);
                    ctx->SetU64(4, ctx->GetU64(17) + (ulong)(long)(int)(ctx->GetU64(0)));
                    sub_003E0188(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(6, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(7, ctx->GetU64(2) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(31, 2683972ul);
                    ctx->SetS32(5, 19);
                    sub_00294FE0(ctx, ram);
                }
            }
            while (false);

            // Reloads only what the taken path has not already reloaded. restoreFrom 0 restores s0
            // and s1, 1 restores s1 only, and 2 restores neither; s2, s3 and the return address
            // are reloaded on every path.
            if (restoreFrom < 1)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            if (restoreFrom < 2)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>Function 0x0028F460</summary>
        public static unsafe void sub_0028F460(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0028F460, ctx, ram))
                return;

            // Opens a 32-byte frame holding s0 at sp+16 and the return address at sp+0.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(4, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 29376));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2684028ul);
            // The first compare uses register 5 as the caller passed it. s0 keeps a copy so every
            // later compare can reload register 5 after the calls change it.
            ctx->SetU64(16, ctx->GetU64(5) + (ulong)(long)(int)(ctx->GetU64(0)));
            sub_0047C808(ctx, ram);

            // Maps the second argument to an index in register 2 by comparing it with constants in
            // a fixed order. The first zero result from sub_0047C808 fixes the value: 0 through 7
            // for the first eight constants.
            do
            {
                bool b5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b5)
                {
                    // Sets the result to 0 by moving register 0 into register 2.
                    ctx->SetU64(2, ctx->GetU64(0) + (ulong)(long)(int)(ctx->GetU64(0)));
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684056ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29384);
                sub_0047C808(ctx, ram);
                bool b11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b11)
                {
                    ctx->SetS32(2, 1);
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684084ul);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 29392));
                sub_0047C808(ctx, ram);
                bool b17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b17)
                {
                    ctx->SetS32(2, 2);
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684112ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29400);
                sub_0047C808(ctx, ram);
                bool b23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b23)
                {
                    ctx->SetS32(2, 3);
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684140ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29416);
                sub_0047C808(ctx, ram);
                bool b29 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b29)
                {
                    ctx->SetS32(2, 4);
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684168ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29424);
                sub_0047C808(ctx, ram);
                bool b35 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b35)
                {
                    ctx->SetS32(2, 5);
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684196ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29432);
                sub_0047C808(ctx, ram);
                bool b41 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b41)
                {
                    ctx->SetS32(2, 6);
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684224ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29440);
                sub_0047C808(ctx, ram);
                bool b47 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b47)
                {
                    ctx->SetS32(2, 7);
                    break;
                }

                ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                ctx->SetU64(31, 2684252ul);
                ctx->SetS32(4, ctx->GetS32(4) + 29448);
                sub_0047C808(ctx, ram);
                // The test is inverted here: a zero result against the ninth constant skips the
                // block and returns 8.
                bool b53 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 4980736);
                if (!b53)
                {
                    // Otherwise one last compare chooses between 9 and 5. A zero result copies 9
                    // from register 4 into register 3, and any other result leaves 5. Example: if
                    // no constant matches, this compare is nonzero and 5 is returned.
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)(long)(int)(ctx->GetU64(0)));
                    ctx->SetU64(31, 2684272ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 29456);
                    sub_0047C808(ctx, ram);
                    ctx->SetS32(4, 9);
                    ctx->SetS32(3, 5);
                    if (ctx->GetU64(2) == 0ul)
                        ctx->SetU64(3, ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(3) + (ulong)(long)(int)(ctx->GetU64(0)));
                    break;
                }

                ctx->SetS32(2, 8);
            }
            while (false);

            // Restores s0 and the return address. Register 2 is left untouched as the routine's
            // result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
