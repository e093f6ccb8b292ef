/*
 * Returns in register 2 either 0 or a flag for the object in register 4, and may clear a word of
 * the object at +140 along the way. The flag is 1 only when +140, +16 and +52 are all nonzero.
 * After sub_003E24E0 runs, the +140 object's word at +1928 is cleared if it is set while +1900 is
 * not positive. The flag is returned only when +1900 is not positive and +1928 is zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034FF20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34FF20, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 starts at 1 and is reset to 0 unless all three checks pass; ready stays
        // false when +140 is zero.
        ctx->SetS32(18, 1);
        bool ready = false;
        if (!noTarget)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                ready = ctx->GetU64(2) != ctx->GetU64(0);
            }
        }
        if (!ready)
        {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(2, 4849664);

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        ctx->SetU64(31, 3473264ul);
        // 4849664 + 4294966704 wraps in uint arithmetic to 4849072, so the offset acts as -592;
        // the word there is argument 4 of sub_003E24E0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u));
        sub_003E24E0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1928u));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1900u));
            // Signed test: a +1900 of zero or below clears +1928, so a set +1928 survives only
            // while +1900 is positive.
            if (!(ctx->GetS64(2) > 0L))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1928u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1900u));
        // A positive +1900 forces register 3 to 1, which makes the result 0; otherwise +1928
        // decides.
        bool pending = ctx->GetS64(2) > 0L;
        ctx->SetS32(3, 1);
        if (!pending)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1928u));
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // Register 2 was zeroed first, so any nonzero register 3 returns 0.
        if (ctx->GetU64(3) == 0ul)
        {
            ctx->SetU64(2, ctx->GetU64(18));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
