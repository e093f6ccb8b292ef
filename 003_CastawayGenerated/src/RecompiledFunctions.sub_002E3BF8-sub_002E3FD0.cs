/*
 * Nine routines that work on a CPU state held in ctx (registers) and ram (memory), and most of
 * them operate on a record passed in register 4. In that record, the six 32-bit words at offset
 * 296 act as flag sets for groups 0 to 5, with bits 0 to 31 in each. sub_002E3DF0 sets or clears
 * one flag and sub_002E3E68 reads one; both return 0 for a group outside 0–5 or a bit of 32 or
 * more. sub_002E3C08 and sub_002E3C60 copy the six words to and from an object whose pointer sits
 * at 5308416 + 19760 + 504, and sub_002E3CB8 feeds those flags for groups 1 to 5 into calls on a
 * caller's buffer. Every routine takes arguments in registers 4 to 7, leaves its result in
 * register 2 and returns through RuntimeDispatcher.OnReturn with register 31.
 */
using Castaway.Core;

#pragma warning disable CS8500, CS0169, CS0649

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Stores zero at offset 292 and 1 at offset 288 of the record in register 4, then returns
        /// 1. Register 2 is set first so the second store can reuse it as the value 1.
        /// </summary>
        public static void sub_002E3BF8(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this routine's own address (3030008 is 0x2E3BF8, matching the
            // name). When it reports true, the body is skipped entirely; every routine here begins
            // this way.
            if (RuntimeDispatcher.CheckEntry(3030008, ctx, ram)) return;
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 292, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 288, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Copies six words from offset 96 of the object whose pointer is stored at 5328176 + 504
        /// into the record's flag words at offset 296, then returns 1. If that pointer is zero, it
        /// returns 0 and copies nothing.
        /// </summary>
        public static void sub_002E3C08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030024, ctx, ram)) return;
            // Builds the fixed base 5308416 + 19760 = 5328176 in two steps. Register 3 keeps the
            // base, and it is copied to register 7 so the loop can re-read the pointer.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(3, ctx->GetS32(3) + 19760);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 504));
            // The zero test is taken before register 7 is written but acted on only afterwards, so
            // register 7 holds the base on both paths.
            bool bne_taken_0 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bne_taken_0) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Register 6 walks the destination words a0+296, a0+300 and onward, while register 5
            // counts from 0.
            ctx->SetS32(6, ctx->GetS32(4) + 296);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool bne_taken_1;
            do {
                // The object pointer is re-read from base+504 on every pass instead of being kept
                // in a register.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 504));
                // The word offset is index times 4. For index 2, the source is pointer+8+96 =
                // pointer+104 and the destination is a0+304.
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // This unsigned compare against 6 uses the already incremented index, so the
                // passes cover indices 0 to 5 and copy exactly six words.
                ctx->SetU64(4, ctx->GetU64(5) < 6 ? 1UL : 0UL);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 96));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                bne_taken_1 = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(6) + 4);
            } while (bne_taken_1);
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works in the opposite direction from sub_002E3C08: writes the record's six flag words
        /// from offset 296 into offset 96 of the same pointed-to object. A zero pointer gives the
        /// same result of 0.
        /// </summary>
        public static void sub_002E3C60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030112, ctx, ram)) return;
            ctx->SetS32(3, 5308416);
            ctx->SetS32(3, ctx->GetS32(3) + 19760);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 504));
            bool bne_taken_0 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bne_taken_0) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(6, ctx->GetS32(4) + 296);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool bne_taken_1;
            do {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 504));
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                // Register 4 is reused for the loaded word, so the record pointer passed in
                // register 4 is not preserved for the caller.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                // The loop test is computed before the store, so the store still happens on the
                // last pass, index 5.
                ctx->SetU64(2, ctx->GetU64(5) < 6 ? 1UL : 0UL);
                bne_taken_1 = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 96, ctx->GetU32(4));
            } while (bne_taken_1);
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Zeroes the first byte of the buffer in register 5. Then, for each group 1 to 5, it asks
        /// sub_002E3DB8 for a count, and for each position below that count it calls sub_0047C538
        /// with the buffer and one of two fixed addresses, chosen by sub_002E3E68's flag result.
        /// Returns 1, or 0 when the buffer pointer is zero.
        /// </summary>
        public static void sub_002E3CB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030200, ctx, ram)) return;
            // Opens a 160-byte frame and saves the full 128-bit values of registers 16 to 23 and
            // 30, plus the return address. All of these are overwritten across the calls below and
            // are restored before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
            // Register 17 keeps the buffer and register 22 keeps the record for the whole routine.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
            bool beq_taken_0 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (beq_taken_0) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            } else {
                // Writes a zero byte at buffer[0], so the first read below sees 0.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
                // Register 19 is the group index, starting at 1. Register 30 keeps the base
                // 5046272 for the address passed in the first sub_0047C538 call.
                ctx->SetS32(19, 1);
                ctx->SetS32(30, 5046272);
                // The first byte is read sign-extended. While it is still zero, the call with
                // address 5046272 + 4272 is skipped, so that call happens only on passes after
                // something has made the first byte nonzero.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                while (true) {
                    bool beq_taken_1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!beq_taken_1) {
                        // Before each direct call, register 31 is loaded with the address just
                        // after the call site so the callee's OnReturn knows where to resume;
                        // 3030296 is the entry address 3030200 plus 96.
                        ctx->SetU64(31, 3030296ul);
                        ctx->SetS32(5, ctx->GetS32(30) + 4272);
                        sub_0047C538(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 3030308ul);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    // Gets the count for this group. Register 4 still holds the record and
                    // register 5 holds the group index.
                    sub_002E3DB8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    // The count goes into register 18 and is tested as signed, so a zero or
                    // negative count skips the inner loop.
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    bool blez_taken_0 = ctx->GetS64(18) <= 0;
                    // The next group index is prepared in a saved register before the inner loop,
                    // because the calls inside clobber temporary registers.
                    ctx->SetS32(20, ctx->GetS32(19) + 1);
                    if (!blez_taken_0) {
                        ctx->SetS32(23, 5046272);
                        ctx->SetS32(21, 5046272);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        bool bne_taken_0;
                        do {
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 3030348ul);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            // Asks whether bit (register 16) of group (register 19) is set; the
                            // result is 1 or 0 in register 2.
                            sub_002E3E68(ctx, ram);
                            bool bne_taken_1 = ctx->GetU64(2) != ctx->GetU64(0);
                            // The address defaults to 5046272 − 968 and is replaced by 5046272 −
                            // 984 when the flag is clear. Registers 23 and 21 hold the same base.
                            ctx->SetS32(5, ctx->GetS32(23) + -968);
                            if (!bne_taken_1) {
                                ctx->SetS32(5, ctx->GetS32(21) + -984);
                            }
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3030372ul);
                            // The position is incremented before the call, in a saved register, so
                            // the signed compare afterwards ends the loop once the position
                            // reaches the count. For a count of 3, positions 0, 1 and 2 are
                            // visited.
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            sub_0047C538(ctx, ram);
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                            bne_taken_0 = ctx->GetU64(2) != ctx->GetU64(0);
                            // Register 4 is reset to the record for the next sub_002E3E68 call,
                            // because sub_0047C538 received the buffer in it.
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        } while (bne_taken_0);
                    }
                    ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
                    // This is a signed compare, so groups 1 to 5 are processed. Group 0 never is,
                    // because the index starts at 1.
                    ctx->SetU64(2, ctx->GetS64(19) < 6 ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
                }
                ctx->SetS32(2, 1);
            }
            // Restores every saved register from the offsets used at entry and releases the frame.
            // Both the zero-buffer path and the filled path pass through here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Reads a pointer at 5308416 + 20264. If it is nonzero, calls sub_0034D9C8 with that
        /// pointer in register 4 and register 5 passed through unchanged, and returns that call's
        /// result; otherwise returns 0. The caller's register 4 is replaced, not forwarded.
        /// </summary>
        public static void sub_002E3DB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030456, ctx, ram)) return;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
            bool beq_taken_0 = ctx->GetU64(4) == ctx->GetU64(0);
            // The return address is saved in the 16-byte frame because the nested call overwrites
            // register 31; both branches reload it.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            if (!beq_taken_0) {
                ctx->SetU64(31, 3030484ul);
                sub_0034D9C8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Sets (register 7 nonzero) or clears (register 7 zero) one bit, numbered by register 6,
        /// in the flag word at a0 + 296 + 4 × register 5, then returns 1. Returns 0 without writing
        /// when register 5 is below 0 or at least 6, or register 6 is 32 or more; that compare is
        /// unsigned, so a negative register 6 also counts as too large.
        /// </summary>
        public static void sub_002E3DF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030512, ctx, ram)) return;
            // A negative group index skips the second test and leaves the range flag false, so the
            // check below rejects it through that flag alone.
            bool bgez_taken_0 = ctx->GetS64(5) < 0;
            ctx->SetU64(2, ctx->GetS64(5) < 6 ? 1UL : 0UL);
            bool bne_taken_0 = false;
            if (!bgez_taken_0) {
                bne_taken_0 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(6) < 32 ? 1UL : 0UL);
            }
            if (!bne_taken_0 || ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            bool beq_taken_0 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            if (!beq_taken_0) {
                ctx->SetS32(4, ctx->GetS32(4) + 296);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                // The mask is 1 shifted left by the bit number. For group 2, bit 5, the word is at
                // a0+304 and the mask is 32.
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(6) & 31));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            } else {
                ctx->SetS32(4, ctx->GetS32(4) + 296);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(6) & 31));
                // A NOR with register 0 gives the inverted mask, so the AND clears only the chosen
                // bit.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            }
            // Both branches meet here and write the updated word back.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(3));
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 when the bit numbered by register 6 is set in flag word a0 + 296 + 4 ×
        /// register 5, and 0 when it is clear. It also returns 0 for the same out-of-range group or
        /// bit as sub_002E3DF0. Memory is only read.
        /// </summary>
        public static void sub_002E3E68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030632, ctx, ram)) return;
            bool bgez_taken_0 = ctx->GetS64(5) < 0;
            // The record pointer is copied to register 7 because register 4 is reused for the
            // mask.
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            bool bne_taken_0 = false;
            if (!bgez_taken_0) {
                ctx->SetU64(2, ctx->GetS64(5) < 6 ? 1UL : 0UL);
                bne_taken_0 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(6) < 32 ? 1UL : 0UL);
            }
            if (!bne_taken_0) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            bool beq_taken_0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            if (!beq_taken_0) {
                ctx->SetS32(4, 1);
                ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                ctx->SetS32(4, (int)ctx->GetU32(4) << ((int)ctx->GetU32(6) & 31));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 296));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                // The unsigned test 0 < masked value turns any set bit into exactly 1, so bit 31
                // also gives 1 rather than a large value.
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls a routine reached through the object at record+4. If that call returns a positive
        /// value and register 5 is nonzero, it runs a chain of lookups and calls on register 5's
        /// object. Returns 0 for a non-positive result and 1 otherwise.
        /// </summary>
        public static void sub_002E3EE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030760, ctx, ram)) return;
            // Sets up a 64-byte frame: registers 16 and 17 at +48 and +32, the return address at
            // +16, and the bottom 16 bytes used as a local area further down.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The object is loaded from record+4 and its table from the object's +4. The table
            // holds a signed 16-bit adjustment at +40, added to the object pointer to form
            // register 4, and the target address at +44, passed to CallIndirect.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
            ctx->SetU64(31, 3030808ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // This is a signed test, so zero or negative returns 0; sub_002E3FD0 fails only on a
            // negative result.
            bool blez_taken_0 = ctx->GetS64(2) <= 0;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!blez_taken_0) {
                bool beq_taken_0 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(4, 5308416);
                if (!beq_taken_0) {
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(5, ctx->GetS32(5) + 4288);
                    ctx->SetU64(31, 3030840ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    // Called with the base 5328176 and the address 5046272 + 4288. A nonzero
                    // result is dereferenced for its first word and a zero result gives register 5
                    // the value 0; either is then passed with register 17 to sub_003DFCA0.
                    sub_0034A8F8(ctx, ram);
                    bool beq_taken_1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!beq_taken_1) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    }
                    ctx->SetU64(31, 3030860ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                    // The object chain is reloaded because registers 3 and 5 do not survive the
                    // calls above; only the saved registers 16 and 17 do.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(2, 5308416);
                    // The offset 4294944428 wraps modulo 2^32, so the address is 5308416 − 22868 =
                    // 5285548. The loaded word replaces the record in register 16 after the
                    // record's +4 word has already been read.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                    ctx->SetU64(31, 3030892ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3030904ul);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    // That word and the second indirect result go to sub_00251578. A zero result
                    // skips the rest and still returns 1.
                    sub_00251578(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool beq_taken_2 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!beq_taken_2) {
                        ctx->SetU64(31, 3030924ul);
                        // The local area at the frame's stack pointer goes first to sub_00261588,
                        // then with the word at result+12 to sub_001DA130, then to sub_00261C50,
                        // whose result goes with register 17 to sub_003DFE60, and finally to
                        // sub_00261698 with 2.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00261588(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        ctx->SetU64(31, 3030936ul);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001DA130(ctx, ram);
                        ctx->SetU64(31, 3030944ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3030956ul);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003DFE60(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 3030968ul);
                        ctx->SetS32(5, 2);
                        sub_00261698(ctx, ram);
                    }
                }
                // Reached on every positive path, including when register 5 was zero, so the
                // result is 1 whatever the calls above returned.
                ctx->SetS32(2, 1);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works like sub_002E3EE8 but uses the table entries at +88 and +92, and returns 0 on a
        /// negative result and 1 otherwise. When register 5 is nonzero, it repeats the call and
        /// uses the result to index a word table at 4784128 + 9600; the entry drives a lookup whose
        /// outcome goes to sub_003DFCA0.
        /// </summary>
        public static void sub_002E3FD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3030992, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92));
            ctx->SetU64(31, 3031040ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // Only a negative result fails here; zero counts as success.
            bool bltz_taken_0 = ctx->GetS64(2) < 0;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bltz_taken_0) {
                bool beq_taken_0 = ctx->GetU64(17) == ctx->GetU64(0);
                // The result is set to 1 before register 5 is tested, so a zero register 5 returns
                // 1 with no further work.
                ctx->SetS32(2, 1);
                if (!beq_taken_0) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(16, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(16, ctx->GetS32(16) + 9600);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92));
                    ctx->SetU64(31, 3031088ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    // The call is repeated instead of reusing the first result, because register 2
                    // was overwritten with 0 above.
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    // The result times 4, plus 4793728, picks a word from the table; a result of 3
                    // reads address 4793740.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(4, 5308416);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    ctx->SetU64(31, 3031116ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // Called with base 5328176, the table word and 0. As in sub_002E3EE8, a
                    // nonzero result is dereferenced and a zero result puts 0 in register 5.
                    sub_0034A810(ctx, ram);
                    bool beq_taken_1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!beq_taken_1) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    }
                    ctx->SetU64(31, 3031136ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
            }
            // Restores registers 16 and 17 and the return address from the offsets saved at entry,
            // then releases the 48-byte frame on every path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
