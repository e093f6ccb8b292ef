/*
 * Two routines over one ordered tree object passed in register 5, whose offset 4 is a header node,
 * offset 8 the node the range fast path compares against, offset 12 the root and offset 20 an
 * element count, while nodes keep children at offsets 0 and 4 and a key at 16. sub_001CFD98
 * searches for the key pointed to by register 6 using unsigned comparisons, and either reports the
 * existing node or makes a new one and passes it on to be linked. sub_001CFC78 removes the nodes
 * between two positions, taking a reset path when the range starts at the offset-8 node and ends
 * at the header. Both write a result through the buffer in register 4, return that buffer's
 * address in register 2, and save and restore the registers they use plus the return address in a
 * 144-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the output slot, register 5 the tree, and registers 6 and 7 point to the words
    /// holding the start and end positions. The start word is updated in place as nodes are
    /// removed, and its final value goes to the output slot.
    /// </summary>
    public static void sub_001CFC78(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is built and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x001CFC78u, ctx, ram)) return;
        // The saved registers sit at frame offsets 48 to 143 and are read back from the same
        // offsets before the frame is released at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        // Registers 16, 17, 18 and 20 hold the arguments across the calls below, because registers
        // 4 and 5 are overwritten to pass arguments to callees.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(20));
        ctx->SetU64(18, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU64(31));
        // The reset path needs the start to equal the word at offset 8 and the end to equal the
        // header; if the start matches but the end is an inner node, the removal loop runs
        // instead.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
        bool differs = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        bool clearAll = false;
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
        if (!differs)
        {
            // Register 19 is only set on this branch, which is the only way clearAll becomes true,
            // so the reset code that reads it always has it set.
            ctx->SetS32(19, (int)(ctx->GetS32(17) + 4));
            if (ctx->GetU64(2) == ctx->GetU64(19))
            {
                ctx->SetS32(16, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
                clearAll = true;
            }
        }
        if (!clearAll)
        {
            // Runs until the start word equals the end word, reloading the end each pass. Each
            // pass removes one node and decrements the count at offset 20, so removing three nodes
            // from a count of 5 leaves 2.
            while (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20u)));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20u), (uint)(ctx->GetU32(2)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (uint)(ctx->GetU32(3)));
                ctx->SetU64(31, 0x001CFCE4ul);
                // The current node is kept at frame offset 32 because registers 2 and 4 are reused
                // by the calls below.
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), (uint)(ctx->GetU32(3)));
                sub_0046BDF8(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
                ctx->SetU64(31, 0x001CFCF4ul);
                // The value sub_0046BDF8 returned for the current node is parked at offset 16
                // before the next call overwrites register 2; it becomes the new start position.
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (uint)(ctx->GetU32(2)));
                // sub_0046B8B8 receives the current node and the header address. The node is then
                // reloaded from the frame, since register 4 is not kept across the call.
                sub_0046B8B8(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                bool nodeIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                // sub_003C0540 is called only for a non-null node. Either way, the parked next
                // position is written back to the start word so the loop advances.
                if (!nodeIsNull)
                {
                    ctx->SetU64(31, 0x001CFD08ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                }
                Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0u), (uint)(ctx->GetU32(3)));
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), (uint)(ctx->GetU32(3)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
            }
            // Once the loop ends, the start word equals the end, and that position is what the
            // output slot receives.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
            Write32(ctx, ram, (uint)(ctx->GetU32(20) + 0u), (uint)(ctx->GetU32(2)));
        }
        else
        {
            // With no root, only the count is zeroed. Otherwise each node's offset-0 child is
            // handed to sub_001E52A0 together with the tree, the node goes to sub_003C0540, and
            // the walk continues down the offset-4 child without recursion.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20u), (uint)(ctx->GetU32(0)));
            }
            else
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
                while (true)
                {
                    ctx->SetU64(31, 0x001CFD40ul);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_001E52A0(ctx, ram);
                    bool nodeIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                    // The offset-4 child is read before the node is passed to sub_003C0540, so the
                    // walk has its next node in hand.
                    ctx->SetS32(18, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                    if (!nodeIsNull)
                    {
                        ctx->SetU64(31, 0x001CFD50ul);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003C0540(ctx, ram);
                    }
                    ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u)));
                }
                Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20u), (uint)(ctx->GetU32(0)));
            }
            // Restores the empty layout: offsets 4 and 8 point at the header itself, the root at
            // 12 and the byte at 16 are cleared, and the header becomes the output position.
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), (uint)(ctx->GetU32(19)));
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8u), (uint)(ctx->GetU32(19)));
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12u), (uint)(ctx->GetU32(0)));
            Write8(ctx, ram, (uint)(ctx->GetU32(17) + 16u), unchecked((byte)(ctx->GetU32(0))));
            Write32(ctx, ram, (uint)(ctx->GetU32(20) + 0u), (uint)(ctx->GetU32(19)));
        }
        // The output slot's address is returned in register 2, and the return address restored
        // from the frame is passed to OnReturn.
        ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    /// <summary>
    /// Register 4 is a two-word result buffer, register 5 the tree, and register 6 a pointer to an
    /// 8-byte key whose first word is compared as an unsigned 32-bit value. The buffer receives the
    /// matching or new node, then 1 if a node was inserted or 0 if one already existed.
    /// </summary>
    public static void sub_001CFD98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001CFD98u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        // Register 2 starts at 1, so an empty tree acts as if the last comparison went left. That
        // leads to the leftmost check, with the header as parent.
        ctx->SetS32(2, (int)(0 + 1));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(21));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(22));
        ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        ctx->SetU64(22, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (ulong)(ctx->GetU64(31) + 0ul));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12u)));
        bool rootIsNull = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 17 tracks the last node visited and starts at the header, so an empty tree uses
        // the header as parent.
        ctx->SetS32(17, (int)(ctx->GetS32(18) + 4));
        if (!rootIsNull)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(22) + 0u)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
            while (true)
            {
                // A key below the node's key goes to the offset-0 child, otherwise to offset 4,
                // and register 2 keeps the last outcome. Example: searching 15 under root 20 with
                // left child 10 goes left at 20, then right at 10, and stops with node 10 as
                // parent and register 2 at 0.
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                bool goRight = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                if (!goRight)
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                else
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
            }
        }
        // After a final left step, the candidate match is what sub_0046BE68 returns for the
        // parent. If the parent is the node stored at offset 8, no candidate is checked and a new
        // node is made directly.
        bool wentRight = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        bool insert = false;
        if (!wentRight)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8u)));
            bool isLeftmost = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetS32(19, (int)(ctx->GetS32(18) + 4));
            if (!isLeftmost)
            {
                ctx->SetU64(31, 0x001CFE1Cul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0046BE68(ctx, ram);
                ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                // The side flag for register 7 is 0 when the parent is the header or the key is
                // below the parent's key, and 1 otherwise; register 20 is reused to carry it.
                bool isHeader = ctx->GetU64(17) == ctx->GetU64(19);
                ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!isHeader)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(22) + 0u)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16u)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(20, (int)(0 + 1));
                }
                // Arguments for sub_003C0748 are placed in registers 4 through 9, and its result
                // in register 2 is kept in register 16 as the new node.
                ctx->SetS32(5, unchecked((int)(75u << 16)));
                ctx->SetS32(8, unchecked((int)(75u << 16)));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 19096));
                ctx->SetS32(9, (int)(0 + 209));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 19088));
                ctx->SetS32(4, (int)(0 + 24));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001CFE64ul);
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // Copies the 8 key bytes into offsets 16 to 23 of the new node with paired
                // left/right accesses, which need neither address to be 8-byte aligned.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(22) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(22) + 0u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 23u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 16u));
                // Registers 5, 6 and 7 now hold the parent, the header and the side flag for the
                // call after the branches.
                ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                insert = true;
            }
        }
        if (!insert)
        {
            // The candidate matches when its key is not below the searched key. Searching 10 with
            // a candidate holding 10 inserts nothing and reports that node with 0; a lower
            // candidate key means the key is new and goes under the parent in register 20.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16u)));
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(22) + 0u)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
            bool keyExists = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, (int)(ctx->GetS32(18) + 4));
            if (!keyExists)
            {
                // Same side flag rule as the leftmost branch, with register 17 reused to carry the
                // flag.
                bool isHeader = ctx->GetU64(20) == ctx->GetU64(19);
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!isHeader)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 16u)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetS32(17, (int)(0 + 1));
                }
                ctx->SetS32(5, unchecked((int)(75u << 16)));
                ctx->SetS32(8, unchecked((int)(75u << 16)));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 19096));
                ctx->SetS32(9, (int)(0 + 209));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 19088));
                ctx->SetS32(4, (int)(0 + 24));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x001CFED8ul);
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(22) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(22) + 0u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 23u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 16u));
                ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                insert = true;
            }
        }
        if (insert)
        {
            ctx->SetU64(31, 0x001CFF00ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_0046B658 receives the new node, parent, header and flag. Afterwards the count at
            // offset 20 is incremented and the buffer gets the node and 1.
            sub_0046B658(ctx, ram);
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20u)));
            ctx->SetS32(3, (int)(0 + 1));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), (uint)(ctx->GetU32(16)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Write32(ctx, ram, (uint)(ctx->GetU32(18) + 20u), (uint)(ctx->GetU32(2)));
            Write32(ctx, ram, (uint)(ctx->GetU32(21) + 0u), (uint)(ctx->GetU32(16)));
            Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4u), (uint)(ctx->GetU32(3)));
        }
        else
        {
            // For an existing key the buffer gets the found node and 0, and the count stays
            // unchanged.
            Write32(ctx, ram, (uint)(ctx->GetU32(21) + 0u), (uint)(ctx->GetU32(17)));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), (uint)(ctx->GetU32(17)));
            Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4u), (uint)(ctx->GetU32(0)));
        }
        // The buffer's address is returned in register 2, and every saved register is restored
        // before OnReturn receives the return address.
        ctx->SetU64(2, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
