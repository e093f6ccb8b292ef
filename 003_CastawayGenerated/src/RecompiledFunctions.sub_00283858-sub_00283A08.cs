/*
 * Two routines that work on emulated MIPS registers in CpuContext and on emulated PS2 memory,
 * following the MIPS calling convention. Register 4 brings in the object pointer. Registers 16 to
 * 19 and 31 are saved below register 29 and restored before RuntimeDispatcher.OnReturn, and
 * register 2 carries each callee's result. sub_00283858 fills a block of fields once, guarded by a
 * flag at offset 1196, then picks an entry from a pointer array and drives a 12-byte vector and
 * several indirect calls through it. sub_00283A08 tests the object with sub_001249A0, then
 * branches on a state word at offset 1220 through a jump table held in memory.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00283858(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, nothing below runs, not even the stack
        // adjustment, so the frame stays balanced.
        if (RuntimeDispatcher.CheckEntry(0x283858, ctx, ram)) return;
        // Opens a 96-byte frame: the four 128-bit saved registers sit at offsets 32 to 95, the
        // return address at 16, and offsets 0 to 11 serve as a 12-byte scratch vector.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // Register 16 keeps the incoming object pointer for the whole routine, and register 19
        // keeps the second argument; both are callee-saved, so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 952));
        // A zero word at offset 952 skips all work and goes straight to the restore sequence.
        bool _e0 = (ctx->GetU64(2) == (ctx->GetU64(0)));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // The flag at offset 1196 is zero until the block below has run once; the block sets it to
        // 1, so later calls only read offset 204.
        if (!(_e0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1196));
            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204));
            }
            else
            {
                ctx->SetS32(3, (int)1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1200, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1196, ctx->GetU32(3));
                ctx->SetS32(2, (int)5373952);
                ctx->SetS32(7, (int)(ctx->GetS32(2) + 21344));
                // A left/right load pair reads 8 possibly unaligned bytes into register 4, and a
                // 32-bit read adds the next 4, so each copy moves exactly 12 bytes: table base
                // +0..11 to object +972..983.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 979);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 972);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 980, ctx->GetU32(5));
                ctx->SetS32(3, (int)5308416);
                // Second 12-byte copy, from a different table, into object +984..995.
                ctx->SetS32(7, (int)(ctx->GetS32(3) + 5504));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 991);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 984);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 992, ctx->GetU32(5));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 21344));
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 972));
                // F0 is the scale factor read from the first table at offset 24; the three floats
                // just copied to +972, +976 and +980 are each multiplied by it.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 972));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                // The scaled floats go to scratch +0, +4 and +8 in their original order, F2, F3,
                // F1, so the 12-byte copy that follows writes the scaled vector to object
                // +956..967 unchanged in layout.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 963);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 956);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 964, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
            // Uses the index from offset 204 to read one word from the array whose base is stored
            // at offset 200. For example, index 3 gives byte offset 12 from that base.
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            // A null entry skips the vector update and both calls below.
            if (ctx->GetU64(17) != (ctx->GetU64(0)))
            {
                // Clears the scratch vector so sub_00144E60 starts from zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
                bool _e1 = (ctx->GetU64(4) == (ctx->GetU64(0)));
                // Register 18 holds the flag value passed to sub_00144E60. It stays 0 unless the
                // checks below set it.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(_e1))
                {
                    ctx->SetU64(31, (ulong)2636124);
                    sub_00145888(ctx, ram);
                    if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetU64(31, (ulong)2636140);
                        // Register 4 is reloaded before the second call because the first call may
                        // have changed it.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
                        sub_00145888(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 816));
                        // Acts as a method-table call: the table pointer is at result +816, the
                        // this-adjustment is a signed 16-bit value at table +16, and the target is
                        // at table +20.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                        uint _callTarget0 = ctx->GetU32(5);
                        ctx->SetU64(31, (ulong)2636160);
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_callTarget0, ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        // Sets the flag to 16 only when the call returned 0 or 1. A result of 2 or
                        // more fails the first test, and a negative result turns the flag back to
                        // 0.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2 ? 1UL : 0));
                        bool _e2 = (ctx->GetU64(2) == (ctx->GetU64(0)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 0 ? 1UL : 0));
                        if (!(_e2))
                        {
                            ctx->SetS32(18, (int)16);
                            if (ctx->GetU64(2) != 0)
                            {
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                    }
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)2636200);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // Called with the entry in register 4, the flag in register 5 and the scratch
                // vector's address in register 6. The 12 bytes at scratch are then copied into
                // offsets 12..23 of the object pointed to by offset 952.
                sub_00144E60(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 952));
                ctx->SetS32(5, (int)(ctx->GetS32(16) + 956));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 19);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 12);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(7));
                // Another method-table call, this time through the table pointer at offset 96 of
                // the second argument: the adjustment is at table +368 and the target is at table
                // +372.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372));
                uint _callTarget1 = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)2636252);
                ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_callTarget1, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 952));
                ctx->SetU64(31, (ulong)2636264);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                // The final call gets the object at offset 952 and the second argument.
                sub_0034E9A0(ctx, ram);
            }
        }
        // Restores the saved registers and the return address, then releases the 96-byte frame, in
        // the reverse order of the saves at entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
        return;
    }

    public static void sub_00283A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x283A08, ctx, ram)) return;
        // A 32-byte frame holds the saved register 16 at +16 and the return address at +0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(5, (int)13);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2636324);
        // The first test calls sub_001249A0 with the address of the word at object +256 and the
        // value 13. A zero result skips the dispatch.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 256));
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) != (ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1220));
            // An unsigned compare sends any state value of 9 or more, including values that would
            // be negative if signed, to the restore sequence with no action.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9 ? 1UL : 0));
            bool _e0 = (ctx->GetU64(2) == (ctx->GetU64(0)));
            ctx->SetS32(2, (int)4980736);
            if (!(_e0))
            {
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 23888));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                // Reads the word at table base plus state times 4, for example state 2 gives +8.
                // Its value selects the case below, and values that match no case go to
                // RuntimeDispatcher.JumpIndirect.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                switch (ctx->GetU32(4))
                {
                    case 2636372:
                        ctx->SetU64(31, (ulong)2636380);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00293038(ctx, ram);
                        // A signed test: only a positive result clears the flag and calls
                        // sub_00293400.
                        bool _e1 = (ctx->GetS64(2) <= 0);
                        // -8193 has every bit set except bit 13, so the AND below clears just that
                        // bit of the word at +256.
                        ctx->SetS32(3, (int)-8193);
                        if (!(_e1))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256));
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            ctx->SetU64(31, (ulong)2636512);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256, ctx->GetU32(2));
                            sub_00293400(ctx, ram);
                        }
                        break;
                    case 2636404:
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(5, (int)1);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)2636428);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        // Called with the object pointer, the value 1 and three zero arguments,
                        // then sub_00293560 is called with the value 2.
                        sub_002936B8(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)2636440);
                        ctx->SetS32(5, (int)2);
                        sub_00293560(ctx, ram);
                        break;
                    case 2636448:
                        ctx->SetU64(31, (ulong)2636456);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_002931E8(ctx, ram);
                        bool _e3 = (ctx->GetU64(2) == (ctx->GetU64(0)));
                        ctx->SetS32(4, (int)5308416);
                        // When sub_002931E8 returns zero, this path runs alone and leaves the
                        // switch. Only a nonzero result reaches the sub_00293038 check further
                        // down.
                        if (_e3)
                        {
                            ctx->SetS32(5, (int)4980736);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 23856));
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
                            ctx->SetU64(31, (ulong)2636556);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0034A810(ctx, ram);
                            bool _e5 = (ctx->GetU64(2) == (ctx->GetU64(0)));
                            // If sub_0034A810 returns null, register 5 stays 0; otherwise it takes
                            // the first word the result points to. That value is then passed to
                            // sub_00285570.
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!(_e5))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                            }
                            ctx->SetS32(6, (int)4980736);
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)2636584);
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 22904));
                            sub_00285570(ctx, ram);
                            break;
                        }
                        ctx->SetU64(31, (ulong)2636472);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00293038(ctx, ram);
                        // A result below 2 (signed, so negative values count too) calls
                        // sub_002933B8 only. Otherwise bit 13 at +256 is cleared, the state is set
                        // to 8, and sub_00293400 is called.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2 ? 1UL : 0));
                        bool _e4 = (!(ctx->GetU64(2) == (ctx->GetU64(0))));
                        ctx->SetS32(3, (int)-8193);
                        if (_e4)
                        {
                            ctx->SetU64(31, (ulong)2636528);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002933B8(ctx, ram);
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256));
                        ctx->SetS32(5, (int)8);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1220, ctx->GetU32(5));
                        ctx->SetU64(31, (ulong)2636512);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256, ctx->GetU32(2));
                        sub_00293400(ctx, ram);
                        break;
                    case 2636584:
                        // This table value does nothing and goes to the restore sequence.
                        break;
                    default:
                        // Control continues at the loaded address, and this method returns at once
                        // without running the restore sequence below.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
            }
        }
        // Restores register 16 and the return address and releases the 32-byte frame before
        // handing the return address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
        return;
    }
}
