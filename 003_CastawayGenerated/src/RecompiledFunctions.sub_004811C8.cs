/*
 * Computes the floating-point remainder of the double in register 4 divided by the double in
 * register 5, with integer operations on the raw IEEE-754 bits, in the manner of C's fmod: the
 * result carries the dividend's sign and is returned in register 2. Both inputs are split into a
 * signed high word and an unsigned low word. A zero y, an infinite or NaN x, or a NaN y is passed
 * to sub_00357930 and sub_00357BD8, and cases where |x| is not above |y| return early. Otherwise
 * both magnitudes are normalized, reduced by shift-and-subtract once per exponent step, then
 * renormalized and packed into 64 bits.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_004811C8 @ 0x004811C8
    public static void sub_004811C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the function leaves at once, before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x4811C8u, ctx, ram)) return;
        // Reserves a 64-byte frame. Offsets 0, 16, 32 and 48 hold registers 31, 18, 17 and 16, and
        // each exit path reads them back.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Registers 17 and 18 keep the whole 64-bit x and y across the helper calls below; adding
        // register 0 is a plain copy.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        // Shifting left and then arithmetically right by 32 sign-extends x's low word into
        // register 8, while register 7 takes the high word. Register 14 keeps a copy of the low
        // word for the subnormal exponent count and the normalizing shifts. The next lines do the
        // same for y in registers 10, 9 and 15.
        ctx->SetU64(8, (ctx->GetU64(2) << 32));
        ctx->SetS64(8, ctx->GetS64(8) >> 32);
        ctx->SetS64(7, ctx->GetS64(2) >> 32);
        ctx->SetU64(14, (ctx->GetU64(8) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(10, (ctx->GetU64(2) << 32));
        ctx->SetS64(10, ctx->GetS64(10) >> 32);
        ctx->SetS64(9, ctx->GetS64(2) >> 32);
        ctx->SetU64(15, (ctx->GetU64(10) + ctx->GetU64(0)));
        // Register 3 is the 0x80000000 mask that isolates x's sign into register 13. Register 2
        // becomes 0x7FFFFFFF to clear y's sign bit, and the XOR below leaves |x|'s high word in
        // register 7.
        ctx->SetS32(3, -2147483648);
        ctx->SetS32(2, 2147418112);
        ctx->SetU64(13, (ctx->GetU64(7) & ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | 65535));
        ctx->SetU64(9, (ctx->GetU64(9) & ctx->GetU64(2)));
        // y is zero exactly when its masked high word and its low word are both zero. That case
        // skips the block and goes straight to the helper calls.
        ctx->SetU64(3, (ctx->GetU64(9) | ctx->GetU64(10)));
        var bne_cond_23 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(7, (ctx->GetU64(7) ^ ctx->GetU64(13)));
        if (bne_cond_23)
        {
            // 0x7FEFFFFF < |hx| means x's exponent field is all ones, so x is infinite or NaN and
            // takes the helper path.
            ctx->SetS32(2, 2146369536);
            ctx->SetU64(2, (ctx->GetU64(2) | 65535));
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(7) ? 1u : 0u));
            var bne_cond_28 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (bne_cond_28) goto L_00481298;
            // ly | -ly has bit 31 set whenever ly is nonzero, so the shift yields 1 for a nonzero
            // low word. ORed into |hy|, this exceeds 0x7FF00000 only for a NaN y. An infinite y
            // gives exactly 0x7FF00000 and continues as an ordinary divisor.
            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(10)));
            ctx->SetS32(3, 2146435072);
            ctx->SetU64(2, (ctx->GetU64(10) | ctx->GetU64(2)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) >>> 31);
            ctx->SetU64(2, (ctx->GetU64(9) | ctx->GetU64(2)));
            ctx->SetU64(3, (ctx->GetU64(3) < ctx->GetU64(2) ? 1u : 0u));
            var beq_cond_51 = ctx->GetU64(3) == ctx->GetU64(0);
            // Computed before the branch so that L_00481348 finds hy < hx in register 2.
            ctx->SetU64(2, (ctx->GetS64(9) < ctx->GetS64(7) ? 1u : 0u));
            if (beq_cond_51) goto L_00481348;
        }
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
    // Special cases call sub_00357930 twice with x and y in registers 4 and 5, keeping the first
    // result in register 16 across the second call. Both results then go to sub_00357BD8, whose
    // register 2 is returned. Before each call, register 31 is set to the address that follows it.
    L_00481298:
        ctx->SetU64(31, 4723308u);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00357930(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 4723324u);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00357930(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 4723336u);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00357BD8(ctx, ram);
        var b_cond_102 = 1;
        // Register 16 is restored here, so the jump lands past the second reload at L_00481920.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (b_cond_102 != 0) goto L_00481924;
    L_00481348:
        var bne_cond_108 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 983040);
        if (!bne_cond_108)
        {
            ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(9) ? 1u : 0u));
            var bne_cond_112 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (bne_cond_112) goto L_00481920;
            ctx->SetU64(2, (ctx->GetU64(8) < ctx->GetU64(10) ? 1u : 0u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
                goto L_00481920;
            }
            // Equal high and low words mean |x| equals |y|, so the result comes from the table
            // lookup at L_004818E0, indexed by x's sign bit in register 3.
            var bne_cond_119 = ctx->GetU64(8) == ctx->GetU64(10);
            ctx->SetS32(3, (int)((uint)ctx->GetS32(13)) >>> 31);
            if (bne_cond_119) goto L_004818E0;
            ctx->SetS32(2, 983040);
        }
        // Exponent of x goes into register 5. A high word above 0x000FFFFF is normal and gives (hx
        // >> 20) - 1023; for example, hx = 0x40080000 gives 1024 - 1023 = 1.
        ctx->SetU64(2, (ctx->GetU64(2) | 65535));
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(7) ? 1u : 0u));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (ctx->GetS32(7) >> 20));
        }
        else
        {
            // Subnormal x with a nonzero high word starts at -1022 and drops by one for each left
            // shift of hx << 11 until the sign bit is set. With a zero high word, it starts at
            // -1043 and counts shifts of the low word instead.
            var bne_cond_128 = ctx->GetU64(7) != ctx->GetU64(0);
            ctx->SetS32(2, (int)((uint)ctx->GetS32(7)) << 11);
            if (!bne_cond_128)
            {
                ctx->SetS32(5, -1043);
                // A low word with bit 31 already set, negative as signed, needs no shift, so the
                // count stays at -1043.
                var blez_cond_131 = ctx->GetS64(14) <= 0L;
                ctx->SetU64(2, (ctx->GetU64(14) + ctx->GetU64(0)));
                if (blez_cond_131) goto L_0048138C;
                bool do_cond_134;
                do
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << 1);
                    do_cond_134 = ctx->GetS64(2) > 0L;
                    ctx->SetS32(5, (ctx->GetS32(5) + -1));
                }
                while (do_cond_134);
                var b_cond_137 = 1;
                ctx->SetS32(2, 983040);
                if (b_cond_137 != 0) goto L_00481390;
            }
            var blez_cond_140 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(5, -1022);
            if (blez_cond_140) goto L_0048138C;
            bool do_cond_143;
            do
            {
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << 1);
                do_cond_143 = ctx->GetS64(2) > 0L;
                ctx->SetS32(5, (ctx->GetS32(5) + -1));
            }
            while (do_cond_143);
            var b_cond_146 = 1;
            ctx->SetS32(2, 983040);
            if (b_cond_146 != 0) goto L_00481390;
        }
        ctx->SetS32(5, (ctx->GetS32(2) + -1023));
    L_0048138C:
        ctx->SetS32(2, 983040);
    // Every path into this point leaves 0x000F0000 in register 2, and the OR rebuilds the
    // 0x000FFFFF threshold for y's exponent.
    L_00481390:
        ctx->SetU64(2, (ctx->GetU64(2) | 65535));
        // y's exponent goes into register 4 by the same rules as x's. Each branch also sets
        // register 3 to whether x's exponent is below -1022, ready for x's normalization.
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(9) ? 1u : 0u));
        var bne_cond_157 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (ctx->GetS32(9) >> 20));
        if (!bne_cond_157)
        {
            var bne_cond_160 = ctx->GetU64(9) != ctx->GetU64(0);
            ctx->SetS32(4, -1022);
            if (!bne_cond_160)
            {
                ctx->SetS32(4, -1043);
                ctx->SetU64(2, (ctx->GetU64(15) + ctx->GetU64(0)));
                var blez_cond_164 = ctx->GetS64(15) <= 0L;
                ctx->SetU64(3, (ctx->GetS64(5) < -1022 ? 1u : 0u));
                if (!blez_cond_164)
                {
                    bool do_cond_167;
                    do
                    {
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << 1);
                        do_cond_167 = ctx->GetS64(2) > 0L;
                        ctx->SetS32(4, (ctx->GetS32(4) + -1));
                    }
                    while (do_cond_167);
                }
            }
            else
            {
                ctx->SetS32(2, (int)((uint)ctx->GetS32(9)) << 11);
                var blez_cond_176 = ctx->GetS64(2) <= 0L;
                ctx->SetU64(3, (ctx->GetS64(5) < -1022 ? 1u : 0u));
                if (!blez_cond_176)
                {
                    bool do_cond_179;
                    do
                    {
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << 1);
                        do_cond_179 = ctx->GetS64(2) > 0L;
                        ctx->SetS32(4, (ctx->GetS32(4) + -1));
                    }
                    while (do_cond_179);
                }
            }
        }
        else
        {
            ctx->SetU64(3, (ctx->GetS64(5) < -1022 ? 1u : 0u));
            ctx->SetS32(4, (ctx->GetS32(2) + -1023));
        }
        // A normal x keeps hx's low 20 bits and sets the implicit bit 0x00100000, so both operands
        // share one fixed-point mantissa layout.
        var bne_cond_190 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, -1022);
        if (!bne_cond_190)
        {
            ctx->SetS32(2, 983040);
            ctx->SetS32(3, 1048576);
            ctx->SetU64(2, (ctx->GetU64(2) | 65535));
            ctx->SetU64(2, (ctx->GetU64(7) & ctx->GetU64(2)));
            var b_cond_195 = 1;
            ctx->SetU64(7, (ctx->GetU64(2) | ctx->GetU64(3)));
            if (b_cond_195 != 0) goto L_00481460;
        }
        // A subnormal x is shifted left by n = -1022 - ix, so ix = -1030 gives n = 8. Below 32,
        // the high word takes hx << n plus lx's top n bits, since 0 - n masked to 5 bits is 32 -
        // n, and lx shifts by n. From 32 on, the mask makes lx << n equal lx << (n - 32), and the
        // low word becomes zero.
        ctx->SetS32(6, (ctx->GetS32(2) - ctx->GetS32(5)));
        ctx->SetU64(3, (ctx->GetS64(6) < 32 ? 1u : 0u));
        var bne_cond_202 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(6)));
        if (bne_cond_202)
        {
            ctx->SetS32(3, (int)((uint)ctx->GetS32(7)) << (int)((uint)ctx->GetS32(6) & 0x1f));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(14)) >>> (int)((uint)ctx->GetS32(2) & 0x1f));
            ctx->SetS32(8, (int)((uint)ctx->GetS32(14)) << (int)((uint)ctx->GetS32(6) & 0x1f));
            var b_cond_212 = 1;
            ctx->SetU64(7, (ctx->GetU64(3) | ctx->GetU64(2)));
            if (b_cond_212 != 0) goto L_00481460;
        }
        ctx->SetS32(7, (int)((uint)ctx->GetS32(14)) << (int)((uint)ctx->GetS32(6) & 0x1f));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
    L_00481460:
        ctx->SetU64(2, (ctx->GetS64(4) < -1022 ? 1u : 0u));
        var bne_cond_218 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, -1022);
        if (!bne_cond_218)
        {
            ctx->SetS32(2, 983040);
            ctx->SetS32(3, 1048576);
            ctx->SetU64(2, (ctx->GetU64(2) | 65535));
            ctx->SetU64(2, (ctx->GetU64(9) & ctx->GetU64(2)));
            var b_cond_227 = 1;
            ctx->SetU64(9, (ctx->GetU64(2) | ctx->GetU64(3)));
            if (b_cond_227 != 0) goto L_00481554;
        }
        ctx->SetS32(6, (ctx->GetS32(2) - ctx->GetS32(4)));
        ctx->SetU64(3, (ctx->GetS64(6) < 32 ? 1u : 0u));
        var bne_cond_234 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(6)));
        if (bne_cond_234)
        {
            ctx->SetS32(3, (int)((uint)ctx->GetS32(9)) << (int)((uint)ctx->GetS32(6) & 0x1f));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(15)) >>> (int)((uint)ctx->GetS32(2) & 0x1f));
            ctx->SetS32(10, (int)((uint)ctx->GetS32(15)) << (int)((uint)ctx->GetS32(6) & 0x1f));
            var b_cond_244 = 1;
            ctx->SetU64(9, (ctx->GetU64(3) | ctx->GetU64(2)));
            if (b_cond_244 != 0) goto L_00481554;
        }
        ctx->SetS32(9, (int)((uint)ctx->GetS32(15)) << (int)((uint)ctx->GetS32(6) & 0x1f));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
    L_00481554:
        var b_cond_247 = 1;
        ctx->SetS32(6, (ctx->GetS32(5) - ctx->GetS32(4)));
        if (b_cond_247 != 0) goto L_0048159C;
    // One reduction step on the mantissa pairs: the difference borrows one from the high word when
    // x's low word is unsigned-below y's. A negative difference just doubles x. Otherwise the
    // doubled difference becomes x, and a zero difference exits to the table lookup, since x is
    // then an exact multiple.
    L_00481560:
        ctx->SetS32(3, (ctx->GetS32(7) - ctx->GetS32(9)));
        ctx->SetU64(2, (ctx->GetU64(8) < ctx->GetU64(10) ? 1u : 0u));
        ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(2)));
        var bgez_cond_252 = ctx->GetS64(3) >= 0L;
        ctx->SetS32(5, (ctx->GetS32(8) - ctx->GetS32(10)));
        if (!bgez_cond_252)
        {
            // Doubling carries bit 31 of the low word into the high word.
            ctx->SetS32(2, (int)((uint)ctx->GetS32(8)) >>> 31);
            ctx->SetS32(3, (int)((uint)ctx->GetS32(7)) << 1);
            ctx->SetS32(7, (ctx->GetS32(3) + ctx->GetS32(2)));
            var b_cond_260 = 1;
            ctx->SetS32(8, (int)((uint)ctx->GetS32(8)) << 1);
            if (b_cond_260 != 0) goto L_0048159C;
        }
        ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(5)));
        var bne_cond_264 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << 1);
        if (!bne_cond_264) goto L_004818DC;
        ctx->SetS32(2, (int)((uint)ctx->GetS32(5)) >>> 31);
        ctx->SetS32(7, (ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(8, (int)((uint)ctx->GetS32(5)) << 1);
    L_0048159C:
        ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
        var bne_cond_273 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(6, (ctx->GetS32(6) + -1));
        if (bne_cond_273) goto L_00481560;
        // A final subtraction without doubling is kept only when non-negative, leaving the
        // remainder mantissa in registers 7 and 8.
        ctx->SetS32(3, (ctx->GetS32(7) - ctx->GetS32(9)));
        ctx->SetU64(2, (ctx->GetU64(8) < ctx->GetU64(10) ? 1u : 0u));
        ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(2)));
        var bltz_cond_278 = ctx->GetS64(3) < 0L;
        ctx->SetS32(5, (ctx->GetS32(8) - ctx->GetS32(10)));
        if (!bltz_cond_278)
        {
            ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(5) + ctx->GetU64(0)));
        }
        // A zero remainder goes to the table lookup, with x's sign bit as the index.
        ctx->SetU64(2, (ctx->GetU64(7) | ctx->GetU64(8)));
        var bne_cond_285 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (int)((uint)ctx->GetS32(13)) >>> 31);
        if (!bne_cond_285) goto L_004818E0;
        // While the high word is at most 0x000FFFFF, the pair is doubled and register 4 lowered,
        // which restores the implicit bit and leaves the result's exponent in register 4.
        ctx->SetS32(2, 983040);
        ctx->SetU64(2, (ctx->GetU64(2) | 65535));
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(7) ? 1u : 0u));
        var bne_cond_289 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetS64(4) < -1022 ? 1u : 0u));
        if (!bne_cond_289)
        {
            ctx->SetS32(5, 983040);
            ctx->SetU64(5, (ctx->GetU64(5) | 65535));
            bool do_cond_293;
            do
            {
                ctx->SetS32(2, (int)((uint)ctx->GetS32(7)) << 1);
                ctx->SetS32(3, (int)((uint)ctx->GetS32(8)) >>> 31);
                ctx->SetS32(7, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(8, (int)((uint)ctx->GetS32(8)) << 1);
                ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(7) ? 1u : 0u));
                do_cond_293 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (ctx->GetS32(4) + -1));
            }
            while (do_cond_293);
            ctx->SetU64(2, (ctx->GetS64(4) < -1022 ? 1u : 0u));
        }
        // A normal result replaces the implicit bit with the biased exponent (iy + 1023) << 20 and
        // ORs in x's sign. For example, iy = 1 and hx = 0x00180000 give 0x00080000 | 0x40000000 =
        // 0x40080000.
        var bne_cond_310 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, -1022);
        if (!bne_cond_310)
        {
            ctx->SetS32(4, (ctx->GetS32(4) + 1023));
            ctx->SetS32(3, -1048576);
            ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) << 20);
            ctx->SetU64(7, (ctx->GetU64(3) | ctx->GetU64(4)));
            ctx->SetU64(2, (ctx->GetU64(7) | ctx->GetU64(13)));
            // -1 shifted right by 32 gives 0x00000000FFFFFFFF and shifted left gives
            // 0xFFFFFFFF00000000. These masks let register 11 take the high word in its upper half
            // and the zero-extended low word in its lower half, and the result lands in register
            // 17.
            ctx->SetS32(4, -1);
            ctx->SetU64(4, (ctx->GetU64(4) >> 32));
            ctx->SetU64(2, (ctx->GetU64(2) << 32));
            ctx->SetU64(11, (ctx->GetU64(11) & ctx->GetU64(4)));
            ctx->SetU64(3, (ctx->GetU64(8) << 32));
            ctx->SetU64(11, (ctx->GetU64(11) | ctx->GetU64(2)));
            ctx->SetS32(4, -1);
            ctx->SetU64(4, (ctx->GetU64(4) << 32));
            ctx->SetU64(3, (ctx->GetU64(3) >> 32));
            ctx->SetU64(11, (ctx->GetU64(11) & ctx->GetU64(4)));
            var b_cond_323 = 1;
            ctx->SetU64(17, (ctx->GetU64(11) | ctx->GetU64(3)));
            if (b_cond_323 != 0) goto L_00481918;
        }
        // A subnormal result shifts right by n = -1022 - iy. Up to 20, the high word shifts
        // arithmetically and lends its low bits to the low word. From 21 to 31, the low word
        // combines hx << (32 - n) with lx >> n. From 32 on, only hx >> (n - 32) remains in the low
        // word.
        ctx->SetS32(6, (ctx->GetS32(2) - ctx->GetS32(4)));
        ctx->SetU64(3, (ctx->GetS64(6) < 21 ? 1u : 0u));
        var bne_cond_330 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(6)));
        if (bne_cond_330)
        {
            // Register 2 holds 0 - n, which the 5-bit mask turns into 32 - n.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(8)) >>> (int)((uint)ctx->GetS32(6) & 0x1f));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(7)) << (int)((uint)ctx->GetS32(2) & 0x1f));
            ctx->SetU64(8, (ctx->GetU64(3) | ctx->GetU64(2)));
            var b_cond_340 = 1;
            ctx->SetS32(7, (ctx->GetS32(7) >> (int)((uint)ctx->GetS32(6) & 0x1f)));
            if (b_cond_340 != 0) goto L_00481900;
        }
        ctx->SetU64(2, (ctx->GetS64(6) < 32 ? 1u : 0u));
        var bne_cond_347 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(6)));
        if (!bne_cond_347) goto L_004818F8;
        ctx->SetS32(3, (int)((uint)ctx->GetS32(8)) >>> (int)((uint)ctx->GetS32(6) & 0x1f));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(7)) << (int)((uint)ctx->GetS32(2) & 0x1f));
        var b_cond_357 = 1;
        ctx->SetU64(8, (ctx->GetU64(2) | ctx->GetU64(3)));
        if (b_cond_357 != 0) goto L_004818FC;
    L_004818DC:
        ctx->SetS32(3, (int)((uint)ctx->GetS32(13)) >>> 31);
    L_004818E0:
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, (ctx->GetS32(2) + -26040));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << 3);
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
        var b_cond_375 = 1;
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
        if (b_cond_375 != 0) goto L_00481920;
    L_004818F8:
        ctx->SetS32(8, (ctx->GetS32(7) >> (int)((uint)ctx->GetS32(6) & 0x1f)));
    L_004818FC:
        ctx->SetU64(7, (ctx->GetU64(13) + ctx->GetU64(0)));
    L_00481900:
        ctx->SetS32(3, -1);
        ctx->SetU64(3, (ctx->GetU64(3) >> 32));
        ctx->SetU64(2, (ctx->GetU64(7) | ctx->GetU64(13)));
        ctx->SetU64(2, (ctx->GetU64(2) << 32));
        ctx->SetU64(12, (ctx->GetU64(12) & ctx->GetU64(3)));
        ctx->SetU64(12, (ctx->GetU64(12) | ctx->GetU64(2)));
        ctx->SetU64(3, (ctx->GetU64(8) << 32));
        ctx->SetS32(2, -1);
        ctx->SetU64(2, (ctx->GetU64(2) << 32));
        ctx->SetU64(3, (ctx->GetU64(3) >> 32));
        ctx->SetU64(12, (ctx->GetU64(12) & ctx->GetU64(2)));
        ctx->SetU64(17, (ctx->GetU64(12) | ctx->GetU64(3)));
    L_00481918:
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
    L_00481920:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    L_00481924:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
