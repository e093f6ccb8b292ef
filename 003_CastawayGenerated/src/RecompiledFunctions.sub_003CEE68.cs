/*
 * Samples an object (passed in a1) at a float position (passed in f12), writes the result through
 * the pointer in a0, and returns that same pointer in r2. A position below 0, a position above the
 * object's count at offset 16 minus one, or a zero first word in the object makes it write the
 * four floats 0, 0, 0, 1.0 and return. Otherwise it moves the object's integer window [offset 8,
 * offset 12] until the window brackets the position. It then treats four values at offsets 52, 64,
 * 56 and 60 as angles, wraps them onto the turn around the first one, and blends them with cubic
 * Hermite weights of the fraction inside the window. The sum goes in f12, together with the output
 * pointer and the object's address plus 68, to sub_003DD550.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;
using static System.Runtime.Intrinsics.X86.Sse;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the guest registers in MIPS numbering: 0 reads as zero, 29 is the stack pointer,
    /// 31 the return address, 4 and 5 the arguments, 16 to 21 registers kept across calls, and 2
    /// the result. Adding register 0 to a register is a plain copy. ram is guest memory, reached
    /// through Ps2Memory at 32-bit addresses.
    /// </summary>
    public static unsafe void sub_003CEE68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped. 3993192 is
        // 0x3CEE68, the same value as in the method's name.
        if (RuntimeDispatcher.CheckEntry(3993192U, ctx, ram)) return;
        // Opens a 144-byte frame, which the add at the end closes; both amounts must match.
        // Offsets 0 to 12 hold four float locals, 16 the return address, 32 to 112 the saved
        // registers 21 down to 16 as 128-bit values, and 128 the saved f20.
        ctx->SetS32(29, (-144 + ctx->GetS32(29)));
        // f1 takes the bits of register 0, which is 0.0f, the lower bound for the first compare.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(128U + ctx->GetU32(29)), ctx->GetFpuBits(20));
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, (uint)(112U + ctx->GetU32(29)), ctx->GetVec(16));
        // The condition is true when the position is below zero.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
        Ps2Memory.Write128(ctx, ram, (uint)(48U + ctx->GetU32(29)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(96U + ctx->GetU32(29)), ctx->GetVec(17));
        // Register 20 keeps a0 (the output pointer) and register 16 keeps a1 (the object) across
        // the calls below.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(80U + ctx->GetU32(29)), ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(64U + ctx->GetU32(29)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(32U + ctx->GetU32(29)), ctx->GetVec(21));
        // The compare result is taken here and tested after the store of the return address.
        var _branch_flag = ctx->Cop1Condition;
        Ps2Memory.Write64(ctx, ram, (uint)(16U + ctx->GetU32(29)), ctx->GetU64(31));
        if (!_branch_flag)
        {
            // Reads the count at object+16, subtracts one and converts the result to float, which
            // gives the last allowed position. With a count of 5, 4.0 passes and 4.5 takes the
            // constant path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(16U + ctx->GetU32(16))));
            ctx->SetS32(2, (-1 + ctx->GetS32(2)));
            ctx->SetFpuBits(2, ctx->GetU32(2));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
            if (!ctx->Cop1Condition)
            {
                // With the position in range, a zero first word still sends control to the
                // constant path; a nonzero word continues at L0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(16))));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L0;
            }
        }
        // 1065353216 is the IEEE single bit pattern of 1.0. The output gets 0.0 at offsets 0, 4
        // and 8 and 1.0 at offset 12.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)(8U + ctx->GetU32(20)), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)(12U + ctx->GetU32(20)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(20)), ctx->GetFpuBits(1));
        // This is always true, so after the store on the next line control goes straight to the
        // epilogue, skipping the blend and sub_003DD550.
        var _branch_bc1f_1 = true;
        Ps2Memory.Write32(ctx, ram, (uint)(4U + ctx->GetU32(20)), ctx->GetFpuBits(1));
        if (_branch_bc1f_1)
        goto L8;
        L0:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(12U + ctx->GetU32(16))));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(8U + ctx->GetU32(16))));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // This case is upper < position, so the window has to move forward.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        var _branch_flag_1 = (!ctx->Cop1Condition);
        // Register 17 points at the float local sp+4, which the later wrap loops update.
        ctx->SetS32(17, (4 + ctx->GetS32(29)));
        if (!_branch_flag_1)
        {
            ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]);
            // Registers 18 and 19 point at the locals sp+8 and sp+12. Register 21 holds object+68
            // for the final call.
            ctx->SetS32(18, (8 + ctx->GetS32(29)));
            ctx->SetS32(19, (12 + ctx->GetS32(29)));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            var _branch_flag_2 = (!ctx->Cop1Condition);
            ctx->SetS32(21, (68 + ctx->GetS32(16)));
            // When the gap is no larger than the distance to the end, the loop steps forward from
            // the current window.
            if (!_branch_flag_2)
            {
                // a0 is the object and f12 is the position for each sub_003CF478 call. The loop
                // repeats while upper < position.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool _branch_flag_3;
                do
                {
                    ctx->SetU64(31, 3993408U);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    sub_003CF478(ctx, ram);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(12U + ctx->GetU32(16))));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    _branch_flag_3 = ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while (_branch_flag_3);
                goto L5;
            }
            // Otherwise sub_003CFB30 is called with the object first, then the loop steps backward
            // with sub_003CF758 from L2 while position < lower.
            ctx->SetU64(31, 3993448U);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003CFB30(ctx, ram);
            goto L2;
            L1:
            ctx->SetU64(31, 3993464U);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_003CF758(ctx, ram);
            L2:
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(8U + ctx->GetU32(16))));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
            var _branch_flag_4 = ctx->Cop1Condition;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (_branch_flag_4)
            goto L1;
            // Leaves for L7 with f0 = upper and f1 = lower as floats, and with f3 holding the raw
            // bits at object+52.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(12U + ctx->GetU32(16))));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            var _branch_unlikely_5 = true;
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(52U + ctx->GetU32(16))));
            if (_branch_unlikely_5)
            goto L7;
        }
        // Here upper >= position. If the position is also not below lower, the window already
        // brackets it, and L6 uses the ends read at L0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
        ctx->SetS32(18, (8 + ctx->GetS32(29)));
        ctx->SetS32(19, (12 + ctx->GetS32(29)));
        var _branch_flag_6 = (!ctx->Cop1Condition);
        ctx->SetS32(21, (68 + ctx->GetS32(16)));
        if (_branch_flag_6)
        goto L6;
        // The distance below lower is compared with the position itself, which is its distance
        // from 0. For a window [6,7] and position 1.0, 5.0 > 1.0, so sub_003CFA38 runs and the
        // window then steps forward.
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
        var _branch_flag_7 = (!ctx->Cop1Condition);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_branch_flag_7)
        {
            bool _branch_flag_8;
            do
            {
                // Steps backward with sub_003CF758 until lower is no longer above the position.
                ctx->SetU64(31, 3993552U);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_003CF758(ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(8U + ctx->GetU32(16))));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                _branch_flag_8 = ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while (_branch_flag_8);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(12U + ctx->GetU32(16))));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            var _branch_unlikely_9 = true;
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(52U + ctx->GetU32(16))));
            if (_branch_unlikely_9)
            goto L7;
        }
        // Calls sub_003CFA38 with the object, then steps forward through L3 and L4 while upper <
        // position.
        ctx->SetU64(31, 3993600U);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003CFA38(ctx, ram);
        goto L4;
        L3:
        ctx->SetU64(31, 3993616U);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_003CF478(ctx, ram);
        L4:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(12U + ctx->GetU32(16))));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        var _branch_flag_10 = ctx->Cop1Condition;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (_branch_flag_10)
        goto L3;
        // Lower is re-read because the stepping calls may have moved it.
        L5:
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(8U + ctx->GetU32(16))));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        L6:
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(52U + ctx->GetU32(16))));
        L7:
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // ORing 4059 into 1078525952 gives the single bit pattern of π. The same step gives 2π
        // with 1086914560 and -π with -1068957696.
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(64U + ctx->GetU32(16))));
        ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[3]);
        // The position is stored at object+48. The angles at 52 and 64 are copied to sp+0 and
        // sp+4, so the wrapping below changes only the copies.
        Ps2Memory.Write32(ctx, ram, (uint)(48U + ctx->GetU32(16)), ctx->GetFpuBits(20));
        ctx->F[10] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(4U + ctx->GetU32(29)), ctx->GetFpuBits(2));
        var _branch_flag_11 = (!ctx->Cop1Condition);
        Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(29)), ctx->GetFpuBits(3));
        // When sp+0 > π, 2π is subtracted until the value is at most π, and the result is written
        // back. For example, 7.0 becomes about 0.7168.
        if (!_branch_flag_11)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(0, ctx->GetFpuBits(3));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            do
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
                var _branch_flag_12 = ctx->Cop1Condition;
                if (!_branch_flag_12)
                    break;
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            }
            while (true);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(2)), ctx->GetFpuBits(0));
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(2))));
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Then, when sp+0 < -π, 2π is added until it is not, which leaves sp+0 in [-π, π].
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
        var _branch_flag_13 = (!ctx->Cop1Condition);
        // f9 is the fraction squared.
        ctx->F[9] = Ps2Float.Mul(ctx->F[10], ctx->F[10]);
        if (!_branch_flag_13)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(3, ctx->GetU32(1));
            bool _branch_flag_14;
            do
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                _branch_flag_14 = ctx->Cop1Condition;
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            }
            while (_branch_flag_14);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(2)), ctx->GetFpuBits(0));
        }
        // Applies the same two-sided wrap to sp+4, independently of sp+0.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(4U + ctx->GetU32(29))));
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(17))));
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(17))));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            do
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                var _branch_flag_15 = ctx->Cop1Condition;
                if (!_branch_flag_15)
                    break;
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            }
            while (true);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(17)), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(17))));
        }
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
        var _branch_flag_16 = (!ctx->Cop1Condition);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(29))));
        if (!_branch_flag_16)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(3, ctx->GetU32(1));
            bool _branch_flag_17;
            do
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                _branch_flag_17 = ctx->Cop1Condition;
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            }
            while (_branch_flag_17);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(17)), ctx->GetFpuBits(0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(29))));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(4U + ctx->GetU32(29))));
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Moves sp+4 by steps of 2π until its difference from sp+0 lies in [-π, π]. With sp+0 =
        // 3.0 and sp+4 = -3.0, the difference is -6.0, so sp+4 becomes about 3.2832.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
        if (!ctx->Cop1Condition)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(17))));
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(17))));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            do
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                var _branch_flag_18 = ctx->Cop1Condition;
                if (!_branch_flag_18)
                    break;
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            }
            while (true);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(17)), ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(17))));
        }
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
        if (!ctx->Cop1Condition)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(60U + ctx->GetU32(16))));
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(5, ctx->GetU32(1));
            bool _branch_flag_19;
            do
            {
                ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
                _branch_flag_19 = ctx->Cop1Condition;
                ctx->SetFpuBits(2, ctx->GetFpuBits(1));
            }
            while (_branch_flag_19);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(17)), ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(60U + ctx->GetU32(16))));
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(56U + ctx->GetU32(16))));
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(29))));
        Ps2Memory.Write32(ctx, ram, (uint)(8U + ctx->GetU32(29)), ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[4]);
        var _branch_flag_20 = (!ctx->Cop1Condition);
        Ps2Memory.Write32(ctx, ram, (uint)(12U + ctx->GetU32(29)), ctx->GetFpuBits(2));
        if (!_branch_flag_20)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(8U + ctx->GetU32(29)), ctx->GetFpuBits(2));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(8U + ctx->GetU32(29))));
        // Shifts sp+8 by 2π steps until it lies within π of sp+0; sp+4 plays no part in this.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
        var _branch_flag_21 = (!ctx->Cop1Condition);
        ctx->SetFpuBits(2, ctx->GetFpuBits(4));
        if (!_branch_flag_21)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(18))));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            do
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                var _branch_flag_22 = ctx->Cop1Condition;
                if (!_branch_flag_22)
                    break;
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            }
            while (true);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(18)), ctx->GetFpuBits(1));
        }
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(18))));
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
        if (!ctx->Cop1Condition)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(29))));
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(5, ctx->GetU32(1));
            bool _branch_flag_23;
            do
            {
                ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
                _branch_flag_23 = ctx->Cop1Condition;
                ctx->SetFpuBits(2, ctx->GetFpuBits(1));
            }
            while (_branch_flag_23);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(18)), ctx->GetFpuBits(1));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(29))));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(12U + ctx->GetU32(29))));
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Shifts sp+12 the same way relative to sp+0, using the f3 reloaded from sp+0.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
        if (!ctx->Cop1Condition)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(19))));
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(19))));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            do
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                var _branch_flag_24 = ctx->Cop1Condition;
                if (!_branch_flag_24)
                    break;
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            }
            while (true);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(19)), ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(19))));
        }
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
        if (!ctx->Cop1Condition)
        {
            // f0 is the fraction cubed.
            ctx->F[0] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);
        }
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, (4059UL | ctx->GetU64(1)));
            ctx->SetFpuBits(5, ctx->GetU32(1));
            bool _branch_flag_25;
            do
            {
                ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
                _branch_flag_25 = ctx->Cop1Condition;
                ctx->SetFpuBits(2, ctx->GetFpuBits(1));
            }
            while (_branch_flag_25);
            Ps2Memory.Write32(ctx, ram, (uint)(0U + ctx->GetU32(19)), ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);
        }
        // Builds Hermite weights from t = f10, t² = f9 and t³ = f0 with the constants 3.0, 1.0 and
        // -2.0. f2 = 2t³−3t²+1 weights sp+0, f3 = t³−2t²+t weights sp+8, f1 = −2t³+3t² weights
        // sp+4, and f0 = t³−t² weights sp+12. At t = 0 the sum is sp+0, and at t = 1 it is sp+4.
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[3] = Ps2Float.Add(ctx->F[9], ctx->F[9]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(8, ctx->GetU32(1));
        ctx->F[4] = Ps2Float.Mul(ctx->F[9], ctx->F[4]);
        ctx->SetS32(1, -1073741824);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(0U + ctx->GetU32(29))));
        ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(8U + ctx->GetU32(29))));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(4U + ctx->GetU32(29))));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(12U + ctx->GetU32(29))));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[10]);
        // a1 = object+68 and a0 = the output pointer. The weighted sum ends up in f12 as the third
        // input to sub_003DD550.
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[9]);
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[6]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[7]);
        // Register 31 is set before each call, with a different value at each call site, and the
        // callee's return handling reads it.
        ctx->SetU64(31, 3994700U);
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[5]);
        sub_003DD550(ctx, ram);
        L8:
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(112U + ctx->GetU32(29))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(96U + ctx->GetU32(29))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(80U + ctx->GetU32(29))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(64U + ctx->GetU32(29))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(48U + ctx->GetU32(29))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(32U + ctx->GetU32(29))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(16U + ctx->GetU32(29))));
        // f20 is reloaded last, then the frame is closed, and OnReturn receives the reloaded
        // return address.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(128U + ctx->GetU32(29))));
        ctx->SetS32(29, (144 + ctx->GetS32(29)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
