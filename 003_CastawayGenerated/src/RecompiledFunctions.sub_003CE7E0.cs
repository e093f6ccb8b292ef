/*
 * Parses a header from a bit stream of 32-bit words and then scans a run of fixed-width records,
 * writing the results into the structure addressed by register 4 (kept in register 9). Register 5
 * is stored at offset 0 of that structure, and every later read fetches the word array base
 * through it. Register 6 is the starting bit position, and bits are taken least significant first
 * from consecutive words. In order, the code reads three raw 32-bit words, a 20-bit count and
 * three 5-bit widths, derives two float scale factors, and sums one width-sized field per record.
 * Finally it calls sub_003CFA38 with the same structure pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 7 serves as the running bit cursor throughout. Register 9 stays the structure
        /// pointer until the final call, and registers 2 to 8 and 10 to 16 and 24 to 25 are
        /// scratch.
        /// </summary>
        public static unsafe void sub_003CE7E0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body, including the frame
            // setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x003CE7E0u, ctx, ram)) return;
            // Register 10 keeps the starting bit position so later fields can be addressed
            // relative to it after register 7 has moved on.
            ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
            // Opens a 32-byte frame: the 128-bit register 16 goes at offset 16 and the return
            // address at offset 0, and both are restored just before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
            // The position of the last bit of a 32-bit field starting here, used to find which
            // word that last bit falls in.
            ctx->SetS32(2, ctx->GetS32(7) + 31);
            Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Splits the position into a word index (position >> 5) and a bit offset (position &
            // 31). For example, position 40 gives word 1, offset 8.
            ctx->SetS32(8, ctx->GetS32(7) >> 5);
            ctx->SetU64(11, ctx->GetU64(7) & 31);
            ctx->SetS32(3, ctx->GetS32(7) + 32);
            // The logical shift gives the index of the word holding the field's last bit. For
            // position 40 that is (71 >> 5) = 2.
            ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
            ctx->SetS32(7, ctx->GetS32(9) + 68);
            // The first and last words match only when the bit offset is 0, so a 32-bit read
            // either takes one aligned word or joins two.
            bool c100 = !(ctx->GetU64(8) == ctx->GetU64(2));
            // Saves register 5 at structure offset 0. Each later field read loads this back and
            // dereferences it to get the word array base.
            Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(5));
            if (!c100) {
                // Aligned case: the value is simply word[index], with the index scaled by 4 bytes
                // and added to the base.
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(8) << (int)(2u & 31))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
            } else {
                // Unaligned case: the low part is word[index] >> offset, and the high part is the
                // low offset bits of word[index+1] moved up to bit 32 - offset. For position 40,
                // that is (word[2] & 255) << 24 | word[1] >> 8.
                ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                ctx->SetU64(3, ctx->GetU64(3) & 31);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(8) << (int)(2u & 31))));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // Zero minus the offset, masked to five bits by the shift, equals 32 - offset.
                // This places the high part just above the bits taken from the first word.
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(11));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(11) & 31))));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            // The assembled bits pass through a float register unchanged, with no conversion, and
            // are stored as-is at offset 68.
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // Second field: the next 32 bits, at start + 32, destined for offset 72. Register 5
            // holds start + 64, whose low five bits give the mask width in the unaligned branch.
            ctx->SetS32(11, ctx->GetS32(9) + 72);
            ctx->SetS32(2, ctx->GetS32(10) + 63);
            ctx->SetS32(5, ctx->GetS32(10) + 64);
            Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
            ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
            ctx->SetS32(7, ctx->GetS32(10) + 32);
            // Reloads the pointer saved at offset 0, which is dereferenced in each branch for the
            // word array base.
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
            ctx->SetS32(2, ctx->GetS32(7) >> 5);
            bool c101 = !(ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetU64(8, ctx->GetU64(7) & 31);
            if (!c101) {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
            } else {
                ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(4) << (int)(2u & 31))));
                ctx->SetU64(3, ctx->GetU64(5) & 31);
                ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, 1);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // Third field: 32 bits at start + 64, stored raw at offset 76. Register 10 now holds
            // that offset within the word, for the unaligned join.
            ctx->SetS32(7, ctx->GetS32(7) + 32);
            ctx->SetS32(2, ctx->GetS32(7) + 31);
            ctx->SetU64(10, ctx->GetU64(7) & 31);
            Write32(ctx, ram, ctx->GetU32(11), ctx->GetFpuBits(0));
            ctx->SetS32(8, ctx->GetS32(7) + 32);
            ctx->SetS32(5, ctx->GetS32(7) >> 5);
            ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
            bool c102 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(11, ctx->GetS32(9) + 76);
            if (!c102) {
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
            } else {
                ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                ctx->SetU64(3, ctx->GetU64(8) & 31);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(10) & 31))));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // Fourth field: 20 bits at start + 96. The last bit sits at + 19, and + 20 gives how
            // many bits spill into the next word.
            ctx->SetS32(7, ctx->GetS32(7) + 32);
            ctx->SetS32(2, ctx->GetS32(7) + 19);
            ctx->SetU64(8, ctx->GetU64(7) & 31);
            Write32(ctx, ram, ctx->GetU32(11), ctx->GetFpuBits(0));
            ctx->SetS32(3, ctx->GetS32(7) + 20);
            ctx->SetS32(5, ctx->GetS32(7) >> 5);
            ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
            bool c103 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
            if (!c103) {
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                // Builds 0xF0000 | 0xFFFF = 0xFFFFF, a 20-bit mask, because a single-word read
                // must drop the bits above the field.
                ctx->SetS32(4, 983040);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(4, ctx->GetU64(4) | 65535);
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(2)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            } else {
                // Spanning case needs no final mask: the next-word mask keeps exactly offset + 20
                // - 32 bits. For example, offset 20 takes 12 bits from the first word and (next &
                // 255) << 12 from the second.
                ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                ctx->SetU64(3, ctx->GetU64(3) & 31);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            ctx->SetS32(7, ctx->GetS32(7) + 20);
            // The 20-bit value at offset 24 later serves as the record count for the loop.
            Write32(ctx, ram, ctx->GetU32(9) + 24u, ctx->GetU32(2));
            // Fifth field: 5 bits at start + 116, kept as one byte at offset 30. It becomes the
            // width of each record's field in the loop.
            ctx->SetS32(2, ctx->GetS32(7) + 4);
            ctx->SetU64(8, ctx->GetU64(7) & 31);
            ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
            ctx->SetS32(3, ctx->GetS32(7) + 5);
            ctx->SetS32(5, ctx->GetS32(7) >> 5);
            bool c104 = !(ctx->GetU64(5) == ctx->GetU64(4));
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
            if (!c104) {
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                // Single-word case masks the shifted word to five bits, giving 0 to 31.
                ctx->SetU64(2, ctx->GetU64(4) & 31);
            } else {
                ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetU64(3, ctx->GetU64(3) & 31);
                ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(4) << (int)(2u & 31))));
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            // Advances the cursor past the 5-bit field to start + 121.
            ctx->SetS32(7, ctx->GetS32(7) + 5);
            Write8(ctx, ram, ctx->GetU32(9) + 30u, unchecked((byte)ctx->GetU32(2)));
            // Sixth field: 5 bits at start + 121, stored as one byte at offset 32.
            ctx->SetS32(2, ctx->GetS32(7) + 4);
            ctx->SetU64(8, ctx->GetU64(7) & 31);
            ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
            ctx->SetS32(3, ctx->GetS32(7) + 5);
            ctx->SetS32(5, ctx->GetS32(7) >> 5);
            bool c105 = !(ctx->GetU64(5) == ctx->GetU64(4));
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
            if (!c105) {
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(3, ctx->GetU64(4) & 31);
            } else {
                ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetU64(3, ctx->GetU64(3) & 31);
                ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(4) << (int)(2u & 31))));
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            }
            // Sign-extending the byte (shift left 24, then arithmetic right 24) leaves a 0 to 31
            // value unchanged. The result decides whether a scale is computed.
            ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(3) << (int)(24u & 31))));
            Write8(ctx, ram, ctx->GetU32(9) + 32u, unchecked((byte)ctx->GetU32(3)));
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            bool c106 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(7) + 5);
            if (!c106) {
                // Computes 1 / (2^(n-1) - 1) from width n, starting from the IEEE single-precision
                // bit pattern of 1.0. For n = 8 this is 1/127. The result goes to offset 44.
                ctx->SetS32(3, ctx->GetS32(2) + -1);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 1);
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
                Write32(ctx, ram, ctx->GetU32(9) + 44u, ctx->GetFpuBits(0));
            } else {
                // A zero width stores 0 at offset 44 instead of a reciprocal.
                Write32(ctx, ram, ctx->GetU32(9) + 44u, ctx->GetU32(0));
            }
            // Seventh field: 5 bits at start + 126. Register 10 becomes start + 131, where the
            // next section begins.
            ctx->SetS32(2, ctx->GetS32(7) + 4);
            ctx->SetS32(10, ctx->GetS32(7) + 5);
            ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
            ctx->SetU64(8, ctx->GetU64(7) & 31);
            ctx->SetS32(3, ctx->GetS32(7) >> 5);
            bool c107 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
            if (!c107) {
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(2u & 31))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(3, ctx->GetU64(4) & 31);
            } else {
                ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(3) << (int)(2u & 31))));
                ctx->SetU64(3, ctx->GetU64(10) & 31);
                ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(4) << (int)(2u & 31))));
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            }
            ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(3) << (int)(24u & 31))));
            // A stored width of 0 is replaced by 32 at offset 31, so this field always holds a
            // value from 1 to 32.
            bool c108 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Write8(ctx, ram, ctx->GetU32(9) + 31u, unchecked((byte)ctx->GetU32(3)));
            if (!c108) {
                ctx->SetS32(2, 32);
                Write8(ctx, ram, ctx->GetU32(9) + 31u, unchecked((byte)ctx->GetU32(2)));
            }
            // Rereads the possibly replaced width, both sign-extended for the comparison with 32
            // and zero-extended in register 12 for the shift below.
            ctx->SetS32(2, unchecked((int)((sbyte)Read8(ctx, ram, ctx->GetU32(9) + 31u))));
            ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
            ctx->SetS32(11, 32);
            bool c109 = ctx->GetU64(2) == ctx->GetU64(11);
            ctx->SetZ32(12, (uint)Read8(ctx, ram, ctx->GetU32(9) + 31u));
            // Width below 32: reads the 32 raw bits at start + 131 as a float and scales it.
            if (!c109) {
                ctx->SetS32(2, ctx->GetS32(7) + 31);
                ctx->SetS32(5, ctx->GetS32(7) >> 5);
                ctx->SetU64(8, ctx->GetU64(7) & 31);
                ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(2)) >> 5)));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
                bool c110 = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetS32(7, ctx->GetS32(7) + 32);
                if (!c110) {
                    ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                } else {
                    ctx->SetS32(6, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                    ctx->SetU64(3, ctx->GetU64(7) & 31);
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                    ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(ctx->GetU32(3) & 31))));
                    ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(5) << (int)(2u & 31))));
                    ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(4))));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(6, ctx->GetS32(11) - ctx->GetS32(8));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(6) & 31))));
                    ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                }
                // Forms 2^n - 1 from width n. For n = 16 that is 65535. A width of 32 takes the
                // other branch, since the shift count is masked to five bits here and 1 << 32
                // would give 1.
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(12) << (int)(24u & 31))));
                ctx->SetS32(11, 1);
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(11) << (int)(ctx->GetU32(2) & 31))));
                // The raw bits read above are treated as a float without conversion.
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(3, ctx->GetS32(10) + 63);
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = CvtSW((int)ctx->GetFpuBits(2));
                ctx->SetS32(7, ctx->GetS32(10) + 32);
                ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(3)) >> 5)));
                ctx->SetU64(8, ctx->GetU64(7) & 31);
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
                ctx->SetS32(6, ctx->GetS32(7) >> 5);
                // Offset 36 receives raw * (1 / (2^n - 1)). For n = 16, that is the raw value
                // divided by 65535.
                ctx->F[1] = Div(ctx->F[1], ctx->F[2]);
                ctx->SetS32(5, ctx->GetS32(10) + 64);
                ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
                bool c111 = !(ctx->GetU64(6) == ctx->GetU64(2));
                Write32(ctx, ram, ctx->GetU32(9) + 36u, ctx->GetFpuBits(0));
                // The 32 bits at start + 163 are stored raw at offset 40.
                if (!c111) {
                    ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(6) << (int)(2u & 31))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                } else {
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                    ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                    ctx->SetU64(5, ctx->GetU64(5) & 31);
                    ctx->SetS32(6, unchecked((int)((ulong)ctx->GetU32(6) << (int)(2u & 31))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(11) << (int)(ctx->GetU32(5) & 31))));
                    ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(6))));
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(8));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(ctx->GetU32(2) & 31))));
                    ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(8) & 31))));
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                }
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // Leaves the cursor at start + 195.
                ctx->SetS32(7, ctx->GetS32(7) + 32);
                Write32(ctx, ram, ctx->GetU32(9) + 40u, ctx->GetFpuBits(0));
            } else {
                // Width 32: offset 36 gets 1.0 and offset 40 gets 0. The cursor still skips 64
                // bits, so both branches leave it at start + 195.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(7, ctx->GetS32(7) + 64);
                Write32(ctx, ram, ctx->GetU32(9) + 40u, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(9) + 36u, ctx->GetFpuBits(0));
            }
            // Reloads the three 5-bit widths from offsets 30, 32 and 31. Register 5 keeps the
            // offset-30 width shifted to the top byte for reuse as the loop's field width.
            ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(9) + 30u));
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(9) + 32u));
            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(9) + 31u));
            ctx->SetS32(5, unchecked((int)((ulong)ctx->GetU32(4) << (int)(24u & 31))));
            ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(24u & 31))));
            ctx->SetS32(4, ctx->GetS32(5) >> 24);
            ctx->SetS32(2, ctx->GetS32(2) >> 24);
            ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(3) << (int)(24u & 31))));
            ctx->SetS32(3, ctx->GetS32(3) >> 24);
            // Register 2 becomes the sum of all three widths, which is the record stride. For
            // widths 10, 8 and 12 the stride is 30 bits.
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(4));
            // Offset 4 records where the record data begins, start + 195.
            Write32(ctx, ram, ctx->GetU32(9) + 4u, ctx->GetU32(7));
            ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(9) + 24u)));
            // Stores the stride as a halfword at offset 28. Only the low 16 bits are kept.
            Write16(ctx, ram, ctx->GetU32(9) + 28u, unchecked((ushort)ctx->GetU32(2)));
            // A count of zero or less skips the loop, leaving offset 16 at the zero written on the
            // next line.
            bool c112 = ctx->GetS64(3) <= 0;
            // Offset 16 is cleared before accumulation, since the loop adds into it.
            Write32(ctx, ram, ctx->GetU32(9) + 16u, ctx->GetU32(0));
            if (!c112) {
                // The stride is sign-extended from 16 bits to match the value written at offset
                // 28.
                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(16u & 31))));
                ctx->SetS32(15, ctx->GetS32(5) >> 24);
                ctx->SetS32(14, ctx->GetS32(2) >> 16);
                ctx->SetS32(24, 1);
                ctx->SetS32(2, ctx->GetS32(15) + -1);
                ctx->SetS32(13, unchecked((int)Read32(ctx, ram, ctx->GetU32(9))));
                // Register 25 holds 1 << width, used to build the single-word mask. Register 12
                // tracks the last bit of the current field and register 10 tracks the bit just
                // past it.
                ctx->SetS32(25, unchecked((int)((ulong)ctx->GetU32(24) << (int)(ctx->GetU32(15) & 31))));
                ctx->SetS32(12, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
                // Register 11 counts down the records and register 8 is the current field's start
                // bit.
                ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(16, 32);
                ctx->SetS32(10, ctx->GetS32(7) + ctx->GetS32(15));
                bool c116;
                do {
                    // A zero width reads nothing and yields a value of 0.
                    bool c113 = ctx->GetU64(15) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(12)) >> 5)));
                    if (!c113) {
                        ctx->SetS32(6, ctx->GetS32(8) >> 5);
                        // Tests whether the field's first and last bits are in the same word.
                        bool c114 = !(ctx->GetU64(6) == ctx->GetU64(2));
                        ctx->SetU64(7, ctx->GetU64(8) & 31);
                        if (!c114) {
                            // Single-word mask is (1 << width) - 1. When that comes out zero, the
                            // whole word is taken instead of a masked part.
                            ctx->SetS32(5, ctx->GetS32(25) + -1);
                            bool c115 = ctx->GetU64(5) == ctx->GetU64(0);
                            if (c115) {
                                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, ctx->GetU32(13))));
                                ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(6) << (int)(2u & 31))));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                            } else {
                                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(13))));
                                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(6) << (int)(2u & 31))));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(3))));
                                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4)) >> (int)(ctx->GetU32(7) & 31))));
                                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                            }
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        } else {
                            // Spanning case: the low bits come from word[start >> 5] >> offset.
                            // The high bits are the low ((start + width) & 31) bits of the next
                            // word, shifted left by 32 - offset.
                            ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(13))));
                            ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU32(2) << (int)(2u & 31))));
                            ctx->SetS32(6, unchecked((int)((ulong)ctx->GetU32(6) << (int)(2u & 31))));
                            ctx->SetU64(3, ctx->GetU64(10) & 31);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
                            ctx->SetS32(4, unchecked((int)Read32(ctx, ram, ctx->GetU32(2))));
                            ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU32(24) << (int)(ctx->GetU32(3) & 31))));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            ctx->SetS32(5, unchecked((int)Read32(ctx, ram, ctx->GetU32(6))));
                            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(7));
                            ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU32(4) << (int)(ctx->GetU32(2) & 31))));
                            ctx->SetS32(5, unchecked((int)(((uint)ctx->GetS32(5)) >> (int)(ctx->GetU32(7) & 31))));
                            ctx->SetU64(3, ctx->GetU64(4) | ctx->GetU64(5));
                        }
                    } else {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // Each record contributes its value plus one to the total at offset 16. For
                    // values 3 and 0, the total becomes 4 + 1 = 5.
                    ctx->SetS32(2, unchecked((int)Read32(ctx, ram, ctx->GetU32(9) + 16u)));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    // All three position trackers advance by the stride, so the next record's
                    // field is read at the same relative place.
                    ctx->SetS32(12, ctx->GetS32(12) + ctx->GetS32(14));
                    ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(14));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(14));
                    // Loops until the count read from offset 24 reaches zero.
                    ctx->SetS32(11, ctx->GetS32(11) + -1);
                    c116 = !(ctx->GetU64(11) == ctx->GetU64(0));
                    Write32(ctx, ram, ctx->GetU32(9) + 16u, ctx->GetU32(2));
                } while (c116);
            }
            // The return address is set before the call, and register 4 passes the same structure
            // pointer to the callee.
            ctx->SetU64(31, 3993176ul);
            ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
            sub_003CFA38(ctx, ram);
            // Restores register 16 and the return address from the frame, then releases the 32
            // bytes.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            // Control goes back through the dispatcher to the address in register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
