/*
 * Takes an owner object in r4 and a node in r5. When the owner's word at +48 is non-zero, it
 * unlinks the node from a doubly linked list kept in the owner. Around the unlink it makes three
 * indirect calls: one through the table referenced at owner+0, and two through the table of the
 * sub-object at owner+60. Each call takes a signed 16-bit adjustment and a target address from a
 * table slot, and passes object address plus adjustment as a0. When +48 is zero, only the frame
 * save and restore happen.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0043ED68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043ED68, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // r16 = owner and r17 = node; both were saved on the stack, so the function may rely on
        // them after the indirect calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        // A zero word at owner+48 skips all work.
        bool isDetached = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isDetached)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The slot pair is table+56/+60, and the halfword is sign-extended. For example, -8
            // with owner 0x1000 gives a0 = 0x0FF8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            uint firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x0043ED9C);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
            ctx->SetS32(6, ctx->GetS32(16) + 60);
            // owner+60 is kept in the stack word at sp+0 because r6 is not expected to survive the
            // calls; it is reloaded into r5 for the third call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            // a1 = 0xFFFF0000 | 0xFFFF, which is -1 in its low 32 bits, for the second call (slot
            // +16/+20).
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043EDC0);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            // The list head sits at owner+40 and the tail at owner+44; each node holds its
            // previous pointer at +3324 and its next pointer at +3328.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            bool isFirst = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetS32(4, ctx->GetS32(16) + 40);
            // If the node is the head, the head advances to node.next; otherwise the previous
            // node's next pointer skips over the node.
            if (isFirst)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3328u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(2));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3324u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3328u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 3328u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            // If the node is not the tail, the next node's previous pointer becomes node.prev;
            // otherwise the tail moves back to node.prev. For the only element in the list, the
            // head becomes its next and the tail becomes its prev.
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3324u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3328u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 3324u, ctx->GetU32(3));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3324u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
            }
            // The third call uses slot +24/+28 of the sub-object's table, with the sub-object
            // address reloaded from sp+0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint thirdTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043EE1C);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
        }
        // r16, r17 and r31 are restored and the 64 bytes released before the dispatcher receives
        // the return target.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
