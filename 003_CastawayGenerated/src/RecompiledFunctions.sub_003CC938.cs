/*
 * sub_003CC938 takes an output pointer in GPR 4, an object pointer in GPR 5 and a float t in FPR
 * 12. It writes four floats to the 16 bytes at the output pointer and returns that pointer in GPR
 * 2. A negative t, a t above the word at object+80 minus one, or a zero word at object+64 gives a
 * fixed pattern. Otherwise it moves the integer pair at object+72 and object+76 with sub_003CCD18,
 * sub_003CCF88, sub_003CD320 and sub_003CD1F0 until they bracket t, and turns t into a ratio
 * between them. That ratio drives either a VU0 blend of the four 16-byte vectors at object+0, +16,
 * +32 and +48, or a scalar path through sub_003DB130, and either result reaches the output through
 * sp+0.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003CC938(CpuContext* ctx, byte* ram)
{
    // When RuntimeDispatcher.CheckEntry returns true, the method returns before any of the frame
    // setup below runs.
    if (RuntimeDispatcher.CheckEntry(3983672u, ctx, ram))
    {
        return;
    }

    // Opens a 144-byte frame on GPR 29. The saved registers sit at sp+64 to sp+143, and sp+0 to
    // sp+63 is scratch for the vectors built below.
    ctx->SetS32(29, ctx->GetS32(29) + -144);
    // FPR 1 takes the bits of GPR 0, which reads as zero, so the comparison a few lines down tests
    // t < 0.
    ctx->SetFpuBits(1, ctx->GetU32(0));
    // FPR 20 is saved before it takes t. Every later comparison and every call's FPR 12 argument
    // reads t from FPR 20.
    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 128u)), ctx->GetFpuBits(20));
    ctx->SetFpuBits(20, ctx->GetFpuBits(12));
    Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 112u)), ctx->GetVec(16));
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
    Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 96u)), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 80u)), ctx->GetVec(18));
    // The output pointer moves to GPR 17 and the object pointer to GPR 16, because GPR 4 is
    // rewritten before every call.
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 64u)), ctx->GetU64(31));
    bool __c_003B = ctx->Cop1Condition;
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    bool useIdentity = true;
    if (!__c_003B)
    {
        // With t >= 0, the word at object+80 minus one becomes a float in FPR 2, and a t above it
        // keeps useIdentity set. A word of 5 gives 4.0, so t = 4.5 stops here and t = 4.0 goes on.
        // FPR 2 keeps this value for the distance test below.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 80u)))));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
        if (!ctx->Cop1Condition)
        {
            // The last gate: a zero word at object+64 also leaves useIdentity set.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 64u)))));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) { useIdentity = false; }
        }
    }

    if (useIdentity)
    {
        // FPR 1 still holds zero bits, so output+0, +4 and +8 get zero and output+12 gets the bit
        // pattern placed in GPR 1 here.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 8u)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 12u)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 4u)), ctx->GetFpuBits(1));
    }
    else
    {
        // From here FPR 1 holds the integer at object+72 and FPR 0 the integer at object+76, both
        // as floats. The loops below stop once the +72 value is at most t and the +76 value at
        // least t.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 76u))));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 72u))));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // A +76 value below t means the whole pair lies before t and must move forward.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        if (ctx->Cop1Condition)
        {
            // Compares t minus the +76 value with the last-index value in FPR 2 minus t. With +76
            // = 2, t = 3 and last 9, 1 <= 6 steps forward from the current pair. With t = 8, 6 >
            // 1, so sub_003CD320 runs first and the pair is walked back.
            ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            bool stepForward = ctx->Cop1Condition;
            // GPR 18 points at the vector at object+48; both branches set it because the scalar
            // and VU0 paths read it.
            ctx->SetS32(18, ctx->GetS32(16) + 48);
            if (stepForward)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool again;
                do
                {
                    // GPR 31 and GPR 4 are set again before each call, as the callee may change
                    // them. Because the loop is do-while, sub_003CCD18 runs at least once, and
                    // then again while the +76 value stays below t. The loop has no count limit,
                    // so it ends only when the callee raises object+76 to t or more.
                    ctx->SetU64(31, 3983864ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_003CCD18(ctx, ram);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 76u))));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    again = ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (again);
                // The +72 value is reloaded because the calls may have changed it.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 72u))));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            }
            else
            {
                // sub_003CD320 runs once. sub_003CCF88 then runs while t is below the +72 value;
                // the test comes first, so there may be no call at all.
                ctx->SetU64(31, 3983904ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003CD320(ctx, ram);
                while (true)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 72u))));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                    bool more = ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!more) break;
                    ctx->SetU64(31, 3983920ul);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_003CCF88(ctx, ram);
                }
                // The +76 value is reloaded because the calls may have changed it.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 76u))));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            }
        }
        else
        {
            // Here the +76 value is at least t. If the +72 value is also at most t, t is already
            // bracketed and no call is made.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
            bool inRange = !ctx->Cop1Condition;
            ctx->SetS32(18, ctx->GetS32(16) + 48);
            if (!inRange)
            {
                // FPR 0 is the +72 value minus t, and stepBack holds when that gap is at most t.
                // With +72 = 5 and t = 3, 2 <= 3, so sub_003CCF88 steps back. With t = 1, 4 > 1,
                // so sub_003CD1F0 runs first and sub_003CCD18 steps forward.
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                bool stepBack = ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (stepBack)
                {
                    bool again;
                    do
                    {
                        // At least one call is made, since t is already known to be below the +72
                        // value. The loop stops once that value is at most t, and the +76 value is
                        // reloaded after it.
                        ctx->SetU64(31, 3984008ul);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        sub_003CCF88(ctx, ram);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 72u))));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                        again = ctx->Cop1Condition;
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    } while (again);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 76u))));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                }
                else
                {
                    // sub_003CD1F0 runs once, then sub_003CCD18 runs while the +76 value is below
                    // t. The test comes before each call, and the +72 value is reloaded
                    // afterwards.
                    ctx->SetU64(31, 3984056ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003CD1F0(ctx, ram);
                    while (true)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 76u))));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                        bool more = ctx->Cop1Condition;
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!more) break;
                        ctx->SetU64(31, 3984072ul);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        sub_003CCD18(ctx, ram);
                    }
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 72u))));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                }
            }
        }

        // FPR 12 = (t - the +72 value) / (the +76 value - the +72 value). With 3, 5 and t = 3.5,
        // that is 0.5 / 2 = 0.25. Both paths below read this ratio from FPR 12.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 112u)))));
        ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[1]);
        ctx->F[12] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        // A nonzero word at object+112 goes straight to the VU0 path. Otherwise the word at
        // object+116 decides, and the scalar path runs only when both words are zero.
        bool hasTarget = !(ctx->GetU64(2) == ctx->GetU64(0));
        // t is stored at object+108 whichever path follows.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 108u)), ctx->GetFpuBits(20));
        bool useVu = true;
        if (!hasTarget)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 116u)))));
            useVu = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(16) + 16);
            if (!useVu)
            {
                // Builds at sp+48 the difference, field by field, of the vector at object+48
                // (through GPR 18) minus the one at object+0. GPR 4 points at sp+32 and GPR 5 at
                // sp+48 for sub_003DB130, with the ratio still in FPR 12.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 4u))));
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 8u))));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 12u))));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 12u))));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 4u))));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 8u))));
                ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[2]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 48u))));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[5]);
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[6]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 60u)), ctx->GetFpuBits(7));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 52u)), ctx->GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 56u)), ctx->GetFpuBits(3));
                ctx->SetU64(31, 3984224ul);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 48u)), ctx->GetFpuBits(0));
                sub_003DB130(ctx, ram);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 12u))));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 4u))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 8u))));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 32u))));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 36u))));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 40u))));
                // Adds the four floats sub_003DB130 left at sp+32 to the object+0 vector and
                // stores the sum at sp+16.
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 44u))));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 16u)), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 20u)), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 24u)), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 28u)), ctx->GetFpuBits(3));
                // The load-left/right and store-left/right pairs copy the 16 bytes at sp+16 to
                // sp+0 through GPRs 2 and 3, eight bytes at a time, with no 8-byte alignment
                // needed.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((ctx->GetU32(29) + 23u)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((ctx->GetU32(29) + 16u)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((ctx->GetU32(29) + 31u)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((ctx->GetU32(29) + 24u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((ctx->GetU32(29) + 7u)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((ctx->GetU32(29) + 15u)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((ctx->GetU32(29) + 8u)));
                // FPR 1 becomes sqrt(x*x + y*y + z*z + w*w) of the vector at sp+0; (3, 0, 4, 0)
                // gives 5.
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)))));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 4u))));
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 8u))));
                ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 12u))));
                ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                // FPR 0 is zeroed from GPR 0. A zero length skips the division and calls
                // sub_003DB108 with GPR 4 pointing at sp+0.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetU64(31, 3984408ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DB108(ctx, ram);
                }
                else
                {
                    // Divides the bit pattern in GPR 1 by the length, then scales all four
                    // components at sp+0 in place by that quotient. For (3, 0, 4, 0), each
                    // component is multiplied by that pattern's value over 5.
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 12u)), ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4u)), ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 8u)), ctx->GetFpuBits(0));
                }
            }
        }

        if (useVu)
        {
            ctx->SetS32(3, ctx->GetS32(16) + 16);
            ctx->SetS32(2, ctx->GetS32(16) + 32);
            // The ratio's bits pass through GPR 8 into VF8, so field 0 of VF8 holds the ratio.
            ctx->SetS32(8, unchecked((int)ctx->GetFpuBits(12)));
            ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(3)))));
            ctx->VF[8] = Vector128.AsSingle(ctx->GetVec(8));
            ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(2)))));
            // VF9 is VF0 plus VF0's field 3 broadcast. VF10 is VF9 minus VF8, both in the fields
            // mask 8 selects. The blends below weight by field 0 of VF10 and field 0 of VF8.
            Ps2Vu0.SetVf(ctx, (ushort)9, Ps2Float.VecAdd(ctx->ReadVf(0), Ps2Vu0.BroadcastBc(ctx->ReadVf(0), 3)), 8);
            Ps2Vu0.SetVf(ctx, (ushort)10, Ps2Float.VecSub(ctx->ReadVf(9), ctx->ReadVf(8)), 8);
            // VF4 and VF5 hold the vectors at object+16 and +32, VF6 the one at object+0, and VF7
            // the one at object+48.
            ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(16)))));
            // Each step computes a * VF10.x through ACC plus b * VF8.x. VF11 mixes object+16 with
            // +32, VF12 mixes object+0 with VF11, VF13 mixes VF11 with object+48, and VF14 mixes
            // VF12 with VF13.
            Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 0)), 0b1111);
            Ps2Vu0.SetVf(ctx, (ushort)11, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0))), 0b1111);
            ctx->VF[7] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(18)))));
            Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 0)), 0b1111);
            Ps2Vu0.SetVf(ctx, (ushort)12, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(11), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0))), 0b1111);
            Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(11), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 0)), 0b1111);
            Ps2Vu0.SetVf(ctx, (ushort)13, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(7), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0))), 0b1111);
            Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(12), Ps2Vu0.BroadcastBc(ctx->ReadVf(10), 0)), 0b1111);
            Ps2Vu0.SetVf(ctx, (ushort)14, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(13), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0))), 0b1111);
            // VF15 squares VF14 field by field. Fields 1 to 3 are then broadcast-added into the
            // mask-8 field, so it holds the sum of the four squares before Vsqrt.
            Ps2Vu0.SetVf(ctx, (ushort)15, Ps2Float.VecMul(ctx->ReadVf(14), ctx->ReadVf(14)), 0b1111);
            Ps2Vu0.SetVf(ctx, (ushort)15, Ps2Float.VecAdd(ctx->ReadVf(15), Ps2Vu0.BroadcastBc(ctx->ReadVf(15), 1)), 8);
            Ps2Vu0.SetVf(ctx, (ushort)15, Ps2Float.VecAdd(ctx->ReadVf(15), Ps2Vu0.BroadcastBc(ctx->ReadVf(15), 2)), 8);
            Ps2Vu0.SetVf(ctx, (ushort)15, Ps2Float.VecAdd(ctx->ReadVf(15), Ps2Vu0.BroadcastBc(ctx->ReadVf(15), 3)), 8);
            Ps2Vu0.Vsqrt(ctx, (ushort)15, 0);
            // Q from Vsqrt is added to VF0 in VF15's mask-8 field. Vdiv is then given VF0 field 3
            // and VF15 field 0.
            Ps2Vu0.SetVf(ctx, (ushort)15, Ps2Float.VecAdd(ctx->ReadVf(0), Vector128.Create(ctx->Vu0Q)), 8);
            Ps2Vu0.Vdiv(ctx, 0, 3, 15, 0);
            // VF16 is cleared and set to VF14 times Q, then stored at sp+0, where the scalar path
            // also leaves its result.
            Ps2Vu0.SetVf(ctx, (ushort)16, Ps2Float.VecSub(ctx->ReadVf(0), ctx->ReadVf(0)), 0b1111);
            Ps2Vu0.SetVf(ctx, (ushort)16, Ps2Float.VecMul(ctx->ReadVf(14), Vector128.Create(ctx->Vu0Q)), 0b1111);
            Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29))), Vector128.AsUInt32(ctx->ReadVf(16)));
        }

        // Both paths end with the result at sp+0; these four word copies move it to the output
        // pointer in GPR 17.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29)))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 4u))));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 8u))));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 12u))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17))), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 4u)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 8u)), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 12u)), ctx->GetFpuBits(3));
    }

    // GPR 2 returns the output pointer on every path, including useIdentity.
    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
    // Restores from the prologue's offsets, then frees the 144 bytes.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 112u))));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 96u))));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 80u))));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 64u))));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 128u))));
    ctx->SetS32(29, ctx->GetS32(29) + 144);
    // Control leaves through RuntimeDispatcher.OnReturn with the restored GPR 31.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
