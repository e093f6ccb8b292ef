/*
 * Updates a structure addressed by register 4 using emulated register state. It adds three pairs
 * of floats into a vector, scales that vector by the value in F8, and copies the result into two
 * three-float slots at offsets 24 and 36. It then moves both slots by an offset read from a second
 * structure, whose pointer sits at offset 48, and pushes them apart by scaled differences. Data
 * moves only through CpuContext registers, Ps2Memory and a 32-byte scratch frame on register 29.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0040084C(CpuContext* ctx, byte* ram)
        {
        // When the dispatcher returns true, the body is skipped, so no register or memory changes
        // happen here.
        if (RuntimeDispatcher.CheckEntry(0x0040084Cu, ctx, ram)) return;
            // Reserves a 32-byte scratch frame below register 29. The add at the end must release
            // exactly the same amount.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, 4849664);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            // The integer bit pattern goes into F8 unchanged, not converted to a float value.
            // Later steps use F8 as a shared multiplier k.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(8, ctx->GetU32(1));
            // The vector is (F2+F3, a0[4]+r2[4], a0[8]+r2[8]). F2 and F3 come in from the caller,
            // and r2 is the incoming register 2.
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            // The scaled copy goes to sp+0..8. The unscaled sums at sp+16..24 are not read again
            // in this function.
            ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[8]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
            // The left and right doubleword loads together read the 8 bytes at sp+0..7 into
            // register 2, whatever their alignment. Register 5 then takes the third word, so all
            // three scaled floats are copied to a0+24..32.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 31u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 24u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(5));
            // Sends the same scaled vector a second time, to a0+36..44.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 43u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 36u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(5));
            // Register 2 now holds the pointer stored at a0+48. Offsets 112 to 124 below are read
            // through it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 120u));
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112u));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(6));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 120u));
            // dx = a0[12] - a0[0], then multiplied by r2[112] and by k. For example, 6 - 2 = 4,
            // and with r2[112] = 3 the result is 12k.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[2]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[9]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetFpuBits(7));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 124u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[8]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[10]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
            // Slot one's x loses that amount and slot two's x gains it, which keeps the two points
            // symmetric about the moved center.
            ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[8]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetFpuBits(3));
            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[0]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 124u));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(6));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
            // The uint offset wraps around, so this reads the word 428 bytes below the address
            // 4849664 in register 3.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966868u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetFpuBits(3));
            // Slot one's third float gets the negated value, and slot two's gets the value itself.
            ctx->F[2] = Ps2Float.Neg(ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetFpuBits(0));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetFpuBits(4));
            // Releases the frame. Control then passes to the return address held in register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
