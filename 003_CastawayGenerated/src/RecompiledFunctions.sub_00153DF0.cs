using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Each routine takes the CPU context and guest RAM and works only through emulated registers
    /// and memory.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// 0x00153DF0: sub_00153DF0
        /// </summary>
        public static unsafe void sub_00153DF0(CpuContext* ctx, byte* ram)
        {
            // $a0 is an object base, $a1 and $a2 point to two (x,y) float pairs, and $a3 is the
            // output or zero. When this check returns true the body is skipped before the frame is
            // allocated, so $sp is left unchanged.
            if (RuntimeDispatcher.CheckEntry(0x00153DF0, ctx, ram))
                return;
            // lwc1 $f4, 0x0($a1)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(5))) + 0x00000000))));
            // addiu $sp, $sp, -0x60
            ctx->SetS32(29, ((int)(((ulong)((long)((int)(ctx->GetS32(29))))) + (unchecked((ulong)((long)((int)0xFFFFFFA0)))))));
            // lwc1 $f3, 0x0($a2)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(6))) + 0x00000000))));
            // lwc1 $f6, 0x4($a1)
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(5))) + 0x00000004))));
            // lwc1 $f5, 0x4($a2)
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(6))) + 0x00000004))));
            // c.eq.s $f4, $f3
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[3]);
            // swc1 $f4, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000000)), ctx->GetFpuBits(4));
            // swc1 $f6, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000004)), ctx->GetFpuBits(6));
            // swc1 $f3, 0x10($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000010)), ctx->GetFpuBits(3));
            // The flag is taken before the store of B.y, which is the delay slot and runs on both
            // paths.
            bool CondBranchResult_0 = !ctx->Cop1Condition;
            // swc1 $f5, 0x14($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000014)), ctx->GetFpuBits(5));
            // Equal x means a vertical segment. Only the y values are ordered, with the smaller at
            // sp+4 and the larger at sp+0x14.
            if (!CondBranchResult_0)
            {
                // max.s $f1, $f5, $f6
                ctx->F[1] = Ps2Float.Max(ctx->F[5], ctx->F[6]);
                // min.s $f0, $f5, $f6
                ctx->F[0] = Ps2Float.Min(ctx->F[5], ctx->F[6]);
                // swc1 $f0, 0x4($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000004)), ctx->GetFpuBits(0));
                // This value is constant, so the jump always happens. The store of the larger
                // value before it is that jump's delay slot.
                var target_1 = 1;
                // swc1 $f1, 0x14($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000014)), ctx->GetFpuBits(1));
                if (target_1 != 0)
                {
                    goto reload_sp_low;
                }
            }
            // c.eq.s $f6, $f5
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[6], ctx->F[5]);
            bool CondBranchResult_1 = !ctx->Cop1Condition;
            // Unequal y means the general case, and dy is kept for the slope. Equal y means a
            // horizontal segment, ordered by x only.
            if (CondBranchResult_1)
            {
                // sub.s $f0, $f5, $f6
                ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[6]);
            }
            else
            {
                // max.s $f1, $f3, $f4
                ctx->F[1] = Ps2Float.Max(ctx->F[3], ctx->F[4]);
                // min.s $f0, $f3, $f4
                ctx->F[0] = Ps2Float.Min(ctx->F[3], ctx->F[4]);
                // swc1 $f0, 0x0($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000000)), ctx->GetFpuBits(0));
                // This value is constant, so the jump always happens. The store of the larger x
                // before it is that jump's delay slot.
                var target_2 = 1;
                // swc1 $f1, 0x10($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000010)), ctx->GetFpuBits(1));
                if (target_2 != 0)
                {
                    goto reload_sp_low;
                }
            }
            // sub.s $f1, $f3, $f4
            ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
            // mtc1 $zero, $f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // div.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // c.lt.s $f2, $f0
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            // The slope sign picks the ordering key. A positive slope orders by x and anything
            // else orders by y. Example: A (4,5), B (1,2) has slope 1 and B.x < A.x, so the points
            // swap. A (0,3), B (2,1) has slope -1 and B.y < A.y, so they also swap.
            bool CondBranchResult_2 = ctx->Cop1Condition;
            if (CondBranchResult_2)
            {
                // c.lt.s $f3, $f4
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[4]);
            }
            else
            {
                // c.lt.s $f5, $f6
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[6]);
            }
            // The flag is captured before f2 is loaded from sp+0, and that load runs on both
            // paths. When no swap is needed, f2 is already valid and reload_sp_low is skipped.
            bool CondBranchResult_3 = !ctx->Cop1Condition;
            // lwc1 $f2, 0x0($sp)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000000))));
            if (CondBranchResult_3)
            {
                goto reload_sp_high;
            }
            // swc1 $f4, 0x20($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000020)), ctx->GetFpuBits(4));
            // swc1 $f6, 0x24($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000024)), ctx->GetFpuBits(6));
            // ldl $v0, 0x17($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000017)));
            // ldr $v0, 0x10($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000010)));
            // sdl $v0, 0x7($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000007)));
            // sdr $v0, 0x0($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000000)));
            // ldl $v0, 0x27($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000027)));
            // ldr $v0, 0x20($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000020)));
            // sdl $v0, 0x17($sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000017)));
            // sdr $v0, 0x10($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(((int)(ctx->GetU32(29))) + 0x00000010)));
        // Both shortcut paths and the swap path may have rewritten sp+0, so f2 is reloaded here.
        reload_sp_low:
            // lwc1 $f2, 0x0($sp)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000000))));
        // From here sp+0..4 holds P0 and sp+0x10..0x14 holds P1. dx = P1.x - P0.x and dy = P1.y -
        // P0.y, and (dy, -dx) is kept at sp+0x30 as the segment's normal. Example: P0 (0,0), P1
        // (3,4) gives normal (4,-3) and length 5.
        reload_sp_high:
            // lwc1 $f1, 0x10($sp)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000010))));
            // lwc1 $f0, 0x4($sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000004))));
            // sub.s $f1, $f1, $f2
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            // lwc1 $f3, 0x14($sp)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000014))));
            // sub.s $f3, $f3, $f0
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            // neg.s $f4, $f1
            ctx->F[4] = Ps2Float.Neg(ctx->F[1]);
            // swc1 $f1, 0x20($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000020)), ctx->GetFpuBits(1));
            // mul.s $f2, $f3, $f3
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            // swc1 $f3, 0x24($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000024)), ctx->GetFpuBits(3));
            // mul.s $f0, $f4, $f4
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            // swc1 $f3, 0x30($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000030)), ctx->GetFpuBits(3));
            // swc1 $f4, 0x34($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000034)), ctx->GetFpuBits(4));
            // add.s $f2, $f2, $f0
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            // sqrt.s $f2, $f2
            ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
            // mtc1 $zero, $f7
            ctx->SetFpuBits(7, ctx->GetU32(0));
            // c.eq.s $f2, $f7
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[7]);
            // A zero length means P0 equals P1, and the normal then stays unnormalized. f7 holds
            // 0.0 from here on for the later compare and the output z. The $v0 = $a0+0x660 step
            // runs on both paths.
            bool BranchCondition_3 = ctx->Cop1Condition;
            // addiu $v0, $a0, 0x660
            ctx->SetS32(2, ((int)(((ulong)((long)((int)(ctx->GetS32(4))))) + ((ulong)((long)((int)(0x00000660)))))));
            // 0x3F800000 is 1.0f, so each component is multiplied by 1/len. Example: (4,-3) with
            // length 5 becomes (0.8,-0.6).
            if (!BranchCondition_3)
            {
                // lui $at, 0x3f80
                ctx->SetS32(1, ((int)(0x3f800000)));
                // mtc1 $at, $f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // div.s $f0, $f0, $f2
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                // mul.s $f1, $f4, $f0
                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                // mul.s $f0, $f3, $f0
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                // swc1 $f1, 0x34($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000034)), ctx->GetFpuBits(1));
                // swc1 $f0, 0x30($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000030)), ctx->GetFpuBits(0));
            }
            // addiu $v1, $a0, 0x6fc
            ctx->SetS32(3, ((int)(((ulong)((long)((int)(ctx->GetS32(4))))) + ((ulong)((long)((int)(0x000006FC)))))));
            // lwc1 $f2, 0x6fc($a0)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(4))) + 0x000006FC))));
            // lwc1 $f0, 0x660($a0)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(4))) + 0x00000660))));
            // lwc1 $f3, 0x4($v0)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(2))) + 0x00000004))));
            // lwc1 $f1, 0x4($v1)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(3))) + 0x00000004))));
            // sub.s $f6, $f0, $f2
            ctx->F[6] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            // lwc1 $f4, 0x8($v0)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(2))) + 0x00000008))));
            // sub.s $f5, $f3, $f1
            ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            // lwc1 $f2, 0x8($v1)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(3))) + 0x00000008))));
            // mul.s $f0, $f6, $f6
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
            // swc1 $f6, 0x50($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000050)), ctx->GetFpuBits(6));
            // sub.s $f4, $f4, $f2
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
            // mul.s $f3, $f5, $f5
            ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            // swc1 $f5, 0x54($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000054)), ctx->GetFpuBits(5));
            // mul.s $f1, $f4, $f4
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            // swc1 $f4, 0x58($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000058)), ctx->GetFpuBits(4));
            // add.s $f0, $f0, $f3
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            // add.s $f1, $f0, $f1
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // sqrt.s $f1, $f1
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // c.eq.s $f1, $f7
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[7]);
            // The offset is the three floats at $a0+0x660 minus those at $a0+0x6FC, stored at
            // sp+0x50..0x58. A zero 3D length leaves it unnormalized.
            bool BranchCondition_4 = ctx->Cop1Condition;
            // lwc1 $f2, 0x50($sp)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000050))));
            // f2 is reloaded after the stores so it holds the current x component on both paths.
            if (!BranchCondition_4)
            {
                // lui $at, 0x3f80
                ctx->SetS32(1, ((int)(0x3f800000)));
                // mtc1 $at, $f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // div.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                // mul.s $f1, $f4, $f0
                ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                // mul.s $f2, $f6, $f0
                ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                // mul.s $f0, $f5, $f0
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                // swc1 $f1, 0x58($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000058)), ctx->GetFpuBits(1));
                // swc1 $f2, 0x50($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000050)), ctx->GetFpuBits(2));
                // swc1 $f0, 0x54($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000054)), ctx->GetFpuBits(0));
                // lwc1 $f2, 0x50($sp)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000050))));
            }
            // addiu $v0, $zero, 0x1
            ctx->SetS32(2, ((int)(0x00000001)));
            // lwc1 $f3, 0x54($sp)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000054))));
            // lwc1 $f5, 0x30($sp)
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000030))));
            // lwc1 $f4, 0x34($sp)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000034))));
            // mul.s $f0, $f2, $f5
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
            // swc1 $f2, 0x40($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000040)), ctx->GetFpuBits(2));
            // mul.s $f1, $f3, $f4
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            // add.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // c.lt.s $f7, $f0
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[0]);
            // Only x and y of the offset enter this dot product with the normal; z is ignored. The
            // flag in $v0 stays 1 only when the dot is strictly greater than zero, so a zero
            // result clears it. Example: offset (1,0,0) against normal (0.8,-0.6) gives 0.8, so
            // the flag stays 1.
            bool BranchCondition_5 = ctx->Cop1Condition;
            // swc1 $f3, 0x44($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000044)), ctx->GetFpuBits(3));
            // Clears the flag for a zero, negative or unordered dot.
            if (!BranchCondition_5)
            {
                // daddu $v0, $zero, $zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // lui $at, 0xbe80
            ctx->SetS32(1, unchecked((int)0xBE800000));
            // mtc1 $at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // mul.s $f1, $f4, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            // mul.s $f0, $f5, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // swc1 $f1, 0x34($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000034)), ctx->GetFpuBits(1));
            // A zero $a3 skips every output write. The frame is still released and $v0 still
            // carries the flag. The store to sp+0x30 sits in this branch's delay slot and runs on
            // both paths.
            bool BranchCondition_6 = ctx->GetU64(7) == ctx->GetU64(0);
            // swc1 $f0, 0x30($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000030)), ctx->GetFpuBits(0));
            // 0xBE800000 is -0.25f and scales both normal components. Example: (0.8,-0.6) becomes
            // (-0.2,0.15), written with z = 0.
            if (!BranchCondition_6)
            {
                // swc1 $f0, 0x0($a3)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(7))) + 0x00000000)), ctx->GetFpuBits(0));
                // swc1 $f1, 0x4($a3)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(7))) + 0x00000004)), ctx->GetFpuBits(1));
                bool BranchCondition_7 = ctx->GetU64(2) == ctx->GetU64(0);
                // swc1 $f7, 0x8($a3)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(7))) + 0x00000008)), ctx->GetFpuBits(7));
                // A set flag flips the sign of all three components. The z value is the negated
                // zero constant.
                if (!BranchCondition_7)
                {
                    // neg.s $f0, $f0
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                    // neg.s $f1, $f1
                    ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                    // neg.s $f2, $f7
                    ctx->F[2] = Ps2Float.Neg(ctx->F[7]);
                    // swc1 $f0, 0x50($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000050)), ctx->GetFpuBits(0));
                    // swc1 $f1, 0x54($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000054)), ctx->GetFpuBits(1));
                    // This value is constant, so the jump always happens. The z store before it is
                    // its delay slot.
                    var target_8 = 1;
                    // swc1 $f2, 0x58($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000058)), ctx->GetFpuBits(2));
                    if (target_8 != 0)
                    {
                        goto store_result;
                    }
                }
                // swc1 $f0, 0x50($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000050)), ctx->GetFpuBits(0));
                // swc1 $f1, 0x54($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000054)), ctx->GetFpuBits(1));
                // swc1 $f7, 0x58($sp)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000058)), ctx->GetFpuBits(7));
            // The ldl/ldr and sdl/sdr pairs move the x,y pair as one doubleword without needing
            // 8-byte alignment at $a3. The whole 12-byte result comes from sp+0x50 and replaces
            // the three words just stored. $v1 and $a0 are overwritten here.
            store_result:
                // ldl $v1, 0x57($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((uint)(((int)(ctx->GetU32(29))) + 0x00000057)));
                // ldr $v1, 0x50($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((uint)(((int)(ctx->GetU32(29))) + 0x00000050)));
                // lw $a0, 0x58($sp)
                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(((int)(ctx->GetU32(29))) + 0x00000058))))));
                // sdl $v1, 0x7($a3)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((uint)(((int)(ctx->GetU32(7))) + 0x00000007)));
                // sdr $v1, 0x0($a3)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((uint)(((int)(ctx->GetU32(7))) + 0x00000000)));
                // sw $a0, 0x8($a3)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)(ctx->GetU32(7))) + 0x00000008)), ctx->GetU32(4));
            }
            // addiu $sp, $sp, 0x60
            ctx->SetS32(29, ((int)(((ulong)((long)((int)(ctx->GetS32(29))))) + ((ulong)((long)((int)(0x00000060)))))));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
