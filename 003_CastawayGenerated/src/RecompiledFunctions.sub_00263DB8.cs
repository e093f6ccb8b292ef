// 16 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls a handler of the object in $a0 and returns 1 in $v0 if the handler returned 0, else 0.
    /// The object's first word points to a table whose signed halfword at +232 adjusts $a0 and
    /// whose word at +236 is the target.
    /// </summary>
    public static unsafe void sub_00263DB8(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263DB8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // The handler receives the signed halfword at $a1+4 in $a2 and the word at $a1 in $a1; the
        // halfword is read first because $a1 is overwritten next.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        uint indirectTarget = ctx->GetU32(2);
        ctx->SetU64(31, 2506204UL);  // Return address: 0x00263DDC
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // An unsigned compare with 1 is true only for 0, so a handler result of 0 gives 1, and any
        // other value, including negatives, gives 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1) ? 1 : 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
