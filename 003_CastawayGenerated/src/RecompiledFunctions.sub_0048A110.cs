/*
 * Removes the node whose address is in register 4 from a doubly linked list headed by the word at
 * 0x4A6430 (4849664 + 25648), and returns the node's successor in register 2. Each node holds its
 * next pointer at offset 0 and its previous pointer at offset 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0048A110(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048A110u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        bool b1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // A null previous pointer means the node is the head, so the head word takes the successor
        // instead of a predecessor's next field.
        if (!b1)
        {
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(3));
        }
        else
        {
        (*ctx).SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 25648u, (*ctx).GetU32(3));
        }
        // Both paths clear the removed node's previous field, but its next field keeps its old
        // value.
        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
        {
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        }
        else
        {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        }
        (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
