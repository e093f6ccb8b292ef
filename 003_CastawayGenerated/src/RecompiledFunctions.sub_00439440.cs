/*
 * Follows the same pattern with three arguments: an unsigned check that the second argument is
 * below 48, then sub_00465980 called with that index and the third argument. That call runs
 * between sub_003DC988 and sub_003DC9A8 on the first argument. Register 2 ends as -1 for an index
 * of 48 or more or for a negative result, and as the index otherwise. A 64-byte frame holds
 * registers 16–18 and 31.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00439440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439440u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // The compare is unsigned, so an index of 48 or any negative value skips all calls and
        // returns -1.
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 48ul ? 1 : 0));
        var dbeqzl_tmp_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        if (!dbeqzl_tmp_1)
        {
            bool dbeqzl_taken_1 = true;
            ctx->SetS32(2, unchecked((int)-1));
            if (dbeqzl_taken_1) goto l_0x4394B4;
        }
        ctx->SetS32(5, unchecked((int)-65536));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x439480u);
        // Register 5 becomes -1 (-65536 OR 65535) for the opening call on the first argument.
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43948Cu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00465980(ctx, ram);
        // The result is copied to register 16 before the closing call overwrites register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x439498u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        // A result of 3 returns the index, and a result of -1 returns -1.
        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < 0L ? 1 : 0));
        ctx->SetS32(2, unchecked((int)-1));
        if (ctx->GetU64(16) == 0)
        {
            ctx->SetU64(2, ctx->GetU64(17));
        }
    l_0x4394B4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
