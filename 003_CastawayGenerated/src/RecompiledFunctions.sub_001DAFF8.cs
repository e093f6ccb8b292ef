/*
 * Returns the constant 1 in $v0 without reading memory or touching the argument registers.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DAFF8(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001daff8u, ctx, ram)) return;
ctx->SetS32(2, 1);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
