/*
 * Does work only when the slot at offset 44 of the r4 object is nonzero. It first fills a stack
 * buffer at sp through sub_003DB680. Next it copies floats from the object into the buffer at
 * sp+48, loads a float from offset 152 of the slotted object into f12, and has sub_003DB1D8
 * process the buffer in place. The buffer then goes to a routine from the r5 object's table
 * (offsets 96, 240, 244) with r6 = 1. Last, the slotted object and r5 go to sub_00453E38.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
   public static unsafe void sub_0034E900(CpuContext* ctx, byte* ram)
   {
      if (RuntimeDispatcher.CheckEntry(0x34E900u, ctx, ram)) return;
      // The 112-byte frame holds the working buffer at sp+0..63, ra at +64 and saved s1 and s0 at
      // +80 and +96.
      ctx->SetS32(29, ctx->GetS32(29) + -112);
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
      ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
      ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
      bool cond_3467552 = ctx->GetU64(2) == ctx->GetU64(0);
      ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
      if (!cond_3467552)
      {
         ctx->SetU64(31, 3467560u);
         // The stack buffer address is the only argument, so sub_003DB680 receives the space at
         // sp.
         ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
         sub_003DB680(ctx, ram);
         ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
         ctx->SetS32(2, ctx->GetS32(16) + 12);
         // The slot is read again here because argument registers are not preserved across the
         // preceding call.
         ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
         ctx->SetS32(3, ctx->GetS32(29) + 48);
         Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
         ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
         ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
         ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
         Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
         ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
         Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
         // This store goes to sp+56 after the float from offset 20 was written there, so that word
         // ends up zero.
         Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(0));
         ctx->SetU64(31, 3467616u);
         // f12 is loaded from the slotted object before the call, so sub_003DB1D8 receives it
         // along with sp as both r4 and r5.
         ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 152u));
         sub_003DB1D8(ctx, ram);
         ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u)));
         ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
         ctx->SetS32(6, 1);
         // The sign-extended halfword at table+240 is added to the r5 object pointer to form the
         // first argument; table+244 supplies the call target.
         ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240u));
         ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244u)));
         uint target_3467648 = ctx->GetU32(3);
         ctx->SetU64(31, 3467644u);
         ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
         RuntimeDispatcher.CallIndirect(target_3467648, ctx, ram);
         // The slot is read once more for sub_00453E38, because the indirect call may have changed
         // registers.
         ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
         ctx->SetU64(31, 3467656u);
         ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
         sub_00453E38(ctx, ram);
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
      ctx->SetS32(29, ctx->GetS32(29) + 112);
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
      return;
   }
}
}
