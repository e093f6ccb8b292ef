/*
 * Runs one routine against an emulated register file (ctx) and RAM (ram) using MIPS register
 * conventions: register 29 is the stack pointer, 31 the return address, 2 the result and 4 to 6
 * the arguments. Register 0 reads as zero, so adding it copies a register. The routine keeps its
 * first argument in register 17 and its second in register 16. It tests the second argument
 * against a chain of fixed addresses through sub_0047C808 and takes the branch whose call returns
 * zero. Most branches fill the stack frame through further calls and end in a shared tail that
 * returns a pointer in register 2; failed lookups return 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the first argument's words at offsets 176, 192, 780 and 820, and compares the second
    /// argument with fixed addresses. The result in register 2 is 0 on the paths that jump straight
    /// to L_002B0FFC. On the paths that pass through L_002B0FBC, it is the value from sub_00344028.
    /// </summary>
    public static unsafe void sub_002B0990(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address, the body is skipped, so no
        // frame is built and nothing is saved or restored here.
        if (RuntimeDispatcher.CheckEntry(0x002B0990u, ctx, ram))
        {
            return;
        }
        // Reserves 9424 bytes of stack. The exit block adds the same amount back, and every save
        // and local below is addressed from the new register 29.
        ctx->SetS32(29, ctx->GetS32(29) + -9424);
        // Register 6 holds the third argument of the sub_0047C480 call below. That call gets the
        // frame base, zero and 8192, the span from the frame base up to offset 8192, where the
        // next locals start.
        ctx->SetS32(6, 8192);
        // Saves all 128 bits of registers 16 to 19 near the top of the frame because the body uses
        // all four as working registers. The exit block reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 9408u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 9392u, ctx->GetVec(17));
        // Moves the second argument into register 16 and the first into register 17 so they
        // survive the calls below. Register 5 is then cleared for the first call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 9376u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 9360u, ctx->GetVec(19));
        // The incoming return address is stored before register 31 is overwritten for the first
        // call. The exit block reloads it and hands it to OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 9344u, ctx->GetU64(31));
        // Before each call, register 31 is set to the address where execution continues, which is
        // the value a callee expects as its return address.
        ctx->SetU64(31, 0x002B09C0ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // Before each sub_0047C808 call, register 4 is built as 5046272 plus an offset; here
        // 5046272 + -19232 = 5027040. Register 5 holds the second argument each time, and a zero
        // result in register 2 selects the matching branch.
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B09D0ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19232);
        sub_0047C808(ctx, ram);
        // A nonzero result moves on to the next candidate. Register 4 is reloaded with 5046272
        // first because the next offset is added to it.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            // On a match, the result of sub_0034B3F8 becomes register 4 for the sub_00279C18 call
            // at L_002B0E00, which also gets the frame base and zero.
            ctx->SetU64(31, 0x002B09E0ul);
            sub_0034B3F8(ctx, ram);
            // The flag is always 1, so the jump always happens, but only after register 4 is set
            // from the call's result. The same pattern below sets one value just before each jump.
            int __branchDelayed = 1;
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (__branchDelayed != 0)
            {
                goto L_002B0E00;
            }
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B09F4ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19328);
        sub_0047C808(ctx, ram);
        // Each test flag is taken before register 4 is reloaded with 5046272. The flag therefore
        // keeps the result of sub_0047C808 while register 4 is prepared for the next comparison.
        bool bne_0047C800_taken = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, 5046272);
        if (!(bne_0047C800_taken))
        {
            // For this candidate, sub_002BFCE8 gets the first argument, 0 and the frame base. The
            // next three candidates make the same call with 1, 2 and 3 in register 5. The call's
            // result then decides, after the nested branches, between the shared tail and a return
            // of 0.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B0A0Cul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_002BFCE8(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B0A20ul);
            ctx->SetS32(4, ctx->GetS32(4) + -19304);
            sub_0047C808(ctx, ram);
            bool beq_0047C800_taken = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, 5046272);
            if (!(beq_0047C800_taken))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 0x002B0A38ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_002BFCE8(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002B0A4Cul);
                ctx->SetS32(4, ctx->GetS32(4) + -19280);
                sub_0047C808(ctx, ram);
                bool bne_0047C800_taken_1 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(4, 5046272);
                if (!(bne_0047C800_taken_1))
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x002B0A64ul);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_002BFCE8(ctx, ram);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002B0A78ul);
                    ctx->SetS32(4, ctx->GetS32(4) + -19256);
                    sub_0047C808(ctx, ram);
                    bool bne_0047C800_taken_2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(4, 5046272);
                    if (!(bne_0047C800_taken_2))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, 3);
                        ctx->SetU64(31, 0x002B0A90ul);
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_002BFCE8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002B0AA4ul);
                        ctx->SetS32(4, ctx->GetS32(4) + -19384);
                        sub_0047C808(ctx, ram);
                        bool bne_0047C800_taken_3 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(4, 5046272);
                        if (!(bne_0047C800_taken_3))
                        {
                            // Candidate six calls sub_002BFBC8 with the first argument and the
                            // word at its offset 192. A zero result returns 0; otherwise the
                            // result is kept in register 3 for the reads below.
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002B0AB8ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
                            sub_002BFBC8(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            bool bne_0047C800_taken_4 = (ctx->GetU64(3) != ctx->GetU64(0));
                            // Register 2 is cleared before the test so that the early exit to
                            // L_002B0FFC returns 0.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!bne_0047C800_taken_4)
                            {
                                goto L_002B0FFC;
                            }
                            // The word at offset 12 of that result selects how the word at offset
                            // 0 is checked. When offset 12 is nonzero, a value of 1 takes the
                            // sub_002E8AC8 path and 5 takes the sub_002E8A18 path. When offset 12
                            // is zero, both 1 and 5 take the sub_002E8A18 path. Any other value
                            // goes to the shared tail.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                            bool beq_0047C800_taken_5 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 1);
                            if (!(beq_0047C800_taken_5))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                bool bne_0047C800_taken_6 = !((ctx->GetU64(4) == ctx->GetU64(2)));
                                ctx->SetS32(2, 5);
                                if ((bne_0047C800_taken_6))
                                {
                                    goto L_002B0B54;
                                }
                                ctx->SetU64(31, 0x002B0AE4ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                // sub_002E8AC8 gets the word at offset 20. A zero result returns 0
                                // through L_002B0DC4.
                                sub_002E8AC8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                bool beq_0047C800_taken_7 = (ctx->GetU64(16) == ctx->GetU64(0));
                                // Register 18 keeps 5046272 across the calls so the word at
                                // 5046272 + 11076 can be read twice. Register 17 now points at the
                                // local buffer at frame offset 8192.
                                ctx->SetS32(18, 5046272);
                                if ((beq_0047C800_taken_7))
                                {
                                    goto L_002B0DC4;
                                }
                                ctx->SetS32(17, ctx->GetS32(29) + 8192);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 11076u));
                                ctx->SetU64(31, 0x002B0B00ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // sub_003DFCA0 gets that buffer and the word at 5046272 + 11076.
                                sub_003DFCA0(ctx, ram);
                                // The signed 16-bit value at offset 12 of the sub_002E8AC8 result
                                // is multiplied by 100; for example, 7 becomes 700 and -3 becomes
                                // -300. Only the low 32 bits reach register 16, while LO and HI
                                // get the two halves of the 64-bit product.
                                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12u));
                                ctx->SetS32(2, 100);
                                // Register 4 is loaded before the product is stored, so
                                // sub_003DFC40 receives the word at 5046272 + 11076, not the
                                // buffer.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 11076u));
                                ctx->SetU64(31, 0x002B0B14ul);
                                long __mult_hilo_0 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                                ctx->LO = (ulong)(int)__mult_hilo_0;
                                ctx->HI = (ulong)(int)(__mult_hilo_0 >> 32);
                                ctx->SetS32(16, (int)__mult_hilo_0);
                                sub_003DFC40(ctx, ram);
                                // The sub_003DFC40 result is doubled into a byte offset, so a
                                // result of 5 points register 5 at frame offset 8192 + 10.
                                // sub_00279C18 then gets the scaled value, that position and zero.
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x002B0B28ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00279C18(ctx, ram);
                                ctx->SetS32(4, 5046272);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002B0B38ul);
                                ctx->SetS32(4, ctx->GetS32(4) + -11456);
                                // sub_0027BDE0 gets 5046272 + -11456 and the buffer. Registers 4
                                // and 5 are then set to 5308416 and 5046272 + -11424 for the
                                // lookup at L_002B0F98.
                                sub_0027BDE0(ctx, ram);
                                ctx->SetS32(4, 5308416);
                                ctx->SetS32(5, 5046272);
                                int branchDelayed_00 = 1;
                                ctx->SetS32(5, ctx->GetS32(5) + -11424);
                                if (branchDelayed_00 != 0)
                                {
                                    goto L_002B0F98;
                                }
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            bool beq_0047C800_taken_8 = (ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetS32(2, 5);
                            if ((beq_0047C800_taken_8))
                            {
                                goto L_002B0B5C;
                            }
                            L_002B0B54:;
                            // Arrives with register 2 holding 5, so only an offset-0 word of 5
                            // reaches the sub_002E8A18 call; any other value goes to the shared
                            // tail.
                            if (!((ctx->GetU64(4) == ctx->GetU64(2))))
                            {
                                goto L_002B0FBC;
                            }
                            L_002B0B5C:;
                            // sub_002E8A18 gets the word at offset 20 and the frame base. Its
                            // result is not checked, because the shared tail follows.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            ctx->SetU64(31, 0x002B0B68ul);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_002E8A18(ctx, ram);
                            goto L_002B0FBC;
                        }
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002B0B7Cul);
                        ctx->SetS32(4, ctx->GetS32(4) + -19360);
                        sub_0047C808(ctx, ram);
                        bool bne_0047C800_taken_9 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(4, 5046272);
                        if (!(bne_0047C800_taken_9))
                        {
                            // Candidate seven calls sub_002BFBC8 the same way as candidate six.
                            // When the word at offset 0 of the result is below 5, it indexes a
                            // jump table.
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002B0B90ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
                            sub_002BFBC8(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            bool bne_0047C800_taken_10 = (ctx->GetU64(5) != ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!bne_0047C800_taken_10)
                            {
                                goto L_002B0FFC;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            // The unsigned test also rejects negative words, since they read as
                            // large unsigned values. Values of 5 or more go to L_002B0BFC, which
                            // leaves register 16 at zero.
                            ctx->SetU64(2, ((ctx->GetU64(3) < (ulong)5u) ? 1UL : 0UL));
                            bool bne_0047C800_taken_11 = (ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetS32(2, 5046272);
                            if (bne_0047C800_taken_11)
                            {
                                // The table entry address is 5046272 + -11248 + 4 * value, so a
                                // value of 2 reads the word at 5035024 + 8 = 5035032. That word is
                                // a code address.
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                                ctx->SetS32(2, ctx->GetS32(2) + -11248);
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                switch (ctx->GetU32(4))
                                {
                                    case 0x002B0BC4u:
                                        goto L_002B0BC4;
                                    case 0x002B0BD4u:
                                        goto L_002B0BD4;
                                    case 0x002B0BE8u:
                                        goto L_002B0BE8;
                                    case 0x002B0BFCu:
                                        goto L_002B0BFC;
                                }
                                // Any address not listed above is handed to
                                // RuntimeDispatcher.JumpIndirect, and this method returns at once
                                // without running its own exit block.
                                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                return;

                                // Each target leaves a value in register 16 for the call at
                                // L_002B0C00. The possible values are the sub_002E8AE0 result for
                                // the word at offset 20, or the word at offset 4 or offset 0 of
                                // the object that word points to. The value is zero when that
                                // pointer is zero or the fallback label is taken.
                                L_002B0BC4:;
                                ctx->SetU64(31, 0x002B0BCCul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                                sub_002E8AE0(ctx, ram);
                                int branchDelayed_0 = 1;
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                if (branchDelayed_0 != 0)
                                {
                                    goto L_002B0C00;
                                }

                                L_002B0BD4:;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                                bool beq_0047C800_taken_12 = (ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                if ((beq_0047C800_taken_12))
                                {
                                    goto L_002B0C00;
                                }
                                int branchDelayed_1 = 1;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                if (branchDelayed_1 != 0)
                                {
                                    goto L_002B0C00;
                                }
                                L_002B0BE8:;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                                bool beq_0047C800_taken_13 = (ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                if ((beq_0047C800_taken_13))
                                {
                                    goto L_002B0C00;
                                }
                                int branchDelayed_2 = 1;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                if (branchDelayed_2 != 0)
                                {
                                    goto L_002B0C00;
                                }
                            }
                            L_002B0BFC:;
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            L_002B0C00:;
                            // sub_0034B3F8 is called without setting argument registers.
                            // sub_002E87C0 then gets the frame base, the chosen value, and 1 if
                            // the sub_0034B3F8 result is signed-less than that value, else 0. For
                            // example, a result of 3 against a value of 8 passes 1.
                            ctx->SetU64(31, 0x002B0C08ul);
                            sub_0034B3F8(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002B0C18ul);
                            ctx->SetU64(6, ((ctx->GetS64(2) < ctx->GetS64(5)) ? 1UL : 0UL));
                            sub_002E87C0(ctx, ram);
                            goto L_002B0FBC;
                        }
                        // Candidate eight goes straight to the shared tail on a match. Otherwise
                        // candidate nine decides between the branch below and the second chain at
                        // L_002B0DCC.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002B0C2Cul);
                        ctx->SetS32(4, ctx->GetS32(4) + -19344);
                        sub_0047C808(ctx, ram);
                        bool beq_0047C800_taken_14 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, 5046272);
                        if ((beq_0047C800_taken_14))
                        {
                            goto L_002B0FBC;
                        }
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002B0C40ul);
                        ctx->SetS32(4, ctx->GetS32(4) + -19416);
                        sub_0047C808(ctx, ram);
                        bool bne_0047C800_taken_15 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(4, 5046272);
                        if ((bne_0047C800_taken_15))
                        {
                            goto L_002B0DCC;
                        }
                        // Register 17 is replaced here by the sub_002BFBC8 result, so this branch
                        // reads offsets 0, 4 and 20 of that result rather than of the first
                        // argument. A zero result returns 0.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002B0C54ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
                        sub_002BFBC8(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool bne_0047C800_taken_16 = (ctx->GetU64(17) != ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!bne_0047C800_taken_16)
                        {
                            goto L_002B0FFC;
                        }
                        // A zero word at 5308416 + 20796 skips the offset-0 checks. Register 2
                        // then stays 1, passes the below-2 test, and the sub_002AE650 and halfword
                        // path runs.
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20796u));
                        bool bne_0047C800_taken_17 = (ctx->GetU64(3) != ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (bne_0047C800_taken_17)
                        {
                            // An offset-0 word of 1 goes to the buffer-building block. The word
                            // minus 3 is kept so that the later unsigned below-2 test accepts only
                            // 3 and 4.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            bool bne_0047C800_taken_18 = !((ctx->GetU64(3) == ctx->GetU64(2)));
                            ctx->SetS32(2, ctx->GetS32(3) + -3);
                            if (!(bne_0047C800_taken_18))
                            {
                                // Register 16 starts as the word at offset 20 of the object found
                                // at offset 20. When that word is zero, the fixed address 5046272
                                // + -28864 is used instead, so register 16 is nonzero after this
                                // step.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                                bool bne_0047C800_taken_19 = !((ctx->GetU64(16) == ctx->GetU64(0)));
                                ctx->SetS32(2, 5046272);
                                if (!(bne_0047C800_taken_19))
                                {
                                    ctx->SetS32(16, ctx->GetS32(2) + -28864);
                                }
                                ctx->SetU64(31, 0x002B0C98ul);
                                // sub_001DA268 receives the object found at offset 20, still in
                                // register 4. A zero result keeps register 16 as chosen above and
                                // goes straight to the sub_0047CA6C call.
                                sub_001DA268(ctx, ram);
                                bool bne_0047C800_taken_20 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                                ctx->SetS32(5, 5046272);
                                if (bne_0047C800_taken_20)
                                {
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002B0CACul);
                                    ctx->SetS32(5, ctx->GetS32(5) + -11912);
                                    // Compares register 16 with 5046272 + -11912. Only a zero
                                    // result switches register 16 to the local buffer at frame
                                    // offset 8320, whose first byte is set to zero first.
                                    sub_0047C808(ctx, ram);
                                    bool bne_0047C800_taken_21 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                                    ctx->SetS32(19, ctx->GetS32(29) + 8320);
                                    if (!(bne_0047C800_taken_21))
                                    {
                                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                        bool beq_0047C800_taken_22 = (ctx->GetU64(18) == ctx->GetU64(0));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 8320u, (byte)ctx->GetU32(0));
                                        if (!(beq_0047C800_taken_22))
                                        {
                                            ctx->SetU64(31, 0x002B0CC8ul);
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            // sub_001DA068 and sub_001D9F78 each return an object,
                                            // and each object's sub_00261C50 and sub_00261F98
                                            // results feed sub_00302AF0. The first sub_00302AF0
                                            // call gets the buffer start, and byte 44 is then
                                            // stored at buffer + the first object's sub_00261F98
                                            // result. The second call gets the address one past
                                            // that byte; for example, a result of 6 puts byte 44
                                            // at offset 8326 and the second call at 8327.
                                            sub_001DA068(ctx, ram);
                                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002B0CD4ul);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00261C50(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002B0CE0ul);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00261F98(ctx, ram);
                                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002B0CF0ul);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00302AF0(ctx, ram);
                                            ctx->SetU64(31, 0x002B0CF8ul);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00261F98(ctx, ram);
                                            ctx->SetS32(3, 44);
                                            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
                                            ctx->SetU64(31, 0x002B0D0Cul);
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            sub_001D9F78(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002B0D18ul);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00261C50(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002B0D24ul);
                                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                            sub_00261F98(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x002B0D30ul);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00261F98(ctx, ram);
                                            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                            ctx->SetS32(5, ctx->GetS32(16) + 1);
                                            ctx->SetU64(31, 0x002B0D44ul);
                                            ctx->SetS32(6, ctx->GetS32(2) + 1);
                                            sub_00302AF0(ctx, ram);
                                        }
                                        // Register 16 names the buffer even when the word at
                                        // offset 20 was zero, and in that case the buffer holds
                                        // only its zero first byte.
                                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                                    }
                                }
                                // sub_0047CA6C gets register 16. sub_003444A8 then gets register
                                // 16, that call's result plus 1, and the frame base.
                                ctx->SetU64(31, 0x002B0D50ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0047CA6C(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(2) + 1);
                                ctx->SetU64(31, 0x002B0D60ul);
                                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_003444A8(ctx, ram);
                                goto L_002B0FBC;
                            }
                            // Arrives with register 2 either 1 or the offset-0 word minus 3. A
                            // word of 4 gives 1 and passes. A word of 2 gives -1, which compares
                            // as a huge unsigned value and fails.
                            ctx->SetU64(2, ((ctx->GetU64(2) < (ulong)2u) ? 1UL : 0UL));
                            bool beq_0047C800_taken_23 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            if (!(beq_0047C800_taken_23))
                            {
                                ctx->SetU64(31, 0x002B0D7Cul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // sub_002AE650 gets the object and the frame base. The
                                // sub_003DFC40 result is then used as a count of 2-byte units:
                                // halfword 32 is written at frame base + 2 * count, and register 5
                                // points just past it. A count of 3 writes at offset 6 and passes
                                // offset 8.
                                sub_002AE650(ctx, ram);
                                ctx->SetU64(31, 0x002B0D84ul);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_003DFC40(ctx, ram);
                                ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
                                ctx->SetS32(5, 32);
                                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(5));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                                ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(2));
                                ctx->SetU64(31, 0x002B0DA8ul);
                                // sub_00279B98 gets the word at offset 4 of the object and the
                                // position past the halfword.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                sub_00279B98(ctx, ram);
                                goto L_002B0FBC;
                            }
                        }
                        // Any other offset-0 word, with the word at 5308416 + 20796 nonzero, only
                        // calls sub_002AE650. That call's result then decides between the shared
                        // tail and a return of 0.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002B0DBCul);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_002AE650(ctx, ram);
                    }
                }
            }
        }
        // Paths that fall out of the nested branches arrive with the result of their last call in
        // register 2. Nonzero continues to the shared tail; zero returns 0.
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            goto L_002B0FBC;
        }
        // Sets a zero result and exits. Several lookups that find a zero pointer jump here.
        L_002B0DC4:;
        int branchDelayed_3 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (branchDelayed_3 != 0)
        {
            goto L_002B0FFC;
        }

        // Second chain of comparisons, entered when candidate nine does not match. On this path
        // register 17 still holds the first argument and register 4 already holds 5046272.
        L_002B0DCC:;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0DD8ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19400);
        sub_0047C808(ctx, ram);
        bool beq_0047C800_taken_24 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // A match with 5046272 + -19400 goes straight to the shared tail.
        if (beq_0047C800_taken_24)
        {
            goto L_002B0FBC;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0DECul);
        ctx->SetS32(4, ctx->GetS32(4) + -19216);
        sub_0047C808(ctx, ram);
        bool beq_0047C800_taken_25 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, 5046272);
        if ((beq_0047C800_taken_25))
        {
            goto L_002B0E14;
        }
        // A match with 5046272 + -19216 passes the sub_0034B468 result to sub_00279C18, the same
        // call the first candidate makes.
        ctx->SetU64(31, 0x002B0DFCul);
        sub_0034B468(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));

        L_002B0E00:;
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0E0Cul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279C18(ctx, ram);
        goto L_002B0FBC;
        L_002B0E14:;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0E20ul);
        ctx->SetS32(4, ctx->GetS32(4) + -19432);
        sub_0047C808(ctx, ram);
        bool bne_0047C800_taken_26 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, 5046272);
        // A match with 5046272 + -19432 reads a table of 20-byte entries. The table address is the
        // word at offset 176 and the index is the word at offset 820, so index 3 gives table + 60.
        // A zero table or a zero entry address returns 0; otherwise the word at offset 12 of the
        // entry goes to the common lookup.
        if (!(bne_0047C800_taken_26))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
            bool beq_0047C800_taken_27 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, 20);
            if ((beq_0047C800_taken_27))
            {
                goto L_002B0DC4;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 820u));
            long __mult_hilo = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)__mult_hilo;
            ctx->HI = (ulong)(int)(__mult_hilo >> 32);
            ctx->SetS32(5, (int)__mult_hilo);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            bool beq_0047C800_taken_28 = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if ((beq_0047C800_taken_28))
            {
                goto L_002B0FFC;
            }
            int branchDelayed_4 = 1;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            if (branchDelayed_4 != 0)
            {
                goto L_002B0F94;
            }
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0E5Cul);
        ctx->SetS32(4, ctx->GetS32(4) + -19448);
        sub_0047C808(ctx, ram);
        bool beq_0047C800_taken_29 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // A match with 5046272 + -19448 returns 0.
        if ((beq_0047C800_taken_29))
        {
            goto L_002B0DC4;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0E70ul);
        ctx->SetS32(4, ctx->GetS32(4) + -11664);
        sub_0047C808(ctx, ram);
        bool bne_0047C800_taken_30 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(4, 5046272);
        if (!(bne_0047C800_taken_30))
        {
            // A match with 5046272 + -11664 maps the word at offset 780 to an offset added to
            // 5046272 in register 5. The mapping is 100 to -11392, 300 to -11360, 400 to -11336,
            // 600 to -11408 and 700 to -11376, with any other value going to -11320. The value 400
            // is tested first, and a signed test against 401 then picks the lower or upper pair.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 780u));
            ctx->SetS32(2, 400);
            bool beq_0047C800_taken_31 = (ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(2, (ctx->GetS64(4) < (long)401 ? 1UL : 0UL));
            if (!(beq_0047C800_taken_31))
            {
                bool bne_0047C800_taken_32 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, 100);
                if (bne_0047C800_taken_32)
                {
                    bool beq_0047C800_taken_33 = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(2, 300);
                    if ((beq_0047C800_taken_33))
                    {
                        goto L_002B0ED4;
                    }
                    bool beq_0047C800_taken_34 = (ctx->GetU64(4) == ctx->GetU64(2));
                    // Register 4 is set to 5308416 before these jumps because every target,
                    // L_002B0F0C included, expects it there; only register 5 differs.
                    ctx->SetS32(4, 5308416);
                    if ((beq_0047C800_taken_34))
                    {
                        goto L_002B0EF0;
                    }
                    int branchDelayed_5 = 1;
                    ctx->SetS32(5, 5046272);
                    if (branchDelayed_5 != 0)
                    {
                        goto L_002B0F0C;
                    }
                }
                ctx->SetS32(2, 600);
                bool beq_0047C800_taken_35 = (ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(2, 700);
                if (!(beq_0047C800_taken_35))
                {
                    bool beq_0047C800_taken_36 = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(4, 5308416);
                    if ((beq_0047C800_taken_36))
                    {
                        goto L_002B0EE4;
                    }
                    int branchDelayed_6 = 1;
                    ctx->SetS32(5, 5046272);
                    if (branchDelayed_6 != 0)
                    {
                        goto L_002B0F0C;
                    }
                }
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 5046272);
                int branchDelayed_7 = 1;
                ctx->SetS32(5, ctx->GetS32(5) + -11408);
                if (branchDelayed_7 != 0)
                {
                    goto L_002B0F98;
                }
                L_002B0ED4:;
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 5046272);
                int branchDelayed_8 = 1;
                ctx->SetS32(5, ctx->GetS32(5) + -11392);
                if (branchDelayed_8 != 0)
                {
                    goto L_002B0F98;
                }
                L_002B0EE4:;
                ctx->SetS32(5, 5046272);
                int branchDelayed_9 = 1;
                ctx->SetS32(5, ctx->GetS32(5) + -11376);
                if (branchDelayed_9 != 0)
                {
                    goto L_002B0F98;
                }
                L_002B0EF0:;
                ctx->SetS32(5, 5046272);
                int branchDelayed_10 = 1;
                ctx->SetS32(5, ctx->GetS32(5) + -11360);
                if (branchDelayed_10 != 0)
                {
                    goto L_002B0F98;
                }
            }
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            int branchDelayed_11 = 1;
            ctx->SetS32(5, ctx->GetS32(5) + -11336);
            if (branchDelayed_11 != 0)
            {
                goto L_002B0F98;
            }
            L_002B0F0C:;
            int branchDelayed_12 = 1;
            ctx->SetS32(5, ctx->GetS32(5) + -11320);
            if (branchDelayed_12 != 0)
            {
                goto L_002B0F98;
            }
        }
        // Matches with 5046272 + -11648 or + -11632 go to the common lookup with register 5
        // offsets -11296 and -11272.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0F20ul);
        ctx->SetS32(4, ctx->GetS32(4) + -11648);
        sub_0047C808(ctx, ram);
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            int branchDelayed_13 = 1;
            ctx->SetS32(5, ctx->GetS32(5) + -11296);
            if (branchDelayed_13 != 0)
            {
                goto L_002B0F98;
            }
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0F44ul);
        ctx->SetS32(4, ctx->GetS32(4) + -11632);
        sub_0047C808(ctx, ram);
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(4, 5046272);
        }
        else
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            int branchDelayed_14 = 1;
            ctx->SetS32(5, ctx->GetS32(5) + -11272);
            if (branchDelayed_14 != 0)
            {
                goto L_002B0F98;
            }
        }
        // With 5046272 + -11616, a mismatch returns 0 and a match repeats the 20-byte table
        // lookup, this time building the entry address in register 2.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0F68ul);
        ctx->SetS32(4, ctx->GetS32(4) + -11616);
        sub_0047C808(ctx, ram);
        bool bne_0047C800_taken_37 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (bne_0047C800_taken_37)
        {
            goto L_002B0FFC;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176u));
        bool beq_0047C800_taken_38 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2, 20);
        if ((beq_0047C800_taken_38))
        {
            goto L_002B0DC4;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 820u));
        long __mult_hilo_1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)__mult_hilo_1;
        ctx->HI = (ulong)(int)(__mult_hilo_1 >> 32);
        ctx->SetS32(5, (int)__mult_hilo_1);
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L_002B0FFC;
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));

        // Entry point for the table paths, which still need register 4 set to 5308416; paths that
        // jump to L_002B0F98 have already set it.
        L_002B0F94:;
        ctx->SetS32(4, 5308416);

        // Common lookup: sub_0034A8F8 gets 5308416 + 19760 = 5328176 and the value in register 5.
        // A zero result, or a zero word at the returned address, returns 0. Otherwise sub_003DFCA0
        // gets the frame base and that word.
        L_002B0F98:;
        ctx->SetU64(31, 0x002B0FA0ul);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034A8F8(ctx, ram);
        bool beq_0047C800_taken_39 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(beq_0047C800_taken_39))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        bool beq_0047C800_taken_40 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if ((beq_0047C800_taken_40))
        {
            goto L_002B0FFC;
        }
        ctx->SetU64(31, 0x002B0FBCul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        // Shared tail: sub_003DFC40, sub_00279D18 and two more sub_003DFC40 calls each get the
        // frame base, and only the last result is used afterward.
        L_002B0FBC:;
        ctx->SetU64(31, 0x002B0FC4ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002B0FCCul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00279D18(ctx, ram);
        ctx->SetU64(31, 0x002B0FD4ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x002B0FDCul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The last result plus 1 is doubled into a byte size for sub_00344028; for example, 10
        // becomes 22. sub_003DFCA0 is then called with the returned address and the frame base,
        // and that address becomes the result.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x002B0FE8ul);
        ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
        sub_00344028(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0FF8ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Exit for all paths except the entry check and the indirect jump. It reloads registers 16
        // to 19 and the return address, releases the 9424 bytes, and passes the return address to
        // RuntimeDispatcher.OnReturn.
        L_002B0FFC:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 9408u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 9392u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 9376u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 9360u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 9344u));
        ctx->SetS32(29, ctx->GetS32(29) + 9424);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
