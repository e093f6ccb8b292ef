/*
 * Walks the set bits of a 96-bit bitmap held in three 32-bit words at the address in register 4
 * (a0), in rising order. For each set bit it writes a 16-bit zero into the halfword array whose
 * begin and end pointers sit at a0+12 and a0+16, using the bit's rank as the element index (0 for
 * the first set bit, 1 for the next). A first scan finds the lowest set bit. The main loop then
 * keeps a running iterator in the 32-byte stack frame and compares it with an end iterator whose
 * index is 72. After each store it searches for the next set bit above the current one, and when
 * none is left it turns the running iterator into the end value, which stops the loop.
 */
#pragma warning disable CS0219, CS0162 // unused assignments / unreachable code from MIPS artifacts

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002190E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, nothing below runs, so the
        // stack pointer is left unadjusted.
        if (RuntimeDispatcher.CheckEntry(2199776, ctx, ram)) return;
        // Opens a 32-byte frame: offsets 0..12 hold the running iterator (base, base+12, bit
        // index, rank) and 16..28 the end iterator; the +32 at the end must stay in step with
        // this.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 11 keeps the structure base for the whole function, since register 4 is reused
        // for scan offsets and results.
        ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0));
        // Becomes -1 after the OR below (sign-extended 0xFFFF0000 ORed with 0xFFFF), the "no set
        // bit" value that scan results are compared with.
        ctx->SetS32(8, -65536);
        // Register 6 counts words 0..2 and register 5 walks their addresses, starting at the base.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 10 points at the end iterator at sp+16; register 9, set in the loop, points at
        // the begin/end pointer pair at base+12.
        ctx->SetS32(10, ctx->GetS32(29) + 16);
        ctx->SetU64(8, ctx->GetU64(8) | 65535UL);
        ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
        var firstFound = false;
        bool moreWords;
        // Finds the lowest set bit across the three words; word index w contributes w*32 to the
        // result.
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            var wordIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(9, ctx->GetS32(11) + 12);
            if (!wordIsZero)
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 7 supplies 7, the in-byte index used when bits 0 to 6 of the examined
                // byte are clear.
                ctx->SetS32(7, 7);
                var bitFound = false;
                bool moreBits;
                // While the low byte is zero, the word moves right one bit and the offset in
                // register 4 grows by one, so a set bit at position p reaches bit 7 after p-7
                // steps; e.g. word 0x100 takes one shift, then byte 0x80 yields 7, giving 1+7 = 8.
                do
                {
                    ctx->SetU64(3, ctx->GetU64(2) & 255UL);
                    var byteIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                    // The shift happens before the test, but the found branch overwrites register
                    // 2, so only the not-found path uses the shifted word.
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
                    if (!byteIsZero)
                    {
                        // Bits 0 to 7 are tested in order and the first set one decides the
                        // in-byte index in register 3; each mask for the next bit is computed one
                        // step ahead into register 2.
                        ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                        var bit0Clear = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                        if (!bit0Clear)
                        {
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            var bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(3) & 4UL);
                            if (!bit1Clear)
                            {
                                ctx->SetS32(3, 1);
                            }
                            else
                            {
                                var bit2Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(3) & 8UL);
                                if (!bit2Clear)
                                {
                                    ctx->SetS32(3, 2);
                                }
                                else
                                {
                                    var bit3Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                                    if (!bit3Clear)
                                    {
                                        ctx->SetS32(3, 3);
                                    }
                                    else
                                    {
                                        var bit4Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(3) & 32UL);
                                        if (!bit4Clear)
                                        {
                                            ctx->SetS32(3, 4);
                                        }
                                        else
                                        {
                                            var bit5Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(2, ctx->GetU64(3) & 64UL);
                                            if (!bit5Clear)
                                            {
                                                ctx->SetS32(3, 5);
                                            }
                                            else
                                            {
                                                var bit6Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(2, ctx->GetU64(3) & 128UL);
                                                if (!bit6Clear)
                                                {
                                                    ctx->SetS32(3, 6);
                                                }
                                                else
                                                {
                                                    // Reached only with bits 0 to 6 clear; a set bit 7
                                                    // then takes the 7 from register 7, otherwise 8
                                                    // stays.
                                                    ctx->SetS32(3, 8);
                                                    if (ctx->GetU64(2) != 0UL) ctx->SetU64(3, ctx->GetU64(7));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // In-byte index plus the shift count gives the bit position within the
                        // word.
                        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                        bitFound = true;
                        break;
                    }
                    moreBits = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                } while (moreBits);
                // Falls back to -1 when the word ran out before a nonzero byte appeared.
                if (!bitFound)
                {
                    ctx->SetS32(3, -65536);
                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                }
                var noBit = ctx->GetU64(3) == ctx->GetU64(8);
                // Word index times 32 plus the in-word position gives a bitmap-wide index; e.g.
                // bit 3 of word 1 gives 32+3 = 35.
                ctx->SetS32(2, (int)ctx->GetU32(6) << 5);
                if (!noBit)
                {
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(3));
                    firstFound = true;
                    break;
                }
            }
            // Stops after word 2; register 5 advances one 32-bit word per pass.
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            ctx->SetU64(2, ctx->GetU64(6) < 3UL ? (ulong)1 : 0);
            moreWords = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
        } while (moreWords);
        // No set bit in any of the three words leaves register 4 at -1.
        if (!firstFound)
        {
            ctx->SetS32(4, -65536);
            ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
        }
        ctx->SetS32(2, 72);
        // NOR with zero inverts register 4, which gives zero only for -1, so the start index is
        // the found bit, or 72 for an empty bitmap, making the running iterator match the end one
        // at once.
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(4)));
        if (ctx->GetU64(3) != 0UL) ctx->SetU64(2, ctx->GetU64(4));
        ctx->SetS32(12, -65536);
        // Iterator field at sp+8 is the current bit index.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)ctx->GetU32(2));
        ctx->SetU64(15, ctx->GetU64(10) + ctx->GetU64(0));
        ctx->SetU64(13, ctx->GetU64(9) + ctx->GetU64(0));
        // sp+0 holds the base, sp+4 base+12, and sp+12 a rank of 0, stored just below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU32(9));
        // Register 14 holds 72, the index written for the end iterator and for an exhausted
        // running iterator.
        ctx->SetS32(14, 72);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, (uint)ctx->GetU32(0));
        ctx->SetU64(12, ctx->GetU64(12) | 65535UL);
        // Each pass first rebuilds the end iterator at sp+16..28 from base, base+12, 72 and the
        // element count.
        while (true)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)ctx->GetU32(11));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, (uint)ctx->GetU32(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 8, (uint)ctx->GetU32(14));
            // Element count is the byte distance from the pointer at base+12 to the one at
            // base+16, halved by an arithmetic shift to count 16-bit elements; e.g. 0x100 to 0x108
            // gives 4.
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(3, ctx->GetS32(3) >> 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            // Only the base fields and the index fields are compared; the ranks at sp+12 and sp+28
            // play no part, so an index of 72 ends the loop whatever the rank.
            var ao = ctx->GetU64(4) != ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, (uint)ctx->GetU32(3));
            if (!ao)
            {
                // With equal bases, the loop goes on only while the current index differs from the
                // 72 stored at sp+24.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                if (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(5, 1);
                }
            }
            else
            {
                ctx->SetS32(5, 1);
            }
            var ap = ctx->GetU64(5) != ctx->GetU64(0);
            // Loaded before the break test, so register 4 holds base+12 for the body.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (!ap) break;

            // Register 9 now addresses the running iterator at sp, which the update at the end of
            // the pass writes through.
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // Zeroes the 16-bit element at begin + rank*2, the slot paired with the current set
            // bit.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // The next search starts one bit above the current index, at word (index+1)>>5 and bit
            // (index+1)&31; e.g. index 31 gives word 1, bit 0, and index 95 gives word 3, past the
            // bitmap.
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(7, (int)ctx->GetU32(4) >>> 5);
            ctx->SetS32(2, (int)ctx->GetU32(7) << 2);
            ctx->SetU64(4, ctx->GetU64(4) & 31UL);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            // Shifting -1 left by the bit number keeps only that bit and higher ones, masking off
            // bits already visited in the first word; later words are read whole.
            ctx->SetS32(4, (int)ctx->GetU32(12) << (int)((uint)ctx->GetU32(4) & 31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(3, ctx->GetU64(7) < 3UL ? (ulong)1 : 0);
            var y = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(2) & ctx->GetU64(4));
            var slotFound = false;
            // Skipped when the start word is 3 or more, which leaves the result at -1 and ends the
            // walk.
            if (!y)
            {
                ctx->SetS32(8, -65536);
                ctx->SetU64(8, ctx->GetU64(8) | 65535UL);
                bool am;
                do
                {
                    // Same lowest-set-bit search as the first scan, with register 10 holding the 7
                    // and register 8 the -1 sentinel.
                    var maskedIsZero = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!maskedIsZero)
                    {
                        ctx->SetS32(10, 7);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        var bitFound = false;
                        bool moreBits;
                        do
                        {
                            ctx->SetU64(6, ctx->GetU64(2) & 255UL);
                            var byteIsZero = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
                            if (!byteIsZero)
                            {
                                ctx->SetU64(2, ctx->GetU64(6) & 1UL);
                                var bit0Set = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!bit0Set)
                                {
                                    ctx->SetU64(2, ctx->GetU64(6) & 2UL);
                                    var bit1Set = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(3, 1);
                                    if (!bit1Set)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(6) & 4UL);
                                        var bit2Set = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(3, 2);
                                        if (!bit2Set)
                                        {
                                            ctx->SetU64(2, ctx->GetU64(6) & 8UL);
                                            var bit3Set = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetS32(3, 3);
                                            if (!bit3Set)
                                            {
                                                ctx->SetU64(2, ctx->GetU64(6) & 16UL);
                                                var bit4Set = ctx->GetU64(2) != ctx->GetU64(0);
                                                ctx->SetS32(3, 4);
                                                if (!bit4Set)
                                                {
                                                    ctx->SetU64(2, ctx->GetU64(6) & 32UL);
                                                    var bit5Set = ctx->GetU64(2) != ctx->GetU64(0);
                                                    ctx->SetS32(3, 5);
                                                    if (!bit5Set)
                                                    {
                                                        ctx->SetU64(2, ctx->GetU64(6) & 64UL);
                                                        var bit6Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetU64(2, ctx->GetU64(6) & 128UL);
                                                        if (!bit6Clear)
                                                        {
                                                            ctx->SetS32(3, 6);
                                                        }
                                                        else
                                                        {
                                                            ctx->SetS32(3, 8);
                                                            if (ctx->GetU64(2) != 0UL) ctx->SetU64(3, ctx->GetU64(10));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                                bitFound = true;
                                break;
                            }
                            moreBits = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        } while (moreBits);
                        if (!bitFound)
                        {
                            ctx->SetS32(3, -65536);
                            ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                        }
                        var hasBit = ctx->GetU64(3) != ctx->GetU64(8);
                        ctx->SetS32(2, (int)ctx->GetU32(7) << 5);
                        if (hasBit)
                        {
                            // Bitmap-wide index of the next set bit, found as word*32 plus
                            // position.
                            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                            slotFound = true;
                            break;
                        }
                    }
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetU64(2, ctx->GetU64(7) < 3UL ? (ulong)1 : 0);
                    am = ctx->GetU64(2) != ctx->GetU64(0);
                    // Loads the next whole word before the loop test; it is used only if the loop
                    // continues.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                } while (am);
            }
            if (!slotFound)
            {
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
            }
            // No further set bit: the running iterator becomes the end value, with index 72 and
            // rank equal to the element count, so the next comparison exits.
            if (ctx->GetU64(3) == ctx->GetU64(12))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, (uint)ctx->GetU32(14));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) >> 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, (uint)ctx->GetU32(3));
            }
            else
            {
                // Otherwise the running iterator moves to the new bit and its rank grows by one,
                // so the n-th set bit pairs with element n.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, (uint)ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12, (uint)ctx->GetU32(2));
            }
        }
        // Releases the frame and hands the return address in register 31 to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
