/*
 * Reads three packed numbers from a bit stream into out[0], out[1] and out[2] at the address in
 * register 6, then derives out[3] from them. Register 4 points at a descriptor: a signed byte at
 * +95 gives n, the bits per number; a word at +64 points at a bit buffer whose word at +0 points
 * at the 32-bit data words and whose word at +4 is the bit limit; a float at +100 is a scale. When
 * n is 32, each number is copied as raw 32-bit float bits. Otherwise each number is read as n-1
 * value bits with a sign bit above them, sign-extended, converted to float and multiplied by the
 * scale. out[3] becomes the square root of one minus the sum of the three squares, or zero when
 * that is not above zero, and is negated when the bit just after the three numbers is set.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 carries the descriptor address, register 5 the starting bit offset and
        /// register 6 the output address. The body copies them into registers 11, 10 and 12 and
        /// then reuses registers 1 to 9, 13 and 14 as scratch, so callers see those registers
        /// changed on return.
        /// </summary>
        public static unsafe void sub_003CDB70(
            CpuContext* ctx,
            byte* ram)
        {
            // When CheckEntry returns true the method returns at once, before any register or
            // memory is touched.
            if (RuntimeDispatcher.CheckEntry(0x003CDB70u, ctx, ram)) return;
            // Register 0 is read as zero throughout, so these additions are plain copies. From
            // here on, register 11 is the descriptor, register 10 the running bit offset and
            // register 12 the output base.
            ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0)); // addu
            ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0)); // addu
            // This is n, the bit count per number, read as a signed byte, so stored values above
            // 127 come out negative.
            ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11) + 95u)); // lb
            // Only a count of exactly 32 takes the raw path in the outer else branch. Every other
            // value, including 0, takes the scaled signed path below.
            ctx->SetS32(2, 32); // addiu
            bool rawFloats = ctx->GetU64(7) == ctx->GetU64(2);
            ctx->SetU64(12, ctx->GetU64(6) + ctx->GetU64(0)); // addu
            if (!rawFloats)
            {
                // With n equal to 0 the buffer is never read for the first number: the else branch
                // at 172 sets the value to 0.
                bool noFirstBits = ctx->GetU64(7) == ctx->GetU64(0);
                // Register 6 now holds the bit-buffer address. Its word at +0 is the data pointer
                // and its word at +4 is the limit.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 64u)); // lw
                if (!noFirstBits)
                {
                    // Register 7 becomes n-1, the count of value bits. The sign bit sits directly
                    // above them, at offset + n - 1, which register 5 holds next.
                    ctx->SetS32(7, ctx->GetS32(7) + -1); // addiu
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)); // lw
                    ctx->SetS32(5, ctx->GetS32(10) + ctx->GetS32(7)); // addu
                    // The compare is unsigned. A sign-bit position at or past the limit word at
                    // buffer+4 takes the branch at 34 and counts as a clear sign bit, so the
                    // number decodes as non-negative.
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul); // sltu
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    // Word index of the sign bit. It is used only when the position is inside the
                    // limit.
                    ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5)); // srl
                    if (!inRange)
                    {
                        // The sign bit is outside the buffer, so the sign is treated as 0.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                    }
                    else
                    {
                        // Single-bit test: the code loads data[pos >> 5] and ANDs it with 1 <<
                        // (pos & 31). For pos 37 that is word 1 with mask 0x20.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2)); // sll
                        ctx->SetU64(5, ctx->GetU64(5) & 31ul); // andi
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3)); // addu
                        ctx->SetS32(2, 1); // addiu
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(5) & 31))); // sllv
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                        // Register 2 becomes 1 when the tested bit is set and 0 otherwise. This is
                        // the sign that picks between the two decode branches.
                        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(3) ? 1ul : 0ul); // sltu
                    }
                    // Sign set: the value bits are read and then ORed into a run of ones above
                    // them. The else branch at 112 reads the same bits without the ones.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        bool noValueBits = ctx->GetU64(7) == ctx->GetU64(0);
                        // Register 3 holds offset + count, one past the last value bit. Its low
                        // five bits give the number of bits that lie in the following word when
                        // the field straddles a boundary.
                        ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(7)); // addu
                        if (!noValueBits)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) + -1); // addiu
                            ctx->SetS32(5, ctx->GetS32(10) >> 5); // sra
                            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                            // The start word is offset >> 5 and the end word is (offset + count -
                            // 1) >> 5. They differ only when the field straddles a 32-bit
                            // boundary. For offset 30 and count 4, the end bit is 33, so words 0
                            // and 1 are both needed.
                            bool crossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                            // Register 9 is the position of the field's first bit within its
                            // starting word.
                            ctx->SetU64(9, ctx->GetU64(10) & 31ul); // andi
                            if (!crossesWord)
                            {
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31))); // sllv
                                // The mask is (1 << count) - 1. The shift amount is taken modulo
                                // 32, so a count of 32 gives 1 << 0 and a mask of 0.
                                ctx->SetS32(8, ctx->GetS32(2) + -1); // addiu
                                // A zero mask arises only for a count of 32. Without straddling,
                                // that field must start at bit 0 of its word, so the whole word is
                                // returned unmasked.
                                if (ctx->GetU64(8) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                                }
                                else
                                {
                                    // The containing word is shifted down by the start bit and
                                    // then masked to count bits. For example, word 0xF0 with start
                                    // bit 3 and count 4 gives 0xF0 >> 3 = 0x1E, and 0x1E & 0xF =
                                    // 0xE.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                                    ctx->SetS32(3, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(8)); // and
                                }
                                // The field is copied into register 3 so that the OR at 108 can
                                // merge it with the sign ones.
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu
                            }
                            else
                            {
                                // Straddling read: the high part comes from the next word, the low
                                // part from the starting word.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                                // (offset + count) & 31 is the number of bits taken from the next
                                // word. For offset 30 and count 4 this is 2.
                                ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                                // (0 - startBit) & 31 equals 32 - startBit for any start bit above
                                // 0. This is the shift that lifts the high part above the bits
                                // from the first word.
                                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9)); // subu
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                // The high part is data[end] masked and shifted left; the low part
                                // is data[start] >> startBit. In the offset 30, count 4 example:
                                // (data[1] & 3) << 2 | data[0] >> 30.
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4)); // or
                            }
                        }
                        else
                        {
                            // n is 1 here, so there are no value bits and the field is 0.
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                        }
                        ctx->SetS32(2, -1); // addiu
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31))); // sllv
                        // -1 << count sets every bit from count upward, which sign-extends the
                        // field. With n = 5 and a field of 3: (-1 << 4) | 3 = -16 | 3 = -13. With
                        // n = 1 the result is -1.
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); // or
                    }
                    else
                    {
                        // Sign clear: the same field read runs, but its result lands directly in
                        // register 2 as a non-negative value.
                        bool noValueBits = ctx->GetU64(7) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(7)); // addu
                        if (!noValueBits)
                        {
                            ctx->SetS32(2, ctx->GetS32(3) + -1); // addiu
                            ctx->SetS32(5, ctx->GetS32(10) >> 5); // sra
                            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                            bool crossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                            // In this branch the start bit is kept in register 8 rather than
                            // register 9, because register 7 now holds the mask at 125.
                            ctx->SetU64(8, ctx->GetU64(10) & 31ul); // andi
                            if (!crossesWord)
                            {
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(7) & 31))); // sllv
                                ctx->SetS32(7, ctx->GetS32(2) + -1); // addiu
                                // As at 64, a zero mask means a count of 32 starting at bit 0 of a
                                // word, so the full word is loaded at 138.
                                bool emptyMask = ctx->GetU64(7) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2)); // sll
                                if (!emptyMask)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                                    // Shift down by the start bit, then mask to the count of value
                                    // bits.
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(8) & 31))); // srlv
                                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7)); // and
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                                }
                            }
                            else
                            {
                                // Same straddling merge as at 84, with the start bit in register
                                // 8. The result goes directly into register 2.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                                ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8)); // subu
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(8) & 31))); // srlv
                                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4)); // or
                            }
                        }
                        else
                        {
                            // n is 1 with the sign clear, so the number decodes as 0.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                        }
                    }
                }
                else
                {
                    // n is 0: the first number is 0 and no buffer memory was read.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                }
                ctx->SetFpuBits(1, ctx->GetU32(2)); // mtc1
                // The integer in register 2 is converted to float as a signed 32-bit value.
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w
                // The scale is the float at descriptor+100. The product is what out[0] receives.
                // For example, -13 with a scale of 0.5 stores -6.5.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 100u)); // lwc1
                // Register 13 is prepared as the address of out[1] for the store at 339.
                ctx->SetS32(13, ctx->GetS32(12) + 4); // addiu
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                // out[0] is written to memory. The tail at 616 reads it back from there.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12), ctx->GetFpuBits(0)); // swc1
                // n and the buffer pointer are loaded from the descriptor again rather than
                // reused. A store at 179 that overlapped those fields would change how the
                // remaining numbers decode.
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11) + 95u)); // lb
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 64u)); // lw
                bool noSecondBits = ctx->GetU64(2) == ctx->GetU64(0);
                // The second number starts at offset + n. Register 6 holds that start and register
                // 8, set next, holds its n-1 value bits.
                ctx->SetS32(6, ctx->GetS32(10) + ctx->GetS32(2)); // addu
                if (!noSecondBits)
                {
                    ctx->SetS32(8, ctx->GetS32(2) + -1); // addiu
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)); // lw
                    ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(8)); // addu
                    // The sign-bit bounds check works as at 29, with the buffer address now in
                    // register 7.
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul); // sltu
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5)); // srl
                    if (!inRange)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2)); // sll
                        ctx->SetU64(5, ctx->GetU64(5) & 31ul); // andi
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3)); // addu
                        ctx->SetS32(2, 1); // addiu
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(5) & 31))); // sllv
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(3) ? 1ul : 0ul); // sltu
                    }
                    // Sign set: the value bits are read and sign-extended by the OR at 268,
                    // exactly as for the first number.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        bool noValueBits = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(8)); // addu
                        if (!noValueBits)
                        {
                            ctx->SetS32(5, ctx->GetS32(6) >> 5); // sra
                            ctx->SetS32(2, ctx->GetS32(3) + -1); // addiu
                            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                            bool crossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                            // Register 9 is the start bit within the first word for the second
                            // number.
                            ctx->SetU64(9, ctx->GetU64(6) & 31ul); // andi
                            if (!crossesWord)
                            {
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(8) & 31))); // sllv
                                ctx->SetS32(6, ctx->GetS32(2) + -1); // addiu
                                // A zero mask again means a whole aligned word is returned
                                // unmasked.
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(3, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6)); // and
                                }
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu
                            }
                            else
                            {
                                // Straddling merge as at 84, using the buffer in register 7.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                                ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9)); // subu
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4)); // or
                            }
                        }
                        else
                        {
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                        }
                        // -1 << count followed by OR sign-extends the second number's field.
                        ctx->SetS32(2, -1); // addiu
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(8) & 31))); // sllv
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); // or
                    }
                    else
                    {
                        // Sign clear: the field is read into register 2 with no ones above it.
                        bool noValueBits = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(8)); // addu
                        if (!noValueBits)
                        {
                            ctx->SetS32(5, ctx->GetS32(6) >> 5); // sra
                            ctx->SetS32(2, ctx->GetS32(3) + -1); // addiu
                            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                            bool crossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                            ctx->SetU64(9, ctx->GetU64(6) & 31ul); // andi
                            if (!crossesWord)
                            {
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(8) & 31))); // sllv
                                ctx->SetS32(6, ctx->GetS32(2) + -1); // addiu
                                // A zero mask here means the full aligned word is loaded at 298.
                                bool emptyMask = ctx->GetU64(6) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2)); // sll
                                if (!emptyMask)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6)); // and
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                                }
                            }
                            else
                            {
                                // Straddling merge for the non-negative second number.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                                ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9)); // subu
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4)); // or
                            }
                        }
                        else
                        {
                            // n is 1 with the sign clear, so the second number is 0.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                        }
                    }
                }
                else
                {
                    // n is 0, so the second number is 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                }
                ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1
                // The signed integer is converted to float, then scaled by the float at +100.
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); // cvt.s.w
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 100u)); // lwc1
                // Register 14 becomes the address of out[2] for the store at 499.
                ctx->SetS32(14, ctx->GetS32(12) + 8); // addiu
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); // mul.s
                // out[1] is written through register 13, which was set at 177.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(13), ctx->GetFpuBits(1)); // swc1
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11) + 95u)); // lb
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 64u)); // lw
                // The third number starts at offset + 2n, computed as (n << 1) + offset. For n =
                // 10 and offset 100 it starts at bit 120.
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 1)); // sll
                bool noThirdBits = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(10)); // addu
                if (!noThirdBits)
                {
                    ctx->SetS32(8, ctx->GetS32(3) + -1); // addiu
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)); // lw
                    ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(8)); // addu
                    // Bounds check of the third number's sign bit against the limit word.
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul); // sltu
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, (int)(ctx->GetU32(5) >> 5)); // srl
                    if (!inRange)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2)); // sll
                        ctx->SetU64(5, ctx->GetU64(5) & 31ul); // andi
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3)); // addu
                        ctx->SetS32(2, 1); // addiu
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(5) & 31))); // sllv
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(3) ? 1ul : 0ul); // sltu
                    }
                    // Sign set: the value bits are sign-extended by the OR at 429.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        bool noValueBits = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(8)); // addu
                        if (!noValueBits)
                        {
                            ctx->SetS32(5, ctx->GetS32(6) >> 5); // sra
                            ctx->SetS32(2, ctx->GetS32(3) + -1); // addiu
                            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                            bool crossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                            // Start bit of the third field within its first word.
                            ctx->SetU64(9, ctx->GetU64(6) & 31ul); // andi
                            if (!crossesWord)
                            {
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(8) & 31))); // sllv
                                ctx->SetS32(6, ctx->GetS32(2) + -1); // addiu
                                // A zero mask means the whole aligned word is taken at 387.
                                if (ctx->GetU64(6) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(3, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6)); // and
                                }
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu
                            }
                            else
                            {
                                // Straddling merge for the third number.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                                ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9)); // subu
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4)); // or
                            }
                        }
                        else
                        {
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                        }
                        // Ones from bit count upward are ORed in to make the third number
                        // negative.
                        ctx->SetS32(2, -1); // addiu
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(8) & 31))); // sllv
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); // or
                    }
                    else
                    {
                        // Sign clear: the third field is read into register 2 directly.
                        bool noValueBits = ctx->GetU64(8) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(8)); // addu
                        if (!noValueBits)
                        {
                            ctx->SetS32(5, ctx->GetS32(6) >> 5); // sra
                            ctx->SetS32(2, ctx->GetS32(3) + -1); // addiu
                            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                            bool crossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                            ctx->SetU64(9, ctx->GetU64(6) & 31ul); // andi
                            if (!crossesWord)
                            {
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(8) & 31))); // sllv
                                ctx->SetS32(6, ctx->GetS32(2) + -1); // addiu
                                // A zero mask means the full aligned word is loaded at 459.
                                bool emptyMask = ctx->GetU64(6) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2)); // sll
                                if (!emptyMask)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6)); // and
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                                }
                            }
                            else
                            {
                                // Straddling merge for the non-negative third number.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // lw
                                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                                ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                                ctx->SetS32(2, 1); // addiu
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                                ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9)); // subu
                                ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(9) & 31))); // srlv
                                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4)); // or
                            }
                        }
                        else
                        {
                            // n is 1 with the sign clear, so the third number is 0.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                        }
                    }
                }
                else
                {
                    // n is 0, so the third number is 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                }
                ctx->SetFpuBits(1, ctx->GetU32(2)); // mtc1
                // The third number is converted to float and scaled like the other two.
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1)); // cvt.s.w
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 100u)); // lwc1
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
                // out[2] is written through register 14, which was set at 337.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(14), ctx->GetFpuBits(0)); // swc1
            }
            else
            {
                // Raw path for 32-bit fields. The end word (offset + 31) >> 5 equals the start
                // word offset >> 5 only when the offset is a multiple of 32. Offset 64 gives 2 and
                // 2; offset 65 gives 2 and 3.
                ctx->SetS32(2, ctx->GetS32(10) + 31); // addiu
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 64u)); // lw
                ctx->SetS32(4, (int)(ctx->GetU32(2) >> 5)); // srl
                // Register 8 is the start bit within the first word.
                ctx->SetU64(8, ctx->GetU64(10) & 31ul); // andi
                ctx->SetS32(2, ctx->GetS32(10) >> 5); // sra
                bool crossesWord = ctx->GetU64(2) != ctx->GetU64(4);
                // The low five bits of offset + 32 equal the start bit. That is the number of bits
                // this field takes from the next word.
                ctx->SetS32(5, ctx->GetS32(10) + 32); // addiu
                if (!crossesWord)
                {
                    // Aligned case: the single word data[offset >> 5] is the whole field.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2)); // sll
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                }
                else
                {
                    // Unaligned case: the field is merged from two adjacent words.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // lw
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 2)); // sll
                    ctx->SetU64(3, ctx->GetU64(5) & 31ul); // andi
                    ctx->SetS32(5, (int)(ctx->GetU32(2) << 2)); // sll
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                    ctx->SetS32(2, 1); // addiu
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                    // Register 7 still holds n, which is 32 on this path. So 32 - startBit is the
                    // left shift for the high part.
                    ctx->SetS32(6, ctx->GetS32(7) - ctx->GetS32(8)); // subu
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                    ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(8) & 31))); // srlv
                    // For offset 40 (start bit 8): the low 24 bits are data[1] >> 8, and the top 8
                    // bits are (data[2] & 0xFF) << 24.
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4)); // or
                }
                // The 32 bits are stored to out[0] exactly as read. There is no integer-to-float
                // conversion and no scale.
                ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1
                // Register 8 is reused as the address of out[1], since the start bit in it is no
                // longer needed.
                ctx->SetS32(8, ctx->GetS32(12) + 4); // addiu
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12), ctx->GetFpuBits(0)); // swc1
                // The second raw field starts at offset + n, using n loaded again here. A full 32
                // bits are always read regardless of that value.
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11) + 95u)); // lb
                ctx->SetS32(2, ctx->GetS32(10) + ctx->GetS32(2)); // addu
                ctx->SetS32(5, ctx->GetS32(2) >> 5); // sra
                ctx->SetU64(7, ctx->GetU64(2) & 31ul); // andi
                ctx->SetS32(3, ctx->GetS32(2) + 32); // addiu
                ctx->SetS32(2, ctx->GetS32(2) + 31); // addiu
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                // The same alignment test as at 508, with register 7 holding the start bit.
                bool secondCrossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 64u)); // lw
                if (!secondCrossesWord)
                {
                    // Aligned: the word is taken whole.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                }
                else
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                    ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                    ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                    ctx->SetS32(2, 1); // addiu
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                    ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                    // (0 - startBit) & 31 gives 32 - startBit for the high-part shift, since
                    // register 7 now holds the start bit rather than 32.
                    ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(7)); // subu
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(7) & 31))); // srlv
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4)); // or
                }
                ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1
                // Register 9 is the address of out[2].
                ctx->SetS32(9, ctx->GetS32(12) + 8); // addiu
                // out[1] receives the raw bits.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(0)); // swc1
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11) + 95u)); // lb
                // The third raw field starts at offset + 2n.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 1)); // sll
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10)); // addu
                ctx->SetS32(5, ctx->GetS32(2) >> 5); // sra
                ctx->SetU64(7, ctx->GetU64(2) & 31ul); // andi
                ctx->SetS32(3, ctx->GetS32(2) + 32); // addiu
                ctx->SetS32(2, ctx->GetS32(2) + 31); // addiu
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5)); // srl
                bool thirdCrossesWord = ctx->GetU64(5) != ctx->GetU64(2);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 64u)); // lw
                if (!thirdCrossesWord)
                {
                    // Aligned third field: one whole word.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2)); // sll
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                }
                else
                {
                    // Unaligned third field: merged from two words, as at 557.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lw
                    ctx->SetS32(4, (int)(ctx->GetU32(2) << 2)); // sll
                    ctx->SetU64(3, ctx->GetU64(3) & 31ul); // andi
                    ctx->SetS32(2, 1); // addiu
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6)); // addu
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))); // sllv
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 2)); // sll
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6)); // addu
                    ctx->SetS32(2, ctx->GetS32(2) + -1); // addiu
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                    ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(7)); // subu
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))); // sllv
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(7) & 31))); // srlv
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4)); // or
                }
                ctx->SetFpuBits(0, ctx->GetU32(2)); // mtc1
                // out[2] receives the raw bits. Both paths have now filled out[0..2].
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetFpuBits(0)); // swc1
            }
            // Both paths meet here. The three values are read back from memory, so on the raw path
            // the stored bit patterns are squared as floats.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12))); // lwc1
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u)); // lwc1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]); // mul.s
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 8u)); // lwc1
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]); // mul.s
            ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(11) + 95u)); // lb
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]); // mul.s
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 64u)); // lw
            // n is loaded again and 3n is computed as (n << 1) + n.
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 1)); // sll
            // 1065353216 is the IEEE 754 single-precision bit pattern of 1.0. It is moved into F3.
            ctx->SetS32(1, 1065353216); // lui
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)); // lw
            // Register 10 becomes offset + 3n, the single flag bit just after the three numbers.
            // On the raw path with n = 32 this is offset + 96.
            ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(2)); // addu
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]); // add.s
            // The flag position is compared unsigned against the limit word loaded from buffer+4
            // at 629.
            ctx->SetU64(3, ctx->GetU64(10) < ctx->GetU64(3) ? 1ul : 0ul); // sltu
            bool signInRange = ctx->GetU64(3) != ctx->GetU64(0);
            // F0 = 1 - (x² + y² + z²). For 0.6, 0 and 0.8 this is 1 - (0.36 + 0.64) = 0.
            ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]); // sub.s
            if (!signInRange)
            {
                // A flag position outside the buffer reads as a clear flag.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu
            }
            else
            {
                // The flag is read as a single bit: data[pos >> 5] & (1 << (pos & 31)). Register 2
                // becomes 1 if it is set.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lw
                ctx->SetS32(4, (int)(ctx->GetU32(10) >> 5)); // srl
                ctx->SetS32(4, (int)(ctx->GetU32(4) << 2)); // sll
                ctx->SetU64(5, ctx->GetU64(10) & 31ul); // andi
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3)); // addu
                ctx->SetS32(2, 1); // addiu
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw
                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(5) & 31))); // sllv
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2)); // and
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(3) ? 1ul : 0ul); // sltu
            }
            // F1 is loaded with all-zero bits from register 0, which is 0.0.
            ctx->SetFpuBits(1, ctx->GetU32(0)); // mtc1
            // The condition is 0 < F0. It is false for zero, for negative values and for NaN, so
            // the square root runs only on positive input.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]); // c.lt.s
            if (!ctx->Cop1Condition)
            {
                // Not positive: out[3] is stored as 0.0 from F1, and the flag bit is ignored.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12u, ctx->GetFpuBits(1)); // swc1
            }
            else
            {
                // For 0.6, 0 and 0: 1 - 0.36 = 0.64, and its square root 0.8 goes to out[3].
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]); // sqrt.s
                bool positive = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12u, ctx->GetFpuBits(0)); // swc1
                // Flag set: out[3] is overwritten with the negated root, for example -0.8, and the
                // method exits here.
                if (!positive)
                {
                    ctx->F[0] = Ps2Float.Neg(ctx->F[0]); // neg.s
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12u, ctx->GetFpuBits(0)); // swc1
                    // Returns through the dispatcher using the address in register 31.
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            // Common exit for the zero result and for a positive root with a clear flag.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
