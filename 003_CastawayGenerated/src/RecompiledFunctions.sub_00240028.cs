/*
 * Inserts n copies of one 24-byte element into a growable array at position a1, with n in a2 and a
 * pointer to the source element in a3. The array header, passed in a0, holds the begin, end and
 * capacity-end pointers at offsets 0, 4 and 8. When the spare capacity (capacity-end minus end,
 * counted in elements) is at least n, the source is first copied into a stack temporary and
 * existing elements are shifted inside the current buffer. Otherwise a new buffer is obtained
 * through sub_003C0748, the contents are rebuilt there and the old storage is released through
 * sub_003C0540. Elements are constructed through sub_0024C3C8 (destination in a0, source in a1)
 * and assigned through sub_0023FCE8 plus a direct copy of their words at +16 and +20. Every path
 * ends in one shared epilogue that restores s0–s7, fp and ra from the 208-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated {
    /// <summary>
    /// Auto-generated MIPS recompiled functions.
    /// </summary>
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Recompiled function at 0x00240028.
        /// Static frame: 208 bytes.
        /// </summary>
        public static unsafe void sub_00240028(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports that it handled this entry, the method returns at once,
            // before the stack pointer or any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x00240028u, ctx, ram)) return;

            // Register 29 is the MIPS stack pointer. The frame holds the temporary element at
            // sp+0..23, the new capacity at sp+32, ra at sp+48 and the callee-saved registers from
            // sp+64 to sp+192, and these offsets must match the restores at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
            // s0 is built as a 32-bit constant in two halves, the upper half here and the low 16
            // bits ORed in below, and is used as a multiplier that turns byte spans into element
            // counts.
            ctx->SetS32(16, -1431699456);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
            // Register 0 always reads zero, so adding it is a plain move. s3 keeps the header
            // pointer, s4 the count n, s5 the insert position and fp the source pointer across the
            // calls.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
            ctx->SetU64(16, ctx->GetU64(16) | 43691ul);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            // The spare capacity in bytes is capacity-end (+8) minus end (+4). v1 keeps the end
            // pointer because the reallocation branch reuses it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            {
                // The low 32 bits of the product, shifted right by 3, give the element count for a
                // span that is a multiple of 24. For 48 bytes the low word is 16, and 16 >> 3 = 2.
                // HI and LO are set the way a MIPS multiply leaves them.
                long product_1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                ctx->LO = (ulong)(int)product_1;
                ctx->HI = (ulong)(int)(product_1 >> 32);
                ctx->SetS32(2, (int)product_1);
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // This is an unsigned test: v0 becomes 1 when there are fewer spare elements than n,
            // which selects the reallocation branch in the else part below.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(20) ? 1 : 0));
            ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                // With n zero nothing is inserted, so only s0 is reloaded here and the shared
                // epilogue restores the rest.
                if (ctx->GetU64(20) == ctx->GetU64(0)) {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                } else {
                    // Before each call, ra is set to that call site's return address. Here sp is
                    // the destination, so sub_0024C3C8 builds a copy of the source element in the
                    // frame, and later steps read from this copy rather than through fp.
                    ctx->SetU64(31, 2359448ul);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0024C3C8(ctx, ram);
                    // s2 holds the current end, and s6 becomes the number of elements from the
                    // insert position to the end, found with the same multiply-and-shift.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(21));
                    {
                        long product_9 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                        ctx->LO = (ulong)(int)product_9;
                        ctx->HI = (ulong)(int)(product_9 >> 32);
                        ctx->SetS32(2, (int)product_9);
                    }
                    ctx->SetS32(22, ctx->GetS32(2) >> 3);
                    // The unsigned test n < (elements after the position) chooses between the two
                    // in-place strategies, and v0 is preloaded with the stride 24.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(20) < ctx->GetU64(22) ? 1 : 0));
                    ctx->SetS32(2, 24);
                    if (ctx->GetU64(3) != ctx->GetU64(0)) {
                        // When n is smaller, the last n elements are first copy-constructed past
                        // the end. With end at E and n = 2, the sources start at E-48 and the
                        // destinations at E, and copying stops when the source reaches the old
                        // end.
                        ctx->SetU64(22, ctx->GetU64(18) + ctx->GetU64(0));
                        {
                            long product_10 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)product_10;
                            ctx->HI = (ulong)(int)(product_10 >> 32);
                            ctx->SetS32(2, (int)product_10);
                        }
                        ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        if (ctx->GetU64(16) != ctx->GetU64(18)) {
                            do {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 2359508ul);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0024C3C8(ctx, ram);
                                ctx->SetS32(16, ctx->GetS32(16) + 24);
                                ctx->SetS32(17, ctx->GetS32(17) + 24);
                            } while (!(ctx->GetU64(16) == ctx->GetU64(22)));
                        }
                        // end advances by n*24 and is stored before the remaining shifts, so the
                        // header already covers the newly built tail.
                        ctx->SetS32(2, 24);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        {
                            long product_11 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)product_11;
                            ctx->HI = (ulong)(int)(product_11 >> 32);
                            ctx->SetS32(2, (int)product_11);
                        }
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(3));
                        // This walks backwards from the old end and from the old end minus n*24,
                        // assigning each element into the slot n places higher until the source
                        // reaches the insert position. Because the destinations lie above the
                        // sources, going backwards reads each element before it is overwritten.
                        if (ctx->GetU64(16) != ctx->GetU64(21)) {
                            do {
                                ctx->SetS32(17, ctx->GetS32(17) + -24);
                                ctx->SetS32(16, ctx->GetS32(16) + -24);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 2359572ul);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0023FCE8(ctx, ram);
                                // After sub_0023FCE8, the words at +16 and +20 are copied straight
                                // from the source element to the destination element.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(2));
                            } while (!(ctx->GetU64(16) == ctx->GetU64(21)));
                        }
                        // The n slots starting at the insert position are assigned from the stack
                        // temporary (s1 = sp), stopping at position + n*24.
                        ctx->SetS32(2, 24);
                        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                        {
                            long product_12 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)product_12;
                            ctx->HI = (ulong)(int)(product_12 >> 32);
                            ctx->SetS32(3, (int)product_12);
                        }
                        ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(21));
                        ctx->SetU64(16, ctx->GetU64(21));
                        if (ctx->GetU64(21) != ctx->GetU64(18)) {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            do {
                                ctx->SetU64(31, 2359632ul);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0023FCE8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                                ctx->SetS32(16, ctx->GetS32(16) + 24);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
                        }
                    } else {
                        // When n is at least the elements after the position, s0 and s7 get n
                        // minus that count. For n = 5 with 2 elements after, 3 copies of the
                        // temporary are built at the end and end moves by 72. The 2 old trailing
                        // elements are then copy-constructed after those and end moves by another
                        // 48. Finally the 2 original slots are assigned from the temporary.
                        ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(22));
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
                        // When n equals the elements after the position, s7 is zero and no copies
                        // of the temporary are built past the end.
                        if (ctx->GetU64(23) != ctx->GetU64(0)) {
                            do {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 2359700ul);
                                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                sub_0024C3C8(ctx, ram);
                                ctx->SetS32(16, ctx->GetS32(16) + -1);
                                ctx->SetS32(17, ctx->GetS32(17) + 24);
                            } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                        }
                        ctx->SetS32(3, 24);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        {
                            long product_13 = (long)ctx->GetS32(23) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product_13;
                            ctx->HI = (ulong)(int)(product_13 >> 32);
                            ctx->SetS32(3, (int)product_13);
                        }
                        // s4 keeps the old end as the stop point, and s1 starts at the already
                        // advanced end, for copying the range [position, old end) forward.
                        ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                        if (ctx->GetU64(21) != ctx->GetU64(18)) {
                            do {
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 2359764ul);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0024C3C8(ctx, ram);
                                ctx->SetS32(16, ctx->GetS32(16) + 24);
                                ctx->SetS32(17, ctx->GetS32(17) + 24);
                            } while (!(ctx->GetU64(16) == ctx->GetU64(20)));
                        }
                        ctx->SetS32(2, 24);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        {
                            long product_14 = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)product_14;
                            ctx->HI = (ulong)(int)(product_14 >> 32);
                            ctx->SetS32(2, (int)product_14);
                        }
                        // The original slots [position, old end) are assigned from the stack
                        // temporary, so every inserted slot holds the source value.
                        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(3));
                        if (ctx->GetU64(21) != ctx->GetU64(18)) {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            do {
                                ctx->SetU64(31, 2359824ul);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0023FCE8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                                ctx->SetS32(16, ctx->GetS32(16) + 24);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
                        }
                    }
                    // The temporary is torn down here. v1 and a1 are its words at +0 and +4; v1 is
                    // stepped in 88-byte increments until it is no longer below a1, and then the
                    // word at +0 is passed to sub_003C0540 when it is non-zero.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        do {
                            ctx->SetS32(3, ctx->GetS32(3) + 88);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                    if (ctx->GetU64(4) != ctx->GetU64(0)) {
                        ctx->SetU64(31, 2359924ul);
                        sub_003C0540(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                    }
                }
            } else {
                // The reallocation path starts here. The current size in elements is (end −
                // begin)/24, and v1 still holds end from the start of the method.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                {
                    long product_15 = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                    ctx->LO = (ulong)(int)product_15;
                    ctx->HI = (ulong)(int)(product_15 >> 32);
                    ctx->SetS32(2, (int)product_15);
                }
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                // The new capacity is max(size == 0 ? 1 : 2*size, size + n), compared unsigned.
                // For size 3 and n 2, the choice between 6 and 5 gives 6. For size 3 and n 10, the
                // choice between 6 and 13 gives 13. For size 0 and n 4, the choice between 1 and 4
                // gives 4.
                ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(20));
                if (ctx->GetU64(2) != 0ul) {
                    ctx->SetU64(4, ctx->GetU64(5));
                }
                ctx->SetU64(3, (ulong)(ctx->GetU64(6) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(3) == 0ul) {
                    ctx->SetU64(4, ctx->GetU64(6));
                }
                // The capacity is kept at sp+32 because it is needed again after the calls, to
                // compute capacity-end.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                // With a non-zero capacity, sub_003C0748 receives the byte size cap*24 in a0,
                // zeros in a2 and a3, and the constants given in registers 5, 8 and 9. Its v0
                // result becomes the new buffer in s7.
                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    ctx->SetS32(4, 24);
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(8, 4980736);
                    {
                        // Only HI and LO are written here, and a0 reads LO below, as a MIPS mflo
                        // would.
                        long product_17 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)product_17;
                        ctx->HI = (ulong)(int)(product_17 >> 32);
                    }
                    ctx->SetS32(5, ctx->GetS32(5) + -30096);
                    ctx->SetS32(8, ctx->GetS32(8) + -30088);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->LO);
                    ctx->SetU64(31, 2360028ul);
                    ctx->SetS32(9, 209);
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                } else {
                    // A zero capacity leaves the new buffer pointer in s7 as zero.
                    ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // The old elements [begin, position) are copy-constructed front to back into the
                // new buffer, and s6 ends up at the first destination slot after them.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(23) + ctx->GetU64(0));
                if (ctx->GetU64(16) != ctx->GetU64(21)) {
                    do {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2360068ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0024C3C8(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 24);
                        ctx->SetS32(17, ctx->GetS32(17) + 24);
                    } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
                }
                ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
                // n copies of the element at fp are built in place, with s1 counting down from n
                // to zero.
                ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                if (ctx->GetU64(20) != ctx->GetU64(0)) {
                    do {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2360108ul);
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        sub_0024C3C8(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        ctx->SetS32(16, ctx->GetS32(16) + 24);
                    } while (!(ctx->GetU64(17) == ctx->GetU64(0)));
                }
                ctx->SetS32(2, 24);
                // The old elements [position, end) are copied after the n new ones, starting at s6
                // + n*24, and s2 then holds the new end.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                {
                    long product_18 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product_18;
                    ctx->HI = (ulong)(int)(product_18 >> 32);
                    ctx->SetS32(3, (int)product_18);
                }
                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(22));
                if (ctx->GetU64(16) != ctx->GetU64(18)) {
                    do {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2360156ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0024C3C8(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 24);
                        ctx->SetS32(17, ctx->GetS32(17) + 24);
                    } while (!(ctx->GetU64(16) == ctx->GetU64(18)));
                }
                ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                // Each old element from begin to end is torn down. Its words at +0 and +4 bound an
                // 88-byte stepping walk, and its word at +0 is passed to sub_003C0540 when
                // non-zero. s0 holds the next element's address because a0 is reused for the call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    while (true) {
                        ctx->SetS32(16, ctx->GetS32(4) + 24);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            do {
                                ctx->SetS32(3, ctx->GetS32(3) + 88);
                                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        } else {
                            ctx->SetU64(31, 2360264ul);
                            sub_003C0540(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(17) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                }
                // a0 holds the old begin here whether or not the teardown loop ran, and a non-zero
                // old buffer is released before the header is rewritten.
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(18));
                } else {
                    ctx->SetU64(31, 2360300ul);
                    sub_003C0540(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(18));
                }
                // The header is rewritten with begin set to the new buffer, end set to s2 and
                // capacity-end set to the new buffer + cap*24. For example, cap 6 puts
                // capacity-end 144 bytes past begin.
                ctx->SetS32(2, 24);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(23));
                {
                    long product_19 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product_19;
                    ctx->HI = (ulong)(int)(product_19 >> 32);
                    ctx->SetS32(3, (int)product_19);
                }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(23));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            }
            // The shared epilogue restores the callee-saved registers and ra from the prologue's
            // offsets, pops the 208-byte frame and passes ra to RuntimeDispatcher.OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
