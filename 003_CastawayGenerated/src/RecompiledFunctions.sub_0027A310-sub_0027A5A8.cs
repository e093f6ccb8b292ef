/*
 * Guest routines for a doubly linked list whose header holds head and tail node pointers at
 * offsets 0 and 4, and whose nodes hold prev at 0, next at 4 and a key pointer at 8, plus one
 * routine that makes an indirect call through a small descriptor. sub_0027A310, sub_0027A3C0 and
 * sub_0027A4F8 share one search: a node matches when its key equals the sought value, or when
 * sub_0047C808 returns zero for the pair, and a found node is moved to the head. They differ only
 * in their result: the node itself, 1 after handing the node to sub_00272818, or 1 as a plain
 * flag; each returns 0 when nothing matches. sub_0027A488 passes every node whose word at offset
 * 20 equals a given value to sub_00272818. The list routines take arguments in registers 4 and 5,
 * return in register 2, and keep registers 16 to 18 and 31 in a stack frame.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Searches the list whose header address is in register 4 for the key in register 5, moves a
    /// hit to the head, and returns its address in register 2, or 0 when the key is absent.
    /// </summary>
    public static void sub_0027A310(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped and the routine returns at once.
        if (CheckEntry(2597648u, ctx, ram))
        {
            return;
        }

        // Opens a 64-byte frame: the return address goes at offset 0, and registers 18, 17 and 16
        // are saved as full 128-bit values at 16, 32 and 48. The epilogue restores all of them.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // Register 0 reads as zero, so adding it makes a plain copy. The key goes to register 17
        // and the header to register 18 so both survive the comparison call.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Register 16 is the cursor and starts at the header's head word.
        ctx->SetS32(16, (int)(Read32(ctx, ram, ctx->GetU32(18))));

        bool isEmpty;
        while (true)
        {
            isEmpty = (ctx->GetU64(16) == ctx->GetU64(0));
            // Setting register 2 to the cursor here makes an empty or exhausted list return 0.
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (isEmpty)
            {
                break;
            }
            ctx->SetS32(4, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
            // A key pointer identical to the sought one is a match without calling the comparator.
            if ((ctx->GetU64(4) == ctx->GetU64(17)))
            {
                break;
            }
            // Register 31 carries the return address that the callee passes to its own OnReturn.
            ctx->SetU64(31, 2597708u);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0047C808(ctx, ram);
            // A zero result from sub_0047C808 on (node key, sought key) counts as a match.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                break;
            }
            // Advances through the next pointer at offset 4; a null next ends the walk at the top
            // of the loop.
            ctx->SetS32(16, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
        }

        // A found node that is already the head is returned without touching any links.
        if (!isEmpty)
        {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18))));
            bool isHead = (ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!isHead)
            {
                // Unlinking: if the node is not the tail, its successor's prev takes the node's
                // prev; if it is the tail, the header's tail word takes it instead. The node's
                // prev is nonzero here because the node is not the head.
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(18) + 4u))));
                if ((ctx->GetU64(16) != ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                    Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                    Write32(ctx, ram, (ctx->GetU32(18) + 4u), ctx->GetU32(2));
                }
                // The predecessor's next then skips the node, and the node is pushed on the front:
                // prev cleared, next set to the old head, the old head's prev set to it, and the
                // header's head set to it. Example: list A,B,C with B found becomes B,A,C, and the
                // tail stays C.
                ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(2));
                Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(18)))));
                Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(18)))));
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
        }

        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same search and move-to-front as sub_0027A310; a found node is then passed with the
    /// header to sub_00272818 and the routine returns 1, otherwise it returns 0.
    /// </summary>
    public static void sub_0027A3C0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(2597824u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetS32(16, (int)(Read32(ctx, ram, ctx->GetU32(18))));

        bool isEmpty;
        while (true)
        {
            isEmpty = (ctx->GetU64(16) == ctx->GetU64(0));
            if (isEmpty)
            {
                break;
            }
            ctx->SetS32(4, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
            if ((ctx->GetU64(4) == ctx->GetU64(17)))
            {
                break;
            }
            ctx->SetU64(31, 2597884u);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                break;
            }
            ctx->SetS32(16, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
        }

        if (!isEmpty)
        {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18))));
            // Unlike sub_0027A310, no result is set inside this block; the result is decided after
            // it.
            if ((ctx->GetU64(16) != ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(18) + 4u))));
                if ((ctx->GetU64(16) != ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                    Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                    Write32(ctx, ram, (ctx->GetU32(18) + 4u), ctx->GetU32(2));
                }
                ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(2));
                Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(18)))));
                Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(18)))));
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
            }
        }

        bool hasNode = (ctx->GetU64(16) != ctx->GetU64(0));
        // Register 4 gets the header on both paths, but it is used only when a node was found, as
        // the first argument of sub_00272818 with the node as the second.
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        if (hasNode)
        {
            ctx->SetU64(31, 2597996u);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00272818(ctx, ram);
            // The constant 1 is written after the call, so it replaces whatever sub_00272818 left
            // in register 2.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }

        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the whole list whose header is in register 4 and hands every node whose word at offset
    /// 20 equals register 5 to sub_00272818, together with the header. Returns 1 if at least one
    /// node was handed over, else 0, and does not reorder the list.
    /// </summary>
    public static void sub_0027A488(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(2598024u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(17))));
        bool isEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
        // Register 3 is the result flag and stays 0 until a match.
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isEmpty)
        {
            ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(5) + 20u))));
            while (true)
            {
                bool isMatch = (ctx->GetU64(2) == ctx->GetU64(18));
                // The next pointer is read into the saved register 16 before any call, so the walk
                // continues from the successor captured before the node is handed over.
                ctx->SetS32(16, (int)(Read32(ctx, ram, (ctx->GetU32(5) + 4u))));
                if (isMatch)
                {
                    ctx->SetU64(31, 2598088u);
                    // Register 5 still holds the matched node, so the call receives (header,
                    // node).
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00272818(ctx, ram);
                    ctx->SetS32(3, 1);
                }
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                if ((ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    break;
                }
                // Loads the compared field for the next node; the comparison at the top of the
                // loop uses it.
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(5) + 20u))));
            }
        }

        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same search and move-to-front as sub_0027A310, but register 2 returns 1 when a node
    /// was found and 0 otherwise, computed as an unsigned 0 &lt; cursor test.
    /// </summary>
    public static void sub_0027A4F8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(2598136u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetS32(16, (int)(Read32(ctx, ram, ctx->GetU32(18))));

        bool isEmpty;
        while (true)
        {
            isEmpty = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(((ctx->GetU64(0) < ctx->GetU64(16)) ? 1 : 0)));
            if (isEmpty)
            {
                break;
            }
            ctx->SetS32(4, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
            if ((ctx->GetU64(4) == ctx->GetU64(17)))
            {
                break;
            }
            ctx->SetU64(31, 2598196u);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0047C808(ctx, ram);
            // A zero result here ends the loop, and the flag is then recomputed below from the
            // cursor.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                break;
            }
            ctx->SetS32(16, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
        }

        if (!isEmpty)
        {
            ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(18))));
            bool isHead = (ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetU64(2, (ulong)(((ctx->GetU64(0) < ctx->GetU64(16)) ? 1 : 0)));
            if (!isHead)
            {
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(18) + 4u))));
                if ((ctx->GetU64(16) != ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                    Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                    Write32(ctx, ram, (ctx->GetU32(18) + 4u), ctx->GetU32(2));
                }
                ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(16)))));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                Write32(ctx, ram, (ctx->GetU32(3) + 4u), ctx->GetU32(2));
                Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
                ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(18)))));
                Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(18)))));
                Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
                ctx->SetU64(2, (ulong)(((ctx->GetU64(0) < ctx->GetU64(16)) ? 1 : 0)));
            }
        }

        ctx->SetVec(17, Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(16, Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes an indirect call through a descriptor whose address is in register 4. The descriptor
    /// holds a signed 16-bit adjustment at 0, a signed 16-bit index at 2, a field at 4 and a base
    /// word at 8. The callee gets the base plus an adjustment in register 4, while register 5 holds
    /// the descriptor address.
    /// </summary>
    public static void sub_0027A5A8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(2598312u, ctx, ram))
        {
            return;
        }

        // Opens a 32-byte frame with the return address at offset 16; offsets 0 to 7 are scratch
        // space for a copied table entry.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(6, (int)((short)Read16(ctx, ram, (ctx->GetU32(5) + 2u))));
        bool isNegative = (ctx->GetS64(6) < 0L);
        ctx->SetS32(7, (int)(Read32(ctx, ram, (ctx->GetU32(5) + 8u))));
        // A nonnegative index selects a table entry; a negative one means the word at offset 4 is
        // itself the call target.
        if (!isNegative)
        {
            // The halfword at offset 4 is a signed offset from the base to a word that holds the
            // table address.
            ctx->SetS32(2, (int)((short)Read16(ctx, ram, (ctx->GetU32(5) + 4u))));
            ctx->SetS32(3, (int)((ctx->GetU32(6) << 3)));
            ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Read32(ctx, ram, (ctx->GetU32(2)))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            // The left/right pair loads the 8 bytes from cursor-8 to cursor-1 without needing
            // alignment, so index n reads table + 8*(n-1). Example: index 3 with table T reads
            // T+16 to T+23.
            LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 4294967295u));
            LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 4294967288u));
            // The entry is copied into the frame so its signed halfword at offset 0 and its target
            // word at offset 4 can be read separately.
            StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
            StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
        }
        else
        {
            ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(5) + 4u))));
        }

        isNegative = (ctx->GetS64(6) < 0L);
        // The descriptor's halfword at offset 0 is the adjustment on both paths.
        ctx->SetS32(4, (int)((short)Read16(ctx, ram, (ctx->GetU32(5)))));
        if (!isNegative)
        {
            // With a table entry, the entry's own signed halfword is added to the adjustment.
            // Example: adjustment 8 and entry halfword -4 give 4.
            ctx->SetS32(2, (int)((short)Read16(ctx, ram, (ctx->GetU32(29)))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }

        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 2598416u);
        // Register 4 gets the base plus the combined adjustment after the target has been taken
        // from register 3.
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(2)));
        CallIndirect(target, ctx, ram);
        // The return address is reloaded from the frame because register 31 was overwritten for
        // the call.
        ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        OnReturn(ctx, ctx->GetU32(31));
    }
}
