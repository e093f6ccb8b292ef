/*
 * Two routines that work on an emulated CPU context through numbered registers and the guest
 * memory behind `ram`. Register 4 and up carry arguments, 2 carries the result, 29 is the stack
 * pointer and 31 the return address. sub_004693A0 builds a record on its stack and hands it to
 * sub_00482360; a positive result leads to follow-up calls, counter and table updates, and a
 * return of 0, otherwise it returns -1. sub_00469550 copies seven words from the struct at
 * register 5 into a block at 0x5AB5F0, which sub_004693A0 also writes at offsets 20 and 24. Each
 * routine saves the callee-saved registers it uses in a 96-byte frame and restores them before
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 0 in register 2 when sub_00482360 gives a positive result, or -1 when it gives
        /// zero or less. The incoming values in registers 4, 5 and 6 are all passed on inside the
        /// stack record.
        /// </summary>
        public static unsafe void sub_004693A0(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry ends the routine at once, with no frame and no
            // register changes.
            if (RuntimeDispatcher.CheckEntry(0x4693A0, ctx, ram)) return;
            // Opens a 96-byte frame; sp+48, sp+64 and sp+80 keep registers 31, 17 and 16, and sp+4
            // to sp+20 hold the record.
            ctx->SetS32(29, (ctx->GetS32(29)) + (-96));
            // 5963776 is 0x5B0000, so register 17 becomes 0x5AB5F0, and adding 0xFFFFB980 wraps in
            // 32 bits to 0x5AB980.
            ctx->SetS32(2, 5963776);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 64, ctx->GetVec(17));
            ctx->SetS32(3, 4653056);
            ctx->SetS32(17, (ctx->GetS32(2)) + (-18960));
            ctx->SetS32(7, 5308416);
            ctx->SetS32(3, (ctx->GetS32(3)) + (-20752));
            ctx->SetS32(7, (ctx->GetS32(7)) + 9840);
            ctx->SetS32(2, 5963776);
            // Incoming register 4 must be stored at sp+20 here, because register 4 is replaced by
            // the stack address just below.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 20, ctx->GetU32(4));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 80, ctx->GetVec(16));
            // The record passed to sub_00482360 is sp+4 = 0x46AEF0, sp+8 = register 5, sp+12 =
            // register 6, sp+16 = 0x512670 and sp+20 = the old register 4.
            ctx->SetU64(4, (ctx->GetU64(29)) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)) + 48, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(0xFFFFB980), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 4, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 8, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)) + 16, ctx->GetU32(7));
            // Offset 20 of the block is cleared before the call and is set to 1 only on the
            // positive path.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 20, ctx->GetU32(0));
            // Before each call, register 31 gets the address just after the call site (0x4693F4
            // here); OnReturn at the end uses the saved value.
            ctx->SetU64(31, 4625396);
            sub_00482360(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetS32(2, 5963776);
            // The branch tests the 64-bit signed value copied from register 2. The store at
            // 0x5AB984 comes before the if, so the result is kept on both paths.
            bool branch_16 = (ctx->GetS64(4)) <= (long)0;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)) + (uint)(0xFFFFB984), ctx->GetU32(4));
            if (!branch_16)
            {
                ctx->SetS32(2, 1);
                // Register 5 is set to 0 while register 4 still holds the result from
                // sub_00482360.
                ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 20, ctx->GetU32(2));
                ctx->SetU64(31, 4625432);
                // Register 16 holds the base 0x4A0000 across later calls. That base covers words
                // at 0x4A495C and 0x4A4958 and the halfword at 0x4A4698, and register 16 is
                // restored from sp+80 at exit.
                ctx->SetS32(16, 4849664);
                sub_004833A8(ctx, ram);
                // Read after sub_004833A8 returns, so any change that call makes is seen.
                ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 18780))));
                ctx->SetS32(2, (-1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 24, ctx->GetU32(0));
                bool branch_12 = (ctx->GetU64(3)) == (ctx->GetU64(2));
                ctx->SetS32(4, 5242880);
                if (!branch_12)
                {
                    // When the word isn't -1, sub_00484B68 is called three times with 0x500000
                    // plus 26664, 26704 and 26744 in register 4; the second call also gets the
                    // word from 0x4A495C in register 5.
                    ctx->SetU64(31, 4625460);
                    ctx->SetS32(4, (ctx->GetS32(4)) + 26664);
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(5, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)) + 18780))));
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4625476);
                    ctx->SetS32(4, (ctx->GetS32(4)) + 26704);
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4625488);
                    ctx->SetS32(4, (ctx->GetS32(4)) + 26744);
                    sub_00484B68(ctx, ram);
                    bool jump_17to10 = true;
                    ctx->SetS32(2, 4849664);
                    if (jump_17to10) goto L_10_0000000000469510;
                }
                ctx->SetS32(3, 4849664);
                // When the word is -1, it is set to 81 and the counter at 0x4A4958 is reset to 0.
                ctx->SetS32(2, 81);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 18780, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)) + 18776, ctx->GetU32(0));
                ctx->SetS32(2, 4849664);
            L_10_0000000000469510:;
                ctx->SetS32(4, 1);
                // The halfword at 0x4A4698 is sign-extended, so only a stored value of exactly 1
                // takes the call branch.
                ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)) + 18072))));
                bool branch_10 = (ctx->GetU64(3)) != (ctx->GetU64(4));
                ctx->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                if (!branch_10)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4625544);
                    ctx->SetS32(4, (ctx->GetS32(4)) + 27080);
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4625556);
                    ctx->SetS32(4, (ctx->GetS32(4)) + 27104);
                    sub_00484B68(ctx, ram);
                    bool jump_19to11 = true;
                    ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16)) + 18072))));
                    if (jump_19to11) goto L_11_0000000000469590;
                }
                // Appends a zero halfword to the table at 0x5A9A40 (0x5B0000 - 26048) at index
                // counter, then bumps the counter; with counter 3 it writes 0 at 0x5A9A46 and
                // stores 4.
                ctx->SetS32(5, 4849664);
                ctx->SetS32(2, 5963776);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 18776)));
                ctx->SetS32(2, (ctx->GetS32(2)) + (-26048));
                ctx->SetS32(4, (int)((int)((int)((ctx->GetU32(3)) << 1))));
                ctx->SetS32(3, (ctx->GetS32(3)) + 1);
                ctx->SetS32(4, (ctx->GetS32(4)) + (ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 18776, ctx->GetU32(3));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4)), (ushort)((ushort)(ctx->GetU32(0))));
                // The halfword is read again so the second check sees the latest value.
                ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16)) + 18072))));
            // The second check repeats the first, so each pass appends at most two table entries.
            L_11_0000000000469590:;
                ctx->SetS32(2, 1);
                bool branch_11 = (ctx->GetU64(3)) != (ctx->GetU64(2));
                ctx->SetS32(5, 4849664);
                if (!branch_11)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4625628);
                    ctx->SetS32(4, (ctx->GetS32(4)) + 27080);
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4625640);
                    ctx->SetS32(4, (ctx->GetS32(4)) + 27104);
                    sub_00484B68(ctx, ram);
                }
                else
                {
                    ctx->SetS32(2, 5963776);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 18776)));
                    ctx->SetS32(2, (ctx->GetS32(2)) + (-26048));
                    ctx->SetS32(4, (int)((int)((int)((ctx->GetU32(3)) << 1))));
                    ctx->SetS32(3, (ctx->GetS32(3)) + 1);
                    ctx->SetS32(4, (ctx->GetS32(4)) + (ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)) + 18776, ctx->GetU32(3));
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4)), (ushort)((ushort)(ctx->GetU32(0))));
                }
                ctx->SetU64(31, 4625688);
                // Both follow-up branches join here; sub_004648D8 runs, then register 2 is set to
                // 0 as the result.
                sub_004648D8(ctx, ram);
                bool jump_18to21 = true;
                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                if (jump_18to21) goto L_21_0000000000469638;
            }
            // Path for a result of zero or less: two calls with 0x500000 plus 31072 and 31104,
            // then -1 as the result.
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4625708);
            ctx->SetS32(4, (ctx->GetS32(4)) + 31072);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4625720);
            ctx->SetS32(4, (ctx->GetS32(4)) + 31104);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, (-1));
        L_21_0000000000469638:;
            // Restores registers 16, 17 and 31 and pops the frame; the order of the reads doesn't
            // matter, but the stack pointer must still be the lowered one.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)) + 48));
            ctx->SetS32(29, (ctx->GetS32(29)) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 0x5AB700 in register 2 on every path that runs past the entry check.
        /// </summary>
        public static unsafe void sub_00469550(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x469550, ctx, ram)) return;
            // The frame keeps register 31 at sp+0 and registers 20, 19, 18, 17 and 16 at sp+16 to
            // sp+80.
            ctx->SetS32(29, (ctx->GetS32(29)) + (-96));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 32, ctx->GetVec(19));
            // Sets the byte at 0x4A4970 to 1 before anything else.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3)) + 18800, (byte)((byte)(ctx->GetU32(2))));
            ctx->SetS32(4, 5963776);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 16, ctx->GetVec(20));
            // Register 19 becomes 0x5AB5F0. 0x5B0000 + 0xFFFFB5F0 wraps to the same address, so
            // the store below lands at offset 0 of that block.
            ctx->SetS32(19, (ctx->GetS32(4)) + (-18960));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 80, ctx->GetVec(16));
            ctx->SetS32(6, 999);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 64, ctx->GetVec(17));
            ctx->SetU64(20, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)) + 48, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // Source words 0 to 3 go to block offsets 0 to 12, and words 4 to 6 go to offsets 32,
            // 36 and 40, leaving offsets 16 to 28 alone.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(0xFFFFB5F0), ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)) + 4, ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 8)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)) + 8, ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 12)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)) + 12, ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 16)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)) + 32, ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 20)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)) + 36, ctx->GetU32(2));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)) + 24)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)) + 40, ctx->GetU32(3));
            // Word 0 is read back and compared with 999, the value placed in register 6 above.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(0xFFFFB5F0))));
            bool branch_13 = (ctx->GetU64(2)) != (ctx->GetU64(6));
            ctx->SetS32(2, 4849664);
            if (!branch_13)
            {
                // For 999, sub_00482E40 gets offset 32 in register 4 and offset 32 + offset 8 - 1
                // in register 5; for example, 100 and 20 give 119.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)) + 32)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)) + 8)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19)) + 32)));
                ctx->SetS32(5, (ctx->GetS32(5)) + (ctx->GetS32(2)));
                ctx->SetU64(31, 4625892);
                ctx->SetS32(5, (ctx->GetS32(5)) + (-1));
                sub_00482E40(ctx, ram);
                bool jump_20to13 = true;
                ctx->SetS32(2, 5963776);
                if (jump_20to13) goto L_17_00000000004697E0;
            }
            // Word at 0x4A4964; zero skips the indirect call and just clears offset 4 of the block
            // at 0x5AB700.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)) + 18788)));
            bool branch_14 = (ctx->GetU64(3)) == (ctx->GetU64(0));
            ctx->SetS32(18, 5963776);
            if (!branch_14)
            {
                ctx->SetS32(17, 4849664);
                ctx->SetS32(16, (ctx->GetS32(18)) + (-18688));
                ctx->SetS32(2, 1);
                // Offsets 8 and 24 of the 0x5AB700 block are cleared. The word at 0x4A496C is 1
                // only while the indirect call runs and is cleared after it.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 24, ctx->GetU32(0));
                uint addr_21 = ctx->GetU32(3);
                ctx->SetU64(31, 4625940);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 18796, ctx->GetU32(2));
                RuntimeDispatcher.CallIndirect(addr_21, ctx, ram);
                ctx->SetS32(3, (-65536));
                ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                // -65536 OR 65520 gives a mask with all but the low four bits set. A result of
                // 0x1234 stores 0x1230 at 0x5AB704 and leaves nibble 4.
                ctx->SetU64(3, (ctx->GetU64(3)) | (ulong)((ulong)(65520)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)) + 18796, ctx->GetU32(0));
                ctx->SetU64(3, (ctx->GetU64(4)) & (ctx->GetU64(3)));
                ctx->SetS32(2, 2);
                ctx->SetU64(4, (ctx->GetU64(4)) & (ulong)((ulong)(15)));
                bool branch_15 = (ctx->GetU64(4)) == (ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)) + 4, ctx->GetU32(3));
                // Only a low nibble of 2 or 4 is written to offset 16 of the 0x5AB5F0 block; any
                // other nibble leaves that field as it was.
                if (!branch_15)
                {
                    ctx->SetS32(2, 4);
                    bool branch_16 = (ctx->GetU64(4)) == (ctx->GetU64(2));
                    if (!branch_16)
                    {
                        ctx->SetS32(4, (ctx->GetS32(20)) + (-18960));
                        goto L_16_0000000000469718;
                    }
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)) + 16, ctx->GetU32(4));
                bool jump_22to16 = true;
                ctx->SetS32(4, (ctx->GetS32(20)) + (-18960));
                if (jump_22to16) goto L_16_0000000000469718;
            }
            ctx->SetS32(2, 5963776);
            ctx->SetS32(3, (ctx->GetS32(2)) + (-18688));
            ctx->SetU64(18, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)) + 4, ctx->GetU32(0));
            ctx->SetS32(4, (ctx->GetS32(20)) + (-18960));
        // A mode of 3 at offset 16 is turned into 2 before the flag is set.
        L_16_0000000000469718:;
            ctx->SetS32(3, 3);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 16)));
            bool branch_17 = (ctx->GetU64(2)) != (ctx->GetU64(3));
            ctx->SetS32(2, 2);
            if (!branch_17)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + 16, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)) + 16)));
            ctx->SetS32(2, 2);
            // The flag at 0x5AB700 (0x5B0000 + 0xFFFFB700) becomes 0 when the mode is 2 and 1
            // otherwise.
            bool branch_18 = (ctx->GetU64(3)) == (ctx->GetU64(2));
            ctx->SetS32(2, 1);
            if (!branch_18)
            {
                bool jump_23to17 = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(0xFFFFB700), ctx->GetU32(2));
                if (jump_23to17) goto L_17_00000000004697E0;
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)) + (uint)(0xFFFFB700), ctx->GetU32(0));
        L_17_00000000004697E0:;
            // Every path sets register 2 to 0x5AB700 here, including the 999 path.
            ctx->SetS32(2, 5963776);
            ctx->SetS32(2, (ctx->GetS32(2)) + (-18688));
            // Restores registers 16 to 20 and 31 from the frame, then pops the 96 bytes before
            // returning through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 32));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29)) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
