/*
 * Advances a wrapping index stored at r8 − 488 and reads a table word at 5747456 + 4·index, whose
 * low 23 bits become a float. That float, scaled by an unsigned word read through the pointer
 * stored at 5285540, moves the float at offset 128 of the object passed in r4, which is then
 * clamped to a band around a constant. After calling sub_00118268 with that object, it compares
 * the old float at offset 108 against two constant thresholds to choose one of three formulas that
 * rewrite the floats at offsets 108 and 112 from fields 68 to 148 and the float argument in f12.
 * Both results are then clamped to one fixed range. r16, f20 and the return address live in a
 * 48-byte stack frame across the call and are restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // start: 0x00117D9C
    public static void sub_00117D9C(CpuContext* ctx, byte* ram)
    {
    // When the dispatcher claims this entry, the method returns before the stack pointer or any
    // register is touched, so no frame is left half-built.
    if (RuntimeDispatcher.CheckEntry(0x00117D9Cu, ctx, ram)) return;

        // Opens a 48-byte frame; the matching +48 just before OnReturn must stay paired with this,
        // or the caller's stack pointer is off.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The offset constant is 2^32 − 488, so with unsigned wrap this reads the word 488 bytes
        // below r8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294966808u));
        ctx->SetS32(7, 5308416);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        // r16, f20 and the return address are saved here because the body overwrites all three and
        // calls sub_00118268, which replaces r31.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        // r3 was decremented above, so the index is masked with the incoming r3 minus one; for
        // example, with r3 = 64 the index stays in 0..63.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)((ctx->GetU32(2) << 2)));
        // 5308416 plus the wrapped offset (2^32 − 22876) gives address 5285540; the word there is
        // then used as a pointer, and its field at +128 becomes r6.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294944420u));
        ctx->SetS32(5, 5767168);
        // The stored counter is the masked index plus one, written back unmasked; the mask applied
        // on the next call keeps the table index in range.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(5, ctx->GetS32(5) + -19712);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 128u));
        // 5767168 − 19712 = 5747456, so r3 becomes the table entry address 5747456 + index·4.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294966808u, ctx->GetU32(2));
        // r16 keeps the object pointer from r4 (r0 reads as zero) for the rest of the method and
        // is the base of every field access below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The float argument is copied to f20 because f12 is reused as a scratch register in the
        // first update branch.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // Shifting left then right by 9 clears the top 9 bits, keeping only the low 23 bits of the
        // table word.
        ctx->SetS32(2, (int)((ctx->GetU32(2) << 9)));
        ctx->SetS32(2, (int)((ctx->GetU32(2) >> 9)));
        // Those 23 bits are ORed into the bit pattern of the constant in r8, and that same
        // constant is subtracted next, so f0 holds twice the difference between the merged pattern
        // and the plain constant.
        ctx->SetS32(8, 1065353216);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->SetFpuBits(4, ctx->GetU32(8));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The sign test reads r6 sign-extended from 32 bits, so it is true exactly when bit 31 of
        // the loaded word is set.
        var l_010 = ctx->GetS64(6) < 0;
        ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // For a non-negative r6, the word converts directly as a signed int, and the constant flag
        // makes the jump past the other conversion unconditional.
        if (!(l_010))
        {
            ctx->SetFpuBits(0, ctx->GetU32(6));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            var l_011 = 1;
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            if ((l_011 != 0))
                goto L_00117E64;
        }
        // Treats r6 as unsigned: it halves the value while keeping its low bit for rounding,
        // converts it, then doubles it; for example, 0x80000001 becomes 0x40000001 and then about
        // 2147483650.0.
        ctx->SetU64(2, ctx->GetU64(6) & 1);
        ctx->SetS32(3, (int)((ctx->GetU32(6) >> 1)));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
    L_00117E64:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        var l_012 = ctx->GetS64(6) < 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetFpuBits(0));
        // f2 again gets r6 as an unsigned float, using the same halve-and-double route for words
        // with bit 31 set.
        if (!(l_012))
        {
            ctx->SetFpuBits(2, ctx->GetU32(6));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(6) & 1);
            ctx->SetS32(3, (int)((ctx->GetU32(6) >> 1)));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(2, ctx->GetU32(2));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
        }
        // The constant in r1 minus that value is the lower bound; the value at +128 is reloaded to
        // compare against it.
        ctx->SetS32(1, -1054867456);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        var l_013 = !(ctx->Cop1Condition);
        // f2 keeps the current value at +128 for the Min on the upper-bound path.
        ctx->SetFpuBits(2, ctx->GetFpuBits(1));
        // If the value is not below the lower bound, control goes to the upper-bound check;
        // otherwise the lower bound itself becomes the result.
        if ((l_013))
            goto L_00117F78;
        var l_014 = ctx->GetS64(6) < 0;
        ctx->SetS32(3, (int)((ctx->GetU32(6) >> 1)));
        if (!(l_014))
        {
            ctx->SetFpuBits(1, ctx->GetU32(6));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(6) & 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }
        ctx->SetS32(1, -1054867456);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        var l_015 = 1;
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        if ((l_015 != 0))
            goto L_00117FDC;
    // r3 is recomputed here as r6 >> 1 because the unsigned conversion below needs the halved
    // word.
    L_00117F78:
        var l_016 = ctx->GetS64(6) < 0;
        ctx->SetS32(3, (int)((ctx->GetU32(6) >> 1)));
        if (!(l_016))
        {
            ctx->SetFpuBits(1, ctx->GetU32(6));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(6) & 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }
        ctx->SetS32(1, -1054867456);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Upper bound is r6 plus the same constant, so +128 ends up within constant ± r6.
        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[0] = Ps2Float.Min(ctx->F[2], ctx->F[0]);
    L_00117FDC:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetFpuBits(0));
        // The return address is set before the direct call so that the dispatcher's return
        // handling inside the callee resumes at the right point.
        ctx->SetU64(31, 1146696);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00118268(ctx, ram);
        // f6 holds the old value at +108; it picks the branch and also feeds each formula, so it
        // must be read before any branch rewrites +108.
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
        ctx->SetS32(1, 1142751232);
        ctx->SetU64(1, ctx->GetU64(1) | 5219);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
        // First formula: runs when the old +108 exceeds the first threshold constant.
        if ((ctx->Cop1Condition))
        {
            // f8 = sqrt(|field 100|); the sign of field 100 is applied afterwards by choosing f6 −
            // f8 when negative and f8 + f6 otherwise.
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
            ctx->F[8] = Ps2Float.Abs(ctx->F[5]);
            ctx->F[8] = Ps2Float.Sqrt(ctx->F[8]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
            // f0 becomes f20 times the constant in r1, the same scale factor that every branch
            // applies to the old field values.
            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            ctx->SetFpuBits(3, ctx->GetU32(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->SetS32(1, 1082130432);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[3]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
            var l_017 = !(ctx->Cop1Condition);
            ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            if (!(l_017))
            {
                var l_018 = 1;
                ctx->F[0] = Ps2Float.Sub(ctx->F[6], ctx->F[8]);
                if ((l_018 != 0))
                    goto L_00118098;
            }
            ctx->F[0] = Ps2Float.Add(ctx->F[8], ctx->F[6]);
    L_00118098:
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            // The +112 update mirrors +108 with fields 96, 104, 112 and 148 in place of 92, 100,
            // 108 and 144.
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetFpuBits(0));
            ctx->F[8] = Ps2Float.Abs(ctx->F[7]);
            ctx->F[8] = Ps2Float.Sqrt(ctx->F[8]);
            ctx->SetS32(1, 1082130432);
            ctx->SetFpuBits(6, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            ctx->SetFpuBits(3, ctx->GetU32(0));
            ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[3]);
            // f12 is overwritten here, which is why the argument was kept in f20 earlier.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            var l_019 = !(ctx->Cop1Condition);
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
            if (!(l_019))
            {
                var l_020 = 1;
                ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[8]);
                if ((l_020 != 0))
                    goto L_001181E4;
            }
            ctx->F[0] = Ps2Float.Add(ctx->F[8], ctx->F[2]);
    L_001181E4:
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            var l_021 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(0));
            if ((l_021 != 0))
                goto L_0011826C;
        }
        // Second threshold: if the old +108 is not above it, f2 takes the old +112 and both fields
        // use the linear formula at L_00118260.
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, ctx->GetU64(1) | 4059);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
        if (!(ctx->Cop1Condition))
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
            goto L_00118260;
        }
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        ctx->SetFpuBits(3, ctx->GetU32(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
        var l_022 = !(ctx->Cop1Condition);
        ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        // Field 100 enters as a signed square, −f5·f5 when negative and f5·f5 otherwise, rather
        // than as a square root.
        if (!(l_022))
        {
            ctx->F[0] = Ps2Float.Neg(ctx->F[5]);
            var l_023 = 1;
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            if ((l_023 != 0))
                goto L_0011841C;
        }
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
    L_0011841C:
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[8]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
        // f8 holds the new +108, field84 · (field144 − field88·field92 − field68·(signed square +
        // scaled old108)); it is stored after old +112 has been read.
        ctx->F[8] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetS32(1, 1082130432);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[1]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetFpuBits(8));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        var l_024 = !(ctx->Cop1Condition);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        // Same signed-square treatment for field 104 in the +112 update.
        if (!(l_024))
        {
            ctx->F[0] = Ps2Float.Neg(ctx->F[5]);
            var l_025 = 1;
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            if ((l_025 != 0))
                goto L_001185F0;
        }
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
    L_001185F0:
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
        var l_026 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(0));
        if ((l_026 != 0))
            goto L_0011826C;
    // Linear formula: field 100 and field 104 are added as they are, without a square root or
    // square.
    L_00118260:
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->SetS32(1, 1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[20], ctx->F[8]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[8]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        // Both fields are built in parallel: f0 for +112 from fields 148, 96 and 104, and f1 for
        // +108 from fields 144, 92 and 100, each scaled by field 84.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetFpuBits(2));
    // Every branch rejoins here to clamp +108 and +112 into one range, whose bounds are assembled
    // from an upper half and the low bits 22908.
    L_0011826C:
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
        ctx->SetS32(1, -968622080);
        ctx->SetU64(1, ctx->GetU64(1) | 22908);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // When the lower bound is not ≤ the value, f0 keeps the lower bound; otherwise Min caps
        // the value at the upper constant.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        if (!(ctx->Cop1Condition))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
        }
        else
        {
            ctx->SetS32(1, 1178861568);
            ctx->SetU64(1, ctx->GetU64(1) | 22908);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112u));
        }
        ctx->SetS32(1, -968622080);
        ctx->SetU64(1, ctx->GetU64(1) | 22908);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
        var l_027 = !(ctx->Cop1Condition);
        // The clamped +108 is stored only after the next comparison has been set up; the order has
        // no effect because +112 was already loaded into f1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetFpuBits(0));
        if (!(l_027))
        {
            ctx->SetS32(1, 1178861568);
            ctx->SetU64(1, ctx->GetU64(1) | 22908);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            var l_028 = 1;
            ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            if ((l_028 != 0))
                goto L_00118374;
        }
        // The value at +112 was below the lower bound, so the bound held in f2 is stored instead.
        ctx->SetFpuBits(0, ctx->GetFpuBits(2));
    L_00118374:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetFpuBits(0));
        // Restores the saved r16, return address and f20, then releases the frame before control
        // goes back through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
