/*
 * Performs the same replacement as sub_0034E7F0 but on the slot at offset 44 of the r4 object. It
 * reads word 8 of the current pointee as the comparison value, or 0 when the slot is empty. When
 * r5 differs from that value, it releases the old pointer through sub_004525B8. It then stores the
 * result of sub_004127D8 for a nonzero r5, or leaves the slot zero for r5 = 0. In every case r2
 * returns the old value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E878(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E878u, ctx, ram)) return;
      ctx->SetS32(29, ctx->GetS32(29) + -64);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
      ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
      ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
      ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u)));
      bool cond_3467420 = ctx->GetU64(4) == ctx->GetU64(0);
      // s2 defaults to 0, so an empty slot with r5 = 0 matches and exits with nothing changed.
      ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
      if (!cond_3467420)
      {
         ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
      }
      bool cond_3467444 = ctx->GetU64(16) == ctx->GetU64(18);
      ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
      if (!cond_3467444)
      {
         // The test uses the slot value still in r4, because no call has run since it was loaded.
         bool cond_3467452 = ctx->GetU64(4) == ctx->GetU64(0);
         if (!cond_3467452)
         {
            ctx->SetU64(31, 3467452u);
            sub_004525B8(ctx, ram);
            // The slot is zeroed right away, so it is empty if r5 is zero and no new pointer is
            // made.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(0));
         }
         bool cond_3467468 = ctx->GetU64(16) == ctx->GetU64(0);
         ctx->SetS32(4, 5832704);
         if (!cond_3467468)
         {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 5832704 - 16576 forms the fixed first argument; r6 and r7 are both passed as zero.
            ctx->SetS32(4, ctx->GetS32(4) + -16576);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3467484u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(2));
         }
         // s2 holds the value read before any change, so callers get the previous word 8 rather
         // than the new pointer.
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
