/*
 * Binary-searches a table for a key and returns the address of the matching entry, or zero.
 * Register 4 holds a record whose word at offset 20 points to the table, and register 5 holds the
 * key. The table's entry count is its word at offset 8, and entries are 20 bytes apart starting at
 * offset 24. Each probe calls sub_0047C808 with the key and the entry's first word: zero means a
 * match, a positive result moves the search to higher indices and anything else to lower ones.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00455030(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x455030, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Register 21 is the result and stays zero for a zero key, an empty table or no match.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        bool cond = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // Register 20 is the highest index still possible and register 19 the lowest. A count of
        // zero makes the high index −1, so the first pass finds a negative span and stops.
        ctx->SetS32(20, (int)(uint)((int)(ctx->GetU32(2) - 1)));
        while (true) {
        bool cond2 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(uint)((int)(ctx->GetU32(20) - (int)ctx->GetU32(19))));
        if (cond2) { ctx->SetS32(5, -1); break; }
        {
        bool cond3 = ctx->GetS64(3) < 0L;
        ctx->SetS32(5, -1);
        if (cond3) break;
        {
        // A positive span makes the shifted sign bit zero, so the midpoint below is low plus half
        // the span. A span of zero leaves one candidate, which the else branch compares directly,
        // yielding its index on a match and −1 otherwise; the loop ends either way.
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)ctx->GetU32(3) >>> 31);
        } else {
        ctx->SetS32(2, 20);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
        {
            { long _mtemp = (long)ctx->GetS32(19) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_mtemp; ctx->HI = (ulong)(int)(_mtemp >> 32); ctx->SetS32(2, (int)_mtemp); }
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(31, 4542628ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        sub_0047C808(ctx, ram);
        ctx->SetS32(5, -1);
        {
        int _flatCond = 1;
        if (ctx->GetU64(2) == 0ul) {
        ctx->SetU64(5, ctx->GetU64(19));
        }
        if (_flatCond != 0) { break; }
        }
        }
        ctx->SetS32(5, 20);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Example: with a count of 5, low 0 and high 4 give a span of 4 and midpoint 2, whose key
        // word sits at table + 2 × 20 + 24 = table + 64.
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
        ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
        {
            { long _mtemp = (long)ctx->GetS32(16) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)_mtemp; ctx->HI = (ulong)(int)(_mtemp >> 32); ctx->SetS32(5, (int)_mtemp); }
        }
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetU64(31, 4542680ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
        sub_0047C808(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond4 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (cond4) break;
        {
        // A negative result sets high to midpoint − 1, and a positive one sets low to midpoint +
        // 1.
        if (!(ctx->GetS64(3) > 0L)) {
        ctx->SetS32(20, (int)(uint)((int)(ctx->GetU32(16) - 1)));
        } else {
        ctx->SetS32(19, (int)(uint)((int)(ctx->GetU32(16) + 1)));
        }
        }
        }
        }
        }
        // Only a nonnegative index becomes an address, table + index × 20 + 24, which is the same
        // address whose first word was compared.
        bool cond5 = ctx->GetS64(5) < 0L;
        ctx->SetS32(2, 20);
        if (!cond5) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
        {
            { long _mtemp = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_mtemp; ctx->HI = (ulong)(int)(_mtemp >> 32); ctx->SetS32(2, (int)_mtemp); }
        }
        ctx->SetS32(2, ctx->GetS32(2) + 24);
        ctx->SetS32(21, (int)(uint)((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2))));
        }
        }
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
