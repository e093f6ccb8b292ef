/*
 * Implements a word-sized ring buffer of fixed-size slots, plus object setup, teardown and
 * forwarding helpers, as translated MIPS routines that share one CpuContext and one RAM block.
 * Arguments arrive in registers 4 to 7 and results leave in register 2. Register 31 carries the
 * return address that each routine hands to RuntimeDispatcher.OnReturn. In the queue object, +40
 * is the write index, +44 the read index, +48 the slot count, +52 the slot array, +60 a running
 * total and +64 a peak fill level. Enqueue and dequeue each wait through sub_003E1ED0 on one
 * counter and release the other through sub_003E1F98.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tears down a queue object passed in register 4. It zeroes the slot count at +48 and calls
    /// sub_003E1EA0 on the object and then on object+20. If the word at +56 is nonzero, it frees
    /// through sub_003BD250 and sub_003BFF60, then clears +56 and +52.
    /// </summary>
    public static void sub_003DC6C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC6C0, ctx, ram)) return;
        // Opens a 32-byte frame, with r16 saved as a full 128-bit value at sp+16 and the return
        // address at sp+0. The epilogue must read the same offsets back and add exactly 32.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with the address that the callee's OnReturn receives. Each later
        // call repeats this with its own value.
        ctx->SetU64(31, 4048600UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48), ctx->GetU32(0));
        sub_003E1EA0(ctx, ram);
        ctx->SetU64(31, 4048608UL);
        // The second sub_003E1EA0 call uses object+20, the counter that dequeue waits on. The
        // first call used the object itself.
        ctx->SetS32(4, (int)ctx->GetS32(16) + 20);
        sub_003E1EA0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 56)));
        // The release step runs only when +56 is nonzero. When +56 is zero, r16 is restored and
        // the routine returns with nothing freed.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4048628UL);
            // Register 4 is not reloaded before this call. The result of sub_003BD250 in r2
            // becomes register 4 for sub_003BFF60, and the slot array pointer from +52 becomes
            // register 5.
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
            ctx->SetU64(31, 4048640UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            // Clearing +56 and +52 after the free means a repeated teardown sees zero at +56 and
            // skips the free.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 52), ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Enqueues the word in register 5 into the queue in register 4. It returns 1 in r2 when stored
    /// and 0 when sub_003E1ED0 reports zero.
    /// </summary>
    public static void sub_003DC718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC718, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // -65536 OR 65535 leaves at least the low 32 bits all set. This value is used as the wait
        // argument when register 6 is nonzero.
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 5 starts at 0 and becomes the all-ones value only if register 6 is nonzero.
        // This second argument to sub_003E1ED0 is therefore chosen by the caller's flag.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4048708UL);
        if (ctx->GetU64(6) != 0) ctx->SetU64(5, ctx->GetU64(2));
        sub_003E1ED0(ctx, ram);
        // A zero result from sub_003E1ED0 skips every buffer change and returns 0.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4048724UL);
            // The slot write and index update sit between sub_004894F0 and sub_00489540. Moving
            // buffer access outside that pair changes what those calls enclose.
            sub_004894F0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
            // The slot address is array + index*4. For example, write index 3 stores at array+12.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 48)));
            ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
            { int _num = (int)ctx->GetS32(2); int _den = (int)ctx->GetS32(3); if (_den == 0) { ctx->LO = (ulong)(_num < 0 ? 0x1L : -1L); ctx->HI = (ulong)_num; } else if (_num == int.MinValue && _den == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; } else { ctx->LO = (ulong)(_num / _den); ctx->HI = (ulong)(_num % _den); } }
            // A zero slot count in register 3 reaches RuntimeDispatcher.Break with code 0x7, after
            // LO and HI are already set.
            if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x7);
            // Adds one to +60 on each stored item. Nothing shown here decrements it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 60)));
            ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 60), ctx->GetU32(2));
            // The remainder becomes the new write index, so it wraps. With 8 slots, index 7 goes
            // to (7+1) % 8 = 0.
            ctx->SetU64(4, ctx->HI);
            ctx->SetU64(31, 4048792UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40), ctx->GetU32(4));
            sub_00489540(ctx, ram);
            ctx->SetU64(31, 4048800UL);
            ctx->SetS32(4, (int)ctx->GetS32(16) + 20);
            // Releases the counter at object+20, which is the one dequeue waits on.
            sub_003E1F98(ctx, ram);
            ctx->SetU64(31, 4048808UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DC888(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 64)));
            // Unsigned test of whether the peak at +64 is below the fill level that sub_003DC888
            // just returned in r2.
            ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(2) ? 1u : 0u);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetS32(2, 1);
                ctx->SetU64(31, 4048832UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // r2 was overwritten with 1, so the fill level is computed again before it is
                // stored as the new peak at +64.
                sub_003DC888(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(2));
                ctx->SetS32(2, 1);
            }
        }
        // Restores r16 and r17 from the offsets used at entry and releases the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Dequeues from the queue in register 4. It waits on object+20 with the same 0 or all-ones
    /// argument rule as enqueue. The removed word is written to the address in register 5. The
    /// routine returns 1, or 0 when the wait returns zero.
    /// </summary>
    public static void sub_003DC7E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC7E0, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(6) != 0) ctx->SetU64(5, ctx->GetU64(2));
        ctx->SetU64(31, 4048912UL);
        ctx->SetS32(4, (int)ctx->GetS32(16) + 20);
        sub_003E1ED0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4048928UL);
            sub_004894F0(ctx, ram);
            // With a null destination in register 5, the slot is not read, but the read index
            // still advances and the item is dropped.
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));
                // Reads the slot at array + readIndex*4 and copies it to the caller's address.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44)));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 48)));
            // The read index advances as (index+1) % slot count, using the same division rules as
            // enqueue. A count of zero reaches Break.
            ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
            { int _num = (int)ctx->GetS32(2); int _den = (int)ctx->GetS32(3); if (_den == 0) { ctx->LO = (ulong)(_num < 0 ? 0x1L : -1L); ctx->HI = (ulong)_num; } else if (_num == int.MinValue && _den == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; } else { ctx->LO = (ulong)(_num / _den); ctx->HI = (ulong)(_num % _den); } }
            if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x7);
            ctx->SetU64(4, ctx->HI);
            ctx->SetU64(31, 4048992UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44), ctx->GetU32(4));
            sub_00489540(ctx, ram);
            ctx->SetU64(31, 4049000UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Releases the counter at the object itself, which enqueue waits on.
            sub_003E1F98(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Returns the number of occupied slots as write index (+40) minus read index (+44). When write
    /// is below read, the slot count is added first. For example, with 8 slots, write 2 and read 6,
    /// the result is 2+8-6 = 4.
    /// </summary>
    public static void sub_003DC888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC888, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 44)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 40)));
        // Signed 64-bit comparison of the two sign-extended 32-bit indices.
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(5) ? 1u : 0u);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 48)));
            ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
        }
        ctx->SetS32(2, (int)ctx->GetS32(3) - (int)ctx->GetS32(5));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Initialises an object in register 4 and returns the same pointer in r2. It calls
    /// sub_003DF198 on the object, stores a fixed word at +0, and sets up the counter at +4 with
    /// sub_003E1D90 and then sub_003E1E38(+4, 1, -1).
    /// </summary>
    public static void sub_003DC8B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC8B0, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4049096UL);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DF198(ctx, ram);
        ctx->SetS32(17, (int)ctx->GetS32(16) + 4);
        ctx->SetS32(3, 5242880);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, (int)ctx->GetS32(3) + -6912);
        ctx->SetU64(31, 4049120UL);
        // The word at +0 is written after sub_003DF198 returns, so it replaces anything that call
        // stored there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        sub_003E1D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 4049136UL);
        ctx->SetS32(6, -1);
        sub_003E1E38(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Stores the same fixed word at +0, calls sub_003E1DD8 on object+4 with 2, and then passes the
    /// object and the caller's original register 5 to sub_003DF1B0.
    /// </summary>
    public static void sub_003DC908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC908, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, (int)ctx->GetS32(2) + -6912);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 5 is parked in r17 because the first call uses register 5 for the constant 2.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(4, (int)ctx->GetS32(16) + 4);
        ctx->SetU64(31, 4049208UL);
        ctx->SetS32(5, 2);
        sub_003E1DD8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4049220UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DF1B0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Calls through a table whose address sits in the object's first word. The signed halfword at
    /// table+16 is added to register 4, and the target is the word at table+20. The caller's
    /// register 7 is passed on as register 5.
    /// </summary>
    public static void sub_003DC958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC958, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
        uint _target = ctx->GetU32(2);
        ctx->SetU64(31, 4049272UL);
        // Register 4 is adjusted only after the target has been read through the unadjusted
        // pointer. For example, an offset of -8 hands the callee the object address minus 8.
        ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Forwards to sub_003E1ED0 with register 4 moved to object+4. Other argument registers pass
    /// through unchanged.
    /// </summary>
    public static void sub_003DC988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC988, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4049304UL);
        ctx->SetS32(4, (int)ctx->GetS32(4) + 4);
        sub_003E1ED0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Forwards to sub_003E1F98 with register 4 moved to object+4.
    /// </summary>
    public static void sub_003DC9A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC9A8, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4049336UL);
        ctx->SetS32(4, (int)ctx->GetS32(4) + 4);
        sub_003E1F98(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Same table dispatch as sub_003DC958, but with the adjustment at table+24 and the target at
    /// table+28. Registers 5 to 7 are left as the caller set them.
    /// </summary>
    public static void sub_003DC9C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC9C8, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
        uint _target = ctx->GetU32(2);
        ctx->SetU64(31, 4049380UL);
        ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Builds the queue object in register 4 and returns it in r2. Each part is prepared with
    /// sub_003DF198, then a fixed word, then sub_003E1D90 and sub_003E1E38(..., 1, -1): first the
    /// object with its counter at +4, then a nested part at +24 with its counter at +28. Finally
    /// +48 and +52 are zeroed.
    /// </summary>
    public static void sub_003DC9F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x_003DC9F0, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        // r18 and r19 hold the +4 and +28 counter addresses across the calls. They are
        // callee-saved registers, so they must be saved at entry and restored at exit.
        ctx->SetS32(18, (int)ctx->GetS32(16) + 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4049432UL);
        ctx->SetS32(19, (int)ctx->GetS32(16) + 28);
        sub_003DF198(ctx, ram);
        ctx->SetS32(17, 5242880);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(17, (int)ctx->GetS32(17) + -6912);
        ctx->SetU64(31, 4049452UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
        sub_003E1D90(ctx, ram);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, -1);
        ctx->SetU64(31, 4049468UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003E1E38(ctx, ram);
        ctx->SetS32(3, 5242880);
        ctx->SetS32(4, (int)ctx->GetS32(16) + 24);
        ctx->SetS32(3, (int)ctx->GetS32(3) + -6976);
        ctx->SetU64(31, 4049488UL);
        // A second fixed word replaces the one stored at +0 earlier. The first value stays in r17
        // and is written to +24 just below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        sub_003DF198(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(17));
        ctx->SetU64(31, 4049500UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003E1D90(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 4049516UL);
        ctx->SetS32(6, -1);
        sub_003E1E38(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Zeroing the slot count and array pointer leaves the buffer empty. The count of zero
        // reaches Break in enqueue or dequeue until these fields are filled.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 52), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
