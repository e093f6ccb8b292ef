/*
 * Builds sections in a memory block reached through the pointer in register 4, keeping a singly
 * linked list of 16-byte nodes and emitting 32-bit words at a write cursor kept at offset 1548.
 * sub_00429450 opens a section: it returns at once if the flag at offset 1520 is nonzero;
 * otherwise it appends a node, fills it, writes a header and sets the flag to 1. sub_00429688
 * closes a section only while that flag is set: it pads, patches headers, records the length in
 * the tail node and clears the flag. Both share offsets 1544, 1548 and 1552 as section start,
 * cursor and header mark.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: RAM[0x429450]
    public static unsafe void sub_00429450(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped entirely, so no stack
        // frame is built and no memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x00429450, ctx, ram)) return;
        // Reserves 32 bytes of stack in register 29; register 16 (128 bits) is saved at offset 16
        // and register 31 at offset 0, and both exit paths restore them before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the base pointer for the whole function; register 0 is read as zero
        // throughout, so adding it just copies a value.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
        // A nonzero flag at offset 1520 means a section is already open; the function then only
        // unwinds its frame and returns without changing memory.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Offset 1524 holds the list head and 1528 the tail; the new node is taken from the write
        // cursor at offset 1548, and register 8 stays the cursor until it is stored back.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1524));
        bool l004AA19C = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548));
        if (!l004AA19C)
        {
            // Empty list: the new node becomes both head and tail, and register 10 is zeroed to
            // record that no previous node exists.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1524, ctx->GetU32(8));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, ctx->GetS32(8) + 16);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1524));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1528, ctx->GetU32(2));
        }
        else
        {
            // Non-empty list: the old tail, kept in register 10 for later comparison, gets the new
            // node's address in its first word, then the tail moves to the new node.
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1528, ctx->GetU32(8));
            ctx->SetS32(8, ctx->GetS32(8) + 16);
        }
        // Clears the new node's link word so the tail ends the list.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        // Nonzero offset 52 selects filling the node from the four words at offsets 36 to 48;
        // register 12 starts at 0 and stays 0 unless a later branch loads it, which decides
        // whether sub_00437738 is called.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
        bool l004AA1D0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
        if (!l004AA1D0)
        {
            ctx->SetS32(9, ctx->GetS32(16) + 36);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
            bool l004AA1F0;
            do
            {
                // Copies only the low byte of each word: the word at offset 36+4i goes to byte 8+i
                // of the tail node, for i from 0 to 3.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528));
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetU64(3, (ulong)(ctx->GetS64(6) < 4 ? 1 : 0));
                l004AA1F0 = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 8, (byte)ctx->GetU32(4));
            } while (l004AA1F0);
            // Register 7 becomes the number of used entries: starting at 4, trailing words equal
            // to 255 are dropped. Example: words 1, 2, 255, 255 give 2; all four 255 give 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
            ctx->SetS32(7, 4);
            ctx->SetS32(2, 255);
            bool l004AA21C = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528));
            if (!l004AA21C)
            {
                ctx->SetS32(3, ctx->GetS32(9) + 12);
                ctx->SetS32(4, 255);
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                // Register 3 steps down one word before each read, so reads run from offset 44
                // down to 36; the word at 48 is not reread since it is already known to be 255.
                while (true)
                {
                    bool l004AA238 = ctx->GetS64(7) <= 0;
                    ctx->SetS32(3, ctx->GetS32(3) + -4);
                    if (l004AA238) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    if (ctx->GetU64(2) != ctx->GetU64(4)) break;
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                }
            }
            // With a previous node and a nonzero count, the count is lowered to one past the
            // highest index below it at which the two nodes' bytes differ, or to 0 if they all
            // match. Example: count 3, bytes equal at index 2 and different at index 1 give 2.
            bool l004AA248 = ctx->GetU64(10) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 2 ? 1 : 0));
            if (!l004AA248 && ctx->GetS64(7) > 0)
            {
                ctx->SetS32(9, ctx->GetS32(10) + 8);
                ctx->SetS32(6, ctx->GetS32(7) + -1);
                ctx->SetS32(10, ctx->GetS32(11) + 8);
                ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(6));
                ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(6));
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                bool l004AA280 = ctx->GetU64(2) != ctx->GetU64(5);
                ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 2 ? 1 : 0));
                // Register 2 is recomputed as count < 2 on every exit path so the selection below
                // sees the final count.
                if (!l004AA280)
                {
                    ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                    while (true)
                    {
                        bool l004AA29C = ctx->GetS64(7) <= 0;
                        ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 2 ? 1 : 0));
                        if (l004AA29C) break;
                        ctx->SetS32(6, ctx->GetS32(7) + -1);
                        ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(6));
                        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(6));
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        if (ctx->GetU64(5) != ctx->GetU64(2))
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 2 ? 1 : 0));
                            break;
                        }
                        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
                    }
                }
            }
            // A count of 2 or more forces the stored count to 4 and loads the word at 4849664 plus
            // 16500; a count of 1 loads the word at plus 16496; a count of 0 leaves register 12 at
            // 0.
            bool l004AA3A0 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (!l004AA3A0)
            {
                ctx->SetS32(7, 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16500));
                // The cast applies before >>>, so the shift by 3 is unsigned on the 32-bit value
                // and yields the argument for sub_00437738.
                ctx->SetS32(12, (int)ctx->GetU32(2) >>> 3);
            }
            else
            {
                bool l004AA3BC = ctx->GetS64(7) <= 0;
                ctx->SetS32(2, 4849664);
                if (!l004AA3BC)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16496));
                    ctx->SetS32(12, (int)ctx->GetU32(3) >>> 3);
                }
            }
            // The tail's word at offset 4 receives the final count (0, 1 or 4), and offset 52 is
            // cleared, so a later call copies the previous node unless offset 52 is set again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));
        }
        else
        {
            // Zero at offset 52: the count word is 0 and the four bytes are copied from the
            // previous node, or set to 255 when the list had no earlier node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528));
            bool l004AA418 = ctx->GetU64(10) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            if (!l004AA418)
            {
                ctx->SetS32(6, ctx->GetS32(10) + 8);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                bool l004AA448;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4 ? 1 : 0));
                    l004AA448 = ctx->GetU64(2) != ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 8, (byte)ctx->GetU32(4));
                } while (l004AA448);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, 255);
                bool l004AA480;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetU64(3, (ulong)(ctx->GetS64(4) < 4 ? 1 : 0));
                    l004AA480 = ctx->GetU64(3) != ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 8, (byte)ctx->GetU32(5));
                } while (l004AA480);
            }
        }
        // The node's 16 bytes are consumed, so register 8 now points just past it; it becomes the
        // section start (1544) and header mark (1552), and the flag at 1520 is set to 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1532));
        ctx->SetS32(3, 262144);
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1548, ctx->GetU32(8));
        ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1520, ctx->GetU32(4));
        // Offset 1556 gets 262144 minus the bytes used since the pointer at offset 1532. Example:
        // pointer 1000 with the cursor at 1160 stores 262144 − 160 = 261984.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1544, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1556, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1552, ctx->GetU32(8));
        // Emits two words at the mark, the constant 268435456 and then 0, advancing the cursor by
        // 8; sub_00429688 later ORs a size into the first of them.
        ctx->SetS32(2, 268435456);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(8) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1548, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(8) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));
        bool l004AA4E0 = ctx->GetU64(12) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1548, ctx->GetU32(2));
        // Register 31 holds the address control returns to after sub_00437738, with the base in
        // register 4, the shifted word in 5 and 1 in 6.
        if (!l004AA4E0)
        {
            ctx->SetU64(5, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4363872);
            ctx->SetS32(6, 1);
            sub_00437738(ctx, ram);
        }
        // The cursor is reread from memory after the call rather than taken from a register, so
        // any change to offset 1548 made during the call is kept; the word at offset 1560 is then
        // appended.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1548));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1560));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1548, ctx->GetU32(2));
        // Restores register 16, register 31 and the stack pointer in reverse of the prologue
        // before handing control back through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: RAM[0x429688]
    public static unsafe void sub_00429688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00429688, ctx, ram)) return;
        // Register 8 holds the base pointer; the function builds no stack frame and calls nothing,
        // so registers 29 and 31 stay as received.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1520));
        bool l004AA888 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 16777216);
        // Only an open section (flag at 1520 nonzero) is closed; otherwise the function returns
        // without writing.
        if (!l004AA888)
        {
            // Appends two words at the cursor, 16777216 ORed with 257 and then 285212672,
            // advancing the cursor by 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1548));
            ctx->SetU64(3, ctx->GetU64(3) | 257);
            ctx->SetS32(4, 285212672);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1548, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1548, ctx->GetU32(3));
            // A zero mark at offset 1552 skips the padding and header update.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1552));
            bool l004AA8E8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            if (!l004AA8E8)
            {
                // Pads the words from the mark to the cursor up to a multiple of four with zero
                // words. Example: 5 words give (0 − 1) & 3 = 3 zeros, for 8 in all; 8 words give
                // none.
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(3, -1);
                ctx->SetU64(2, ctx->GetU64(2) & 3);
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                ctx->SetU64(4, ctx->GetU64(2) & 3);
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                // Register 4 counts down from padding − 1, so the do-while writes exactly the
                // padding count and stops when it reaches −1.
                if (ctx->GetU64(4) == ctx->GetU64(3))
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1552));
                }
                else
                {
                    bool l004AA8FC;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1548));
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        l004AA8FC = ctx->GetU64(4) != ctx->GetU64(3);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1548, ctx->GetU32(2));
                    } while (l004AA8FC);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1552));
                }
                // The word count from mark to cursor is divided by 4 rounding toward zero (adding
                // 3 only when negative), reduced by 1 and clamped at 0, then ORed into the header
                // word. Example: 8 words OR 1 into it, 4 words OR 0.
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1548));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                ctx->SetU64(4, (ulong)(ctx->GetS64(5) < ctx->GetS64(3) ? 1 : 0));
                ctx->SetS32(2, ctx->GetS32(3) + 3);
                if (ctx->GetU64(4) != 0)
                {
                    ctx->SetU64(2, ctx->GetU64(3));
                }
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(5, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(5) == 0)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
            }
            // Starts a new mark at the cursor with the words 1610612736 and 0, then repeats the
            // same padding and header update for it; its two words pad with two zeros and OR 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1548));
            ctx->SetS32(4, 1610612736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1552, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            ctx->SetS32(5, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1548, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1548, ctx->GetU32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1552));
            bool l004AA9D8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
            if (!l004AA9D8)
            {
                ctx->SetS32(3, -1);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 3);
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                ctx->SetU64(4, ctx->GetU64(2) & 3);
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                if (ctx->GetU64(4) == ctx->GetU64(3))
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1552));
                }
                else
                {
                    bool l004AA9EC;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1548));
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        l004AA9EC = ctx->GetU64(4) != ctx->GetU64(3);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1548, ctx->GetU32(2));
                    } while (l004AA9EC);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1552));
                }
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1548));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                ctx->SetU64(4, (ulong)(ctx->GetS64(5) < ctx->GetS64(3) ? 1 : 0));
                ctx->SetS32(2, ctx->GetS32(3) + 3);
                if (ctx->GetU64(4) != 0)
                {
                    ctx->SetU64(2, ctx->GetU64(3));
                }
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(5, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(5) == 0)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
            }
            // Stores the section length in 16-byte units, from the start at offset 1544 to the
            // final cursor, into word 12 of the tail node, and clears the flag so sub_00429450 can
            // open another section. Example: 96 bytes give 6.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1548));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1544));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 1528));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 1520, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(2));
        }
        // Both paths return through OnReturn to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
