/*
 * Stores the low 16 bits of register 5 into a frame slot and calls sub_001E5A98 with the frame
 * base, the register 4 pointer and that slot's address. It then calls sub_001E5630 with frame
 * offset 32 and the pointer plus 4. If the words at frame offsets 0 and 32 then differ, it calls
 * sub_001E5688 on the frame base. It writes 1 into offset 140 of the structure addressed by word 4
 * of that call's result, and into offset 56 of the pointer.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DFCA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DFCA8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(5));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(31, 1965260ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E5A98(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 1965272ul);
        ctx->SetS32(5, ctx->GetS32(16) + 4);
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // When the words are equal, nothing is written and register 2 returns the word from frame
        // offset 32; the other path returns 1.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            ctx->SetU64(31, 1965296ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5688(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 140u, (uint)ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, (uint)ctx->GetS32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
