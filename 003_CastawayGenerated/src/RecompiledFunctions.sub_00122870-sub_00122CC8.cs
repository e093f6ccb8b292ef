/*
 * Holds a run of routines that share one CpuContext register file and the emulated RAM buffer.
 * Each routine first offers its own entry address to RuntimeDispatcher.CheckEntry and leaves early
 * when that returns true; apart from the indirect jump in sub_00122B78, each finishes through
 * RuntimeDispatcher.OnReturn with register 31. Register 29 serves as the stack pointer: routines
 * that call others lower it, save register 31 and any of registers 16–20 they reuse, and restore
 * them in reverse before returning. Arguments travel in registers 4–8 and results come back in
 * register 2 or float register 0, so each call site loads those registers just before the call.
 * Register 31 is set just before each call to an address a little past the calling routine's entry
 * address. Register 0 serves as constant zero, so adding it is a plain register copy.
 */
namespace Castaway.Generated
{
    using Castaway.Core;

    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object address in register 4 and a flag word in register 5, and stores a fixed
        /// address in the object's first word. It then visits four word slots starting 1736 bytes
        /// in; each non-zero slot is passed to sub_003BFF60 together with a value fetched from
        /// sub_003BD250, and the slot is then cleared. After sub_00102960 runs on the object with
        /// zero as its second argument, bit 0 of the flag decides whether the object itself goes
        /// through the same two-call sequence.
        /// </summary>
        public static void sub_00122870(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2870U, ctx, ram))
            {
                return;
            }

            // Reserves a 96-byte frame: registers 16–20 are saved as 128-bit values at offsets 80
            // down to 16 and the return address at offset 0, and the epilogue reloads them from
            // the same offsets.
            ctx->SetS32(29, (ctx->GetS32(29) + -96));
            // The address written to the object's first word is built from this upper value plus
            // the offset added two lines later.
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
            ctx->SetS32(2, (ctx->GetS32(2) + 32104));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
            // Register 19 keeps the object, register 17 walks the slot array, register 18 counts
            // passes from zero and register 20 keeps the flag word; all of them are saved
            // registers, so they survive the calls.
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
            ctx->SetS32(17, (ctx->GetS32(19) + 1736));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
            ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            bool c;
            do
            {
                // The counter is bumped before the test, so the loop condition sees 1, 2, 3, 4 and
                // stops after the fourth slot (offsets 1736, 1740, 1744, 1748).
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                bool b = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(18, (ctx->GetS32(18) + 1));
                if (!b)
                {
                    ctx->SetU64(31, 1190076UL);
                    sub_003BD250(ctx, ram);
                    // The value returned by sub_003BD250 in register 2 becomes the first argument,
                    // and the slot contents become the second.
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1190088UL);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003BFF60(ctx, ram);
                    // Clearing the slot after the handoff means a second run over the same object
                    // finds only empty slots and makes no calls for them.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                }
                ctx->SetU64(2, ((ctx->GetU64(18) < 4UL) ? ((ulong)1) : ((ulong)0)));
                c = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(17, (ctx->GetS32(17) + 4));
            } while (c);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 1190116UL);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00102960(ctx, ram);
            // Only bit 0 matters: for example, a flag of 2 skips the block and a flag of 3 enters
            // it.
            ctx->SetU64(2, (ctx->GetU64(20) & 1UL));
            bool d = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 16 is restored before the branch so the skip path has it ready; the taken
            // path restores it again after its calls.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            if (!d)
            {
                ctx->SetU64(31, 1190136UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 1190148UL);
                // Here the object itself, not a slot, is the second argument to sub_003BFF60.
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Maps a selector in register 5 to a triple of small codes, written through the three
        /// pointers in registers 6, 7 and 8. Selector 1 gives 2, 3, 4; selector 0 gives 16, 17, 18;
        /// selector 2 gives 47, 48, 49; selector 3 gives 7, 8, 9. The first code of the triple is
        /// also left in register 2.
        /// </summary>
        public static void sub_00122928(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2928U, ctx, ram))
            {
                return;
            }

            // All three outputs are zeroed first, so a selector with no mapping returns with them
            // still zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
            bool b = (ctx->GetU64(5) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
            if (!b)
            {
                // The signed compare splits selectors into those below 2 (zero and negatives) and
                // those of 2 or above; selector 1 was already handled.
                ctx->SetU64(2, ((ctx->GetS64(5) < 2L) ? ((ulong)1) : ((ulong)0)));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, 2);
                    b = (ctx->GetU64(5) == ctx->GetU64(2));
                    // Register 2 is loaded with 3 only so the next comparison can test for
                    // selector 3; the branch for selector 2 then overwrites it with 47.
                    ctx->SetS32(2, 3);
                    if (b)
                    {
                        ctx->SetS32(2, 47);
                        ctx->SetS32(4, 48);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        ctx->SetS32(3, 49);
                    }
                    else
                    {
                        b = (ctx->GetU64(5) == ctx->GetU64(2));
                        ctx->SetS32(2, 7);
                        if (!b)
                        {
                            // Selectors above 3 end here, with register 2 holding 7 and the
                            // outputs zero.
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                        ctx->SetS32(4, 8);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        ctx->SetS32(3, 9);
                    }
                }
                else
                {
                    b = (ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(2, 16);
                    if (!b)
                    {
                        // Negative selectors end here, with register 2 holding 16 and the outputs
                        // zero.
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(4, 17);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    ctx->SetS32(3, 18);
                }
            }
            else
            {
                ctx->SetS32(2, 2);
                ctx->SetS32(4, 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                ctx->SetS32(3, 4);
            }
            // Shared tail: whichever branch ran has staged the second and third codes in registers
            // 4 and 3, e.g. selector 2 writes 48 and 49.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs a fixed sequence of calls on the object in register 4, which is kept in register 16
        /// across them. Between the calls it consumes two request bits in the word at offset 1708
        /// and may clear the word at offset 444.
        /// </summary>
        public static void sub_001229C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_29C0U, ctx, ram))
            {
                return;
            }

            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1190356UL);
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_0011D668(ctx, ram);
            ctx->SetU64(31, 1190364UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001032D0(ctx, ram);
            ctx->SetU64(31, 1190372UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0011D6A0(ctx, ram);
            // sub_00121C38 receives two fields of the object rather than the object itself: the
            // words at offsets 1716 and 196.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1716U));
            ctx->SetU64(31, 1190384UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196U));
            sub_00121C38(ctx, ram);
            ctx->SetU64(31, 1190392UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001031D0(ctx, ram);
            // Bit 16 of the word at offset 1708 requests a call to sub_0010BA00 with the object
            // and the address 1596 bytes into it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
            ctx->SetS32(3, 65536);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            bool b = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!b)
            {
                ctx->SetU64(31, 1190420UL);
                ctx->SetS32(5, (ctx->GetS32(16) + 1596));
                sub_0010BA00(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
                // The mask is 0xFFFE0000 OR 0xFFFF = 0xFFFEFFFF, which clears only bit 16. The
                // flag word is re-read first, so bits changed by sub_0010BA00 are kept.
                ctx->SetS32(2, -131072);
                ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708U, ctx->GetU32(3));
            }
            // The flag word is read again so this test sees the value left by the bit-16 handling.
            // Bit 17 works the same way, using the address 1608 bytes into the object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
            ctx->SetS32(3, 131072);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            b = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!b)
            {
                ctx->SetU64(31, 1190468UL);
                ctx->SetS32(5, (ctx->GetS32(16) + 1608));
                sub_0010BA00(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708U));
                // 0xFFFD0000 OR 0xFFFF = 0xFFFDFFFF, which clears only bit 17.
                ctx->SetS32(2, -196608);
                ctx->SetU64(2, (ctx->GetU64(2) | 65535UL));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708U, ctx->GetU32(3));
            }
            ctx->SetU64(31, 1190496UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00103370(ctx, ram);
            // When the word at offset 156 is zero, the word at offset 444 is cleared; otherwise it
            // is left as it is.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156U));
            b = (ctx->GetU64(2) != ctx->GetU64(0));
            if (!b)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444U, ctx->GetU32(0));
            }
            // The remaining six calls run unconditionally in this order, each with only the object
            // as argument.
            ctx->SetU64(31, 1190516UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0010C1D8(ctx, ram);
            ctx->SetU64(31, 1190524UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00107400(ctx, ram);
            ctx->SetU64(31, 1190532UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0010E5A8(ctx, ram);
            ctx->SetU64(31, 1190540UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0010C4B0(ctx, ram);
            ctx->SetU64(31, 1190548UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0010C7D0(ctx, ram);
            ctx->SetU64(31, 1190556UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001204B8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Forwards to sub_003F32E8 with a new first argument: a pointer 924 bytes into the object
        /// whose address sits at offset 148 of the incoming object. The second and third arguments
        /// are swapped on the way, and the fourth becomes a copy of the original second.
        /// </summary>
        public static void sub_00122AB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2AB0U, ctx, ram))
            {
                return;
            }

            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            // Register 7 holds the original second argument while register 5 is overwritten,
            // completing the swap through register 6.
            ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(5, (ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 968U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148U));
            ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetU64(31, 1190616UL);
            // Example: if the word at offset 148 is 0x1000, the callee gets 0x139C as its first
            // argument.
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            sub_003F32E8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Makes the same argument rearrangement as sub_00122AB0, but the call goes to
        /// sub_00403E60.
        /// </summary>
        public static void sub_00122AE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2AE8U, ctx, ram))
            {
                return;
            }

            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(5, (ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 968U));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 148U));
            ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetU64(31, 1190672UL);
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            sub_00403E60(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Does nothing beyond the entry check and the return.
        /// </summary>
        public static void sub_00122B20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2B20U, ctx, ram))
            {
                return;
            }

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Passes a fixed global address, zero and 228 to sub_0047C480. It then writes the float
        /// 1.0 into the five consecutive words at offsets 184 through 200 of that address, leaving
        /// float register 0 holding 1.0.
        /// </summary>
        public static void sub_00122B28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2B28U, ctx, ram))
            {
                return;
            }

            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            ctx->SetS32(6, 228);
            // The global address is built in register 16 from this upper part plus 32016; register
            // 16 survives the call, so the stores after it can use it.
            ctx->SetS32(16, 5963776);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(16, (ctx->GetS32(16) + 32016));
            ctx->SetU64(31, 1190732UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0047C480(ctx, ram);
            // 1065353216 is the IEEE-754 single-precision bit pattern for 1.0, moved into float
            // register 0 through register 1.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // The return address is reloaded before the stores; they don't touch register 31, so
            // this order is harmless.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196U, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184U, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188U, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192U, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200U, ctx->GetFpuBits(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns a float in register 0 chosen by the index in register 5; two of the cases read
        /// the object in register 4 at offsets 340 and 344.
        /// </summary>
        public static void sub_00122B78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2B78U, ctx, ram))
            {
                return;
            }

            // 1098907648 is the bit pattern of 16.0, which is the result for any index of 10 or
            // more.
            ctx->SetS32(1, 1098907648);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // The compare is unsigned, so a negative index is seen as a huge value and also takes
            // the 16.0 default.
            ctx->SetU64(2, ((ctx->GetU64(5) < 10UL) ? ((ulong)1) : ((ulong)0)));
            bool c = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            if (!c)
            {
                ctx->SetS32(2, 4915200);
                // Each table entry is a 4-byte code address. Index 3, for example, reads the word
                // 12 bytes past the table start, and that address selects one of the cases below.
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + -29168));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                switch (target)
                {
                    case 1190824U:
                        ctx->SetS32(1, 1098907648);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        break;
                    case 1190840U:
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 340U));
                        break;
                    case 1190848U:
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 344U));
                        break;
                    case 1190856U:
                        ctx->SetS32(1, 1116733440);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        break;
                    case 1190872U:
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        break;
                    case 1190884U:
                        ctx->SetS32(1, 1103101952);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        break;
                    default:
                        // A table entry that matches none of the known addresses is handed to the
                        // dispatcher, and this routine returns without its own OnReturn.
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Normalises the float angle in float register 12 into the range from just above −π up to
        /// π, and stores it at offset 200 of the object in register 4.
        /// </summary>
        public static void sub_00122BF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2BF8U, ctx, ram))
            {
                return;
            }

            // 1078525952 OR 4059 is 0x40490FDB, the single-precision value closest to π. The same
            // OR builds 2π (0x40C90FDB) and −π (0xC0490FDB) below.
            ctx->SetS32(1, 1078525952);
            ctx->SetU64(1, (ctx->GetU64(1) | 4059UL));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
            bool c = (!ctx->Cop1Condition);
            // The raw value is stored first, so when no adjustment is needed, offset 200 already
            // holds the result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 200U, ctx->GetFpuBits(12));
            if (!c)
            {
                ctx->SetS32(1, 1086914560);
                ctx->SetU64(1, (ctx->GetU64(1) | 4059UL));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // While the angle exceeds π, 2π is subtracted; for example, 7.0 becomes about
                // 0.7168 after one pass.
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                while (true)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[12]);
                    if (!ctx->Cop1Condition)
                    {
                        break;
                    }
                    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 200U, ctx->GetFpuBits(12));
            }
            // The second phase re-reads the stored value so that it works on the result of the
            // first phase.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200U));
            ctx->SetS32(1, -1068957696);
            ctx->SetU64(1, (ctx->GetU64(1) | 4059UL));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            // A value at or below −π gets 2π added until it rises above −π. For example, −4.0
            // becomes about 2.2832, and exactly −π becomes π.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1086914560);
                ctx->SetU64(1, (ctx->GetU64(1) | 4059UL));
                ctx->SetFpuBits(3, ctx->GetU32(1));
                do
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                    c = ctx->Cop1Condition;
                    // The new sum is copied into float register 1 so the next pass adds to it;
                    // float register 0 keeps the final value for the store.
                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                } while (c);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 200U, ctx->GetFpuBits(0));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 8.0 in float register 0, bit pattern 1090519040.
        /// </summary>
        public static void sub_00122CA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2CA8U, ctx, ram))
            {
                return;
            }

            ctx->SetS32(1, 1090519040);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Returns 64.0 in float register 0, bit pattern 1115684864.
        /// </summary>
        public static void sub_00122CB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2CB8U, ctx, ram))
            {
                return;
            }

            ctx->SetS32(1, 1115684864);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Produces a code in register 2. It is 65 when register 5 is non-zero; otherwise it is 61
        /// plus the remainder of sub_0047DC18's result divided by 4.
        /// </summary>
        public static void sub_00122CC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0012_2CC8U, ctx, ram))
            {
                return;
            }

            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            bool c = (ctx->GetU64(5) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!c)
            {
                ctx->SetS32(2, 65);
            }
            else
            {
                ctx->SetU64(31, 1191140UL);
                sub_0047DC18(ctx, ram);
                // The remainder is computed with truncation toward zero. A negative result gets 3
                // added before the arithmetic shift by 2, so the quotient rounds toward zero as C
                // integer division does.
                ctx->SetS32(4, -1);
                ctx->SetS32(3, (ctx->GetS32(2) + 3));
                ctx->SetU64(4, ((ctx->GetS64(4) < ctx->GetS64(2)) ? ((ulong)1) : ((ulong)0)));
                if (ctx->GetU64(4) != 0UL)
                {
                    ctx->SetU64(3, ctx->GetU64(2));
                }
                ctx->SetS32(3, (ctx->GetS32(3) >> 2));
                ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                // For example, a result of 10 gives quotient 2, remainder 10 − 8 = 2 and a code of
                // 63. A result of −5 gives quotient −1, remainder −1 and a code of 60.
                // Non-negative results give codes 61 to 64.
                ctx->SetS32(3, (ctx->GetS32(2) - ctx->GetS32(4)));
                ctx->SetS32(2, (ctx->GetS32(3) + 61));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
