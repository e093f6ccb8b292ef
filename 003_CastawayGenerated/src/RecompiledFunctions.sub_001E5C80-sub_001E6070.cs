/*
 * Each method carries out one guest routine named by its entry address, working on the CpuContext
 * register file and on guest RAM through the Read and Write helpers. They follow the MIPS register
 * convention: register 4 onward hold arguments, register 2 holds the result, register 29 is the
 * stack pointer and register 31 the return address. A routine that calls another builds a frame by
 * lowering register 29 and saving register 31 there. It then sets register 31 to the address just
 * past the call and restores everything before OnReturn. The routines fall into small accessors
 * and setters on an object in register 4, a teardown routine that hands 13 words to sub_00245F30,
 * and four binary searches over sorted tables. Each routine first gives
 * RuntimeDispatcher.CheckEntry the chance to handle the entry address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.CpuContext;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Passes the word at offset 4 of the object in register 4 as the only argument to
        /// sub_0019F188. The 16-byte frame holds just register 31, and whatever the callee leaves
        /// in register 2 is returned unchanged.
        /// </summary>
        public static unsafe void sub_001E5C80(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the body is skipped, so no frame is built and no
            // register is changed.
            if (RuntimeDispatcher.CheckEntry(0x001E5C80u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // The incoming register 31 was saved first because this step overwrites it with the
            // resume address for the callee.
            ctx->SetU64(31, 0x001E5C90ul);
            // Register 4 is replaced by the field value, so the object pointer is not available
            // after the call.
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
            sub_0019F188(ctx, ram);
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// A leaf getter that needs no frame: it returns the word at offset 8 of the object in
        /// register 4, sign-extended into register 2.
        /// </summary>
        public static unsafe void sub_001E5CA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5CA0u, ctx, ram)) return;
            ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Ignores its incoming arguments and calls sub_00261698 with a fixed address in register 4
        /// and the value 2 in register 5.
        /// </summary>
        public static unsafe void sub_001E5CA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5CA8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(4, 5308416);
            Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(5, (int)(2));
            ctx->SetU64(31, 0x001E5CC0ul);
            // The address in register 4 is complete only after this negative offset is added to
            // the high part loaded above.
            ctx->SetS32(4, ctx->GetS32(4) + -22896);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Stores a fixed address into the first word of the object in register 4. It then calls
        /// sub_003C0480 on that same object only when bit 0 of register 5 is set.
        /// </summary>
        public static unsafe void sub_001E5CD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5CD0u, ctx, ram)) return;
            ctx->SetS32(2, 4980736);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + -30256);
            Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // Only bit 0 of the second argument matters, and the masked 0 or 1 stays in register 5
            // for the callee.
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool b1 = ctx->GetU64(5) == ctx->GetU64(0);
            // The store happens whether or not the call follows. Register 4 still points at the
            // object, so the callee gets it as its first argument. When the call is skipped,
            // register 2 still holds the stored address.
            Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
            if (!b1) {
                ctx->SetU64(31, 0x001E5CF4ul);
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Follows the same steps as sub_001E5CD0 but stores a different fixed address into the
        /// first word.
        /// </summary>
        public static unsafe void sub_001E5D00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5D00u, ctx, ram)) return;
            ctx->SetS32(2, 4980736);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + -30368);
            Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool b2 = ctx->GetU64(5) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
            if (!b2) {
                ctx->SetU64(31, 0x001E5D24ul);
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Follows the same steps as sub_001E5CD0 with yet another fixed address.
        /// </summary>
        public static unsafe void sub_001E5D30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5D30u, ctx, ram)) return;
            ctx->SetS32(2, 4980736);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + -30416);
            Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool b3 = ctx->GetU64(5) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
            if (!b3) {
                ctx->SetU64(31, 0x001E5D54ul);
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Increments the word at offset 4 only when the word at offset 0 is nonzero, and returns 1
        /// in register 2 on both paths. For example, words {7, 3} become {7, 4}, while {0, 3} stay
        /// as they are.
        /// </summary>
        public static unsafe void sub_001E5D60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5D60u, ctx, ram)) return;
            ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(2));
            }
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Follows the same steps as sub_001E5CD0 with its own fixed address.
        /// </summary>
        public static unsafe void sub_001E5D80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5D80u, ctx, ram)) return;
            ctx->SetS32(2, 4980736);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, ctx->GetS32(2) + -30480);
            Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool b4 = ctx->GetU64(5) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
            if (!b4) {
                ctx->SetU64(31, 0x001E5DA4ul);
                sub_003C0480(ctx, ram);
            }
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Hands each of the 13 words at offsets 48 down to 0 of the object in register 4 to
        /// sub_00245F30, zeroing each word right after its call. It then calls sub_003C0480 on the
        /// object if bit 0 of register 5 is set.
        /// </summary>
        public static unsafe void sub_001E5DB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5DB0u, ctx, ram)) return;
            // The 80-byte frame saves registers 16 to 19 as full 128-bit values plus register 31,
            // because the object, the loop bounds and the flag live in those registers across
            // every call.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
            ctx->SetS32(2, ctx->GetS32(17) + 28);
            // The first loop is skipped only when the object address plus 28 is zero.
            bool b5 = ctx->GetU64(2) == ctx->GetU64(0);
            Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            if (!b5) {
                // Register 16 starts one word past offset 48 and drops by 4 before each read. The
                // loop therefore visits 48, 44, 40, 36, 32 and 28, stopping when register 16 meets
                // register 18.
                ctx->SetS32(16, ctx->GetS32(17) + 52);
                bool b6 = ctx->GetU64(2) == ctx->GetU64(16);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                if (!b6) {
                    bool b7;
                    do {
                        ctx->SetS32(16, ctx->GetS32(16) + -4);
                        ctx->SetU64(31, 0x001E5DF4ul);
                        ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                        sub_00245F30(ctx, ram);
                        b7 = ctx->GetU64(18) == ctx->GetU64(16);
                        // The zero is written after the call so the callee sees the original
                        // value. This relies on register 16 keeping its value across the call.
                        Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
                    } while (!b7);
                }
            }
            // Offsets 24, 20, 16 and 12 are handled in straight-line code. Each is loaded, passed
            // to sub_00245F30, then zeroed before the next load.
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
            // Bit 0 of the second argument was copied into register 19 at entry because register 5
            // does not survive the calls.
            ctx->SetU64(19, ctx->GetU64(19) & 1);
            // Registers 16 and 18 become the bounds of the second loop, at offsets 12 and 4.
            ctx->SetS32(16, ctx->GetS32(17) + 12);
            ctx->SetU64(31, 0x001E5E14ul);
            ctx->SetS32(18, ctx->GetS32(17) + 4);
            sub_00245F30(ctx, ram);
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20))));
            ctx->SetU64(31, 0x001E5E20ul);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(0));
            sub_00245F30(ctx, ram);
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16))));
            ctx->SetU64(31, 0x001E5E2Cul);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(0));
            sub_00245F30(ctx, ram);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetU32(0));
            ctx->SetU64(31, 0x001E5E38ul);
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
            sub_00245F30(ctx, ram);
            bool b8 = ctx->GetU64(18) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12), ctx->GetU32(0));
            bool b9 = ctx->GetU64(18) == ctx->GetU64(16);
            // The loop runs twice, reading offset 8 and then offset 4. Offset 0 is handled
            // separately afterwards.
            if (!b8 && !b9) {
                bool b10;
                do {
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                    ctx->SetU64(31, 0x001E5E54ul);
                    ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                    sub_00245F30(ctx, ram);
                    b10 = ctx->GetU64(18) == ctx->GetU64(16);
                    Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
                } while (!b10);
            }
            ctx->SetU64(31, 0x001E5E68ul);
            ctx->SetS32(4, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            sub_00245F30(ctx, ram);
            bool b11 = ctx->GetU64(19) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(0));
            if (!b11) {
                ctx->SetU64(31, 0x001E5E78ul);
                // The optional call receives the object itself, as in the single-field setters
                // above.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // The saved registers come back in the reverse of the order they were spilled, and the
            // frame is released before returning.
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Binary search over 144-byte records from register 4 up to the end address in register 5.
        /// It looks for the signed 32-bit key at offset 0 that equals register 6, and returns the
        /// matching record's address in register 2, or 0. The records must be sorted ascending by
        /// that key.
        /// </summary>
        public static unsafe void sub_001E5E98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5E98u, ctx, ram)) return;
            // Register 8 holds the lower bound, because register 4 is reused below for the stride.
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            while (true) {
                ctx->SetS32(2, 954400768);
                ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(8));
                ctx->SetU64(2, ctx->GetU64(2) | 36409);
                // The byte distance is multiplied by a constant built from two halves. The low 32
                // bits are kept and shifted right by 4 to give the record count in register 7, and
                // LO and HI mirror the multiply.
                long l1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)(l1);
                ctx->HI = (ulong)(int)(l1 >> 32);
                ctx->SetS32(3, (int)(l1));
                ctx->SetS32(7, ctx->GetS32(3) >> 4);
                bool b12 = ctx->GetS64(7) > 0;
                ctx->SetS32(2, 1);
                // A count of zero or less ends the search with 0.
                if (!b12) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                bool b13 = ctx->GetU64(7) == ctx->GetU64(2);
                // With exactly one record left, its key is compared directly, and its address is
                // returned only on a match.
                if (!b13) {
                    // Register 3 is positive here, so this adds 0 and the midpoint is the count
                    // halved and rounded down. For example, a count of 5 gives a midpoint of 2,
                    // and the probe reads base+288.
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
                } else {
                    ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(8)))));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (ctx->GetU64(3) == 0) {
                        ctx->SetU64(2, ctx->GetU64(8));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(4, 144);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                long l2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)(l2);
                ctx->HI = (ulong)(int)(l2 >> 32);
                ctx->SetS32(3, (int)(l2));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                // The difference is a 32-bit signed subtraction. Zero means a match, and breaking
                // out leaves the probe address in register 2.
                ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
                bool b14 = ctx->GetU64(7) == ctx->GetU64(0);
                if (b14) break;
                // A positive difference moves the lower bound just past the probe; otherwise the
                // end moves to the probe. The range shrinks on every pass, so the loop ends.
                bool b15 = ctx->GetS64(7) > 0;
                if (!b15) {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                } else {
                    ctx->SetS32(8, ctx->GetS32(2) + 144);
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Reads the word at the address in register 5 and passes it to sub_0046BDF8. It stores the
        /// result back at that address, stores the old word at the address in register 4, and
        /// returns register 4. For example, an old word of 10 and a result of 20 leave 20 there and
        /// 10 in the first argument's word.
        /// </summary>
        public static unsafe void sub_001E5F18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5F18u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001E5F40ul);
            // The old word is parked at offset 0 of the frame because registers 2 and 3 are not
            // kept across the call; it is reloaded straight after.
            Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
            sub_0046BDF8(ctx, ram);
            ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
            Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 1 when the words at offsets 0 and 4 of the object are equal and 0 otherwise. The
        /// unsigned "less than 1" test is true only for an XOR of zero, so {4, 4} gives 1 and {4,
        /// 5} gives 0.
        /// </summary>
        public static unsafe void sub_001E5F68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5F68u, ctx, ram)) return;
            ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
            ctx->SetS32(2, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
            ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Binary search over 8-byte entries from register 4 to register 5, matching the signed
        /// 16-bit key at offset 4 against register 6, and returning the entry address or 0. For
        /// example, 0x1000 to 0x1028 is 40 bytes, so the count is 5 and the probe is 0x1010, with
        /// its key at 0x1014. A larger target moves the start to 0x1018 and leaves a count of 2.
        /// </summary>
        public static unsafe void sub_001E5F80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5F80u, ctx, ram)) return;
            while (true) {
                ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(7) >> 3);
                bool b17 = ctx->GetS64(3) > 0;
                ctx->SetS32(2, 1);
                if (!b17) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                bool b18 = ctx->GetU64(3) == ctx->GetU64(2);
                if (!b18) {
                    ctx->SetS32(2, (int)(ctx->GetU32(7) >> 31));
                } else {
                    // This single-entry test compares all 64 bits of register 6 with the
                    // sign-extended key, so register 6 must already be sign-extended to match. The
                    // loop below uses a 32-bit subtraction instead.
                    ctx->SetS32(3, (int)((short)Read16(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (ctx->GetU64(3) == 0) {
                        ctx->SetU64(2, ctx->GetU64(4));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                // Halving the count and shifting left by 3 turns the midpoint index into a byte
                // offset for 8-byte entries.
                ctx->SetS32(2, (int)(ctx->GetU32(2)) << 3);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, (int)((short)Read16(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
                bool b19 = ctx->GetU64(3) == ctx->GetU64(0);
                if (b19) break;
                bool b20 = ctx->GetS64(3) > 0;
                if (!b20) {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                } else {
                    ctx->SetS32(4, ctx->GetS32(2) + 8);
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works like sub_001E5E98 but over 12-byte records with a signed 16-bit key at offset 8.
        /// Its count comes from a different constant and a shift of 2, and the stride below is 12.
        /// </summary>
        public static unsafe void sub_001E5FF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E5FF0u, ctx, ram)) return;
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            while (true) {
                ctx->SetS32(2, -1431699456);
                ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(8));
                ctx->SetU64(2, ctx->GetU64(2) | 43691);
                long l1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)(l1);
                ctx->HI = (ulong)(int)(l1 >> 32);
                ctx->SetS32(3, (int)(l1));
                ctx->SetS32(7, ctx->GetS32(3) >> 2);
                bool b22 = ctx->GetS64(7) > 0;
                ctx->SetS32(2, 1);
                if (!b22) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                bool b23 = ctx->GetU64(7) == ctx->GetU64(2);
                if (!b23) {
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
                } else {
                    // Sign-extending the 16-bit key means register 6 must hold a sign-extended
                    // value for this 64-bit comparison to match.
                    ctx->SetS32(3, (int)((short)Read16(ctx, ram, (uint)(ctx->GetU32(8) + 8))));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (ctx->GetU64(3) == 0) {
                        ctx->SetU64(2, ctx->GetU64(8));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(4, 12);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                long l2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)(l2);
                ctx->HI = (ulong)(int)(l2 >> 32);
                ctx->SetS32(3, (int)(l2));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                ctx->SetS32(3, (int)((short)Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
                bool b24 = ctx->GetU64(7) == ctx->GetU64(0);
                if (b24) break;
                bool b25 = ctx->GetS64(7) > 0;
                if (!b25) {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                } else {
                    ctx->SetS32(8, ctx->GetS32(2) + 12);
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Works like sub_001E5F80 over 8-byte entries, but the key at offset 4 is a full 32-bit
        /// word instead of a 16-bit half.
        /// </summary>
        public static unsafe void sub_001E6070(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E6070u, ctx, ram)) return;
            while (true) {
                ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(7) >> 3);
                bool b27 = ctx->GetS64(3) > 0;
                ctx->SetS32(2, 1);
                if (!b27) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                bool b28 = ctx->GetU64(3) == ctx->GetU64(2);
                if (!b28) {
                    ctx->SetS32(2, (int)(ctx->GetU32(7) >> 31));
                } else {
                    ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4))));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    if (ctx->GetU64(3) == 0) {
                        ctx->SetU64(2, ctx->GetU64(4));
                    }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetS32(2, (int)(ctx->GetU32(2)) << 3);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, (int)(Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4))));
                ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
                bool b29 = ctx->GetU64(3) == ctx->GetU64(0);
                // A zero difference exits the loop with register 2 pointing at the matching entry,
                // which becomes the result.
                if (b29) break;
                bool b30 = ctx->GetS64(3) > 0;
                if (!b30) {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                } else {
                    ctx->SetS32(4, ctx->GetS32(2) + 8);
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
