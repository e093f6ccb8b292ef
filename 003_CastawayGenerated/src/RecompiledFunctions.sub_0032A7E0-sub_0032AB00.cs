/*
 * Four guest routines that run against a register file (ctx) and guest memory (ram). Each one
 * first lets RuntimeDispatcher.CheckEntry claim the call. It then moves the stack pointer in
 * register 29, saves register 31 and the registers from 16 upward that it uses, does its work,
 * restores them and reports the return address through RuntimeDispatcher.OnReturn. sub_0032A7E0,
 * sub_0032A890 and sub_0032AA20 each get a pointer from sub_00455030 and leave a value in register
 * 2: an element of a 32-byte-stride array, a validated search result, or the result of a two-level
 * keyed scan. sub_0032A890 and sub_0032AA20 fall back to the same word at 5439488 - 27480 when a
 * lookup fails.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>VA: 0x0032A7E0</summary>
        public static unsafe void sub_0032A7E0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the routine returns at once, before register 29 or any
            // stack slot is touched, so there is nothing to undo.
            if (RuntimeDispatcher.CheckEntry(0x0032A7E0u, ctx, ram)) return;
            // Reserves 48 bytes: registers 16 and 17 go to the 128-bit slots at offsets 32 and 16,
            // and register 31 goes to the 64-bit slot at 0. The epilogue reads the same offsets
            // back, so the frame size and these offsets must change together.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 16), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 0), ctx->GetU64(31));
            // Register 4 holds the incoming pointer. A zero word at its offset 376 (compared with
            // register 0, which reads as zero) sends control to sub_0034A678 instead of the
            // lookup, with register 4 still holding that pointer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 376)));
            var compare_result = ctx->GetU64(3) != ctx->GetU64(0);
            // Register 16 is loaded before the branch because the failure path below derives
            // 5308416 + 19760 from it. The caller's value is restored from the stack at the end.
            ctx->SetS32(16, 5308416);
            if (!compare_result)
            {
                // Register 31 is set to the address following each call before the callee runs,
                // because callees save it and hand it to OnReturn.
                ctx->SetU64(31, 0x0032A804u);
                sub_0034A678(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 5111808);
                ctx->SetS32(2, ctx->GetS32(16) + 19760);
                // The word at offset 60 is kept in register 17 so it is still available after the
                // call, where it is used minus one as an element index.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 60)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 428)));
                ctx->SetU64(31, 0x0032A824u);
                ctx->SetS32(5, ctx->GetS32(5) + -25512);
                // sub_00455030 receives the word at 5308416 + 19760 + 428 and the constant 5111808
                // - 25512. Its result in register 2 becomes the pointer that is read at offsets 12
                // and 4 below.
                sub_00455030(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero word at offset 12 skips the range check and leads to the failure path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 12)));
                var in_range = false;
                compare_result = ctx->GetU64(2) != ctx->GetU64(0);
                if (compare_result)
                {
                    // Offset 4 points to a word that in turn points to the array. The count is the
                    // word just before that array, at offset -4. A null array leaves register 2 at
                    // zero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + -4)));
                    }
                    ctx->SetS32(4, ctx->GetS32(17) + -1);
                    // in_range is true when the count is not below register 17 - 1, compared as
                    // signed 64-bit values. Example: count 5 and register 17 = 3 give index 2; 5 <
                    // 2 is false, so the element is read.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4)) ? 1 : 0));
                    in_range = ctx->GetU64(2) == ctx->GetU64(0);
                    if (in_range)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 4)));
                    }
                }
                if (in_range)
                {
                    // Elements are 32 bytes apart. Index 2 shifts to offset 64, which is added to
                    // the array pointer, and the first word of that element becomes the result in
                    // register 2.
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(4) << 5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 0)));
                }
                else
                {
                    ctx->SetU64(31, 0x0032A860u);
                    // On failure sub_0034A678 gets 5308416 + 19760 in register 4 rather than the
                    // incoming pointer, and the register 2 it leaves is this routine's result.
                    ctx->SetS32(4, ctx->GetS32(16) + 19760);
                    sub_0034A678(ctx, ram);
                }
            }
            // Restores registers 16, 17 and 31 from their entry slots and releases the 48 bytes.
            // The low 32 bits of register 31 go to OnReturn, and register 2 is left as the result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>VA: 0x0032A890</summary>
        public static unsafe void sub_0032A890(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0032A890u, ctx, ram)) return;
            // Reserves 2208 bytes: registers 16 to 22 go to the 128-bit slots from 2096 to 2192
            // and register 31 goes to 2080. The word at 2064 is used as an output slot for
            // sub_003D6C98.
            ctx->SetS32(29, ctx->GetS32(29) + -2208);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 2192), ctx->GetVec(16));
            ctx->SetS32(2, 5111808);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 2160), ctx->GetVec(18));
            // Incoming values are moved into saved registers so they remain available after the
            // calls: register 5 into 16, register 4 into 20 and register 6 into 21. Register 22
            // keeps 5308416, register 18 keeps 5308416 + 19760, and register 19 keeps 5111808 -
            // 25448.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 2144), ctx->GetVec(19));
            ctx->SetS32(18, ctx->GetS32(3) + 19760);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 2128), ctx->GetVec(20));
            ctx->SetS32(19, ctx->GetS32(2) + -25448);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 2112), ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 2096), ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 2176), ctx->GetVec(17));
            ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
            var compare_result = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 2080), ctx->GetU64(31));
            var found = false;
            if (!compare_result)
            {
                // The word at register 18 + 408 is read again before each call because register 4
                // is not among the registers this routine saves.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 408)));
                ctx->SetS32(5, 5111808);
                ctx->SetU64(31, 0x0032A8E8u);
                ctx->SetS32(5, ctx->GetS32(5) + -25464);
                // The pointer from sub_00455030 is kept in register 17 and passed, together with
                // register 19, as the second and third arguments of sub_00455140.
                sub_00455030(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 408)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0032A8FCu);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00455140(ctx, ram);
                compare_result = ctx->GetU64(2) != ctx->GetU64(0);
                // If sub_00455140 returns zero, it is called exactly once more with the same
                // arguments. A nonzero result from either call is read at offset 0, and that word
                // replaces register 17.
                if (!compare_result)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 408)));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0032A914u);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00455140(ctx, ram);
                    compare_result = ctx->GetU64(2) != ctx->GetU64(0);
                }
                if (compare_result)
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0)));
                    found = true;
                }
            }
            // When the search yields nothing, register 17 falls back to the word at 5439488 -
            // 27480.
            if (!found)
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + -27480)));
            }
            // From here on, register 17 is the result on every exit except a successful final
            // lookup. If register 16 (the second incoming argument) is zero, register 17 is
            // returned at once.
            compare_result = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(4, 5111808);
            if (compare_result)
            {
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + -25416);
                ctx->SetU64(31, 0x0032A944u);
                ctx->SetS32(6, 2);
                // sub_0047CBB0 is given 5111808 - 25416, register 16 and 2. A nonzero result ends
                // the routine with register 17, which is why register 2 is set to register 17
                // before the test.
                sub_0047CBB0(ctx, ram);
                compare_result = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!compare_result)
                {
                    ctx->SetU64(31, 0x0032A954u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The checks that follow run only when sub_0047CA6C, given register 16,
                    // returns exactly 4.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(3, 4);
                    compare_result = ctx->GetU64(2) != ctx->GetU64(3);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!compare_result)
                    {
                        ctx->SetS32(3, 5308416);
                        // The bytes at register 16 + 2 and + 3 are sign-extended and used as
                        // indexes into the byte table at 5308416 - 27607. Each byte looked up must
                        // have the bit valued 4 set, or register 17 is returned. Because of the
                        // sign extension, a byte 0xFF indexes one byte before the table base.
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS32(16) + 2)));
                        ctx->SetS32(4, ctx->GetS32(3) + -27607);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS32(2) + 0)));
                        ctx->SetU64(3, ctx->GetU64(3) & 4ul);
                        compare_result = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!compare_result)
                        {
                            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS32(16) + 3)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS32(2) + 0)));
                            ctx->SetU64(3, ctx->GetU64(3) & 4ul);
                            compare_result = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(5, 5111808);
                            if (compare_result)
                            {
                                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                            }
                            else
                            {
                                // The stack word at 2064 is cleared first, so the check below
                                // reads 0 if sub_003D6C98 leaves it unwritten.
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 2064), ctx->GetU32(0));
                                ctx->SetS32(5, ctx->GetS32(5) + -28896);
                                ctx->SetS32(4, ctx->GetS32(16) + 2);
                                ctx->SetU64(31, 0x0032A9ACu);
                                ctx->SetS32(6, ctx->GetS32(29) + 2064);
                                // sub_003D6C98 is given register 16 + 2 (the first byte checked
                                // above), the constant 5111808 - 28896 and the address of that
                                // stack word.
                                sub_003D6C98(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(29) + 2064)));
                                // This is an unsigned comparison. A stored 99 continues to the
                                // final lookup, while 100, or any value that is negative as a
                                // signed word, returns register 17.
                                ctx->SetU64(3, (ulong)((ctx->GetU64(3) < 100u) ? 1 : 0));
                                compare_result = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(5, 5111808);
                                if (compare_result)
                                {
                                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                }
                                else
                                {
                                    // The final lookup has the same shape as the first one.
                                    // sub_00455030 is given the word at register 20 + 408 and
                                    // 5111808 - 25408. Then sub_00455140 is given the word at
                                    // 5308416 + 19760 + 408, that result and register 16.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(20) + 408)));
                                    ctx->SetU64(31, 0x0032A9C8u);
                                    ctx->SetS32(5, ctx->GetS32(5) + -25408);
                                    sub_00455030(ctx, ram);
                                    ctx->SetS32(3, ctx->GetS32(22) + 19760);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 408)));
                                    ctx->SetU64(31, 0x0032A9DCu);
                                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00455140(ctx, ram);
                                    // A zero result returns register 17. Otherwise register 21
                                    // (the third incoming argument) chooses the field: zero reads
                                    // offset 4 and nonzero reads offset 0.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                    }
                                    else if (ctx->GetU64(21) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 4)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 0)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Restores registers 16 to 22 and 31 from their entry slots, releases the 2208 bytes
            // and reports the return address. Register 2 holds the chosen value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 2192)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 2176)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 2160)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 2144)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 2128)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 2112)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 2096)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 2080)));
            ctx->SetS32(29, ctx->GetS32(29) + 2208);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>VA: 0x0032AA20</summary>
        public static unsafe void sub_0032AA20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0032AA20u, ctx, ram)) return;
            // Uses the same 48-byte frame layout as sub_0032A7E0. Register 6 is copied to 16 (the
            // 16-bit key) and register 5 to 17 (the 32-bit key) so both remain available after the
            // call.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 16), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 0), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(5, 5111808);
            // sub_00455030 is given the word at the first argument + 408 and 5111808 - 25376.
            // Register 3 is preset to 5439488 for the default path.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 408)));
            ctx->SetU64(31, 0x0032AA48u);
            ctx->SetS32(5, ctx->GetS32(5) + -25376);
            sub_00455030(ctx, ram);
            var matched = false;
            var compare_result = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 5439488);
            if (!compare_result)
            {
                // A nonzero result is read as a count at offset 12 and an array pointer at offset
                // 4. A count of zero or less skips the scan.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 12)));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                compare_result = ctx->GetS64(3) <= 0;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 4)));
                if (!compare_result)
                {
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    bool keep_scanning;
                    // Outer scan over 8-byte entries: register 3 walks the entries, register 4
                    // counts them, and each entry's word at offset 0 is compared with register 17.
                    // Only the first entry whose word matches is examined further.
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 0)));
                        compare_result = ctx->GetU64(2) == ctx->GetU64(17);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        if (compare_result)
                        {
                            // The matched entry's word at offset 4 points to an inner array whose
                            // count is the word just before it. Register 7 = pointer - 32768, so
                            // offset 32764 reaches pointer - 4.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 4)));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(7, ctx->GetS32(5) + -32768);
                            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                            // Inner scan over 12-byte elements, with register 6 as the index.
                            // Register 3 reads the 16-bit key at offset 0 and is advanced at once,
                            // while register 4 stays on the current element and so still points to
                            // it on a match. A null inner array counts as zero and ends the scan.
                            while (true)
                            {
                                compare_result = ctx->GetU64(5) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!compare_result)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(7) + 32764)));
                                }
                                ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 0)));
                                compare_result = ctx->GetU64(2) == ctx->GetU64(16);
                                ctx->SetS32(3, ctx->GetS32(3) + 12);
                                if (compare_result)
                                {
                                    matched = true;
                                    break;
                                }
                                ctx->SetS32(4, ctx->GetS32(4) + 12);
                                ctx->SetS32(6, ctx->GetS32(6) + 1);
                            }
                            // The outer loop stops after the first matching entry, whether or not
                            // the inner scan found the 16-bit key.
                            break;
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(5)) ? 1 : 0));
                        keep_scanning = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (keep_scanning);
                }
                if (!matched)
                {
                    // Register 3 was reused as a walking pointer, so it is reset to 5439488 before
                    // the default read.
                    ctx->SetS32(3, 5439488);
                }
            }
            if (matched)
            {
                // On a match the result is the word at offset 4 of the matched element. Example: a
                // match in the second element leaves register 4 at the inner pointer + 12, so the
                // word at pointer + 16 is returned.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 4)));
            }
            else
            {
                // Without a match the result is the word at 5439488 - 27480.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + -27480)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>VA: 0x0032AB00</summary>
        public static unsafe void sub_0032AB00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0032AB00u, ctx, ram)) return;
            // Raises register 29 by 176 and runs sub_0032AB08 directly. It neither sets register
            // 31 nor calls OnReturn itself, so register 31 keeps the value the caller gave it.
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            sub_0032AB08(ctx, ram);
        }
    }
}
