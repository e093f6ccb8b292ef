/*
 * Emulated routines that act on a shared CpuContext register file and a flat ram buffer, taking
 * arguments in registers 4 and 5, returning results in register 2, and keeping the stack pointer
 * in register 29 and the return address in register 31. Every function first offers its address to
 * RuntimeDispatcher.CheckEntry and skips its body when that returns true, and all but the last end
 * by handing register 31 to RuntimeDispatcher.OnReturn. The last one passes control on to
 * sub_002E7000 instead. Five of them share one body that finds a function address and an adjusted
 * object pointer from a descriptor and calls it indirectly. The rest call sub_00344028 with 32 and
 * pass its result through a chain of calls, read or set word fields of a record at offsets 0x8C to
 * 0xA8, or compare two records.
 */
#pragma warning disable CS8981

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

/// <summary>
/// Recompiled MIPS functions. Each function corresponds to a region of the MIPS binary
/// that has been translated to C#.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_0027EDB8 with the word stored at 0x00514F20 (0x00510000 + 0x4F20) as the first
    /// argument and 0x33 as the second, then returns 1 when that call returned zero and 0
    /// otherwise.
    /// </summary>
    public static unsafe void sub_002E6C60(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6C60, ctx, ram)) return;
        ctx->SetS32(2, (int)(0x0051_0000u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x00004F20u))));
        // The caller's return address is kept in the 16-byte frame across the nested call, and
        // register 31 is then set to the address after the call site, the value a jump-and-link at
        // that point would leave.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)((uint)(0x002E6C78)));
        ctx->SetS32(5, (int)(0x00000033));
        sub_0027EDB8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The unsigned test below 1 holds only for zero, so the full 64-bit result maps 0 to 1 and
        // any other value, such as 5 or a value with only upper bits set, to 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a 12-byte descriptor at the address in register 4: a signed halfword adjustment at +0,
    /// a signed halfword index at +2, a field at +4 and an object pointer at +8. A negative index
    /// means +4 holds the function address itself. Otherwise +4 is a signed halfword offset into
    /// the object where a table pointer is stored, and the 8-byte entry at index minus one in that
    /// table supplies both a second adjustment and the function address. The function is called
    /// with register 4 set to the object pointer plus the adjustments, and its register 2 result is
    /// left for the caller.
    /// </summary>
    public static unsafe void sub_002E6C88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6C88, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000002u))));
        // The index is sign-extended from 16 bits, so stored values 0x8000 to 0xFFFF count as
        // negative and take the direct-address path.
        bool branch = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000008u))));
        if (!branch)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004u))));
            // Table entries are 8 bytes apart, so the index is scaled by 8; for index 3 with the
            // table at 0x00200000, register 3 becomes 0x00200018.
            ctx->SetS32(3, (int)((int)(ctx->GetU32(7) << 3)));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // The left/right pair loads the doubleword at register 3 minus 8 whatever its
            // alignment, which for index 3 is the entry at 0x00200010, that is, table slot 2.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFFF));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFF8));
            // Spilling the entry to the frame lets its parts be read back as a halfword adjustment
            // at sp+0 and a function address at sp+4.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000007u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000000u));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000004u))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004u))));
        }
        // The same sign test is repeated because register 7 is unchanged, and the choice of second
        // adjustment follows it: the table entry's halfword on the indexed path, none on the
        // direct path.
        bool branch2 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000000u))));
        if (!branch2)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint jr_target = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(0x002E6CF0)));
        // Example: object pointer 0x00100000, adjustment 4 at +0 and entry adjustment 8 give
        // 0x0010000C in register 4.
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        // Register 2 is not touched after this call, so whatever the called function returns there
        // is this function's result.
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same descriptor call as sub_002E6C88, with registers 7, 8 and 9 holding the descriptor
    /// address, index and object pointer in place of 6, 7 and 8; only the return address given to
    /// the callee differs.
    /// </summary>
    public static unsafe void sub_002E6D00(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6D00, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u), ctx->GetU64(31));
        ctx->SetS32(8, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 0x00000002u))));
        bool branch = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0x00000008u))));
        if (!branch)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 0x00000004u))));
            // As in sub_002E6C88, the index is scaled by 8 and the entry read from register 3
            // minus 8, so index 1 selects the first table slot.
            ctx->SetS32(3, (int)((int)(ctx->GetU32(8) << 3)));
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFFF));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFF8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000007u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000000u));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000004u))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0x00000004u))));
        }
        bool branch2 = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 0x00000000u))));
        if (!branch2)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint jr_target = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(0x002E6D68)));
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Identical in behaviour and registers to sub_002E6C88; only the return address given to the
    /// callee differs.
    /// </summary>
    public static unsafe void sub_002E6D78(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6D78, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000002u))));
        bool branch = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000008u))));
        if (!branch)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004u))));
            // Index 2 here gives an offset of 16, and the entry is read 8 bytes lower, at table
            // offset 8.
            ctx->SetS32(3, (int)((int)(ctx->GetU32(7) << 3)));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFFF));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFF8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000007u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000000u));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000004u))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004u))));
        }
        bool branch2 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000000u))));
        if (!branch2)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint jr_target = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(0x002E6DE0)));
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same descriptor call as sub_002E6C88, but the descriptor address is copied into register 5
    /// and the index and object pointer sit in registers 6 and 7, so the incoming second argument
    /// is overwritten.
    /// </summary>
    public static unsafe void sub_002E6DF0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6DF0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u), ctx->GetU64(31));
        ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000002u))));
        bool branch = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000008u))));
        if (!branch)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004u))));
            ctx->SetS32(3, (int)((int)(ctx->GetU32(6) << 3)));
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFFF));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFF8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000007u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000000u));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000004u))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000004u))));
        }
        // The index in register 6 is tested again and is unchanged since the first test, so both
        // tests always agree.
        bool branch2 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0x00000000u))));
        if (!branch2)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint jr_target = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(0x002E6E58)));
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Identical in behaviour and registers to sub_002E6C88; only the return address given to the
    /// callee differs.
    /// </summary>
    public static unsafe void sub_002E6E68(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6E68, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000002u))));
        bool branch = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000008u))));
        if (!branch)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004u))));
            ctx->SetS32(3, (int)((int)(ctx->GetU32(7) << 3)));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFFF));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 0xFFFFFFF8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000007u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 0x00000000u));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000004u))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000004u))));
        }
        // As in the other descriptor calls, a negative index leaves register 2 equal to the
        // adjustment at +0 alone.
        bool branch2 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x00000000u))));
        if (!branch2)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000000u))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint jr_target = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(0x002E6ED0)));
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00344028 with 32 and keeps its result in register 16, clears the first byte there,
    /// then passes 0x004D1DE8 and the second argument to sub_0047C808. A zero result leads to
    /// sub_003D6990(result, 0x004CFC10, word at first argument + 0xB8); otherwise sub_0047C808 is
    /// tried again with 0x004D1DD8, and a zero there stores 1 at first argument + 0x88 and calls
    /// sub_0047C954(result, 0x004CFCB8). Every path then calls sub_0047CA6C on the result and
    /// returns it in register 2.
    /// </summary>
    public static unsafe void sub_002E6EE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6EE0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // Registers 16 to 18 are saved as full 128-bit values because they hold the two arguments
        // and the sub_00344028 result across the nested calls; all three are restored before
        // returning.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000020u), ctx->GetVec(17));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(0x00000020));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000030u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)((uint)(0x002E6F04)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_00344028(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(0x004D0000));
        // Writing register 0 stores a zero byte at the start of the returned block before it is
        // handed to the later calls.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)(ctx->GetU32(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00001DE8));
        ctx->SetU64(31, (ulong)((uint)(0x002E6F1C)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0047C808(ctx, ram);
        bool branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is preloaded with 0x004D0000 for the second comparison, where 0x1DD8 is
        // added; the zero path overwrites it with the result block instead.
        ctx->SetS32(4, (int)(0x004D0000));
        if (!branch)
        {
            ctx->SetS32(5, (int)(0x004D0000));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x000000B8u))));
            // Adding 0xFFFFFC10 subtracts 0x3F0 after the 32-bit wrap, giving 0x004CFC10.
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 0xFFFFFC10));
            ctx->SetU64(31, (ulong)((uint)(0x002E6F38)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003D6990(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)((uint)(0x002E6F4C)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00001DD8));
            sub_0047C808(ctx, ram);
            bool branch2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The constant 1 is loaded after the test so it is ready as the value stored at +0x88;
            // on the other path register 2 is overwritten at the end anyway.
            ctx->SetS32(2, (int)(0x00000001));
            if (!branch2)
            {
                ctx->SetS32(5, (int)(0x004D0000));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 0x00000088u), ctx->GetU32(2));
                // Adding 0xFFFFFCB8 subtracts 0x348, giving 0x004CFCB8.
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 0xFFFFFCB8));
                ctx->SetU64(31, (ulong)((uint)(0x002E6F68)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0047C954(ctx, ram);
            }
        }
        ctx->SetU64(31, (ulong)((uint)(0x002E6F70)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // sub_0047CA6C runs on every path, including when both comparisons returned non-zero and
        // no other call was made.
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000020u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000030u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x00000010u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets word +0xA4 of the record in register 4 to 0 and words +0xA8 and +0x90 to 1, returning 1
    /// in register 2.
    /// </summary>
    public static unsafe void sub_002E6F90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6F90, ctx, ram)) return;
        ctx->SetS32(2, (int)(0x00000001));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x000000A4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x000000A8u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000090u), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the previous word at +0x90 in register 2, reading it before it and the word at +0x94
    /// are cleared, so a call right after sub_002E6F90 yields 1 and a second call yields 0.
    /// </summary>
    public static unsafe void sub_002E6FA8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6FA8, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000090u))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000094u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000090u), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at +0x8C of the record in register 4 without changing anything.
    /// </summary>
    public static unsafe void sub_002E6FB8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6FB8, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x0000008Cu))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the word at +0x94, as sub_002E6FA8 does, but leaves +0x90 and register 2 untouched.
    /// </summary>
    public static unsafe void sub_002E6FC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6FC0, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x00000094u), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares two records by their word at +0xC, returning the second's value minus the first's;
    /// for 10 and 3 the result is 3 - 10 = -7. Identical pointers, compared as full 64-bit
    /// registers, return 0 without reading memory.
    /// </summary>
    public static unsafe void sub_002E6FC8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6FC8, ctx, ram)) return;
        if (!(ctx->GetU64(4) == ctx->GetU64(5)))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x0000000Cu))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x0000000Cu))));
            // The 32-bit subtraction wraps on overflow, so for extreme values such as int.MinValue
            // minus 1 the sign of the result does not reflect the true order.
            ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the word at +0xA8 to 1 and returns 1, the same flag that sub_002E6F90 sets along with
    /// its other fields.
    /// </summary>
    public static unsafe void sub_002E6FE8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6FE8, ctx, ram)) return;
        ctx->SetS32(2, (int)(0x00000001));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0x000000A8u), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 16 and continues in sub_002E7000 with register 31 unchanged;
    /// nothing runs after that call here, so this function issues no OnReturn of its own.
    /// </summary>
    public static unsafe void sub_002E6FF8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002E6FF8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        sub_002E7000(ctx, ram);
    }
}
