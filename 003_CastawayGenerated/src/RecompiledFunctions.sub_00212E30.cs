/*
 * Computes a float in F0 from the records addressed by r4 and r5, using the integer pair each
 * holds at offsets 196 and 200. It sums the squared differences of the pairs, scales the sum and
 * refines it into F25. If F25 is below the word at 4784128+10292, F25 is the result. Otherwise it
 * steps from the first record's pair toward the second's, turns each point into a cell, tests a
 * byte per cell and adds amounts read from memory into F22, returning F25 + F22. Saved registers
 * go into a 224-byte frame and come back from the same slots before OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>0x00212E30</summary>
    public static void sub_00212E30(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, including the frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x00212E30u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 224);
        uint sp = ctx->GetU32(29);
        // r16 and r6 keep copies of the incoming r4 and r5, so those argument registers can be
        // reused.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, sp + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, sp + 144u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Vector registers 18 to 23 go to sp+128 down to sp+48 in 16-byte steps; the restore loop
        // reads back from the same slots.
        for (int reg = 18; reg <= 23; reg++)
            Ps2Memory.Write128(ctx, ram, sp + (uint)(128 - (reg - 18) * 16), ctx->GetVec(reg));
        Ps2Memory.Write64(ctx, ram, sp + 32u, ctx->GetU64(31));
        // FPU registers 20 to 25 are stored 8 bytes apart at sp+176 to sp+216, so their slots stay
        // clear of the vector slots.
        for (int reg = 25; reg >= 20; reg--)
            Ps2Memory.Write32(ctx, ram, sp + (uint)(176 + (reg - 20) * 8), ctx->GetFpuBits(reg));

        ctx->SetS32(1, 998244352);
        // F1 takes the constant's bit pattern unchanged, with no int-to-float conversion; it is
        // the scale applied to the summed squares.
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 196u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 200u));

        // Worked example: pairs (10,20) and (7,16) give dx = 3 and dy = 4, so r2 becomes 9, then 9
        // + 16 = 25, and F4 = 25 * F1.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        long squareX = (long)ctx->GetS32(2) * ctx->GetS32(2);
        // LO and HI get the low and high halves of the 64-bit product, but only the low 32 bits go
        // on into r2, so a very large difference wraps.
        ctx->LO = (ulong)(int)squareX;
        ctx->HI = (ulong)(int)(squareX >> 32);
        ctx->SetS32(2, (int)squareX);
        // F2 is loaded with zero bits from r0, giving the zero that the comparison and the default
        // F25 use.
        ctx->SetFpuBits(2, ctx->GetU32(0));

        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
        long squareY = (long)ctx->GetS32(3) * ctx->GetS32(3);
        ctx->LO = (ulong)(int)squareY;
        ctx->HI = (ulong)(int)(squareY >> 32);
        ctx->SetS32(3, (int)squareY);

        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[2]);
        bool notPositive = ctx->Cop1Condition;
        // F25 starts as zero, so a scaled sum that is zero or negative leaves the distance at
        // zero.
        ctx->SetFpuBits(25, ctx->GetFpuBits(2));

        if (!notPositive) {
            ctx->SetS32(1, 1028390912);
            // The OR fills the low 16 bits of r1 under the upper half set just before, building
            // one float bit pattern in two steps.
            ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // Starting from the estimate F4*F0 + F2, two rounds of x = (x + F4/x) * F3 refine the
            // value, and the second round's result lands in F25.
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Div(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Div(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[25] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        }

        ctx->SetS32(2, 4784128);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10292u));
        // When F25 is below the threshold, the walk is skipped and F0 returns F25 as it is.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[25], ctx->F[0]);
        bool tooClose = ctx->Cop1Condition;
        ctx->SetFpuBits(0, ctx->GetFpuBits(25));

        if (!tooClose) {
            // The left/right pair copies the eight bytes at r6+196..203, the second record's two
            // words, to sp+0..7 whatever their alignment. Later code reads them there as the
            // target pair.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 203u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 196u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            ctx->SetS32(5, 29);
            ctx->SetU64(31, 2174796ul);
            // r21 = 0 sets the stop test to the first coordinate; the equal-first-coordinate case
            // below changes it to 1.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00215868(ctx, ram);

            // F22 starts at zero and collects the per-cell amounts.
            ctx->SetFpuBits(22, ctx->GetU32(0));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->SetS32(4, 4784128);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            ctx->SetS32(5, 5308416);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(3, ctx->GetU32(6));
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            // r22 keeps a halfword read at the address that sub_00215868 returned in r2. It is
            // compared with each sub_001E4540 result in the loop.
            ctx->SetZ32(22, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(7) - ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(9) - ctx->GetS32(8));
            ctx->SetFpuBits(0, ctx->GetU32(3));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10296u));
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) - 22880u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            // Each step is the difference times F2, divided by the distance in F25; F25 is not
            // zero here, because the threshold test passed.
            ctx->F[24] = Ps2Float.Div(ctx->F[0], ctx->F[25]);
            ctx->F[23] = Ps2Float.Div(ctx->F[1], ctx->F[25]);
            ctx->F[21] = Ps2Float.Add(ctx->F[3], ctx->F[24]);
            bool sameX = ctx->GetU64(6) == ctx->GetU64(7);
            ctx->F[20] = Ps2Float.Add(ctx->F[4], ctx->F[23]);

            // If both first coordinates match, moving along them cannot end the walk, so r21 = 1
            // switches the stop test to the second coordinate. r19 records whether that coordinate
            // increases.
            if (sameX) {
                ctx->SetU64(19, (ulong)(ctx->GetS64(8) < ctx->GetS64(9) ? 1 : 0));
                ctx->SetS32(21, 1);
            } else {
                ctx->SetU64(19, (ulong)(ctx->GetS64(6) < ctx->GetS64(7) ? 1 : 0));
            }

            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(23, 1);
            do {
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[21]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
                ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                // The arithmetic shift by 4 divides by 16 rounding down, e.g. 37 -> 2 and -1 ->
                // -1.
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(4, ctx->GetS32(4) >> 4);
                // Shifting left then right by 24 sign-extends the low byte; it matches the full
                // value only for -128..127, so a cell outside that range is stored as 0 at sp+16.
                ctx->SetS32(3, (int)ctx->GetU32(2) << 24);
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(2));
                bool cellXFits = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(4));
                if (!cellXFits)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 16u, (byte)ctx->GetU32(0));

                // The stored byte is read back sign-extended and checked the same way for the
                // second cell coordinate at sp+17.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17u));
                if (ctx->GetU64(2) != ctx->GetU64(4))
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(0));

                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u, (byte)ctx->GetU32(23));
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 2175036ul);
                // r17 is read before the two calls and used after them to find the table base at
                // r17+12.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u));
                sub_00248DB8(ctx, ram);
                // The first call's result is kept in r16 because the second call overwrites r2.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2175048ul);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_00248DC0(ctx, ram);

                // Lookup: word = table[4 * first result], then the byte at word + second result;
                // bit 16 (0x10) chooses which branch runs.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4784128);

                if (!flagClear) {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10284u));
                    ctx->F[22] = Ps2Float.Add(ctx->F[22], ctx->F[0]);
                } else {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 2175104ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 16);
                    // When the bit is clear, sub_001E4540 gets r20 and the cell bytes at sp+16,
                    // and the amount at +10288 is added only when its result differs from r22.
                    sub_001E4540(ctx, ram);
                    bool sameValue = ctx->GetU64(2) == ctx->GetU64(22);
                    ctx->SetS32(2, 4784128);
                    if (!sameValue) {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10288u));
                        ctx->F[22] = Ps2Float.Add(ctx->F[22], ctx->F[0]);
                    }
                }

                // Both coordinates move by one step before the stop test, so each pass of the
                // do-while checks at least one cell.
                ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[24]);
                bool stepAlongX = ctx->GetU64(21) == ctx->GetU64(0);
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[23]);

                if (!stepAlongX) {
                    bool descending = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    // The walk stops once the moving coordinate passes the target in the direction
                    // r19 gives. Example: from 0 toward 32, with r19 = 1, it stops when 32 < F21.
                    if (!descending)
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    else
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                } else {
                    bool descending = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    if (!descending)
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                    else
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                }

                if (ctx->Cop1Condition)
                    ctx->SetS32(18, 1);
            } while (ctx->GetU64(18) == ctx->GetU64(0));

            // Result in F0 is the distance plus the accumulated per-cell amounts.
            ctx->F[0] = Ps2Float.Add(ctx->F[25], ctx->F[22]);
        }

        sp = ctx->GetU32(29);
        // Registers are restored from the slots used at entry, before the frame is released and
        // control goes to OnReturn with the saved r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, sp + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, sp + 144u));
        for (int reg = 18; reg <= 23; reg++)
            ctx->SetVec(reg, Ps2Memory.Read128(ctx, ram, sp + (uint)(128 - (reg - 18) * 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, sp + 32u));
        for (int reg = 25; reg >= 20; reg--)
            ctx->SetFpuBits(reg, Ps2Memory.Read32(ctx, ram, sp + (uint)(176 + (reg - 20) * 8)));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
