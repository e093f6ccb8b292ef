/*
 * Uses the word at object+532 as an index into 60-byte entries. When the word at entry+440 is
 * nonzero, it calls sub_0018F2C0 with the object and that index. If that call returns nonzero, it
 * calls sub_0018F2C0 again with the other index, (index+1)&1. Register 16 keeps the object across
 * both calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001980A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1980A0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetS32(2, 60);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 532)));
        {
            var result = ((long)ctx->GetS32(5)) * ((long)ctx->GetS32(2));
            ctx->LO = unchecked((ulong)(int)result); ctx->HI = unchecked((ulong)(int)(result >> 32));
            ctx->SetS32(3, unchecked((int)result));
        }
        ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(16)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 440)));
        // A zero word restores the saved registers and returns without any call.
        if ((ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(31, 1671380);
        sub_0018F2C0(ctx, ram);
        var isZero = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        if (!isZero)
        {
            // The index is read again because the call may have changed register 5. Adding 1 and
            // masking maps 0 to 1 and 1 to 0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 532)));
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            ctx->SetU64(31, 1671404);
            ctx->SetU64(5, (ctx->GetU64(5) & 1UL));
            sub_0018F2C0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
