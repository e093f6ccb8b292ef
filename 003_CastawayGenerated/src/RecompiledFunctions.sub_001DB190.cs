/*
 * Returns the constant 2 in $v0; sub_001DAFF8 and sub_001DB2E0 have the same shape, with 1 and 4.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB190(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db190u, ctx, ram)) return;
ctx->SetS32(2, 2);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
