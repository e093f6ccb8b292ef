/*
 * Zeroes the words at offsets 0, 4 and 8 of the structure at a0 and returns that same address in
 * v0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00350698(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00350698, ctx, ram)) return;
        // a0 = $04 (param)
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0))); // 'or'
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(0), (ctx->GetU32(0))); // 'sw'
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(8), (ctx->GetU32(0))); // 'sw'
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)) + (uint)(4), (ctx->GetU32(0))); // 'sw'
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
