/*
 * Runs one guest routine against the register file in ctx and the guest memory in ram, using
 * register 29 as its stack pointer and register 31 as its return address. It fills a 128-byte
 * stack buffer from the second argument, then scans four 144-byte records inside the
 * first-argument object for one whose key words equal the two words at the third argument and for
 * which sub_0047CBB0, given the record and the buffer, returns 0. With no match it returns 0 in
 * register 2. With a match, a third-argument word of 2 leads to two table-driven calls on the
 * record's object; any other value calls sub_00476980 or sub_00476B10 and maps their status
 * through sub_00476DA0. Register 2 ends as 1 when the final value equals the fourth argument, 0 on
 * a failed or ignored step, or -1, -2, -3 or -7 for specific statuses.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 8 and the low word of register 9. Registers 16 to 23 and
    /// 30 serve as locals and are saved into, and restored from, a 304-byte frame.
    /// </summary>
    public static unsafe void sub_004224D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the method returns before any frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x004224d0u, ctx, ram))
            return;
        bool taken;
        // Frame layout: bytes 0-127 are the scratch buffer, 128 and 132 hold status words, 136 the
        // sixth-argument word, 144 the return address, and 160-303 the saved 128-bit registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -304));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(16));
        // Argument registers are copied into saved registers (4 to 16, 5 to 17, 6 to 19, 7 to 23,
        // 8 to 22) between the stores, so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(22));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(23));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(18));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(20));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the guest address that follows that call;
        // the caller's value was saved at sp+144 and is restored in the epilogue.
        ctx->SetU64(31, 0x00422518u);
        // Only the low 32 bits of register 9 are kept; this word is reloaded from offset 136 and
        // passed as the second argument to later calls.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetU32(9));
        // sub_00435928 receives the incoming argument registers unchanged, and its result is not
        // read.
        sub_00435928(ctx, ram);
        // Table-driven call: the word at the object points to a table whose signed halfword at
        // +208 adjusts the object pointer and whose word at +212 is the target. For example, a
        // halfword of -8 makes the callee's first argument the object minus 8, and register 5
        // carries the third argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 208)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 212)));
        // The target is captured from register 2 before the argument registers are set up.
        var saveA1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00422530u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(saveA1, ctx, ram);
        // The flag is taken before register 2 is cleared, so a zero result leaves with 0 as the
        // return value; most later branches use the same pattern, loading the return value just
        // ahead of the jump.
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!taken)
        {
            // A zero word at offset 4 of the object also ends with 0, through block_1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)0x0000002f);
            if (!taken)
            {
                // The first byte of the second argument is sign-extended and compared with 0x2F;
                // both outcomes fill the buffer at the stack pointer before the scan.
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (taken)
                {
                    // Equal case: only sub_0047C954 is called, with the buffer and the second
                    // argument.
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0042255cu);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(21, (int)(ctx->GetS32(16) + 3756));
                    goto block_0;
                }
                // Other case: sub_004352C8 receives the object, the buffer and the third argument.
                // Then sub_0047C538 runs twice on the buffer, first with guest address 0x00502B50
                // (0x00500000 + 11088) and then with the second argument.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00422570u);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_004352C8(ctx, ram);
                ctx->SetS32(5, (int)0x00500000);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00422580u);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 11088));
                sub_0047C538(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042258cu);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C538(ctx, ram);
                // The loop bound in register 21 is object + 3756 on both paths.
                ctx->SetS32(21, (int)(ctx->GetS32(16) + 3756));
                block_0:;
                // Registers 18, 17 and 16 point to offsets 0, 128 and 136 of the first record,
                // which starts at object + 3044. Register 20 holds the match (0 for none), and
                // register 30 holds 1 for use as the key-equal flag.
                ctx->SetS32(18, (int)(ctx->GetS32(16) + 3044));
                ctx->SetS32(17, (int)(ctx->GetS32(16) + 3172));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(30, (int)0x00000001);
                // With register 16 starting at +3180 and stopping at +3756, the loop visits (3756
                // - 3180) / 144 = 4 records.
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 3180));
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // A record whose word at +136 is zero or negative is skipped.
                    if (ctx->GetS64(2) <= 0)
                    {
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 144));
                    }
                    else
                    {
                        // Register 4 ends as 1 only when the words at record +128 and +132 both
                        // equal the two words at the third argument; a mismatch in either leaves
                        // 0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        taken = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!taken)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                            ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
                            if (ctx->GetU64(3) != 0)
                            {
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                        taken = ctx->GetU64(4) == ctx->GetU64(0);
                        // Register 4 is loaded with the record start ahead of the branch, ready as
                        // the first argument of sub_0047CBB0.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!taken)
                        {
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x004225ecu);
                            ctx->SetS32(6, 128);
                            // sub_0047CBB0 receives the record, the stack buffer and 128. A zero
                            // result selects the record and breaks out before the pointers
                            // advance, so register 20 points at the record's start.
                            sub_0047CBB0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                                break;
                            }
                        }
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 144));
                    }
                    // All three pointers advance by one record, and the loop continues while
                    // register 16 is below the bound in register 21.
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 144));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(21) ? 1ul : 0ul);
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + 144));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                // With no matching record, the method returns 0.
                taken = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (taken)
                {
                    goto block_12;
                }
                // The word at the third argument picks the path: 2 leads to the table calls below,
                // any other value to block_2. Register 16 is reloaded with the word at record
                // +140, the object both paths work on.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(2, ctx->GetU64(2) ^ 2ul);
                taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 140)));
                if (taken)
                {
                    goto block_2;
                }
                // Guest address 0x005311B0 (0x00530000 + 4528) is passed to sub_003DA158 and then
                // to sub_003DA180; a zero result from either returns -1.
                ctx->SetS32(2, (int)0x00530000);
                ctx->SetS32(17, (int)(ctx->GetS32(2) + 4528));
                ctx->SetU64(31, 0x00422630u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DA158(ctx, ram);
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0xffffffff));
                if (taken)
                {
                    goto block_12;
                }
                ctx->SetU64(31, 0x00422640u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DA180(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // The object's word at +40 points to its table. The offset-plus-target pattern
                    // from above is reused, first with the entries at +40/+44 and then with
                    // +24/+28.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)0xffffffff));
                    goto block_12;
                }
                // The first table call receives the fifth argument and 0; any result other than
                // the fifth argument returns 0.
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
                var saveA12 = ctx->GetU32(2);
                ctx->SetU64(31, 0x00422668u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(saveA12, ctx, ram);
                taken = ctx->GetU64(2) != ctx->GetU64(22);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (taken)
                {
                    goto block_12;
                }
                // The second table call receives the sixth-argument word and the fourth argument.
                // A result equal to the fourth argument returns 1; anything else falls through to
                // block_1 and returns 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
                ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
                var saveA13 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0042268cu);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(saveA13, ctx, ram);
                taken = ctx->GetU64(2) == ctx->GetU64(23);
                ctx->SetS32(2, 1);
                if (taken)
                {
                    goto block_12;
                }
            }
            // Shared exit returning 0; the status mapping below jumps here for the statuses it
            // ignores.
            block_1:;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto block_12;
            block_2:;
            // sub_00476980 receives the record's object, the fifth argument and 0. Its result is
            // stored at sp+128, that slot's address is passed to sub_00476DA0, and the slot is
            // then read back as the status.
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004226acu);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00476980(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004226c0u);
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 128));
            sub_00476DA0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            taken = ctx->GetS64(3) >= 0;
            // The sixth-argument word is loaded before the branch because block_8 passes it as the
            // second argument to sub_00476B10.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136)));
            if (taken)
            {
                goto block_8;
            }
            // Negative statuses: -6 to -1 go to block_9; -8 and -7 return 0; -120, -121 and -101
            // return 0; any other value below -8 returns -1.
            ctx->SetU64(2, ctx->GetS64(3) < -6 ? 1ul : 0ul);
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(3) < -8 ? 1ul : 0ul);
            if (taken)
            {
                goto block_9;
            }
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            // As signed words, 0xFFFFFF88, 0xFFFFFF9B and 0xFFFFFF87 are -120, -101 and -121.
            ctx->SetS32(2, unchecked((int)0xffffff88));
            if (taken)
            {
                goto block_1;
            }
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            // Statuses from -119 to -9 go to block_4 with -101 loaded; those below -120 fall
            // through to block_3 with -121 loaded.
            ctx->SetU64(2, ctx->GetS64(3) < -119 ? 1ul : 0ul);
            if (taken)
            {
                goto block_1;
            }
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0xffffff9b));
            if (taken)
            {
                goto block_4;
            }
            ctx->SetS32(2, unchecked((int)0xffffff87));
            block_3:;
            // block_3 and block_4 return 0 on an exact match and -1 otherwise. They restore
            // register 16 themselves, so they jump past block_12 to block_13.
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, unchecked((int)0xffffffff));
            if (taken)
            {
                goto block_1;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
            goto block_13;
            block_4:;
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, unchecked((int)0xffffffff));
            if (taken)
            {
                goto block_1;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
            goto block_13;
            block_5:;
            // block_5 is entered for -6 to -4 with -5 loaded: -5 returns 0, -4 returns -7 through
            // block_7, and -6 returns -1.
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, unchecked((int)0xfffffffc));
            if (taken)
            {
                goto block_1;
            }
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, unchecked((int)0xffffffff));
            if (taken)
            {
                goto block_7;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
            goto block_13;
            block_6:;
            // block_6 returns -3; block_7 below returns -7.
            ctx->SetS32(2, unchecked((int)0xfffffffd));
            goto block_12;
            block_7:;
            ctx->SetS32(2, unchecked((int)0xfffffff9));
            goto block_12;
            block_8:;
            // For a non-negative first status, sub_00476B10 receives the object, the
            // sixth-argument word and the fourth argument. Its result goes through sub_00476DA0
            // via slot sp+132, in the same way as above.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00422748u);
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            sub_00476B10(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132), ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0042275cu);
            ctx->SetS32(6, (int)(ctx->GetS32(29) + 132));
            sub_00476DA0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132)));
            taken = ctx->GetS64(3) >= 0;
            // The flag for the -6 bound is computed before the sign test; a non-negative status
            // goes to block_10.
            ctx->SetU64(2, ctx->GetS64(3) < -6 ? 1ul : 0ul);
            if (taken)
            {
                goto block_10;
            }
            // A status below -6 repeats the block_2 mapping: -8, -7 and -120 return 0, -119 to -9
            // go to block_4, and lower values go to block_3.
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(3) < -8 ? 1ul : 0ul);
            if (!taken)
            {
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0xffffff88));
                if (taken)
                {
                    goto block_1;
                }
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(3) < -119 ? 1ul : 0ul);
                if (taken)
                {
                    goto block_1;
                }
                taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)0xffffff87));
                if (taken)
                {
                    goto block_3;
                }
                ctx->SetS32(2, unchecked((int)0xffffff9b));
                goto block_4;
            }
            block_9:;
            // block_9 covers -6 to -1: -3 returns -3, values below -3 go to block_5, -2 returns -2
            // and -1 returns -1.
            ctx->SetS32(2, unchecked((int)0xfffffffd));
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(3) < -2 ? 1ul : 0ul);
            if (taken)
            {
                goto block_6;
            }
            taken = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0xfffffffb));
            if (taken)
            {
                goto block_5;
            }
            ctx->SetS32(2, unchecked((int)0xfffffffe));
            taken = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
            if (taken)
            {
                goto block_13;
            }
            taken = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0xffffffff));
            if (taken)
            {
                goto block_11;
            }
            goto block_13;
            block_10:;
            // A non-negative second status returns 1 only when it equals the fourth argument;
            // otherwise the method returns 0.
            taken = ctx->GetU64(3) != ctx->GetU64(23);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (taken)
            {
                goto block_12;
            }
            block_11:;
            ctx->SetS32(2, 1);
        }
        block_12:;
        // Epilogue: restores the saved registers and the return address, releases the 304-byte
        // frame, and passes register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        block_13:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 304));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
