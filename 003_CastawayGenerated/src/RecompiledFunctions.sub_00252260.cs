/*
 * Pushes the node in register 4 onto the front of a singly linked list whose head is a global
 * word. The node's first word takes the old head, and then the head points to the node. Reading
 * the head before overwriting it keeps the rest of the list reachable. Pushing the node that is
 * already the head would make it link to itself.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x00252260</summary>
    public static unsafe void sub_00252260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252260u, ctx, ram)) return;
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 9800)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 9800), ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
