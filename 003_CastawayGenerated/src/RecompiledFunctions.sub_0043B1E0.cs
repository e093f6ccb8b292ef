/*
 * Scans a three-level table of 6-byte records, each holding three signed 16-bit components, and
 * keeps the smallest and largest scaled float value of each component. The structure address
 * arrives in register 4 and is copied to register 5. Counts at offsets 132, 136 and 140 bound the
 * nested indices i, j and k, which each run from 1 to count minus 2, so the first and last entry
 * of every level is skipped. The first record visited seeds the minima at 168–176 and the maxima
 * at 180–188, and every later record only updates them. After the loops, a fixed constant divided
 * by each max-minus-min extent is stored at 192–200, the saved registers 16–18 are restored, and
 * control returns through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_0043B1E0(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the routine exits before touching the stack, so there
        // is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x43B1E0, ctx, ram)) return;
        // Reserves 48 bytes of guest stack, through register 29, to hold registers 16–18 as
        // 128-bit values at offsets 32, 16 and 0; they are read back near the end, before the
        // matching +48.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Adding register 0, the MIPS zero register, is how the code copies a value: register 5
        // holds the structure base for the rest of the routine, while register 4 is reused as
        // scratch.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 12 is the outer index i and starts at 1, not 0.
        ctx->SetU32(12, 1u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(18));
        // The count at +132, minus 1, becomes the exclusive upper bound for i. For example, a
        // count of 4 gives a bound of 3, so i takes the values 1 and 2.
        ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 132u));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        // Set-less-than yields 1 only when 1 < count-1, that is, when the count is at least 3;
        // otherwise all three loops are skipped.
        ctx->SetU64(2, (ulong)((ctx->GetS64(12) < ctx->GetS64(3)) ? 1u : 0u));
        {
            bool condition = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU32(14, 1u);
            if (!condition)
            {
                // Only taken when the i range is non-empty. Register 18 holds the i bound and
                // register 17 the j bound (count at +136 minus 1), both read once here.
                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 136u));
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(2) + -1);
                // Register 10 is the middle index j, starting at 1.
                ctx->SetU32(10, 1u);
                while (true)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetS64(10) < ctx->GetS64(17)) ? 1u : 0u));
                    {
                        bool innerCondition = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(12) + 1);
                        if (!innerCondition)
                        {
                            ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                            ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 136u));
                            ctx->SetS32(25, ctx->GetS32(2) + -1);
                            ctx->SetS32(24, ctx->GetS32(3) + -1);
                            // Register 11 is the inner index k, starting at 1.
                            ctx->SetU32(11, 1u);
                            while (true)
                            {
                                ctx->SetU64(2, (ulong)((ctx->GetS64(11) < ctx->GetS64(25)) ? 1u : 0u));
                                {
                                    bool innermostCondition = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(15, ctx->GetS32(10) + 1);
                                    if (!innermostCondition)
                                    {
                                        ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                                        // Registers 9 and 8 turn i and j into byte offsets into
                                        // word-sized pointer tables (index × 4).
                                        ctx->SetS32(9, (System.Int32)(ctx->GetU32(12) << 2));
                                        ctx->SetS32(1, 964689920);
                                        // Puts the raw bits of a fixed scale constant into F3,
                                        // without conversion. Every component read in the seeding
                                        // path is multiplied by it.
                                        ctx->SetFpuBits(3, ctx->GetU32(1));
                                        ctx->SetS32(8, (System.Int32)(ctx->GetU32(10) << 2));
                                        ctx->SetS32(13, ctx->GetS32(2) + -1);
                                        // Register 7 is the byte offset of record k in 6-byte
                                        // steps. It starts at 6 for k = 1 and grows by 6 per k, so
                                        // k = 3 gives 18.
                                        ctx->SetS32(7, 6);
                                        while (true)
                                        {
                                            bool seeded = false;
                                            if (ctx->GetU64(14) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
                                            }
                                            else
                                            {
                                                // Seeding path, run once for the first record
                                                // visited. It clears the flag first, so every later
                                                // record takes the compare path.
                                                ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
                                                ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));
                                                // Pointer chase: P = word at +148, A = word at P, B
                                                // = word at A + 4i, C = word at B + 4j, and the
                                                // component is the halfword at C + 6k. For i=1, j=2,
                                                // k=1 it reads A+4, then B+8, then C+6.
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                // The halfword is sign-extended to 32 bits, placed
                                                // in F0 as raw bits, and converted to float by CvtSW
                                                // before scaling.
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                                // Component 0 seeds the minimum slot at +168.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 168u, ctx->GetFpuBits(0));
                                                // The whole chain is walked again for each
                                                // component; register 2 and register 3 are reused,
                                                // so no record address is kept between components.
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                                // Component 1, at record offset 2, seeds the minimum
                                                // slot at +172.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 172u, ctx->GetFpuBits(0));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                                // Component 2, at record offset 4, seeds the minimum
                                                // slot at +176.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 176u, ctx->GetFpuBits(0));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                                // The same record's component 0 also seeds the
                                                // maximum slot at +180, so that minimum and maximum
                                                // start equal.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 180u, ctx->GetFpuBits(0));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                                // Component 1 seeds the maximum slot at +184.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 184u, ctx->GetFpuBits(0));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                                seeded = true;
                                            }
                                            if (!seeded)
                                            {
                                                // Compare path: registers 4 and 6 are recomputed as
                                                // i×4 and j×4, because register 4 was used as
                                                // scratch above. F2 takes the same scale constant.
                                                ctx->SetS32(4, (System.Int32)(ctx->GetU32(12) << 2));
                                                ctx->SetS32(6, (System.Int32)(ctx->GetU32(10) << 2));
                                                ctx->SetS32(1, 964689920);
                                                ctx->SetFpuBits(2, ctx->GetU32(1));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 168u));
                                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetFpuBits(0, ctx->GetU32(2));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                                // A strict comparison: the slot is rewritten only
                                                // when the new value is below the stored minimum, so
                                                // a tie keeps the old bits.
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 168u, ctx->GetFpuBits(0));
                                                }
                                                // The +148 pointer is reloaded before each component
                                                // because registers 2 and 3 were overwritten by the
                                                // previous chase.
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 172u));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                                // Same strict minimum update for component 1 at
                                                // +172.
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 172u, ctx->GetFpuBits(0));
                                                }
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 176u));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                                // Same strict minimum update for component 2 at
                                                // +176.
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 176u, ctx->GetFpuBits(0));
                                                }
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 180u));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                                // The operands are reversed: the maximum slot at
                                                // +180 is rewritten only when the stored value is
                                                // below the new one.
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 180u, ctx->GetFpuBits(0));
                                                }
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 184u));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                                // Strict maximum update for component 1 at +184.
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 184u, ctx->GetFpuBits(0));
                                                }
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 148u));
                                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 188u));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                                                ctx->SetS32(3, (System.Int32)(System.Int16)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                            }
                                            // Shared store for component 2's maximum at +188. It
                                            // runs unconditionally after seeding, and only on a
                                            // strict increase otherwise.
                                            if (seeded || ctx->Cop1Condition)
                                            {
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 188u, ctx->GetFpuBits(0));
                                            }
                                            // Advances k and the 6-byte record offset together;
                                            // the loop ends once k reaches count-at-+140 minus 1.
                                            ctx->SetS32(11, ctx->GetS32(11) + 1);
                                            ctx->SetU64(2, (ulong)((ctx->GetS64(11) < ctx->GetS64(13)) ? 1u : 0u));
                                            ctx->SetS32(7, ctx->GetS32(7) + 6);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                ctx->SetU64(10, ctx->GetU64(15) + ctx->GetU64(0));
                                ctx->SetU64(2, (ulong)((ctx->GetS64(10) < ctx->GetS64(24)) ? 1u : 0u));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetU32(11, 1u);
                            }
                        }
                    }
                    ctx->SetU64(12, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(12) < ctx->GetS64(18)) ? 1u : 0u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetU32(10, 1u);
                }
            }
            // Reached whether or not any record was visited. If no loop ran, the six slots at
            // 168–188 keep whatever values they already held and are used as they are.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 168u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 180u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 184u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 172u));
            // F3 becomes the component 0 extent: maximum at +180 minus minimum at +168.
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 188u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 176u));
            // F2 becomes the component 1 extent: +184 minus +172.
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[5]);
            // The raw bits of a fixed constant go into F0 as the shared numerator for all three
            // divisions.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // F1 becomes the component 2 extent: +188 minus +176.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            // Restoring the saved registers between the divisions does not affect the results,
            // since only FPU registers take part in the arithmetic.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            // F3 = constant / extent 0. For a constant c and an extent of 4, the stored value is
            // c/4; a zero extent goes into Ps2Float.Div as the divisor.
            ctx->F[3] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->F[2] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // The three quotients are stored in component order at +192, +196 and +200.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 192u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 200u, ctx->GetFpuBits(0));
            // Releases the 48-byte frame reserved on entry; registers 16–18 already hold their
            // saved values.
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            // Control leaves through the dispatcher with the return address from register 31.
            // Cop1Condition still holds the last comparison result.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }

}
