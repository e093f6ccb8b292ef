/*
 * Returns in $v0 the object address from $a0 plus eight, the same result sub_001DB000 gives.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB198(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db198u, ctx, ram)) return;
ctx->SetS32(2, ctx->GetS32(4) + 8);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
