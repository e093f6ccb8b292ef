/*
 * Two routines work on guest memory through MIPS-style registers held in CpuContext: register 29
 * is the stack pointer, 31 the return address, 4–7 carry arguments, 2 carries results, and adding
 * register 0 copies a value. sub_00240438 brings a list of 24-byte records, described by begin and
 * end words at its object, to a requested size. It then walks every record with helper calls.
 * sub_00240620 inserts a 4-byte word at a position in a list with begin, end and capacity-end
 * words, growing the buffer when it is full. Each routine saves the registers it uses in its own
 * stack frame, restores them, and leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the list object in a0 and passes a2 and a3 on to helpers. It asks sub_001B7348 for
        /// a target count, grows the list with sub_00240028 or trims its tail, then runs
        /// sub_001B7348 and sub_0023F580 on each remaining record.
        /// </summary>
        public static void sub_00240438(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry handled, the body is skipped, so no frame is
            // built and no register is changed.
            if (RuntimeDispatcher.CheckEntry(0x240438u, ctx, ram)) return;
            // 0xFFFFFF50 is −176, which opens a 0xB0-byte frame; the same amount is added back
            // just before returning.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF50));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(16));
            ctx->SetS32(5, ctx->GetS32(29) + 0x30);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(18));
            // Together with the OR below, this sets s0 to 0xAAAAAAAB, the multiplier used to turn
            // byte spans into record counts.
            ctx->SetS32(16, unchecked((int)0xAAAA0000));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(19));
            // s2 keeps the list object for the whole routine, with begin at offset 0 and end at
            // offset 4; s3 and s5 keep a2 and a3 for later calls.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(21));
            ctx->SetU64(16, ctx->GetU64(16) | 0xAAABu);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(20));
            ctx->SetS32(6, 1);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(31));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4u)));
            // Byte span end − begin, turned into a count by multiplying with s0 and shifting right
            // by 3. Example: 48 bytes × 0xAAAAAAAB keeps 16 in the low 32 bits, and 16 >> 3 = 2
            // records.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            {
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                // LO and HI take the low and high halves of the 64-bit product, as a hardware
                // multiply would leave them.
                ctx->LO = unchecked((ulong)(int)product);
                ctx->HI = unchecked((ulong)(int)(product >> 32));
                ctx->SetS32(2, unchecked((int)product));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // Each call site first loads register 31 with the address that follows it. The entry
            // value was saved at sp+0x40, so it can be overwritten here.
            ctx->SetU64(31, 0x240494ul);
            // The current count goes to sp+0x30, and its address goes to sub_001B7348 in a1 with
            // a2 = 1. The word is read back afterwards as the requested count, so the call may
            // replace it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU32(2));
            sub_001B7348(ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u)));
            // The count is worked out again from fresh begin and end words rather than reused from
            // before the call.
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
            {
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(16);
                ctx->LO = unchecked((ulong)(int)product);
                ctx->HI = unchecked((ulong)(int)(product >> 32));
                ctx->SetS32(2, unchecked((int)product));
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // v1 = current − requested decides the path: negative grows the list, positive trims
            // it, zero leaves it.
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(6));
            bool branchCondition = ctx->GetS64(3) >= 0L;
            // a2 becomes requested − current, the number of records missing; sub_00240028 receives
            // it only on the grow path.
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
            if (!branchCondition)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Five words at sp+0 to sp+0x14 are zeroed, and their base goes to sub_00240028 in
                // a3. The word at sp+0 is read once the call returns.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(0));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(0));
                ctx->SetU64(31, 0x2404D8ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetU32(0));
                // Arguments are a0 = list object, a1 = current end and a2 = number of records
                // missing.
                sub_00240028(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0u)));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                bool branchCondition2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!branchCondition2)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 0x58);
                    while (true)
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 0x58);
                    }
                }

                // If the word left at sp+0 is nonzero, it is passed to sub_003C0540; either way s0
                // is then reloaded with begin.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                }
                else
                {
                    ctx->SetU64(31, 0x24051Cul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                }
            }
            else
            {
                // Trim path. When current equals requested, nothing is removed and control goes
                // straight on to the walk.
                bool branchCondition3 = ctx->GetS64(3) <= 0L;
                ctx->SetS32(2, 24);
                if (!branchCondition3)
                {
                    {
                        // Excess × 24 gives the bytes to drop, and the new end is end minus that.
                        // Example: 2 excess records give 48, so a0 = end − 48.
                        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)product);
                        ctx->HI = unchecked((ulong)(int)(product >> 32));
                        ctx->SetS32(2, unchecked((int)product));
                    }
                    ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(2));
                    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(17)) ? 1UL : 0UL);
                    bool branchCondition4 = ctx->GetU64(2) == ctx->GetU64(0);
                    // s4 keeps the number of bytes dropped, later subtracted from the stored end.
                    // s1 marks the old end for the loop below.
                    ctx->SetS32(20, ctx->GetS32(17) - ctx->GetS32(4));
                    if (!branchCondition4)
                    {
                        // Each dropped record is visited at a 24-byte stride. s0 keeps the next
                        // record's address because a0 is reused for the record's first word, which
                        // is passed to sub_003C0540 when it is nonzero.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        while (true)
                        {
                            ctx->SetS32(16, ctx->GetS32(4) + 0x18);
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u)));
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                            bool branchCondition5 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                            if (!branchCondition5)
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 0x58);
                                while (true)
                                {
                                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(3, ctx->GetS32(3) + 0x58);
                                }
                            }

                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x240588ul);
                                sub_003C0540(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            }
                            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(17)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        }
                    }

                    // The end word is lowered by s4 only after every dropped record has been
                    // visited.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4u)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x4u, ctx->GetU32(2));
                }

                // s0 starts at begin for the walk over the records that remain.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            }

            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4u)));
            // An empty list, where begin equals end, skips the walk.
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                var r16 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u);
                ctx->SetVec(16, r16);
            }
            else
            {
                // For each record, the word at +0x10 goes through sp+0x34 to sub_001B7348 (a0 =
                // s3, a2 = 1), and the value read back is stored at +0x10. Then sub_0023F580 gets
                // a0 = record, a1 = its first word, a2 = s3, a3 = s5.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10u)));
                while (true)
                {
                    ctx->SetS32(5, ctx->GetS32(29) + 0x34);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x2405CCul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34u, ctx->GetU32(2));
                    sub_001B7348(ctx, ram);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34u)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10u, ctx->GetU32(2));
                    ctx->SetU64(31, 0x2405E8ul);
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_0023F580(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 0x18);
                    // End is read again from memory on every pass, and the walk stops when s0,
                    // stepping by 0x18, equals it.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4u)));
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10u)));
                }
                {
                    // s0 is restored on both paths, since the walk uses it as its cursor.
                    var r16 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u);
                    ctx->SetVec(16, r16);
                }
            }

            {
                // s1–s5 are restored from the 128-bit slots written on entry.
                var r17 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u);
                ctx->SetVec(17, r17);
            }
            {
                var r18 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u);
                ctx->SetVec(18, r18);
            }
            {
                var r19 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u);
                ctx->SetVec(19, r19);
            }
            {
                var r20 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u);
                ctx->SetVec(20, r20);
            }
            {
                var r21 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u);
                ctx->SetVec(21, r21);
            }
            // The saved return address is reloaded, the frame is released, and control passes to
            // that address through the dispatcher.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetS32(29, ctx->GetS32(29) + 0xB0);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Arguments are a0 = list object (begin at +0, end at +4, capacity end at +8), a1 = insert
        /// position and a2 = pointer to the word to insert. When capacity remains, the words are
        /// shifted in place; otherwise a new buffer of double size is built.
        /// </summary>
        public static void sub_00240620(CpuContext* ctx, byte* ram)
        {
            // As in the other routine, a handled entry skips the body.
            if (RuntimeDispatcher.CheckEntry(0x240620u, ctx, ram)) return;
            // 0xFFFFFF90 is −112, a 0x70-byte frame. Callee-saved registers go at 0x10 to 0x60,
            // and the return address at 0.
            ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF90));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
            // s1, s2 and s3 keep the three arguments across the calls below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u)));
            // End equal to capacity end means there is no spare slot, so the growth path runs.
            bool branchCondition = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            if (!branchCondition)
            {
                // If the value pointer lies inside [position, end), it will be moved one word up
                // by the shift, so s0 becomes s3 + 4. Example: position 0x1008, end 0x1010, s3
                // 0x100C gives s0 = 0x1010; s3 0x1004 leaves s0 = 0x1004.
                ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(18)) ? 1UL : 0UL);
                bool branchCondition2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                if (!branchCondition2)
                {
                    ctx->SetU64(2, (ctx->GetU64(19) < ctx->GetU64(3)) ? 1UL : 0UL);
                    ctx->SetS32(16, ctx->GetS32(19) + 0x4);
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(19));
                    }
                }

                // The last word is copied into the free slot at end before anything else moves.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0u, ctx->GetU32(2));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)));
                // a2 = (end − 4) − position and a0 = end − a2 = position + 4, with a1 = position.
                // Example: end 0x1010 and position 0x1008 give a2 = 4 and a0 = 0x100C.
                ctx->SetS32(6, ctx->GetS32(4) + unchecked((int)0xFFFFFFFC));
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
                ctx->SetU64(31, 0x240690ul);
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
                sub_0047C384(ctx, ram);
                // The value is read through the adjusted pointer s0 and stored at the position.
                // End then grows by 4.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x0u, ctx->GetU32(3));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)));
                ctx->SetS32(2, ctx->GetS32(2) + 0x4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(2));
            }
            else
            {
                // Count = (end − begin) >> 2. The new count is 1 when the list is empty and twice
                // the count otherwise. Example: 3 words give 6, which is 24 bytes.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u)));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(2) << 1)));
                if (ctx->GetU64(2) != 0UL)
                {
                    ctx->SetU64(4, ctx->GetU64(3));
                }

                // The doubled count is zero only when it wraps in 32 bits. Then nothing is
                // allocated, and s4 and s5 stay 0.
                bool branchCondition3 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(4) << 2)));
                if (!branchCondition3)
                {
                    // sub_003C0748 gets a0 = new byte size, two fixed addresses in a1 and t0, zero
                    // in a2 and a3, and 0xD1 in t1. Its result in register 2 becomes the new
                    // buffer s4, and s5 keeps the byte size.
                    ctx->SetS32(5, 0x4C0000);
                    ctx->SetS32(8, 0x4C0000);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xFFFF8A70));
                    ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xFFFF8A78));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 0xD1);
                    ctx->SetU64(31, 0x2406F0ul);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                }

                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u)));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // s0 = position − begin, the prefix length. sub_00463750 gets a0 = new buffer, a1
                // = begin and a2 = that length.
                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
                ctx->SetU64(31, 0x240714ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                // Unlike the in-place path, the value is read through the unadjusted pointer s3.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0u)));
                // The register 2 value left by sub_00463750 plus the prefix length gives the slot
                // that receives the value. The second call starts one word past it.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(4, ctx->GetS32(2) + 0x4);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0u, ctx->GetU32(3));
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)));
                // s0 = end − position, the suffix length, which goes to the second sub_00463750
                // call.
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
                ctx->SetU64(31, 0x240738ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u)));
                // Register 2 after that call, plus the suffix length, becomes the new end word.
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u)));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u)));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 0x4);
                    while (true)
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 0x4);
                    }

                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0u)));
                }
                // A nonzero old begin is passed to sub_003C0540 once both parts have been handled.
                bool branchCondition4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                if (!branchCondition4)
                {
                    ctx->SetU64(31, 0x240784ul);
                    sub_003C0540(ctx, ram);
                    // Capacity end = s4 + s5 is computed again after the call, because the call
                    // can change register 2.
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
                }

                // The new end, capacity end and begin are stored last, so the object keeps its old
                // words until both sub_00463750 calls are done.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0u, ctx->GetU32(20));
            }

            {
                // Every callee-saved register and the return address come back from the frame,
                // which is then released before leaving through the dispatcher.
                var r16 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u);
                ctx->SetVec(16, r16);
            }
            {
                var r17 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u);
                ctx->SetVec(17, r17);
            }
            {
                var r18 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u);
                ctx->SetVec(18, r18);
            }
            {
                var r19 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u);
                ctx->SetVec(19, r19);
            }
            {
                var r20 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u);
                ctx->SetVec(20, r20);
            }
            {
                var r21 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u);
                ctx->SetVec(21, r21);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x70);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
