/*
 * Returns 1 in register 2 when the word at +12 of the object in register 4 is nonzero and its word
 * at +120 is zero, otherwise 0; it calls nothing and builds no frame.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034FE30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34FE30, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        bool empty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!empty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 120u));
            // The unsigned test value < 1 holds only for zero, so a zero +120 gives 1.
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
        }
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
