/*
 * Implements routines that work on a record passed in register 4, plus a global 32-bit state word
 * at 0x5112E8, all through a CPU context (ctx) and its memory (ram). Each routine returns at once
 * when RuntimeDispatcher.CheckEntry reports true, and ends by passing the address in register 31
 * to OnReturn. Before calling another routine, the caller loads register 31 with the address to
 * resume at. Register 29 is the stack pointer: routines that call others reserve a frame, spill
 * registers 16 to 19 and 31 into it, and restore them before returning. Adding register 0 to
 * another register is used as a plain copy, with register 0 serving as zero. In the record, a zero
 * word at offset 0x114 makes several routines return -49, and 0x11C and 0x120 act as a read
 * position and its limit.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes the record in register 4 and a flag word in register 5. It stores 0x4BDCA8 at
    /// record+0x124, and calls sub_002628A0 when record+0x114 is nonzero. It then calls
    /// sub_003C0480 on the record when bit 0 of the flag is set. Returns 0 in register 2 when the
    /// bit is clear; otherwise register 2 holds whatever sub_003C0480 leaves there.
    /// </summary>
    public static unsafe void sub_00262840(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2840u, ctx, ram)) return;
        // Reserves a 48-byte frame (0xFFFFFFD0 is -48); the +48 at the end must match it.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFD0u)));
        ctx->SetS32(2, unchecked((int)(0x4C_0000u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u)), ctx->GetVec(16));
        // 0x4C0000 plus -0x2358 gives 0x4BDCA8, the value stored at record+0x124 below.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0xFF_FFDCA8u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(17));
        // Keeps the record in register 16, which is restored from the frame on exit, so it is
        // still at hand after the calls below.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x124u)), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x114u))))));
        var __b3 = ctx->GetU64(3) == ctx->GetU64(0);
        // The flag is moved into register 17 before any call, so it is still available for the
        // bit-0 test after sub_002628A0 runs.
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!__b3) {
            ctx->SetU64(31, unchecked(0x26_28_74u));
            // Register 4 has not been changed since entry, so sub_002628A0 receives the record as
            // its argument.
            sub_002628A0(ctx, ram);
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(17) & 0x1uL));
        // With bit 0 clear there is no further call, and register 2 keeps the 0 from the AND as
        // the result.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u))));
        } else {
            ctx->SetU64(31, unchecked(0x26_28_88u));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            Castaway.Generated.RecompiledFunctions.sub_003C0480(ctx, ram);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u))));
        }
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the record's buffer. When record+0x114 is zero it returns -49 (0xFFFFFFCF).
    /// Otherwise it calls sub_002607D8 on the record if the words at +0x10C and +0x110 are both
    /// nonzero, then calls sub_003BD250. It passes that call's register-2 value, with the word from
    /// +0x114, to sub_003BFF60, zeroes +0x114 and returns 0.
    /// </summary>
    public static unsafe void sub_002628A0(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_28A0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFD0u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u)), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x26_28_B8u));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // The shown body of sub_00262A28 only reads record+0x114 and sets register 2, so registers
        // 4 and 16 still hold the record afterwards.
        sub_00262A28(ctx, ram);
        ctx->SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x114u))))));
        var __b4 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 17 carries the return value: 0 here, replaced by -49 only on the path where
        // +0x114 is zero.
        ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!__b4) {
            ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x10Cu))))));
            // sub_002607D8 runs only when +0x10C and +0x110 are both nonzero; if either is zero,
            // control goes straight to sub_003BD250.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x110u))))));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetU64(31, unchecked(0x26_28_E4u));
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    Castaway.Generated.RecompiledFunctions.sub_002607D8(ctx, ram);
                }
            }
            ctx->SetU64(31, unchecked(0x26_28_ECu));
            // Register 4 is not reloaded before this call, so sub_003BD250 sees whatever register
            // 4 holds after the branch above: the record when sub_002607D8 was skipped.
            Castaway.Generated.RecompiledFunctions.sub_003BD250(ctx, ram);
            ctx->SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x114u))))));
            ctx->SetU64(31, unchecked(0x26_28_F8u));
            // The first argument is sub_003BD250's register-2 value; the second is the word at
            // +0x114, read again after the earlier calls.
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            Castaway.Generated.RecompiledFunctions.sub_003BFF60(ctx, ram);
            // Zeroing +0x114 makes sub_00262A28 report 0 afterwards, so a second call to this
            // routine returns -49.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x114u)), ctx->GetU32(0));
        } else {
            ctx->SetS32(17, unchecked((int)0xFF_FFFFCFu));
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u))));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Arguments are the record (register 4), a destination (register 5) and a pointer to a
    /// requested count (register 6). The count is clipped to the limit (+0x120) minus the position
    /// (+0x11C). sub_00463750 is then called with the destination, +0x114 plus the position, and
    /// the clipped count, and the position advances by that count. Returns 0 when the full count
    /// fit, -48 when the count was clipped or the position was past the limit, and -49 when +0x114
    /// is zero.
    /// </summary>
    public static unsafe void sub_00262920(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2920u, ctx, ram)) return;
        // Reserves an 80-byte frame (0xFFFFFFB0 is -80) to spill registers 16 to 19 and 31.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFB0u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x40u)), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x30u)), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u)), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(19));
        // Register 18 holds the result and starts at 0; only the two clipping paths set it to -48.
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x26_29_4Cu));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_00262A28(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x120u))))));
            ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x11Cu))))));
            // Register 3 becomes the remaining room, limit minus position. Example: limit 100 and
            // position 90 give 10.
            ctx->SetS32(3, unchecked(ctx->GetS32(3) - ctx->GetS32(2)));
            if (ctx->GetS64(3) < 0L) {
                // If the position is already past the limit, the count is set to 0 and -48 is
                // returned with no copy and no change to the position.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17))), ctx->GetU32(0));
                ctx->SetS32(18, unchecked((int)0xFF_FFFFD0u));
            } else {
                ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))))));
                // Register 2 becomes 1 when the room is smaller than the requested count;
                // continuing the example, a request of 16 against a room of 10 gives 1.
                ctx->SetU64(2, unchecked((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x114u))))));
                } else {
                    // Clips the caller's count to the room (16 becomes 10 in the example) and sets
                    // the result to -48. A request of 10 or less is left as it is, and the result
                    // stays 0.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17))), ctx->GetU32(3));
                    ctx->SetS32(18, unchecked((int)0xFF_FFFFD0u));
                    ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x114u))))));
                }
                ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(5, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x11Cu))))));
                ctx->SetS32(6, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))))));
                ctx->SetU64(31, unchecked(0x26_29_A4u));
                // The source is +0x114 plus the position, so the example passes +0x114 plus 90,
                // with count 10 in register 6 and the destination in register 4.
                ctx->SetS32(5, unchecked(ctx->GetS32(2) + ctx->GetS32(5)));
                Castaway.Generated.RecompiledFunctions.sub_00463750(ctx, ram);
                // Count and position are read again from memory after the call. The position
                // becomes 90 + 10 = 100, equal to the limit, so a further nonzero request is
                // clipped to 0 and returns -48.
                ctx->SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)))))));
                ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x11Cu))))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0x11Cu)), ctx->GetU32(2));
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        } else {
            ctx->SetS32(2, unchecked((int)0xFF_FFFFCFu));
        }
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x40u))));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x30u))));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u))));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the record's position. With the record in register 4 and the new position in register
    /// 5, it returns -49 when record+0x114 is zero and -50 (0xFFFFFFCE) when the new position is
    /// negative. Otherwise it stores the position at +0x11C and returns 0. The position is not
    /// compared with the limit at +0x120.
    /// </summary>
    public static unsafe void sub_002629D8(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_29D8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFD0u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u)), ctx->GetVec(16));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x26_29_F4u));
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_00262A28(ctx, ram);
        var __b10 = ctx->GetU64(2) == ctx->GetU64(0);
        // -49 is loaded first and kept only when sub_00262A28 returned 0; the other path
        // overwrites it with 0 or -50.
        ctx->SetS32(2, unchecked((int)(0xFF_FFFFCFu)));
        if (!__b10) {
            // The sign test reads register 16 as a 64-bit value and is taken before register 2 is
            // cleared.
            var __b13 = ctx->GetS64(16) < 0L;
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!__b13) {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 0x11Cu)), ctx->GetU32(16));
            } else {
                ctx->SetS32(2, unchecked((int)(0xFF_FFFFCEu)));
            }
        }
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u))));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the word at register 4 + 0x114 is nonzero and 0 otherwise,
    /// because the unsigned test 0 &lt; value holds for every nonzero word. It reserves no frame,
    /// and the only register it writes is register 2.
    /// </summary>
    public static unsafe void sub_00262A28(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2A28u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 0x114u))))));
        ctx->SetU64(2, unchecked((ctx->GetU64(0) < ctx->GetU64(2)) ? 1u : 0u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does the same calls as sub_00262A90, but only when the record's +0x114 word is nonzero, and
    /// with the two arguments in the other order. The register-5 argument is what sub_00262BD0
    /// receives and what sub_00262DC0 gets in register 4; the register-4 record goes to
    /// sub_00262DC0 in register 5. Returns -49 when +0x114 is zero; otherwise it returns 0 and
    /// drops sub_00262DC0's register-2 value.
    /// </summary>
    public static unsafe void sub_00262A38(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2A38u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFD0u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u)), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 0x114u))))));
        var __b21 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!__b21) {
            ctx->SetU64(31, unchecked(0x26_2A_60u));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            Castaway.Generated.RecompiledFunctions.sub_00262BD0(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, unchecked(0x26_2A_70u));
            // Passes -1 (0xFFFFFFFF) as the third argument to sub_00262DC0, as sub_00262A90 does.
            ctx->SetS32(6, unchecked((int)(0xFFFF_FFFFu)));
            Castaway.Generated.RecompiledFunctions.sub_00262DC0(ctx, ram);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        } else {
            ctx->SetS32(2, unchecked((int)(0xFF_FFFFCFu)));
        }
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u))));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Has sub_00262BD0 zero the byte at the address stored in the first word of the register-4
    /// argument. It then calls sub_00262DC0 with the original register-4 and register-5 arguments
    /// and -1 in register 6. Registers 16 and 17 keep both arguments across the first call, and
    /// register 2 is left as sub_00262DC0 sets it.
    /// </summary>
    public static unsafe void sub_00262A90(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2A90u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFD0u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u)), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x26_2A_ACu));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Castaway.Generated.RecompiledFunctions.sub_00262BD0(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked(0x26_2A_BCu));
        ctx->SetS32(6, unchecked((int)(0xFFFF_FFFFu)));
        Castaway.Generated.RecompiledFunctions.sub_00262DC0(ctx, ram);
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x20u))));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at 0x5112E8 (0x510000 + 0x12E8), the state that sub_00262AF0
    /// advances.
    /// </summary>
    public static unsafe void sub_00262AD0(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2AD0u, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)(0x51_0000u)));
        ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0x12E8u))))));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 4 as that state word, so storing the same value again makes sub_00262AF0
    /// produce the same sequence of results.
    /// </summary>
    public static unsafe void sub_00262AE0(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2AE0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)(0x51_0000u)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0x12E8u)), ctx->GetU32(4));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Advances the 32-bit state at 0x5112E8 to state * 0x41C64E6D + 0x3039 (mod 2^32) and stores
    /// the new value. It returns in register 2 a value whose low 16 bits equal the upper 16 bits of
    /// the new state; that value is built from products of the state's 16-bit halves.
    /// </summary>
    public static unsafe void sub_00262AF0(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2AF0u, ctx, ram)) return;
        ctx->SetS32(9, unchecked((int)(0x51_0000u)));
        ctx->SetS32(8, unchecked((int)(0x4E_6Du)));
        ctx->SetS32(3, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(9) + 0x12E8u))))));
        ctx->SetS32(6, unchecked((int)(0x41_C6u)));
        // Register 4 gets 0x41C60000 here; the low half 0x4E6D is ORed in below, giving the full
        // multiplier 0x41C64E6D.
        ctx->SetS32(4, unchecked((int)(0x41_C6_00_00u)));
        // Splits the state into its low 16 bits (register 5) and high 16 bits (register 7).
        ctx->SetU64(5, unchecked(ctx->GetU64(3) & 0xFFFFuL));
        ctx->SetS32(7, unchecked((int)((uint)ctx->GetU32(3) >> 16)));
        {
            // Each multiply also writes its product's low and high words to LO and HI. The last
            // one, high half times 0x4E6D, is what they hold on return.
            var __r13 = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(8));
            ctx->LO = unchecked((ulong)(int)(__r13));
            ctx->HI = unchecked((ulong)(int)(__r13 >> 32));
            ctx->SetS32(2, unchecked((int)(__r13)));
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(4) | 0x4E_6DuL));
        {
            var __r16 = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(6));
            ctx->LO = unchecked((ulong)(int)(__r16));
            ctx->HI = unchecked((ulong)(int)(__r16 >> 32));
            ctx->SetS32(5, unchecked((int)(__r16)));
        }
        {
            var __r17 = unchecked((long)ctx->GetS32(7) * (long)ctx->GetS32(6));
            ctx->LO = unchecked((ulong)(int)(__r17));
            ctx->HI = unchecked((ulong)(int)(__r17 >> 32));
            ctx->SetS32(6, unchecked((int)(__r17)));
        }
        {
            // The full state times the multiplier, truncated to 32 bits; adding 0x3039 below gives
            // the new stored state.
            var __r18 = unchecked((long)ctx->GetS32(3) * (long)ctx->GetS32(4));
            ctx->LO = unchecked((ulong)(int)(__r18));
            ctx->HI = unchecked((ulong)(int)(__r18 >> 32));
            ctx->SetS32(3, unchecked((int)(__r18)));
        }
        {
            var __r19 = unchecked((long)ctx->GetS32(7) * (long)ctx->GetS32(8));
            ctx->LO = unchecked((ulong)(int)(__r19));
            ctx->HI = unchecked((ulong)(int)(__r19 >> 32));
            ctx->SetS32(7, unchecked((int)(__r19)));
        }
        // Example with state 1 (low half 1, high half 0): (0x4E6D + 0x3039) >> 16 is 0, and adding
        // 1 * 0x41C6 gives 0x41C6. The new state is 0x41C64E6D + 0x3039 = 0x41C67EA6, whose upper
        // half is 0x41C6. For state 0 the result is 0 and the new state is 0x3039.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + unchecked((int)0x00_30_39u)));
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) >> 16)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(5)));
        // The high-half * 0x41C6 term is shifted to bit 16 and above, so it never changes the low
        // 16 bits of the result.
        ctx->SetS32(6, unchecked((int)((uint)ctx->GetU32(6) << 16)));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + unchecked((int)0x00_30_39u)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(7)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(9) + 0x12E8u)), ctx->GetU32(3));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(6)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0047DC18 with the register-4 argument unchanged, then returns that call's
    /// register-2 value modulo the register-4 argument as an unsigned 32-bit remainder. Example: a
    /// result of 17 with argument 5 gives 2.
    /// </summary>
    public static unsafe void sub_00262B48(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2B48u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFE0u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x26_2B_5Cu));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Generated.RecompiledFunctions.sub_0047DC18(ctx, ram);
        {
            var b = ctx->GetU32(2);
            var m = ctx->GetU32(16);
            // With a zero divisor, LO is set to all ones and HI to the dividend, and Break is
            // invoked with code 7 below; if control comes back, the dividend itself is returned.
            if (m == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)b); }
            else { ctx->LO = unchecked((ulong)(int)(b / m)); ctx->HI = unchecked((ulong)(int)(b % m)); }
        }
        if (ctx->GetU64(16) == ctx->GetU64(0)) { Castaway.Core.RuntimeDispatcher.Break(ctx, ram, 7u); }
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The remainder is taken from HI, which was set before register 16 was restored, so the
        // restore does not change it.
        ctx->SetU64(2, ctx->HI);
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at offset 0 of the register-4 record and register 6 at offset 4. It then
    /// has sub_00262BD0 write a zero byte at the address just stored at offset 0, and returns the
    /// record address in register 2.
    /// </summary>
    public static unsafe void sub_00262B80(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2B80u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFE0u)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u)), ctx->GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16))), ctx->GetU32(5));
        ctx->SetU64(31, unchecked(0x26_2B_9Cu));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 4u)), ctx->GetU32(6));
        // Register 4 still holds the record, so sub_00262BD0 reads back the register-5 value from
        // offset 0 and zeroes the byte it points to.
        Castaway.Generated.RecompiledFunctions.sub_00262BD0(ctx, ram);
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0x10u))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Loads the word at register 4 and passes it to sub_0047CA6C in register 4; register 2 is left
    /// as that call sets it. Only register 31 is saved, in a 16-byte frame.
    /// </summary>
    public static unsafe void sub_00262BB0(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2BB0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + unchecked((int)0xFF_FFFFF0u)));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked(0x26_2B_C0u));
        ctx->SetS32(4, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4)))))));
        Castaway.Generated.RecompiledFunctions.sub_0047CA6C(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the address stored at register 4, writes one zero byte there (the low byte of register
    /// 0), and leaves that address in register 2.
    /// </summary>
    public static unsafe void sub_00262BD0(Castaway.Core.CpuContext* ctx, byte* ram) {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x26_2BD0u, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4)))))));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, unchecked((uint)(ctx->GetU32(2))), unchecked((byte)ctx->GetU32(0)));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
