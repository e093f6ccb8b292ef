/*
 * Implements a set of routines that work on a CpuContext register file and a flat RAM buffer
 * through Ps2Memory. They follow one register convention throughout: r29 is the stack pointer, r31
 * the return address, r4-r7 the arguments and r2 the result, and register 0 acts as zero, so "x +
 * r0" copies x. Each routine returns at once when RuntimeDispatcher.CheckEntry returns true, and
 * otherwise ends by passing the restored r31 to RuntimeDispatcher.OnReturn. Five routines share
 * one body that picks a call target from a record and calls it through CallIndirect. The others
 * call fixed routines and keep values in r16 and r17 across those calls, which works only because
 * callees save and restore those registers, as these routines do.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies fields from the object in r4 into an object reached through a global pointer, then
    /// calls three routines on that global object; when the pointer is zero it only returns.
    /// </summary>
    public static unsafe void sub_002FA738(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FA738, ctx, ram)) return;

    // Opens a 0x30-byte frame, with r17 saved at +0x10, r16 at +0x20 and r31 at +0, so the
    // epilogue can restore them.
    ctx->SetS32(29, ctx->GetS32(29) - 0x30);
    ctx->SetS32(2, 0x510000);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
    // r17 becomes the word stored at 0x510000 + 0x4C80; a zero there skips the whole body.
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4C80u));
    // The argument goes into r16 only after the caller's r16 has been saved, and it is kept there
    // because r4 is rewritten before each call.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
    // The return address is saved before the branch so that the shared epilogue can reload it on
    // both paths.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    if (!isNull) {
        // r2 is the first word of the global object, used as the base for the four stores that
        // follow.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The four 32-bit words at +0x3AC to +0x3B8 of the argument go to +0x20, +0x24, +0x38 and
        // +0x3C of that base. The FPU registers carry only the raw bits, so no value is converted.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3ACu));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x20u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3B0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x24u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3B4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x38u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3B8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x3Cu, ctx->GetFpuBits(1));
        // r31 is set to the point just past each call; this call gets r4 = the global object and
        // r5 = the word at +0x3A0.
        ctx->SetU64(31, 0x2FA788ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3A0u));
        sub_003457E8(ctx, ram);
        // This is loaded after sub_003457E8 returns, so f12 holds the word at +0x3A4 as an
        // argument for sub_00308B58.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3A4u));
        ctx->SetU64(31, 0x2FA794ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00308B58(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x3A8u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2FA7A4ul);
        // The word at +0x3A8 is written into the global object at +0x710 before the last call on
        // it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x710u, ctx->GetFpuBits(0));
        sub_0030C698(ctx, ram);
    }
    // Restores the registers in reverse order of the prologue and releases the frame.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 0x30);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Releases 0x40 bytes of stack, then runs the body at 0x2FA7C0, which opens its own 0x20-byte
/// frame.
/// </summary>
public static unsafe void sub_002FA7B8(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FA7B8, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + 0x40);
    sub_002FA7C0(ctx, ram);
}
/// <summary>
/// Calls a target described by the record in r4, which holds a signed 16-bit adjustment at +0, a
/// signed 16-bit selector at +2, a value at +4 and a base word at +8. The call receives r4 = base +
/// adjustment.
/// </summary>
public static unsafe void sub_002FA7C0(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FA7C0, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
    // A negative selector means the word at +4 is the target itself, while a selector of zero or
    // more indexes 8-byte table entries.
    ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
    bool isNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
    if (!isNegative) {
        // The table address is the word stored at base + (signed 16-bit value at +4), and the
        // entry lies at table + selector*8 - 8. For example, selector 1 picks the entry at byte 0
        // and selector 3 the one at byte 16.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // The paired partial loads read the 8-byte entry whatever its alignment, and the paired
        // partial stores place it at sp..sp+7 so its halves can be read separately.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // The entry's upper word, at sp+4, is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    }
    // The selector register is not written in between, so this test always gives the same answer
    // as the first.
    bool stillNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
    if (!stillNegative) {
        // With a table entry, the adjustment is the entry's low signed 16 bits plus the record's
        // adjustment at +0; for example, 8 and -4 give 4.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
        // Without a table, the adjustment is just the signed 16-bit value from +0.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    // The target is read before r4 is rewritten as the adjusted base, and r31 marks the return
    // point for this indirect call.
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 0x2FA828ul);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    // The return address is reloaded from the frame because the called routine may overwrite r31.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Does the same selection and call as sub_002FA7C0, but with r7-r9 as working registers and its
/// own return point.
/// </summary>
public static unsafe void sub_002FA838(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FA838, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
    ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u));
    bool isNegative = ctx->GetS64(8) < 0L;
    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
    if (!isNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetS32(3, (int)ctx->GetU32(8) << 3);
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
    }
    bool stillNegative = ctx->GetS64(8) < 0L;
    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
    if (!stillNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 0x2FA8A0ul);
    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Does the same steps as sub_002FA7C0 with the same registers; only the return point written to
/// r31 differs.
/// </summary>
public static unsafe void sub_002FA8B0(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FA8B0, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
    ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
    bool isNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
    if (!isNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    }
    bool stillNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
    if (!stillNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 0x2FA918ul);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Does the same steps as sub_002FA7C0, but holds the record in r5 and the selector and base in r6
/// and r7, so the caller's r5 is overwritten and r8 is not.
/// </summary>
public static unsafe void sub_002FA928(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FA928, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
    bool isNegative = ctx->GetS64(6) < 0L;
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
    if (!isNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
    }
    bool stillNegative = ctx->GetS64(6) < 0L;
    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
    if (!stillNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 0x2FA990ul);
    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Does the same steps as sub_002FA7C0 with the same registers; only the return point differs.
/// </summary>
public static unsafe void sub_002FA9A0(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FA9A0, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
    ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
    bool isNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
    if (!isNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    }
    bool stillNegative = ctx->GetS64(7) < 0L;
    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
    if (!stillNegative) {
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 0x2FAA08ul);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Takes the value returned by sub_00344028(0x20), prepares it together with the caller's r5, and
/// returns it in r2. When sub_0047C808 reports zero, it first runs a fallback path that uses a
/// shared word at 0x490000 + 0x292C.
/// </summary>
public static unsafe void sub_002FAA18(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FAA18, ctx, ram)) return;

    // Opens a 0x30-byte frame saving r16, r17 and r31, and keeps the second argument in r16 across
    // the first call.
    ctx->SetS32(29, ctx->GetS32(29) - 0x30);
    ctx->SetS32(4, 0x20);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x2FAA34ul);
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    sub_00344028(ctx, ram);
    // r17 holds the first result for the rest of the routine and is the value returned at the end.
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(4, 0x4D0000);
    // A zero byte, taken from register 0, is stored at the start of that result before it is
    // passed on.
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
    // sub_0047C808 gets r4 = 0x4D0000 + 0x54E8 and r5 = the saved argument.
    ctx->SetS32(4, ctx->GetS32(4) + 0x54E8);
    ctx->SetU64(31, 0x2FAA4Cul);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_0047C808(ctx, ram);
    // A nonzero result skips the fallback block and goes straight to sub_0047CA6C.
    bool hasResult = ctx->GetU64(2) != ctx->GetU64(0);
    ctx->SetS32(16, 0x490000);
    if (!hasResult) {
        // The word at 0x490000 + 0x292C is filled on first need. When it is zero, the result of
        // sub_003C03B0(0x8C) is passed to sub_00273678, whose result is stored there, so later
        // calls reuse it while it stays nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x292Cu));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            // Reads the same address again rather than reusing r2, which gives the same word.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x292Cu));
        } else {
            ctx->SetU64(31, 0x2FAA68ul);
            ctx->SetS32(4, 0x8C);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2FAA70ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x292Cu, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x292Cu));
        }
        // r5 = -0x1070000 OR 0x3D04, which is 0xFEF93D04 in its low 32 bits, and r4 holds the
        // shared word.
        ctx->SetS32(5, -0x1070000);
        ctx->SetU64(31, 0x2FAA84ul);
        ctx->SetU64(5, ctx->GetU64(5) | 0x3D04ul);
        sub_002737C8(ctx, ram);
        // sub_0047C954 then receives the object and 0x4D0000 + 0x4990.
        ctx->SetS32(5, 0x4D0000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2FAA94ul);
        ctx->SetS32(5, ctx->GetS32(5) + 0x4990);
        sub_0047C954(ctx, ram);
    }
    ctx->SetU64(31, 0x2FAA9Cul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    // Both paths end by calling sub_0047CA6C on the object and then copy the object into r2.
    sub_0047CA6C(ctx, ram);
    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 0x30);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Calls sub_002FAB18 with the argument, 0x140 and 0xE0. Then it runs sub_002800F0 twice, each time
/// followed by a call on its result.
/// </summary>
public static unsafe void sub_002FAAB8(CpuContext* ctx, byte* ram) {
    // Entry point translation
    if (RuntimeDispatcher.CheckEntry(0x002FAAB8, ctx, ram)) return;

    // Opens a small frame saving r16 and r31, and keeps the first argument in r16 for use after
    // the first two calls.
    ctx->SetS32(29, ctx->GetS32(29) - 0x20);
    ctx->SetS32(6, 0xE0);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
    ctx->SetS32(5, 0x140);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x2FAAD4ul);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_002FAB18(ctx, ram);
    ctx->SetU64(31, 0x2FAADCul);
    // No registers are set before this call; its r2 result becomes r4 for sub_002803B0.
    sub_002800F0(ctx, ram);
    ctx->SetS32(6, 0x4D0000);
    // sub_002803B0 also gets r5 = argument + 0x80 and r6 = 0x4D0000 + 0x57B8.
    ctx->SetS32(5, ctx->GetS32(16) + 0x80);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(31, 0x2FAAF0ul);
    ctx->SetS32(6, ctx->GetS32(6) + 0x57B8);
    sub_002803B0(ctx, ram);
    ctx->SetU64(31, 0x2FAAF8ul);
    sub_002800F0(ctx, ram);
    // The second result goes to sub_00280510 with r5 cleared to zero by adding register 0 to
    // itself.
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(31, 0x2FAB04ul);
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_00280510(ctx, ram);
    // r2 is not set here, so the caller sees whatever sub_00280510 left in it.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 0x20);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
