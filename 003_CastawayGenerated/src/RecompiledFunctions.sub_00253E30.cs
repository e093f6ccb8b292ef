/*
 * Returns in register 2 a byte built from the value fetched with key 53 on the object's member at
 * +132. Zero stays zero. Any other value is shifted left by the amount fetched with key 1, has its
 * bits from 8 upward folded onto the low byte, and is masked to 8 bits.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00253E30, 96 bytes
    public static unsafe void sub_00253E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440752u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(5, 53);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetS32(17, (ctx->GetS32(4) + 132));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2440784ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00215868(ctx, ram);
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // A zero key-53 value skips the second fetch and is returned as zero.
        bool branchTaken20_116_1 = ctx->GetU64(16).Equals(ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!branchTaken20_116_1)
        {
            ctx->SetU64(31, 2440804ul);
            ctx->SetS32(5, 1);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // Only the low 5 bits of the shift amount count. For a value under 256 and a shift
            // under 8 this is an 8-bit left rotation: 3 shifted by 7 is 384, 384 OR 1 is 385, and
            // the mask leaves 129.
            ctx->SetS32(16, ((int)ctx->GetU32(16) << (((int)ctx->GetU32(3) & 31))));
            ctx->SetS32(2, (ctx->GetS32(16) >> 8));
            ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
            ctx->SetU64(16, (ctx->GetU64(16) & 255ul));
        }
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
