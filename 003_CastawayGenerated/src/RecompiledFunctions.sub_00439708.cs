/*
 * Returns 1 when the second argument, taken unsigned, is below 48 and sub_0046B0F8 returns zero
 * for it, and returns 0 otherwise. The incoming register 4 is replaced before use.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00439708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439708u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-16));
        // The second argument becomes the single argument passed on to sub_0046B0F8.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 48ul ? 1 : 0));
        var dbeqzl_tmp_8 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!dbeqzl_tmp_8)
        {
            ctx->SetU64(31, 0x439724u);
            sub_0046B0F8(ctx, ram);
            var dbeqzl_tmp_9 = true;
            // Turns the callee's result into a flag: 0 becomes 1, and any nonzero value becomes 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
            if (dbeqzl_tmp_9) goto l_0x439730;
        }
        // An index of 48 or more, or a negative one, returns 0 without calling.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    l_0x439730:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
