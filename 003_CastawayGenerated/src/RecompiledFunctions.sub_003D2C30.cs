/*
 * Evaluates a three-float vector at the float position in f12 for the object whose address arrives
 * in a1 (r5), writes it to the three words at a0 (r4) and returns that address in r2. A negative
 * position, a position above the word at +20 minus one, or a zero word at +0 yields a zero vector.
 * Otherwise the integer segment bounds at +12 and +16 are moved by repeated calls to sub_003D2FF0
 * or sub_003D3168, with a one-time call to sub_003D33D0 or sub_003D32D8 first on some paths, until
 * the position lies between them. The value is then blended between the vectors at +44 and +84,
 * either in a straight line or with cubic Hermite weights that also use the vectors at +60 and
 * +72.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function at 0x003D2C30</summary>
    public static unsafe void sub_003D2C30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true the function returns at once, before the frame is made,
        // so no register or stack word below is touched.
        if (RuntimeDispatcher.CheckEntry(0x003D2C30u, ctx, ram)) return;
        // Reserves a 224-byte frame in sp (r29); every later sp offset lies inside it and the
        // epilogue adds back exactly 224.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29) + -224)));
        // f1 takes the bits of r0, which are 0.0f; it is the zero for the negative test and the
        // fill value for a cleared result.
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(0)));
        // f20 is stored before the next line overwrites it with the position, because f20 carries
        // the position across every call below and must be restored on exit.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 208)), (uint)(ctx->GetFpuBits(20)));
        ctx->SetFpuBits(20, (uint)(ctx->GetFpuBits(12)));
        // s0..s3 are saved as full 128-bit registers at sp+144..192 because this function reuses
        // them; the epilogue reloads the same offsets.
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 192)), (Vector128<uint>)(ctx->GetVec(16)));
        ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[20]), (float)(ctx->F[1])));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 160)), (Vector128<uint>)(ctx->GetVec(18)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 176)), (Vector128<uint>)(ctx->GetVec(17)));
        // Adding r0 makes this a move: s2 keeps the output pointer across calls and becomes the
        // return value.
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 144)), (Vector128<uint>)(ctx->GetVec(19)));
        // s0 keeps the object pointer; its words are read again after each call instead of being
        // cached.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        bool belowZero = (bool)(ctx->Cop1Condition);
        Ps2Memory.Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128)), (ulong)(ctx->GetU64(31)));
        // Starts true so the zero result is chosen for a negative position and stays chosen unless
        // both checks below pass.
        bool clearResult = true;
        if (!belowZero)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 20)))));
            ctx->SetS32(2, (int)((int)(ctx->GetS32(2) + -1)));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(2)));
            ctx->F[2] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(2)));
            ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[2]), (float)(ctx->F[20])));
            if (!ctx->Cop1Condition)
            {
                // Even with the position in range, a zero word at +0 still selects the zero
                // result.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16))))));
                clearResult = ctx->GetU64(2) == ctx->GetU64(0);
            }
        }

        if (clearResult)
        {
            // All three output words get the 0.0f bits in f1.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(18) + 8)), (uint)(ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(18))), (uint)(ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(18) + 4)), (uint)(ctx->GetFpuBits(1)));
        }
        else
        {
            // The current segment's bounds are integers at +16 (upper) and +12 (lower), converted
            // to float so they can be compared with the position.
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 16)))));
            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 12)))));
            ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1)));
            ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[0]), (float)(ctx->F[20])));
            bool pastEnd = (bool)(ctx->Cop1Condition);
            // s1 points at the first endpoint vector (+44); s3, set in each branch below, points
            // at the second (+84).
            ctx->SetS32(17, (int)((int)(ctx->GetS32(16) + 44)));
            if (pastEnd)
            {
                // Past the upper bound, the distance past it is weighed against the distance to
                // the last index. Upper 3, last index 10: position 5 gives 2 <= 5 and the forward
                // loop; position 9 gives 6 > 1 and the sub_003D33D0 path.
                ctx->F[1] = Ps2Float.Sub((float)(ctx->F[20]), (float)(ctx->F[0]));
                ctx->F[0] = Ps2Float.Sub((float)(ctx->F[2]), (float)(ctx->F[20]));
                ctx->Cop1Condition = (bool)(Ps2Float.CompareLe((float)(ctx->F[1]), (float)(ctx->F[0])));
                bool nearerStart = (bool)(ctx->Cop1Condition);
                ctx->SetS32(19, (int)((int)(ctx->GetS32(16) + 84)));
                if (nearerStart)
                {
                    // a0 is reloaded from s0 before each call and after it, since r4 is not
                    // preserved across calls under the MIPS convention.
                    ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    bool stepForward;
                    do
                    {
                        // r31 gets the return address as a jal would set it, and f12 gets the
                        // position for the callee.
                        ctx->SetU64(31, 4009192ul);
                        ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(20)));
                        sub_003D2FF0(ctx, ram);
                        // The loop ends only once the word at +16, reread after each call, is no
                        // longer below the position.
                        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 16)))));
                        ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                        ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[0]), (float)(ctx->F[20])));
                        stepForward = (bool)(ctx->Cop1Condition);
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    } while (stepForward);
                    ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 12)))));
                    ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1)));
                }
                else
                {
                    ctx->SetU64(31, 4009232ul);
                    ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    // Called once before the backward loop; the loop below then tests its
                    // condition before any further call.
                    sub_003D33D0(ctx, ram);
                    while (true)
                    {
                        ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 12)))));
                        ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1)));
                        // Repeats sub_003D3168 only while the position is below the word at +12;
                        // if it already is not, no call is made.
                        ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[20]), (float)(ctx->F[1])));
                        bool stepBack = (bool)(ctx->Cop1Condition);
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        if (!stepBack) break;
                        ctx->SetU64(31, 4009248ul);
                        ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(20)));
                        sub_003D3168(ctx, ram);
                    }
                    // The upper bound is reread so both bounds are current for the span.
                    ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 16)))));
                    ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                }
            }
            else
            {
                ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[20]), (float)(ctx->F[1])));
                bool beforeStart = (bool)(ctx->Cop1Condition);
                ctx->SetS32(19, (int)((int)(ctx->GetS32(16) + 84)));
                if (beforeStart)
                {
                    // Before the lower bound, the distance back to it is weighed against the
                    // position itself. Lower 6: position 5 gives 1 <= 5 and the backward loop;
                    // position 1 gives 5 > 1, so sub_003D32D8 runs first and then the forward
                    // loop.
                    ctx->F[0] = Ps2Float.Sub((float)(ctx->F[1]), (float)(ctx->F[20]));
                    ctx->Cop1Condition = (bool)(Ps2Float.CompareLe((float)(ctx->F[0]), (float)(ctx->F[20])));
                    bool nearerStart = (bool)(ctx->Cop1Condition);
                    ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    if (nearerStart)
                    {
                        bool stepBack;
                        do
                        {
                            ctx->SetU64(31, 4009336ul);
                            ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(20)));
                            // Each pass rereads the word at +12; the loop stops once the position
                            // is no longer below it.
                            sub_003D3168(ctx, ram);
                            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 12)))));
                            ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1)));
                            ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[20]), (float)(ctx->F[1])));
                            stepBack = (bool)(ctx->Cop1Condition);
                            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        } while (stepBack);
                        // The upper bound is reread for the span after the loop.
                        ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 16)))));
                        ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                    }
                    else
                    {
                        ctx->SetU64(31, 4009384ul);
                        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        // Called once, then sub_003D2FF0 runs only while the word at +16 stays
                        // below the position.
                        sub_003D32D8(ctx, ram);
                        while (true)
                        {
                            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 16)))));
                            ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                            ctx->Cop1Condition = (bool)(Ps2Float.CompareLt((float)(ctx->F[0]), (float)(ctx->F[20])));
                            bool stepForward = (bool)(ctx->Cop1Condition);
                            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                            if (!stepForward) break;
                            ctx->SetU64(31, 4009400ul);
                            ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(20)));
                            sub_003D2FF0(ctx, ram);
                        }
                        // The lower bound is reread so the span uses current values.
                        ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 12)))));
                        ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1)));
                    }
                }
            }
            // f0 becomes the span and f13 the fraction t = (position − lower) / span. Lower 2,
            // upper 3, position 2.25: span 1, t = 0.25.
            ctx->F[0] = Ps2Float.Sub((float)(ctx->F[0]), (float)(ctx->F[1]));

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 56)))));
            ctx->F[1] = Ps2Float.Sub((float)(ctx->F[20]), (float)(ctx->F[1]));
            ctx->F[13] = Ps2Float.Div((float)(ctx->F[1]), (float)(ctx->F[0]));
            // A nonzero word at +56 alone is enough to select the cubic path.
            bool hasOverride = (bool)(ctx->GetU64(2) != ctx->GetU64(0));
            // The position is stored at +40 whichever path follows.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 40)), (uint)(ctx->GetFpuBits(20)));
            bool linear = false;
            if (!hasOverride)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 96)))));
                // The straight-line path is taken only when the words at +56 and +96 are both
                // zero.
                linear = ctx->GetU64(2) == ctx->GetU64(0);
            }

            if (linear)
            {
                // Loads P from +44..+52 and Q from +84..+92 and computes P + (Q − P)·t per
                // component. Px = 1, Qx = 5, t = 0.25 gives 1 + 4·0.25 = 2.
                ctx->SetFpuBits(5, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 44)))));
                ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4)))));
                ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 8)))));
                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 8)))));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 4)))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 84)))));
                ctx->F[2] = Ps2Float.Sub((float)(ctx->F[2]), (float)(ctx->F[4]));
                ctx->F[0] = Ps2Float.Sub((float)(ctx->F[0]), (float)(ctx->F[3]));
                ctx->F[1] = Ps2Float.Sub((float)(ctx->F[1]), (float)(ctx->F[5]));
                ctx->F[4] = Ps2Float.Mul((float)(ctx->F[2]), (float)(ctx->F[13]));
                // The differences and scaled differences go to sp+32..56; only sp+16..24 are read
                // after this branch.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 56)), (uint)(ctx->GetFpuBits(2)));
                ctx->F[6] = Ps2Float.Mul((float)(ctx->F[0]), (float)(ctx->F[13]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 52)), (uint)(ctx->GetFpuBits(0)));
                ctx->F[3] = Ps2Float.Mul((float)(ctx->F[1]), (float)(ctx->F[13]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48)), (uint)(ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 40)), (uint)(ctx->GetFpuBits(4)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 36)), (uint)(ctx->GetFpuBits(6)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32)), (uint)(ctx->GetFpuBits(3)));
                ctx->F[5] = Ps2Float.Add((float)(ctx->F[5]), (float)(ctx->F[3]));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 8)))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4)))));
                ctx->F[0] = Ps2Float.Add((float)(ctx->F[0]), (float)(ctx->F[4]));
                // The result is laid out as x at sp+16, y at sp+20 and z at sp+24.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16)), (uint)(ctx->GetFpuBits(5)));
                ctx->F[1] = Ps2Float.Add((float)(ctx->F[1]), (float)(ctx->F[6]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 24)), (uint)(ctx->GetFpuBits(0)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 20)), (uint)(ctx->GetFpuBits(1)));
            }
            else
            {
                // f7 = t². The integers are IEEE single-precision bit patterns moved through r1:
                // 1077936128 is 3.0f and 1065353216 is 1.0f.
                ctx->F[7] = Ps2Float.Mul((float)(ctx->F[13]), (float)(ctx->F[13]));
                ctx->SetS32(1, (int)(1077936128));
                ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
                ctx->SetS32(1, (int)(1065353216));
                ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
                ctx->SetS32(2, (int)((int)(ctx->GetS32(16) + 60)));
                ctx->SetFpuBits(6, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 8)))));
                ctx->SetS32(3, (int)((int)(ctx->GetS32(16) + 72)));
                ctx->F[3] = Ps2Float.Mul((float)(ctx->F[7]), (float)(ctx->F[13]));
                ctx->SetFpuBits(5, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4)))));
                ctx->F[1] = Ps2Float.Mul((float)(ctx->F[7]), (float)(ctx->F[1]));
                ctx->SetFpuBits(4, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 44)))));
                ctx->F[2] = Ps2Float.Add((float)(ctx->F[7]), (float)(ctx->F[7]));
                // -1073741824 is the bit pattern of -2.0f, used to form −2t³.
                ctx->SetS32(1, (int)(-1073741824));
                ctx->SetFpuBits(9, (uint)(ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Add((float)(ctx->F[3]), (float)(ctx->F[3]));
                ctx->SetFpuBits(8, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 60)))));
                ctx->F[7] = Ps2Float.Sub((float)(ctx->F[3]), (float)(ctx->F[7]));
                ctx->SetFpuBits(10, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 84)))));
                ctx->F[2] = Ps2Float.Sub((float)(ctx->F[3]), (float)(ctx->F[2]));
                ctx->SetFpuBits(11, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16) + 72)))));
                ctx->F[0] = Ps2Float.Sub((float)(ctx->F[0]), (float)(ctx->F[1]));
                ctx->F[3] = Ps2Float.Mul((float)(ctx->F[3]), (float)(ctx->F[9]));
                ctx->F[2] = Ps2Float.Add((float)(ctx->F[2]), (float)(ctx->F[13]));
                ctx->F[0] = Ps2Float.Add((float)(ctx->F[0]), (float)(ctx->F[12]));
                ctx->F[3] = Ps2Float.Add((float)(ctx->F[3]), (float)(ctx->F[1]));
                // Each component becomes h00·P + h10·(vector at +60) + h01·Q + h11·(vector at
                // +72). At t = 0.5 the weights are 0.5, 0.125, 0.5 and −0.125.
                ctx->F[8] = Ps2Float.Mul((float)(ctx->F[8]), (float)(ctx->F[2]));
                ctx->F[6] = Ps2Float.Mul((float)(ctx->F[6]), (float)(ctx->F[0]));
                ctx->F[4] = Ps2Float.Mul((float)(ctx->F[4]), (float)(ctx->F[0]));
                ctx->F[5] = Ps2Float.Mul((float)(ctx->F[5]), (float)(ctx->F[0]));
                // The partial products are written to sp+32..120; only the sums at sp+16..24 are
                // read after this branch.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 72)), (uint)(ctx->GetFpuBits(6)));
                ctx->F[10] = Ps2Float.Mul((float)(ctx->F[10]), (float)(ctx->F[3]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 64)), (uint)(ctx->GetFpuBits(4)));
                ctx->F[11] = Ps2Float.Mul((float)(ctx->F[11]), (float)(ctx->F[7]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 68)), (uint)(ctx->GetFpuBits(5)));
                ctx->F[4] = Ps2Float.Add((float)(ctx->F[4]), (float)(ctx->F[8]));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 8)))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2) + 4)))));
                ctx->F[9] = Ps2Float.Add((float)(ctx->F[4]), (float)(ctx->F[10]));
                ctx->F[0] = Ps2Float.Mul((float)(ctx->F[0]), (float)(ctx->F[2]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 80)), (uint)(ctx->GetFpuBits(8)));
                ctx->F[1] = Ps2Float.Mul((float)(ctx->F[1]), (float)(ctx->F[2]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48)), (uint)(ctx->GetFpuBits(4)));
                // The x sum is complete here and is stored at sp+16 further down; y and z are
                // completed in f5 and f6.
                ctx->F[2] = Ps2Float.Add((float)(ctx->F[9]), (float)(ctx->F[11]));
                ctx->F[6] = Ps2Float.Add((float)(ctx->F[6]), (float)(ctx->F[0]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 88)), (uint)(ctx->GetFpuBits(0)));
                ctx->F[5] = Ps2Float.Add((float)(ctx->F[5]), (float)(ctx->F[1]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 84)), (uint)(ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 56)), (uint)(ctx->GetFpuBits(6)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 52)), (uint)(ctx->GetFpuBits(5)));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 8)))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(19) + 4)))));
                ctx->F[0] = Ps2Float.Mul((float)(ctx->F[0]), (float)(ctx->F[3]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 96)), (uint)(ctx->GetFpuBits(10)));
                ctx->F[1] = Ps2Float.Mul((float)(ctx->F[1]), (float)(ctx->F[3]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32)), (uint)(ctx->GetFpuBits(9)));
                ctx->F[6] = Ps2Float.Add((float)(ctx->F[6]), (float)(ctx->F[0]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 104)), (uint)(ctx->GetFpuBits(0)));
                ctx->F[5] = Ps2Float.Add((float)(ctx->F[5]), (float)(ctx->F[1]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 100)), (uint)(ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 40)), (uint)(ctx->GetFpuBits(6)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 36)), (uint)(ctx->GetFpuBits(5)));
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 8)))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 4)))));
                ctx->F[0] = Ps2Float.Mul((float)(ctx->F[0]), (float)(ctx->F[7]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16)), (uint)(ctx->GetFpuBits(2)));
                ctx->F[1] = Ps2Float.Mul((float)(ctx->F[1]), (float)(ctx->F[7]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 112)), (uint)(ctx->GetFpuBits(11)));
                ctx->F[6] = Ps2Float.Add((float)(ctx->F[6]), (float)(ctx->F[0]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 120)), (uint)(ctx->GetFpuBits(0)));
                ctx->F[5] = Ps2Float.Add((float)(ctx->F[5]), (float)(ctx->F[1]));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 116)), (uint)(ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 24)), (uint)(ctx->GetFpuBits(6)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 20)), (uint)(ctx->GetFpuBits(5)));
            }

            // The LDL/LDR pair loads the 8 bytes at sp+16..23 (x and y) and SDL/SDR writes them to
            // sp+0. With z copied to sp+8, both paths' results then go to the output through
            // f0..f2.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(29) + 23)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 24)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((uint)(ctx->GetU32(29) + 7)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 8)), (uint)(ctx->GetU32(3)));
            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29))))));
            ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 4)))));
            ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 8)))));
            // The output words +0, +4 and +8 receive x, y and z.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(18))), (uint)(ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(18) + 4)), (uint)(ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)(ctx->GetU32(18) + 8)), (uint)(ctx->GetFpuBits(2)));
        }

        // r2 gets the output pointer on both the zero path and the computed path.
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        // Reloads the callee-saved registers from the same frame offsets they were saved to,
        // before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 192))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 176))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 160))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 144))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 128)))));
        ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 208)))));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29) + 224)));
        // The dispatcher is handed the restored return address in r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
