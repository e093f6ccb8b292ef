using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219
#pragma warning disable CS1591

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function 0x003C7BC8
    public static unsafe void sub_003C7BC8(CpuContext* ctx, byte* ram)
    {
        // Writes to the matrix at $a0 the inverse of the rigid transform at $a1. Rows are 16 bytes
        // apart: the 3x3 rotation is transposed, and the translation at offsets 48..56 becomes
        // minus each source rotation row dotted with it. Offsets 12, 28 and 44 of the destination
        // are never written, and offset 60 gets 1.0 (0x3F800000). The two matrices must not
        // overlap: the transpose writes destination column 0 before source rows 1 and 2 are read.
        if (RuntimeDispatcher.CheckEntry(0x003C7BC8, ctx, ram)) return;
        // addiu $t1, $a0, 48
        ctx->SetS32(9, ((int)ctx->GetS32(4)) + 48);
        // addiu $t2, $a0, 16
        ctx->SetS32(10, ((int)ctx->GetS32(4)) + 16);
        // addiu $t0, $a0, 32
        ctx->SetS32(8, ((int)ctx->GetS32(4)) + 32);
        // daddu $a2, $zero, $zero
        ctx->SetU64(6, ((ulong)ctx->GetU64(0)) + (ulong)ctx->GetU64(0));
        // sll $v0, $a2, 2
        ctx->SetS32(2, ((int)(uint)(((uint)ctx->GetU32(6)) << 2)));
        // Outer loop runs with $a2 = 0, 1, 2, one source row per pass. $a3 keeps row + 1 because
        // $a2 is reused as the inner counter. The $v0 shift after the test runs on every pass,
        // including the last.
        bool outerTaken;
        do
        {
            // sll $v1, $a2, 4
            ctx->SetS32(3, ((int)(uint)(((uint)ctx->GetU32(6)) << 4)));
            // addiu $a3, $a2, 1
            ctx->SetS32(7, ((int)ctx->GetS32(6)) + 1);
            // addu $v0, $v0, $a0
            ctx->SetS32(2, ((int)ctx->GetS32(2)) + ((int)ctx->GetS32(4)));
            // addu $v1, $v1, $a1
            ctx->SetS32(3, ((int)ctx->GetS32(3)) + ((int)ctx->GetS32(5)));
            // daddiu $a2, $zero, 2
            ctx->SetS32(6, (int)2L);
            // The counter starts at 2 and drops before the test, so three floats are copied
            // (counter 1, 0, -1 after the drop). Reads walk a source row in 4-byte steps, and
            // writes walk a destination column in 16-byte steps.
            bool innerTaken;
            do
            {
                // lwc1 $f0, 0($v1)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(3)) + (int)0))));
                // daddiu $a2, $a2, -1
                ctx->SetS32(6, ((int)((int)ctx->GetS32(6)) + (int)-1));
                // addiu $v1, $v1, 4
                ctx->SetS32(3, ((int)ctx->GetS32(3)) + (int)4);
                // swc1 $f0, 0($v0)
                Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(2)) + (int)0)), ctx->GetFpuBits(0));
                // bgez $a2
                innerTaken = ctx->GetS64(6) >= 0L;
                // addiu $v0, $v0, 16
                ctx->SetS32(2, ((int)ctx->GetS32(2)) + (int)16);
            } while (innerTaken);
            // daddu $a2, $a3, $zero
            ctx->SetU64(6, ((ulong)ctx->GetU64(7)) + (ulong)ctx->GetU64(0));
            // slti $v0, $a2, 3
            ctx->SetU64(2, ((ulong)((ctx->GetS64(6) < 3L) ? 1 : 0)));
            // bne $v0, $zero
            outerTaken = ctx->GetU64(2) != ctx->GetU64(0);
            // sll $v0, $a2, 2
            ctx->SetS32(2, ((int)(uint)(((uint)ctx->GetU32(6)) << 2)));
        } while (outerTaken);
        // daddu $a2, $t0, $zero
        ctx->SetU64(6, ((ulong)ctx->GetU64(8)) + (ulong)ctx->GetU64(0));
        // daddu $a3, $t1, $zero
        ctx->SetU64(7, ((ulong)ctx->GetU64(9)) + (ulong)ctx->GetU64(0));
        // daddu $v1, $t2, $zero
        ctx->SetU64(3, ((ulong)ctx->GetU64(10)) + (ulong)ctx->GetU64(0));
        // daddu $v0, $a0, $zero
        ctx->SetU64(2, ((ulong)ctx->GetU64(4)) + (ulong)ctx->GetU64(0));
        // daddiu $t0, $zero, 2
        ctx->SetS32(8, (int)2L);
        // This pass must follow the transpose because it reads the destination rotation, whose
        // column i is source row i. For i = 0..2 it stores -(tx*R[i][0] + ty*R[i][1] + tz*R[i][2])
        // at offset 48 + 4i, with the translation read from source offsets 48, 52 and 56. Example:
        // identity rotation and translation (1, 2, 3) give (-1, -2, -3).
        bool loopTaken;
        // loopTaken is captured before the delay-slot step of $a3, and that step still runs on the
        // final pass. All three loops keep this branch-delay order.
        do
        {
            // lwc1 $f1, 0($v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(2)) + (int)0))));
            // daddiu $t0, $t0, -1
            ctx->SetS32(8, ((int)((int)ctx->GetS32(8)) + (int)-1));
            // lwc1 $f4, 0($v1)
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(3)) + (int)0))));
            // addiu $v0, $v0, 4
            ctx->SetS32(2, ((int)ctx->GetS32(2)) + (int)4);
            // lwc1 $f0, 48($a1)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(5)) + (int)48))));
            // addiu $v1, $v1, 4
            ctx->SetS32(3, ((int)ctx->GetS32(3)) + (int)4);
            // lwc1 $f2, 52($a1)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(5)) + (int)52))));
            // mul.s $f0, $f0, $f1
            ctx->F[(int)0] = Ps2Float.Mul((ctx->F[(int)0]), (ctx->F[(int)1]));
            // lwc1 $f3, 0($a2)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(6)) + (int)0))));
            // mul.s $f2, $f2, $f4
            ctx->F[(int)2] = Ps2Float.Mul((ctx->F[(int)2]), (ctx->F[(int)4]));
            // lwc1 $f1, 56($a1)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(5)) + (int)56))));
            // addiu $a2, $a2, 4
            ctx->SetS32(6, ((int)ctx->GetS32(6)) + (int)4);
            // mul.s $f1, $f1, $f3
            ctx->F[(int)1] = Ps2Float.Mul((ctx->F[(int)1]), (ctx->F[(int)3]));
            // add.s $f0, $f0, $f2
            ctx->F[(int)0] = Ps2Float.Add((ctx->F[(int)0]), (ctx->F[(int)2]));
            // add.s $f0, $f0, $f1
            ctx->F[(int)0] = Ps2Float.Add((ctx->F[(int)0]), (ctx->F[(int)1]));
            // neg.s $f0, $f0
            ctx->F[(int)0] = Ps2Float.Neg((ctx->F[(int)0]));
            // swc1 $f0, 0($a3)
            Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(7)) + (int)0)), ctx->GetFpuBits(0));
            // bgez $t0
            loopTaken = ctx->GetS64(8) >= 0L;
            // addiu $a3, $a3, 4
            ctx->SetS32(7, ((int)ctx->GetS32(7)) + (int)4);
        } while (loopTaken);
        // lui $at, 16256
        ctx->SetS32(1, (int)(((uint)(ushort)16256) << 16));
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ((uint)(uint)ctx->GetS32(1)));
        // swc1 $f0, 60($a0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(4)) + (int)60)), ctx->GetFpuBits(0));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function 0x003C7C98
    public static unsafe void sub_003C7C98(CpuContext* ctx, byte* ram)
    {
        // Builds at $a0 a rotation of angle $f12 about the axis at $a1 (x, y, z at offsets 0, 4,
        // 8). Let s be the first call's result, c the second's, and t = 1 - c. Rows 16 bytes apart
        // then hold (xxt+c, xyt+zs, xzt-ys), (xyt-zs, yyt+c, yzt+xs) and (xzt+ys, yzt-xs, zzt+c).
        // Offsets 12, 28, 44, 48, 52 and 56 get 0 and offset 60 gets 1.0, so all 16 floats are
        // overwritten. The axis is used as given, and only a unit axis yields a pure rotation.
        // Example: axis (0, 0, 1) with s = 1 and c = 0 gives row 0 = (0, 1, 0) and row 1 = (-1, 0,
        // 0). $s0, $s1, $ra, $f20 and $f21 live in a 64-byte frame. $s1 is reloaded only after the
        // axis reads, and $s0 only after the last store.
        if (RuntimeDispatcher.CheckEntry(0x003C7C98, ctx, ram)) return;
        // daddiu $sp, $sp, -64
        ctx->SetS32(29, ((int)ctx->GetS32(29)) + (int)-64L);
        // swc1 $f20, 48($sp)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)48)), ctx->GetFpuBits(20));
        // sq $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)32)), ctx->GetVec(16));
        // mov.s $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // sq $s1, 16($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)16)), ctx->GetVec(17));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ((ulong)ctx->GetU64(4)) + (ulong)ctx->GetU64(0));
        // daddu $s1, $a1, $zero
        ctx->SetU64(17, ((ulong)ctx->GetU64(5)) + (ulong)ctx->GetU64(0));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)0)), ctx->GetU64(31));
        // jal 0x0035D7F0
        ctx->SetU64(31, 0x003C7CC0UL);
        // swc1 $f21, 56($sp)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)56)), ctx->GetFpuBits(21));
        // $f21 was saved in the preceding delay slot, so the caller's value is stored before the
        // call runs. Afterwards $f21 holds this call's result across the second call.
        sub_0035D7F0(ctx, ram);
        // mov.s $f21, $f0
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        // jal 0x0035D600
        ctx->SetU64(31, 0x003C7CCCUL);
        // mov.s $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // $f12 is reloaded from $f20 because the first call may change $f12, while $f20 is kept
        // across calls. Both calls therefore get the same angle.
        sub_0035D600(ctx, ram);
        // lwc1 $f3, 8($s1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(17)) + (int)8))));
        // daddu $v0, $s0, $zero
        ctx->SetU64(2, ((ulong)ctx->GetU64(16)) + (ulong)ctx->GetU64(0));
        // lwc1 $f4, 0($s1)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(17)) + (int)0))));
        // lwc1 $f2, 4($s1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(17)) + (int)4))));
        // mul.s $f9, $f3, $f3
        ctx->F[(int)9] = Ps2Float.Mul((ctx->F[(int)3]), (ctx->F[(int)3]));
        // lui $at, 16256
        ctx->SetS32(1, (int)(((uint)(ushort)16256) << 16));
        // mtc1 $at, $f5
        ctx->SetFpuBits(5, ((uint)(uint)ctx->GetS32(1)));
        // mul.s $f7, $f4, $f3
        ctx->F[(int)7] = Ps2Float.Mul((ctx->F[(int)4]), (ctx->F[(int)3]));
        // mul.s $f8, $f4, $f2
        ctx->F[(int)8] = Ps2Float.Mul((ctx->F[(int)4]), (ctx->F[(int)2]));
        // sw $zero, 12($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)12)), ctx->GetU32(0));
        // sub.s $f1, $f5, $f0
        ctx->F[(int)1] = Ps2Float.Sub((ctx->F[(int)5]), (ctx->F[(int)0]));
        // swc1 $f5, 60($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)60)), ctx->GetFpuBits(5));
        // mul.s $f6, $f2, $f3
        ctx->F[(int)6] = Ps2Float.Mul((ctx->F[(int)2]), (ctx->F[(int)3]));
        // sw $zero, 28($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)28)), ctx->GetU32(0));
        // mul.s $f10, $f4, $f4
        ctx->F[(int)10] = Ps2Float.Mul((ctx->F[(int)4]), (ctx->F[(int)4]));
        // sw $zero, 44($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)44)), ctx->GetU32(0));
        // mul.s $f11, $f2, $f2
        ctx->F[(int)11] = Ps2Float.Mul((ctx->F[(int)2]), (ctx->F[(int)2]));
        // sw $zero, 48($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)48)), ctx->GetU32(0));
        // mul.s $f3, $f3, $f21
        ctx->F[(int)3] = Ps2Float.Mul((ctx->F[(int)3]), (ctx->F[(int)21]));
        // sw $zero, 52($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)52)), ctx->GetU32(0));
        // mul.s $f4, $f4, $f21
        ctx->F[(int)4] = Ps2Float.Mul((ctx->F[(int)4]), (ctx->F[(int)21]));
        // sw $zero, 56($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)56)), ctx->GetU32(0));
        // mul.s $f2, $f2, $f21
        ctx->F[(int)2] = Ps2Float.Mul((ctx->F[(int)2]), (ctx->F[(int)21]));
        // lq $s1, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)16))));
        // mul.s $f8, $f8, $f1
        ctx->F[(int)8] = Ps2Float.Mul((ctx->F[(int)8]), (ctx->F[(int)1]));
        // ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)0))));
        // mul.s $f6, $f6, $f1
        ctx->F[(int)6] = Ps2Float.Mul((ctx->F[(int)6]), (ctx->F[(int)1]));
        // lwc1 $f21, 56($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)56))));
        // mul.s $f7, $f7, $f1
        ctx->F[(int)7] = Ps2Float.Mul((ctx->F[(int)7]), (ctx->F[(int)1]));
        // lwc1 $f20, 48($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)48))));
        // mul.s $f9, $f9, $f1
        ctx->F[(int)9] = Ps2Float.Mul((ctx->F[(int)9]), (ctx->F[(int)1]));
        // mul.s $f10, $f10, $f1
        ctx->F[(int)10] = Ps2Float.Mul((ctx->F[(int)10]), (ctx->F[(int)1]));
        // mul.s $f11, $f11, $f1
        ctx->F[(int)11] = Ps2Float.Mul((ctx->F[(int)11]), (ctx->F[(int)1]));
        // sub.s $f5, $f8, $f3
        ctx->F[(int)5] = Ps2Float.Sub((ctx->F[(int)8]), (ctx->F[(int)3]));
        // add.s $f1, $f7, $f2
        ctx->F[(int)1] = Ps2Float.Add((ctx->F[(int)7]), (ctx->F[(int)2]));
        // sub.s $f12, $f6, $f4
        ctx->F[(int)12] = Ps2Float.Sub((ctx->F[(int)6]), (ctx->F[(int)4]));
        // add.s $f9, $f9, $f0
        ctx->F[(int)9] = Ps2Float.Add((ctx->F[(int)9]), (ctx->F[(int)0]));
        // swc1 $f5, 16($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)16)), ctx->GetFpuBits(5));
        // add.s $f10, $f10, $f0
        ctx->F[(int)10] = Ps2Float.Add((ctx->F[(int)10]), (ctx->F[(int)0]));
        // swc1 $f1, 32($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)32)), ctx->GetFpuBits(1));
        // add.s $f11, $f11, $f0
        ctx->F[(int)11] = Ps2Float.Add((ctx->F[(int)11]), (ctx->F[(int)0]));
        // swc1 $f12, 36($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)36)), ctx->GetFpuBits(12));
        // add.s $f8, $f8, $f3
        ctx->F[(int)8] = Ps2Float.Add((ctx->F[(int)8]), (ctx->F[(int)3]));
        // swc1 $f9, 40($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)40)), ctx->GetFpuBits(9));
        // sub.s $f7, $f7, $f2
        ctx->F[(int)7] = Ps2Float.Sub((ctx->F[(int)7]), (ctx->F[(int)2]));
        // swc1 $f10, 0($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)0)), ctx->GetFpuBits(10));
        // add.s $f6, $f6, $f4
        ctx->F[(int)6] = Ps2Float.Add((ctx->F[(int)6]), (ctx->F[(int)4]));
        // swc1 $f11, 20($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)20)), ctx->GetFpuBits(11));
        // swc1 $f8, 4($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)4)), ctx->GetFpuBits(8));
        // swc1 $f7, 8($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)8)), ctx->GetFpuBits(7));
        // swc1 $f6, 24($s0)
        Ps2Memory.Write32(ctx, ram, ((uint)(((int)ctx->GetS32(16)) + (int)24)), ctx->GetFpuBits(6));
        // lq $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(((int)ctx->GetS32(29)) + (int)32))));
        // daddiu $sp, $sp, 64
        ctx->SetS32(29, ((int)ctx->GetS32(29)) + (int)64L);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
