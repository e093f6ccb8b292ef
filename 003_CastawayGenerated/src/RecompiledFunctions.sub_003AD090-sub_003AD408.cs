/*
 * Walks a chain of memory regions kept in guest RAM and scans the blocks laid out inside each one.
 * Each region node holds the next node's address at +0 and two words at +4 and +8; the difference
 * of those two words is the byte length of its block area, which begins at node+12. sub_003AD368
 * writes a mode byte at 5308416 - 22718, and sub_003AD090 and sub_003AD2A0 read it to decide
 * whether a block's header word sits at +0 (mode 0) or +4 (mode 4). Bit 0 of that header is a flag
 * and the remaining bits give the block's length. sub_003AD2A0 returns the first flagged block in
 * the chain, sub_003AD090 the next flagged block after a given one, and the last two routines
 * forward to function pointers stored in RAM.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 holds an address whose word at +4 is the first region node, and register 5
        /// holds a block address. The result is left in register 2. Registers 16 to 18 and 31 are
        /// used here, so they are saved in a 64-byte frame and restored before returning.
        /// </summary>
        public static unsafe void sub_003AD090(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this address, the whole body is
            // skipped, frame setup included.
            if (RuntimeDispatcher.CheckEntry(0x003ad090u, ctx, ram)) return;
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-64)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(18));
            // Register 17 keeps the block address and register 18 the list holder across the calls
            // below. Register 0 is read as zero throughout, so adding it is a plain copy.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(16));
            // Register 5 is set to 1 once and reused below as the value meaning "inside this
            // region".
            ctx->SetS32(5, 1);
            // Start at the first region node; register 2 becomes the start of its block area,
            // node+12.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)(12)));
            // Find the region whose block area contains the block address. Inside means node+12 <=
            // address < node+12+(word at +4 minus word at +8), with both bounds compared unsigned.
            // Example: a node at 0x1000 with 0x300 at +4 and 0x100 at +8 covers 0x100C up to, but
            // not including, 0x120C.
            do
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(2)) ? 1 : 0));
                bool beforeHeapStart = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 4 defaults to 0 (outside) and becomes 1 only when both bounds hold.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!beforeHeapStart)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(12)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(2)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == 0ul) ctx->SetU64(4, ctx->GetU64(0));
                }
                if (ctx->GetU64(4) != ctx->GetU64(0)) break;
                // Move to the next node through the word at +0. A zero link ends the search with
                // register 16 equal to 0.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)(12)));
            } while (ctx->GetU64(16) != ctx->GetU64(0));
            // Register 3 gets 5308416, the base from which the mode byte at 5308416 - 22718 is
            // addressed.
            ctx->SetS32(3, 5308416);
            // No region contains the block, so sub_003AD698 gets the list holder in register 4 and
            // the block address in register 5. Whatever it leaves in register 2 is returned
            // unchanged.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, unchecked(3854604u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003AD698(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, 4);
                // Read the mode byte: 4 means the header word is at block+4, 0 means block+0, and
                // any other value makes the flag read as 0.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) - 22718u)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                    // Only bit 0 of the header is kept; it is the flag tested next.
                    ctx->SetU64(2, (ulong)((uint)((uint)(((ulong)(ctx->GetU64(2)))) & ((uint)(((ulong)(unchecked(1))))))));
                }
                else if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));
                    ctx->SetU64(2, (ulong)((uint)((uint)(((ulong)(ctx->GetU64(2)))) & ((uint)(((ulong)(unchecked(1))))))));
                }
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                // The mode byte is reloaded into register 3 because the flag-clear path compares
                // it against 4 and 0 to find the length.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5) - 22718u)));
                // A block with its flag set gets its length from sub_00363968, called with the
                // block address in register 4. Whatever that call leaves in register 2 is the step
                // added below.
                if (!flagClear)
                {
                    ctx->SetU64(31, unchecked(3854676u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00363968(ctx, ram);
                }
                else
                {
                    // A clear block's length is its header word with bit 0 cleared by the
                    // right-then-left shift, so headers 0x31 and 0x30 both give 0x30. A mode other
                    // than 0 or 4 gives length 0.
                    ctx->SetS32(2, 4);
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) >> 1)))) & 0xffffffff));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) << 1)))) & 0xffffffff));
                    }
                    else if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0u)));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) >> 1)))) & 0xffffffff));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) << 1)))) & 0xffffffff));
                    }
                }
                // Step past the current block; register 4 becomes the address of the following
                // block.
                ctx->SetS32(4, (int)((int)ctx->GetS32(17) + (int)ctx->GetS32(2)));
                // Apply the same containment test against the region just found. Register 3 stays
                // 0 if the following block falls outside it.
                ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)(12)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                bool beforeCurrentHeap = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!beforeCurrentHeap)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(12)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(2)));
                    ctx->SetU64(3, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                }
                // Past the end of this region, continue at node+12 of the next node. If the link
                // is 0, register 4 becomes 12, but the scan below is skipped because register 16
                // is 0.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)(12)));
                }
                bool found = false;
                // Scan forward block by block through this region and every later node until a
                // block with bit 0 set turns up. For the whole scan, registers 8, 7 and 9 hold the
                // mode byte's base, the mode value 4 and the "inside" value 1.
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(8, 5308416);
                    ctx->SetS32(7, 4);
                    ctx->SetS32(9, 1);
                    do
                    {
                        // Register 6 is node+12, the lower bound of the current region.
                        ctx->SetS32(6, (int)((int)ctx->GetS32(16) + (int)(12)));
                        while (true)
                        {
                            // Register 5 becomes 1 only while register 4 lies inside [node+12,
                            // node+12+length).
                            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(6)) ? 1 : 0));
                            bool beforeStart = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!beforeStart)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                                ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
                                ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
                                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(12)));
                                ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(2)));
                                ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                                if (ctx->GetU64(2) == 0ul) ctx->SetU64(5, ctx->GetU64(0));
                            }
                            bool inHeap = ctx->GetU64(5) != ctx->GetU64(0);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(8) - 22718u)));
                            // Leaving the region ends the inner loop without a match, and the
                            // outer loop moves to the next node.
                            if (!inHeap) break;
                            if (ctx->GetU64(2) == ctx->GetU64(7))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                                ctx->SetU64(2, (ulong)((uint)((uint)(((ulong)(ctx->GetU64(2)))) & ((uint)(((ulong)(unchecked(1))))))));
                            }
                            else if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));
                                ctx->SetU64(2, (ulong)((uint)((uint)(((ulong)(ctx->GetU64(2)))) & ((uint)(((ulong)(unchecked(1))))))));
                            }
                            bool blockFlagSet = ctx->GetU64(2) != ctx->GetU64(0);
                            // The mode byte is reloaded because register 2 now holds the flag; the
                            // byte selects where the length is read.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(8) - 22718u)));
                            // A flagged block ends both loops with its address still in register
                            // 4.
                            if (blockFlagSet)
                            {
                                found = true;
                                break;
                            }
                            if (ctx->GetU64(2) == ctx->GetU64(7))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                                ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) >> 1)))) & 0xffffffff));
                                ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) << 1)))) & 0xffffffff));
                            }
                            else if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));
                                ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) >> 1)))) & 0xffffffff));
                                ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) << 1)))) & 0xffffffff));
                            }
                            // Advance to the next block by the flag-cleared length.
                            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
                        }
                        if (found) break;
                        // Follow the +0 link; the next node's block area starts at node+12.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        ctx->SetS32(4, (int)((int)ctx->GetS32(16) + (int)(12)));
                    } while (ctx->GetU64(16) != ctx->GetU64(0));
                }
                // A match is returned in register 2.
                if (found)
                {
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                }
                else
                {
                    // No flagged block remains in any later region, so sub_003AD678 is called with
                    // the list holder, and its register 2 is left as the result.
                    ctx->SetU64(31, unchecked(3854980u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003AD678(ctx, ram);
                }
            }
            // Restore each saved register from the slot it was written to, then release the
            // 64-byte frame before passing the return address to RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(64)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns in register 2 the address of the first block with bit 0 of its header set,
        /// scanning every region from the node whose address is at register 4's +4, or 0 when none
        /// is flagged. It uses only scratch registers, so no stack frame is built.
        /// </summary>
        public static unsafe void sub_003AD2A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003ad2a0u, ctx, ram)) return;
            // Register 6 walks the nodes and register 4 the blocks. Registers 9, 8 and 10 hold the
            // mode byte's base, the mode value 4 and the "inside" value 1.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
            ctx->SetS32(9, 5308416);
            ctx->SetS32(8, 4);
            ctx->SetS32(10, 1);
            ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)(12)));
            do
            {
                // Register 7 is the start of this region's block area, the lower bound for the
                // containment test.
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                while (true)
                {
                    // This is the same bound check as in sub_003AD090: start <= block address <
                    // node+12+(word at +4 minus word at +8).
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(7)) ? 1 : 0));
                    bool beforeStart = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!beforeStart)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
                        ctx->SetU64(5, ctx->GetU64(10) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
                        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
                        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)(12)));
                        ctx->SetS32(2, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(2)));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                        if (ctx->GetU64(2) == 0ul) ctx->SetU64(5, ctx->GetU64(0));
                    }
                    bool inHeap = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) - 22718u)));
                    if (!inHeap) break;
                    // Mode byte 4 reads the header at block+4 and 0 reads it at block+0; any other
                    // value gives flag and length 0.
                    if (ctx->GetU64(2) == ctx->GetU64(8))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                        ctx->SetU64(2, (ulong)((uint)((uint)(((ulong)(ctx->GetU64(2)))) & ((uint)(((ulong)(unchecked(1))))))));
                    }
                    else if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));
                        ctx->SetU64(2, (ulong)((uint)((uint)(((ulong)(ctx->GetU64(2)))) & ((uint)(((ulong)(unchecked(1))))))));
                    }
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) - 22718u)));
                    // The first flagged block found is returned at once in register 2.
                    if (!flagClear)
                    {
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    // Otherwise the mode byte, reloaded into register 2, picks where the length is
                    // read. The shifts clear bit 0, so a header of 0x41 steps 0x40 bytes.
                    if (ctx->GetU64(2) == ctx->GetU64(8))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) >> 1)))) & 0xffffffff));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) << 1)))) & 0xffffffff));
                    }
                    else if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) >> 1)))) & 0xffffffff));
                        ctx->SetS32(2, (int)(int)(((uint)((uint)((uint)(((uint)(ctx->GetS32(2))) << 1)))) & 0xffffffff));
                    }
                    ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(2)));
                }
                // After the region's end, move on through the +0 link until it is 0.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)(12)));
            } while (ctx->GetU64(6) != ctx->GetU64(0));
            // If no region holds a flagged block, the result is 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Sets up state just below 5308416. It writes 8 and 4 into two bytes, 0 into the mode byte
        /// read by the two scanners and 0 into a word. A last byte gets the smallest of 46 table
        /// bytes, raised to at least 12.
        /// </summary>
        public static unsafe void sub_003AD368(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003ad368u, ctx, ram)) return;
            ctx->SetS32(5, 5308416);
            ctx->SetS32(2, 8);
            ctx->SetS32(4, 4);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(6, 5308416);
            // Store 4 at base-22719 and 8 at base-22720, then write 0 from register 0 into the
            // mode byte at base-22718, which selects header-at-+0 for the scanners.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5) - 22719u), (byte)ctx->GetU32(4));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3) - 22720u), (byte)ctx->GetU32(2));
            ctx->SetS32(5, 983040);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(6) - 22718u), (byte)ctx->GetU32(0));
            ctx->SetS32(2, 5111808);
            // Register 7 is 5111808 - 8560, the table base. Register 5 starts at 983040 | 16960 =
            // 1000000, above any byte value, so the first byte read always replaces it.
            ctx->SetS32(7, (int)((int)ctx->GetS32(2) + (int)(-8560)));
            ctx->SetU64(5, ctx->GetU64(5) | 16960ul);
            ctx->SetS32(6, 1);
            bool more;
            // Register 6 runs from 1 to 46, so bytes at table+1 through table+46 are read and
            // table+0 is skipped. Register 5 keeps the smallest; for example, bytes 30, 9 and 17
            // leave 9.
            do
            {
                ctx->SetS32(2, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(7)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)(1)));
                // The count is tested after the increment, so the loop ends once register 6
                // reaches 47.
                ctx->SetU64(4, (ulong)((ctx->GetS64(6) < 47) ? 1 : 0));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                more = ctx->GetU64(4) != ctx->GetU64(0);
                if (ctx->GetU64(2) != 0ul) ctx->SetU64(5, ctx->GetU64(3));
            } while (more);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 11);
            ctx->SetS32(4, 12);
            // A minimum not above 11 is replaced by 12, so the stored byte is max(minimum, 12): a
            // minimum of 9 stores 12, and a minimum of 20 stores 20.
            ctx->SetU64(3, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
            // The word at base-22716 is zeroed between the comparison and the final store.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) - 22716u), ctx->GetU32(0));
            if (ctx->GetU64(3) == 0ul) ctx->SetU64(5, ctx->GetU64(4));
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) - 22712u), (byte)ctx->GetU32(5));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls through the function pointer stored at 5439488 - 26592. Argument registers reach
        /// the callee untouched, and whatever it leaves in register 2 is returned.
        /// </summary>
        public static unsafe void sub_003AD3E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003ad3e0u, ctx, ram)) return;
            ctx->SetS32(3, 5439488);
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-16)));
            // The pointer is read fresh on every call, so rewriting that word redirects later
            // calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) - 26592u)));
            // Register 31 is saved in a 16-byte frame because the call overwrites it with the
            // guest return address.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            var target = ctx->GetU32(2);
            ctx->SetU64(31, unchecked(3855352u));
            // RuntimeDispatcher.CallIndirect dispatches to the guest address just loaded.
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(16)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Behaves like sub_003AD3E0 but calls through the pointer stored 8 bytes later, at 5439488
        /// - 26584.
        /// </summary>
        public static unsafe void sub_003AD408(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003ad408u, ctx, ram)) return;
            ctx->SetS32(2, 5439488);
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(-16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) - 26584u)));
            // Register 31 is saved before the call replaces it and reloaded afterwards so OnReturn
            // gets this routine's caller.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            var target = ctx->GetU32(3);
            ctx->SetU64(31, unchecked(3855392u));
            Castaway.Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)(16)));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
