/*
 * Clears the pair of words at offsets 20 and 24 of the record passed in register 4. It first reads
 * offset 20, and if that word is nonzero, sub_00454F88 runs. In either case sub_00412CE0 is then
 * called with 0x0058D9B8 in register 4 and the old offset-20 word in register 5, after which both
 * words are set to zero. Registers 16 and 31 are saved in a 32-byte stack frame and restored
 * before returning.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00454F38(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x454F38, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        } else {
        ctx->SetU64(31, 4542300ul);
        sub_00454F88(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        }
        ctx->SetS32(4, unchecked((int)0x00590000));
        ctx->SetU64(31, 4542316ul);
        // Adding 0xFFFFD9B8 (−9800) to 0x00590000 gives 0x0058D9B8.
        ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0xFFFFD9B8));
        sub_00412CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        uint _retAddr = ctx->GetU32(31);
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, _retAddr);
    }
}
