/*
 * Functions that run against an emulated MIPS-style CPU context (registers by number) and a RAM
 * byte array, following MIPS conventions: register 29 is the stack pointer, 31 the return address,
 * 4 to 6 the arguments, 2 the result, 0 reads as zero, and 16 to 19 are saved to the stack before
 * use and restored before returning. Each method first passes its own address to
 * RuntimeDispatcher.CheckEntry and does nothing if that reports true, and most leave through
 * RuntimeDispatcher.OnReturn with register 31. The first two methods make up to three table-driven
 * indirect calls on an object and map a selector through a 43-entry jump table. The next three
 * work on four 32-byte records starting at byte 68 of an object, the following two walk 15 pointer
 * slots, and the last two read a 32-bit value into FPU register 0.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Makes up to three calls through the object's table at +508 and stops early on a zero result,
    /// a zero word at +380 or a third argument of 9. Otherwise it maps the second argument to 0, 4,
    /// 7, 8 or 9 and, unless that is 9, calls sub_00444EB0 with the +380 word and the third
    /// argument minus the mapped value.
    /// </summary>
    public static unsafe void sub_001464C0(CpuContext* ctx, byte* ram)
    {
        // The argument is this method's own address in decimal; when CheckEntry returns true the
        // body is skipped and neither the stack nor the registers are touched.
        if (RuntimeDispatcher.CheckEntry(1336512, ctx, ram))
        {
            return;
        }
        // Reserves a 64-byte frame: registers 16, 17 and 18 go to +48, +32 and +16 as 128-bit
        // values and the return address to +0, and the epilogue must read back the same slots.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        // The three arguments are copied into saved registers 16 to 18 because the calls below may
        // overwrite registers 4 to 6.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Indirect call pattern: the object's word at +508 points to a table entry whose signed
        // 16-bit value at +120 is added to the object pointer to form the callee's first argument,
        // and whose word at +124 is the call target.
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 508)))))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 120))))))));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 124)))))));
        uint tmp_59 = (ctx->GetU32(2));
        // Register 31 must hold the return address before CallIndirect, since the callee returns
        // through it.
        ctx->SetU64(31, 1336564L); // jal
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp_59, ctx, ram); // jalr
        // A zero result in register 2 skips all later steps and goes straight to the epilogue.
        int tmp_60 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0));
        // Register 5 gets the saved second argument back for the next call; it is set before the
        // branch, so it is also done on the exit path, where it has no effect.
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (tmp_60 == 0)
        {
            // The table pointer at +508 is read again after every call rather than kept, so any
            // change the callee makes to it is seen.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 508)))))));
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 120))))))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 124)))))));
            uint tmp_61 = (ctx->GetU32(2));
            ctx->SetU64(31, 1336592L); // jal
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmp_61, ctx, ram); // jalr
            // The word at +380 of the object returned by the second call is tested, and register 2
            // is preloaded with 9 for the comparison with the third argument.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 380)))))));
            int tmp_62 = (((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0));
            ctx->SetS32(2, 9);
            if (tmp_62 == 0)
            {
                // A third argument equal to 9 ends the method without the third call.
                int tmp_63 = (((ctx->GetU64(18) == ctx->GetU64(2)) ? 1 : 0));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (tmp_63 == 0)
                {
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 508)))))));
                    ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 120))))))));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 124)))))));
                    uint tmp_64 = (ctx->GetU32(2));
                    ctx->SetU64(31, 1336632L); // jal
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp_64, ctx, ram); // jalr
                    // Selector is the second argument minus one; the unsigned test accepts only 1
                    // to 43 for the second argument, because 0 becomes -1 and compares as a very
                    // large value.
                    ctx->SetS32(3, ((ctx->GetS32(17) + -1)));
                    // Register 6 takes the word at +380 of the third call's result; it becomes the
                    // first argument of sub_00444EB0.
                    ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 380)))))));
                    ctx->SetU64(2, (((ctx->GetU64(3) < 43) ? 1UL : 0UL)));
                    int tmp_65 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0));
                    ctx->SetS32(2, 0x004b0000);
                    if (tmp_65 == 0)
                    {
                        // The table entry address is selector times 4 plus the base 0x004B0000 -
                        // 2592. Example: second argument 5 gives selector 4, so the entry sits 16
                        // bytes past the base.
                        ctx->SetS32(3, ((int)(((uint)((int)ctx->GetU32(3)) << 2))));
                        ctx->SetS32(2, (ctx->GetS32(2) + -2592));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 0)))))));
                        // The loaded entry is matched against five code addresses, each giving a
                        // fixed value in register 3: 0, 4, 7, 8 or 9.
                        switch (ctx->GetU32(4))
                        {
                            case 0x00146564:
                                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                                break;
                            case 0x0014656C:
                                ctx->SetS32(3, 4);
                                break;
                            case 0x00146574:
                                ctx->SetS32(3, 7);
                                break;
                            case 0x0014657C:
                                ctx->SetS32(3, 8);
                                break;
                            case 0x00146584:
                                ctx->SetS32(3, 9);
                                break;
                            default:
                                // Any other entry is handed to JumpIndirect, and this method
                                // returns straight after it without running the epilogue below.
                                RuntimeDispatcher.JumpIndirect((ctx->GetU32(4)), ctx, ram); // jump
                                return;
                        }
                    }
                    else
                    {
                        // Out-of-range selectors take the same value, 9, as the last table case,
                        // so they lead to no final call.
                        ctx->SetS32(3, 9);
                    }
                    ctx->SetS32(2, 9);
                    // A mapped value of 9 skips the final call. Otherwise the second argument is
                    // the third argument minus the mapped value, for example 20 - 7 = 13.
                    int tmp_66 = (((ctx->GetU64(3) == ctx->GetU64(2)) ? 1 : 0));
                    ctx->SetS32(5, ((ctx->GetS32(18) - ctx->GetS32(3))));
                    if (tmp_66 == 0)
                    {
                        ctx->SetU64(31, 1336732L); // jal
                        ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                        sub_00444EB0(ctx, ram);
                    }
                }
            }
        }
        // Epilogue restores registers 16 to 18 and 31 from the slots written at entry, releases
        // the 64 bytes and returns to the restored address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0)))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64)); // delay
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Same sequence as sub_001464C0, with a different jump-table base and case addresses and a
    /// final call to sub_004541B0.
    /// </summary>
    public static unsafe void sub_001465B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1336760, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Same table-driven call as above: signed offset at +120 of the table entry is added to
        // the object pointer, and the word at +124 is the target.
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 508)))))));
        ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 120))))))));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 124)))))));
        uint tmp_99 = (ctx->GetU32(2));
        ctx->SetU64(31, 1336820L); // jal
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(tmp_99, ctx, ram); // jalr
        int tmp_100 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (tmp_100 == 0)
        {
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 508)))))));
            ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 120))))))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 124)))))));
            uint tmp_101 = (ctx->GetU32(2));
            ctx->SetU64(31, 1336848L); // jal
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tmp_101, ctx, ram); // jalr
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 380)))))));
            int tmp_102 = (((ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0));
            ctx->SetS32(2, 9);
            if (tmp_102 == 0)
            {
                int tmp_103 = (((ctx->GetU64(18) == ctx->GetU64(2)) ? 1 : 0));
                ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (tmp_103 == 0)
                {
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 508)))))));
                    ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(3) + 120))))))));
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 124)))))));
                    uint tmp_104 = (ctx->GetU32(2));
                    ctx->SetU64(31, 1336888L); // jal
                    ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tmp_104, ctx, ram); // jalr
                    // Only second arguments 1 to 43 index the table; 0 wraps to a large unsigned
                    // value and falls to the else branch with 9.
                    ctx->SetS32(3, ((ctx->GetS32(17) + -1)));
                    ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 380)))))));
                    ctx->SetU64(2, (((ctx->GetU64(3) < 43) ? 1UL : 0UL)));
                    int tmp_105 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0));
                    ctx->SetS32(2, 0x004b0000);
                    if (tmp_105 == 0)
                    {
                        ctx->SetS32(3, ((int)(((uint)((int)ctx->GetU32(3)) << 2))));
                        // This method's table base is 0x004B0000 - 2416, and its case addresses
                        // below differ from the previous method's.
                        ctx->SetS32(2, (ctx->GetS32(2) + -2416));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 0)))))));
                        switch (ctx->GetU32(4))
                        {
                            case 0x00146664:
                                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                                break;
                            case 0x0014666C:
                                ctx->SetS32(3, 4);
                                break;
                            case 0x00146674:
                                ctx->SetS32(3, 7);
                                break;
                            case 0x0014667C:
                                ctx->SetS32(3, 8);
                                break;
                            case 0x00146684:
                                ctx->SetS32(3, 9);
                                break;
                            default:
                                RuntimeDispatcher.JumpIndirect((ctx->GetU32(4)), ctx, ram); // jump
                                return;
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, 9);
                    }
                    ctx->SetS32(2, 9);
                    int tmp_106 = (((ctx->GetU64(3) == ctx->GetU64(2)) ? 1 : 0));
                    // Register 5 becomes the third argument minus the mapped value; when that
                    // value is 9 the call below is skipped.
                    ctx->SetS32(5, ((ctx->GetS32(18) - ctx->GetS32(3))));
                    if (tmp_106 == 0)
                    {
                        ctx->SetU64(31, 1336988L); // jal
                        ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                        sub_004541B0(ctx, ram);
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0)))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64)); // delay
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Calls sub_0013F060 once for each of four 32-byte records at +68, +100, +132 and +164 of the
    /// object in register 4, passing the caller's second argument and the object's word at +504
    /// each time.
    /// </summary>
    public static unsafe void sub_001466B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1337016, ctx, ram))
        {
            return;
        }
        // The 80-byte frame holds registers 16 to 19 at +64, +48, +32 and +16 and the return
        // address at +0.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(17));
        // Register 16 walks the records, starting at object +68; register 17 counts calls from 0.
        ctx->SetS32(16, ((ctx->GetS32(18) + 68)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(19));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        bool br_cond_7;
        do
        {
            // The word at +504 is read again on each pass, so the callee can change what later
            // passes receive.
            ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(18) + 504)))))));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 1337076L); // jal
            // The counter rises before the call, so the test after it sees 1 to 4 and the loop
            // makes exactly four calls.
            ctx->SetS32(17, (ctx->GetS32(17) + 1));
            sub_0013F060(ctx, ram);
            ctx->SetU64(2, (((ctx->GetU64(17) < 4) ? 1UL : 0UL)));
            br_cond_7 = ctx->GetU64(2) != ctx->GetU64(0);
            // The 32-byte step runs even on the last pass; the value left in register 16 is not
            // used after the loop.
            ctx->SetS32(16, ((ctx->GetS32(16) + 32))); // delay
        }
        while (br_cond_7);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 64)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0)))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80)); // delay
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Calls sub_00133380 with the object in register 4 unchanged and object +68, the start of the
    /// four records, as its second argument.
    /// </summary>
    public static unsafe void sub_00146720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1337120, ctx, ram))
        {
            return;
        }
        // A 16-byte frame is enough because only the return address needs saving around the call.
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetU64(31, 1337136L); // jal
        ctx->SetS32(5, ((ctx->GetS32(4) + 68)));
        sub_00133380(ctx, ram);
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0)))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16)); // delay
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Calls sub_0013F458 on one of the four 32-byte records at +68, chosen by the low byte of the
    /// second argument; an index of 4 or more makes no call.
    /// </summary>
    public static unsafe void sub_00146740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1337152, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // Only the low 8 bits of the second argument count as the index, and that masked value is
        // what the callee receives in register 5.
        ctx->SetU64(5, (ctx->GetU64(5) & 255));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        // When the index is 4 or more the call is skipped and register 2 is left holding 0 from
        // this test.
        ctx->SetU64(2, (((ctx->GetU64(5) < 4) ? 1UL : 0UL)));
        int tmp_51 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0));
        // The object pointer is kept in register 3 because register 4 is rebuilt as the record
        // address.
        ctx->SetU64(3, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (tmp_51 == 0)
        {
            // Record address is object + index * 32 + 68. Example: second argument 0x102 masks to
            // 2, giving object + 132, the third record.
            ctx->SetS32(4, ((int)(((uint)((int)ctx->GetU32(5)) << 5))));
            ctx->SetS32(4, ((ctx->GetS32(4) + 68)));
            ctx->SetU64(31, 1337192L); // jal
            ctx->SetS32(4, ((ctx->GetS32(3) + ctx->GetS32(4))));
            sub_0013F458(ctx, ram);
        }
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0)))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16)); // delay
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Walks 15 word slots starting at object +8. For each, it calls sub_001249A0 with the slot's
    /// pointer plus 4 and the value 8, and on a nonzero result makes an indirect call on the
    /// slotted object with the caller's second argument.
    /// </summary>
    public static unsafe void sub_00146778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1337208, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(19));
        // Register 18 is the slot base, object +8, register 19 keeps the second argument and
        // register 17 is the slot index.
        ctx->SetS32(18, ((ctx->GetS32(4) + 8)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetS32(2, ((int)(((uint)((int)ctx->GetU32(17)) << 2))));
        while (true)
        {
            // Register 5 is the fixed second argument 8 for sub_001249A0; register 16 holds the
            // current slot address, index * 4 past the base.
            ctx->SetS32(5, 8);
            ctx->SetS32(16, ((ctx->GetS32(18) + ctx->GetS32(2))));
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0)))))));
            ctx->SetU64(31, 1337268L); // jal
            ctx->SetS32(4, ((ctx->GetS32(4) + 4)));
            sub_001249A0(ctx, ram);
            int tmp_58 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0));
            // The saved second argument is put back in register 5 here, before the branch, so the
            // indirect call receives it.
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (tmp_58 == 0)
            {
                // The pointer is reloaded from the slot, since sub_001249A0 returned in register
                // 2. Its word at +16 leads to a signed 16-bit offset at +224 and a target at +228,
                // and the offset is added to the pointer for the callee's first argument.
                ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0)))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(6) + 16)))))));
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(2) + 224))))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 228)))))));
                uint tmp_59 = (ctx->GetU32(3));
                ctx->SetU64(31, 1337300L); // jal
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp_59, ctx, ram); // jalr
            }
            // Index goes up by one and is masked to 8 bits; within 0 to 15 the mask changes
            // nothing. The loop stops once it reaches 15, so slots 0 to 14 are visited; slot 3,
            // for example, is at object +20.
            ctx->SetS32(2, ((ctx->GetS32(17) + 1)));
            ctx->SetU64(17, (ctx->GetU64(2) & 255));
            ctx->SetU64(3, (((ctx->GetU64(17) < 15) ? 1UL : 0UL)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, ((int)(((uint)((int)ctx->GetU32(17)) << 2))));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 64)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0)))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80)); // delay
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Same walk over 15 slots as sub_00146778, but the indirect call takes its offset from +232
    /// and its target from +236.
    /// </summary>
    public static unsafe void sub_00146808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1337352, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(19));
        ctx->SetS32(18, ((ctx->GetS32(4) + 8)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(16));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        ctx->SetS32(2, ((int)(((uint)((int)ctx->GetU32(17)) << 2))));
        while (true)
        {
            ctx->SetS32(5, 8);
            ctx->SetS32(16, ((ctx->GetS32(18) + ctx->GetS32(2))));
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0)))))));
            ctx->SetU64(31, 1337412L); // jal
            ctx->SetS32(4, ((ctx->GetS32(4) + 4)));
            sub_001249A0(ctx, ram);
            int tmp_60 = (((ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (tmp_60 == 0)
            {
                ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 0)))))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(6) + 16)))))));
                // These are the only offsets that differ from the previous method.
                ctx->SetS32(4, ((int)((short)(Ps2Memory.Read16(ctx, ram, ((uint)((ctx->GetU32(2) + 232))))))));
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 236)))))));
                uint tmp_61 = (ctx->GetU32(3));
                ctx->SetU64(31, 1337444L); // jal
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(tmp_61, ctx, ram); // jalr
            }
            ctx->SetS32(2, ((ctx->GetS32(17) + 1)));
            ctx->SetU64(17, (ctx->GetU64(2) & 255));
            ctx->SetU64(3, (((ctx->GetU64(17) < 15) ? 1UL : 0UL)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, ((int)(((uint)((int)ctx->GetU32(17)) << 2))));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 64)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 48)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0)))))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80)); // delay
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Leaf getter: for a second argument of 0 or 1 it follows the object's word at +0, then that
    /// structure's word at +28, and puts the 32 bits found there into FPU register 0; both accepted
    /// values read the same location.
    /// </summary>
    public static unsafe void sub_001468B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1337528, ctx, ram))
        {
            return;
        }
        // The unsigned flag and the sign test together accept 0 and 1 only. A negative value
        // passes the first test but fails the second.
        ctx->SetU64(2, (((ctx->GetS64(5) < 2) ? 1UL : 0UL)));
        if (ctx->GetU64(2) != ctx->GetU64(0) && !(ctx->GetS64(5) < 0))
        {
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0)))))));
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 28)))))));
            ctx->SetFpuBits(0, ((Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(3) + 0)))))));
            // No frame is built, so the method returns directly through register 31.
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
            return;
        }
        // Other values give an all-zero bit pattern in FPU register 0. Register 2 then holds 1 for
        // a negative argument and 0 for 2 or more.
        ctx->SetFpuBits(0, ((ctx->GetU32(0))));
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }

    /// <summary>
    /// Like sub_001468B8 but with one fewer indirection: it reads the 32 bits at +32 of the
    /// structure that the object's first word points to.
    /// </summary>
    public static unsafe void sub_001468E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1337576, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, (((ctx->GetS64(5) < 2) ? 1UL : 0UL)));
        if (ctx->GetU64(2) != ctx->GetU64(0) && !(ctx->GetS64(5) < 0))
        {
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(4) + 0)))))));
            ctx->SetFpuBits(0, ((Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetU32(2) + 32)))))));
            RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
            return;
        }
        // Arguments outside 0 to 1 give zero bits, and register 2 keeps the comparison flag.
        ctx->SetFpuBits(0, ((ctx->GetU32(0))));
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31))); // jr
    }
}
