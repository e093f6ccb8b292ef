/*
 * Stores at offset 80 the reciprocal of the float at offset 28 of the r4 object, with 1065353216
 * (the IEEE-754 bits of 1.0f) as the dividend. A zero divisor gives whatever Ps2Float.Div returns.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E700(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E700u, ctx, ram)) return;
      ctx->SetS32(1, 1065353216);
      ctx->SetFpuBits(0, ctx->GetU32(1));
      ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
      ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80u, ctx->GetFpuBits(0));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
   }
}
}
