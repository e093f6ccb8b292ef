/*
 * Holds eight guest routines that run against a CpuContext register file and a guest RAM buffer.
 * Each routine is guarded by RuntimeDispatcher.CheckEntry and ends in RuntimeDispatcher.OnReturn
 * with the address held in register 31. Six of them share one shape: they read a 12-byte record
 * pointed to by register 4, work out a call target and an adjusted object address from it, and
 * make an indirect call with that address in register 4. They return whatever the callee leaves in
 * its registers. sub_002F9570 clears two fields of an object, possibly calling a handler and
 * touching fixed global words first, and sub_002F9608 turns the result of sub_0027EDB8 into a 0/1
 * flag. In every routine register 29 works as the stack pointer: it is lowered, register 31 (and
 * in sub_002F9570 also register 16) is saved in the frame, and both are restored before returning.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the record at register 4: a signed 16-bit adjustment at +0, a signed 16-bit index at
    /// +2, either a 16-bit offset or a 32-bit target at +4, and a 32-bit base address at +8. The
    /// record address is kept in register 6 because register 4 is reused, first for the table
    /// pointer and finally for the callee's first argument. Register 5 is never written, so the
    /// caller's second argument reaches the callee unchanged.
    /// </summary>
    public static unsafe void sub_002F9408(CpuContext* ctx, byte* ram)
    {
        // The whole body is skipped when CheckEntry returns true.
        if (RuntimeDispatcher.CheckEntry(0x002F9408, ctx, ram)) return;
        // Opens a 32-byte frame. The return address goes to sp+16, and sp+0..7 later receives a
        // copy of one table entry.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 2)))));
        // The sign of the index picks the path. It is tested twice, here and again below, because
        // the same choice decides both the call target and the extra adjustment.
        var br_00 = (ctx->GetS64(7) < (long)0);
        // The base word is loaded before the branch because both paths need it in register 8.
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 8)))));
        if (!br_00)
        {
            // With a non-negative index, the halfword at +4 is an offset into the base object
            // where a table address is stored. The index times 8, plus that table address, gives
            // the end of the wanted 8-byte entry. Example: index 3 with the table at T yields
            // T+24.
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << (int)(3)));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            // This left/right pair loads the 8 bytes starting at register 3 minus 8, with no
            // alignment needed. So index 3 reads the entry at T+16, which means entries are
            // counted from 1.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967295)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967288)));
            // The entry is copied to the frame so its parts can be read separately. Its word at +4
            // becomes the call target, and its halfword at +0 is added to the adjustment below.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)))));
        }
        else
        {
            // A negative index means the word at +4 is itself the call target, and no table is
            // consulted.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
        }
        var br_02 = (ctx->GetS64(7) < (long)0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6))))));
        if (!br_02)
        {
            // The entry's halfword is added to the record's +0 adjustment; on the negative path
            // only the record's adjustment is used. Example: a record adjustment of 8 and an entry
            // adjustment of -4 give 4, so the callee's register 4 becomes base+4.
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29))))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        // The target is captured before register 4 is overwritten. Register 31 then gets the
        // resume value the callee returns to, and register 4 becomes the base plus the combined
        // adjustment.
        var v_00 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(3118192));
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(v_00, ctx, ram);
        // The return address and stack pointer are restored. Register 2 and the callee's other
        // results are left as the call returned them.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same lookup and call as sub_002F9408, shifted down one register: the record
    /// address is in register 5, the index in 6 and the base in 7. The caller's register 5 is
    /// therefore overwritten, and the callee sees the record address there instead.
    /// </summary>
    public static unsafe void sub_002F9480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9480, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5) + 2)))));
        var br_04 = (ctx->GetS64(6) < (long)0);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 8)))));
        if (!br_04)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5) + 4)))));
            ctx->SetS32(3, (int)(ctx->GetU32(6) << (int)(3)));
            ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967295)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967288)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 4)))));
        }
        var br_06 = (ctx->GetS64(6) < (long)0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(5))))));
        if (!br_06)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29))))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var v_01 = ctx->GetU32(3);
        // This resume value is 120 above the one in sub_002F9408, which matches the 120-byte gap
        // between the two routines' entries.
        ctx->SetU64(31, (ulong)(3118312));
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(v_01, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Repeats sub_002F9408 step for step with the same registers: record in 6, index in 7, base in
    /// 8, and the caller's register 5 passed through to the callee.
    /// </summary>
    public static unsafe void sub_002F94F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F94F8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 2)))));
        var br_08 = (ctx->GetS64(7) < (long)0);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 8)))));
        if (!br_08)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << (int)(3)));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967295)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967288)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
        }
        var br_10 = (ctx->GetS64(7) < (long)0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6))))));
        if (!br_10)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29))))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var v_02 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(3118432));
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(v_02, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 16 holds the object from register 4 across calls, so its full 128-bit value is
    /// saved at sp+16 and restored on both exits. Nothing happens unless the word at +148 is
    /// nonzero. When it is nonzero, both the word at +144 and the word at +148 are zeroed before
    /// returning.
    /// </summary>
    public static unsafe void sub_002F9570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9570, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 148)))));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            // A nonzero word at +144 is treated as an object. The word at its +132 points to a
            // record whose halfword at +8 adjusts that object's address and whose word at +12 is
            // the target. The target is called with register 5 set to 3.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 144)))));
            var br_13 = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(5, 3);
            if (!br_13)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 132)))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + 8)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 12)))));
                var v_03 = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)(3118508));
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(v_03, ctx, ram);
            }
            // The word at +144 is cleared whether or not the call was made.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 144)), ctx->GetU32(0));
            // The global word at 5308416+19564, minus 1 and compared unsigned with 2, gives 1 only
            // for global values 1 and 2. A value of 0 becomes -1, which as an unsigned 64-bit
            // value is never below 2; a value of 3 becomes 2, which is not below 2.
            ctx->SetS32(3, (int)(5308416));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 19564)))));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < (ulong)2) ? 1 : 0));
            var br_14 = (ctx->GetU64(2) != ctx->GetU64(0));
            // Register 2 is set to 1 so the next test checks whether the word at +148 equals 1.
            ctx->SetS32(2, (int)(1));
            if (br_14)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 148)))));
                var br_15 = (ctx->GetU64(3) != ctx->GetU64(2));
                if (!br_15)
                {
                    // Runs only when the global is 1 or 2 and +148 holds 1. It stores the 16-bit
                    // value 1 at 4784128+10408, calls sub_002A0268 with register 4 set to zero,
                    // then stores 10 in the word at 4784128+10504.
                    ctx->SetS32(2, (int)(4784128));
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(3118564));
                    Ps2Memory.Write16(ctx, ram, ((uint)(ctx->GetU32(2) + 10408)), (ushort)(ctx->GetU32(3)));
                    sub_002A0268(ctx, ram);
                    ctx->SetS32(3, (int)(10));
                    ctx->SetS32(2, (int)(4784128));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 10504)), ctx->GetU32(3));
                    // Every path through the nonzero branch ends by zeroing +148. A second call
                    // therefore does nothing unless that word is set again.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 148)), ctx->GetU32(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 148)), ctx->GetU32(0));
                }
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 148)), ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the global word at 5308416+20256 in register 4 and the value 48 in register 5 to
    /// sub_0027EDB8, then turns the register 2 it gets back into a flag.
    /// </summary>
    public static unsafe void sub_002F9608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9608, ctx, ram)) return;
        ctx->SetS32(2, (int)(5308416));
        // This 16-byte frame holds only the return address, at sp+0.
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 20256)))));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(3118624));
        ctx->SetS32(5, 48);
        sub_0027EDB8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // An unsigned compare with 1 gives 1 when the result was 0. It gives 0 for any other
        // value, including negative ones, which read as large unsigned numbers.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < (ulong)1) ? 1 : 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same steps and registers as sub_002F9408 and sub_002F94F8; only the resume value
    /// placed in register 31 differs.
    /// </summary>
    public static unsafe void sub_002F9630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9630, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 2)))));
        var br_16 = (ctx->GetS64(7) < (long)0);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 8)))));
        if (!br_16)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << (int)(3)));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967295)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967288)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
        }
        var br_18 = (ctx->GetS64(7) < (long)0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6))))));
        if (!br_18)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29))))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var v_04 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(3118744));
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(v_04, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same lookup shifted up one register: record in 7, index in 8, base in 9. Both
    /// register 5 and register 6 from the caller reach the callee unchanged, and register 7 still
    /// holds the record address at the call.
    /// </summary>
    public static unsafe void sub_002F96A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F96A8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetS32(8, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(7) + 2)))));
        var br_20 = (ctx->GetS64(8) < (long)0);
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(7) + 8)))));
        if (!br_20)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(7) + 4)))));
            // Register 3 becomes index*8 taken from register 8. The entry read, the target and the
            // adjustment then work exactly as in sub_002F9408.
            ctx->SetS32(3, (int)(ctx->GetU32(8) << (int)(3)));
            ctx->SetS32(2, (ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967295)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967288)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(7) + 4)))));
        }
        var br_22 = (ctx->GetS64(8) < (long)0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(7))))));
        if (!br_22)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29))))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var v_05 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)(3118864));
        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(v_05, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the register 6/7/8 form again. Like the others, it hands the callee register 4 = base +
    /// adjustment and leaves the callee's result registers untouched.
    /// </summary>
    public static unsafe void sub_002F9720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002F9720, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 2)))));
        var br_24 = (ctx->GetS64(7) < (long)0);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 8)))));
        if (!br_24)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << (int)(3)));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967295)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967288)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4)))));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 4)))));
        }
        var br_26 = (ctx->GetS64(7) < (long)0);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(6))))));
        if (!br_26)
        {
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(29))))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        var v_06 = ctx->GetU32(3);
        // This resume value is 120 above the one in sub_002F96A8, which matches the 120-byte gap
        // between that routine's entry and this one.
        ctx->SetU64(31, (ulong)(3118984));
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(v_06, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
