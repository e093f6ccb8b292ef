/*
 * Finds a node from the node in register 4 using the links at offsets 0, 4 and 8, and returns it
 * in register 2. With a non-zero offset-4 link, it goes to that node and then follows offset-0
 * links to the last node that has one. With a zero offset-4 link, it climbs offset-8 links while
 * the current node is the one stored at offset 4 of the next node up. A node reached back through
 * two offset-8 steps is checked first.
 */
using System.Runtime.CompilerServices;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0046BE68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046BE68u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));  // lw $v0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));  // lw $v1
        // When the node two offset-8 steps up is this node itself, the signed byte at offset 12
        // decides the path. A zero byte returns the node's offset-0 word directly, and a non-zero
        // byte falls into the normal offset-4 walk.
        if (ctx->GetU64(3) != ctx->GetU64(4))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));  // lw $v0
        }
        else
        {
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 12)));  // lb $v0
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));  // lw $v0
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));  // lw $v0
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
            }
        }
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu
        if (!isNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));  // lw $v0
            // Example: A+4 = B, B+0 = C and C+0 = 0 gives C; if B+0 is already 0, the result is B.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));  // lw $v1
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));  // lw $v0
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));  // lw $v1
                }
            }
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));  // lw $v1
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));  // lw $v0
        bool differs = ctx->GetU64(4) != ctx->GetU64(2);
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu
        // Each pass moves one level up. The loop ends once the node just left is not the offset-4
        // link of its new node, and that new node is returned.
        if (!differs)
        {
            bool same;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));  // lw $v1
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));  // lw $v0
                same = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu
            } while (same);
        }
        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
    }
}
