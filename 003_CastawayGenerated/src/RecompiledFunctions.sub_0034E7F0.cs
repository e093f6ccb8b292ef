/*
 * Replaces the pointer in the slot at offset 40 of the r4 object with one made from r5. It returns
 * in r2 the word at offset 8 of the old pointee, or 0 when the slot was empty. If r5 already
 * equals that word, nothing changes. Otherwise a nonzero old pointer goes to sub_004525B8 and the
 * slot is zeroed. Then, if r5 is nonzero, sub_004127D8 is called with a fixed address, r5 and two
 * zero arguments, and its result becomes the new slot value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E7F0(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E7F0u, ctx, ram)) return;
      ctx->SetS32(29, ctx->GetS32(29) + -64);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
      ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
      ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
      ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
      bool cond_3467288 = ctx->GetU64(4) == ctx->GetU64(0);
      // s2 starts at 0, so an empty slot compares and returns as 0.
      ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
      if (!cond_3467288)
      {
         ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
      }
      // Example: the slot points to P whose word 8 is X, and r5 is X. The values are equal, so P
      // stays in place and X is returned.
      bool cond_3467312 = ctx->GetU64(16) == ctx->GetU64(18);
      ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
      if (!cond_3467312)
      {
         // r4 still holds the old slot value read above, because no call has run in between.
         bool cond_3467320 = ctx->GetU64(4) == ctx->GetU64(0);
         if (!cond_3467320)
         {
            ctx->SetU64(31, 3467316u);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
         }
         bool cond_3467336 = ctx->GetU64(16) == ctx->GetU64(0);
         // r4 is set before the test but is used only on the nonzero path, where 16576 is
         // subtracted to form the first argument.
         ctx->SetS32(4, 5832704);
         if (!cond_3467336)
         {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -16576);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3467348u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(2));
         }
         // The returned value is the old word saved in s2, not the new slot content.
         ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
      ctx->SetS32(29, ctx->GetS32(29) + 64);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }
}
}
