using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// Each function maps to a MIPS function from the original ELF binary.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_003BC490 at 0x003BC490</summary>
    public static void sub_003BC490(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the body is skipped entirely: the stack pointer
        // is not lowered and OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry(0x003BC490u, ctx, ram)) return;
        // ld t7, 0x10(a0)
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // daddiu sp, sp, -0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // lw v0, 0x2100(t7)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8448u)));
        // beql v0, zero, $003bc500
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // ld t9, 0x8(a0)
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        // A non-zero word at offset 0x2100 from the first argument selects the matrix path. Each
        // output channel is out[i] = b0*M[i] + b1*M[4+i] + b2*M[8+i] + M[12+i]. M is the 4x4 float
        // table at offset 0x2080 and b0..b2 are the first three bytes of the second argument, so
        // the last row acts as an offset. For example, bytes (200, 100, 50) through an identity
        // table whose first entry is 1.5 give 300, 100, 50 before clamping. The results go to the
        // third argument at offsets 0, 4 and 8, and to frame slots 16..24. The other path only
        // converts the three bytes, which already lie in 0..255 and need no clamp. Both paths
        // leave byte 3 in register 2 for the shared tail, which writes offset 12.
        if (!isZero)
        {
        // lbu v1, 0x1(t9)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 1u)));
        // daddiu v0, t7, 0x2080
        ctx->SetS32(2, (int)(ctx->GetS32(7) + 8320));
        // lbu a1, 0x0(t9)
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9))));
        // ld t0, 0x18(a0)
        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
        // lbu a0, 0x2(t9)
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 2u)));
        // mtc1 v1, f7
        ctx->SetFpuBits(7, ctx->GetU32(3));
        // cvt.s.w f7, f7
        ctx->F[7] = Ps2Float.CvtSW((int)ctx->GetFpuBits(7));
        // mtc1 a1, f1
        ctx->SetFpuBits(1, ctx->GetU32(5));
        // cvt.s.w f1, f1
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // lwc1 f2, 0x2080(t7)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8320u)));
        // mtc1 a0, f9
        ctx->SetFpuBits(9, ctx->GetU32(4));
        // cvt.s.w f9, f9
        ctx->F[9] = Ps2Float.CvtSW((int)ctx->GetFpuBits(9));
        // addiu v1, zero, 0x3f80
        ctx->SetS32(1, (int)(1132396544));
        // mtc1 v1, f11
        ctx->SetFpuBits(11, ctx->GetU32(1));
        // swc1 f7, 0x4(sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(7));
        // ori v1, zero, 0x3
        ctx->SetS32(3, (int)(3));
        // swc1 f1, 0x0(sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(1));
        // mul.s f2, f1, f2
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        // swc1 f9, 0x8(sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetFpuBits(9));
        // mtc1 zero, f12
        ctx->SetFpuBits(12, ctx->GetU32(0));
        // lwc1 f0, 0x4(v0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u)));
        // lwc1 f3, 0x8(v0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
        // lwc1 f5, 0x10(v0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16u)));
        // mul.s f0, f1, f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // lwc1 f4, 0x14(v0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20u)));
        // mul.s f1, f1, f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        // lwc1 f8, 0x18(v0)
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24u)));
        // mul.s f5, f7, f5
        ctx->F[5] = Ps2Float.Mul(ctx->F[7], ctx->F[5]);
        // mul.s f4, f7, f4
        ctx->F[4] = Ps2Float.Mul(ctx->F[7], ctx->F[4]);
        // lwc1 f6, 0x20(v0)
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32u)));
        // lwc1 f3, 0x28(v0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40u)));
        // mul.s f7, f7, f8
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
        // lwc1 f10, 0x24(v0)
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36u)));
        // mul.s f6, f9, f6
        ctx->F[6] = Ps2Float.Mul(ctx->F[9], ctx->F[6]);
        // mul.s f3, f9, f3
        ctx->F[3] = Ps2Float.Mul(ctx->F[9], ctx->F[3]);
        // lwc1 f8, 0x38(v0)
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56u)));
        // add.s f0, f0, f4
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        // add.s f1, f1, f7
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        // lwc1 f4, 0x34(v0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52u)));
        // mul.s f9, f9, f10
        ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[10]);
        // add.s f2, f2, f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        // add.s f1, f1, f3
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        // lwc1 f5, 0x30(v0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 48u)));
        // add.s f0, f0, f9
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[9]);
        // add.s f2, f2, f6
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
        // add.s f1, f1, f8
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
        // add.s f0, f0, f4
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        // add.s f2, f2, f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        // swc1 f1, 0x8(t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8u), ctx->GetFpuBits(1));
        // swc1 f0, 0x4(t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4u), ctx->GetFpuBits(0));
        // swc1 f2, 0x0(t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetFpuBits(2));
        // swc1 f2, 0x10(sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetFpuBits(2));
        // swc1 f0, 0x14(sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20u), ctx->GetFpuBits(0));
        // swc1 f1, 0x18(sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetFpuBits(1));
        // Runs four times as the counter in register 3 falls from 3 to -1, so register 8 walks
        // offsets 0, 4, 8 and 12 of the output. The float at 12 is overwritten afterwards by the
        // tail. Register 11 holds the bits of 255.0f and register 12 is zero. A value that is at
        // least zero becomes min(value, 255), and anything that fails that comparison is stored as
        // 0. So 300 becomes 255, -3.5 becomes 0 and 128 stays 128.
        do
        {
        // lwc1 f0, 0x0(t8)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8))));
        // mov.s f1, f12
        ctx->SetFpuBits(1, ctx->GetU32(0));
        // c.le.s f0, f11
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
        // bc1fl $003bc598
        if (ctx->Cop1Condition)
        {
        // min.s f1, f0, f11
        ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[11]);
        }
        // swc1 f1, 0x0(t8)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8)), ctx->GetFpuBits(1));
        // daddiu v1, v1, -0x1
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        // bgez v1, $003bc58c
        // daddiu t8, t8, 0x4
        ctx->SetS32(8, (int)(ctx->GetS32(8) + 4));
        } while (ctx->GetS64(3) >= 0);
        // lbu v0, 0x3(t9)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 3u)));
        }
        else
        {
        // lbu v0, 0x0(t9)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9))));
        // mtc1 v0, f0
        ctx->SetFpuBits(0, ctx->GetU32(2));
        // cvt.s.w f0, f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // swc1 f0, 0x0(t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6)), ctx->GetFpuBits(0));
        // lbu v0, 0x1(t9)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 1u)));
        // mtc1 v0, f0
        ctx->SetFpuBits(0, ctx->GetU32(2));
        // cvt.s.w f0, f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // swc1 f0, 0x4(t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4u), ctx->GetFpuBits(0));
        // lbu v0, 0x2(t9)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 2u)));
        // mtc1 v0, f0
        ctx->SetFpuBits(0, ctx->GetU32(2));
        // cvt.s.w f0, f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // swc1 f0, 0x8(t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8u), ctx->GetFpuBits(0));
        // lbu v0, 0x3(t9)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 3u)));
        }
        // addiu v1, zero, 0x3f00
        ctx->SetS32(1, (int)(1048576000));
        // mtc1 v1, f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // mtc1 v0, f0
        ctx->SetFpuBits(0, ctx->GetU32(2));
        // cvt.s.w f0, f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // mul.s f0, f0, f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // swc1 f0, 0xc(t0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12u), ctx->GetFpuBits(0));
        // daddiu sp, sp, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // Called only after the 32-byte frame is released, so the stack pointer is back at its
        // entry value when control moves to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
