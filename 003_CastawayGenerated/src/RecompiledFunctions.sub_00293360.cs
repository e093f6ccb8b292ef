/*
 * Reads the pointer at 5308416+20256 and runs up to three calls on it, each with 28 in register 5.
 * If sub_0027EDB8 returns zero, that zero is returned at once. Otherwise sub_0027F110 runs, and a
 * nonzero result from it is returned. Only when sub_0027F110 yields zero does sub_00277398 run,
 * and its result is left in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00293360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293360, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
        ctx->SetS32(5, 28);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2700160);
        ctx->SetU64(4, ctx->GetU64(16) + 0);
        sub_0027EDB8(ctx, ram);
        var t1 = (ctx->GetU64(2) == 0 + 0);
        // The pointer is loaded before the branch, so the sub_0027F110 call already has it in
        // register 4.
        ctx->SetU64(4, ctx->GetU64(16) + 0);
        if (!(t1))
        {
            ctx->SetU64(31, (ulong)2700176);
            ctx->SetS32(5, 28);
            sub_0027F110(ctx, ram);
            if (!(ctx->GetU64(2) == 0 + 0))
            {
                // A nonzero sub_0027F110 result skips the third call and is returned as is.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
                goto L0;
            }
            // Register 4 and register 5 are set again because the previous call is free to change
            // argument registers.
            ctx->SetU64(4, ctx->GetU64(16) + 0);
            ctx->SetU64(31, (ulong)2700196);
            ctx->SetS32(5, 28);
            sub_00277398(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        L0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
