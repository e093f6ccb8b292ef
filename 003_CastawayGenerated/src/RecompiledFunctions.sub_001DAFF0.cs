/*
 * Loads the word at offset 4 of the object addressed by $a0 into $v0 as the result, then returns
 * through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DAFF0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001daff0u, ctx, ram)) return;
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));    // lw      $v0, 4($a0)
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
