/*
 * Returns the fixed address 5308416 + 232 in $v0, the same word sub_001DB1A0 reads and then
 * zeroes.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB2E8(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db2e8u, ctx, ram)) return;
ctx->SetS32(2, 5308416);
ctx->SetS32(2, ctx->GetS32(2) + 232);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
