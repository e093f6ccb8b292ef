/*
 * Returns 1 if the word at offset 208 or at offset 216 of the object in $a0 is nonzero, checked in
 * that order; otherwise returns whether the halfword at offset 90 is nonzero.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB320(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db320u, ctx, ram)) return;
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 208));    // lw      $v0, 208($a0)
if (ctx->GetU64(2) == ctx->GetU64(0)) {
ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 216));    // lw      $v0, 216($a0)
} else {
ctx->SetS32(2, 1);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
if (ctx->GetU64(2) == ctx->GetU64(0)) {
ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 90));    // lh      $v0, 90($a0)
// The unsigned compare against zero turns any nonzero halfword into 1, including negative ones
// such as -5.
ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));    // sltu    $v0, $zero, $v0
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
}
ctx->SetS32(2, 1);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
