/*
 * Tears down the 16-byte record array that sub_001942D8 walks, but only when the word at offset
 * 380 is nonzero. The word at offset 4 of each record, up to the count at offset 376, goes to
 * sub_004525B8, and the count is then zeroed. The array at offset 372 is passed with
 * sub_003BD250's result to sub_003BFF60 and then zeroed. Finally sub_0017EB08 receives the first
 * argument.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001943F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001943f8U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 380));
        // Register 16 is restored here so that the path skipping the branch returns it intact; the
        // branch uses it as the loop index and reloads it before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(ctx->GetS64(2) <= 0))
            {
                do
                {
                    // The base and count are re-read on each pass; record n sits at base plus n
                    // times 16, so index 3 is at offset 48.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372));
                    ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(16) << (int)4)));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x0019443CUL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    sub_004525B8(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            ctx->SetU64(31, 0x00194454UL);
            // The count is zeroed before the array pointer, and the pointer is read once more for
            // sub_003BFF60 before it is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376, ctx->GetU32(0));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372));
            ctx->SetU64(31, 0x00194460UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 372, ctx->GetU32(0));
            ctx->SetU64(31, 0x0019446CUL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0017EB08(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
