/*
 * Three routines keep a growable buffer record reached through register 4. Word +0 holds the
 * buffer start and +4 a position that appends advance. Word +8 holds a block count, +12 a capacity
 * equal to that count times 4096, and +16 a running total. sub_0027D268 appends three values and
 * sub_0027D190 appends one, then hands the buffer to sub_00306610 and clears it; both call
 * sub_0027D0F8 to grow the buffer once the total reaches capacity. Register 29 serves as the stack
 * pointer and register 31 as the return address given to RuntimeDispatcher.OnReturn; registers 16
 * to 19 are saved in the frame and restored, and adding register 0 copies a value between
 * registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Function at 0x0027D0F8.
    /// </summary>
    public static unsafe void sub_0027D0F8(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports it has taken over this entry address, the body is skipped
        // and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x27D0F8, ctx, ram)) return;
        // Opens a 48-byte frame with register 17 at +16, register 16 at +32 and the return address
        // at +0; the epilogue restores them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 17 keeps the record pointer for the whole routine, since register 4 is reloaded
        // for every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // A zero start word means there is no buffer to grow, so the routine only restores and
        // returns.
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is reloaded before the branch and again at the end of the growth path,
        // because that path uses it for the new buffer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!b) {
            // Grows by one 4096-byte block: a count of 2 at +8 becomes 3, and +12 becomes 3 << 12
            // = 12288.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            // Before each call, register 31 is set to the address that follows the call site.
            ctx->SetU64(31, 0x27D130UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
            sub_003BD250(ctx, ram);
            // sub_003BFB58 gets the sub_003BD250 result in register 4, the new capacity in
            // register 5 and zero in register 6, and its result becomes the new buffer in register
            // 16.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x27D140UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_0047C954 receives the new buffer and the old start, in that order, while +0
            // still records the old start.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(31, 0x27D150UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetU64(31, 0x27D158UL);
            sub_003BD250(ctx, ram);
            // The old start goes with a fresh sub_003BD250 result to sub_003BFF60; this must come
            // before the store below, which overwrites +0 with the new buffer.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(31, 0x27D164UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
            ctx->SetU64(31, 0x27D170UL);
            // The position at +4 is rebuilt as the new start plus the result of sub_0047CA6C on
            // the new buffer, so it points into the new buffer rather than the old one.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0027D190 (216 bytes).
    /// </summary>
    public static unsafe void sub_0027D190(CpuContext* ctx, byte* ram) {
        // Same entry check as above; a taken-over entry skips the whole flush.
        if (RuntimeDispatcher.CheckEntry(0x27D190, ctx, ram)) return;
        // A 64-byte frame saves registers 16, 17 and 18 at +48, +32 and +16, and the return
        // address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // If +0 is zero, nothing is appended or flushed, though register 2 is still set to the
        // value on the next lines.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!b) {
            // A zero position at +4 skips only the append; the flush below still runs whenever +0
            // is set.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            var c = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 18 holds the fixed value appended here, 4980736 plus 1400.
            ctx->SetS32(18, ctx->GetS32(2) + 1400);
            if (!c) {
                ctx->SetU64(31, 0x27D1C8UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_0047CA6C on the item gives a size, kept in register 17 and added to the
                // total at +16.
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                // This is an unsigned test of the new total against capacity. With capacity 4096,
                // total 4090 and size 10, the total becomes 4100, which is not below 4096, so the
                // buffer grows before the item is written.
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0);
                var d = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (!d) {
                    ctx->SetU64(31, 0x27D1ECUL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                // The position is read after any growth because sub_0027D0F8 can replace the
                // buffer and rebuild +4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 0x27D1F8UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // Advancing +4 by the size places the next append after this one.
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
            // sub_00306610 gets seven values in registers 4 to 10: a word loaded from 5373952 +
            // 22284, two fixed values, two zeros, the count 2, and the buffer start in register
            // 10.
            ctx->SetS32(2, 5373952);
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
            ctx->SetS32(5, 4980736);
            ctx->SetS32(9, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 1104);
            ctx->SetS32(9, ctx->GetS32(9) + 1408);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x27D230UL);
            ctx->SetS32(8, 2);
            sub_00306610(ctx, ram);
            ctx->SetU64(31, 0x27D238UL);
            // The start word then goes with a sub_003BD250 result to sub_003BFF60, the same
            // pairing the grow routine uses on the buffer it replaces.
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x27D244UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            // Clearing +4 and +0 marks the record as holding no buffer; +8, +12 and +16 keep their
            // values.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x0027D268.
    /// </summary>
    public static unsafe void sub_0027D268(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x27D268, ctx, ram)) return;
        // In this 208-byte frame, registers 16 to 19 and the return address sit at +128 and above,
        // which leaves the lowest 128 bytes as a local area.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Register 16 keeps the record and register 18 the second argument, because both are
        // needed after the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        var b = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 19 holds the first appended value, 4980736 plus 168, which is appended with the
        // same guarded sequence as in sub_0027D190.
        ctx->SetS32(19, ctx->GetS32(2) + 168);
        if (!b) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            var c = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 4980736);
            if (!c) {
                ctx->SetU64(31, 0x27D2ACUL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0);
                var d = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (!d) {
                    ctx->SetU64(31, 0x27D2D0UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 0x27D2DCUL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
        }
        // sub_003D6990 gets the local area in register 4, a fixed value in register 5 and the
        // caller's second argument in register 6. The local area's address is the second value
        // appended.
        ctx->SetS32(5, 4980736);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1664);
        ctx->SetU64(31, 0x27D2FCUL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        // +0 is read again after the call, and register 2 is set to 4980736 on every path so the
        // third value is formed the same way.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        var e = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!e) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            var f = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!f) {
                ctx->SetU64(31, 0x27D31CUL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0);
                var g = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (!g) {
                    ctx->SetU64(31, 0x27D340UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 0x27D34CUL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                ctx->SetS32(2, 4980736);
                // Reloading +0 into register 3 means the test below sees the current start word on
                // this path, as it already does on the paths that skip this append.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        var h = ctx->GetU64(3) == ctx->GetU64(0);
        // The third appended value is 4980736 plus 1184.
        ctx->SetS32(18, ctx->GetS32(2) + 1184);
        if (!h) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetU64(31, 0x27D37CUL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0);
                var i = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                if (!i) {
                    ctx->SetU64(31, 0x27D3A0UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 0x27D3ACUL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
