/*
 * Runs one guest routine that checks two 2D points from two 48-byte input records against data
 * produced by a helper, and writes a resulting point to an output address. Both records are copied
 * onto a 240-byte stack frame, and the float pairs at offset 32 are kept as P and Q. sub_003F9260
 * fills scratch words at the stack pointer and returns a case code. Code 2 derives a clamped point
 * on P→Q from the scratch pair, code 1 accepts the scratch point only if it lies near the line
 * through P and Q, and other codes fail. A successful point is rescaled about P and passed to
 * sub_0018C4E8, whose answer decides the 0-or-1 value left in register 2.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in registers 4, 5 and 7: the first record, the second record and the
    /// output address that receives two floats at offsets 0 and 4.
    /// </summary>
    public static unsafe void sub_00315AA8(CpuContext* ctx, byte* ram)
    {
        // 3234472 is the decimal form of the address in the method name; when the dispatcher
        // reports true for that entry, none of the body runs.
        if (RuntimeDispatcher.CheckEntry(3234472u, ctx, ram)) return;

        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // Registers 16, 17 and 31 are saved in the new frame before being reused: 24 and 25 keep
        // the record addresses, and 16 keeps the output address for the rest of the routine.
        ctx->SetU64(24, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetU64(25, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        // The loop runs three times: register 2 goes 2→1, then each pass compares and decrements
        // (1≠-1, 0≠-1, -1=-1), so it exits with register 2 at -2.
        ctx->SetS32(2, 2);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        ctx->SetS32(5, ctx->GetS32(29) + 128);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool loopAgain;
        do
        {
            loopAgain = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        } while (loopAgain);
        
        // P comes from the first record's floats at +32/+36 and is parked at sp+48/52; Q comes
        // from the second record and is parked at sp+64/68. The later math reloads them from these
        // slots.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 32u));
        ctx->SetS32(3, ctx->GetS32(24) + 32);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 32u));
        ctx->SetS32(13, ctx->GetS32(25) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
        // Register 14 is built in two steps as a base address whose word at +376 points to a
        // structure; the word at +28 of that structure becomes the fourth argument of
        // sub_003F9260.
        ctx->SetS32(14, 5308416);
        ctx->SetS32(14, ctx->GetS32(14) + 19760);
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // Register 17 is the success flag and starts at zero, so every branch to L1 that skips
        // setting it yields a zero result.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // The first record is copied to sp+80 (words 0–28, floats at +32..+40, word +44) and the
        // second to sp+128, so the helper works on stack copies and not on the callers' memory.
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 4u));
        ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4u));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 12u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 20u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 24u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 28u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 44u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 4u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 8u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 12u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 16u));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 20u));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 24u));
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 28u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 376u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(25) + 44u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(1));
        // Register 31 carries the guest return address, so control resumes here when sub_003F9260
        // returns through the dispatcher.
        ctx->SetU64(31, 0x315BFCu);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        sub_003F9260(ctx, ram);
        // The helper's code is captured in register 3 before register 2 is reused for the
        // comparisons: code 1 takes the line test after this block, and any other code enters the
        // block.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        bool resultIsOne = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1ul : 0ul);
        if (!resultIsOne)
        {
            // A code below 2 (zero or negative) fails at once; register 2 is set to 2 first so the
            // next test can compare against it.
            bool resultBelowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (resultBelowTwo) goto L1;
            bool resultNotTwo = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            if (resultNotTwo) goto L1;
            // With A = (sp+0, sp+4) and B = (sp+12, sp+16) from the helper, differences against P
            // and Q are formed; F4 ends as (By−Ay)(Qx−Px) − (Bx−Ax)(Qy−Py).
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->F[6] = Ps2Float.Sub(ctx->F[0], ctx->F[9]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[8] = Ps2Float.Sub(ctx->F[9], ctx->F[3]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->F[7] = Ps2Float.Sub(ctx->F[10], ctx->F[4]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->F[5] = Ps2Float.Sub(ctx->F[2], ctx->F[10]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(11, ctx->GetU32(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            // A zero cross term would make the following divisions by F4 meaningless, so that case
            // fails before any division.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[11]);
            if (ctx->Cop1Condition) goto L1;
            // F1 and F2 become the two parameters applied to Qx−Px and Qy−Py below; each is a
            // product of differences minus another product divided by the cross term.
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[8]);
            ctx->SetS32(1, -1165819904);
            ctx->SetU64(1, ctx->GetU64(1) | 4719u);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[7]);
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[4]);
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[4]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Abs(ctx->F[1]);
            // Register 1 is built from a high half and an OR of low bits into a small threshold;
            // each parameter's magnitude must be at least this value and below the second
            // constant, or the case fails.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
            if (!ctx->Cop1Condition) goto L1;
            ctx->SetS32(1, 1065353216);
            ctx->SetU64(1, ctx->GetU64(1) | 8389u);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
            if (!ctx->Cop1Condition) goto L1;
            ctx->F[0] = Ps2Float.Abs(ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
            if (!ctx->Cop1Condition) goto L1;
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
            if (!ctx->Cop1Condition) goto L1;
            // The x parameter is clamped: a negative value becomes zero, otherwise it is capped by
            // the constant loaded into F0. For example, with a cap of 1, a value of 1.3 becomes 1
            // and −0.2 becomes 0.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[11], ctx->F[1]);
            if (!ctx->Cop1Condition) {
                ctx->SetFpuBits(1, ctx->GetFpuBits(11));
            } else {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            // The y parameter is clamped the same way, with F0 left at zero when the comparison
            // fails; the multiply by Qx−Px sits between the test and the branch but does not touch
            // F0 or F2.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
            if (ctx->Cop1Condition) {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Min(ctx->F[2], ctx->F[0]);
            }
            // The output point is P + (t·(Qx−Px), u·(Qy−Py)); x is stored here and y is stored at
            // L0.
            ctx->SetS32(17, 1);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->F[1] = Ps2Float.Add(ctx->F[9], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[10], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
            goto L0;
        }
        
        // Code 1 path: the slope (Qy−Py)/(Qx−Px) and intercept Py−slope·Px define the line through
        // P and Q, which is evaluated at Ax. Example: P=(0,0), Q=(2,4), A=(1,2) gives slope 2,
        // intercept 0, line value 2, and a difference of 0.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(1, 981663744);
        ctx->SetU64(1, ctx->GetU64(1) | 4719u);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->F[2] = Ps2Float.Abs(ctx->F[2]);
        // The vertical distance |Ay − line(Ax)| must be below the tolerance constant built in
        // register 1.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[5]);
        // Ay is loaded into F0 before the branch so that the shared store at L0 writes it as the
        // output's y.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        if (!ctx->Cop1Condition) goto L1;
        // On success A itself becomes the output point.
        ctx->SetS32(17, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(6));
        L0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
        L1:
        ctx->SetS32(6, 5308416);
        if ((ctx->GetU64(17) != ctx->GetU64(0)))
        {
            // The accepted point is moved to P + (point − P)·c, with c the constant built in
            // register 1, and both P and the delta are also written into the stack copy of the
            // first record.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(6, ctx->GetS32(6) + 15360);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(4, ctx->GetS32(29) + 112);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
            ctx->SetS32(1, 1063649280);
            ctx->SetU64(1, ctx->GetU64(1) | 26214u);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(5, ctx->GetS32(29) + 176);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(4));
            ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
            ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(5));
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(3));
            // The unaligned left/right double load and store pair copies the 8 bytes at sp+112
            // (new x and y) to the output address as one 64-bit move.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
            // The new point is read back from the output into sp+112/116, with sp+120 zeroed, to
            // form the first argument block at sp+112; the second points at sp+176 and the third
            // is register 6's base plus 15360.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x315E64u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(1));

            sub_0018C4E8(ctx, ram);

            // XOR with 1 turns a helper answer of 1 into 0, keeping success; any other answer
            // clears register 17. The output keeps the rescaled point either way.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
            
            if ((ctx->GetU64(2) != 0u)) {
                ctx->SetU64(17, ctx->GetU64(0));
            }
        }
        
        
        // The success flag becomes the return value in register 2, and the saved registers and
        // stack pointer are restored before control goes back to the address in register 31.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
