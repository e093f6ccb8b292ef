/*
 * These routines work on guest memory through a shared CpuContext and RAM pointer. Arguments
 * travel in registers 4 to 7 and results in register 2, and adding register 0, the zero register,
 * just copies a value. Registers 16 to 19 and 31 are saved in a frame carved below register 29 and
 * restored before RuntimeDispatcher.OnReturn, and a routine returns at once when CheckEntry
 * reports true. Three routines walk circular lists whose head links to itself, each node holding
 * its next link at offset 0, its previous link at 4 and a word at 8. sub_001A3768 unlinks a node
 * and, if the head's word at 12 points at that node, advances that word, and sub_001A36A0 uses
 * that word as its walking position.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4, runs several calls on its words at 88, 36, 32, 28 and 16, and
    /// returns 1 in register 2.
    /// </summary>
    public static void sub_001A34E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1717472u, ctx, ram)) return;
        // Reserves a 208-byte frame. The vector saves at 144 to 192 and the return register at 128
        // sit above the local scratch objects at 0 to 127.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // Register 17 holds the argument for the whole routine, because register 4 is overwritten
        // by every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        // Register 31 is set before each call to the value the callee hands to OnReturn when it
        // finishes.
        ctx->SetU64(31, 1717508ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
        sub_001A5EE8(ctx, ram);
        ctx->SetU64(31, 1717516ul);
        // The word at offset 88 is read again because the previous call may have changed register
        // 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
        sub_001DC2D8(ctx, ram);
        // Builds local objects at frame offsets 0 and 16 from the object's word at 36 and from the
        // address of its field at 32. Both go through sub_001E5198.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetU64(31, 1717528ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E5198(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 1717540ul);
        ctx->SetS32(5, ctx->GetS32(17) + 32);
        sub_001E5198(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1717556ul);
        // Register 16 keeps frame offset 32, the object sub_001E51A8 builds from the one at offset
        // 0. The loop below advances it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001E51A8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(18, ctx->GetS32(29) + 64);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(19, ctx->GetS32(29) + 80);
        // Loops until the first word at frame offset 32 equals the first word at offset 16. If
        // they already match, the body never runs.
        if(!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            do
            {
                ctx->SetU64(31, 1717584ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E5258(ctx, ram);
                // Register 2 here is whatever sub_001E5258 left. Its word at offset 4 is passed on
                // only when it is nonzero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                if((ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                }
                else
                {
                    ctx->SetU64(31, 1717604ul);
                    sub_003C0480(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1717620ul);
                // Register 6 is zero for this call. Both branches above leave register 4 pointing
                // at frame offset 48.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001E5370(ctx, ram);
                // The two compared words are reloaded from memory, since the calls may have
                // changed them.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            } while (!(ctx->GetU64(3) == ctx->GetU64(2)));
        }
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1717648ul);
        // Copies frame offset 0 into 64 and offset 16 into 80, then copies those into 96 and 112.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E51A8(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(17) + 28);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 1717664ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E51A8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(31, 1717676ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E51A8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        ctx->SetU64(31, 1717688ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E51A8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetS32(7, ctx->GetS32(29) + 112);
        ctx->SetU64(31, 1717708ul);
        ctx->SetS32(6, ctx->GetS32(29) + 96);
        // Passes the object's field at 28 with the local objects at 48, 96 and 112 in registers 4
        // to 7.
        sub_001CFC78(ctx, ram);
        ctx->SetU64(31, 1717716ul);
        ctx->SetS32(4, ctx->GetS32(17) + 16);
        sub_001DB4C0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        // The routine reports 1 in register 2 on every path.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies up to 64 node words from the list headed at register 4 into a frame buffer. It then
    /// calls sub_001DBD70 for each nonzero entry.
    /// </summary>
    public static void sub_001A35F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1717752u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetU64(31));
        // If the head's first link points back to itself, the list is empty and no entries are
        // collected.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(2));
        if(!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            do
            {
                // The walk cursor lives at frame offset 256, just past the 256-byte buffer at 0.
                // Its 64 four-byte slots fit exactly.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                // Register 4 becomes 0 once the count in register 17 reaches 64. After the 64th
                // node, 17 becomes 64 and the break below stops the walk.
                ctx->SetU64(4, (ulong)(
                    ctx->GetS64(17) < 64L ? 1 : 0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(3));
                // The cursor is already advanced before the break, but the count in register 7
                // already includes this node.
                if((ctx->GetU64(4) == ctx->GetU64(0))) break;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU32(5));
            } while (!(ctx->GetU64(3) == ctx->GetU64(5)));
        }
        // The second pass reads only the buffer and never follows list links. This matters because
        // sub_001DBD70 runs between reads.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        if(!(ctx->GetS64(7) <= 0L))
        {
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                // Zero words in the buffer are skipped but still counted down.
                if(!((ctx->GetU64(4) == ctx->GetU64(0))))
                {
                    ctx->SetU64(31, 1717892ul);
                    sub_001DBD70(ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (!(ctx->GetU64(17) == ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the list headed at register 4. For each node it passes the node's word at 8 to
    /// sub_001DC408 and, when that returns nonzero, to sub_001A3AB0.
    /// </summary>
    public static void sub_001A36A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1717920u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The whole walk is skipped when the head's word at 24 is zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
        // Register 16's saved value is reloaded here and again after the walk, so it holds its
        // caller's value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        if(!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(3, ctx->GetS32(17) + 16);
            // If the word at offset 16 is nonzero, the word at 20 is incremented before the walk.
            if(!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
            // The head's word at 12 holds the current node. Keeping it in memory lets code run by
            // the calls move it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
            if(!(ctx->GetU64(2) == ctx->GetU64(17)))
            {
                // Register 18 is a fixed base. The word at base plus 1424 is read again on each
                // pass, and its field at 88 becomes the first argument.
                ctx->SetS32(18, 5308416);
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1424u));
                    if(!isEmpty)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1718032ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88u));
                        sub_001DC408(ctx, ram);
                        // sub_001A3AB0 runs only when sub_001DC408 returns nonzero in register 2.
                        if(!((ctx->GetU64(2) == ctx->GetU64(0))))
                        {
                            ctx->SetU64(31, 1718048ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001A3AB0(ctx, ram);
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    // If the word at 12 no longer matches the node this pass began with, it was
                    // moved during the calls. The walk then resumes from it without stepping.
                    if(!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    else
                    {
                        // Otherwise the position steps to the current node's next link. The loop
                        // ends when that link leads back to the head.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
                } while (!(ctx->GetU64(2) == ctx->GetU64(17)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the list headed at register 4 for the first node whose word at 8 equals register 5.
    /// It unlinks that node and returns 1, or returns 0 when no node matches.
    /// </summary>
    public static void sub_001A3768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1718120u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // Each pass stores the candidate at frame offset 0 and exits either on reaching the head
        // again or on a match.
        while(true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            if(ctx->GetU64(2) == ctx->GetU64(4)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            bool found = ctx->GetU64(2) == ctx->GetU64(5);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if(found) break;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
        // Ending at the head means no node matched, so register 2 becomes 0 and nothing changes.
        if(ctx->GetU64(2) == ctx->GetU64(4))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // If the match is the head's position word at 12, that word moves to the next node
            // first, so it never points at an unlinked node.
            if(ctx->GetU64(2) == ctx->GetU64(3))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
            // Register 4 is reloaded as the successor's back link, which in a consistent list is
            // the matched node. That node's previous and next neighbours are then linked to each
            // other.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            // The unlinked node is passed to sub_003C0540 only when that address is nonzero.
            if(!((ctx->GetU64(4) == ctx->GetU64(0))))
            {
                ctx->SetU64(31, 1718276ul);
                sub_003C0540(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            }
            // Returns 1 after a removal. Frame offset 16 keeps the removed node's successor.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
