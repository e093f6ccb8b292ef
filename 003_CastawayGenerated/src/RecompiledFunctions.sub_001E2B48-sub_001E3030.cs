/*
 * Emulated routines that mostly work on a record made of three parts: a 32-bit flag word at its
 * start, a table of 16-bit slots at offset 8, and another table at offset 20. Both tables are
 * indexed by a bit's position. Most routines take the record address in register 4 and a one-bit
 * mask, value or selector in registers 5 to 7, and return their result in register 2. Register 0
 * is read as zero throughout. The routines set, clear, test and scan flag bits, and write or read
 * the slot belonging to a bit. Each routine starts with RuntimeDispatcher.CheckEntry, and every
 * exit except the jump-table fallback in sub_001E2C90 hands register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>Static recompiled functions.</summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_00463750 with register 6 set to 56 and registers 4 and 5 as the caller left
        /// them, then returns the caller's register 4 in register 2. Register 16 holds that value
        /// across the call. Register 16 and the return address are spilled to the 32-byte frame
        /// first, because this routine reuses register 16 and the call overwrites register 31.
        /// </summary>
        public static void sub_001E2B48(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the routine leaves before any of its body runs.
            if (RuntimeDispatcher.CheckEntry(0x001E2B48, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            ctx->SetS32(6, 56);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ulong)(ctx->GetU64(31)));
            // Resume address for the call; the caller's own return address is already saved at the
            // frame base and reloaded afterwards.
            ctx->SetU64(31, 0x001E2B68);
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 when every bit of the mask in register 5 is set in the flag word, else 0.
        /// Inverting the word and masking it leaves a nonzero value for any missing bit. Example:
        /// word 0x30 with mask 0x10 gives ~0x30 &amp; 0x10 = 0, so the result is 1; mask 0x40 gives
        /// 0x40, so the result is 0.
        /// </summary>
        public static void sub_001E2B78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2B78, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            ctx->SetU64(2, (ulong)~((ctx->GetU64(0) | ctx->GetU64(2))));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(5)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 if the flag word is nonzero and 0 if it is zero. The unsigned compare against
        /// zero is true for any nonzero value, including a sign-extended negative word.
        /// </summary>
        public static void sub_001E2B90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2B90, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 0 or 1 from a check on the slot value for the lowest bit of the mask in register
        /// 5. The check only runs when every mask bit is set in the flag word. Register 31 is saved
        /// in a 16-byte frame because the lookup call overwrites it.
        /// </summary>
        public static void sub_001E2BA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2BA0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ulong)(ctx->GetU64(31)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(5)));
            // If any mask bit is missing from the flag word, the result is 0 and no slot is read.
            if (ctx->GetU64(2) != ctx->GetU64(5))
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(31, 0x001E2BC0);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                // Reads the offset-8 slot for the mask's lowest set bit; the record address in
                // register 4 passes through unchanged.
                sub_001E2E40(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, 2);
                // The chain compares the slot value with 2, 12, 13, 14 and 16 in turn, loading
                // register 2 with the next constant before each test. On a hit, register 4 becomes
                // 1 and the result 1 ^ 1 is 0. If nothing matches, register 4 stays 0 and the
                // result is 1. Example: slot value 13 returns 0; slot value 3 returns 1.
                var matched = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!matched)
                {
                    ctx->SetS32(2, 12);
                    matched = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 13);
                    if (!matched)
                    {
                        matched = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 14);
                        if (!matched)
                        {
                            matched = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 16);
                            if (!matched)
                            {
                                matched = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetU64(2, (ulong)(ctx->GetU64(4) ^ 1UL));
                            }
                        }
                    }
                }
                if (matched)
                {
                    ctx->SetS32(4, 1);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) ^ 1UL));
                }
            }
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same test as sub_001E2BA0 with the result reversed: 1 when all mask bits are set and the
        /// slot value for the lowest mask bit is 2, 12, 13, 14 or 16, and 0 otherwise, including
        /// when a mask bit is missing.
        /// </summary>
        public static void sub_001E2C08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2C08, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ulong)(ctx->GetU64(31)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(5)));
            if (ctx->GetU64(2) != ctx->GetU64(5))
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(31, 0x001E2C28);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_001E2E40(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, 2);
                var matched = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!matched)
                {
                    ctx->SetS32(2, 12);
                    matched = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 13);
                    if (!matched)
                    {
                        matched = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 14);
                        if (!matched)
                        {
                            matched = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 16);
                            if (!matched)
                            {
                                matched = ctx->GetU64(3) == ctx->GetU64(2);
                                // After all five compares fail, the result is register 4 itself,
                                // which is still 0.
                                ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                            }
                        }
                    }
                }
                if (matched)
                {
                    ctx->SetS32(4, 1);
                    // On any hit the result is register 4, now 1.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                }
            }
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 if the flag word has the 16 bit or the 32 bit set (mask 0x30). Those two mask
        /// values are the ones other routines here give special defaults and slots.
        /// </summary>
        public static void sub_001E2C70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2C70, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 48UL));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Reads one 16-bit entry of the offset-20 table for the mask in register 5, using register
        /// 6 as a selector that can move the index further along. The index starts at the position
        /// of the mask's lowest set bit. When the selector is below 5, a jump table chosen by it
        /// adds 0, 1 or 2 to the index.
        /// </summary>
        public static void sub_001E2C90(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2C90, ctx, ram)) return;
            // Clears the lowest set bit of a copy of the mask on each pass until the copy is zero,
            // so the loop runs once per set bit (0x14 becomes 0x10, then 0). Registers 7 and 2 are
            // both reloaded before their next use.
            var condR1 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!condR1)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(7) + -1));
                bool condR4;
                do
                {
                    ctx->SetU64(7, (ulong)(ctx->GetU64(7) & ctx->GetU64(2)));
                    condR4 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(7) + -1));
                } while (!condR4);
            }
            ctx->SetS32(2, 16);
            var condR3 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 32);
            // A zero selector gets a default that depends on the mask: 4 for mask 16, 1 for mask
            // 32; other masks keep the selector as passed. Register 8 always ends as the address
            // of the offset-20 table.
            if (condR3 && ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetS32(6, 4);
                ctx->SetS32(8, (int)(ctx->GetS32(4) + 20));
            }
            else
            {
                var condR6 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(8, (int)(ctx->GetS32(4) + 20));
                if (condR6)
                {
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(6) == 0UL)
                    {
                        ctx->SetU64(6, (ulong)(ctx->GetU64(2)));
                    }
                    ctx->SetS32(8, (int)(ctx->GetS32(4) + 20));
                }
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) ^ 1UL));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL));
            ctx->SetS32(3, 255);
            var condR5 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 records whether the selector, compared unsigned, is below 5. A selector
            // of 5 or more skips the jump table and leaves the index unadjusted.
            ctx->SetU64(4, (ulong)(ctx->GetU64(6) < 5UL ? 1 : 0));
            // Finds the lowest set bit's position by shifting the mask right and counting.
            // Register 3 starts at 255 and loses one bit per pass, which caps the count at 8.
            // Example: mask 16 shifts to 8, 4, 2, 1 and stops with index 4; mask 0 runs all eight
            // passes and yields 8.
            if (!condR5)
            {
                ctx->SetS32(5, (int)(ctx->GetS32(5) >> 1));
                while (true)
                {
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) ^ 1UL));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL));
                    // True when the shifted mask's low bit is set, which ends the count.
                    var lowBitClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(ctx->GetS32(3) >> 1));
                    if (lowBitClear || ctx->GetU64(3) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, (int)(ctx->GetS32(5) >> 1));
                }
            }
            var condR6_dup = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x004C0000);
            if (!condR6_dup)
            {
                ctx->SetS32(3, (int)(ctx->GetS32(6) << 2));
                // 0x004C0000 minus 30848 is 0x004B8780, the base of a table of 32-bit code
                // addresses read at the selector times 4.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -30848));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                var target = ctx->GetU32(4);
                // Known targets are handled in place: 0x001E2D44 adds 1 to the index, 0x001E2D4C
                // adds 2 and 0x001E2D50 adds nothing. Any other target leaves through
                // RuntimeDispatcher.JumpIndirect, and no entry is read.
                switch (target)
                {
                    case 0x001E2D44:
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                        break;
                    case 0x001E2D4C:
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 2));
                        break;
                    case 0x001E2D50:
                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            // The entry address is the table base plus twice the index, and the 16-bit value is
            // zero-extended into register 2. Example: table base 0x1000 and index 5 read address
            // 0x100A.
            ctx->SetS32(3, (int)(ctx->GetS32(7) << 1));
            ctx->SetS32(3, (int)(ctx->GetS32(8) + ctx->GetS32(3)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores the 16-bit value in register 5 into each offset-20 slot whose controlling bit is
        /// in the mask in register 6 and whose tag equals the selector in register 7, then returns
        /// the mask. Slots 0 to 3 are controlled by bits 1, 2, 4 and 8 with tag 0. Slot 4 is
        /// controlled by 16 with tag 2, slot 5 by 16 with tag 4, slot 6 by 32 with tag 1, and slot
        /// 7 by 32 with tag 3.
        /// </summary>
        public static void sub_001E2D60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2D60, ctx, ram)) return;
            ctx->SetS32(2, 16);
            var condR2 = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(2, 32);
            // Applies the same zero-selector defaults as sub_001E2C90: mask 16 gets 4, mask 32
            // gets 1.
            if (condR2 && ctx->GetU64(7) == ctx->GetU64(0))
            {
                ctx->SetS32(7, 4);
            }
            else if (ctx->GetU64(6) == ctx->GetU64(2))
            {
                ctx->SetS32(2, 1);
                if (ctx->GetU64(7) == 0UL)
                {
                    ctx->SetU64(7, (ulong)(ctx->GetU64(2)));
                }
            }
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 20));
            ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Constants for the loop. Register 25 is the shift base; registers 24, 14, 12 and 11
            // hold 16, 32, 64 and 128 to compare against; registers 15, 13 and 10, together with
            // the literal 1, are the matching tags.
            ctx->SetS32(25, 1);
            ctx->SetS32(24, 16);
            ctx->SetS32(15, 2);
            ctx->SetS32(14, 32);
            ctx->SetS32(13, 4);
            ctx->SetS32(12, 64);
            ctx->SetS32(11, 128);
            ctx->SetS32(10, 3);
            bool condR0;
            do
            {
                // Register 3 starts as 1 << slot index. For slots 4 to 7 it is replaced by the
                // controlling bit and register 8 takes that slot's tag, while slots 0 to 3 keep
                // tag 0.
                ctx->SetS32(3, (int)(ctx->GetS32(25) << (int)(ctx->GetU32(9) & 31)));
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 16L ? 1 : 0));
                var condL0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (condL0)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(24))
                    {
                        ctx->SetU64(8, (ctx->GetU64(15) + ctx->GetU64(0)));
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(14))
                    {
                        ctx->SetS32(3, 16);
                        ctx->SetU64(8, (ctx->GetU64(13) + ctx->GetU64(0)));
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(12))
                    {
                        ctx->SetS32(3, 32);
                        ctx->SetS32(8, 1);
                    }
                    else if (ctx->GetU64(3) == ctx->GetU64(11))
                    {
                        ctx->SetS32(3, 32);
                        ctx->SetU64(8, (ctx->GetU64(10) + ctx->GetU64(0)));
                    }
                }
                // A slot whose controlling bit is not in the mask is skipped whatever its tag.
                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(6)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                }
                else
                {
                    // Writes only when the tag matches. Example: mask 16 with selector 0 gets
                    // selector 4; slot 4 has tag 2 and is skipped, while slot 5 has tag 4 and
                    // receives the value at record+30.
                    if (ctx->GetU64(8) == ctx->GetU64(7))
                    {
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0, (ushort)(ctx->GetU32(5)));
                    }
                    ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                }
                // Eight slots, index 0 to 7; the slot pointer advances 2 bytes per pass and the
                // count is checked before that step.
                ctx->SetU64(2, (ulong)(ctx->GetU64(9) < 8UL ? 1 : 0));
                condR0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 2));
            } while (!condR0);
            ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the 16-bit entry of the offset-8 table for the lowest set bit of the mask in
        /// register 5, zero-extended in register 2. The position comes from right shifts, with
        /// register 6 starting at 255 as a limit, so a mask of 0 reads entry 8 at record+24.
        /// Example: mask 4 gives position 2 and reads record+12.
        /// </summary>
        public static void sub_001E2E40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2E40, ctx, ram)) return;
            // Same per-set-bit clearing loop as in sub_001C90's reader, sub_001E2C90; register 6
            // ends at 0 and is reloaded with 255 below.
            var condR1 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!condR1)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(6) + -1));
                bool condR3;
                do
                {
                    ctx->SetU64(6, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                    condR3 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(6) + -1));
                } while (!condR3);
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) ^ 1UL));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL));
            var condR0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, 255);
            if (!condR0)
            {
                ctx->SetS32(5, (int)(ctx->GetS32(5) >> 1));
                bool condR2_dup;
                do
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) ^ 1UL));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL));
                    var condR2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)(ctx->GetS32(6) >> 1));
                    if (condR2) break;
                    condR2_dup = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) >> 1));
                } while (!condR2_dup);
            }
            ctx->SetS32(3, (int)(ctx->GetS32(3) << 1));
            ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Writes the 16-bit value in register 5 into each of the six offset-8 slots whose bit is
        /// set in register 6, then returns the mask. Example: mask 0x05 writes record+8 and
        /// record+12; mask bits 64 and above are never tested.
        /// </summary>
        public static void sub_001E2EB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2EB8, ctx, ram)) return;
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(7, 1);
            bool condR0;
            do
            {
                ctx->SetS32(2, (int)(ctx->GetS32(7) << (int)(ctx->GetU32(3) & 31)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(6)));
                var condR1 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!condR1)
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0, (ushort)(ctx->GetU32(5)));
                }
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 6UL ? 1 : 0));
                condR0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 2));
            } while (!condR0);
            ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_001C1E78 with the record and the mask from register 5, then sets the mask bits
        /// in the flag word and returns the mask. For mask 16 or 32 it also zeroes the first slot
        /// of both the offset-8 and offset-20 tables. Registers 16 and 17 keep the mask and record
        /// across the call and are restored from the 48-byte frame at exit.
        /// </summary>
        public static void sub_001E2EF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2EF0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, (ulong)(ctx->GetU64(31)));
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            // Same per-set-bit clearing loop on a copy of the mask; register 3 is reloaded after
            // the call.
            var condR1 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(3, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!condR1)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                bool condR3;
                do
                {
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
                    condR3 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                } while (!condR3);
            }
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x001E2F3C);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001C1E78(ctx, ram);
            // The flag word is reloaded after the call, so any change sub_001C1E78 made to it is
            // kept, and the mask is ORed on top.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
            ctx->SetS32(2, 16);
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(16)));
            var condR2 = ctx->GetU64(16) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, (uint)(ctx->GetU32(3)));
            // Only masks 16 and 32 reach the zeroing stores; register 2 is set to the mask on
            // every path as the return value.
            var clearCounters = condR2;
            if (!condR2)
            {
                ctx->SetS32(2, 32);
                clearCounters = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            }
            if (clearCounters)
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 20, (ushort)(ctx->GetU32(0)));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 8, (ushort)(ctx->GetU32(0)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Clears the mask bits from the flag word by ANDing it with the inverted mask, then
        /// returns the new word in register 2. Example: word 0x34 with mask 0x10 stores 0x24.
        /// </summary>
        public static void sub_001E2F80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2F80, ctx, ram)) return;
            var condR1 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!condR1)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(6) + -1));
                bool condR3;
                do
                {
                    ctx->SetU64(6, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
                    condR3 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(6) + -1));
                } while (!condR3);
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            ctx->SetU64(3, (ulong)~((ctx->GetU64(0) | ctx->GetU64(5))));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, (uint)(ctx->GetU32(2)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores zero into the flag word, clearing every flag bit at once.
        /// </summary>
        public static void sub_001E2FC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2FC0, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, (uint)(ctx->GetU32(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the lowest set bit of the flag word as a one-bit mask, or 0 when the word is
        /// zero. Example: word 0x34 skips bits 1 and 2 and returns 4.
        /// </summary>
        public static void sub_001E2FC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E2FC8, ctx, ram)) return;
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            var condR2 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) & 1UL));
            // The upward scan stops only on a set bit, so checking for a zero word first is what
            // bounds it.
            if (!condR2)
            {
                var lowBitClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (lowBitClear)
                {
                    ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(5)));
                        if (ctx->GetU64(2) == ctx->GetU64(5)) break;
                        ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
                    }
                }
                var condR2_dup = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
                if (!condR2_dup)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                    bool condR0;
                    do
                    {
                        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
                        condR0 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                    } while (!condR0);
                }
                ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the next set bit of the flag word above the one-bit mask in register 5, but only
        /// if that bit is 16 or lower; otherwise it returns 0. The scan stops on a set bit or once
        /// the candidate reaches 32, and the signed compare with 31 drops 32 and anything larger.
        /// Examples with word 0x34: mask 4 returns 16; mask 16 finds 32 and returns 0; mask 0 stays
        /// 0 and returns 0.
        /// </summary>
        public static void sub_001E3030(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E3030, ctx, ram)) return;
            var condR1 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(3, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!condR1)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                bool condR3;
                do
                {
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
                    condR3 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
                } while (!condR3);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)));
            // The scan starts at the bit just above the given one, so the given bit itself is
            // never returned.
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(5)));
                if (ctx->GetU64(2) == ctx->GetU64(5)) break;
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 32L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
            }
            ctx->SetS32(3, 31);
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(5) ? 1 : 0));
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
