/*
 * Reads the pointer at offset 356 of the r4 object and, only when it is nonzero, passes it with
 * the unchanged r5 to sub_0034E878. r2 is zeroed beforehand, so the result is 0 when that pointer
 * is zero and otherwise whatever the callee leaves in r2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E5B8(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E5B8u, ctx, ram)) return;
      ctx->SetS32(29, ctx->GetS32(29) + -16);
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
      ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 356u)));
      bool cond_3466668 = ctx->GetU64(4) == ctx->GetU64(0);
      ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
      if (!cond_3466668)
      {
         ctx->SetU64(31, 3466708u);
         sub_0034E878(ctx, ram);
      }
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
      ctx->SetS32(29, ctx->GetS32(29) + 16);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }
}
}
