/*
 * Scans the same layout of 24 records of 16 bytes from base + 136, matching each first word
 * against register 5. It returns 1 in register 2 only when a matching record's second word equals
 * 3, and 0 in every other case, including no match.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F110 @ 0x0027F110
    public static unsafe void sub_0027F110(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x27F110, ctx, ram)) return; ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(6, -1);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(8, 1);
        ctx->SetS32(3, ctx->GetS32(4) + 120);
        ctx->SetS32(3, ctx->GetS32(3) + 16);
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3) + 0x00000000u)));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(7, ctx->GetU64(8));
            }
            bool _c = ctx->GetU64(7) != ctx->GetU64(0);
            ctx->SetS32(6, (ctx->GetS32(6) + 1));
            if (_c) break;
            ctx->SetU64(2, ((ulong)((ctx->GetS64(6) < 23L) ? 1 : 0)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(3, ctx->GetS32(3) + 16);
        }
        // When no record matched, the index becomes -1. The _same test then skips the second-word
        // check, so the default 0 held in register 9 is returned.
        ctx->SetS32(2, -1);
        if (ctx->GetU64(7) == 0)
        {
            ctx->SetU64(6, ctx->GetU64(2));
        }
        bool _same = ctx->GetU64(6) == ctx->GetU64(2);
        // The found index times 16, plus 136, gives the record offset. For index 2 that is 32 +
        // 136 = 168.
        ctx->SetS32(2, (int)(uint)(ctx->GetS32(6)) << 4);
        if (!_same)
        {
            ctx->SetS32(2, ctx->GetS32(2) + 136);
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
            // The check is skipped when the computed record address adds up to zero.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x00000004u)));
                // An XOR with 3 followed by an unsigned compare below 1 yields 1 exactly when the
                // word at record + 4 was 3.
                ctx->SetU64(2, ctx->GetU64(2) ^ 0x0000000000000003UL);
                ctx->SetU64(9, ((ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0)));
            }
        }
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
