/*
 * Adds the three floats at register 4's address to F[6], F[3] and the float at register 2 offset
 * 8, scales each sum by the bit pattern placed in F[4], and copies the scaled triple to register
 * 5's address. It then subtracts reference values from that triple, sums the squares and stores
 * the square root at offset 12 of the same buffer. A 32-byte stack frame is scratch space, and
 * F[3] and F[6] must already hold inputs on entry.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 003C5AAC
    public static unsafe void sub_003C5AAC(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address, return before the stack pointer or FPU
        // registers change.
        if (RuntimeDispatcher.CheckEntry(3955372u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 4u))));
        (*ctx).SetFpuBits(2, (Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4))));
        (*ctx).SetFpuBits(5, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8u))));
        (*ctx).F[0] = (Ps2Float.Add((*ctx).F[0], (*ctx).F[6]));
        (*ctx).SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 8u))));
        (*ctx).F[2] = (Ps2Float.Add((*ctx).F[2], (*ctx).F[3]));
        (*ctx).SetS32(1, 1056964608);
        (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
        (*ctx).F[1] = (Ps2Float.Add((*ctx).F[1], (*ctx).F[5]));
        // The unscaled sums go to frame offsets 16 to 24, and nothing later in this function reads
        // them.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 20u), (*ctx).GetFpuBits(0));
        (*ctx).F[3] = (Ps2Float.Mul((*ctx).F[0], (*ctx).F[4]));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetFpuBits(2));
        (*ctx).F[6] = (Ps2Float.Mul((*ctx).F[2], (*ctx).F[4]));
        (*ctx).F[4] = (Ps2Float.Mul((*ctx).F[1], (*ctx).F[4]));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 24u), (*ctx).GetFpuBits(1));
        // The scaled triple sits at frame offsets 0, 4 and 8: F[6] from the first sum, F[3] from
        // the second, F[4] from the third.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8u), (*ctx).GetFpuBits(4));

        // The left/right pair moves the first two floats as one 64-bit value in register 3, and
        // the third float goes through register 6.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((*ctx).GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29));
        (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 8u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((*ctx).GetU32(5) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 8u), (*ctx).GetU32(6));
        (*ctx).SetFpuBits(2, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 12u))));
        (*ctx).SetFpuBits(4, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4u))));
        (*ctx).SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4u))));
        (*ctx).SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))));
        (*ctx).F[1] = (Ps2Float.Sub((*ctx).F[1], (*ctx).F[4]));
        (*ctx).SetFpuBits(3, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8u))));
        (*ctx).F[0] = (Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]));
        (*ctx).SetFpuBits(2, (Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 8u))));
        // The frame now holds the differences: first component minus register 4 offset 12, second
        // minus register 2 offset 4, third minus register 2 offset 8.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(0));
        (*ctx).F[2] = (Ps2Float.Sub((*ctx).F[2], (*ctx).F[3]));
        (*ctx).F[0] = (Ps2Float.Mul((*ctx).F[0], (*ctx).F[0]));
        (*ctx).F[1] = (Ps2Float.Mul((*ctx).F[1], (*ctx).F[1]));
        (*ctx).F[3] = (Ps2Float.Mul((*ctx).F[2], (*ctx).F[2]));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8u), (*ctx).GetFpuBits(2));
        (*ctx).F[0] = (Ps2Float.Add((*ctx).F[0], (*ctx).F[1]));
        (*ctx).F[0] = (Ps2Float.Add((*ctx).F[0], (*ctx).F[3]));
        (*ctx).F[0] = (Ps2Float.Sqrt((*ctx).F[0]));
        // For differences 3, 4 and 0, the squares sum to 25 and the root 5 is stored here.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(5) + 12u), (*ctx).GetFpuBits(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // The frame is released before the return address in register 31 goes to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
