/*
 * Runs a group of routines against a CPU register context and emulated RAM, using the MIPS-style
 * convention shown in the code: register 29 is the stack pointer, 31 the return address, 4 to 6
 * carry arguments and 2 the result. Several routines work on one object passed in register 4,
 * whose words at 0x11C, 0x120, 0x128, 0x12C, 0x1A0 and 0x1B4 are shared state; the word at 0x128
 * acts as a mode that picks the branches. sub_002BD508 calls a routine reached through the
 * object's word at 0x124, then sends the result through a jump table to sub_002A7CB0, sub_002BD698
 * or sub_002BD8C8. sub_002BD698 and sub_002BD600 rewrite the state words and may call sub_002BD8C8
 * or sub_002BD978. sub_002BD418 and sub_002BD490 find a call target from a small record and call
 * it indirectly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x002BD418 - 0x002BD490
    public static unsafe void sub_002BD418(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the body is skipped; every function here
        // opens with this guard.
        if (RuntimeDispatcher.CheckEntry(0x002BD418, ctx, ram)) return;
        // Reserves 32 bytes of emulated stack: the return address goes at sp+16, and the 8-byte
        // slot at sp+0 receives a copied table entry.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
        // Register 6 keeps the record pointer because register 4 is overwritten before the call.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU64(31));
        // The signed 16-bit selector at record+2 picks the path: zero or positive means the target
        // comes from a table, negative means record+4 holds the target. Register 7 keeps the
        // selector so the same test can be made again at the second branch.
        ctx->SetS32(7, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x00000002)));
        bool branchTaken0 = ctx->GetS64(7) < 0;
        // The word at record+8 is a base address, used both to locate the table and to form the
        // callee's first argument.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000008));
        if (!branchTaken0)
        {
            // On this path record+4 is read as a signed 16-bit offset from the base, and the word
            // stored at base+offset is the table address.
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x00000004)));
            // Entries are 8 bytes and the selector counts from 1, because the unaligned loads
            // address the 8 bytes ending just before table+selector*8. Example: selector 2 with
            // table 0x1000 gives 0x1010, so bytes 0x1008..0x100F are copied.
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            // The entry is stored to sp+0..7 so its parts can be read separately: the word at sp+4
            // becomes the call target and the halfword at sp+0 becomes an extra adjustment.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000000);
            const bool branchTaken1 = 1 != 0;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004));
            if (branchTaken1) goto L_002BD458;
        }
        // Negative selector: the full word at record+4 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000004));
        L_002BD458:
        bool branchTaken2 = ctx->GetS64(7) < 0;
        // The signed halfword at record+0 is an adjustment added to the base on both paths.
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!branchTaken2)
        {
            // On the table path the entry's own adjustment at sp+0 is added to the record+0 one.
            // Example: record+0 = 4 and entry adjustment 8 give base+12 as the argument.
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            const bool branchTaken3 = 1 != 0;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (branchTaken3) goto L_002BD478;
        }
        // Negative selector: only the record+0 adjustment is used.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L_002BD478:
        var t_auto_48 = ctx->GetU32(3);
        // Register 31 gets the address after this call site so the callee returns here; register 4
        // then gets the base plus the combined adjustment as the callee's first argument.
        ctx->SetU64(31, 0x002BD480ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t_auto_48, ctx, ram);  // jalr
        // Reloads the return address saved at sp+16 and frees the 32-byte frame before returning.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD490 - 0x002BD508
    public static unsafe void sub_002BD490(CpuContext* ctx, byte* ram)
    {
        // Performs the same steps as sub_002BD418 and differs only in the return address set
        // before the indirect call, so any change to the record layout must be made in both.
        if (RuntimeDispatcher.CheckEntry(0x002BD490, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU64(31));
        ctx->SetS32(7, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x00000002)));
        bool branchTaken4 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000008));
        if (!branchTaken4)
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0x00000004)));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000000);
            const bool branchTaken5 = 1 != 0;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004));
            if (branchTaken5) goto L_002BD4D0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000004));
        L_002BD4D0:
        bool branchTaken6 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!branchTaken6)
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            const bool branchTaken7 = 1 != 0;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (branchTaken7) goto L_002BD4F0;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        L_002BD4F0:
        var t_auto_49 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002BD4F8ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(t_auto_49, ctx, ram);  // jalr
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD508 - 0x002BD5C8
    public static unsafe void sub_002BD508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BD508, ctx, ram)) return;
        // Reserves 32 bytes: register 16 is saved as 128 bits at sp+16 and the return address at
        // sp+0, and both are reloaded on every path that returns here.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));
        // Register 16 keeps the object across the calls below, which overwrite register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at object+0x124 points to an attached item; when it is zero, no call is made
        // and the function only restores registers.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000124));
        bool branchTaken8 = ctx->GetU64(5) == ctx->GetU64(0);
        if (!branchTaken8)
        {
            // The item's word at +8 points to a descriptor: its halfword at +0x10 adjusts the item
            // pointer passed in register 4, and its word at +0x14 is the routine to call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000008));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000010)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000014));
            var t_auto_50 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002BD538ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t_auto_50, ctx, ram);  // jalr
            // Result minus one must be below 9 as an unsigned value, so only results 1 to 9 are
            // dispatched; a result of 0 becomes -1, which fails the unsigned test and leads to the
            // plain return.
            ctx->SetS32(3, ctx->GetS32(2) + unchecked((int)(uint)-1));
            ctx->SetU64(2, ctx->GetU64(3) < 9 ? 1UL : 0UL);
            branchTaken8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004D0000));
            if (!branchTaken8)
            {
                // The table base is 0x004D0000 + 0xFFFFE770 = 0x004CE770, holding 4-byte jump
                // addresses indexed by result-1. Example: result 3 reads the word at 0x004CE778.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFE770));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000));
                // Known table targets jump to local labels; any other address goes to the
                // dispatcher's indirect jump, and this function returns without running its own
                // epilogue.
                switch (ctx->GetU32(4))
                {
                    case 0x002BD560u: goto L_002BD560;
                    case 0x002BD578u: goto L_002BD578;
                    case 0x002BD588u: goto L_002BD588;
                    case 0x002BD59Cu: goto L_002BD59C;
                    case 0x002BD5B0u: goto L_002BD5B0;
                    case 0x002BD5B8u: goto L_002BD5B8;
                    default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);  // jr
                        return;
                }
                // Tests the mode at object+0x128: modes 16 and 2 reach the sub_002A7CB0 call, and
                // any other mode calls sub_002BD698 with a second argument of 0.
                L_002BD560:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000128));
                ctx->SetS32(2, 16);
                branchTaken8 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (!branchTaken8)
                {
                    bool branchTaken9 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (branchTaken9) goto L_002BD58C;
                }
                // Calls sub_002A7CB0 with the object, then leaves through the common epilogue.
                L_002BD578:
                ctx->SetU64(31, 0x002BD580ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002A7CB0(ctx, ram);
                const bool branchTaken10 = 1 != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
                if (branchTaken10) goto L_002BD5C0;
                // Calls sub_002BD698 with the object and a second argument (register 5) of 0.
                L_002BD588:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                L_002BD58C:
                ctx->SetU64(31, 0x002BD594ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002BD698(ctx, ram);
                const bool branchTaken11 = 1 != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
                if (branchTaken11) goto L_002BD5C0;
                // The same call with a second argument of 1.
                L_002BD59C:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002BD5A8ul);
                ctx->SetS32(5, 1);
                sub_002BD698(ctx, ram);
                const bool branchTaken12 = 1 != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
                if (branchTaken12) goto L_002BD5C0;
                // Calls sub_002BD8C8 with the object, then falls into the register restore below.
                L_002BD5B0:
                ctx->SetU64(31, 0x002BD5B8ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002BD8C8(ctx, ram);
            }
            // This target only restores register 16; it is also reached when the result is outside
            // 1 to 9.
            L_002BD5B8:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
        }
        else
        {
            // No attached item: restore register 16 and return.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
        }
        L_002BD5C0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000020);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD5C8 - 0x002BD5D0
    public static unsafe void sub_002BD5C8(CpuContext* ctx, byte* ram)
    {
        // Returns at once, changing nothing apart from what the entry guard does.
        if (RuntimeDispatcher.CheckEntry(0x002BD5C8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD5D0 - 0x002BD600
    public static unsafe void sub_002BD5D0(CpuContext* ctx, byte* ram)
    {
        // Calls sub_002BD8C8 with the same object only when the mode at object+0x128 equals 1; in
        // every other mode it just returns. Register 4 is passed on unchanged, and the 16-byte
        // frame holds only the return address across that call.
        if (RuntimeDispatcher.CheckEntry(0x002BD5D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000128));
        bool branchTaken13 = !(ctx->GetU64(2) == ctx->GetU64(3));
        // The return address is reloaded before the test so the path with no call can return
        // directly; the call path overwrites register 31 and reloads it again afterwards.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));
        if (!branchTaken13)
        {
            ctx->SetU64(31, 0x002BD5F0ul);
            sub_002BD8C8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000010);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD600 - 0x002BD698
    public static unsafe void sub_002BD600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BD600, ctx, ram)) return;
        // Reserves 48 bytes: register 17 at sp+16, register 16 at sp+32 and the return address at
        // sp+0. Register 17 then holds the object for the rest of the function.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000128));
        // Modes below 12 (signed compare) go straight to the check of object+0x11C.
        ctx->SetU64(2, ctx->GetS64(3) < 12 ? 1UL : 0UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000011C));
        }
        else
        {
            // Modes 12, 13 and 16 call sub_002BD8C8 and return without touching the state words;
            // the other modes of 14 or more continue like modes below 12.
            ctx->SetU64(2, ctx->GetS64(3) < 14 ? 1UL : 0UL);
            bool branchTaken14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 16);
            if (!(branchTaken14 || ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000011C));
            }
            else
            {
                ctx->SetU64(31, 0x002BD640ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002BD8C8(ctx, ram);
                const bool branchTaken15 = 1 != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
                if (branchTaken15) goto L_002BD678;
            }
        }
        // When object+0x11C is 255 the second branch runs; otherwise object+0x120 is read for the
        // test below.
        ctx->SetS32(3, 255);
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            // If object+0x120 is not 255 either, the function returns with nothing changed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000120));
        }
        else
        {
            // Object+0x11C is 255: the mode is set to 1 before sub_002BD978 is called, and after
            // it returns object+0x1B4 gets register 16, which was set to 1 here.
            ctx->SetS32(16, 1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002BD664ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000128, ctx->GetU32(16));
            sub_002BD978(ctx, ram);
            const bool branchTaken16 = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x000001B4, ctx->GetU32(16));
            if (branchTaken16) goto L_002BD658;
        }
        bool branchTaken17 = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        if (branchTaken17) goto L_002BD678;
        // Reached only when object+0x120 is 255: register 2 still holds that 255, and it is copied
        // into object+0x11C before sub_002BD978 is called.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002BD680ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000011C, ctx->GetU32(2));
        sub_002BD978(ctx, ram);
        L_002BD658:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        // Common exit: register 17 and the return address are reloaded and the 48-byte frame
        // released; register 16 was reloaded on each path that reaches here.
        L_002BD678:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000030);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD698 - 0x002BD798
    public static unsafe void sub_002BD698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BD698, ctx, ram)) return;
        // Takes the object in register 4 and a flag in register 5, which are kept in registers 16
        // and 17 across calls. Both registers are saved with the return address in a 48-byte
        // frame.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));
        // If an item is attached at object+0x124, its descriptor at item+8 supplies a pointer
        // adjustment at +8 and a routine at +0xC; that routine is called with the adjusted item
        // pointer and a second argument of 3.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000124));
        bool branchTaken18 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branchTaken18)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000008));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000008)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000000C));
            var t_auto_51 = ctx->GetU32(3);
            ctx->SetU64(31, 0x002BD6D0ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t_auto_51, ctx, ram);  // jalr
        }
        // The attachment is cleared after the optional call whatever the mode, and the mode at
        // object+0x128 then chooses how the state words are reset.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000128));
        ctx->SetS32(2, 10);
        bool branchTaken19 = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000124, ctx->GetU32(0));
        // Mode 10 skips to the restore after this block, which copies object+0x12C back into the
        // mode.
        if (!branchTaken19)
        {
            ctx->SetU64(2, ctx->GetS64(3) < 11 ? 1UL : 0UL);
            branchTaken19 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            // Modes up to 9 (signed): mode 2 returns with no further change, and other modes go to
            // the common reset with register 4 holding the mode.
            if (!branchTaken19)
            {
                branchTaken19 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, unchecked((int)0x000000FF));
                if (branchTaken19) goto L_002BD790;
                const bool branchTaken20 = 1 != 0;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000128));
                if (branchTaken20) goto L_002BD778;
            }
            // Modes 11 and above, apart from 16, go to the common reset; mode 16 depends on the
            // flag.
            ctx->SetS32(2, 16);
            bool branchTaken21 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, unchecked((int)0x000000FF));
            if (branchTaken21) goto L_002BD750;
            bool branchTaken22 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(3, 1);
            // Mode 16 with a non-zero flag: the mode is restored from object+0x12C, object+0x120
            // and object+0x11C become 255, and object+0x1A0 and object+0x1B4 become 1.
            if (!branchTaken22)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000012C));
                ctx->SetS32(4, unchecked((int)0x000000FF));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000001B4, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000120, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000128, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000001A0, ctx->GetU32(3));
                const bool branchTaken23 = 1 != 0;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000011C, ctx->GetU32(4));
                if (branchTaken23) goto L_002BD790;
            }
            // Mode 16 with a zero flag hands the object to sub_002BD8C8 instead of changing the
            // state words.
            ctx->SetU64(31, 0x002BD738ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002BD8C8(ctx, ram);
            const bool branchTaken24 = 1 != 0;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
            if (branchTaken24) goto L_002BD798;
        }
        // Mode 10: the same restore as the mode-16 flag case, except that object+0x1A0 is left as
        // it was.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000012C));
        ctx->SetS32(3, unchecked((int)0x000000FF));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000120, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000001B4, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000128, ctx->GetU32(4));
        const bool branchTaken25 = 1 != 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000011C, ctx->GetU32(3));
        if (branchTaken25) goto L_002BD790;
        // Reloads the mode into register 4 for the test in the common reset.
        L_002BD750:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000128));
        // Common reset: register 2 is 255 on both entries, so object+0x120 and object+0x11C become
        // 255; mode 11 becomes 10, other modes are kept, then object+0x1A0 is set to 1. Example:
        // mode 11 ends with mode 10, 0x120 = 0x11C = 255 and 0x1A0 = 1.
        L_002BD778:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000120, ctx->GetU32(2));
        ctx->SetS32(3, 11);
        bool branchTaken26 = !(ctx->GetU64(4) == ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000011C, ctx->GetU32(2));
        if (!branchTaken26)
        {
            ctx->SetS32(2, 10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000128, ctx->GetU32(2));
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000001A0, ctx->GetU32(2));
        L_002BD790:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        // Register 16 is reloaded separately on each path that jumps here.
        L_002BD798:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000030);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD798 - 0x002BD7E0
    public static unsafe void sub_002BD798(CpuContext* ctx, byte* ram)
    {
        // Updates a pair of words at the address in register 6 from the value in register 5,
        // without a stack frame. When the first word is 255, it takes register 5, and the second
        // word becomes 0x14D for values 0 or 1 and 255 otherwise. When the first word is not 255,
        // only a second word of 255 is replaced by register 5.
        if (RuntimeDispatcher.CheckEntry(0x002BD798, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000000));
        ctx->SetS32(3, unchecked((int)0x000000FF));
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x00000004));
        }
        else
        {
            // The compare is unsigned, so a negative register 5 counts as large and gives 255 for
            // the second word.
            ctx->SetU64(2, ctx->GetU64(5) < 2 ? 1UL : 0UL);
            bool branchTaken27 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000000, ctx->GetU32(5));
            if (!branchTaken27)
            {
                ctx->SetS32(2, unchecked((int)0x0000014D));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000004, ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
                return;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000004, ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
            return;
        }
        // Register 3 still holds 255 here, so only a second word equal to 255 is overwritten.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x00000004, ctx->GetU32(5));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD7E0 - 0x002BD7E8
    public static unsafe void sub_002BD7E0(CpuContext* ctx, byte* ram)
    {
        // Returns in register 2 the word at object+0x11C, which sub_002BD600 and sub_002BD698
        // compare with 255 or set to 255.
        if (RuntimeDispatcher.CheckEntry(0x002BD7E0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000011C));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr ra
    }

    // 0x002BD7E8 - 0x002BD800
    public static unsafe void sub_002BD7E8(CpuContext* ctx, byte* ram)
    {
        // Releases 64 bytes of emulated stack and continues into sub_002BD7F0 without setting
        // register 31, so that function receives the return address this one was entered with;
        // nothing runs here afterwards.
        if (RuntimeDispatcher.CheckEntry(0x002BD7E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000040);
        sub_002BD7F0(ctx, ram);
    }
}
