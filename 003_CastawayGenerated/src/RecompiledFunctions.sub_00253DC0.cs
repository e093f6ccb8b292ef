/*
 * Reads the signed halfword at object+192 and the word at object+180, then calls sub_00255688
 * twice with them. The first call passes 2 and a 0-or-1 flag from the value sub_00215868 yields
 * for key 60 on the member at +132. The second passes 8 and the result of sub_002149C0 on the
 * object. Registers 16, 17 and 31 are kept in the 48-byte frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00253DC0, 112 bytes
    public static unsafe void sub_00253DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2440640u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(5, 60);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetS32(4, (ctx->GetS32(16) + 132));
        ctx->SetU64(31, 2440676ul);
        // The halfword goes into register 17, one of the saved registers, so it is still there as
        // the second argument after the call to sub_00215868.
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 192u)));
        sub_00215868(ctx, ram);
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u)));
        ctx->SetS32(6, 2);
        ctx->SetU64(31, 2440700ul);
        // An unsigned compare against zero yields 1 for any nonzero halfword, negative ones
        // included, and 0 only for zero.
        ctx->SetU64(7, ((ctx->GetU64(0) < ctx->GetU64(7)) ? 1ul : 0ul));
        sub_00255688(ctx, ram);
        // The halfword at +192 and the word at +180 are read from memory again for the second call
        // rather than reused.
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 192u)));
        ctx->SetU64(31, 2440712ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002149C0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2440732ul);
        ctx->SetS32(6, 8);
        sub_00255688(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
