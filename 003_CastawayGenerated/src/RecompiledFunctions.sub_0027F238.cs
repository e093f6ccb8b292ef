/*
 * Removes the slot whose index is in register 5 from the eight-slot array at offset 520 of the
 * object in register 4. Each later slot is copied one place down, and the last slot at offset 548
 * (0x224) is then zeroed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F238 @ 0x0027F238
    public static unsafe void sub_0027F238(CpuContext* ctx, byte* ram)
    {
        // An index of 7 or above skips the copy loop and only clears the last slot.
        if (RuntimeDispatcher.CheckEntry(0x27F238, ctx, ram)) return; ctx->SetU64(2, ((ulong)((ctx->GetS64(5) < 7L) ? 1 : 0)));
        bool _b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(uint)(ctx->GetS32(5)) << 2);
        if (!_b)
        {
            ctx->SetS32(2, ctx->GetS32(2) + 520);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(4));
            while (true)
            {
                // For index 5, slot 6 is copied into slot 5, then slot 7 into slot 6. The loop
                // stops once the counter reaches 7.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 0x00000004u)));
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                ctx->SetU64(3, ((ulong)((ctx->GetS64(5) < 7L) ? 1 : 0)));
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(6) + 0x00000000u), ((uint)ctx->GetS32(2)));
                bool _c = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                if (!(_c)) break;
            }
        }
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000224u), ((uint)ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
