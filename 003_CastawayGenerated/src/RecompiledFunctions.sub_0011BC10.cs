/*
 * Measures the distance between two points in the structure passed in a0 and checks it against the
 * sum of two lengths stored in that structure. When that sum reaches the distance and a second
 * offset is not below a threshold, it derives several angle values and passes two vectors and a1
 * to a function pointer reached through the structure. a0 and a1 stay in r17 and r20 throughout.
 * r16–r20, ra and f20–f23 are saved in a 272-byte frame at entry, and one exit path restores all
 * of them. Scratch vectors live at sp+0, sp+16, sp+32, sp+48, sp+112 and sp+128, and a zero global
 * word at 0x510000+20780 skips all of the work.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Float arguments go to helpers in f12 (plus f13 and f14 for sub_003CB2D8), and results are
    /// read back from f0 after each call.
    /// </summary>
    public static unsafe void sub_0011BC10(CpuContext* ctx, byte* ram)
    {
        // Returns before the frame is built, so a true result leaves sp and every register as it
        // was on entry.
        if (RuntimeDispatcher.CheckEntry(0x0011BC10u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + (-272));
        ctx->SetS32(2, 0x00510000); /* lui r2, 0x51 */
        // r17 and r20 must be saved here, before the next lines overwrite them with a0 and a1.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // r2 was set to 0x510000 above, so this loads the global word at 0x510000+20780 whose
        // zero/non-zero value picks the path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20780u));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        // ra is saved because every jal below overwrites r31. It is restored before the final
        // OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetFpuBits(21));
        // The comparison is taken before the last FPU store and used only afterwards. The store
        // does not touch r3.
        bool noTarget = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
        if (noTarget)
        {
            // Reloads r16 from its own save slot, so it ends with the value it had on entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        }
        else
        {
            // r2 and r18 point at two four-float groups at r17+112 and r17+48. r18 keeps pointing
            // at r17+48 for the later sub_003DB168 call.
            ctx->SetS32(2, (int)(ctx->GetU64(17) + 112)); /* addiu r2, r17, 0x70 */
            ctx->SetS32(18, (int)(ctx->GetU64(17) + 48)); /* addiu r18, r17, 0x30 */
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(3, (int)(ctx->GetU64(29) + 16)); /* addiu r3, r29, 0x10 */
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(5, (int)(ctx->GetU64(17) + 64)); /* addiu r5, r17, 0x40 */
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 112u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
            // The fourth component difference, [r17+124] minus [r17+60], is only stored at sp+28
            // and is not part of the distance.
            ctx->F[0x00] = Ps2Float.Sub(ctx->F[0x00], ctx->F[0x06]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[0x01] = Ps2Float.Sub(ctx->F[0x01], ctx->F[0x05]);
            ctx->F[0x03] = Ps2Float.Sub(ctx->F[0x03], ctx->F[0x07]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(0));
            ctx->F[0x04] = Ps2Float.Sub(ctx->F[0x04], ctx->F[0x08]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
            ctx->F[0x02] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x01]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
            // The xyz difference is copied to sp+0..8 so the squared distance can be recomputed
            // later without r17+112.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            ctx->F[0x00] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x00]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[0x02] = Ps2Float.Add(ctx->F[0x02], ctx->F[0x00]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            ctx->F[0x03] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x01]);
            ctx->F[0x02] = Ps2Float.Add(ctx->F[0x02], ctx->F[0x03]);
            // f2 becomes the length of (r17+112 minus r17+48) over x, y and z. For example, a
            // difference of (3, 4, 0) gives sqrt(25) = 5.
            ctx->F[0x02] = Ps2Float.Sqrt(ctx->F[0x02]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 652u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 656u));
            ctx->F[0x00] = Ps2Float.Add(ctx->F[0x00], ctx->F[0x01]);
            // With [r17+652] = 2 and [r17+656] = 2, the sum 4 is less than a distance of 5, so
            // outOfRange is true and all further work is skipped.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0x00], ctx->F[0x02]);
            bool outOfRange = ctx->Cop1Condition;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (!outOfRange)
            {
                // This builds the difference (r17+240 minus r17+48). The r17+48 components are
                // still in f5, f7, f8 and f6 from above.
                ctx->SetS32(2, (int)(ctx->GetU64(17) + 240)); /* addiu r2, r17, 0xf0 */
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetS32(3, (int)(ctx->GetU64(29) + 32)); /* addiu r3, r29, 0x20 */
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->F[0x01] = Ps2Float.Sub(ctx->F[0x01], ctx->F[0x05]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[0x03] = Ps2Float.Sub(ctx->F[0x03], ctx->F[0x06]);
                ctx->F[0x04] = Ps2Float.Sub(ctx->F[0x04], ctx->F[0x07]);
                // The lui/ori pair assembles a float bit pattern in r1, which is then moved into
                // f5 as a threshold.
                ctx->SetS32(1, (int)925302784); /* lui r1, 0x372e */
                ctx->SetU64(1, (ctx->GetU64(1) | 0xC5ACul));
                ctx->SetFpuBits(5, ctx->GetU32(1));
                ctx->F[0x00] = Ps2Float.Sub(ctx->F[0x00], ctx->F[0x08]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(3));
                ctx->F[0x02] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x01]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                // These stores overwrite sp+16..24 with the new xyz difference, while sp+32..44
                // keeps all four components.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                ctx->F[0x00] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x00]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[0x02] = Ps2Float.Add(ctx->F[0x02], ctx->F[0x00]);
                ctx->F[0x03] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x01]);
                ctx->F[0x02] = Ps2Float.Add(ctx->F[0x02], ctx->F[0x03]);
                // Unlike the first test, no square root is taken here, so the threshold is
                // compared against a squared length.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0x02], ctx->F[0x05]);
                bool tooClose = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                if (!tooClose)
                {
                    // r16 points at a buffer at sp+48 that sub_003C7878 receives in a0.
                    ctx->SetS32(16, (int)(ctx->GetU64(29) + 48)); /* addiu r16, r29, 0x30 */
                    // ra is set to the resume address before each call, matching the jal it
                    // replaces.
                    ctx->SetU64(31, 0x11BD74); /* jal $003c7878 */
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C7878(ctx, ram);
                    ctx->SetS32(19, (int)(ctx->GetU64(29) + 128)); /* addiu r19, r29, 0x80 */
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x11BD88); /* jal $003db168 */
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // Called with a0 = sp+128 (output), a1 = the sp+48 buffer and a2 = r17+48. Its
                    // four floats are read back from sp+128..140.
                    sub_003DB168(ctx, ram);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    ctx->SetS32(16, (int)(ctx->GetU64(29) + 112)); /* addiu r16, r29, 0x70 */
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    ctx->F[0x04] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x00]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                    // The result is copied to sp+112..124, and x, y, z overwrite sp+32..40. Later
                    // divisions read their components from sp+32..40.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 652u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 656u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
                    ctx->F[0x03] = Ps2Float.Mul(ctx->F[0x0C], ctx->F[0x0C]);
                    ctx->F[0x01] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x01]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->F[0x06] = Ps2Float.Mul(ctx->F[0x05], ctx->F[0x05]);
                    ctx->F[0x04] = Ps2Float.Add(ctx->F[0x04], ctx->F[0x01]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                    ctx->F[0x02] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x00]);
                    ctx->F[0x14] = Ps2Float.Add(ctx->F[0x04], ctx->F[0x02]);
                    // f20 is the xyz length of the sp+128 vector, used as the divisor at two
                    // places below.
                    ctx->F[0x14] = Ps2Float.Sqrt(ctx->F[0x14]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                    ctx->F[0x03] = Ps2Float.Add(ctx->F[0x03], ctx->F[0x06]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->F[0x0C] = Ps2Float.Add(ctx->F[0x0C], ctx->F[0x0C]);
                    ctx->F[0x00] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x00]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->F[0x02] = Ps2Float.Mul(ctx->F[0x02], ctx->F[0x02]);
                    ctx->F[0x01] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x01]);
                    ctx->F[0x0C] = Ps2Float.Mul(ctx->F[0x0C], ctx->F[0x05]);
                    ctx->F[0x00] = Ps2Float.Add(ctx->F[0x00], ctx->F[0x02]);
                    ctx->F[0x00] = Ps2Float.Add(ctx->F[0x00], ctx->F[0x01]);
                    ctx->F[0x03] = Ps2Float.Sub(ctx->F[0x03], ctx->F[0x00]);
                    // f12 = (a² + b² − d²) / (2ab), with a = [r17+652], b = [r17+656] and d the
                    // first distance. For a=3, b=4, d=5 this is (9+16−25)/24 = 0.
                    ctx->F[0x0C] = Ps2Float.Div(ctx->F[0x03], ctx->F[0x0C]);
                    ctx->SetU64(31, 0x11BE30); /* jal $0035d8e0 */
                    sub_0035D8E0(ctx, ram);
                    ctx->SetS32(1, (int)1078525952); /* lui r1, 0x4049 */
                    ctx->SetU64(1, (ctx->GetU64(1) | 0xFDBul));
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    // The first helper's result is both passed on in f12 and used now. f23 =
                    // [r17+660] − (constant − result).
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 660u));
                    ctx->F[0x17] = Ps2Float.Sub(ctx->F[0x02], ctx->F[0x00]);
                    ctx->SetU64(31, 0x11BE50); /* jal $0035d7f0 */
                    ctx->F[0x17] = Ps2Float.Sub(ctx->F[0x01], ctx->F[0x17]);
                    sub_0035D7F0(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 656u));
                    // f12 = [r17+656] × the second helper's result ÷ f20, then passed to
                    // sub_0035D9E0, whose result is kept in f22.
                    ctx->F[0x0C] = Ps2Float.Mul(ctx->F[0x0C], ctx->F[0x00]);
                    ctx->F[0x0C] = Ps2Float.Div(ctx->F[0x0C], ctx->F[0x14]);
                    ctx->SetU64(31, 0x11BE64); /* jal $0035d9e0 */
                    sub_0035D9E0(ctx, ram);
                    ctx->SetFpuBits(22, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 696u));
                    ctx->SetS32(1, (int)1065353216); /* lui r1, 0x3f80 */
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // f0 becomes one of two constant bit patterns, chosen by whether the word at
                    // r17+696 is zero. It then scales f23 and f22.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(1, (int)-1082130432); /* lui r1, 0xbf80 */
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                    }
                    ctx->F[0x17] = Ps2Float.Mul(ctx->F[0x17], ctx->F[0x00]);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    // The y component of the sp+128 vector over its length is the argument, and
                    // the result is kept in f20.
                    ctx->F[0x0C] = Ps2Float.Div(ctx->F[0x0C], ctx->F[0x14]);
                    ctx->SetU64(31, 0x11BEA0); /* jal $0035d9e0 */
                    // f22 must be scaled here, while f0 still holds the chosen factor, because the
                    // following call returns its result in f0.
                    ctx->F[0x16] = Ps2Float.Mul(ctx->F[0x16], ctx->F[0x00]);
                    sub_0035D9E0(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->F[0x0C] = Ps2Float.Neg(ctx->F[0x0C]);
                    // The argument is x ÷ −z of the sp+128 vector. The result is kept in f21
                    // because the next call replaces f0.
                    ctx->F[0x0C] = Ps2Float.Div(ctx->F[0x00], ctx->F[0x0C]);
                    ctx->SetU64(31, 0x11BEBC); /* jal $0035d280 */
                    sub_0035D280(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 676u));
                    ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 672u));
                    ctx->F[0x0C] = Ps2Float.Neg(ctx->F[0x0C]);
                    // Same helper with [r17+672] ÷ −[r17+676]. The result is subtracted from f22 +
                    // f20 at the step below.
                    ctx->F[0x0C] = Ps2Float.Div(ctx->F[0x00], ctx->F[0x0C]);
                    ctx->SetU64(31, 0x11BED8); /* jal $0035d280 */
                    sub_0035D280(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 676u));
                    ctx->F[0x14] = Ps2Float.Add(ctx->F[0x16], ctx->F[0x14]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 668u));
                    ctx->F[0x0C] = Ps2Float.Neg(ctx->F[0x0C]);
                    // Same helper with [r17+668] ÷ −[r17+676]. The result is subtracted from f21
                    // to form f13.
                    ctx->F[0x0C] = Ps2Float.Div(ctx->F[0x01], ctx->F[0x0C]);
                    ctx->F[0x14] = Ps2Float.Sub(ctx->F[0x14], ctx->F[0x00]);
                    ctx->SetU64(31, 0x11BEFC); /* jal $0035d280 */
                    sub_0035D280(ctx, ram);
                    ctx->F[0x0D] = Ps2Float.Sub(ctx->F[0x15], ctx->F[0x00]);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    // On MIPS, r0 reads as zero, so f14 receives an all-zero bit pattern.
                    ctx->SetFpuBits(14, ctx->GetU32(0));
                    ctx->SetU64(31, 0x11BF10); /* jal $003cb2d8 */
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The first call gets a0 = sp+112, f12 = f20, f13 = f21 minus the last helper
                    // result, and f14 from r0.
                    sub_003CB2D8(ctx, ram);
                    ctx->SetFpuBits(13, ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                    ctx->SetU64(31, 0x11BF24); /* jal $003cb2d8 */
                    ctx->SetFpuBits(14, ctx->GetFpuBits(13));
                    // The second call gets a0 = sp+128 and f12 = f23, with f13 and f14 both taken
                    // from r0.
                    sub_003CB2D8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 704u));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    // The word at r17+704 points at a record. Its signed halfword at +32 is added
                    // to r17 to form a0, and its word at +36 is the call target.
                    ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                    {
                        uint __calltarget = (uint)(ctx->GetU32(2));
                        ctx->SetU64(31, 0x11BF44); /* jalr $002 */
                        // The target is captured before a0 is adjusted, and the addu stays ahead
                        // of the call so the callee sees the adjusted a0.
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); /* addu r4, r17, r4 */
                        // The callee also receives a1 = the original a1, a2 = sp+112 and a3 =
                        // sp+128.
                        RuntimeDispatcher.CallIndirect(__calltarget, ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                }
            }
        }
        // Every path reaches this restore, including the early exits taken when the global word is
        // zero, when outOfRange is true or when tooClose is true.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        // The frame is released before OnReturn is told the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
