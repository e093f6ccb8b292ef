/*
 * Searches 24 records of 16 bytes, starting 136 bytes past the address in register 4, for one
 * whose first 32-bit word matches register 5. It returns 0 in register 2 on a match and 1
 * otherwise. On a match, register 4 is left pointing at the matching record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0027F0C0 @ 0x0027F0C0
    public static unsafe void sub_0027F0C0(CpuContext* ctx, byte* ram)
    {
        // The 120 added here and the 16 added below put the first record at base + 136.
        if (RuntimeDispatcher.CheckEntry(0x27F0C0, ctx, ram)) return; ctx->SetS32(4, ctx->GetS32(4) + 120);
        ctx->SetS32(3, -1);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(7, 1);
        ctx->SetS32(4, ctx->GetS32(4) + 16);
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000000u)));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(6, ctx->GetU64(7));
            }
            bool _c = ctx->GetU64(6) != ctx->GetU64(0);
            // The counter starts at -1, so the first record is index 0. The limit test below reads
            // indices 0 through 23 before giving up.
            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            if (_c) break;
            ctx->SetU64(2, ((ulong)((ctx->GetS64(3) < 23L) ? 1 : 0)));
            bool _d = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 16);
            if (!(_d)) break;
        }
        ctx->SetS32(2, -1);
        if (ctx->GetU64(6) == 0)
        {
            ctx->SetU64(3, ctx->GetU64(2));
        }
        // A NOR with register 0 is a bitwise NOT. Only the not-found value -1 becomes 0, and that
        // selects the result 1.
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(3) == 0)
        {
            ctx->SetU64(2, ctx->GetU64(7));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
