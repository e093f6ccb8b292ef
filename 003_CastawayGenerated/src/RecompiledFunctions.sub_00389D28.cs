/*
 * Runs an indirect call on what offset 72 of the object in register 4 points to, then zeroes that
 * link. First, when the word at offset 76 is neither zero nor the same fixed constant, it calls
 * through that word's table entries at +24 and +28. Then, when offset 72 is nonzero, it calls
 * through its target's table at offset 8, using entries +16 and +20, two fixed addresses and 208.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: 0x00389D28
    public static unsafe void sub_00389D28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00389D28u, ctx, ram)) return;
        // Opens a 32-byte frame saving registers 16 and 31, and register 16 keeps the object
        // across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            // Every branch ends by reading offset 72 into register 8, so the second step sees
            // whatever the first call left there.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
        }
        else
        {
            ctx->SetS32(2, -1163067392);
            ctx->SetU64(2, ctx->GetU64(2) | 61453ul);
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                uint jalr_target_2 = ctx->GetU32(3);
                ctx->SetU64(31, 3710312ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jalr_target_2, ctx, ram);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u));
            }
        }
        bool t0IsZero = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, 5111808);
        if (!t0IsZero)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            // Register 5 becomes 5111808 plus 12816 and register 6 becomes 5111808 plus 12728, the
            // latter also used by the calls in sub_00389BA8.
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + 12816);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(6, ctx->GetS32(6) + 12728);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            ctx->SetS32(7, 208);
            uint jalr_target_3 = ctx->GetU32(2);
            ctx->SetU64(31, 3710360ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalr_target_3, ctx, ram);
        }
        // Offset 72 is zeroed on every path, whether or not it held a pointer.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 72u), (uint)ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
