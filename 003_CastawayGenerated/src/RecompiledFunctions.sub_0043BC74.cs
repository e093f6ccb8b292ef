using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Block 0 (0x0043bc74 - 0x0043bdf0)
        public static unsafe void sub_0043BC74(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher takes this entry, the routine returns at once, leaving sp,
            // registers and memory untouched.
            if (RuntimeDispatcher.CheckEntry(0x0043BC74, ctx, ram)) return;

            // Reserves a 160-byte frame. Every slot used below lies within sp+0x00..0x9b, and the
            // matching addiu at the end releases it.
            ctx->SetS32(29, ctx->GetS32(29) + -160);  // addiu           sp, sp, -0xa0
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lwc1            $f5, 0x0(a1)
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)4));  // lwc1            $f7, 0x4(a1)
            // a1 points at four consecutive 12-byte x,y,z float vectors. v1, a2 and a3 address the
            // second, third and fourth, so a1 can be overwritten later.
            ctx->SetS32(3, ctx->GetS32(5) + 12);  // addiu           v1, a1, 0xc
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[12]);  // mul.s           $f1, $f2, $f12
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));  // lwc1            $f6, 0x8(a1)
            ctx->F[8] = Ps2Float.Add(ctx->F[2], ctx->F[2]);  // add.s           $f8, $f2, $f2
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)12));  // lwc1            $f9, 0xc(a1)
            ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);  // mul.s           $f4, $f2, $f4
            // 0x3f800000 is the IEEE single-precision bit pattern of 1.0f. $f3 supplies the
            // constant term of the first basis value.
            ctx->SetS32(1, 1065353216);  // lui             at, 0x3f80
            ctx->SetFpuBits(3, ctx->GetU32(1));  // mfc1            $at, $f3
            // $f2 is overwritten only after its incoming value has fed $f1, $f8 and $f4.
            ctx->F[2] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);  // sub.s           $f2, $f1, $f2
            ctx->SetS32(6, ctx->GetS32(5) + 24);  // addiu           a2, a1, 0x18
            ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[1]);  // add.s           $f0, $f1, $f1
            ctx->SetS32(7, ctx->GetS32(5) + 36);  // addiu           a3, a1, 0x24
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[8]);  // sub.s           $f12, $f12, $f8
            // v0 returns the output pointer a0 to the caller.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));  // daddu           v0, a0, zero
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)24));  // lwc1            $f8, 0x18(a1)
            ctx->F[15] = Ps2Float.Mul(ctx->F[2], ctx->F[15]);  // mul.s           $f15, $f2, $f15
            // Slots sp+0x0..0xc receive four basis values. With a=$f2, b=$f12 and c=$f4 on entry:
            // sp+0 = 2ab-ac+1, sp+4 = ac-2ab, sp+8 = ab-2a+b, sp+12 = ab-a. For b=0.5, a=0.25, c=3
            // they are 0.5, 0.5, 0.125 and -0.125, the cubic Hermite values at t=0.5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)12, ctx->GetFpuBits(2));  // swc1            $f2, 0xc(sp)
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);  // sub.s           $f0, $f0, $f4
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);  // add.s           $f12, $f12, $f1
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)36));  // lwc1            $f10, 0x24(a1)
            // Reads $f0 = 2ab-ac before the neg.s below flips its sign for the sp+4 slot.
            ctx->F[3] = Ps2Float.Add(ctx->F[0], ctx->F[3]);  // add.s           $f3, $f0, $f3
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetFpuBits(12));  // swc1            $f12, 0x8(sp)
            ctx->F[4] = Ps2Float.Mul(ctx->F[12], ctx->F[13]);  // mul.s           $f4, $f12, $f13
            ctx->F[16] = Ps2Float.Mul(ctx->F[12], ctx->F[16]);  // mul.s           $f16, $f12, $f16
            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);  // neg.s           $f0, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));  // swc1            $f3, 0x0(sp)
            ctx->F[12] = Ps2Float.Neg(ctx->F[12]);  // neg.s           $f12, $f12
            ctx->F[13] = Ps2Float.Mul(ctx->F[2], ctx->F[13]);  // mul.s           $f13, $f2, $f13
            ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[4]);  // add.s           $f4, $f0, $f4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetFpuBits(0));  // swc1            $f0, 0x4(sp)
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[14]);  // mul.s           $f12, $f12, $f14
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[16]);  // add.s           $f3, $f3, $f16
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[14]);  // mul.s           $f2, $f2, $f14
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[15]);  // add.s           $f4, $f4, $f15
            // Slots sp+0x20..0x2c hold the weights for the four vectors. w0 = -sp8*$f14, w1 = sp0
            // + sp8*$f16 - sp12*$f13, w2 = sp4 + sp8*$f13 + sp12*$f15, and w3 = sp12*$f14.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetFpuBits(12));  // swc1            $f12, 0x20(sp)
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[13]);  // sub.s           $f3, $f3, $f13
            // Each vector scaled by its weight goes to its own 12-byte slot (0x60, 0x70, 0x80,
            // 0x90). The running sums go to 0x50, then 0x40, then 0x30, and only the 0x30 sum is
            // read back.
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[12]);  // mul.s           $f6, $f6, $f12
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)44, ctx->GetFpuBits(2));  // swc1            $f2, 0x2c(sp)
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[12]);  // mul.s           $f5, $f5, $f12
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)40, ctx->GetFpuBits(4));  // swc1            $f4, 0x28(sp)
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[12]);  // mul.s           $f7, $f7, $f12
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, ctx->GetFpuBits(3));  // swc1            $f3, 0x24(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)104, ctx->GetFpuBits(6));  // swc1            $f6, 0x68(sp)
            ctx->F[9] = Ps2Float.Mul(ctx->F[9], ctx->F[3]);  // mul.s           $f9, $f9, $f3
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetFpuBits(5));  // swc1            $f5, 0x60(sp)
            ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[4]);  // mul.s           $f8, $f8, $f4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)100, ctx->GetFpuBits(7));  // swc1            $f7, 0x64(sp)
            ctx->F[10] = Ps2Float.Mul(ctx->F[10], ctx->F[2]);  // mul.s           $f10, $f10, $f2
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[9]);  // add.s           $f5, $f5, $f9
            // Loads y and z of the second vector. Its x was loaded earlier into $f9.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)8));  // lwc1            $f0, 0x8(v1)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));  // lwc1            $f1, 0x4(v1)
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);  // mul.s           $f0, $f0, $f3
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetFpuBits(5));  // swc1            $f5, 0x50(sp)
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);  // mul.s           $f1, $f1, $f3
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetFpuBits(9));  // swc1            $f9, 0x70(sp)
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[8]);  // add.s           $f5, $f5, $f8
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);  // add.s           $f6, $f6, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)120, ctx->GetFpuBits(0));  // swc1            $f0, 0x78(sp)
            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[1]);  // add.s           $f7, $f7, $f1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)116, ctx->GetFpuBits(1));  // swc1            $f1, 0x74(sp)
            // $f3 is reused for the final x only after w1 has scaled all three components of the
            // second vector.
            ctx->F[3] = Ps2Float.Add(ctx->F[5], ctx->F[10]);  // add.s           $f3, $f5, $f10
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)88, ctx->GetFpuBits(6));  // swc1            $f6, 0x58(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)84, ctx->GetFpuBits(7));  // swc1            $f7, 0x54(sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)8));  // lwc1            $f0, 0x8(a2)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)4));  // lwc1            $f1, 0x4(a2)
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);  // mul.s           $f0, $f0, $f4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetFpuBits(8));  // swc1            $f8, 0x80(sp)
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);  // mul.s           $f1, $f1, $f4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetFpuBits(5));  // swc1            $f5, 0x40(sp)
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);  // add.s           $f6, $f6, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)136, ctx->GetFpuBits(0));  // swc1            $f0, 0x88(sp)
            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[1]);  // add.s           $f7, $f7, $f1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)132, ctx->GetFpuBits(1));  // swc1            $f1, 0x84(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)72, ctx->GetFpuBits(6));  // swc1            $f6, 0x48(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)68, ctx->GetFpuBits(7));  // swc1            $f7, 0x44(sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)8));  // lwc1            $f0, 0x8(a3)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + (uint)4));  // lwc1            $f1, 0x4(a3)
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);  // mul.s           $f0, $f0, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetFpuBits(10));  // swc1            $f10, 0x90(sp)
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);  // mul.s           $f1, $f1, $f2
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetFpuBits(3));  // swc1            $f3, 0x30(sp)
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);  // add.s           $f6, $f6, $f0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)152, ctx->GetFpuBits(0));  // swc1            $f0, 0x98(sp)
            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[1]);  // add.s           $f7, $f7, $f1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)148, ctx->GetFpuBits(1));  // swc1            $f1, 0x94(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)56, ctx->GetFpuBits(6));  // swc1            $f6, 0x38(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)52, ctx->GetFpuBits(7));  // swc1            $f7, 0x34(sp)
            // The ldl/ldr pair reads the eight bytes at sp+0x30, final x and y, into v1 as one
            // doubleword, and lw fetches z. With sdl/sdr/sw they copy the 12-byte sum to sp+0x10.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)55);  // ldl             v1, 0x37(sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)48);  // ldr             v1, 0x30(sp)
            // From here on a1 holds the bits of the result's z, not the vector array pointer.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)56));  // lw              a1, 0x38(sp)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)23);  // sdl             v1, 0x17(sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)16);  // sdr             v1, 0x10(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetU32(5));  // sw              a1, 0x18(sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));  // lwc1            $f0, 0x10(sp)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)20));  // lwc1            $f1, 0x14(sp)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)24));  // lwc1            $f2, 0x18(sp)
            // Every input load comes before these three stores, so the result is still the full
            // weighted sum when a0 overlaps the input vectors.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));  // swc1            $f0, 0x0(a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)4, ctx->GetFpuBits(1));  // swc1            $f1, 0x4(a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)8, ctx->GetFpuBits(2));  // swc1            $f2, 0x8(a0)
            // Releases the frame. Everything left in it is no longer read.
            ctx->SetS32(29, ctx->GetS32(29) + 160);  // addiu           sp, sp, 0xa0
            
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr              ra
        }
    }
}
