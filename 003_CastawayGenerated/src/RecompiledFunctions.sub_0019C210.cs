/*
 * Copies 8 bytes from register 5 + 0..7 to register 4 + 36..43 through register 2. The left/right
 * load and store pairs cover both ends of each span, so neither address needs 8-byte alignment.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C210, ctx, ram)) return;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(sbyte)7+ctx->GetU32(5));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(sbyte)0+ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(sbyte)43+ctx->GetU32(4));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(sbyte)36+ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
