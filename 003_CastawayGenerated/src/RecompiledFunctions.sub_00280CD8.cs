/*
 * Looks up a node by key the same way sub_00280C80 does, moves it to the front of a doubly linked
 * list, then calls a function through the object the node holds. The list header in register 4
 * keeps the first node at +0 and the last at +4. Each node keeps its predecessor at +0, its
 * successor at +4, its key at +8 and an object pointer at +0xc. Register 6 is the key and register
 * 5 is forwarded to the indirect call. When no node matches, nothing is moved or called.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2: 0x280cd8</summary>
    public static unsafe void sub_00280CD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x280cd8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x50);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        while (true)
        {
            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
            if (ctx->GetU64(4) == ctx->GetU64(17)) break;
            ctx->SetU64(31, 0x280d1c);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
        }
        // Register 16 is zero only when the walk ran off the end; a match by pointer or by a zero
        // result from sub_0047C808 leaves the node there.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // A node that is already first needs no relinking; only its object pointer is fetched.
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));
                // If the node is not last, its successor's predecessor becomes the node's
                // predecessor; if it is last, the header's last pointer moves back to that
                // predecessor.
                if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x4, ctx->GetU32(2));
                }
                // The predecessor now skips the node. The node gets a zero predecessor and the old
                // first node as successor. The old first node points back to it, and the header
                // makes it first.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
            }
            // The third argument is built in two steps, 0x510000 plus 0x1570 giving 0x511570. The
            // call target is the word at +0xc of the node's object, which is also passed in
            // register 4.
            ctx->SetS32(6, 0x510000);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xc));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x280d94);
            ctx->SetS32(6, ctx->GetS32(6) + 0x1570);
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
