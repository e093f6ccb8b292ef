/*
 * Makes an indirect call on the first argument through its own function table. The signed halfword
 * at offset 136 adjusts the first argument and the word at offset 140 is the target. If the word
 * at offset 28 of the object is nonzero, it is then passed with the object to sub_00186828 and
 * again to sub_00196470.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00194480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00194480U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
        uint callTarget_19450C = (uint)ctx->GetU32(3);
        ctx->SetU64(31, 0x001944A8UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget_19450C, ctx, ram);
        // Register 16 keeps this word across sub_00186828 so the same value is the first argument
        // to sub_00196470. Register 4 is loaded with it before the zero test because the branch
        // needs it there.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001944BCUL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00186828(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001944C8UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00196470(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
