using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0014B8B8
    public static unsafe void sub_0014B8B8(CpuContext* ctx, byte* ram)
    {
        // 1358008 is 0x0014B8B8, the address this routine stands for. When the check reports true,
        // the routine returns before $sp or any register changes, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(1358008u, ctx, ram)) return;
        // ADDIU $sp, $sp, -320
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // LUI $v0, 81
        ctx->SetS32(2, 5308416);
        // The frame is 320 bytes. $s0..$s6 are saved as full 128-bit values at 288 down to 192,
        // $ra at 176, and $f20/$f21 at 304/312. Each save must come before the move that
        // overwrites that register: $s5 at the LW below, $s1 and $s3 at their MOVs.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        // MOV $s1, $a1
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // $s6 is saved before it is cleared. Zero in $s6 is the result on every path that never
        // assigns it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        // MOV $s3, $a0
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // LW $s5, 20132($v0)
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
        // MOV $s6, $zero
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // $s0, $s2 and $s4 are first written inside the else branch, so saving them here is early
        // enough.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        // SD $ra, 176($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        // SWC1 $f21, 312($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetFpuBits(21));
        // The condition is taken from $s5, the word loaded from $v0+20132. When that word is zero,
        // the routine returns zero without calling anything, but still restores the frame.
        bool _cond0 = ctx->GetU64(21) == ctx->GetU64(0);
        // SWC1 $f20, 304($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetFpuBits(20));
        if (_cond0)
        {
            // MOV $v0, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            // MOV_S $f20, $f12
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            // MOV $s4, $zero
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // LH $a0, 176($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
            // LW $v0, 180($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
            // The call target is latched before $a0 is rewritten, so the argument write cannot
            // change which function is called.
            uint _t1 = ctx->GetU32(2);
            // The return address is the entry plus 104 (1358112 - 1358008). Later calls use entry
            // plus 116, 132, 156 and so on.
            ctx->SetU64(31, 1358112ul);
            // $a0 is $s1 plus the sign-extended halfword at 176. For example, 0xFFF8 gives $s1 -
            // 8.
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            // JALR
            RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
            // MOV $s0, $v0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // JAL
            ctx->SetU64(31, 1358124ul);
            // LW $a0, 912($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912u));
            // The argument is the word at offset 912 of the object returned into $s0.
            sub_00254090(ctx, ram);
            bool _cond1 = ctx->GetU64(2) == ctx->GetU64(0);
            // MOV $a0, $sp
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // $a0 = $sp is set on both paths. It is set again inside because the call there takes
            // $s0 in $a0. $s4 stays zero unless sub_00348978 runs and returns nonzero.
            if (!_cond1)
            {
                // JAL
                ctx->SetU64(31, 1358140ul);
                // MOV $a0, $s0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00348978(ctx, ram);
                // MOV $s4, $v0
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // Doubling $f20 quadruples the squared limit built from it below. For example, 3
                // becomes 6, so 9 becomes 36.
                if (ctx->GetU64(20) != ctx->GetU64(0))
                {
                    // ADD.S $f20, $f20, $f20
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                }
                // MOV $a0, $sp
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            // JAL
            ctx->SetU64(31, 1358164ul);
            // MOV $a1, $s1
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00253E90 receives $sp and $s1. The words at $sp+0 and $sp+4 are then read as
            // integers, converted, and scaled by the same constant.
            sub_00253E90(ctx, ram);
            // ADDIU $s2, $s3, 8
            ctx->SetS32(18, ctx->GetS32(19) + 8);
            // LW $v0, 4($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            // LWC1 $f1, 0($sp)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // CVT.S.W $f1, $f1
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            // LUI $at, 15744
            ctx->SetS32(1, 1031798784);
            // MTC1 $at, $f2
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // MUL.S $f5, $f20, $f20
            ctx->F[5] = Ps2Float.Mul(ctx->F[20], ctx->F[20]);
            // MTC1 $v0, $f0
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // CVT.S.W $f0, $f0
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            // SW $zero, 24($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
            // MUL.S $f1, $f1, $f2
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            // LWC1 $f3, 8($s3)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            // MUL.S $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            // SWC1 $f1, 20($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            // SWC1 $f0, 16($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            // SUB.S $f0, $f0, $f3
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            // LWC1 $f4, 4($s2)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // LWC1 $f2, 8($s2)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            // SUB.S $f1, $f1, $f4
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            // SWC1 $f0, 32($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            // MUL.S $f3, $f0, $f0
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            // NEG.S $f2, $f2
            ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
            // MUL.S $f4, $f1, $f1
            ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            // SWC1 $f1, 36($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
            // MUL.S $f0, $f2, $f2
            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            // ADD.S $f3, $f3, $f4
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
            // ADD.S $f3, $f3, $f0
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            // C.LT.S $f3, $f5
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[5]);
            // The squared length of the offset from $s3+8..16 is compared with $f20 squared, which
            // avoids a square root. The test is strict. For an offset of (3,4,0), the squared
            // length is 25: $f20 = 5 fails, and $f20 = 6 passes.
            bool _cond2 = ctx->Cop1Condition;
            // SWC1 $f2, 40($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
            // Out of range, $s6 and $v0 are zero, so the routine returns zero.
            if (_cond2)
            {
                // The same lookup through $s1's table at 80/176/180 is repeated, and its result
                // replaces $s0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                // LH $a0, 176($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                // LW $v0, 180($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                uint _t2 = ctx->GetU32(2);
                ctx->SetU64(31, 1358312ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // JALR
                RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
                // MOV $s0, $v0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // LW $v1, 24($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                // ADDIU $a1, $s0, 4
                ctx->SetS32(5, ctx->GetS32(16) + 4);
                // LH $a0, 32($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                // LW $v0, 36($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                uint _t3 = ctx->GetU32(2);
                ctx->SetU64(31, 1358340ul);
                // The returned pointer is read as two 12-byte triples, copied to $sp+48 and
                // $sp+60. The left/right pairs are needed because $sp+60 is not a multiple of 8.
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // JALR
                RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
                // LDL $v1, 7($v0)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                // LDR $v1, 0($v0)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                // LW $a0, 8($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                // SDL $v1, 55($sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
                // SDR $v1, 48($sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
                // SW $a0, 56($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(4));
                // LDL $v1, 19($v0)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 19u);
                // LDR $v1, 12($v0)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 12u);
                // LW $a0, 20($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                // SDL $v1, 67($sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 67u);
                // SDR $v1, 60($sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 60u);
                // SW $a0, 68($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(4));
                // The copied triples stay unchanged when $s4 is zero. $a1 = $sp+80 is set on both
                // paths.
                bool _cond3 = ctx->GetU64(20) == ctx->GetU64(0);
                // ADDIU $a1, $sp, 80
                ctx->SetS32(5, ctx->GetS32(29) + 80);
                // The method at entries 248/252 of $s0's own table fills the three floats at
                // $sp+80. The point minus the constant replaces the triple at 48, and the point
                // plus the constant replaces the triple at 60.
                if (!_cond3)
                {
                    // LW $v0, 0($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // LH $a0, 248($v0)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248u));
                    // LW $v1, 252($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252u));
                    uint _t4 = ctx->GetU32(3);
                    ctx->SetU64(31, 1358416ul);
                    // The this-adjustment for this call is based on $s0, not $s1.
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // JALR
                    RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
                    // LUI $at, 16128
                    ctx->SetS32(1, 1056964608);
                    // MTC1 $at, $f0
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // LWC1 $f1, 80($sp)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    // LWC1 $f2, 84($sp)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                    // LWC1 $f3, 88($sp)
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
                    // ADD.S $f4, $f1, $f0
                    ctx->F[4] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    // ADD.S $f5, $f2, $f0
                    ctx->F[5] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                    // ADD.S $f6, $f3, $f0
                    ctx->F[6] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                    // SUB.S $f1, $f1, $f0
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    // SWC1 $f4, 112($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(4));
                    // SUB.S $f2, $f2, $f0
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                    // SWC1 $f5, 116($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(5));
                    // SUB.S $f3, $f3, $f0
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    // SWC1 $f6, 120($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(6));
                    // SWC1 $f1, 96($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(1));
                    // SWC1 $f2, 100($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(2));
                    // SWC1 $f3, 104($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(3));
                    // LDL $v0, 103($sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                    // LDR $v0, 96($sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                    // LW $v1, 104($sp)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    // SDL $v0, 55($sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                    // SDR $v0, 48($sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                    // SW $v1, 56($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                    // LDL $a2, 119($sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119u);
                    // LDR $a2, 112($sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112u);
                    // LW $v0, 120($sp)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                    // SDL $a2, 67($sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 67u);
                    // SDR $a2, 60($sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 60u);
                    // SW $v0, 68($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                }
                // LW $a1, 1520($s5)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1520u));
                // LW $v0, 0($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // LH $a0, 280($v0)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 280u));
                // LW $v1, 284($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 284u));
                // The object comes from the word at 1520 of $s5. Its method at entries 280/284
                // returns a float in $f0, and a constant is added to that float to form the new
                // $f20. The earlier $f20 limit is no longer needed past this point.
                uint _t5 = ctx->GetU32(3);
                ctx->SetU64(31, 1358556ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // JALR
                RuntimeDispatcher.CallIndirect(_t5, ctx, ram);
                // LUI $at, 16329
                ctx->SetS32(1, 1070137344);
                // ORI $at, $at, 4059
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                // MTC1 $at, $f1
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // ADD.S $f20, $f0, $f1
                ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                // JAL
                ctx->SetU64(31, 1358584ul);
                // MOV_S $f12, $f20
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // The first result is moved to $f21 because the second call also returns in $f0.
                sub_0035D600(ctx, ram);
                // MOV_S $f21, $f0
                ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                // JAL
                ctx->SetU64(31, 1358596ul);
                // MOV_S $f12, $f20
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                // $f12 is an argument register, so it is loaded again from $f20 rather than
                // assumed to survive the first call.
                sub_0035D7F0(ctx, ram);
                // LWC1 $f1, 8($s3)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                // ADDIU $a0, $sp, 96
                ctx->SetS32(4, ctx->GetS32(29) + 96);
                // SWC1 $f21, 80($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(21));
                // ADDIU $a1, $sp, 128
                ctx->SetS32(5, ctx->GetS32(29) + 128);
                // SWC1 $f1, 96($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(1));
                // ADDIU $a2, $sp, 144
                ctx->SetS32(6, ctx->GetS32(29) + 144);
                // SWC1 $f0, 84($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(0));
                // ADDIU $a3, $sp, 160
                ctx->SetS32(7, ctx->GetS32(29) + 160);
                // LWC1 $f5, 48($sp)
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                // LWC1 $f1, 4($s2)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                // LWC1 $f2, 52($sp)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                // LWC1 $f3, 60($sp)
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                // LWC1 $f4, 64($sp)
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                // LWC1 $f12, 128($s3)
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 128u));
                // SWC1 $f1, 100($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
                // SWC1 $f21, 128($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(21));
                // SWC1 $f0, 132($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(0));
                // SWC1 $f5, 144($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(5));
                // SWC1 $f2, 148($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(2));
                // SWC1 $f3, 160($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(3));
                // JAL
                ctx->SetU64(31, 1358684ul);
                // SWC1 $f4, 164($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(4));
                // The call takes $a0 = $sp+96 (the first two floats at $s3+8), $a1 = $sp+128 (the
                // two call results), $a2 = $sp+144 and $a3 = $sp+160 (the first two floats of each
                // triple), and $f12 = the float at $s3+128.
                sub_00459590(ctx, ram);
                // If the call returns zero, the result is $s6, which is still zero from the
                // prologue.
                bool _cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                // MOV $v0, $s6
                ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
                // The final result comes from the method at entries 312/316 of $s0's table. It is
                // kept in $s6 and returned in $v0.
                if (!_cond4)
                {
                    // LW $v1, 0($s0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // LH $a0, 312($v1)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
                    // LW $v0, 316($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                    uint _t6 = ctx->GetU32(2);
                    ctx->SetU64(31, 1358712ul);
                    // The return address is the entry plus 704 (1358712 - 1358008).
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // JALR
                    RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
                    // MOV $s6, $v0
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    // MOV $v0, $s6
                    ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
                }
            }
            else
            {
                // MOV $s6, $zero
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                // MOV $v0, $s6
                ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            }
        }
        // The restores must read the same offsets the prologue wrote. They run on every path. $v0
        // is not restored, so the result survives.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        // LD $ra, 176($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        // LWC1 $f21, 312($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312u));
        // LWC1 $f20, 304($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304u));
        // ADDIU $sp, $sp, 320
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        // JR $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
