/*
 * Toggles the word at object+532 between 0 and 1 by adding 1 and keeping only the low bit. So 0
 * becomes 1, 1 becomes 0, and other values map by parity, for example 2 becomes 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00198338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198338, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 532)));
        ctx->SetS32(2, (ctx->GetS32(2) + 1));
        ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 532), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
