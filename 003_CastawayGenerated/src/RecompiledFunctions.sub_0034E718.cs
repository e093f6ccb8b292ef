/*
 * Initializes the structure at r4 and returns its address in r2. Words 0 and 4 get 1.0f, word 24
 * gets the float read from 5373952+21364, and every other word from offset 8 through 56 is zeroed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E718(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E718u, ctx, ram)) return;
      // 1065353216 is the bit pattern of 1.0f; it passes through f0 so that the stores below write
      // the raw bits.
      ctx->SetS32(1, 1065353216);
      ctx->SetFpuBits(0, ctx->GetU32(1));
      ctx->SetS32(3, ctx->GetS32(4) + 12);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
      ctx->SetS32(5, 5373952);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
      ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetFpuBits(0));
      // r3 is r4+12, so these two stores clear offsets 16 and 20.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 21364u));
      // Word 28 is zeroed here while word 24 receives the loaded float.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(0));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
   }
}
}
