// 15 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Subtracts 1 from the count at $a0+16, writes it back and returns the new count in $v0 while
    /// it is nonzero. When it reaches 0, it calls a handler with $a1 = 3 and returns 0. For
    /// example, a count of 2 returns 1, while a count of 1 triggers the call.
    /// </summary>
    public static unsafe void sub_00263EA0(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263EA0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool flag = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The decremented value is stored before the branch, so the handler already sees the count
        // at 0 in memory.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU32(2));
        if (!flag)
        {
            bool flag2 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!flag2)
            {
                // Uses the same dispatch as sub_00263F48: the table at the object's first word
                // gives a signed halfword at +96, added to the object to form $a0, and a target
                // word at +100. The call is skipped when the object pointer is zero, and 0 is
                // returned either way.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                uint indirectTarget = ctx->GetU32(3);
                ctx->SetU64(31, 2506456UL);  // Return address: 0x00263ED8
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
