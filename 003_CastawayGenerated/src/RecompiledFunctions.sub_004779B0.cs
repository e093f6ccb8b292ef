/*
 * Fills a record of 64-bit words at the address passed in register 4 from a descriptor whose
 * address sub_004778F0 returns, using the 16-bit values passed in registers 5 to 9 as operands. It
 * works on CpuContext registers and guest memory through Ps2Memory, with register 29 as the stack
 * pointer and register 31 as the return address. It first gathers four stack words, either from
 * sub_004779A0 or as zeros. It then writes fixed and flag words, and the mode halfword at
 * descriptor offset 2 picks one of four layouts for the word at offset 24. Modes other than 2, 3
 * and 80 call sub_00484B68 and leave that word unwritten.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Callers pass the output address in register 4 and five values in registers 5 to 9. Only the
    /// low 16 bits of each are kept, sign-extended, into registers 22, 16, 18, 21 and 20 in that
    /// order. Registers 16 to 22 and 31 are saved on entry and restored before return.
    /// </summary>
    public static unsafe void sub_004779B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the method returns
        // before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x004779b0, ctx, ram)) return;
        // Reserves a 144-byte frame: offsets 0 to 12 hold four scratch words, and offsets 0x10 to
        // 0x80 hold saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Shifting left by 16 here and arithmetic-right by 16 below sign-extends the low halfword,
        // so an argument of 0x0001FFFF becomes -1.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetU64(22));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetU64(21));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetU64(20));
        ctx->SetS32(8, (int)ctx->GetU32(8) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetU64(19));
        ctx->SetS32(9, (int)ctx->GetU32(9) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetU64(18));
        ctx->SetS32(22, ctx->GetS32(5) >> 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU64(16));
        ctx->SetS32(18, ctx->GetS32(7) >> 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU64(17));
        ctx->SetS32(16, ctx->GetS32(6) >> 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000080u, ctx->GetU64(31));
        ctx->SetS32(21, ctx->GetS32(8) >> 16);
        ctx->SetS32(20, ctx->GetS32(9) >> 16);
        // Register 31 is set to the address after the call so the callee's return resolves here;
        // the same step precedes every call below.
        ctx->SetU64(31, 0x00477a04u);
        // Register 19 keeps the output address across the calls because register 4 is overwritten.
        // Register 0 reads as zero, so adding it is a plain copy.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        sub_004778F0(ctx, ram);
        // The value returned in register 2 becomes the descriptor address, held in register 17 for
        // the rest of the method.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000002u));
        ctx->SetS32(2, ctx->GetS32(4) + -2);
        // Subtracting 2 and then comparing unsigned against 2 sets register 2 to 1 only for mode 2
        // or 3. Mode 0 gives -2, which is huge when compared unsigned.
        ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
        // Modes 2 and 3 skip both helpers and zero all four scratch words.
        if ( !(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000000cu, ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 0x00477a24u);
            // For other modes sub_00477900 is consulted. A zero result means the scratch words are
            // zeroed; a nonzero result means sub_004779A0 fills them.
            sub_00477900(ctx, ram);
            var _cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 5 holds the frame address. Registers 6 to 8 are formed by OR-ing 4, 8 and
            // 12 into it, handing the helper the four scratch slots.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if ( !_cond)
            {
                // Unlike the reads before and after it, this one sign-extends the mode halfword
                // before passing it to sub_004779A0.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000002u));
                ctx->SetU64(6, ctx->GetU64(29) | 4UL);
                ctx->SetU64(7, ctx->GetU64(29) | 8UL);
                ctx->SetU64(31, 0x00477a40u);
                ctx->SetU64(8, ctx->GetU64(29) | 12UL);
                sub_004779A0(ctx, ram);
                // The condition is a constant true, so the jump to L0 always happens, but the
                // reload of the mode halfword below still runs first. Skipping the zero fill keeps
                // the helper's values.
                var _cond01 = 1 != 0;
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000002u));
                if (_cond01)
                {
                    goto L0;
                }
            }
            // Register 4 is reloaded because the helper call may have changed it, and the mode is
            // needed again after L0.
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000002u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000000cu, ctx->GetU32(0));
        }

        // Zero fill for the paths that did not run sub_004779A0. Later code reads the words at
        // offsets 0 and 4 as base values.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU32(0));
        L0:
        ctx->SetS32(3, 102);
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19), ctx->GetU64(3));
        // Word 8 encodes the descriptor halfwords at offsets 0 and 4. It is 2 when the first is
        // zero; otherwise it is 3 when the one at offset 4 is nonzero and 1 when it is zero.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
        var _cond0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if ( !_cond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000004u));
            var _cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 3);
            if ( !_cond1)
            {
                ctx->SetS32(2, 1);
            }
        }

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 0x00000008u, ctx->GetU64(2));
        // Word 16 puts the rounded-up count of 64s in register 16, kept to 6 bits, at bit 9, and
        // the low 4 bits of register 22 at bit 15. For example, 640 and 2 give 703>>6 = 10, so
        // 10<<9 | 2<<15 = 70656.
        ctx->SetS32(2, ctx->GetS32(16) + 63);
        ctx->SetU64(3, ctx->GetU64(22) & 15UL);
        ctx->SetS32(2, ctx->GetS32(2) >> 6);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
        ctx->SetU64(2, ctx->GetU64(2) & 63UL);
        ctx->SetU64(3, ctx->GetU64(3) << 15);
        ctx->SetU64(2, ctx->GetU64(2) << 9);
        // The mode is sign-extended into register 5 and compared with 2, 3 and 80 to pick the
        // layout of word 24.
        ctx->SetS32(5, ctx->GetS32(4) >> 16);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        ctx->SetS32(4, 2);
        var _cond2 = !(ctx->GetU64(5) == ctx->GetU64(4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 0x00000010u, ctx->GetU64(3));
        int hi_2, lo_2, hi_203, lo_203;
        long _mult_203;
        if ( !_cond2)
        {
            // Mode 2: a first halfword of exactly 1 takes the path that also checks the halfword
            // at offset 4. Any other value goes to the shorter path after this block.
            ctx->SetS32(2, (int)ctx->GetU32(6) << 16);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) >> 16);
            var _cond3 = !(ctx->GetU64(2) == ctx->GetU64(3));
            // This is the dividend for both mode 2 paths. For positive register 16 the quotient is
            // 1 + floor(2559 / value); for example 3199 / 640 = 4.
            ctx->SetS32(2, ctx->GetS32(16) + 2559);
            if ( !_cond3)
            {
                ctx->SetS32(3, ctx->GetS32(16) + 2559);
                // A zero divisor raises break code 7 through the dispatcher. If execution
                // continues, the division below still defines LO and HI.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }

                // Division rules: a zero divisor gives quotient -1 (1 for a negative dividend) and
                // a remainder equal to the dividend. int.MinValue divided by -1 gives int.MinValue
                // with remainder 0 rather than the .NET overflow exception.
                hi_2 = (int)0; lo_2 = 0;
                if (ctx->GetS32(16) == 0) {
                    lo_2 = ctx->GetS32(3) < 0 ? 1 : -1;
                    hi_2 = (int)ctx->GetU32(3);
                } else if ((uint)ctx->GetS32(3) == 0x80000000U && ctx->GetS32(16) == -1) {
                    lo_2 = unchecked((int)(1 << 31));
                    hi_2 = 0;
                } else {
                    lo_2 = (int)ctx->GetS32(3) / ctx->GetS32(16);
                    hi_2 = (int)ctx->GetS32(3) % ctx->GetS32(16);
                }
                ctx->LO = (ulong)lo_2;
                ctx->HI = (ulong)hi_2;
                // The scratch word at offset 4 plus register 20 plus 50 forms the 12-bit field at
                // bit 12. The word at offset 0 plus 636 is the base of the 12-bit field at bit 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                ctx->SetS32(2, ctx->GetS32(2) + 50);
                ctx->SetS64(5, ctx->GetS64(5) + (long)636);
                ctx->SetU64(2, ctx->GetU64(2) & 4095UL);
                ctx->SetU64(7, ctx->GetU64(2) << 12);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->LO);
                // Register 4 gets the quotient times register 16. For 640 and quotient 4 this is
                // 2560, stored minus one from bit 32 up.
                _mult_203 = (long)ctx->GetS32(3) * (long)ctx->GetS32(16);
                lo_203 = (int)_mult_203; hi_203 = (int)(_mult_203 >> 32);
                ctx->SetS32(4, (int)_mult_203);
                ctx->LO = (ulong)lo_203; ctx->HI = (ulong)hi_203;
                // Register 2 comes from Ps2Mmi.Mult1 on registers 21 and 3 and is added to the
                // base in register 5 before the 12-bit mask.
                Ps2Mmi.Mult1(ctx, 2, 21, 3);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                // The quotient minus one goes at bit 23, so a quotient of 4 contributes 3<<23.
                ctx->SetU64(10, ctx->GetU64(3) << 23);
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                ctx->SetU64(3, ctx->GetU64(4) << 32);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(5));
                var _cond4 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(5) & 4095UL);
                // When the halfword at offset 4 is zero, L1 stores register 18 minus one for bit
                // 44. Otherwise the path below stores twice register 18 minus one.
                if (_cond4)
                {
                    goto L1;
                }

                ctx->SetS32(2, (int)ctx->GetU32(18) << 1);
                ctx->SetU64(3, ctx->GetU64(10) | ctx->GetU64(3));
                // This is a constant-true jump; the decrement below still runs before L2 is
                // reached.
                var _cond5 = 1 != 0;
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                if (_cond5)
                {
                    goto L2;
                }
            }

            // Mode 2 with a first halfword other than 1 divides the dividend already in register
            // 2, 2559 plus register 16.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }

            hi_2 = (int)0; lo_2 = 0;
            if (ctx->GetS32(16) == 0) {
                lo_2 = ctx->GetS32(2) < 0 ? 1 : -1;
                hi_2 = (int)ctx->GetU32(2);
            } else if ((uint)ctx->GetS32(2) == 0x80000000U && ctx->GetS32(16) == -1) {
                lo_2 = unchecked((int)(1 << 31));
                hi_2 = 0;
            } else {
                lo_2 = (int)ctx->GetS32(2) / ctx->GetS32(16);
                hi_2 = (int)ctx->GetS32(2) % ctx->GetS32(16);
            }
            ctx->LO = (ulong)lo_2;
            ctx->HI = (ulong)hi_2;
            // Register 18 minus one goes at bit 44. The word at offset 0 plus 636 and the word at
            // offset 4 plus register 20 plus 25 are the bases finished at L4.
            ctx->SetS32(7, ctx->GetS32(18) + -1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(7, ctx->GetU64(7) << 44);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
            ctx->SetS64(5, ctx->GetS64(5) + (long)636);
            ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
            // This is a constant-true jump to L4, which mode 3 also reaches through L3. The
            // addition of 25 below runs first.
            var _cond01 = 1 != 0;
            ctx->SetS32(3, ctx->GetS32(3) + 25);
            if (_cond01)
            {
                goto L4;
            }
        }

        // Register 2 is compared as 3 and then reloaded with 80 before the branch, so L5 finds 80
        // ready for its own test.
        ctx->SetS32(2, 3);
        var _cond6 = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, 80);
        if (_cond6)
        {
            goto L5;
        }

        // Mode 3 repeats the mode 2 structure. It uses base offsets 72 and 656 for a first
        // halfword of 1, and offsets 656 and 36 at L3 otherwise.
        ctx->SetS32(2, (int)ctx->GetU32(6) << 16);
        ctx->SetS32(3, 1);
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        var _cond7 = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32(2, ctx->GetS32(16) + 2559);
        if (_cond7)
        {
            goto L3;
        }

        ctx->SetS32(3, ctx->GetS32(16) + 2559);
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }

        hi_2 = (int)0; lo_2 = 0;
        if (ctx->GetS32(16) == 0) {
            lo_2 = ctx->GetS32(3) < 0 ? 1 : -1;
            hi_2 = (int)ctx->GetU32(3);
        } else if ((uint)ctx->GetS32(3) == 0x80000000U && ctx->GetS32(16) == -1) {
            lo_2 = unchecked((int)(1 << 31));
            hi_2 = 0;
        } else {
            lo_2 = (int)ctx->GetS32(3) / ctx->GetS32(16);
            hi_2 = (int)ctx->GetS32(3) % ctx->GetS32(16);
        }
        ctx->LO = (ulong)lo_2;
        ctx->HI = (ulong)hi_2;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0x00000004u));
        ctx->SetS32(2, ctx->GetS32(2) + 72);
        ctx->SetS64(5, ctx->GetS64(5) + (long)656);
        ctx->SetU64(2, ctx->GetU64(2) & 4095UL);
        ctx->SetU64(7, ctx->GetU64(2) << 12);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->LO);
        _mult_203 = (long)ctx->GetS32(3) * (long)ctx->GetS32(16);
        lo_203 = (int)_mult_203; hi_203 = (int)(_mult_203 >> 32);
        ctx->SetS32(4, (int)_mult_203);
        ctx->LO = (ulong)lo_203; ctx->HI = (ulong)hi_203;
        Ps2Mmi.Mult1(ctx, 2, 21, 3);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        ctx->SetU64(10, ctx->GetU64(3) << 23);
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        ctx->SetU64(3, ctx->GetU64(4) << 32);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(5));
        var _cond8 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(5) & 4095UL);
        // A nonzero halfword at offset 4 doubles register 18 before subtracting one, as in mode 2;
        // a zero halfword falls into L1.
        if ( !_cond8)
        {
            ctx->SetS32(2, (int)ctx->GetU32(18) << 1);
            ctx->SetU64(3, ctx->GetU64(10) | ctx->GetU64(3));
            var _cond9 = 1 != 0;
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if (_cond9)
            {
                goto L2;
            }
        }

        // This is the shared tail for modes 2 and 3 when the first halfword is 1. Register 2
        // carries the bit-44 value, and register 3 carries the bit-23 and bit-32 fields.
        L1:
        ctx->SetS32(2, ctx->GetS32(18) + -1);
        ctx->SetU64(3, ctx->GetU64(10) | ctx->GetU64(3));
        // Word 24 is assembled by OR: register 5 at bit 0, register 7 from bit 12, and the bit-44
        // value shifted here.
        L2:
        ctx->SetU64(2, ctx->GetU64(2) << 44);
        ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(7));
        var _cond10 = 1 != 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 0x00000018u, ctx->GetU64(2));
        if (_cond10)
        {
            goto L6;
        }

        // Mode 3 with a first halfword other than 1; register 2 still holds 2559 plus register 16
        // as the dividend.
        L3:
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }

        hi_2 = (int)0; lo_2 = 0;
        if (ctx->GetS32(16) == 0) {
            lo_2 = ctx->GetS32(2) < 0 ? 1 : -1;
            hi_2 = (int)ctx->GetU32(2);
        } else if ((uint)ctx->GetS32(2) == 0x80000000U && ctx->GetS32(16) == -1) {
            lo_2 = unchecked((int)(1 << 31));
            hi_2 = 0;
        } else {
            lo_2 = (int)ctx->GetS32(2) / ctx->GetS32(16);
            hi_2 = (int)ctx->GetS32(2) % ctx->GetS32(16);
        }
        ctx->LO = (ulong)lo_2;
        ctx->HI = (ulong)hi_2;
        ctx->SetS32(7, ctx->GetS32(18) + -1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(7, ctx->GetU64(7) << 44);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
        ctx->SetS64(5, ctx->GetS64(5) + (long)656);
        ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
        ctx->SetS32(3, ctx->GetS32(3) + 36);
        // This is the shared tail for the other-than-1 paths. The product of register 21 and the
        // quotient is added to the bit-0 base. Register 4, set by Ps2Mmi.Mult1 from the quotient
        // and register 16, gives the bit-32 field plus one.
        L4:
        ctx->SetU64(3, ctx->GetU64(3) & 4095UL);
        ctx->SetU64(3, ctx->GetU64(3) << 12);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->LO);
        _mult_203 = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
        lo_203 = (int)_mult_203; hi_203 = (int)(_mult_203 >> 32);
        ctx->SetS32(6, (int)_mult_203);
        ctx->LO = (ulong)lo_203; ctx->HI = (ulong)hi_203;
        Ps2Mmi.Mult1(ctx, 4, 2, 16);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(5));
        ctx->SetU64(2, ctx->GetU64(2) << 23);
        ctx->SetU64(5, ctx->GetU64(5) & 4095UL);
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(7));
        ctx->SetU64(4, ctx->GetU64(4) << 32);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        var _cond11 = 1 != 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 0x00000018u, ctx->GetU64(2));
        if (_cond11)
        {
            goto L6;
        }

        L5:
        var _cond12 = !(ctx->GetU64(5) == ctx->GetU64(2));
        // Register 4 is preset to 5308416 for the fallback call; mode 80 overwrites it.
        ctx->SetS32(4, 5308416);
        if ( !_cond12)
        {
            // Mode 80 halves 720 minus register 16, rounding toward zero by adding the sign bit
            // before the shift, and then doubles it. The result is an even offset: a register 16
            // of 640 gives 80, and 641 gives 78.
            ctx->SetS32(2, 720);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
            ctx->SetS32(6, (int)ctx->GetU32(21) << 1);
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000004u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // The bit-0 field is the word at offset 0 plus that offset plus twice register 21 plus
            // 232, masked to 12 bits. The bit-12 field is the word at offset 4 plus register 20
            // plus 35.
            ctx->SetS64(7, ctx->GetS64(6) + (long)232);
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(6, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(5));
            ctx->SetS32(3, ctx->GetS32(18) + -1);
            ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(7));
            // Twice register 16 minus one goes at bit 32, and register 18 minus one goes at bit
            // 44.
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            ctx->SetU64(3, ctx->GetU64(3) << 44);
            ctx->SetU64(6, ctx->GetU64(6) << 32);
            ctx->SetU64(5, ctx->GetU64(5) & 4095UL);
            ctx->SetS32(4, ctx->GetS32(4) + 35);
            // 8388608 is 1<<23, the bit that a quotient of 2 sets in the other layouts.
            ctx->SetS32(2, 8388608);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(6));
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(4) & 4095UL);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5));
            ctx->SetU64(4, ctx->GetU64(4) << 12);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            var _cond13 = 1 != 0;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 0x00000018u, ctx->GetU64(3));
            if (_cond13)
            {
                goto L6;
            }
        }

        // Modes other than 2, 3 and 80 pass 5308416 - 28872 = 5279544 in register 4 to
        // sub_00484B68. They continue to L6 without writing word 24.
        ctx->SetU64(31, 0x00477cf8u);
        ctx->SetS32(4, ctx->GetS32(4) + -28872);
        sub_00484B68(ctx, ram);
        // Word 32 is zeroed on every path. The saved registers are then restored from the same
        // frame offsets used on entry.
        L6:
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 0x00000020u, ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000080u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000070u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000060u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000050u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000040u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000030u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010u));
        // Releasing the frame must come after the restores, because they address it through
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Control returns through the dispatcher to the address just restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
