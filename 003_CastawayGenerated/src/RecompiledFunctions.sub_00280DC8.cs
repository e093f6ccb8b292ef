/*
 * Clears the pointer held at +0x10 of the structure in register 4, then calls sub_003C0480 on the
 * structure when bit 0 of register 5 is set. If the pointer is nonzero, the clearing calls
 * sub_003BD250 and passes its result, together with the stored pointer, to sub_003BFF60. It then
 * zeroes +0x10, so a later call finds nothing to clear.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2: 0x280dc8</summary>
    public static unsafe void sub_00280DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x280dc8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 17 keeps the flags from register 5, because the calls in between reload
        // register 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty)
        {
            ctx->SetU64(31, 0x280df0);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
            ctx->SetU64(31, 0x280dfc);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10, ctx->GetU32(0));
        }
        // Only bit 0 is tested: for example, a flags value of 3 makes the call and 2 does not.
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        }
        else
        {
            ctx->SetU64(31, 0x280e14);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
