/*
 * Groups of small guest routines that work on a structure addressed by register 4 and report
 * results in register 2. Each routine has the same shape: when RuntimeDispatcher.CheckEntry claims
 * its address the body is skipped, otherwise it updates CpuContext registers and emulated RAM
 * through Ps2Memory, then passes register 31 to RuntimeDispatcher.OnReturn. The groups repeat in
 * order: a setup routine that pushes register 31, stores a computed word at offset 32 of the
 * structure and calls sub_00147668; then routines returning fixed small integers; one that fills
 * four halfwords at offsets 0 to 6; one returning zero; and one that clears the first word and
 * returns the pointer. Consecutive groups differ mainly in their constants: the setup word drops
 * by 592 and most returned integers rise by one per group. Three two-line entry points add 32 to
 * register 29 and fall straight into the following setup routine, which then returns on their
 * behalf.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the structure at register 4 before calling sub_00147668: it stores 4915200 - 9192 =
    /// 4906008 as a 32-bit word at offset 32. Register 31 is overwritten for the call, so the
    /// caller's return address is first spilled to a 16-byte stack slot and reloaded afterwards.
    /// Registers 2, 3 and 4 still hold that word and the pointer when the callee starts.
    /// </summary>
    public static unsafe void sub_001420A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine does nothing else, leaving registers and memory
        // as they came in.
        if (RuntimeDispatcher.CheckEntry(0x1420a0, ctx, ram)) return;
        // Opens a 16-byte frame; the matching +16 comes only after the call, so any early exit
        // placed between them would leave register 29 shifted.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        // Saves the caller's return address as a full 64-bit value; this must happen before
        // register 31 is reassigned below.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Adding register 0, the MIPS zero register, makes this a plain 64-bit copy of the pointer
        // in register 4.
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // Completes the word: 4915200 + -9192 gives 4906008.
        ctx->SetS32(2, ctx->GetS32(2) + -9192);
        // Register 31 becomes 0x1420bc, the value sub_00147668 sees as its return address, while
        // the caller's address waits on the stack.
        ctx->SetU64(31, 0x1420bc);
        // The word lands at the structure address plus 32; only the low 32 bits of register 3 form
        // the address.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 32), ctx->GetU32(2));
        // Register 4 is passed on unchanged, so sub_00147668 receives the same structure pointer.
        sub_00147668(ctx, ram);
        // Reloads the return address saved at entry; reading any other slot would hand OnReturn
        // the wrong address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // Control leaves through the reloaded address, not the 0x1420bc set for the call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 34 in register 2; the matching routine in each later group returns one more, up to
    /// 39.
    /// </summary>
    public static unsafe void sub_001420C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1420c8, ctx, ram)) return;
        ctx->SetS32(2, 34);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001420D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1420d0, ctx, ram)) return;
        ctx->SetS32(2, 8);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 8, the same value as sub_001420D0 just above.
    /// </summary>
    public static unsafe void sub_001420D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1420d8, ctx, ram)) return;
        ctx->SetS32(2, 8);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001420E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1420e0, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001420E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1420e8, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills four 16-bit fields of the structure at register 4 with 32, 32, 64 and 64 at offsets 0,
    /// 2, 4 and 6, and returns the pointer itself in register 2. The stores run out of offset
    /// order, but none of them reads memory, so the order does not change the result.
    /// </summary>
    public static unsafe void sub_001420F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1420f0, ctx, ram)) return;
        ctx->SetS32(3, 32);
        ctx->SetS32(5, 64);
        // Each value is cut to 16 bits by the ushort cast; 32 and 64 fit without loss.
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 2), (ushort)ctx->GetU32(3));
        // Register 2 becomes the pointer, so the caller gets the structure address back.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 6), (ushort)ctx->GetU32(5));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0), (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 4), (ushort)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 10, one below the matching routine of the next group, sub_001421B0, which returns
    /// 11.
    /// </summary>
    public static unsafe void sub_00142110(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142110, ctx, ram)) return;
        ctx->SetS32(2, 10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 0 added to itself yields zero, so this routine returns 0.
    /// </summary>
    public static unsafe void sub_00142118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142118, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the first 32-bit word at register 4 and returns that same address in register 2.
    /// Register 2 is set first, but the store addresses through register 4, so swapping the two
    /// lines changes nothing.
    /// </summary>
    public static unsafe void sub_00142120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142120, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Discards 32 bytes of stack by raising register 29, then continues straight into sub_00142138
    /// without a return step of its own. That routine balances only its own 16 bytes, so register
    /// 29 ends 32 higher than it was on entry here.
    /// </summary>
    public static unsafe void sub_00142130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142130, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // No statement follows, so this routine leaves through whatever sub_00142138 does with
        // register 31, which this stub never touches.
        sub_00142138(ctx, ram);
    }

    /// <summary>
    /// Same sequence as sub_001420A0 with the offset -9784, storing 4905416 at offset 32 and using
    /// 0x142154 as the call's return address; it can be entered directly or through sub_00142130.
    /// </summary>
    public static unsafe void sub_00142138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142138, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // 4915200 - 9784 = 4905416, which is 592 below the value stored by sub_001420A0.
        ctx->SetS32(2, ctx->GetS32(2) + -9784);
        ctx->SetU64(31, 0x142154);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 32), ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 35, this group's counterpart of sub_001420C8.
    /// </summary>
    public static unsafe void sub_00142160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142160, ctx, ram)) return;
        ctx->SetS32(2, 35);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 9, as does sub_00142170; the first group returns 8 in these two slots.
    /// </summary>
    public static unsafe void sub_00142168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142168, ctx, ram)) return;
        ctx->SetS32(2, 9);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142170, ctx, ram)) return;
        ctx->SetS32(2, 9);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This group returns 0 from two routines at this point, where the other groups return 4 from a
    /// single routine.
    /// </summary>
    public static unsafe void sub_00142178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142178, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142180, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142188, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 0, 0, 32 and 32 to the halfwords at offsets 0, 2, 4 and 6 of the structure at
    /// register 4 and returns the pointer; both zeros come from register 0.
    /// </summary>
    public static unsafe void sub_00142190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142190, ctx, ram)) return;
        ctx->SetS32(3, 32);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 6), (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 2), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 4), (ushort)ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 11.
    /// </summary>
    public static unsafe void sub_001421B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1421b0, ctx, ram)) return;
        ctx->SetS32(2, 11);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001421B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1421b8, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the word at register 4 and returns the pointer, exactly as sub_00142120 does.
    /// </summary>
    public static unsafe void sub_001421C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1421c0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same 32-byte stack discard as sub_00142130, continuing into sub_001421D8.
    /// </summary>
    public static unsafe void sub_001421D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1421d0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_001421D8(ctx, ram);
    }

    /// <summary>
    /// Setup routine of the third group: stores 4915200 - 10376 = 4904824 at offset 32 and sets
    /// 0x1421f4 as the return address for sub_00147668.
    /// </summary>
    public static unsafe void sub_001421D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1421d8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -10376);
        ctx->SetU64(31, 0x1421f4);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 32), ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 36.
    /// </summary>
    public static unsafe void sub_00142200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142200, ctx, ram)) return;
        ctx->SetS32(2, 36);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 10, matching sub_00142210 below.
    /// </summary>
    public static unsafe void sub_00142208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142208, ctx, ram)) return;
        ctx->SetS32(2, 10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142210, ctx, ram)) return;
        ctx->SetS32(2, 10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142218, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142220, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 32, 0, 64 and 32 to offsets 0, 2, 4 and 6 and returns the pointer. Register 2 holds
    /// 64 for the first store and is replaced by the pointer only afterwards; moving the pointer
    /// copy above that store would write the low 16 bits of the address instead.
    /// </summary>
    public static unsafe void sub_00142228(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142228, ctx, ram)) return;
        ctx->SetS32(2, 64);
        ctx->SetS32(3, 32);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 4), (ushort)ctx->GetU32(2));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 6), (ushort)ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0), (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 2), (ushort)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 12.
    /// </summary>
    public static unsafe void sub_00142248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142248, ctx, ram)) return;
        ctx->SetS32(2, 12);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142250, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the first word at register 4 and returns the pointer.
    /// </summary>
    public static unsafe void sub_00142258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142258, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Setup routine of the fourth group, which has no 32-byte entry stub in front of it: stores
    /// 4915200 - 10968 = 4904232 at offset 32 and uses 0x142284 as the call's return address.
    /// </summary>
    public static unsafe void sub_00142268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142268, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -10968);
        ctx->SetU64(31, 0x142284);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 32), ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 37.
    /// </summary>
    public static unsafe void sub_00142290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142290, ctx, ram)) return;
        ctx->SetS32(2, 37);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142298, ctx, ram)) return;
        ctx->SetS32(2, 11);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001422A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1422a0, ctx, ram)) return;
        ctx->SetS32(2, 11);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001422A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1422a8, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001422B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1422b0, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 64, 96, 128 and 128 to offsets 0, 2, 4 and 6 and returns the pointer. The 64 in
    /// register 2 is stored at offset 0 before register 2 is overwritten by the pointer, and the
    /// 128 in register 5 serves both offsets 4 and 6.
    /// </summary>
    public static unsafe void sub_001422B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1422b8, ctx, ram)) return;
        ctx->SetS32(2, 64);
        ctx->SetS32(5, 128);
        ctx->SetS32(3, 96);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0), (ushort)ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 2), (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 6), (ushort)ctx->GetU32(5));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 4), (ushort)ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 13.
    /// </summary>
    public static unsafe void sub_001422E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1422e0, ctx, ram)) return;
        ctx->SetS32(2, 13);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001422E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1422e8, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the first word at register 4 and returns the pointer.
    /// </summary>
    public static unsafe void sub_001422F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1422f0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Setup routine of the fifth group: stores 4915200 - 11560 = 4903640 at offset 32 and uses
    /// 0x14231c as the call's return address.
    /// </summary>
    public static unsafe void sub_00142300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142300, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -11560);
        ctx->SetU64(31, 0x14231c);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 32), ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 38.
    /// </summary>
    public static unsafe void sub_00142328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142328, ctx, ram)) return;
        ctx->SetS32(2, 38);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142330, ctx, ram)) return;
        ctx->SetS32(2, 12);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142338, ctx, ram)) return;
        ctx->SetS32(2, 12);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142340, ctx, ram)) return;
        ctx->SetS32(2, 4);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142348(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142348, ctx, ram)) return;
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 64, 64, 128 and 96 to offsets 0, 2, 4 and 6 and returns the pointer. Here the values
    /// sit in registers 6, 3 and 5, so register 2 can take the pointer at any point without
    /// disturbing a store.
    /// </summary>
    public static unsafe void sub_00142350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142350, ctx, ram)) return;
        ctx->SetS32(6, 64);
        ctx->SetS32(3, 128);
        ctx->SetS32(5, 96);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 2), (ushort)ctx->GetU32(6));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 4), (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 6), (ushort)ctx->GetU32(5));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 0), (ushort)ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 14.
    /// </summary>
    public static unsafe void sub_00142378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142378, ctx, ram)) return;
        ctx->SetS32(2, 14);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00142380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142380, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the first word at register 4 and returns the pointer.
    /// </summary>
    public static unsafe void sub_00142388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142388, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same 32-byte stack discard as sub_00142130, continuing into sub_001423A0.
    /// </summary>
    public static unsafe void sub_00142398(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x142398, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_001423A0(ctx, ram);
    }

    /// <summary>
    /// Setup routine of the sixth group: stores 4915200 - 12152 = 4903048 at offset 32, again 592
    /// below the previous group, and uses 0x1423bc as the call's return address.
    /// </summary>
    public static unsafe void sub_001423A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1423a0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -12152);
        ctx->SetU64(31, 0x1423bc);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 32), ctx->GetU32(2));
        sub_00147668(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 39.
    /// </summary>
    public static unsafe void sub_001423C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1423c8, ctx, ram)) return;
        ctx->SetS32(2, 39);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 13, one above the matching routine of the group before.
    /// </summary>
    public static unsafe void sub_001423D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1423d0, ctx, ram)) return;
        ctx->SetS32(2, 13);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
