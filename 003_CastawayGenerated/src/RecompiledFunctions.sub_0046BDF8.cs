/*
 * Walks a node structure whose words at offsets 0, 4 and 8 hold links, starting from the node
 * pointer in register 4 and returning the node it reaches in register 2. When the word at offset 0
 * is non-zero, the method steps to that node and then follows offset-4 links to the last node that
 * has one. Otherwise it climbs offset-8 links for as long as the current node is the one stored at
 * offset 0 of the next node up.
 */
using System.Runtime.CompilerServices;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0046BDF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046BDF8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));  // lw $v0
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));  // lw $v1
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));  // lw $v0
                // The loop stops at the first node up the chain whose offset-0 link is not the
                // node being left; register 4 still holds the node below it at that point.
                if (ctx->GetU64(4) != ctx->GetU64(2)) break;
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));  // daddu
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));  // lw $v0
            ctx->SetU64(2, (ctx->GetU64(2) ^ ctx->GetU64(3)));  // xor
            // If the current node's offset-0 word equals the node found above it, the result stays
            // the current node; otherwise the result becomes that node.
            if (ctx->GetU64(2) != 0) { ctx->SetU64(4, ctx->GetU64(3)); }
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
        }
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));  // daddu
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));  // lw $v0
        // A zero at offset 4 means the offset-0 node itself is the result. For example, node A
        // with A+0 = B and B+4 = 0 returns B; if B+4 = C and C+4 = 0, it returns C.
        bool noNext = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu
        if (noNext)
        {
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));  // lw $a0
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));  // lw $v0
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));  // lw $a0
        }
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
    }
}
