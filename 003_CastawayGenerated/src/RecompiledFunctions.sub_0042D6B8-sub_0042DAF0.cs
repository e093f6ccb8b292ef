/*
 * These routines work on guest state held in a CpuContext and a flat RAM buffer. The first two
 * share one shape: an entry check, a prologue that lowers register 29 and saves registers 16 to 19
 * and 31 to the stack, a body, then a restore and a hand-off to the dispatcher with register 31 as
 * the return target. sub_0042D6B8 empties one doubly linked list held in an object passed in
 * register 4. For each node it runs a callback and sub_0042D318, then pushes the node onto a
 * second list in the same object. sub_0042D7C8 builds a short run of tagged 32-bit words in a
 * fixed RAM buffer, calls two helpers, writes a series of fixed addresses and then waits on a flag
 * word. sub_0042DAF0 stores one word and passes control on to sub_0042DAF8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>PC: 0x0042d6b8</summary>
    public static void sub_0042D6B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the whole body is skipped, so nothing
        // below runs, not even the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x0042d6b8u, ctx, ram)) return;
        // Reserves an 80-byte frame. The five saves below fill offsets 0, 16, 32, 48 and 64, and
        // the epilogue reads them back from the same slots before adding 80.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xffffffb0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 32)), ctx->GetVec(18));
        // Register 17 keeps the object from register 4 for the whole loop, because register 4 is
        // reused below as a call operand.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 64)), ctx->GetVec(16));
        // The word at object+56 is the head of the pending list and object+60 is its tail. Nodes
        // link through node+32 (previous) and node+36 (next). A zero head skips straight to the
        // epilogue.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 56))));
        var here_14_br = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 19 points at the head word, so the tail can be reached as register 19 plus 4.
        ctx->SetS32(19, (ctx->GetS32(17) + 56));
        if ((!here_14_br))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 56))));
            while (true)
            {
                var here_20_br = !((ctx->GetU64(2) == ctx->GetU64(16)));
                // The successor is read before the node is unlinked and before any call runs. It
                // is kept in register 18, which was saved in the prologue, and it becomes the next
                // node at the bottom of the loop.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 36))));
                // Unlink, forward side: if the node is the head, the head moves to its successor;
                // otherwise the predecessor's next field takes the successor.
                if ((!here_20_br))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 56)), ctx->GetU32(18));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 32))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 36)), ctx->GetU32(18));
                }

                // Unlink, backward side: if the node is not the tail, the successor's previous
                // field takes the node's predecessor; otherwise the tail moves back to the
                // predecessor. Example: removing a lone node A (head = tail = A, both links 0)
                // leaves head and tail both 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 4))));
                if ((!(ctx->GetU64(2) == ctx->GetU64(16))))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 36))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 32))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 32)), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 32))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 4)), ctx->GetU32(2));
                }

                // A nonzero word at node+16 is a callback address, called through the dispatcher
                // with node+20 in register 4. A zero word skips the call. Either way register 6
                // then gets node+24 for the first sub_0042D318 call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 16))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 24))));
                }
                else
                {
                    var r_lw_2 = ctx->GetU32(2);
                    // Register 31 is loaded with the guest address just after this call site
                    // before control leaves, as every call in this file does.
                    ctx->SetU64(31, 4380468ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 20))));
                    RuntimeDispatcher.CallIndirect(r_lw_2, ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 24))));
                }
                // sub_0042D318 runs twice with the object in register 4 and the node in register
                // 5, first with node+24 and then with node+28 in register 6. Registers 4 and 5 are
                // rebuilt from 17 and 16 before each call rather than reused.
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 4380484ul);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0042D318(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 28))));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 4380500ul);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0042D318(ctx, ram);
                // Sets bit 0 of the node's first word and leaves the other bits as they were.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 8))));
                ctx->SetU64(2, (ctx->GetU64(2) | 1ul));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16))), ctx->GetU32(2));
                // The unsigned compare keeps object+80 as the largest node+8 value seen. Example:
                // with object+80 = 5 and node+8 = 9 the slot becomes 9; with node+8 = 3 it stays
                // 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 80))));
                ctx->SetU64(3, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1ul : 0));
                if ((!(ctx->GetU64(3) == ctx->GetU64(0))))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 80)), ctx->GetU32(4));
                }
                // Push-front onto the second list at object+64 (head) and object+68 (tail). The
                // node's next field takes the old head. Then either the old head's previous field
                // takes the node, or, if the list was empty, the tail becomes the node.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 64))));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 36)), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 64))));
                var here_161_br = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (ctx->GetS32(17) + 64));
                if ((!here_161_br))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 32)), ctx->GetU32(16));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3) + 4)), ctx->GetU32(16));
                }

                // The node's previous field is cleared and the head word now names it, which
                // finishes the insert.
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 32)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3))), ctx->GetU32(16));
                // Moves on to the successor saved earlier. A zero successor ends the loop;
                // otherwise the head is reloaded for the next unlink comparison.
                ctx->SetU64(16, (ctx->GetU64(18) + ctx->GetU64(0)));
                if ((ctx->GetU64(16) == ctx->GetU64(0))) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 56))));
            }
        }
        // The epilogue restores the saved registers from their slots, releases the 80 bytes and
        // hands register 31 to the dispatcher as the return target.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PC: 0x0042d7c8</summary>
    public static void sub_0042D7C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0042d7c8u, ctx, ram)) return;
        ctx->SetS32(2, (int)24);
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xffffff90)));
        { var here_10_product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)(here_10_product); ctx->HI = (ulong)(int)(here_10_product >> 32); ctx->SetS32(4, (int)(here_10_product)); };
        ctx->SetS32(3, (int)4849664);
        ctx->SetS32(6, (int)128);
        ctx->SetS32(5, (int)1);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 96)), ctx->GetVec(16));
        ctx->SetS32(3, (ctx->GetS32(3) + 16328));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 80)), ctx->GetVec(17));
        ctx->SetS32(2, (int)5832704);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 64)), ctx->GetVec(18));
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 48)), ctx->GetVec(19));
        // The output buffer sits at 0x597000 (0x590000 plus 28672). Registers 16 and 18 keep
        // 0x590000 as a base for later addresses.
        ctx->SetS32(7, (ctx->GetS32(2) + 28672));
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 32)), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // A five-word record at the stack pointer tracks the build. Offset 0 holds the buffer
        // start, 4 the write cursor and 8 the first word of the block still open. Offset 12 holds
        // 128, and offset 16 holds 1, which is cleared later.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 12)), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4)))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 8)), ctx->GetU32(7));
        ctx->SetS32(2, (int)1342177280);
        ctx->SetS32(18, (int)5832704);
        // The first quadword of the buffer is the tag 0x50000000, the first word of the selected
        // table record, then two zeros. The cursor then points 16 bytes in.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 28672)), ctx->GetU32(2));
        ctx->SetS32(4, (ctx->GetS32(7) + 16));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7) + 4)), ctx->GetU32(3));
        ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7) + 8)), ctx->GetU32(0));
        ctx->SetS32(17, (int)4849664);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7) + 12)), ctx->GetU32(0));
        ctx->SetS32(19, (int)4849664);
        // Block close. The open-block pointer here is the fixed buffer address, so this test
        // passes whenever the code runs. The cursor is padded with zero words to a multiple of
        // four words. Then the open block's first word is ORed with the block's length in 16-byte
        // units minus one.
        var here_78_br = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(4));
        if ((!here_78_br))
        {
            // The padding count is (-(words & 3)) & 3, where words is the cursor's distance from
            // the open block in 4-byte words. For example, 4 words pads none, 5 pads 3 and 6 pads
            // 2.
            ctx->SetS32(2, (ctx->GetS32(4) - ctx->GetS32(7)));
            ctx->SetS32(3, (int)-1);
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetU64(2, (ctx->GetU64(2) & 3ul));
            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2)));
            ctx->SetU64(4, (ctx->GetU64(2) & 3ul));
            // Counting down from count - 1 to -1 writes exactly count zero words. A count of zero
            // reaches -1 at once and skips the loop.
            ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)-1)));
            if ((ctx->GetU64(4) == ctx->GetU64(3)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 8))));
            }
            else
            {
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 4))));
                    ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)-1)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + 4));
                    var here_148_br = ctx->GetU64(4) == ctx->GetU64(3);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(8) + 4)), ctx->GetU32(2));
                    if ((here_148_br)) break;
                }

                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 8))));
            }
            ctx->SetS32(5, (int)-1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 4))));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)))));
            // Converts the block's byte length to words, then to quadwords rounded toward zero; 3
            // is added first only when the value is negative. It then subtracts one and clamps at
            // zero. Example: 16 bytes gives 4 words and 1 quadword, so 0 is ORed into the tag; 48
            // bytes would OR in 2.
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(7)));
            ctx->SetS32(3, (ctx->GetS32(3) >> 2));
            ctx->SetU64(4, ((ctx->GetS64(5) < ctx->GetS64(3)) ? 1ul : 0));
            ctx->SetS32(2, (ctx->GetS32(3) + 3));
            if ((!(ctx->GetU64(4) == (ulong)0ul)))
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)-1)));
            ctx->SetU64(5, ((ctx->GetS64(5) < ctx->GetS64(2)) ? 1ul : 0));
            if ((ctx->GetU64(5) == (ulong)0ul))
            {
                ctx->SetU64(2, ctx->GetU64(0));
            }
            ctx->SetU64(6, (ctx->GetU64(6) | ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7))), ctx->GetU32(6));
        }
        // Opens a new block at the cursor holding 0x10000000, 0, 0x11000000, 0, leaving the cursor
        // 16 bytes further on. The open-block pointer at stack+8 moves to the block's first word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 4))));
        ctx->SetS32(5, (int)268435456);
        ctx->SetS32(6, (int)285212672);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(8) + 8)), ctx->GetU32(2));
        ctx->SetS32(3, (ctx->GetS32(2) + 4));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(5));
        ctx->SetS32(4, (ctx->GetS32(2) + 8));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(8) + 4)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(8) + 4)), ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 4))));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(6));
        ctx->SetS32(2, (ctx->GetS32(2) + 4));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(2));
        ctx->SetS32(3, (ctx->GetS32(2) + 4));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(3));
        // Repeats the pad-and-close sequence, with register 9 as the record pointer and register 3
        // as the cursor. Exactly four words were written, so no padding is added and the tag is
        // ORed with 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 8))));
        var here_243_br = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(9, (ctx->GetU64(29) + ctx->GetU64(0)));
        if ((!here_243_br))
        {
            ctx->SetS32(2, (ctx->GetS32(3) - ctx->GetS32(2)));
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetS32(3, (int)-1);
            ctx->SetU64(2, (ctx->GetU64(2) & 3ul));
            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2)));
            ctx->SetU64(4, (ctx->GetU64(2) & 3ul));
            ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)-1)));
            if ((ctx->GetU64(4) == ctx->GetU64(3)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 8))));
            }
            else
            {
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 4))));
                    ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)-1)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + 4));
                    var here_276_br = ctx->GetU64(4) == ctx->GetU64(3);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 4)), ctx->GetU32(2));
                    if ((here_276_br)) break;
                }

                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 8))));
            }
            ctx->SetS32(5, (int)-1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 4))));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)))));
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(7)));
            ctx->SetS32(3, (ctx->GetS32(3) >> 2));
            ctx->SetU64(4, ((ctx->GetS64(5) < ctx->GetS64(3)) ? 1ul : 0));
            ctx->SetS32(2, (ctx->GetS32(3) + 3));
            if ((!(ctx->GetU64(4) == (ulong)0ul)))
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)-1)));
            ctx->SetU64(5, ((ctx->GetS64(5) < ctx->GetS64(2)) ? 1ul : 0));
            if ((ctx->GetU64(5) == (ulong)0ul))
            {
                ctx->SetU64(2, ctx->GetU64(0));
            }
            ctx->SetU64(6, (ctx->GetU64(6) | ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7))), ctx->GetU32(6));
        }
        // Opens a final block of 0x60000000 and 0. It holds only two words, so the close below
        // pads two zero words to fill one quadword, and its tag is also ORed with 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(9) + 4))));
        ctx->SetS32(5, (int)1610612736);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 8)), ctx->GetU32(2));
        ctx->SetS32(3, (ctx->GetS32(2) + 4));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(5));
        ctx->SetS32(4, (ctx->GetS32(2) + 8));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 4)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2) + 4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(9) + 4)), ctx->GetU32(4));
        // The record's offset-16 value drops from 1 to 0 before the last close.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 8))));
        var here_322_br = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
        if ((!here_322_br))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + 4))));
            ctx->SetS32(3, (int)-1);
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetU64(2, (ctx->GetU64(2) & 3ul));
            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2)));
            ctx->SetU64(4, (ctx->GetU64(2) & 3ul));
            ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)-1)));
            if ((ctx->GetU64(4) == ctx->GetU64(3)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 8))));
            }
            else
            {
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 4))));
                    ctx->SetS32(4, (ctx->GetS32(4) + unchecked((int)-1)));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + 4));
                    var here_361_br = ctx->GetU64(4) == ctx->GetU64(3);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(6) + 4)), ctx->GetU32(2));
                    if ((here_361_br)) break;
                }

                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 8))));
            }
            ctx->SetS32(5, (int)-1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 4))));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(7)))));
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(7)));
            ctx->SetS32(3, (ctx->GetS32(3) >> 2));
            ctx->SetU64(4, ((ctx->GetS64(5) < ctx->GetS64(3)) ? 1ul : 0));
            ctx->SetS32(2, (ctx->GetS32(3) + 3));
            if ((!(ctx->GetU64(4) == (ulong)0ul)))
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)-1)));
            ctx->SetU64(5, ((ctx->GetS64(5) < ctx->GetS64(2)) ? 1ul : 0));
            if ((ctx->GetU64(5) == (ulong)0ul))
            {
                ctx->SetU64(2, ctx->GetU64(0));
            }
            ctx->SetU64(6, (ctx->GetU64(6) | ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(7))), ctx->GetU32(6));
        }
        // Calls sub_004827E0 with 0 in register 4, then sub_00428770 with 0x596D50 (0x590000 plus
        // 27984). Register 16 is first moved to the buffer start 0x597000 for use after these
        // calls.
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 4381256ul);
        ctx->SetS32(16, (ctx->GetS32(16) + 28672));
        sub_004827E0(ctx, ram);
        ctx->SetU64(31, 4381264ul);
        ctx->SetS32(4, (ctx->GetS32(18) + 27984));
        sub_00428770(ctx, ram);
        // The flag word at 0x4A3F54 (0x4A0000 plus 16212) is set to 1 before the fixed addresses
        // below are written, so the wait further down starts from a nonzero value.
        ctx->SetS32(3, (int)1);
        ctx->SetS32(2, (int)268435456);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 16212)), ctx->GetU32(3));
        // Writes to addresses formed by ORing low halves onto 0x10000000. It stores 2 at
        // 0x1000E010, 0 at 0x10009020, the buffer address masked to its low 28 bits at 0x10009030,
        // and finally 325 at 0x10009000. Example: 0x597000 & 0x0FFFFFFF stays 0x597000.
        ctx->SetU64(2, (ctx->GetU64(2) | 57360ul));
        ctx->SetS32(5, (int)2);
        ctx->SetS32(3, (int)268435456);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(5));
        ctx->SetS32(4, (int)268369920);
        ctx->SetU64(3, (ctx->GetU64(3) | 36896ul));
        ctx->SetU64(4, (ctx->GetU64(4) | 65535ul));
        ctx->SetS32(5, (int)268435456);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(3))), ctx->GetU32(0));
        ctx->SetU64(16, (ctx->GetU64(16) & ctx->GetU64(4)));
        ctx->SetU64(5, (ctx->GetU64(5) | 36912ul));
        ctx->SetS32(2, (int)268435456);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5))), ctx->GetU32(16));
        ctx->SetU64(2, (ctx->GetU64(2) | 36864ul));
        ctx->SetS32(3, (int)325);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(2))), ctx->GetU32(3));
        // Busy-waits while the flag word reads nonzero. This function never clears it, so the loop
        // ends only when some other writer stores zero there.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 16212))));
        if ((!(ctx->GetU64(4) == ctx->GetU64(0))))
        {
            ctx->SetU64(3, (ctx->GetU64(17) + ctx->GetU64(0)));
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 16212))));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
            }
        }
        // Clears the word at 0x4A3F64 (0x4A0000 plus 16228) once the wait is over.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 16228)), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 96))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 80))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
        // After the registers are restored, the record's offset-16 slot is zeroed again before the
        // 112-byte frame is released.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU32(0));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PC: 0x0042daf0</summary>
    public static void sub_0042DAF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0042daf0u, ctx, ram)) return;
        // Stores register 3 at the address in register 4, then continues into sub_0042DAF8 with
        // every register, including 31, as it stands. This routine has no frame of its own and no
        // return handling after the call.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4))), ctx->GetU32(3));
        sub_0042DAF8(ctx, ram);
    }
}
