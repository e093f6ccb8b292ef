/*
 * Releases the handles kept at +1220 and +1224 of the object in register 4, then may load a new
 * one into +1220. A nonzero +1220 goes to sub_0040DE70 with a fixed address and 1, and a nonzero
 * +1224 goes to sub_004525B8; each slot is cleared after its call. Then, if sub_001249A0 on
 * obj+264 with 1 returns zero, the word at offset 24 of the object that +124 points to goes into
 * +1220. If that word is nonzero, it is passed to sub_004128A0 with the same fixed address.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x00356af0 - 0x00356b78
    /// </summary>
    public static unsafe void sub_00356AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356AF0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1220u));
        bool noHandle = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, 5767168);
        if (!noHandle)
        {
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 3500824ul); // 0x00356b18
            ctx->SetS32(4, ctx->GetS32(4) + 21856);
            sub_0040DE70(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1220u, ctx->GetU32(0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1224u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Both branches leave obj+264 in register 4 as the argument for the check that
            // follows.
            ctx->SetS32(4, ctx->GetS32(16) + 264);
        }
        else
        {
            ctx->SetU64(31, 3500848ul); // 0x00356b30
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1224u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 264);
        }
        ctx->SetU64(31, 3500864ul); // 0x00356b40
        ctx->SetS32(5, 1);
        sub_001249A0(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            bool noNewHandle = ctx->GetU64(5) == ctx->GetU64(0);
            // The new word is stored even when it is zero, which leaves +1220 empty for the next
            // release.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1220u, ctx->GetU32(5));
            if (!noNewHandle)
            {
                ctx->SetS32(4, 5767168);
                ctx->SetU64(31, 3500900ul); // 0x00356b64
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                sub_004128A0(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
