/*
 * Removes the node in register 4 from the global list that sub_00252260 pushes onto. Register 5
 * holds the address of the link word being examined, starting at the head itself. Because of that,
 * the head and a middle node are unlinked the same way: the link is overwritten with the found
 * node's own first word. Only the first match is removed. An empty list, or a node not in the
 * list, leaves memory unchanged and the routine simply returns.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x00252278</summary>
    public static unsafe void sub_00252278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252278u, ctx, ram)) return;
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9800)));
        var lo = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + 9800));
        if (lo)
        {
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                var v = ctx->GetU64(2) != ctx->GetU64(4);
                if (!v)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(2));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // A node's address is also the address of its link word, because the link sits at
                // offset 0.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
            }
            while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
