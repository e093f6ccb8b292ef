/*
 * Each routine works on an emulated PS2 CPU context and RAM, using MIPS register numbers: 29 is
 * the stack pointer, 31 the return address, 4 and 5 the arguments (a0, a1), 2 the result and 0
 * zero. sub_00102378 walks two arrays inside the object in a0 in descending order and calls a
 * function for each entry through that entry's table. If bit 0 of a1 is set, it then passes the
 * object to sub_003C0480. sub_00102488 initialises tables at offsets 752 to 943 and clears the
 * word at 944, which sub_001024E8 reads and resets. The rest either return zero in r2 or forward
 * to one other routine behind a 16-byte frame that keeps r31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{

/// <summary>
/// Expects the object address in a0 and flags in a1. Both are copied into r17 and r19 because the
/// argument registers are overwritten before they are needed again. r16 to r19 and r31 are spilled
/// to the 80-byte frame and reloaded at the end.
/// </summary>
public static void sub_00102378(CpuContext* ctx, byte* ram) {
    // If the dispatcher reports this entry address as handled, the body is skipped and no register
    // or memory is changed.
    if (RuntimeDispatcher.CheckEntry(0x102378u, ctx, ram)) return;
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
    // The constant is built in two steps, this value plus 28216 added two lines below, and is
    // stored at offset 948 of the object before the first call.
    ctx->SetS32(2, (int)unchecked((int)4849664));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(17));
    ctx->SetS32(2, (int)(ctx->GetS32(2) + 28216));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16u, ctx->GetVec(19));
    ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(16));
    ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetVec(18));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
    // Before each direct call, r31 is loaded with the address that follows the call, so the
    // callee's OnReturn resumes here.
    ctx->SetU64(31, 0x1023A8uL);
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17) + 948u, ctx->GetU32(2));
    sub_001009D0(ctx, ram);
    ctx->SetS32(4, (int)(ctx->GetS32(17) + 728));
    ctx->SetU64(31, 0x1023B4uL);
    ctx->SetS32(5, (int)2);
    sub_003DC908(ctx, ram);
    ctx->SetS32(2, (int)(ctx->GetS32(17) + 240));
    // Only an obj+240 that wraps to zero skips the first loop. obj+240 can never equal obj+384, so
    // the inner check does not skip it either.
    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 384));
        bool _cond = ctx->GetU64(2) == ctx->GetU64(16);
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        if (!(_cond)) {
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -12));
            // Walks 12-byte entries from obj+372 down to obj+240, 12 calls in all. Each entry
            // holds a table pointer at +8; that table's signed halfword at +8 is added to the
            // entry address to form a0, and its word at +12 is the call target. a1 is zero for
            // every call.
            do {
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12u)));
                uint _t1 = ctx->GetU32(3);
                ctx->SetU64(31, 0x1023E8uL);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
                // The test comes after the call, so the entry at obj+240 is still processed before
                // the loop stops.
                if (ctx->GetU64(18) == ctx->GetU64(16)) break;
                ctx->SetS32(16, (int)(ctx->GetS32(16) + -12));
            } while (true);
        }
    }
    bool _cond1 = ctx->GetU64(17) == ctx->GetU64(0);
    // Bit 0 of the original a1 is kept in r18 for the final step.
    ctx->SetU64(18, (ulong)(ctx->GetU64(19) & (ulong)1UL));
    if (!(_cond1)) {
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 240));
        bool _cond2 = ctx->GetU64(17) == ctx->GetU64(16);
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -20));
        if (!(_cond2)) {
            bool _cond3;
            // Same pattern for 20-byte entries whose table pointer sits at +16. r16 runs from
            // obj+220 down to obj, giving 12 calls, the last with r16 equal to obj. A null object
            // skips this loop.
            do {
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16u)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 8u)));
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 12u)));
                uint _t2 = ctx->GetU32(3);
                ctx->SetU64(31, 0x102420uL);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
                _cond3 = !(ctx->GetU64(17) == ctx->GetU64(16));
                ctx->SetS32(16, (int)(ctx->GetS32(16) + -20));
            } while (_cond3);
        }
    }
    bool _cond4 = ctx->GetU64(18) == ctx->GetU64(0);
    // r16 is reloaded before the branch and again after sub_003C0480, so it holds the saved value
    // on both paths.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
    // Only when bit 0 of a1 was set is the object itself passed in a0 to sub_003C0480.
    if (!(_cond4)) {
        ctx->SetU64(31, 0x102438uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
    }
    // Restores the saved registers and return address, pops the 80-byte frame and continues at
    // r31.
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Initialises three regions of the object in a0. It uses no stack and makes no calls.
/// </summary>
public static void sub_00102488(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102488u, ctx, ram)) return;
    ctx->SetS32(5, (int)unchecked((int)0xFFFFFFFF));
    ctx->SetS32(2, (int)(ctx->GetS32(4) + 754));
    ctx->SetS32(3, (int)11);
    bool _cond;
    // r3 counts from 11 down to -1, so 12 four-byte pairs are written from a0+752 to a0+799. Each
    // pair is a zero halfword at r2-2 (the unsigned add wraps to a subtraction) followed by 0xFFFF
    // at r2.
    do {
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(2) + 4294967294u, (ushort)ctx->GetU32(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(2), (ushort)ctx->GetU32(5));
        _cond = ctx->GetS64(3) >= 0L;
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
    } while (_cond);
    ctx->SetS32(3, (int)(ctx->GetS32(4) + 800));
    ctx->SetS32(6, (int)(ctx->GetS32(4) + 804));
    ctx->SetS32(5, (int)(ctx->GetS32(4) + 808));
    ctx->SetS32(7, (int)(ctx->GetS32(4) + 944));
    // Clears 12 twelve-byte records from a0+800 to a0+943: the word at +0 via r3, the halfword at
    // +4 via r6 and the word at +8 via r5. The loop ends when r3 reaches a0+944, compared as
    // signed values; after 12 steps r3 = a0+800+144 = a0+944.
    do {
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(6), (ushort)ctx->GetU32(0));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 12));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 12));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(7) ? 1 : 0));
        _cond = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + 12));
    } while (_cond);
    // Offset 944 is cleared last; sub_001024E8 reads and resets the same word.
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 944u, (uint)ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Returns in r2 the word at a0+944 and then sets it to zero, so a second call returns 0 unless
/// something has stored there in between.
/// </summary>
public static void sub_001024E8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x1024E8u, ctx, ram)) return;
    ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 944u)));
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 944u, (uint)ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Passes its arguments unchanged to sub_00263EE8 and returns whatever that routine leaves in r2.
/// The 16-byte frame only preserves r31 across the call.
/// </summary>
public static void sub_001024F8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x1024F8u, ctx, ram)) return;
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
    ctx->SetU64(31, 0x102508uL);
    sub_00263EE8(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Sets r2 to zero and changes nothing else; the other one-line routines below do the same.
/// </summary>
public static void sub_00102518(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102518u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static void sub_00102520(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102520u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Same forwarding wrapper as sub_001024F8, here calling sub_001D8D78.
/// </summary>
public static void sub_00102528(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102528u, ctx, ram)) return;
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
    ctx->SetU64(31, 0x102538uL);
    sub_001D8D78(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static void sub_00102548(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102548u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static void sub_00102550(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102550u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Same forwarding wrapper, here calling sub_00249AF0.
/// </summary>
public static void sub_00102558(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102558u, ctx, ram)) return;
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
    ctx->SetU64(31, 0x102568uL);
    sub_00249AF0(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static void sub_00102578(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102578u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static void sub_00102580(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102580u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Calls sub_003C03B0 with a0 = 36, then passes its r2 result as a0 to sub_0025D5B8. The r2 left by
/// that second call is this routine's result.
/// </summary>
public static void sub_00102588(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x102588u, ctx, ram)) return;
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
    ctx->SetU64(31, 0x102598uL);
    ctx->SetS32(4, (int)36);
    sub_003C03B0(ctx, ram);
    ctx->SetU64(31, 0x1025A0uL);
    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
    sub_0025D5B8(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Like sub_00102518, only sets r2 to zero.
/// </summary>
public static void sub_001025B0(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x1025B0u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static void sub_001025B8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x1025B8u, ctx, ram)) return;
    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
