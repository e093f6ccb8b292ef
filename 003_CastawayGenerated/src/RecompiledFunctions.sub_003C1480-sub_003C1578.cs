/*
 * Two routines run on a guest CPU context, with registers accessed through ctx and guest memory
 * through Ps2Memory. Each first offers its entry address to RuntimeDispatcher.CheckEntry and
 * leaves at once if that call reports it handled the entry, and each ends by passing the return
 * address in register 31 to RuntimeDispatcher.OnReturn. sub_003C1480 walks a circular node list
 * anchored in the structure at register 4 and searches the blocks in each node for one to pick. It
 * then unlinks the pick from a doubly linked list and records it at offset 1092. sub_003C1578 maps
 * each source byte to two table lookups and a filtered copy of the byte, and writes them into an
 * optional byte buffer and an optional halfword buffer.
 */
using Castaway.Core;

namespace Castaway.Generated {

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Takes a structure base in register 4 and returns in register 2 the chosen block, or base +
    /// 52 when nothing is picked; the same value is stored at base + 1092.
    /// </summary>
    public static void sub_003C1480(CpuContext* ctx, byte* ram) {
        // Runtime hook dispatch
        if (RuntimeDispatcher.CheckEntry(3937408u, ctx, ram)) return;
        // Block 000: 003c1480-003c1578
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 11 holds the largest candidate size seen so far; starting at zero lets the
        // first candidate be recorded.
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 9 starts at the node read from base + 1136, and base + 1100 is the list anchor,
        // so a head equal to the anchor means an empty list and the search is skipped.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 1136u));
        ctx->SetS32(2, ctx->GetS32(10) + 1100);
        bool b_1 = ctx->GetU64(9) == ctx->GetU64(2);
        // Register 6 defaults to base + 52, which later means no block was chosen.
        ctx->SetS32(6, ctx->GetS32(10) + 52);
        if (!(b_1)) {
            // Copy of the anchor address, checked after each node so the walk stops once it comes
            // back around.
            ctx->SetU64(12, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
            bool done = false;
            while (true) {
                // A node holds its first block at offset 0 and its size at offset 4. Register 8
                // becomes node + size - 16, the bound the block walk must stay below, and a node
                // whose first block is already at or past that bound is skipped through the next
                // pointer at offset 36.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                ctx->SetS32(8, ctx->GetS32(2) + -16);
                ctx->SetU64(3, (ulong)(ctx->GetU64(4) < ctx->GetU64(8) ? 1 : 0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 36u));
                } else {
                    // Builds the mask 0x7FFFFFF8 (2147418112 OR 65528), which clears the top bit
                    // and the low three bits of the header word at block + 4, leaving a byte size.
                    ctx->SetS32(7, 2147418112);
                    ctx->SetU64(7, ctx->GetU64(7) | 65528ul);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    while (true) {
                        // Register 3 is the size of the block at register 4 and register 5 is the
                        // block right after it; bit 0 of that following block's header decides
                        // whether the current block is a candidate.
                        ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(7));
                        ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        // With the bit set, the current block is passed over and the cursor moves
                        // to the next block.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                        } else {
                            // A candidate of 8193 bytes or more is taken at once, ending the whole
                            // search.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8193ul ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                                done = true;
                                break;
                            }
                            // If the following block is exactly the bound, the current candidate
                            // is taken whatever its size.
                            bool b_4 = !(ctx->GetU64(5) == ctx->GetU64(8));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(11) < ctx->GetU64(3) ? 1 : 0));
                            if (!(b_4)) {
                                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                                done = true;
                                break;
                            }
                            // Otherwise the largest candidate is kept: only a strictly larger size
                            // replaces registers 6 and 11, so on a tie the earlier block stays.
                            // For example, sizes 64, 64 and 128 leave the third block chosen and
                            // register 11 at 128.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                            } else {
                                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                                ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                            }
                        }
                        // Once the cursor reaches the bound the node is finished and the walk
                        // follows the next pointer at offset 36.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(8) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    }
                    // An early pick leaves both loops, so the remaining nodes are not visited.
                    if (done) {
                        break;
                    }
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 36u));
                }
                bool b_5 = ctx->GetU64(9) == ctx->GetU64(12);
                if (b_5) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
            }
        }
        ctx->SetS32(2, ctx->GetS32(10) + 52);
        // A chosen block is unlinked: the node named at its offset 8 gets offset 12 set to the
        // block's offset-12 value, and the node named at its offset 12 gets offset 8 set to the
        // block's offset-8 value. The block then points both fields at itself.
        if (!(ctx->GetU64(6) == ctx->GetU64(2))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 1092u, ctx->GetU32(6));
        } else {
            // The path with no pick still writes base + 52 into the result field.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 1092u, ctx->GetU32(6));
        }
        // The return value equals the pointer just stored at base + 1092.
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 9 gives a length, register 5 the source bytes, register 6 a cap on the byte count,
    /// register 7 a byte buffer and register 8 a halfword buffer; a zero buffer pointer skips that
    /// buffer. Both paths return 0.
    /// </summary>
    public static void sub_003C1578(CpuContext* ctx, byte* ram) {
        // Runtime hook dispatch
        if (RuntimeDispatcher.CheckEntry(3937656u, ctx, ram)) return;
        // Reserves a 112-byte frame: the lookup table goes at sp + 0 to 15, the return address at
        // sp + 16, and saved registers 16 to 20 at sp + 32 to 111.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Arguments are moved into saved registers so they persist across the calls below:
        // register 16 holds the length, 18 the byte buffer, 19 the halfword buffer and 20 the
        // source.
        ctx->SetU64(16, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // A length below 5 yields only a zero at the start of each present buffer, and a length of
        // 0 writes nothing.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 5ul ? 1 : 0));
        bool b_2 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!(b_2)) {
            if (!(ctx->GetU64(16) == ctx->GetU64(0))) {
                if (!(ctx->GetU64(18) == ctx->GetU64(0))) {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18), (byte)ctx->GetU32(0));
                }
                if (!(ctx->GetU64(19) == ctx->GetU64(0))) {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19), (ushort)ctx->GetU32(0));
                }
            }
        } else {
            // Register 17 = (length - 2) / 4 is how many source bytes fit, since each takes three
            // lookup columns and one character column with room kept for the terminator; a length
            // of 18 gives 4.
            ctx->SetS32(2, ctx->GetS32(16) + -2);
            ctx->SetS32(3, 5242880);
            ctx->SetS32(17, (int)(ctx->GetU32(2) >> 2));
            ctx->SetS32(7, ctx->GetS32(3) + -9080);
            // Copies 16 bytes from 0x500000 - 9080 onto the stack with unaligned left/right double
            // loads and stores; each nibble of a source byte indexes this table.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
            // Caps the count at register 6, so it becomes min((length - 2) / 4, cap); with length
            // 18 and cap 10 it stays 4.
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(17) ? 1 : 0));
            bool b_6 = ctx->GetU64(18) == ctx->GetU64(0);
            if (!(ctx->GetU64(2) == 0ul)) {
                ctx->SetU64(17, ctx->GetU64(6));
            }
            if (!(b_6)) {
                // Calls sub_0047C480 with the byte buffer, 32 and the length, then zeroes the byte
                // at buffer + length - 1.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, 32);
                ctx->SetU64(31, 3937816ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(18));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) - 1u, (byte)ctx->GetU32(0));
            }
            bool b_7 = ctx->GetU64(19) == ctx->GetU64(0);
            // The length is doubled into a byte size, so the halfword buffer holds length entries
            // and ends with a zero halfword at buffer + 2 * length - 2.
            ctx->SetS32(16, (int)ctx->GetU32(16) << 1);
            if (!(b_7)) {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3937848ul);
                ctx->SetS32(5, 32);
                sub_0047C480(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(19));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) - 2u, (ushort)ctx->GetU32(0));
            }
            bool b_8 = ctx->GetU64(18) == ctx->GetU64(0);
            // The value 9 follows the lookup columns at byte offset 3 * count - 1 and at halfword
            // index 3 * count - 1 (byte offset 6 * count - 2); with a count of 4 that is byte 11
            // and halfword 11.
            ctx->SetS32(2, (int)ctx->GetU32(17) << 1);
            if (!(b_8)) {
                ctx->SetS32(3, 9);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) - 1u, (byte)ctx->GetU32(3));
            }
            bool b_9 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(2, 6);
            if (!(b_9)) {
                ctx->SetS32(3, 9);
                // The multiply also sets LO and HI as the guest multiply would, while only the low
                // word feeds the address.
                long prod_10 = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod_10;
                ctx->HI = (ulong)(int)(prod_10 >> 32);
                ctx->SetS32(4, (int)prod_10);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(19));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) - 2u, (ushort)ctx->GetU32(3));
            }
            bool b_10 = ctx->GetU64(17) == ctx->GetU64(0);
            // Register 12 counts processed bytes. Register 7 walks the byte lookup area in steps
            // of 3 and register 9 the byte character area from 3 * count. Register 10 walks the
            // halfword lookup area in 6-byte steps and register 11 the halfword character area
            // from byte offset 6 * count; register 6 walks the source.
            ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(b_10)) {
                ctx->SetS32(2, (int)ctx->GetU32(17) << 1);
                ctx->SetU64(10, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
                // Registers 13 and 14 hold 39 and 34, the two values that get replaced, and
                // registers 15 and 16 hold 46, the replacement.
                ctx->SetS32(14, 34);
                ctx->SetS32(11, ctx->GetS32(3) + ctx->GetS32(10));
                ctx->SetS32(13, 39);
                ctx->SetS32(16, 46);
                ctx->SetS32(15, 46);
                ctx->SetS32(9, ctx->GetS32(2) + ctx->GetS32(18));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                { bool _bc = true;
                while (_bc) {
                    // Splits the source byte into its high and low nibble, and each nibble indexes
                    // the stack table, giving sign-extended bytes; 0x4A looks up entries 4 and 10.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    ctx->SetU64(3, ctx->GetU64(2) & 255ul);
                    ctx->SetU64(2, ctx->GetU64(2) & 15ul);
                    ctx->SetU64(3, ctx->GetU64(3) >> 4);
                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));
                    ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(3));
                    ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    bool b_11 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    if (!(b_11)) {
                        // The high nibble's entry is written first, then the low one; the third
                        // column of each group keeps what the earlier call wrote.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(4));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 1u, (byte)ctx->GetU32(8));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(2, ctx->GetS32(3) + -32);
                        // In the byte buffer, the unsigned test (byte - 32) < 95 keeps only values
                        // 32 to 126; anything outside that range, or equal to 34 or 39, becomes
                        // 46.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 95ul ? 1 : 0));
                        bool b_12 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                        if (!(b_12)) {
                            ctx->SetS32(2, ctx->GetS32(2) >> 24);
                            if (!(ctx->GetU64(2) == ctx->GetU64(14))) {
                                if (!(ctx->GetU64(2) == ctx->GetU64(13))) {
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(9), (byte)ctx->GetU32(3));
                                } else {
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(9), (byte)ctx->GetU32(16));
                                }
                            } else {
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(9), (byte)ctx->GetU32(16));
                            }
                        } else {
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(9), (byte)ctx->GetU32(16));
                        }
                    }
                    bool b_13 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetS32(12, ctx->GetS32(12) + 1);
                    if (!(b_13)) {
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(10), (ushort)ctx->GetU32(4));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(10) + 2u, (ushort)ctx->GetU32(8));
                        // The halfword buffer tests the signed byte instead: values below 32,
                        // which include every byte of 128 or more, become 46, as do 34 and 39, so
                        // 127 passes here but not in the byte buffer.
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 32L ? 1 : 0));
                        bool b_14 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!(b_14)) {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(11), (ushort)ctx->GetU32(15));
                        } else if (!(ctx->GetU64(3) == ctx->GetU64(14))) {
                            if (!(ctx->GetU64(3) == ctx->GetU64(13))) {
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(11), (ushort)ctx->GetU32(3));
                            } else {
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(11), (ushort)ctx->GetU32(15));
                            }
                        } else {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(11), (ushort)ctx->GetU32(15));
                        }
                    }
                    ctx->SetS32(10, ctx->GetS32(10) + 6);
                    ctx->SetS32(9, ctx->GetS32(9) + 1);
                    ctx->SetS32(7, ctx->GetS32(7) + 3);
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    // The loop runs while the counter is below the count, and the count is nonzero
                    // here, so it runs exactly count times.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(12) < ctx->GetU64(17) ? 1 : 0));
                    _bc = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(11, ctx->GetS32(11) + 2);
                } }
            }
        }
        // Both paths join here to return 0 and restore registers 16 to 20 and 31 from the frame.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

}
