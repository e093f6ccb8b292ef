/*
 * Copies a 12-byte triple from address 5373952+21344 to offsets 64..75 of the r4 object. It then
 * multiplies each float of that triple by the float 24 bytes past its start and writes the scaled
 * triple to offsets 48..59. The scaled values go through a 16-byte stack area so that the same
 * unaligned 8+4 byte copy can move them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E5E0(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E5E0u, ctx, ram)) return;
      ctx->SetS32(2, 5373952);
      ctx->SetS32(29, ctx->GetS32(29) + -16);
      ctx->SetS32(7, ctx->GetS32(2) + 21344);
      // The left/right doubleword pair reads bytes 0..7 with no alignment requirement; with the
      // 32-bit read at +8 below, it moves 12 bytes.
      Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 7u);
      Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7) + 0u);
      ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 71u);
      Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 64u);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72u, ctx->GetU32(5));
      ctx->SetS32(3, ctx->GetS32(2) + 21344);
      // f0 is the scale factor; f1, f2 and f3 take the words at +8, +4 and +0. A source of [1,2,3]
      // with scale 2 ends up as [2,4,6] at offset 48.
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
      ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
      ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
      ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21344u));
      ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
      ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
      ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
      // Each product goes back to the stack slot that matches its source offset, so the triple
      // keeps its order.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(3));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
      Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
      ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 55u);
      Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 48u);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(3));
      ctx->SetS32(29, ctx->GetS32(29) + 16);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
   }
}
}
