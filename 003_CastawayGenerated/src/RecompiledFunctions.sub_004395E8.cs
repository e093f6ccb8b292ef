/*
 * When the second argument, taken unsigned, is below 48, calls sub_0046A698 with it between
 * sub_003DC988 and sub_003DC9A8 on the first argument. On a non-negative result it clears the
 * 32-bit slot at that index, in a word array starting 40 bytes into the first argument. Register 2
 * returns 1 for a non-negative result, and 0 for a negative one or an out-of-range index. These
 * are the same slots that sub_00439668 scans and sets to 1.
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
    public static void sub_004395E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4395E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 48ul ? 1 : 0));
        var dbeqzl_tmp_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!dbeqzl_tmp_6)
        {
            bool dbeqzl_taken_6 = true;
            // For an out-of-range index, 0 is returned with no calls made.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (dbeqzl_taken_6) goto l_0x43967C;
        }
        ctx->SetS32(5, unchecked((int)-65536));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x439624u);
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(31, 0x43962Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0046A698(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        var daddu_gez_tmp_0 = ctx->GetS64(18);
        // The byte offset index*4 is computed before the sign test but used only when the result
        // is non-negative.
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) << 2)));
        if (daddu_gez_tmp_0 >= 0)
        {
            // Slot address = first argument + index*4 + 40, so index 5 clears the word at offset
            // 60.
            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, (ctx->GetU32(0)));
        }
        ctx->SetU64(31, 0x439648u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        // NOR with zero inverts the result, and the shift keeps the inverted bit 31. The outcome
        // is 1 when the low 32 bits of the result are non-negative: a result of 0 gives 1 and -1
        // gives 0.
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(18)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 31));
    l_0x43967C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
