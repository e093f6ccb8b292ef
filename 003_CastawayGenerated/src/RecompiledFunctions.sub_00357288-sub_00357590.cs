/*
 * Converts between 64-bit IEEE 754 doubles and an unpacked record, and runs chains of helper calls
 * that turn a float argument into a 64-bit result, all on the emulated CPU state in ctx and the
 * memory in ram. Arguments arrive in registers 4 and 5 (or F12), results leave in register 2,
 * register 29 works as the stack pointer and register 31 holds the return address. Routines that
 * make nested calls save register 31 and any of registers 16–18 they use in a stack frame and
 * restore them before returning. The record read by sub_00357460 and written by sub_00357590 holds
 * a class word at offset 0, a sign word at 4, an unbiased exponent word at 8 and a 64-bit fraction
 * at 0x10. sub_00357288 handles the sign of its argument around sub_003572C8, which splits work
 * through sub_003573C0 and the other helpers.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // @FUNC:00357288
    public static void sub_00357288(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so this method changes no register or
        // stack slot.
        if (RuntimeDispatcher.CheckEntry(0x357288, ctx, ram))
        {
            return;
        }

        // Register 0 is read as zero throughout this code, so F0 becomes +0.0 and the comparison
        // below tests F12 < 0.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // The 16-byte frame holds register 31 at its base, because the nested call overwrites
        // register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
        var _b_00357298 = !ctx->Cop1Condition;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // _b_00357298 is the inverted condition, so this branch runs only for negative inputs.
        if (!_b_00357298)
        {
            ctx->SetU64(31, 0x3572A8UL);
            // The callee sees only the magnitude; for example -2.5 is passed as 2.5.
            ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
            sub_003572C8(ctx, ram);
            // The result is negated as a 64-bit two's complement value: a result of 3 becomes
            // 0xFFFFFFFFFFFFFFFD, which is -3.
            ctx->SetU64(2, ctx->GetU64(0) - ctx->GetU64(2));
        }
        else
        {
            // Each call site puts its own continuation address in register 31; the callee passes
            // that value to OnReturn.
            ctx->SetU64(31, 0x3572B8UL);
            sub_003572C8(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @FUNC:003572C8
    public static void sub_003572C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3572C8, ctx, ram))
        {
            return;
        }

        // The 64-byte frame saves register 16 at offset 0, 17 at 0x10, 18 at 0x20 and 31 at 0x30;
        // the same offsets are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(18));
        ctx->SetU64(31, 0x3572E0UL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        sub_003583B8(ctx, ram);
        // The first helper's result is kept in register 17, because register 2 is reused by every
        // later call.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 5 is cleared so sub_00357E58 checks register 17 against zero; a negative sign
        // of its result skips all work below.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3572F0UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00357E58(ctx, ram);
        var _b_003572F8 = ctx->GetS64(2) < 0L;
        // Register 2 is cleared before the branch so that a skipped body returns zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_b_003572F8)
        {
            // The constant is built by an OR into zero and a 46-bit left shift, then passed with
            // register 17 to sub_00357930.
            ctx->SetU64(5, ctx->GetU64(0) | 63424UL);
            ctx->SetU64(5, ctx->GetU64(5) << 46);
            ctx->SetU64(31, 0x357308UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00357930(ctx, ram);
            ctx->SetU64(31, 0x357310UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00357FF8(ctx, ram);
            // The low 32 bits of the converted value move into the upper half, so the sign of
            // register 16 equals bit 31 of register 2.
            ctx->SetU64(16, ctx->GetU64(2) << 32);
            var _b_00357308 = ctx->GetS64(16) < 0L;
            ctx->SetU64(2, ctx->GetU64(16) & 1UL);
            if (!_b_00357308)
            {
                ctx->SetU64(31, 0x357324UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003573C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                // Here register 16 is shifted right by one and ORed with register 2 before the
                // call; the call's result then goes to sub_00357870 as both operands.
                ctx->SetU64(4, ctx->GetU64(16) >> 1);
                ctx->SetU64(31, 0x357338UL);
                ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(4));
                sub_003573C0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x357344UL);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                sub_00357870(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            }

            ctx->SetU64(31, 0x357350UL);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_003578C8 gets the value kept in register 17 and the result of the branch above.
            sub_003578C8(ctx, ram);
            // Register 18 holds zero so it can be passed as the first operand in the negative case
            // below.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x357364UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00357E58(ctx, ram);
            // The sign of sub_00357E58's result chooses whether the second conversion is
            // subtracted from or added to register 16.
            var _b_00357338 = ctx->GetS64(2) >= 0L;
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!_b_00357338)
            {
                ctx->SetU64(31, 0x357374UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // The operands are passed in the order zero, then register 17.
                sub_003578C8(ctx, ram);
                ctx->SetU64(31, 0x35737CUL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00357FF8(ctx, ram);
                // The two shifts zero-extend the low 32 bits: 0xFFFFFFFF80000001 becomes
                // 0x0000000080000001.
                ctx->SetU64(2, ctx->GetU64(2) << 32);
                ctx->SetU64(2, ctx->GetU64(2) >> 32);
                ctx->SetU64(16, ctx->GetU64(16) - ctx->GetU64(2));
            }
            else
            {
                ctx->SetU64(31, 0x357394UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00357FF8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(2) << 32);
                ctx->SetU64(2, ctx->GetU64(2) >> 32);
                // Adding to the low half combines both conversions: a first result of 5 and a
                // second of 3 give 0x0000000500000003.
                ctx->SetU64(16, ctx->GetU64(16) + ctx->GetU64(2));
            }

            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @FUNC:003573C0
    public static void sub_003573C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3573C0, ctx, ram))
        {
            return;
        }

        // The 48-byte frame saves registers 16, 17 and 31 at offsets 0, 0x10 and 0x20.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(17));
        // Register 17 takes a constant built by an OR and a 47-bit left shift; it is used for both
        // sub_00357930 calls.
        ctx->SetU64(17, ctx->GetU64(0) | 33248UL);
        ctx->SetU64(17, ctx->GetU64(17) << 47);
        // An arithmetic shift keeps only the signed high 32 bits of the argument for the first
        // sub_00357EA8 call.
        ctx->SetS64(4, ctx->GetS64(16) >> 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(31));
        ctx->SetU64(31, 0x3573E8UL);
        sub_00357EA8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3573F4UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The high-word result passes twice through sub_00357930 with the same constant, and the
        // outcome is kept in register 17.
        sub_00357930(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x357400UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00357930(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The sign-extended 0xFFFF0000 shifted right by 32 gives the mask 0x00000000FFFFFFFF.
        ctx->SetS32(2, unchecked((int)0xFFFF0000u));
        ctx->SetU64(2, ctx->GetU64(2) >> 32);
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(2));
        ctx->SetU64(16, ctx->GetU64(16) << 32);
        // The low word is sign-extended: 0x80000000 becomes 0xFFFFFFFF80000000 before the second
        // sub_00357EA8 call.
        ctx->SetS64(16, ctx->GetS64(16) >> 32);
        ctx->SetU64(31, 0x357420UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00357EA8(ctx, ram);
        var _b_0035741C = ctx->GetS64(16) >= 0L;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Only when the low word was negative does its converted value first go through
        // sub_00357870 with a second constant.
        if (!_b_0035741C)
        {
            ctx->SetU64(5, ctx->GetU64(0) | 33760UL);
            ctx->SetU64(5, ctx->GetU64(5) << 47);
            ctx->SetU64(31, 0x357438UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00357870(ctx, ram);
            // Register 4 is set back to register 17 so the final call gets the high-word result
            // whether or not the branch ran.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }

        ctx->SetU64(31, 0x357444UL);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00357870(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @FUNC:00357458
    public static void sub_00357458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x357458, ctx, ram))
        {
            return;
        }

        // Register 31 is left as it is, so the callee's return goes straight to this method's
        // caller.
        sub_00358698(ctx, ram);
    }

    // @FUNC:00357460
    public static void sub_00357460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x357460, ctx, ram))
        {
            return;
        }

        // The class, sign and fraction are read from the record; the exponent in register 7 starts
        // at 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
        // Classes 0 and 1 (unsigned below 2) are packed as NaN, with fraction bit 51 (0x8000 <<
        // 36) set and exponent 0x7FF.
        ctx->SetU64(2, ctx->GetU64(3) < 2UL ? 1UL : 0UL);
        var _b_00357470 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 0x10u));
        if (!_b_00357470)
        {
            ctx->SetU64(2, ctx->GetU64(0) | 0x8000UL);
            ctx->SetU64(2, ctx->GetU64(2) << 36);
            ctx->SetS32(7, 0x7FF);
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(3) ^ 4UL);
            // Class 4 packs as exponent 0x7FF with a zero fraction, and class 2 or a zero fraction
            // leaves both fields zero, which gives a signed zero.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(7, 0x7FF);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) ^ 2UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8u));
                    // Exponents below -1022 are packed with a zero exponent field, shifting the
                    // fraction right by -1022 minus the exponent; -1030 gives a shift of 8.
                    ctx->SetU64(2, ctx->GetS64(3) < -1022L ? 1UL : 0UL);
                    var _b_003574F8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -1022);
                    if (!_b_003574F8)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetU64(3, ctx->GetS64(2) < 57L ? 1UL : 0UL);
                        var _b_00357500 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(5) >> ((int)ctx->GetU32(2) & 63));
                        // The shift is done first, but a shift count of 57 or more then replaces
                        // the fraction with zero; this path has no rounding step.
                        if (!_b_00357500)
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        ctx->SetU64(5, ctx->GetU64(5) >> 8);
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetS64(3) < 1024L ? 1UL : 0UL);
                        var _b_00357530 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // The exponent is biased by 1023 here; exponents of 1024 or more jump to
                        // the overflow case, exponent 0x7FF with a zero fraction.
                        ctx->SetS32(7, ctx->GetS32(3) + 1023);
                        if (_b_00357530)
                        {
                            ctx->SetS32(2, 0x80);
                            ctx->SetU64(3, ctx->GetU64(5) & 0xFFUL);
                            // The low 8 bits are guard bits: adding 127 rounds up when they exceed
                            // 0x80, and an exact 0x80 rounds up by 128 only when bit 8 is set,
                            // which rounds to nearest with ties to even.
                            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                            {
                                ctx->SetS64(5, ctx->GetS64(5) + 127L);
                            }
                            else
                            {
                                ctx->SetU64(3, ctx->GetU64(5) & 0x100UL);
                                ctx->SetS64(2, ctx->GetS64(5) + 128L);
                                if (ctx->GetU64(3) != 0UL)
                                {
                                    ctx->SetU64(5, ctx->GetU64(2));
                                }
                            }

                            ctx->SetS32(2, -1);
                            ctx->SetU64(2, ctx->GetU64(2) >> 3);
                            // The threshold is 0x1FFFFFFFFFFFFFFF; a carry from rounding, such as
                            // 0x1FFFFFFFFFFFFF80 + 0x80 = 0x2000000000000000, is renormalised by
                            // one shift and an exponent increment.
                            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(5, ctx->GetU64(5) >> 1);
                                ctx->SetS32(7, ctx->GetS32(7) + 1);
                            }

                            // Dropping the guard bits leaves the leading one at bit 52, outside
                            // the 52-bit mask applied below.
                            ctx->SetU64(5, ctx->GetU64(5) >> 8);
                        }
                        else
                        {
                            ctx->SetS32(7, 0x7FF);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
            }
        }

        // The masks 0xFFF0000000000000, 0x000FFFFFFFFFFFFF, 0x800FFFFFFFFFFFFF and
        // 0x7FFFFFFFFFFFFFFF clear every bit carried over from register 6, so the result in
        // register 2 depends only on the record.
        ctx->SetU64(3, ctx->GetU64(0) | 0xFFF0UL);
        ctx->SetU64(3, ctx->GetU64(3) << 48);
        ctx->SetS32(2, -1);
        ctx->SetU64(2, ctx->GetU64(2) >> 12);
        ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(7) & 0x7FFUL);
        ctx->SetS32(2, unchecked((int)0x800F0000u));
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFUL);
        ctx->SetU64(2, ctx->GetU64(2) << 16);
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFUL);
        ctx->SetU64(2, ctx->GetU64(2) << 16);
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFUL);
        ctx->SetU64(3, ctx->GetU64(3) << 52);
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(2));
        ctx->SetS32(4, -1);
        ctx->SetU64(4, ctx->GetU64(4) >> 1);
        ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(3));
        // Only bit 0 of the sign word reaches bit 63 of the result.
        ctx->SetU64(2, ctx->GetU64(8) << 63);
        ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @FUNC:00357590
    public static void sub_00357590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x357590, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(3, -1);
        ctx->SetU64(3, ctx->GetU64(3) >> 12);
        // The sign is bit 63, the exponent field is bits 52–62 and the 52-bit fraction comes from
        // the mask -1 >> 12; the sign word is stored for every class.
        ctx->SetU64(4, ctx->GetU64(2) >> 63);
        ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(2) >> 52);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4u, ctx->GetU32(4));
        ctx->SetU64(4, ctx->GetU64(2) & 0x7FFUL);
        var _b_003575B8 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(2, 2047);
        // A zero exponent field gives class 2 with no exponent or fraction stored, so subnormal
        // inputs unpack as zero.
        if (!_b_003575B8)
        {
            ctx->SetS32(2, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        if (ctx->GetU64(4) == ctx->GetU64(2))
        {
            // Exponent 2047 with a zero fraction gives class 4.
            var _b_mantissa = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 4);
            if (!_b_mantissa)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }

            ctx->SetU64(2, ctx->GetU64(0) | 0x8000UL);
            ctx->SetU64(2, ctx->GetU64(2) << 36);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            var _b_quiet = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            // Fraction bit 51 set gives class 1 and clear gives class 0; the raw fraction is
            // stored unshifted so sub_00357460 can read it back.
            if (!_b_quiet)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
            }

            Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 0x10u, ctx->GetU64(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // For normal numbers the fraction moves up 8 bits and the implicit one is set at bit 60
        // (0x8000 << 45); 1.0 (0x3FF0000000000000) unpacks to exponent 0, fraction
        // 0x1000000000000000 and class 3.
        ctx->SetU64(3, ctx->GetU64(3) << 8);
        ctx->SetU64(2, ctx->GetU64(0) | 0x8000UL);
        ctx->SetU64(2, ctx->GetU64(2) << 45);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        ctx->SetS32(4, ctx->GetS32(4) + -1023);
        ctx->SetS32(2, 3);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 0x10u, ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
