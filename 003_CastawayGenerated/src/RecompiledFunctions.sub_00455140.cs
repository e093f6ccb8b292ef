/*
 * Binary-searches an array of 4-byte words for a key and turns the matching index into an address,
 * returning zero when there is none. Register 5 points to a descriptor and register 6 holds the
 * key; the incoming register 4 is not read. In the descriptor, offset 8 points to the array,
 * offset 12 gives its length, offset 4 the base address and offset 16 a stride, with zero treated
 * as 1. Probes call sub_0047C808 with the key and an array word: zero matches, positive searches
 * higher, anything else lower.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00455140(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x455140, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        bool cond = ctx->GetU64(19) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A null descriptor, a zero key or a null array pointer each skip the search and return
        // zero from register 23.
        if (!cond) {
        bool cond2 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        if (!cond2) {
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        bool cond3 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(22, 1);
        if (!cond3) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero stride at offset 16 leaves register 22 at 1, so the result is base plus the raw
        // index.
        if (ctx->GetU64(2) != 0ul) {
        ctx->SetU64(22, ctx->GetU64(2));
        }
        // Low starts at 0 and high at length − 1. A length of zero gives −1, and the first span
        // check exits with no match.
        ctx->SetS32(21, (int)(uint)((int)(ctx->GetU32(3) - 1)));
        while (true) {
        bool cond4 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(3, -1);
        if (cond4) break;
        bool cond5 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(uint)((int)(ctx->GetU32(21) - (int)ctx->GetU32(20))));
        if (cond5) break;
        if (ctx->GetS64(2) < 0L) break;
        {
        // A positive span gives a midpoint of low plus half the span; for example, low 0 and high
        // 6 probe index 3 at array + 12. A span of zero compares the single remaining word and
        // ends the loop with its index or −1.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(3, (int)ctx->GetU32(2) >>> 31);
        } else {
        ctx->SetS32(2, (int)ctx->GetU32(20) << 2);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        ctx->SetU64(31, 4542932ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0047C808(ctx, ram);
        ctx->SetS32(3, -1);
        {
        int _flatCond = 1;
        if (ctx->GetU64(2) == 0ul) {
        ctx->SetU64(3, ctx->GetU64(20));
        }
        if (_flatCond != 0) { break; }
        }
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(3, ctx->GetS32(3) >> 1);
        ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(3));
        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
        ctx->SetU64(31, 4542976ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0047C808(ctx, ram);
        bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (cond6) break;
        {
        // A negative comparison sets high to midpoint − 1, and a positive one sets low to midpoint
        // + 1.
        if (!(ctx->GetS64(2) > 0L)) {
        ctx->SetS32(21, (int)(uint)((int)(ctx->GetU32(16) - 1)));
        } else {
        ctx->SetS32(20, (int)(uint)((int)(ctx->GetU32(16) + 1)));
        }
        }
        }
        }
        // The not-found test is taken before the multiply overwrites register 3, so the product
        // only matters for a nonnegative index.
        bool cond7 = ctx->GetS64(3) < 0L;
        {
            { long _mtemp = (long)ctx->GetS32(3) * (long)ctx->GetS32(22); ctx->LO = (ulong)(int)_mtemp; ctx->HI = (ulong)(int)(_mtemp >> 32); ctx->SetS32(3, (int)_mtemp); }
        }
        if (!cond7) {
        // Example: base 0x1000, stride 32 and index 2 give 0x1040; with stride 0, treated as 1,
        // they give 0x1002.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(23, (int)(uint)((int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3))));
        }
        }
        }
        }
        ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
