/*
 * Releases the pointers kept at offsets 40 and 44 of the r4 object, each through sub_004525B8, and
 * zeroes each slot afterwards. When bit 0 of r5 is set, it then calls sub_003BD250 and passes that
 * result, together with the object, to sub_003BFF60.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E770(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E770u, ctx, ram)) return;
      ctx->SetS32(29, ctx->GetS32(29) + -48);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
      ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
      ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u)));
      bool cond_3467156 = ctx->GetU64(4) == ctx->GetU64(0);
      ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
      if (!cond_3467156)
      {
         ctx->SetU64(31, 3467160u);
         sub_004525B8(ctx, ram);
         // Zeroing the slot after the call means a repeated call finds zero and skips the release.
         Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
      }
      ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
      bool cond_3467184 = ctx->GetU64(4) == ctx->GetU64(0);
      // The low bit of r5 selects the final step. It is computed before the branch and again
      // inside it, because sub_004525B8 may overwrite r2. With r5 = 3 the bit is set and both
      // calls run; with r5 = 2 they are skipped.
      ctx->SetU64(2, ctx->GetU64(17) & 1ul);
      if (!cond_3467184)
      {
         ctx->SetU64(31, 3467188u);
         sub_004525B8(ctx, ram);
         Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
         ctx->SetU64(2, ctx->GetU64(17) & 1ul);
      }
      if (ctx->GetU64(2) != ctx->GetU64(0))
      {
         ctx->SetU64(31, 3467216u);
         sub_003BD250(ctx, ram);
         // The result of sub_003BD250 becomes the first argument of sub_003BFF60, and the object
         // is the second.
         ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
         ctx->SetU64(31, 3467228u);
         ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
         sub_003BFF60(ctx, ram);
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
      ctx->SetS32(29, ctx->GetS32(29) + 48);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
   }
}
}
