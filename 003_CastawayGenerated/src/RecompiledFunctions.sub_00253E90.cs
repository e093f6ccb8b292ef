/*
 * Copies the 8 bytes at offsets 196 to 203 of the object in register 5 to the address in register
 * 4, passing them through a 16-byte stack scratch slot. Left/right load and store pairs are used
 * so neither address needs 8-byte alignment, and the destination address is returned in register
 * 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00253E90, 48 bytes
    public static unsafe void sub_00253E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440848u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(5) + 203u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(5) + 196u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(4) + 7u));
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
