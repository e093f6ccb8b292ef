/*
 * Inserts r17 copies of a 12-byte element, read from the address in r7, at the address in r5, into
 * an array described by three words at the address in r4: start at +0, end at +4 and capacity
 * limit at +8. Each element is moved as an 8-byte unaligned load/store pair plus a word at +8.
 * When the free room after the end is smaller than the count, the code gets a new buffer from
 * sub_003C0748, copies the prefix, the new copies and the suffix into it, passes the old start to
 * sub_003C0540, and rewrites all three header words. Otherwise it works in place along one of two
 * paths, chosen by whether the count is below the number of elements after the insert point. The
 * saved registers r16–r21 and ra live in the 128-byte frame, and the element is staged at sp+0..11
 * for the in-place paths.
 */
#pragma warning disable CS0162 // unreachable code (after infinite loops)
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Entry follows the MIPS convention: r4–r7 are the arguments, r29 is the stack pointer and
        /// r31 holds the return address, which OnReturn consumes at the end.
        /// </summary>
        public static void sub_001D28F8(CpuContext* ctx, byte* ram)
        {
            // A true result from the dispatcher means this entry was handled elsewhere, so nothing
            // here runs, not even the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x001D28F8u, ctx, ram)) return;
            // The frame is 128 bytes. Offsets 32–127 hold five 128-bit saves, offset 16 holds ra,
            // and offsets 0–11 receive the staged element copy.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
            ctx->SetS32(3, unchecked((int)0xAAAA0000u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            ctx->SetU64(3, ctx->GetU64(3) | 43691u);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            // r16 keeps the header address, r17 the count and r18 the insert address for the whole
            // function, which is why they were saved above.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // r8 holds the old end and r2 the capacity limit. Their difference is the free byte
            // span after the end.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(8)));
            // Each span-to-count step keeps only the low 32 bits of the signed product, mirrored
            // into LO and HI, and then shifts it right arithmetically by 2.
            long mult_1 = (long)ctx->GetS32(2) * ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult_1;
            ctx->HI = (ulong)(int)(mult_1 >> 32);
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // The comparison is unsigned. When the free count is less than the requested count,
            // control goes to the reallocation path at L_001d2b1c.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(17) ? 1 : 0));
            bool r_bne_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            if (r_bne_2)
            {
                goto L_001d2b1c;
            }
            // With room available and a count of zero, nothing changes, and control jumps straight
            // to the register restore.
            bool r_beq_3 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetS32(8) - ctx->GetS32(18)));
            if (r_beq_3)
            {
                goto L_001d2c08;
            }
            // The element at r7 is copied to sp+0..11 before any array memory moves. Later fills
            // then read a stable copy, even if r7 points into the array being shifted.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(20));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            long mult_4 = (long)ctx->GetS32(2) * ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult_4;
            ctx->HI = (ulong)(int)(mult_4 >> 32);
            ctx->SetS32(2, (int)ctx->LO);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
            // r6 is the number of elements after the insert point. It decides which in-place path
            // is taken and is reused as a multiplier at L_001d2cc8.
            ctx->SetS32(6, ctx->GetS32(2) >> 2);
            // r3 is 1 only when the count is strictly smaller than the tail length. If the count
            // equals the tail, the code takes the L_001d2be0 path.
            ctx->SetU64(3, (ulong)(ctx->GetU64(17) < ctx->GetU64(6) ? 1 : 0));
            bool r_beq_5 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 12);
            if (r_beq_5)
            {
                goto L_001d2be0;
            }
            // r2 becomes old end minus count*12, the first of the last `count` elements, which
            // must be copied past the end into unused room.
            long mult_6 = (long)ctx->GetS32(17) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_6;
            ctx->HI = (ulong)(int)(mult_6 >> 32);
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetS32(2, (int)(ctx->GetS32(8) - ctx->GetS32(2)));
            bool r_beq_7 = ctx->GetU64(2) == ctx->GetU64(8);
            ctx->SetU64(3, (ulong)ctx->GetU64(8) + ctx->GetU64(0));
            if (r_beq_7)
            {
                goto L_001d2b80;
            }
            ctx->SetU64(4, (ulong)ctx->GetU64(8) + ctx->GetU64(0));
            bool r_bne_8;
            // This loop copies those last elements forward by count*12 bytes, starting at the old
            // end and stopping when the source reaches the old end. For example, with count 2 and
            // end 0x1000, it copies 0xFE8..0xFFF to 0x1000..0x1017.
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(10));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 12));
                r_bne_8 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 12));
            } while (r_bne_8);
            // The end word is advanced by count*12 before the remaining tail is shifted, since
            // that part of the array is already filled.
            L_001d2b80:;
            ctx->SetS32(2, 12);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            long mult_9 = (long)ctx->GetS32(17) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_9;
            ctx->HI = (ulong)(int)(mult_9 >> 32);
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetU64(4, (ulong)ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(2, (int)(ctx->GetS32(8) - ctx->GetS32(2)));
            // If nothing lies between the insert address and old end minus count*12, the backward
            // shift is skipped.
            bool r_beq_10 = ctx->GetU64(2) == ctx->GetU64(18);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            if (r_beq_10)
            {
                goto L_001d2bc4;
            }
            bool r_bne_11;
            // This copies backward, pre-decrementing both cursors by 12. Source and destination
            // overlap here, and copying in ascending order would overwrite elements before they
            // were read.
            do
            {
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -12));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -12));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                r_bne_11 = !(ctx->GetU64(2) == ctx->GetU64(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(7));
            } while (r_bne_11);
            L_001d2bc4:;
            // This fill writes the staged copy at sp into count slots starting at the insert
            // address. The source r5 never advances, so one element is repeated.
            ctx->SetS32(2, 12);
            ctx->SetU64(5, (ulong)ctx->GetU64(29) + ctx->GetU64(0));
            long mult_12 = (long)ctx->GetS32(17) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_12;
            ctx->HI = (ulong)(int)(mult_12 >> 32);
            ctx->SetS32(3, (int)ctx->LO);
            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(18)));
            bool r_beq_13 = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetU64(4, (ulong)ctx->GetU64(18) + ctx->GetU64(0));
            if (r_beq_13)
            {
                goto L_001d2c08;
            }
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(7));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
            } while (!(ctx->GetU64(4) == ctx->GetU64(2)));
            // The branch is always taken. The r16 reload beside it replaces the one at L_001d2c08,
            // which this jump skips.
            int r_bne_14 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (r_bne_14 != 0)
            {
                goto L_001d2d98;
            }
            // This path runs when the count is at least the tail length. First, count minus tail
            // copies of the staged element go directly at the old end.
            L_001d2be0:;
            ctx->SetS32(2, (int)(ctx->GetS32(17) - ctx->GetS32(6)));
            ctx->SetU64(4, (ulong)ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, (ulong)ctx->GetU64(2) + ctx->GetU64(0));
            bool r_beq_15 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(3, (ulong)ctx->GetU64(8) + ctx->GetU64(0));
            if (r_beq_15)
            {
                goto L_001d2c84;
            }
            bool r_bne_16;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(4));
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(11));
                r_bne_16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 12));
            } while (r_bne_16);
            // The end word read back here is still the old end, since this path has not written it
            // yet. It grows by (count − tail)*12. With count 5 and tail 2, that is 36 bytes.
            L_001d2c84:;
            ctx->SetS32(2, 12);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            long mult_17 = (long)ctx->GetS32(5) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_17;
            ctx->HI = (ulong)(int)(mult_17 >> 32);
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetU64(4, (ulong)ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetU64(5, (ulong)ctx->GetU64(3) + ctx->GetU64(0));
            // The tail, from the insert address to the old end, is then copied after the fill just
            // written. r5 continues from where the fill loop stopped.
            bool r_beq_18 = ctx->GetU64(18) == ctx->GetU64(8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            if (r_beq_18)
            {
                goto L_001d2cc8;
            }
            ctx->SetU64(2, (ulong)ctx->GetU64(8) + ctx->GetU64(0));
            bool r_bne_19;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(4));
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(11));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
                r_bne_19 = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 12));
            } while (r_bne_19);
            L_001d2cc8:;
            ctx->SetS32(2, 12);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            long mult_20 = (long)ctx->GetS32(6) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_20;
            ctx->HI = (ulong)(int)(mult_20 >> 32);
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetU64(5, (ulong)ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(4, (ulong)ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            // An empty tail means there are no old slots to overwrite, so the function returns.
            bool r_beq_21 = ctx->GetU64(18) == ctx->GetU64(8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            if (r_beq_21)
            {
                goto L_001d2c08;
            }
            // The tail's old slots, from the insert address to the old end, are overwritten with
            // the staged element.
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5));
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(10));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
            } while (!(ctx->GetU64(4) == ctx->GetU64(8)));
            int r_bne_22 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (r_bne_22 != 0)
            {
                goto L_001d2d98;
            }
            // This is the reallocation path. r2 becomes the current element count, computed from
            // start to old end with the same scaling as above.
            L_001d2b1c:;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)(ctx->GetS32(8) - ctx->GetS32(2)));
            long mult_23 = (long)ctx->GetS32(2) * ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult_23;
            ctx->HI = (ulong)(int)(mult_23 >> 32);
            ctx->SetS32(2, (int)ctx->LO);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(5, (int)((uint)ctx->GetU32(2) << 1));
            ctx->SetS32(6, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
            if (ctx->GetU64(2) != 0ul)
            {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            // r21 is the new capacity: the larger of r4 and size+count. For example, with size 3
            // and count 10, r4 is 6 and r21 is 13. With size 3 and count 1, r4 is 6 and r21 is 6.
            ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetU64(21, (ulong)ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(21, (ulong)ctx->GetU64(6));
            }
            // A zero capacity skips the call, and r19 is set to 0 as the new start instead.
            bool r_beq_24 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(4, 12);
            if (r_beq_24)
            {
                goto L_001d2d50;
            }
            // r4 carries capacity*12 bytes. r5, r8, r6, r7 and r9 are fixed arguments passed as
            // they stand to sub_003C0748.
            ctx->SetS32(5, (int)0x004B0000u);
            long mult_25 = (long)ctx->GetS32(21) * ctx->GetS32(4);
            ctx->LO = (ulong)(int)mult_25;
            ctx->HI = (ulong)(int)(mult_25 >> 32);
            ctx->SetS32(8, (int)0x004B0000u);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 19088));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + 19096));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, (ulong)ctx->LO);
            // The return address is stored in r31 before each call, so that the callee's OnReturn
            // can resume at the right place.
            ctx->SetU64(31, 0x001D2B78u);
            ctx->SetS32(9, (int)0xD1u);
            sub_003C0748(ctx, ram);
            int r_bne_26 = 1;
            // r19 keeps the value returned in r2 as the new buffer's start. It becomes the
            // destination of all copies and the new header start.
            ctx->SetU64(19, (ulong)ctx->GetU64(2) + ctx->GetU64(0));
            if (r_bne_26 != 0)
            {
                goto L_001d2d58;
            }
            L_001d2d50:;
            ctx->SetU64(19, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
            L_001d2d58:;
            // The elements before the insert point are copied first, from the old start up to the
            // insert address, into the new buffer.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool r_beq_27 = ctx->GetU64(2) == ctx->GetU64(18);
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            if (r_beq_27)
            {
                goto L_001d2d88;
            }
            ctx->SetU64(4, (ulong)ctx->GetU64(18) + ctx->GetU64(0));
            bool r_bne_28;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 12));
                r_bne_28 = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 12));
            } while (r_bne_28);
            L_001d2d88:;
            // Next come count copies taken straight from r7. No staged copy is used on this path,
            // because the old buffer is left untouched while copying.
            ctx->SetU64(4, (ulong)ctx->GetU64(17) + ctx->GetU64(0));
            bool r_beq_29 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)ctx->GetU64(3) + ctx->GetU64(0));
            if (r_beq_29)
            {
                goto L_001d2db0;
            }
            bool r_bne_30;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(20) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(20));
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(10));
                r_bne_30 = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 12));
            } while (r_bne_30);
            // r3 still holds the cursor after the prefix, so r2 = r3 + count*12 is where the
            // suffix begins.
            L_001d2db0:;
            ctx->SetS32(2, 12);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            long mult_31 = (long)ctx->GetS32(17) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_31;
            ctx->HI = (ulong)(int)(mult_31 >> 32);
            ctx->SetS32(6, (int)ctx->LO);
            ctx->SetU64(5, (ulong)ctx->GetU64(18) + ctx->GetU64(0));
            bool r_beq_32 = ctx->GetU64(5) == ctx->GetU64(4);
            // The suffix, from the insert address to the old end, follows. r2 ends as the new end.
            ctx->SetS32(2, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
            if (r_beq_32)
            {
                goto L_001d2de4;
            }
            ctx->SetU64(3, (ulong)ctx->GetU64(4) + ctx->GetU64(0));
            bool r_bne_33;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(8));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 12));
                r_bne_33 = !(ctx->GetU64(5) == ctx->GetU64(3));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 12));
            } while (r_bne_33);
            // r17 is reused from here on to hold the new end, since the count is no longer needed.
            L_001d2de4:;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(17, (ulong)ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
            bool r_beq_34 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)ctx->GetU64(5) + ctx->GetU64(0));
            if (r_beq_34)
            {
                goto L_001d2e1c;
            }
            // This loop only advances r5 in 12-byte steps while it is below the old end. It
            // touches no memory and changes no other register.
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 12));
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto L_001d2e1c;
                }
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 12));
            }
            // A null old start means there is no previous buffer, so sub_003C0540 is not called.
            // Otherwise the old start, still in r4, is passed to it.
            L_001d2e1c:;
            bool r_beq_35 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 12);
            if (r_beq_35)
            {
                goto L_001d2ec4;
            }
            ctx->SetU64(31, 0x001D2C70u);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 12);
            L_001d2ec4:;
            // The header is rewritten with the new end, the new start in r19, and the capacity
            // limit new start + capacity*12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
            long mult_36 = (long)ctx->GetS32(21) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_36;
            ctx->HI = (ulong)(int)(mult_36 >> 32);
            ctx->SetS32(3, (int)ctx->LO);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(19));
            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(19)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            // All paths that do not jump directly to L_001d2d98 reload r16 here.
            L_001d2c08:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            // The remaining saved registers and ra are restored from the same offsets used at
            // entry. The frame is then released and control returns through the dispatcher.
            L_001d2d98:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
#pragma warning restore CS0162
