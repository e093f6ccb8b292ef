/*
 * Calls sub_00129D30 with three fields of the record in the first argument: the word at offset 24
 * in register 4, the word at offset 16 in register 5 and the zero-extended byte at offset 20 in
 * register 6. It returns whatever that call leaves in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0024EB18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2419480u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetZ32(6, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 20u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        ctx->SetU64(31, 2419508UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
        sub_00129D30(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
