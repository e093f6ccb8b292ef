/*
 * Search, teardown and small accessor routines over binary trees of nodes in emulated memory,
 * where each node has links at offsets 0 and 4 and a key at offset 16, and a tree descriptor holds
 * its root at offset 12 and uses its own address plus 4 as the end sentinel. Each routine reads
 * its arguments from registers 4 to 6, leaves its result in register 2, and ends by passing
 * register 31 to RuntimeDispatcher.OnReturn after a CheckEntry call that can end it early. Lookup
 * routines write the found node, or the sentinel, into the word at register 4 and return that same
 * address. Routines that call others first save register 31 and the registers 16 to 18 they use in
 * a frame below register 29, and restore them before returning. Because of this, the recursive
 * teardown and list-building walks keep their state across self-calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Finds the first node whose key is not below the word at register 6, starting at the root
    /// stored at offset 12 of the descriptor in register 5. A node whose key is below the target
    /// sends the walk through offset 0; any other node becomes the candidate and sends it through
    /// offset 4. Example: root key 10, target 7: 10 is not below 7, so the root is the candidate
    /// and the walk takes offset 4. A child there with key 5 is below 7, so the walk takes offset
    /// 0, hits null, and the result is the root.
    /// </summary>
    public static unsafe void sub_001E5508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5508u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12U));
        // The emptiness test is taken on the loaded root, so an empty tree goes straight to the
        // store with register 5 already advanced to the sentinel.
        bool cf = (ctx->GetU64(3) == ctx->GetU64(0));
        // Register 5 now holds the sentinel address, which is the candidate reported when no node
        // qualifies.
        ctx->SetS32(5, ctx->GetS32(5) + (int)4); // addiu
        if (!cf)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
            while (true)
            {
                // Unsigned comparison of the register values; register 2 is reused as the flag, so
                // the next node's key is reloaded at the end of each pass.
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(6) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // move
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
            }
        }
        // The result goes out through the pointer in register 4, and register 2 returns that
        // pointer, not the node.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Upper-bound counterpart of sub_001E5508: a node becomes the candidate only when the target
    /// is strictly below its key. Example: with target 10 and a root key of 10, the test 10 &lt; 10
    /// fails, so the walk takes offset 0 without recording the root, and a tree holding only 10
    /// yields the sentinel.
    /// </summary>
    public static unsafe void sub_001E5548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5548u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12U));
        bool cf = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + (int)4); // addiu
        if (!cf)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(2) ? 1UL : 0UL);
                // A zero flag means the node's key is not above the target, so the node is skipped
                // through offset 0; a node with an equal key therefore never becomes the
                // candidate.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // move
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Replaces the word at register 4 with the value sub_0046BDF8 returns for that word, and
    /// returns the register-4 address.
    /// </summary>
    public static unsafe void sub_001E5588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5588u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-32); // daddiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the address across the call, because register 4 is replaced by the
        // loaded word and register 2 receives the call's result.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        // Register 31 is overwritten here for the call, which is why its incoming value was stored
        // at the frame's base first and is reloaded before OnReturn.
        ctx->SetU64(31, (ulong)1988000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_0046BDF8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + (int)32); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recursive walk that hands every node of the tree at register 5 to sub_003C0540. It recurses
    /// on each node's offset-0 link and loops along its offset-4 link, so recursion depth grows
    /// only with offset-0 chains. Register 4 is passed unchanged to every recursive call, and a
    /// null register 5 returns at once.
    /// </summary>
    public static unsafe void sub_001E55B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E55B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-64); // daddiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move
        bool cf = (ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cf)
        {
            // The offset-0 link is loaded into register 5 as the argument for the self-call below.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetU64(31, (ulong)1988072);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move
                // The self-call restores registers 16 to 18 from its own frame, so the current
                // node and the register-4 value are still valid after it returns.
                sub_001E55B8(ctx, ram);
                bool isNull = (ctx->GetU64(16) == ctx->GetU64(0));
                // The offset-4 link is read before the node is passed to sub_003C0540, so choosing
                // the next node does not read this node after that call.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                if (!isNull)
                {
                    ctx->SetU64(31, (ulong)1988088);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                    sub_003C0540(ctx, ram);
                }
                // Moving to the offset-4 link makes what would be a second recursion into another
                // loop pass.
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // move
                if (ctx->GetU64(16) == ctx->GetU64(0))
                    break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)64); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Clears the word at register 4 by storing register 0, and returns that address.
    /// </summary>
    public static unsafe void sub_001E5620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5620u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 into the word at register 4 and returns the address.
    /// </summary>
    public static unsafe void sub_001E5630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5630u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies the word at register 5 into the word at register 4 and returns the destination
    /// address.
    /// </summary>
    public static unsafe void sub_001E5640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5640u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_001E5588: the word at register 4 is replaced by sub_0046BDF8's result for
    /// it, and the register-4 address is returned.
    /// </summary>
    public static unsafe void sub_001E5650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5650u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-32); // daddiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        ctx->SetU64(31, (ulong)1988200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_0046BDF8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + (int)32); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the address of the key field of the node whose address is stored at register 4;
    /// offset 16 is where the search routines read keys. Example: a stored node address of 0x1000
    /// gives 0x1010.
    /// </summary>
    public static unsafe void sub_001E5688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5688u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(2) + (int)16); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same walk as sub_001E55B8, but recursing into itself: offset-0 subtrees are handled by
    /// recursion and offset-4 chains by looping. Each node is passed to sub_003C0540 after its
    /// offset-4 link has been read.
    /// </summary>
    public static unsafe void sub_001E5698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5698u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-64); // daddiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move
        bool cf = (ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cf)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetU64(31, (ulong)1988296);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move
                sub_001E5698(ctx, ram);
                bool isNull = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                if (!isNull)
                {
                    ctx->SetU64(31, (ulong)1988312);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move
                    sub_003C0540(ctx, ram);
                }
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // move
                if (ctx->GetU64(16) == ctx->GetU64(0))
                    break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)64); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 into the word at register 4 and returns the address, like sub_001E5630.
    /// </summary>
    public static unsafe void sub_001E5700(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5700u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies the word at register 5's address to register 4's address, like sub_001E5640.
    /// </summary>
    public static unsafe void sub_001E5710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5710u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Exact-match lookup on signed 16-bit keys. A lower-bound descent leaves the candidate in
    /// register 7, and that candidate is kept only if the target is not below its key; otherwise
    /// the sentinel is stored. Example with keys 3 and 8: target 5 lands on node 8, and since 5
    /// &lt; 8 holds, the sentinel is returned. Target 8 also lands on node 8, but 8 &lt; 8 fails,
    /// so node 8 is returned.
    /// </summary>
    public static unsafe void sub_001E5720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5720u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12U));
        bool cf = (ctx->GetU64(3) == ctx->GetU64(0));
        // Register 7 starts at the sentinel while register 5 keeps the descriptor, so the sentinel
        // can be formed again below for the not-found test.
        ctx->SetS32(7, ctx->GetS32(5) + (int)4); // addiu
        if (!cf)
        {
            // Keys are halfwords sign-extended through short, so the comparison below is signed:
            // -1 sorts below 1.
            ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            while (true)
            {
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(8) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                else
                {
                    ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0)); // move
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4U));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            }
        }
        // Register 5 becomes the sentinel; a candidate still equal to it means no key was at least
        // the target.
        ctx->SetS32(5, ctx->GetS32(5) + (int)4); // addiu
        if (ctx->GetU64(7) == ctx->GetU64(5))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        }
        else
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 16U));
            // Tests whether the target is below the candidate's key, which means the candidate is
            // larger and the target is absent.
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7));
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_001E5688: returns the address of the key field at offset 16 of the node stored
    /// at register 4.
    /// </summary>
    public static unsafe void sub_001E5780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5780u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(2) + (int)16); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Lower-bound search like sub_001E5508, but on signed 16-bit keys read at offset 16 and at
    /// register 6. It stores through register 4 the node with the smallest key not below the
    /// target, or the sentinel at register 5 plus 4.
    /// </summary>
    public static unsafe void sub_001E5790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5790u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12U));
        bool cf = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + (int)4); // addiu
        if (!cf)
        {
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            while (true)
            {
                // Signed compare: with a target of 0, a node key of -3 counts as below it, and the
                // walk takes offset 0.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // move
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies the word at register 6 into a stack slot and calls sub_001D3808 with register 6
    /// pointing at that slot and register 8 set to zero. Registers 4, 5 and 7 are passed on as the
    /// caller gave them, and the incoming register 4 is returned.
    /// </summary>
    public static unsafe void sub_001E57D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E57D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-48); // daddiu
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The slot is at the frame's base, below the saved register 31 at offset 16, so the callee
        // receives a pointer to a copy of the caller's word.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // move
        ctx->SetU64(31, (ulong)1988596);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        sub_001D3808(ctx, ram);
        // Register 16 carried the incoming register 4 across the call, so the return value does
        // not depend on what the call left in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetS32(29, ctx->GetS32(29) + (int)48); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recursive in-order walk that links every node of the tree at register 5 onto a singly linked
    /// list whose head is the word at offset 24 of register 4. Each node's offset-0 subtree is
    /// handled first; then the node is pushed, with its offset-0 word overwritten as the next
    /// pointer; then the walk moves to offset 4. Example: a root A with B at offset 0 and C at
    /// offset 4 pushes B, A, C, leaving the list C, A, B, then the old head.
    /// </summary>
    public static unsafe void sub_001E5808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5808u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-48); // daddiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool cf = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move
        if (!cf)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetU64(31, (ulong)1988656);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
                // The recursion must finish before this node's offset-0 word is overwritten below,
                // because that word is the subtree link the recursion descends into.
                sub_001E5808(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24U));
                // The offset-4 link is read before the push, and the push rewrites only offset 0,
                // so the next step still follows the node's original link.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24U, ctx->GetU32(16));
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0)); // move
                if (ctx->GetU64(16) == ctx->GetU64(0))
                    break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (int)48); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same steps as sub_001E5790: a lower-bound descent on signed 16-bit keys that stores the
    /// candidate, or the sentinel, through register 4 and returns that address.
    /// </summary>
    public static unsafe void sub_001E5860(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E5860u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12U));
        bool cf = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + (int)4); // addiu
        if (!cf)
        {
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            while (true)
            {
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); // move
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
