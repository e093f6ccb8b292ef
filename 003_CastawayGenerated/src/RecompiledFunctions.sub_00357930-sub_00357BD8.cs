/*
 * Two routines take 64-bit values in registers 4 and 5, spill them to the stack, and call
 * sub_00357590 twice to expand each into a record: a class word at +0, a sign at +4, an exponent
 * at +8 and a 64-bit fraction at +0x10. sub_00357930 combines the two fractions as a 128-bit
 * product, and sub_00357BD8 combines them by restoring long division. Each then normalizes the
 * result and applies the same tie rounding to the bits it keeps. Class words below 2, equal to 2
 * or equal to 4 skip the arithmetic: an input record is returned, sometimes with its sign or
 * fields rewritten, or a fixed record at 0x530000 − 0x6AE8 is used. Every path ends at L_Pack,
 * which hands the chosen record pointer in register 4 to sub_00357460, restores the saved
 * registers and passes register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Frame layout: the first operand's record is at sp+0 and the second at sp+0x20 (kept in
    /// register 16). The result record is built at sp+0x40 (register 23), the raw arguments sit at
    /// sp+0x60 and sp+0x68, and registers 16–23 and 31 are saved from sp+0x70 to sp+0xF0.
    /// </summary>
    public static void sub_00357930(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00357930u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x100);
        // Both raw arguments are stored in the frame so that sub_00357590 can read each one
        // through the pointer in register 4, while register 5 names the record to fill.
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x60u), ctx->GetU64(4));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x68u), ctx->GetU64(5));
        ctx->SetS32(4, ctx->GetS32(29) + 0x60);
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0xe0u), ctx->GetU64(23));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x70u), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0xf0u), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0xd0u), ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0xc0u), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0xb0u), ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0xa0u), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x90u), ctx->GetU64(18));
        // Before each call, register 31 is loaded with the address that follows the call, which is
        // the value the callee hands back through OnReturn.
        ctx->SetU64(31, 0x0035796cu);
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x80u), ctx->GetU64(17));
        RecompiledFunctions.sub_00357590(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 0x20);
        ctx->SetS32(4, ctx->GetS32(29) + 0x68);
        ctx->SetU64(31, 0x0035797cu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00357590(ctx, ram);
        // The first operand's class is tested before the second's, so if both are below 2 the
        // first record is the one returned.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0u)));
        ctx->SetU64(2, ctx->GetU64(4) < 2 ? 1UL : 0UL);
        bool firstIsNan = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 23 points at the result record. Only the multiply path uses it, writing the
        // fixed class 3 through it.
        ctx->SetS32(23, ctx->GetS32(29) + 0x40);
        if (firstIsNan)
        {
            goto L_ReturnFirst;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x20u)));
        ctx->SetU64(2, ctx->GetU64(3) < 2 ? 1UL : 0UL);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x24u)));
            goto L_ReturnSecond;
        }
        // When the first operand is class 4: if the second is class 2 the fixed record is
        // returned, otherwise the first record with the combined sign.
        ctx->SetU64(2, ctx->GetU64(4) ^ 4);
        bool firstNotInf = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) ^ 4);
        if (!firstNotInf)
        {
            ctx->SetU64(2, ctx->GetU64(3) ^ 2);
            bool secondIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x4u)));
            if (secondIsZero)
            {
                goto L_ReturnNan;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            goto L_SetFirstSign;
        }
        // From here the first operand is not class 4. A class-4 second operand returns the second
        // record, unless the first is class 2, which falls through to the fixed record.
        bool secondNotInf = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(4) ^ 2);
        if (secondNotInf)
        {
            goto L_CheckZero;
        }
        bool firstNotZeroForInf = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x24u)));
        if (firstNotZeroForInf)
        {
            goto L_ReturnSecond;
        }
    // Register 4 is pointed at the fixed address 0x530000 − 0x6AE8 instead of either stack record,
    // so packing reads that record.
    L_ReturnNan:
        ctx->SetS32(2, 0x530000);
        ctx->SetS32(4, ctx->GetS32(2) + -0x6ae8);
        goto L_Pack;
    // From here neither operand is class 4. A class-2 first operand returns the first record.
    L_CheckZero:
        bool firstNotZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) ^ 2);
        if (firstNotZero)
        {
            goto L_CheckSecondZero;
        }
    L_ReturnFirst:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x4u)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    // The result sign is the XOR of both signs, collapsed to 0 or 1 by the unsigned 0 < x test:
    // signs 1 and 1 give 0, and signs 0 and 1 give 1. Only the stack copy of the first record is
    // overwritten.
    L_SetFirstSign:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x24u)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x4u), (uint)(ctx->GetU64(2)));
        goto L_Pack;
    L_CheckSecondZero:
        bool secondNotZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x10u)));
        if (secondNotZero)
        {
            goto L_Multiply;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x24u)));
    // Same sign rule, but written into the second record's sign at +0x24 before that record is
    // packed.
    L_ReturnSecond:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x4u)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x24u), (uint)(ctx->GetU64(2)));
        goto L_Pack;
    // Each 64-bit fraction is split into a low half (masked with register 22) and a high half
    // (shifted right by 32), so that four 32-by-32 partial products can be formed.
    L_Multiply:
        ctx->SetS32(22, -0x10000);
        ctx->SetU64(22, (ctx->GetU64(22) >> 32));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x30u)));
        ctx->SetU64(16, (ctx->GetU64(19) & ctx->GetU64(22)));
        ctx->SetU64(21, (ctx->GetU64(18) & ctx->GetU64(22)));
        ctx->SetU64(19, (ctx->GetU64(19) >> 32));
        ctx->SetU64(18, (ctx->GetU64(18) >> 32));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00357a48u);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // The four calls pair low2·low1, high2·low1, low2·high1 and high2·high1. Their results are
        // then summed like the partial products of a 64-by-64-bit product.
        RecompiledFunctions.sub_003595F8(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00357a58u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        RecompiledFunctions.sub_003595F8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00357a68u);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        RecompiledFunctions.sub_003595F8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00357a78u);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        RecompiledFunctions.sub_003595F8(ctx, ram);
        // The two middle products are added, and the unsigned compare catches a wrap; that carry
        // is moved up 32 bits before it joins the high word. The low word is the low product plus
        // (middle << 32), and its own carry goes into register 20.
        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(16));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x8u)));
        ctx->SetU64(4, ctx->GetU64(16) << 32);
        ctx->SetU64(17, ctx->GetU64(16) < ctx->GetU64(17) ? 1UL : 0UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(4));
        ctx->SetU64(16, ctx->GetU64(16) >> 32);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x28u)));
        ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(22));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x4u)));
        ctx->SetU64(17, ctx->GetU64(17) << 32);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x24u)));
        ctx->SetU64(20, ctx->GetU64(4) < ctx->GetU64(20) ? 1UL : 0UL);
        ctx->SetU64(16, ctx->GetU64(16) + ctx->GetU64(2));
        // The result exponent is the sum of both exponents plus 4. The normalization loops below
        // then adjust it by one for each shift.
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
        ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
        ctx->SetU64(17, ctx->GetU64(17) | ctx->GetU64(20));
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        ctx->SetU64(17, ctx->GetU64(17) + ctx->GetU64(16));
        ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL);
        // The bound is -1 shifted right by 3. While the high word exceeds it, the loop shifts the
        // 128-bit value right one bit and raises the exponent by one; for example, a high word two
        // bits above the bound takes two passes and adds 2.
        ctx->SetS32(2, -1);
        ctx->SetU64(2, ctx->GetU64(2) >> 3);
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x44u), (uint)(ctx->GetU64(3)));
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(17) ? 1UL : 0UL);
        bool fitsRange = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x48u), (uint)(ctx->GetU64(5)));
        if (!fitsRange)
        {
            ctx->SetU64(6, ctx->GetU64(0) | 0x8000u);
            ctx->SetU64(6, ctx->GetU64(6) << 48);
            ctx->SetS32(3, -1);
            ctx->SetU64(3, ctx->GetU64(3) >> 3);
            ctx->SetU64(2, ctx->GetU64(17) & 1);
            bool tooLarge;
            do
            {
                // The shift pair sign-extends the low 32 bits of register 2. Here register 2 only
                // holds the bit about to leave the high word, so it is 0 or 1.
                ctx->SetU64(2, ctx->GetU64(2) << 32);
                ctx->SetS64(2, ctx->GetS64(2) >> 32);
                bool lowBitClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                // The low word is shifted, with bit 63 set, only when the departing high bit is 1.
                // When that bit is 0 the low word is left unchanged.
                if (!lowBitClear)
                {
                    ctx->SetU64(4, ctx->GetU64(4) >> 1);
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(6));
                }
                ctx->SetU64(17, ctx->GetU64(17) >> 1);
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(17) ? 1UL : 0UL);
                tooLarge = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(17) & 1);
            } while (tooLarge);
            Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x48u), (uint)(ctx->GetU64(5)));
        }
        // A second bound is -1 shifted right by 4. A high word at or below it is shifted left,
        // pulling in the top bit of the low word each step and lowering the exponent. Doubling a
        // value at or below this bound stays within the first bound, so the high word ends above
        // this bound and at most the first one.
        ctx->SetS32(2, -1);
        ctx->SetU64(2, ctx->GetU64(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(17) ? 1UL : 0UL);
        bool normalized = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(17) & 255);
        if (!normalized)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x48u)));
            ctx->SetU64(8, ctx->GetU64(0) | 0x8000u);
            ctx->SetU64(8, ctx->GetU64(8) << 48);
            ctx->SetS32(7, 1);
            ctx->SetS32(6, -1);
            ctx->SetU64(6, ctx->GetU64(6) >> 4);
            bool tooSmall;
            do
            {
                ctx->SetU64(17, ctx->GetU64(17) << 1);
                ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(8));
                ctx->SetU64(2, ctx->GetU64(17) | ctx->GetU64(7));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetU64(17, ctx->GetU64(2));
                }
                ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(17) ? 1UL : 0UL);
                tooSmall = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(4) << 1);
            } while (tooSmall);
            Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x48u), (uint)(ctx->GetU64(5)));
            ctx->SetU64(3, ctx->GetU64(17) & 255);
        }
        // Only a low byte of exactly 0x80 is adjusted. In that case 128 is added if bit 8 is set
        // or if any bit remains in the low word; for example, low byte 0x80 with bit 8 clear and a
        // zero low word leaves the fraction unchanged. Any other low byte is stored as it is.
        ctx->SetS32(2, 128);
        if ((ctx->GetU64(3) != ctx->GetU64(2)))
        {
            Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x50u), (ulong)(ctx->GetU64(17)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(17) & 256);
            bool oddMantissa = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS64(2, ctx->GetS64(17) + 128);
            if (oddMantissa)
            {
                ctx->SetS64(17, ctx->GetS64(17) + 128);
            }
            else if (ctx->GetU64(4) != 0)
            {
                ctx->SetU64(17, ctx->GetU64(2));
            }
            Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x50u), (ulong)(ctx->GetU64(17)));
        }
        // The result record's class is set to 3, and register 4 is pointed at that record for
        // packing.
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(23) + 0u), (uint)(ctx->GetU64(2)));
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
    // On every path that reaches here, register 4 already names the record to pack: an input
    // record, the fixed address or the result record.
    L_Pack:
        ctx->SetU64(31, 0x00357bacu);
        RecompiledFunctions.sub_00357460(ctx, ram);
        // Registers are restored from the same offsets used by the saves in the prologue, and the
        // frame is released only after all reads from it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0xf0u)));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0xe0u)));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0xd0u)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0xc0u)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0xb0u)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0xa0u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x90u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x80u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x70u)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x100);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Frame layout: the first record is at sp+0 and the second at sp+0x20 (register 16). The raw
    /// arguments sit at sp+0x40 and sp+0x48, register 16 is saved at sp+0x50 and register 31 at
    /// sp+0x60. The quotient is written into the first record, so there is no separate result
    /// record.
    /// </summary>
    public static void sub_00357BD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00357bd8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x70);
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x40u), ctx->GetU64(4));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x48u), ctx->GetU64(5));
        ctx->SetS32(4, ctx->GetS32(29) + 0x40);
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x50u), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x60u), ctx->GetU64(31));
        ctx->SetU64(31, 0x00357bf8u);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        RecompiledFunctions.sub_00357590(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 0x20);
        ctx->SetS32(4, ctx->GetS32(29) + 0x48);
        ctx->SetU64(31, 0x00357c08u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_00357590(ctx, ram);
        // As in sub_00357930, a first-operand class below 2 wins, then a second-operand class
        // below 2. Register 4 is set to the record to return before each branch.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0u)));
        ctx->SetU64(2, ctx->GetU64(7) < 2 ? 1UL : 0UL);
        bool firstIsNan = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 5 keeps pointing at the first record to the end, and the quotient is stored
        // through it.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (firstIsNan)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            goto L_Pack;
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x20u)));
        ctx->SetU64(2, ctx->GetU64(6) < 2 ? 1UL : 0UL);
        bool secondIsNan = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (secondIsNan)
        {
            goto L_Pack;
        }
        // The XOR of the signs is written into the first record without collapsing it to 0 or 1,
        // unlike in sub_00357930.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x4u)));
        ctx->SetU64(4, ctx->GetU64(7) ^ 4);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x24u)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        bool firstIsInf = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x4u), (uint)(ctx->GetU64(2)));
        if (!firstIsInf)
        {
            ctx->SetU64(2, ctx->GetU64(7) ^ 2);
            bool firstNotZero = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(6) ^ 4);
            if (firstNotZero)
            {
                goto L_CheckSecond;
            }
        }
        // This point is reached when the first class is 4 or 2. Differing classes return the first
        // record. Equal classes, both 4 or both 2, take the fixed record at 0x530000 − 0x6AE8.
        bool classesDiffer = ctx->GetU64(7) != ctx->GetU64(6);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (classesDiffer)
        {
            goto L_Pack;
        }
        ctx->SetS32(2, 0x530000);
        ctx->SetS32(4, ctx->GetS32(2) + -0x6ae8);
        goto L_Pack;
    // A class-4 second operand clears the first record's fraction and exponent, then returns that
    // record with its class as read.
    L_CheckSecond:
        bool secondNotInf = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(6) ^ 2);
        if (!secondNotInf)
        {
            Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x10u), ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x8u), ctx->GetU32(0));
            goto L_Pack;
        }
        bool secondNotZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x8u)));
        // A class-2 second operand changes the first record's class to 4 and returns it with the
        // XOR sign.
        if (!secondNotZero)
        {
            ctx->SetS32(2, 4);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x0u), (uint)(ctx->GetU64(2)));
            goto L_Pack;
        }
        // The exponent starts as the difference of the two exponents. If the first fraction is
        // smaller than the second, it is doubled and the exponent is lowered by 1 before division
        // starts.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(29) + 0x28u)));
        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x10u)));
        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x30u)));
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetU64(6, ctx->GetU64(4) < ctx->GetU64(8) ? 1UL : 0UL);
        bool notSmaller = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x8u), (uint)(ctx->GetU64(2)));
        if (!notSmaller)
        {
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(4, ctx->GetU64(4) << 1);
            Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29) + 0x8u), (uint)(ctx->GetU64(2)));
            ctx->SetU64(6, ctx->GetU64(4) < ctx->GetU64(8) ? 1UL : 0UL);
        }
        // 0x8000 << 45 is bit 60, the first quotient bit. It moves right once per pass, so the
        // loop produces 61 quotient bits.
        ctx->SetU64(2, ctx->GetU64(0) | 0x8000u);
        ctx->SetU64(2, ctx->GetU64(2) << 45);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // Restoring long division: when the remainder is at least the divisor, the current bit is
        // set in the quotient and the divisor is subtracted; the remainder is doubled on every
        // pass. For example, equal fractions set bit 60 on the first pass, leave a remainder of 0
        // and give a quotient of exactly 1 << 60.
        while (true)
        {
            if ((ctx->GetU64(6) != ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(2) >> 1);
            }
            else
            {
                ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(4) - ctx->GetU64(8));
                ctx->SetU64(2, ctx->GetU64(2) >> 1);
            }
            bool moreBits = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(4) << 1);
            if (!moreBits)
            {
                break;
            }
            ctx->SetU64(6, ctx->GetU64(4) < ctx->GetU64(8) ? 1UL : 0UL);
        }
        // Same tie rounding as in sub_00357930. When bit 8 is clear, the leftover remainder in
        // register 4 decides the tie.
        ctx->SetU64(3, ctx->GetU64(7) & 255);
        ctx->SetS32(2, 128);
        if ((ctx->GetU64(3) != ctx->GetU64(2)))
        {
            Ps2Memory.Write64(ctx, ram,(ctx->GetU32(5) + 0x10u), (ulong)(ctx->GetU64(7)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(7) & 256);
            bool oddMantissa = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS64(2, ctx->GetS64(7) + 128);
            if (oddMantissa)
            {
                ctx->SetS64(7, ctx->GetS64(7) + 128);
            }
            else if (ctx->GetU64(4) != 0)
            {
                ctx->SetU64(7, ctx->GetU64(2));
            }
            Ps2Memory.Write64(ctx, ram,(ctx->GetU32(5) + 0x10u), (ulong)(ctx->GetU64(7)));
        }
        // The first record, now holding the sign, exponent and quotient, is the one that gets
        // packed.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
    // Registers 31 and 16 are restored from the frame before the frame is released.
    L_Pack:
        ctx->SetU64(31, 0x00357d30u);
        RecompiledFunctions.sub_00357460(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x60u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0x50u)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x70);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
