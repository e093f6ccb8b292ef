/*
 * Returns in $v0 the address eight bytes past the object pointer in $a0, without reading memory.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB000(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db000u, ctx, ram)) return;
ctx->SetS32(2, ctx->GetS32(4) + 8);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
