/*
 * Runs two geometric tests on three 2D points and returns 1 or 0 in register 2. The points are
 * passed by address in r5, r6 and r7, and each holds an x float at offset 0 and a y float at
 * offset 4. sub_001151F0 builds the edges a1→a2 and a2→a3, measures their lengths and scales them,
 * and passes their dot product to sub_0035D8E0. Depending on that result, it asks sub_00123120 and
 * then sub_001153A8 to decide. sub_001153A8 walks evenly spaced sample points along the segment
 * a1→a2 and checks each one through three calls. Both functions save callee-saved registers in
 * their own stack frames and return through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // @ 0x001151F0
    public static void sub_001151F0(CpuContext* ctx, byte* ram)
    {
        // The number is this function's entry address in decimal, matching the header comment;
        // when CheckEntry returns true the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(1135088u, ctx, ram)) return;
        // The 144-byte frame holds scratch vectors at sp+0 to sp+39 and the saved r16 to r19, r31,
        // F20 and F21 at the offsets restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Adding the MIPS zero register copies a value, so the arguments land in callee-saved
        // registers that survive the calls: r19 gets r4, r17 gets r5, r18 gets r6 and r16 gets r7.
        ctx->SetU64(16, ctx->GetU64(7) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(4) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // F3/F4 become the edge a2 minus a1 and F5/F12 the edge a3 minus a2, with F12 holding the
        // y component.
        ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->F[4] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
        ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        // F2 is the length of the first edge; F0 below is the length of the second edge.
        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[12]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[6] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        // Each edge is multiplied by the constant in F1 divided by its own length, and if two
        // points coincide that divisor is zero.
        ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
        // F21 is the first length over the sum of both lengths, so lengths 3 and 1 give 0.75.
        ctx->F[21] = Ps2Float.Div(ctx->F[2], ctx->F[6]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        ctx->F[12] = Ps2Float.Mul(ctx->F[4], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(4));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
        ctx->SetU64(31, 1135328ul);
        // F12 = d1.x*d2.x + d1.y*d2.y is the float argument to sub_0035D8E0, and its F0 result
        // moves to F20 because later calls overwrite F0.
        ctx->F[12] = Ps2Float.Add(ctx->F[3], ctx->F[12]);
        sub_0035D8E0(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(1, 1037434880);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(30545ul));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // When F20 is below the constant, beqTgt0 becomes 0 and the sub_00123120 test runs first.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        uint beqTgt0 = (uint)(ctx->Cop1Condition ? 0 : 1);
        // The ratio in F21 is copied to F12 before the branch so that sub_00123120 receives it as
        // its float argument.
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        bool done = false;
        if (beqTgt0 == 0u)
        {
        ctx->SetU64(4, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, 1135380ul);
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
        sub_00123120(ctx, ram);
        // A nonzero result from sub_00123120 ends the function with result 1, and zero falls
        // through to the sampling test.
        done = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        }
        if (!done)
        {
        // sub_001153A8 gets a constant step length in F12 and the points a0, a1 and a3.
        ctx->SetS32(1, 1048576000);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(5, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, 1135412ul);
        ctx->SetU64(6, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
        sub_001153A8(ctx, ram);
        // A nonzero sampling result also returns 1.
        uint bneTgt0 = (uint)(ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0);
        ctx->SetS32(2, 1);
        if (bneTgt0 == 0u)
        {
        ctx->SetS32(1, 1061748736);
        ctx->SetU64(1, ctx->GetU64(1) | (ulong)(4059ul));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // This comparison is reversed: the branch is taken when the constant is below F20.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        uint beqTgt1 = (uint)(ctx->Cop1Condition ? 0 : 1);
        ctx->SetU64(5, ctx->GetU64(19) + (ulong)(ctx->GetU64(0)));
        if (beqTgt1 == 0u)
        {
        // sp+32 is passed as a0, and r5 to r8 carry a0, a1, a2 and a3.
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(6, ctx->GetU64(17) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(8, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, 1135472ul);
        ctx->SetU64(7, ctx->GetU64(18) + (ulong)(ctx->GetU64(0)));
        sub_00114F18(ctx, ram);
        // The LDL/LDR pair reads the 8 bytes at sp+32 to sp+39 as one value, and SDL/SDR write it
        // unaligned over both floats of the point at a2.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2,  ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2,  ctx->GetU32(29) + 32u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2,  ctx->GetU32(18) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2,  ctx->GetU32(18));
        }
        // Every path that reaches here returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
        }
        }
        // The restores mirror the saves at the top and must keep the same offsets.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // r31 was restored from the frame, so control returns to the caller's address and not to
        // the addresses set before the inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // @ 0x001153A8
    public static void sub_001153A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1135528u, ctx, ram)) return;
        // The 160-byte frame keeps the direction at sp+0/+4, the sample point at sp+16/+20, the
        // offset at sp+32/+36 and a buffer at sp+48.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        // r18 keeps the start point a1 and F20 keeps the step length from F12, because both are
        // needed on every loop pass.
        ctx->SetU64(18, ctx->GetU64(5) + (ulong)(ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        // F2/F3 is a2 minus a1, and it is stored so each pass can reload it.
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // F4 is the distance over the step, and CvtWS turns it into the integer count in r19; for
        // example, distance 10 and step 2.5 give 4.
        ctx->F[4] = Ps2Float.Div(ctx->F[1], ctx->F[20]);
        // r17 starts at 1 and the loop runs while r17 < r19, so neither the start point nor
        // multiple r19 is sampled; with a count of 4, multiples 1, 2 and 3 are tested.
        ctx->SetS32(17, 1);
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[4]));
        ctx->SetS32(19, (int)ctx->GetFpuBits(1));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // When the count is 1 or less, the loop is skipped and the result is 1.
        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(19)) ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
        uint beqTgt0 = (uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        bool hit = false;
        if (beqTgt0 == 0u)
        {
        do
        {
        // The counter is converted to float and multiplied by the step, giving this sample's
        // distance along the scaled direction.
        ctx->SetFpuBits(0, ctx->GetU32(17));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        // The sample point is the start plus the offset; the offset goes to sp+32/+36 and the
        // point to sp+16/+20.
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
        ctx->SetU64(31, 1135756ul);
        // The result of sub_001DDAC0 is kept in r16 to serve as a0 for sub_00247168.
        sub_001DDAC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + (ulong)(ctx->GetU64(0)));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 1135772ul);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // sub_00123498 takes sp+48 and the sample point, and sub_00247168 then takes r16 and
        // sp+48.
        sub_00123498(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + (ulong)(ctx->GetU64(0)));
        ctx->SetU64(31, 1135784ul);
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        sub_00247168(ctx, ram);
        // The XOR makes v0 zero only when sub_00247168 returned exactly 1, and that sample stops
        // the loop with result 0.
        ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(1ul));
        uint bneTgt0 = (uint)(ctx->GetU64(2) != ctx->GetU64(0) ? 1 : 0);
        ctx->SetS32(17, ctx->GetS32(17) + 1);
        if (bneTgt0 == 0u)
        {
            ctx->SetU64(2, ctx->GetU64(0) + (ulong)(ctx->GetU64(0)));
            hit = true;
            break;
        }
        // The loop continues while the incremented counter is still below the count.
        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(19)) ? 1 : 0));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // Result 1 is set only when no sample ended the loop early.
        if (!hit)
        ctx->SetS32(2, 1);
        // The restores mirror the saves and must keep the same offsets.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
