/*
 * Rebuilds a stack of word-sized entries whose header is passed in register 4: a signed count at
 * offset 0 and an array base at offset 8. The top entry is passed to sub_003A8700, and its result
 * N is kept in register 18. The top entry's handler then runs and the count drops by one. A new
 * object built through sub_003ACFC8 and sub_0037F0D8 runs its own handler, and the top N entries
 * are handed to sub_0037F698 from the top down. If at least N entries remain, each of them has its
 * handler called and N are removed; the new object is then pushed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers follow MIPS numbering: 29 is the stack pointer, 31 the return address, 4 to 7
        /// carry arguments and 2 the result. Registers 16 to 21 are callee-saved, so they are
        /// spilled to the 112-byte frame and restored before returning.
        /// </summary>
        public static unsafe void sub_0036F6C8(Core.CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the frame setup.
            if (Core.RuntimeDispatcher.CheckEntry(0x36f6c8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
            Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
            // Register 17 keeps the header pointer for the whole function, because register 4 is
            // reused as the argument for every call.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
            Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
            Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
            Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
            Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // The top entry sits at base + count*4 - 4. With a count of 3 and a base of 0x1000,
            // that is the word at 0x1008.
            ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // Before each call, register 31 is loaded with the address this call site returns to,
            // which is the value OnReturn receives at the end of this function.
            ctx->SetU64(31, 0x36f704);
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -4)));
            sub_003A8700(ctx, ram);
            // N from sub_003A8700 is held in register 18 across all later calls.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            // The count is read again after the call and compared as a signed value, so a zero or
            // negative count skips both the handler call and the decrement.
            var listEmpty = ctx->GetS64(2) <= (long)((ulong)0);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            if (!listEmpty) {
                ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, 5111808);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, ctx->GetS32(5) + -6264);
                ctx->SetS32(8, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -4)));
                ctx->SetS32(6, ctx->GetS32(6) + -6424);
                ctx->SetS32(7, 160);
                // Each entry points, at offset 8, to a descriptor that holds a signed 16-bit
                // adjustment at offset 16 and a handler address at offset 20. The handler is
                // called with the entry address plus the adjustment in register 4.
                ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
                ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
                ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                var topHandler = ctx->GetU32(3);
                ctx->SetU64(31, 0x36f748);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                Core.RuntimeDispatcher.CallIndirect(topHandler, ctx, ram);
                ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                // The count is reloaded after the handler, so any change the handler made to it is
                // kept before one is subtracted.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
            }
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 48);
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -26340)));
            ctx->SetU64(31, 0x36f768);
            // Register 16 is zeroed here so it can serve as the index of the hand-over loop below.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003ACFC8(ctx, ram);
            ctx->SetU64(31, 0x36f770);
            // The result of sub_003ACFC8 is passed straight on to sub_0037F0D8, whose result, kept
            // in register 19, is the object pushed at the end.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0037F0D8(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -3656);
            ctx->SetS32(6, ctx->GetS32(6) + -6008);
            // For the new object, the descriptor slots at offsets 8 and 12 are used instead of 16
            // and 20.
            ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            ctx->SetS32(7, 5372);
            ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
            var initHandler = ctx->GetU32(2);
            ctx->SetU64(31, 0x36f79c);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(initHandler, ctx, ram);
            // When N is zero or negative, no entry is handed over and nothing is removed, but the
            // new object is still pushed.
            var noCount = ctx->GetS64(18) <= (long)((ulong)0);
            ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            if (!noCount) {
                bool more;
                do {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // Iteration i passes index i in register 5 and the entry at position count-1-i
                    // in register 6. With a count of 5 and N of 2, these are entries 4 and 3. The
                    // count is reloaded on every pass.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetU64(31, 0x36f7cc);
                    ctx->SetS32(6, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -4)));
                    sub_0037F698(ctx, ram);
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                    {
                        more = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    }
                } while (more);
                if (ctx->GetS64(18) > (long)((ulong)0)) {
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(18) ? 1UL : 0UL);
                    // If fewer than N entries are left, the handler calls and the removal are both
                    // skipped.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    } else {
                        var nothingToRemove = ctx->GetS64(18) <= (long)((ulong)0);
                        ctx->SetS32(16, 1);
                        if (!nothingToRemove) {
                            ctx->SetS32(21, 5111808);
                            ctx->SetS32(20, 5111808);
                            ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            while(true) {
                                ctx->SetS32(5, ctx->GetS32(21) + -6176);
                                ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                                ctx->SetS32(6, ctx->GetS32(20) + -6424);
                                // Here register 16 runs from 1 to N, and the word at base + (count
                                // - i)*4 is used. This again walks entries count-1 down to
                                // count-N, this time calling each entry's descriptor handler at
                                // offset 20 with 251 in register 7.
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                                ctx->SetS32(7, 251);
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetS32(9, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                                ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8)));
                                ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                                ctx->SetS32(8, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                                var entryHandler = ctx->GetU32(8);
                                ctx->SetU64(31, 0x36f838);
                                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                                Core.RuntimeDispatcher.CallIndirect(entryHandler, ctx, ram);
                                // The loop ends once the index exceeds N, so it makes exactly N
                                // handler calls.
                                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(16) ? 1UL : 0UL);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                                    break;
                                }
                                ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            }
                        }
                        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                        // All N entries are dropped at once after the handler calls, using the
                        // count as it stands at that point.
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
                        Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    }
                }
            }
            // Register 2 holds the current count on every path that reaches here. The new object
            // is written at base + count*4, and the stored count rises by one.
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
            // Saved registers are read back from the same frame offsets they were stored at, and
            // the frame is released before control passes through OnReturn.
            ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(19));
            Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
            ctx->SetVec(17, Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(18, Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(19, Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(20, Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(21, Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
