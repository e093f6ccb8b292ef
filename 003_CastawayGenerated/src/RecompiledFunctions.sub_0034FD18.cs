/*
 * Returns 1 in register 2 when the object in register 4 has a non-null word at +20 and either a
 * nonzero +128 or a non-null +32, else 0. A null +20 is first fetched through sub_0040D9C0 with
 * 5816128 and the word at +44, and the result is stored back. When +128 is zero, a null +32 is
 * fetched the same way with 5789024 and the word at +52.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034FD18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x34FD18, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        bool loaded = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 17 starts at 0 and stays the result on the +128-zero path whenever +20 is still
        // null.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!loaded)
        {
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
            ctx->SetU64(31, 3472712ul);
            ctx->SetS32(4, ctx->GetS32(4) + -16576);
            sub_0040D9C0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
        // With +128 nonzero, only +20 matters: the unsigned test 0 < value turns any non-null word
        // into 1.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            // A non-null +32 is used as is; a null one is fetched and stored, so a non-null result
            // is reused by later calls.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }
            else
            {
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
                ctx->SetU64(31, 3472756ul);
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                sub_0040D9C0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }

            // Only when +20 is non-null does +32 decide the result; register 17 carries the 0 or 1
            // into register 2.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            }
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
