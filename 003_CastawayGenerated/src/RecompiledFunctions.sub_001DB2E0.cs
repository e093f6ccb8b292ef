/*
 * Returns the constant 4 in $v0 and touches neither memory nor the argument registers.
 */
using Castaway.Core;
namespace Castaway.Generated { public static partial class RecompiledFunctions { public static unsafe void sub_001DB2E0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x001db2e0u, ctx, ram)) return;
ctx->SetS32(2, 4);
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
return;
} } }
