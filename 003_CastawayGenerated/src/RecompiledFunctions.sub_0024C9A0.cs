/*
 * Forwards to sub_00262A28 with a0 advanced by 16 and every other argument register untouched, so
 * the member at +16 of the object is the one affected. The 16-byte frame only holds ra across the
 * call, and whatever sub_00262A28 leaves in v0 is returned.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024C9A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024C9A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0024C9B0u);
        ctx->SetS32(4, ctx->GetS32(4) + 16);
        // jal 0x262a28
        sub_00262A28(ctx, ram);
        // ld $ra,0x0($sp); daddiu $sp,$sp,16;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
