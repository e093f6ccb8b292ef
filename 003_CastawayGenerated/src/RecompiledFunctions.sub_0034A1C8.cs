/*
 * Builds a one-word local on the stack holding 5111808 - 23832 and calls sub_003E6F58 with the
 * caller's arguments. It then passes that call's result in $4 and the local's address in $5 to
 * sub_003E7360. After that call the local word is overwritten with 5111808 - 16056, the value
 * sub_0034A148 stores into objects. $16 is saved first so it can hold that second value across
 * both calls.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0034A1C8(CpuContext* ctx, byte* ram)
    {
        // The 48-byte frame keeps the local at offset 0, $31 at 16 and $16 at 32, so the saved
        // registers never overlap the local.
        if (RuntimeDispatcher.CheckEntry(3449288u, ctx, ram)) return;
        // $29 = (uint)((int)$29 + -48);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // $2 = (uint)((int)5111808);
        ctx->SetS32(2, (int)(int)(5111808));
        // Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // $2 = (uint)((int)$2 + -23832);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -23832));
        // $16 = (uint)((int)5111808);
        ctx->SetS32(16, (int)(int)(5111808));
        // Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // $16 = (uint)((int)$16 + -16056);
        ctx->SetS32(16, (int)(ctx->GetS32(16) + -16056));
        // $31 = (ulong)((long)(int)3449324);
        ctx->SetU64(31, (ulong)(long)(int)(3449324u));
        // Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // sub_003E6F58(ctx, ram);
        sub_003E6F58(ctx, ram);
        // $4 = (ulong)(((long)$2) + (long)$0);
        ctx->SetU64(4, (ulong)(((long)ctx->GetU64(2)) + (long)ctx->GetU64(0)));
        // $31 = (ulong)((long)(int)3449336);
        ctx->SetU64(31, (ulong)(long)(int)(3449336u));
        // $5 = (ulong)(((long)$29) + (long)$0);
        ctx->SetU64(5, (ulong)(((long)ctx->GetU64(29)) + (long)ctx->GetU64(0)));
        // sub_003E7360(ctx, ram);
        sub_003E7360(ctx, ram);
        // Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        // $16 = Read128(ctx, ram, ctx->GetU32(29) + 32u);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));
        // $29 = (uint)((int)$29 + 48);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // $2 still holds what sub_003E7360 returned, since nothing after that call changes it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
