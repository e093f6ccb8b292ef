namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

/// <summary>
/// The methods here act on guest state only: registers through ctx, memory through Ps2Memory on
/// ram, and float arithmetic through Ps2Float.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    public static void sub_003C7F5C(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped entirely. No frame is
        // opened, no matrix is written, and OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry(0x003C7F5Cu, ctx, ram)) return;

        // Opens a 48-byte scratch frame below register 29. It holds three 3-float vectors at 0x00,
        // 0x10 and 0x20, each 12 bytes followed by a 4-byte gap. The matching +48 just before the
        // return must stay, or the caller gets a moved stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // @3c8000: lwc1 $f2, 0x4($t1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 4L)));
        // @3c8008: daddu $t0, $a0, $zero
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        // @3c800c: lwc1 $f1, 0x0($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0L)));
        // @3c8014: sub.s $f4, $f2, $f0
        ctx->F[4] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        // @3c8018: sub.s $f5, $f3, $f1
        ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        // @3c8020: lwc1 $f1, 0x8($t1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8L)));
        // @3c802c: lwc1 $f3, 0x8($a2)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8L)));
        // @3c8030: mul.s $f2, $f4, $f4
        ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // @3c8034: mul.s $f0, $f5, $f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // @3c803c: swc1 $f5, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0L), ctx->GetFpuBits(5));
        // @3c8040: sub.s $f3, $f1, $f3
        ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        // @3c8044: swc1 $f4, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4L), ctx->GetFpuBits(4));
        // @3c8048: add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // @3c804c: mul.s $f1, $f3, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // @3c8050: swc1 $f3, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8L), ctx->GetFpuBits(3));
        // @3c8054: add.s $f1, $f0, $f1
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // @3c8058: sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // mtc1 $zero, $f8
        ctx->SetFpuBits(8, ctx->GetU32(0));
        // @3c8060: c.eq.s $f1, $f8
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[8]);
        // @3c8064: bc1f 0x003c80a4
        // delay: @3c8068: lwc1 $f1, 0x8($a3)
        if (ctx->Cop1Condition)
        {
            // @3c806c: lwc1 $f1, 0x8($a3)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8L)));
        }
        else
        {
            // @3c8078: lui $at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // @3c807c: mtc1 $at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // @3c8080: div.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // @3c8084: mul.s $f1, $f3, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // @3c8088: mul.s $f2, $f5, $f0
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // @3c808c: mul.s $f0, $f4, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            // @3c8090: swc1 $f1, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8L), ctx->GetFpuBits(1));
            // @3c8094: swc1 $f2, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0L), ctx->GetFpuBits(2));
            // @3c8098: swc1 $f0, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4L), ctx->GetFpuBits(0));
            // @3c809c: b 0x003c80b0
            // delay: @3c80a0: lwc1 $f1, 0x8($a3)
            // @3c80a4: lwc1 $f1, 0x8($a3)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8L)));
        }

        // @3c80b0: lwc1 $f5, 0x4($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4L)));
        // @3c80b4: lwc1 $f4, 0x0($a3)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0L)));
        // @3c80bc: lwc1 $f0, 0x8($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8L)));
        // @3c80d4: mul.s $f2, $f1, $f5
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        // @3c80d8: lwc1 $f3, 0x4($a3)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4L)));
        // @3c80ec: lwc1 $f6, 0x0($sp)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0L)));
        // @3c80f0: mul.s $f7, $f4, $f0
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        // @3c80f4: mul.s $f0, $f3, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        // @3c80f8: mul.s $f1, $f1, $f6
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
        // @3c80fc: mul.s $f4, $f4, $f5
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
        // @3c8100: sub.s $f5, $f0, $f2
        ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        // @3c8104: sub.s $f7, $f1, $f7
        ctx->F[7] = Ps2Float.Sub(ctx->F[1], ctx->F[7]);
        // @3c8108: mul.s $f3, $f3, $f6
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
        // @3c810c: mul.s $f0, $f5, $f5
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // @3c8110: swc1 $f5, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16L), ctx->GetFpuBits(5));
        // @3c8114: mul.s $f2, $f7, $f7
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        // @3c8118: swc1 $f7, 0x14($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20L), ctx->GetFpuBits(7));
        // @3c811c: sub.s $f4, $f4, $f3
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
        // @3c8120: add.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        // @3c8124: mul.s $f1, $f4, $f4
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        // @3c8128: swc1 $f4, 0x18($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24L), ctx->GetFpuBits(4));
        // @3c812c: add.s $f1, $f0, $f1
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // @3c8130: sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // @3c8134: c.eq.s $f1, $f8
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[8]);
        // @3c8138: bc1f 0x003c8168
        // delay: @3c813c: lwc1 $f5, 0x14($sp)
        if (ctx->Cop1Condition)
        {
            // @3c8140: lwc1 $f5, 0x14($sp)
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20L)));
        }
        else
        {
            // @3c8148: lui $at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // @3c814c: mtc1 $at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // @3c8150: div.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // @3c8154: mul.s $f1, $f4, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            // @3c8158: mul.s $f2, $f5, $f0
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // @3c815c: mul.s $f0, $f7, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            // @3c8160: swc1 $f1, 0x18($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24L), ctx->GetFpuBits(1));
            // @3c8164: swc1 $f2, 0x10($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16L), ctx->GetFpuBits(2));
            // @3c8168: swc1 $f0, 0x14($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20L), ctx->GetFpuBits(0));
            // @3c816c: lwc1 $f5, 0x14($sp)
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20L)));
        }

        // @3c8170: lwc1 $f4, 0x4($sp)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4L)));
        // @3c8178: lwc1 $f1, 0x18($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24L)));
        // @3c8180: lwc1 $f0, 0x8($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8L)));
        // @3c8188: lwc1 $f6, 0x10($sp)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16L)));
        // @3c8190: mul.s $f7, $f4, $f1
        ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        // @3c8194: lwc1 $f2, 0x0($sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0L)));
        // @3c81ac: mul.s $f3, $f0, $f5
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        // @3c81b0: mul.s $f0, $f0, $f6
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        // @3c81b4: mul.s $f1, $f2, $f1
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        // @3c81b8: mul.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
        // @3c81bc: mul.s $f4, $f4, $f6
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        // @3c81c0: sub.s $f7, $f7, $f3
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
        // @3c81c4: sub.s $f5, $f0, $f1
        ctx->F[5] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // mul.s $f0, $f7, $f7
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
        // @3c81c8: swc1 $f7, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32L), ctx->GetFpuBits(7));
        // mul.s $f3, $f5, $f5
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // @3c81cc: sub.s $f2, $f2, $f4
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        // @3c81d0: swc1 $f5, 0x24($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36L), ctx->GetFpuBits(5));
        // @3c81d4: add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // @3c81d8: mul.s $f1, $f2, $f2
        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        // @3c81dc: swc1 $f2, 0x28($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40L), ctx->GetFpuBits(2));
        // @3c81e0: add.s $f1, $f0, $f1
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // @3c81e4: sqrt.s $f1, $f1
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // @3c81e8: c.eq.s $f1, $f8
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[8]);
        // The flag is saved here because the load of f0 from 0x20($sp) below runs on both paths,
        // ahead of the branch. The branch must act on the compare against the third axis length.
        // When that length is exactly 0.0, the unscaled cross product at 0x20..0x28 is kept, and
        // f0 already holds its x component for the later store to 0x10($t0).
        var _cond_3c81e8 = ctx->Cop1Condition;
        // @3c81ec: lwc1 $f0, 0x20($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32L)));
        // @3c81f0: bc1f 0x003c8220
        if (!_cond_3c81e8)
        {
            // @3c81f8: lui $at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // @3c81fc: mtc1 $at, $f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // @3c8200: div.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            // @3c8204: mul.s $f1, $f2, $f0
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            // @3c8208: mul.s $f2, $f7, $f0
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            // @3c820c: mul.s $f0, $f5, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            // @3c8210: swc1 $f1, 0x28($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40L), ctx->GetFpuBits(1));
            // @3c8214: swc1 $f2, 0x20($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32L), ctx->GetFpuBits(2));
            // @3c8218: swc1 $f0, 0x24($sp)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36L), ctx->GetFpuBits(0));
            // @3c821c: lwc1 $f0, 0x20($sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32L)));
        }

        // @3c8220: daddiu $v1, $t0, 0x10
        ctx->SetS32(3, ctx->GetS32(8) + 16);
        // @3c8224: lwc1 $f5, 0x10($sp)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16L)));
        // @3c8228: daddiu $a0, $t0, 0x20
        ctx->SetS32(4, ctx->GetS32(8) + 32);
        // @3c822c: lwc1 $f3, 0x14($sp)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20L)));
        // @3c8230: daddiu $a1, $t0, 0x30
        ctx->SetS32(5, ctx->GetS32(8) + 48);
        // @3c8234: lwc1 $f1, 0x18($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24L)));
        // @3c8238: daddu $v0, $t0, $zero
        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
        // @3c8240: lwc1 $f2, 0x28($sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40L)));
        // @3c8244: lwc1 $f4, 0x24($sp)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36L)));
        // @3c8248: swc1 $f5, 0x0($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 0L), ctx->GetFpuBits(5));
        // @3c824c: swc1 $f3, 0x4($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 4L), ctx->GetFpuBits(3));
        // @3c8250: swc1 $f0, 0x10($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 16L), ctx->GetFpuBits(0));
        // @3c8254: swc1 $f8, 0xc($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 12L), ctx->GetFpuBits(8));
        // @3c8258: swc1 $f1, 0x8($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 8L), ctx->GetFpuBits(1));
        // @3c825c: lwc1 $f1, 0x0($sp)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0L)));
        // @3c8264: swc1 $f2, 0x8($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8L), ctx->GetFpuBits(2));
        // @3c8268: swc1 $f4, 0x4($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4L), ctx->GetFpuBits(4));
        // @3c826c: lwc1 $f2, 0x4($sp)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4L)));
        // @3c8270: lwc1 $f0, 0x8($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8L)));
        // @3c8274: swc1 $f1, 0x20($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 32L), ctx->GetFpuBits(1));
        // @3c8278: swc1 $f8, 0x1c($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 28L), ctx->GetFpuBits(8));
        // @3c827c: swc1 $f2, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4L), ctx->GetFpuBits(2));
        // @3c8280: swc1 $f0, 0x8($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8L), ctx->GetFpuBits(0));
        // @3c8284: swc1 $f8, 0x2c($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 44L), ctx->GetFpuBits(8));
        // @3c8288: lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // @3c828c: mtc1 $at, $f2
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // @3c8290: lwc1 $f0, 0x0($t1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 0L)));
        // @3c8298: swc1 $f0, 0x30($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 48L), ctx->GetFpuBits(0));
        // @3c829c: lwc1 $f1, 0x4($t1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 4L)));
        // @3c82a4: swc1 $f1, 0x4($a1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4L), ctx->GetFpuBits(1));
        // @3c82a8: lwc1 $f0, 0x8($t1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8L)));
        // @3c82b0: swc1 $f0, 0x8($a1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8L), ctx->GetFpuBits(0));
        // @3c82c4: swc1 $f2, 0x3c($t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 60L), ctx->GetFpuBits(2));
        // @3c82cc: daddiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // This runs after the frame is released, so register 29 is back to its entry value when
        // control goes to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
