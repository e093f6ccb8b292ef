/*
 * Reads one entry from a packed bit stream. Register 4 points to a descriptor, register 5 gives
 * the wanted entry index and register 6 points to a three-word output. A running total is cached
 * at descriptor offset 8 for the entry numbered at offset 20. It is walked backward or forward
 * over whole entries of the bit stride at offset 28, adding or subtracting each entry's first
 * field plus one, and the result is stored at output offset 4. The entry's next field is read as a
 * two's complement integer, scaled by the float at offset 44 and stored at output offset 8. The
 * last field is either copied as raw float bits or read unsigned and scaled into output offset 0,
 * and registers 16 and 17 live in a 32-byte stack frame for the duration.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003CFFD0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken this entry address, the body is skipped, so
        // neither the stack pointer nor any register is touched here.
        if (RuntimeDispatcher.CheckEntry(0x003CFFD0u, ctx, ram)) return;

        // Opens a 32-byte frame. Registers 17 and 16 are stored at its base and base+16 before
        // either is overwritten, and both are reloaded just before the frame is released.
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // Register 4 is copied into register 11 because register 4 is reused below as a comparison
        // flag; register 11 stays the descriptor pointer for the whole body. Adding register 0,
        // which reads as zero, makes each of these copies a plain move.
        ctx->SetU64(11, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(17));
        // Register 5, the wanted entry index, is kept in register 24 for the signed comparisons
        // that choose the walk direction.
        ctx->SetU64(24, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Register 6 goes to register 17, the output address written at offsets 0, 4 and 8. This
        // runs only after the old register 17 has been saved.
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Register 9 gets the number of the entry whose running total is cached at descriptor
        // offset 8. Register 2 gets the signed 16-bit per-entry stride in bits.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 20u));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 28u));
        // Register 3 is the bit position where entry zero starts.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4u));
        // Register 4 is 1 when the wanted index is below the cached entry number, meaning the
        // total must be walked backward.
        ctx->SetU64(4, (ctx->GetS64(24) < ctx->GetS64(9))?1UL:0UL);
        {
            // HI and LO receive the high and low 32-bit halves of the full signed product, as the
            // multiply unit would leave them, while register 2 below keeps only the low half.
            long tmpMul = (long)ctx->GetS32(9) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)((long)tmpMul);
            ctx->HI = (ulong)(int)((long)tmpMul >> 32);
        }
        ctx->SetS32(2, (int)(((long)ctx->GetS32(9) * ctx->GetS32(2))));
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 8u));
        // Register 8 = start + cached number × stride, the bit position of the cached entry. For
        // example, start 100, stride 12 and cached entry 5 give bit 160.
        ctx->SetS32(8, (ctx->GetS32(3) + ctx->GetS32(2)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // Register 12 is the width of each entry's first field, register 16 holds the constant
            // 32, and register 15 holds 1 << width, whose value minus one is the field mask. A
            // width of 32 wraps the shift to 1 and so gives a zero mask, which the reader below
            // treats as a full-word read.
            ctx->SetS32(12, (sbyte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(11) + 30u)))));
            ctx->SetS32(14, 1);
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
            ctx->SetS32(16, 32);
            ctx->SetS32(15, (int)((uint)ctx->GetS32(14) << ((int)ctx->GetU32(12) & 31)));
            bool doWhile_cond_1;
            do
            {
                // Register 5 is the bit just past the field. A zero width skips reading and yields
                // 0.
                ctx->SetS32(5, (ctx->GetS32(8) + ctx->GetS32(12)));
                if (ctx->GetU64(12) != ctx->GetU64(0))
                {
                    // The field fits in one 32-bit word exactly when its first bit and its last
                    // bit (end minus one) have the same word number, position >> 5. Register 7 is
                    // the bit offset within the first word, and bits count up from the least
                    // significant bit of each word. For example, position 8 with width 4 stays in
                    // word 0, while position 30 with width 5 runs from word 0 into word 1.
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(5)) + -1);
                    ctx->SetS32(6, (ctx->GetS32(8) >> 5));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) >>> 5);
                    ctx->SetU64(7, ((ctx->GetU64(8) & 31UL)));
                    if (ctx->GetU64(6) == ctx->GetU64(2))
                    {
                        // Register 3 becomes the byte offset of the word, at four bytes per word
                        // number.
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(15)) + -1);
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(6)) << 2);
                        // With a nonzero mask the field is (word >> offset) & mask, which for
                        // position 8 and width 4 is (word0 >> 8) & 15. With a zero mask (width 32
                        // at offset 0) the whole word is taken.
                        if (ctx->GetU64(5) != ctx->GetU64(0))
                        {
                            // Descriptor offset 0 points to a buffer record whose first word is
                            // the address of the word array, so this load follows it before
                            // indexing.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(7) & 31));
                            ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(5)));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(6)) << 2);
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                    }
                    else
                    {
                        // A field that crosses a word boundary is built from the high end of the
                        // current word and the low end of the next one. For position 30 and width
                        // 5, end 35 gives mask (1 << 3) - 1 = 7. The part (word1 & 7) is shifted
                        // left by 32 - 30 = 2 and ORed with word0 >> 30, yielding five bits.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << 2);
                        ctx->SetS32(6, (int)((uint)ctx->GetS32(6)) << 2);
                        ctx->SetU64(5, (ctx->GetU64(5) & 31UL));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(3)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(14)) << ((int)ctx->GetU32(5) & 31));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(5)) + -1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(16)) - ctx->GetS32(7));
                        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(5)));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << ((int)ctx->GetU32(2) & 31));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(7) & 31));
                        ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                    }
                }
                else
                {
                    // A zero-width field reads as 0, so that entry still counts as 1 below.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                // Each entry contributes its field value plus one to the total, so a stored 0
                // counts as 1.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) + 1);
                // The stride is reloaded from offset 28 on each pass because register 3 was
                // overwritten by the field read.
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 28u));
                ctx->SetS32(9, (int)((uint)ctx->GetS32(9)) + -1);
                ctx->SetS32(13, ctx->GetS32(13) - ctx->GetS32(2));
                // The continue flag comes from the decremented entry number, and the backward bit
                // step after it still runs on the last pass. Continuing the example with wanted
                // index 3, entries 5 and 4 are read at bits 160 and 148 and their counts
                // subtracted. The loop then leaves register 9 at 3 and register 8 at bit 136, the
                // start of entry 3.
                ctx->SetU64(2, (ctx->GetS64(24) < ctx->GetS64(9))?1UL:0UL);
                doWhile_cond_1 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(8, (ctx->GetS32(8) - ctx->GetS32(3)));
            } while (doWhile_cond_1);
        }
        // The forward walk runs only when the cached entry number is below the wanted index. When
        // the two are equal, neither loop runs and the cached total is used as it stands.
        ctx->SetU64(2, (ctx->GetS64(9) < ctx->GetS64(24))?1UL:0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (ctx->GetS32(8) + -1));
        }
        else
        {
            ctx->SetS32(2, (ctx->GetS32(8) + -1));
            // Register 14 is the first-field width again and register 16 is the mask base 1 <<
            // width. Register 25 holds the 1 that is shifted to build masks.
            ctx->SetS32(14, (sbyte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(11) + 30u)))));
            ctx->SetS32(25, 1);
            // Register 9 becomes the number of entries to add. It is at least 1 here, so the first
            // pass of the do-while loop is always needed.
            ctx->SetS32(9, (ctx->GetS32(24) - ctx->GetS32(9)));
            ctx->SetS32(15, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 28u));
            ctx->SetS32(16, (int)((uint)ctx->GetS32(25)) << ((int)ctx->GetU32(14) & 31));
            // Register 12 now holds the buffer record address and register 10 the last bit of the
            // cached entry's first field (position - 1 + width). Both step by the stride before
            // each read, so the first entry read is the one after the cached entry.
            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
            ctx->SetS32(10, (ctx->GetS32(2) + ctx->GetS32(14)));
            // The wanted index in register 24 is not needed once the count is known, so register
            // 24 is reused for the constant 32 in the cross-word shift.
            ctx->SetS32(24, 32);
            bool doWhile_cond_2;
            do
            {
                ctx->SetS32(10, (ctx->GetS32(10) + ctx->GetS32(15)));
                ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(15)));
                // This uses the same single-word, full-word and cross-word field read as the
                // backward loop, with register 10 already holding the last bit.
                if (ctx->GetU64(14) != ctx->GetU64(0))
                {
                    ctx->SetU64(7, ((ctx->GetU64(8) & 31UL)));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(10)) >>> 5);
                    ctx->SetS32(6, (ctx->GetS32(8) >> 5));
                    ctx->SetS32(5, (ctx->GetS32(8) + ctx->GetS32(14)));
                    if (ctx->GetU64(6) == ctx->GetU64(2))
                    {
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(16)) + -1);
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(6)) << 2);
                        if (ctx->GetU64(5) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(7) & 31));
                            ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(5)));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(6)) << 2);
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << 2);
                        ctx->SetS32(6, (int)((uint)ctx->GetS32(6)) << 2);
                        ctx->SetU64(5, (ctx->GetU64(5) & 31UL));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(3)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(25)) << ((int)ctx->GetU32(5) & 31));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(5)) + -1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(24)) - ctx->GetS32(7));
                        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(5)));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << ((int)ctx->GetU32(2) & 31));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(7) & 31));
                        ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                    }
                }
                else
                {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) + 1);
                // Counts are added for entries cached+1 through the wanted index, so register 8
                // ends on the wanted entry. For example, cached entry 2 and wanted index 4 add the
                // counts of entries 3 and 4.
                ctx->SetS32(9, (int)((uint)ctx->GetS32(9)) + -1);
                doWhile_cond_2 = ctx->GetU64(9) != ctx->GetU64(0);
                ctx->SetS32(13, ctx->GetS32(13) + ctx->GetS32(2));
            } while (doWhile_cond_2);
        }
        // The running total for the wanted entry is stored at output offset 4. Descriptor offsets
        // 8 and 20 are only read, so the cache itself stays unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(13));
        // Register 8 is moved past the first field so it points at the second field, whose width
        // comes from offset 32.
        ctx->SetS32(2, (sbyte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(11) + 30u)))));
        ctx->SetS32(3, (sbyte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(11) + 32u)))));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
        ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // The field's top bit, at position + width - 1, is tested first. It counts as clear
            // when that position is not below the bit limit in word 1 of the buffer record (an
            // unsigned comparison), so a field running past the data reads as non-negative.
            ctx->SetS32(7, (int)((uint)ctx->GetS32(3)) + -1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(5, (ctx->GetS32(8) + ctx->GetS32(7)));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2))?1UL:0UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(5)) >>> 5);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) << 2);
                ctx->SetU64(5, ((ctx->GetU64(5) & 31UL)));
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                // Register 2 becomes 1 exactly when the top bit, at offset (position + width - 1)
                // & 31 within its word, is set.
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(5) & 31));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(3))?1UL:0UL);
            }
            // With the top bit set, the lower width - 1 bits are read and the result is
            // sign-extended by ORing in -1 << (width - 1). For example, width 4 with bits 1011
            // gives low bits 3; ORed with ...11111000 that is -5, the two's complement value of
            // 1011.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (ctx->GetS32(8) + ctx->GetS32(7)));
                if (ctx->GetU64(7) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(3)) + -1);
                    ctx->SetS32(5, (ctx->GetS32(8) >> 5));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) >>> 5);
                    // Register 10 is free after the forward loop and takes the bit offset within
                    // the word.
                    ctx->SetU64(10, ((ctx->GetU64(8) & 31UL)));
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, 1);
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(7) & 31));
                        ctx->SetS32(9, (int)((uint)ctx->GetS32(2)) + -1);
                        if (ctx->GetU64(9) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(5)) << 2);
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(3, (int)((uint)ctx->GetS32(5)) << 2);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(10) & 31));
                            ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(9)));
                        }
                        // The magnitude goes to register 3 because register 2 is needed for the
                        // sign mask just after.
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(2)) << 2);
                        ctx->SetU64(3, (ctx->GetU64(3) & 31UL));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(3) & 31));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(5)) << 2);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(6)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) + -1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // Zero minus the offset, masked to five bits by the shift, gives 32 -
                        // offset. The offset is nonzero here because a field starting on a word
                        // boundary never reaches a second word.
                        ctx->SetS32(6, (int)((uint)ctx->GetS32(0)) - ctx->GetS32(10));
                        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << ((int)ctx->GetU32(6) & 31));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(10) & 31));
                        ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
                    }
                }
                else
                {
                    // With width 1 there are no magnitude bits, so a set top bit gives -1 << 0 =
                    // -1.
                    ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                ctx->SetS32(2, -1);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(7) & 31));
                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
            }
            else
            {
                // With the top bit clear, the same width - 1 low bits are read and used unchanged
                // as a non-negative value.
                ctx->SetS32(3, (ctx->GetS32(8) + ctx->GetS32(7)));
                if (ctx->GetU64(7) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(3)) + -1);
                    ctx->SetS32(5, (ctx->GetS32(8) >> 5));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) >>> 5);
                    ctx->SetU64(9, ((ctx->GetU64(8) & 31UL)));
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, 1);
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(7) & 31));
                        ctx->SetS32(7, (int)((uint)ctx->GetS32(2)) + -1);
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(5)) << 2);
                        if (ctx->GetU64(7) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(9) & 31));
                            ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(7)));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(5)) << 2);
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(2)) << 2);
                        ctx->SetU64(3, (ctx->GetU64(3) & 31UL));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(3) & 31));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(5)) << 2);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(6)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) + -1);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                        ctx->SetS32(6, (int)((uint)ctx->GetS32(0)) - ctx->GetS32(9));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << ((int)ctx->GetU32(6) & 31));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(9) & 31));
                        ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                    }
                }
                else
                {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
        }
        else
        {
            // A zero-width signed field yields the integer 0.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The integer is moved into F0 bit for bit and converted there as signed, then multiplied
        // by the float loaded from offset 44. The product goes to output offset 8.
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 44u));
        ctx->SetS32(10, 32);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(1));
        // Register 8 is moved past the signed field so it points at the last field, whose width is
        // the signed byte at offset 31.
        ctx->SetS32(2, (sbyte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(11) + 32u)))));
        ctx->SetS32(7, (sbyte)(Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(11) + 31u)))));
        ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(2)));
        // A 32-bit last field is copied to output offset 0 as raw bits, neither converted nor
        // scaled. It lies in one word exactly when position & 31 is zero, since only then do
        // position >> 5 and (position + 31) >> 5 match.
        if (ctx->GetU64(7) == ctx->GetU64(10))
        {
            ctx->SetS32(2, (ctx->GetS32(8) + 31));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(2)) >>> 5);
            ctx->SetU64(7, ((ctx->GetU64(8) & 31UL)));
            ctx->SetS32(2, (ctx->GetS32(8) >> 5));
            // Register 3 = position + 32 has the same low five bits as the position, so after
            // masking it gives the number of bits taken from the next word.
            ctx->SetS32(3, (ctx->GetS32(8) + 32));
            if (ctx->GetU64(2) == ctx->GetU64(4))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, (int)((uint)ctx->GetS32(2)) << 2);
                ctx->SetU64(3, ((ctx->GetU64(3) & 31UL)));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) << 2);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(3) & 31));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(6)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, (int)((uint)ctx->GetS32(10)) - ctx->GetS32(7));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << ((int)ctx->GetU32(6) & 31));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(7) & 31));
                ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
            }
            // The assembled word passes through F1 unchanged, so the stored bits equal the field
            // bits.
            ctx->SetFpuBits(1, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(1));
        }
        else
        {
            // Other widths are read unsigned from the same buffer record, and a zero width yields
            // 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
            if (ctx->GetU64(7) != ctx->GetU64(0))
            {
                ctx->SetS32(9, (ctx->GetS32(8) + ctx->GetS32(7)));
                ctx->SetS32(5, (ctx->GetS32(8) >> 5));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(9)) + -1);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) >>> 5);
                // Register 8 is replaced by the bit offset within the word, since the full
                // position is not used after this read.
                ctx->SetU64(8, ((ctx->GetU64(8) & 31UL)));
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(7) & 31));
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(2)) + -1);
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(5)) << 2);
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(5)) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(8) & 31));
                        ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(6)));
                    }
                }
                else
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(2)) << 2);
                    ctx->SetU64(3, ((ctx->GetU64(9) & 31UL)));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) << ((int)ctx->GetU32(3) & 31));
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(5)) << 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(6)));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2)) + -1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(10)) - ctx->GetS32(8));
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << ((int)ctx->GetU32(6) & 31));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(4)) >>> ((int)ctx->GetU32(8) & 31));
                    ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                }
            }
            else
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Converting an unsigned value with bit 31 set as signed would give a negative number.
            // Such a value is therefore halved with its lowest bit ORed back in, converted, and
            // doubled. For example, 0x80000001 becomes 0x40000001, which converts and doubles to
            // about 2147483650, while values below 2^31 convert directly.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(2)) >>> 1);
            if (ctx->GetS64(2) < 0)
            {
                ctx->SetU64(2, (ctx->GetU64(2) & 1UL));
                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 36u));
            }
            else
            {
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 36u));
            }
            // Output offset 0 gets the float at offset 40 plus the float at offset 36 times the
            // unsigned value.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 40u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(1));
        }
        // Registers 16 and 17 are reloaded from the frame and the 32 bytes are released before
        // control leaves.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        // The dispatcher is handed the return address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
