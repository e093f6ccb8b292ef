/*
 * Looks up a 16-bit cell value in a two-dimensional table reached through the structure in
 * register 4, for a position that sub_00248AF0 builds from the second argument into a stack slot
 * at offset 0. A position is rejected with the result 65531 in two cases: its first byte is not
 * strictly between 0 and the word at structure offset 16 minus 1, or its second byte is not
 * strictly between 0 and the word at offset 20 minus 1. An accepted position yields 0 when the
 * table pointer at offset 28 is zero or an index is out of range. When the lookup itself gives
 * 65531, a flag word from sub_001C5470 and the low bits of the second argument pick how two
 * further slots at stack offsets 80 and 96 are adjusted; those slots are then tried in that order
 * with the same checks. Each slot that was set up is passed to sub_00248BE0 with 2 before the last
 * lookup result leaves in register 2 through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Guest arguments arrive in registers 4 and 5 and the result leaves in register 2.
        /// Register 29 is the guest stack pointer, register 31 the return address, and register 0
        /// reads as zero, so adding it is a plain register move.
        /// </summary>
        public static unsafe void sub_001CA2F8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the function returns at
            // once, before any frame is built or register saved, so nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x001CA2F8u, ctx, ram)) return;
            // Reserves a 224-byte frame with the following layout. Offset 0 holds the position
            // slot and 16 the area handed to sub_001C5470. Offsets 80 and 96 hold the two fallback
            // slots, 112 the saved return address, and 128 to 223 six saved 128-bit registers.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -224));
            // Registers 16 to 21 are saved as full 128-bit values because the body reuses all of
            // them. Registers 18 and 19 are stored first since they are overwritten right after.
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(19));
            // Register 18 keeps the structure pointer and register 19 the second argument for the
            // whole function, because the argument registers are overwritten by every call below.
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(21));
            // Only 64 bits of the caller's return address are saved; it is reloaded at the end and
            // handed to OnReturn.
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetU64(31));
            // Before each call, register 31 is written with the guest address the callee returns
            // to, as a jump-and-link would do. Each value belongs to its own call site and must
            // stay paired with that call.
            ctx->SetU64(31, 1876776ul);
            // sub_00248AF0 receives the slot at offset 0 in register 4 and the untouched second
            // argument still in register 5. The bytes read next at offsets 0 and 1 come from that
            // slot.
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00248AF0(ctx, ram);

            // The first byte is sign-extended, so stored values 128 to 255 become negative and are
            // rejected exactly like 0.
            ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
            bool xAtEdgeA = ctx->GetS64(3) <= 0L;
            // Register 2 starts as 1, meaning rejected, and is cleared to 0 only when both bytes
            // pass, so any failed test leaves the 1 standing.
            ctx->SetS32(2, 1);
            if (!xAtEdgeA)
            {
                // The bound is the word at structure offset 16 minus 1. With 10 stored there, the
                // first byte must be 1 through 8; both 0 and 9 count as edges.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 16u))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                bool xNotInsideA = ctx->GetU64(2) == ctx->GetU64(0);
                // This byte load into register 2 is used only on the inside path; the else branch
                // replaces it with 1.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 1u)));
                if (!xNotInsideA)
                {
                    // Shifting left and then arithmetically right by 24 sign-extends the second
                    // byte, matching the signed read of the first.
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 24));
                    ctx->SetS32(3, ctx->GetS32(2) >> 24);
                    bool yAtEdgeA = ctx->GetS64(3) <= 0L;
                    ctx->SetS32(2, 1);
                    if (!yAtEdgeA)
                    {
                        // The second byte is bounded by the word at offset 20 minus 1 in the same
                        // way; with 6 there, only 1 through 4 pass.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 20u))));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                        bool yInsideA = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // Register 2 is cleared here and set back to 1 only when the second byte
                        // is at or past its bound. A 0 in register 2 therefore means both bytes
                        // lie strictly inside.
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!yInsideA)
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                }
                else
                {
                    // A first byte at or beyond its bound rejects the position without looking at
                    // the second byte.
                    ctx->SetS32(2, 1);
                }
            }
            // Register 4 is loaded with the slot at offset 0 before branching because both sides
            // pass it to a call.
            bool insideA = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!insideA)
            {
                ctx->SetU64(31, 1876864ul);
                // A rejected position hands the slot to sub_00248BE0 with 2 and returns 65531
                // without touching the table.
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                // ORing the constant with register 0 simply loads 65531 into register 2 as the
                // return value.
                ctx->SetU64(2, ctx->GetU64(0) | 65531ul);
            }
            else
            {
                // The word at structure offset 28 is the table pointer. When it is zero the value
                // is 0, which is not 65531, so the function returns 0 without any fallback.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                bool noTableA = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!noTableA)
                {
                    ctx->SetU64(31, 1876892ul);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    // sub_00248DB8 is called twice on the same slot: first to reject a negative
                    // result, then to compare the result with the table's bound. Register 4 is
                    // reloaded before each call because argument registers are not preserved
                    // across calls.
                    sub_00248DB8(ctx, ram);
                    bool xNegativeA = ctx->GetS64(2) < 0L;
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!xNegativeA)
                    {
                        ctx->SetU64(31, 1876908ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_00248DB8(ctx, ram);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                        // Register 3 holds the table pointer. Its word at offset 8 is the
                        // exclusive bound for the sub_00248DB8 result, so a result equal to it
                        // gives 0.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u))));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0);
                        // Any failed check here or below leaves register 2 at 0, and that 0
                        // becomes the final result.
                        bool xBeyondA = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!xBeyondA)
                        {
                            ctx->SetU64(31, 1876936ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            // The sub_00248DC0 result goes through the same two checks, against
                            // the word at table offset 4 instead.
                            sub_00248DC0(ctx, ram);
                            bool yNegativeA = ctx->GetS64(2) < 0L;
                            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!yNegativeA)
                            {
                                ctx->SetU64(31, 1876952ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                sub_00248DC0(ctx, ram);
                                // Register 17 holds the table pointer across the two calls below,
                                // since it is a callee-saved register, and its word at offset 12
                                // is needed after them.
                                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0);
                                bool yBeyondA = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!yBeyondA)
                                {
                                    ctx->SetU64(31, 1876980ul);
                                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                    sub_00248DB8(ctx, ram);
                                    // Register 16 carries the sub_00248DB8 result across the
                                    // sub_00248DC0 call that follows.
                                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 1876992ul);
                                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                                    sub_00248DC0(ctx, ram);
                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
                                    // The cell address is built in two steps. The word at table
                                    // offset 12 points to 4-byte row pointers indexed by the
                                    // sub_00248DB8 result, and each row holds 16-bit entries
                                    // indexed by the sub_00248DC0 result. For results 3 and 5 with
                                    // that array at P, the row pointer is read from P+12 and the
                                    // value from that row plus 10.
                                    ctx->SetS32(16, unchecked((int)ctx->GetU32(16) << 2));
                                    ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 1));
                                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
                                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                                    // The halfword is zero-extended, so the cell value lies in 0
                                    // to 65535.
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0u)));
                                }
                            }
                        }
                    }
                }
                // Register 16 keeps the masked value as the eventual result, and comparing it with
                // 65531 decides whether the fallback runs. Any other value, including the 0 from
                // failed checks, goes straight to the final sub_00248BE0 call.
                ctx->SetU64(16, ctx->GetU64(2) & 65535ul);
                ctx->SetU64(2, ctx->GetU64(0) | 65531ul);
                bool foundA = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                if (!foundA)
                {
                    // sub_001C5470 gets stack offset 16 in register 4, the structure in register 5
                    // and the slot at offset 0 in register 6. The word at offset 16 is tested
                    // afterwards.
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 16));
                    ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1877052ul);
                    ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_001C5470(ctx, ram);
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 80));
                    ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1877068ul);
                    // Register 21 keeps offset 80 and register 20 keeps offset 96. Both are passed
                    // to sub_00248AD0 together with the slot at offset 0 in register 5.
                    ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_00248AD0(ctx, ram);
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 96));
                    ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1877084ul);
                    ctx->SetU64(20, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_00248AD0(ctx, ram);
                    // Bit 16 of the word at offset 16 is tested first, and bit 32 only when bit 16
                    // is clear. With neither bit set, no adjustment is made and the slot at 80 is
                    // checked as it is.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u))));
                    ctx->SetU64(2, ctx->GetU64(3) & 16ul);
                    bool noFlag16 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, 16);
                    if (!noFlag16)
                    {
                        // The low four bits of the second argument's words at offsets 0 and 4
                        // choose the direction. With bit 16 set, the test is word0 & 15 < 16 -
                        // (word4 & 15). For 3 and 5 this is 3 < 11, true, so both results are
                        // decreased by 1; for 12 and 5 it is 12 < 11, false, and both are
                        // increased.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 0u))));
                        ctx->SetU64(2, ctx->GetU64(2) & 15ul);
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) - ctx->GetS32(2)));
                        ctx->SetU64(3, ctx->GetU64(3) & 15ul);
                        ctx->SetU64(3, ctx->GetS64(3) < ctx->GetS64(4) ? 1u : 0);
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            // For the slot at 80, the sub_00248DB8 result minus 1 is passed to
                            // sub_00248DE8. For the slot at 96, the sub_00248DC0 result minus 1 is
                            // passed to sub_00248DF8.
                            ctx->SetU64(31, 1877140ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                            sub_00248DB8(ctx, ram);
                            ctx->SetS32(5, unchecked(ctx->GetS32(2) + -1));
                            ctx->SetU64(31, 1877152ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                            sub_00248DE8(ctx, ram);
                            ctx->SetU64(31, 1877160ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            // Register 20 addresses the slot at 96 here, so the two slots receive
                            // different adjustments.
                            sub_00248DC0(ctx, ram);
                            ctx->SetS32(5, unchecked(ctx->GetS32(2) + -1));
                        }
                        else
                        {
                            ctx->SetU64(31, 1877176ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                            sub_00248DB8(ctx, ram);
                            ctx->SetS32(5, unchecked(ctx->GetS32(2) + 1));
                            ctx->SetU64(31, 1877244ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                            sub_00248DE8(ctx, ram);
                            ctx->SetU64(31, 1877252ul);
                            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_00248DC0(ctx, ram);
                            ctx->SetS32(5, unchecked(ctx->GetS32(2) + 1));
                        }
                        // The sub_00248DF8 call is shared by both directions; register 5 already
                        // holds the adjusted value from whichever branch ran.
                        ctx->SetU64(31, 1877264ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                        sub_00248DF8(ctx, ram);
                        // The signed first byte of the slot at 80 is loaded into register 3 for
                        // the bounds test below.
                        ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 80u))));
                    }
                    else
                    {
                        // The signed first byte of the slot at 80 is read before the bit-32 test,
                        // so it is already in register 3 when neither flag is set.
                        ctx->SetU64(2, ctx->GetU64(3) & 32ul);
                        bool noFlag32 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 80u))));
                        if (!noFlag32)
                        {
                            // With bit 32 set, the test is word0 & 15 < word4 & 15. For 2 and 7 it
                            // holds, so the slot at 80 gets its sub_00248DB8 result minus 1 and
                            // the slot at 96 its sub_00248DC0 result plus 1; otherwise the signs
                            // swap.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 4u))));
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 0u))));
                            ctx->SetU64(3, ctx->GetU64(3) & 15ul);
                            ctx->SetU64(2, ctx->GetU64(2) & 15ul);
                            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 1877232ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(5, unchecked(ctx->GetS32(2) + -1));
                                ctx->SetU64(31, 1877244ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                sub_00248DE8(ctx, ram);
                                ctx->SetU64(31, 1877252ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(5, unchecked(ctx->GetS32(2) + 1));
                                ctx->SetU64(31, 1877264ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_00248DF8(ctx, ram);
                                ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 80u))));
                            }
                            else
                            {
                                // Equal low nibbles also land here because the test is a strict
                                // less-than.
                                ctx->SetU64(31, 1877280ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(5, unchecked(ctx->GetS32(2) + 1));
                                ctx->SetU64(31, 1877292ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                                sub_00248DE8(ctx, ram);
                                ctx->SetU64(31, 1877300ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_00248DC0(ctx, ram);
                                ctx->SetS32(5, unchecked(ctx->GetS32(2) + -1));
                                ctx->SetU64(31, 1877312ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                                sub_00248DF8(ctx, ram);
                                ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 80u))));
                            }
                        }
                    }

                    // The slot at 80 goes through the same strict-interior test as the first
                    // position, using its bytes at offsets 80 and 81.
                    bool xAtEdgeB = ctx->GetS64(3) <= 0L;
                    ctx->SetS32(2, 1);
                    if (!xAtEdgeB)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 16u))));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                        bool xNotInsideB = ctx->GetU64(2) == ctx->GetU64(0);
                        // Unlike the first position, the second byte here is read signed directly,
                        // with the same effect as the shift pair used earlier.
                        ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 81u))));
                        if (!xNotInsideB)
                        {
                            bool yAtEdgeB = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(2, 1);
                            if (!yAtEdgeB)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 20u))));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                                bool yInsideB = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!yInsideB)
                                {
                                    ctx->SetS32(2, 1);
                                }
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                    // Register 4 is set to the slot at 96 before the branch. If the slot at 80 is
                    // rejected, control goes to the cleanup calls with register 16 still 65531, so
                    // 65531 is returned.
                    bool outsideB = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                    if (!outsideB)
                    {
                        // Same lookup as for the first position, with register 4 pointing at
                        // offset 80. It gives 0 when the table is missing or an index is out of
                        // range.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                        bool noTableB = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!noTableB)
                        {
                            ctx->SetU64(31, 1877404ul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 80));
                            sub_00248DB8(ctx, ram);
                            bool xNegativeB = ctx->GetS64(2) < 0L;
                            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!xNegativeB)
                            {
                                ctx->SetU64(31, 1877420ul);
                                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 80));
                                sub_00248DB8(ctx, ram);
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                                // The table pointer is reread from the structure because register
                                // 3 was overwritten by the bounds test.
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u))));
                                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0);
                                bool xBeyondB = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!xBeyondB)
                                {
                                    ctx->SetU64(31, 1877448ul);
                                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 80));
                                    sub_00248DC0(ctx, ram);
                                    bool yNegativeB = ctx->GetS64(2) < 0L;
                                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                    if (!yNegativeB)
                                    {
                                        ctx->SetU64(31, 1877464ul);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(29) + 80));
                                        sub_00248DC0(ctx, ram);
                                        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0);
                                        bool yBeyondB = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!yBeyondB)
                                        {
                                            ctx->SetU64(31, 1877492ul);
                                            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 80));
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 1877504ul);
                                            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 80));
                                            sub_00248DC0(ctx, ram);
                                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
                                            ctx->SetS32(16, unchecked((int)ctx->GetU32(16) << 2));
                                            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 1));
                                            ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
                                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0u)));
                                        }
                                    }
                                }
                            }
                        }
                        // A value other than 65531 from the slot at 80 becomes the result, and the
                        // slot at 96 is never tested.
                        ctx->SetU64(16, ctx->GetU64(2) & 65535ul);
                        ctx->SetU64(2, ctx->GetU64(0) | 65531ul);
                        bool foundB = !(ctx->GetU64(16) == ctx->GetU64(2));
                        ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                        if (!foundB)
                        {
                            // The slot at 96 is tested only when the slot at 80 also gave 65531,
                            // using its bytes at offsets 96 and 97 against the same bounds.
                            ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 96u))));
                            bool xAtEdgeC = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(2, 1);
                            if (!xAtEdgeC)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 16u))));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                                bool xNotInsideC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 97u))));
                                if (!xNotInsideC)
                                {
                                    bool yAtEdgeC = ctx->GetS64(3) <= 0L;
                                    ctx->SetS32(2, 1);
                                    if (!yAtEdgeC)
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 20u))));
                                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                                        bool yInsideC = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!yInsideC)
                                        {
                                            ctx->SetS32(2, 1);
                                        }
                                    }
                                }
                                else
                                {
                                    ctx->SetS32(2, 1);
                                }
                            }
                            // A rejected slot at 96 leaves register 16 at 65531, which is then
                            // returned.
                            bool outsideC = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            if (!outsideC)
                            {
                                // Same lookup again, this time on the slot at offset 96.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                                bool noTableC = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!noTableC)
                                {
                                    ctx->SetU64(31, 1877640ul);
                                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 96));
                                    sub_00248DB8(ctx, ram);
                                    bool xNegativeC = ctx->GetS64(2) < 0L;
                                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                    if (!xNegativeC)
                                    {
                                        ctx->SetU64(31, 1877656ul);
                                        ctx->SetS32(4, unchecked(ctx->GetS32(29) + 96));
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 8u))));
                                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1u : 0);
                                        bool xBeyondC = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                        if (!xBeyondC)
                                        {
                                            ctx->SetU64(31, 1877684ul);
                                            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 96));
                                            sub_00248DC0(ctx, ram);
                                            bool yNegativeC = ctx->GetS64(2) < 0L;
                                            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                            if (!yNegativeC)
                                            {
                                                ctx->SetU64(31, 1877700ul);
                                                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 96));
                                                sub_00248DC0(ctx, ram);
                                                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 28u))));
                                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                                                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0);
                                                bool yBeyondC = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                                if (!yBeyondC)
                                                {
                                                    ctx->SetU64(31, 1877728ul);
                                                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 96));
                                                    sub_00248DB8(ctx, ram);
                                                    ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                                    ctx->SetU64(31, 1877740ul);
                                                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 96));
                                                    sub_00248DC0(ctx, ram);
                                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
                                                    ctx->SetS32(16, unchecked((int)ctx->GetU32(16) << 2));
                                                    ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 1));
                                                    ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
                                                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0u)));
                                                }
                                            }
                                        }
                                    }
                                }
                                // Whatever the slot at 96 yields, including 0 or 65531, becomes
                                // the result with no further fallback.
                                ctx->SetU64(16, ctx->GetU64(2) & 65535ul);
                                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            }
                        }
                    }
                    // The slots at 96 and 80 are passed to sub_00248BE0 with 2 in that order.
                    // Register 4 is then set back to the slot at 0 for the shared call below.
                    ctx->SetU64(31, 1877784ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1877796ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                }
                // Both the direct path and the fallback path end here: the slot at offset 0 goes
                // to sub_00248BE0 with 2.
                ctx->SetU64(31, 1877808ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                // Register 16 survives the call as a callee-saved register and is moved into
                // register 2 as the return value.
                ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            }

            // Restores the saved registers from the offsets where they were stored. The stack
            // pointer must be restored last because every reload is relative to it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 224));
            // Control returns through the dispatcher using the reloaded return address, and the
            // result travels in register 2 rather than as a C# return value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
