/*
 * Calls sub_002844D0 with the incoming register 4. It then stores 1 into the word at
 * 5308416+0x4F30 and 33 into the word at 4784128+0x2908. Finally it calls sub_00293560 with the
 * original register 4 and 4 in register 5. Register 2 comes back as sub_00293560 left it.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002933B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002933B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2700236);
        // Register 16 keeps the argument so it is still available for the second call.
        ctx->SetU64(16, ctx->GetU64(4) + 0);
        sub_002844D0(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetS32(2, 1);
        ctx->SetS32(5, 33);
        ctx->SetS32(3, 4784128);
        // Both stores happen after sub_002844D0 returns and before sub_00293560 starts.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)0x4F30, (uint)(ctx->GetU64(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)0x2908, (uint)(ctx->GetU64(5)));
        ctx->SetU64(4, ctx->GetU64(16) + 0);
        ctx->SetU64(31, (ulong)2700272);
        // Register 5 changes from 33 to 4 only after the store, so the stored value is 33 and the
        // callee sees 4.
        ctx->SetS32(5, 4);
        sub_00293560(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
