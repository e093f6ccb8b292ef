/*
 * Calls sub_001940B0 with the object's words at +28 and +44 and zeros in registers 6, 7 and 8,
 * first building a new entry when the word at +128 is zero. The build calls sub_003C03B0 with 176
 * and passes its result to sub_003ED128, storing that result at +16. It then calls sub_003ED388 on
 * the result with the word at +48, 1 and 0. Finally it copies the word at offset 152 of the +20
 * object to offset 96 of the +16 object.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034FDB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34FDB0, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
        // Both paths end with +44 in register 5; the build path reloads it because register 5 is
        // reused for its calls.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        }
        else
        {
            ctx->SetU64(31, 3472852ul);
            ctx->SetS32(4, 176);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3472860ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003ED128(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The value sub_003ED128 leaves in register 2 is both argument 4 of sub_003ED388 and
            // the new word at +16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 3472884ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003ED388(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // The word moves through floating-point register 0 as raw bits, so it is copied
            // unchanged rather than converted.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 152u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 96u, ctx->GetFpuBits(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        }

        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3472924ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001940B0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
