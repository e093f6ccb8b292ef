/*
 * Returns in register 2 the eight bytes at offsets 20 through 27 of the block whose address is at
 * offset 52 of the structure in register 4. The bytes are copied with left/right doubleword pairs
 * into a 16-byte stack slot. They are then re-read as two words and merged into register 2 with
 * masks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x003B0A38
    public static void sub_003B0A38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3869240u, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // −1 shifted left by 32 gives 0xFFFFFFFF00000000, the mask that keeps register 2's upper
        // half while its low half is replaced.
        ctx->SetS32(3, unchecked((int)(uint)(-1)));
        ctx->SetU64(3, ctx->GetU64(3) << 32);
        ctx->SetS32(6, unchecked((int)0xFFFF0000u));
        ctx->SetU64(6, ctx->GetU64(6) >> 32);
        // The left/right pair reads offsets 20 to 27 into register 4 even when that address is not
        // a multiple of 8, and the store pair writes them to the frame.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 27u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 20u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0u);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // The low word is zero-extended, so ORing it in leaves the upper half kept by the mask
        // intact.
        ctx->SetZ32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        // The high word is shifted into the upper 32 bits and ORed in after the AND with register
        // 6.
        ctx->SetU64(3, ctx->GetU64(3) << 32);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
