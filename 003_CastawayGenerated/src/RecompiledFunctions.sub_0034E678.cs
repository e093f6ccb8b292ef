/*
 * Uses r4 as the source object and r5 as a second object. First it calls a routine taken from the
 * r5 object's table (pointer at offset 96, adjustment halfword at 368, target at 372), passing the
 * source's address plus 48 as the second argument. Next it copies the source's first 12 bytes into
 * offsets 12..23 of the object referenced at the source's offset 356. Finally it passes that
 * referenced object and the r5 object to sub_0034E900.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E678(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E678u, ctx, ram)) return;
      // The callees may change s0, s1 and ra, so all three are saved here and restored before
      // returning.
      ctx->SetS32(29, ctx->GetS32(29) + -48);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
      ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
      ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
      ctx->SetS32(5, ctx->GetS32(16) + 48);
      ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
      // The halfword is sign-extended and added to the r5 object pointer before the indirect call;
      // an entry of -8 passes r5-8 as the first argument.
      ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
      ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u)));
      uint target_3466944 = ctx->GetU32(3);
      ctx->SetU64(31, 3466920u);
      ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
      RuntimeDispatcher.CallIndirect(target_3466944, ctx, ram);
      // The pointer at offset 356 is read after the indirect call returns, so it reflects any
      // change that call made.
      ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u)));
      ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 7u);
      Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0u);
      ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 19u);
      Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 12u);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(4));
      ctx->SetU64(31, 3466960u);
      ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u)));
      sub_0034E900(ctx, ram);
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
      ctx->SetS32(29, ctx->GetS32(29) + 48);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }
}
}
