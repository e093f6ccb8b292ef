/*
 * Three routines run on a MIPS-style register context (CpuContext) over emulated memory (ram).
 * Arguments arrive in registers 4–7 and results return in register 2. Register 29 serves as the
 * stack pointer, and register 31 holds the resume address handed to RuntimeDispatcher.OnReturn.
 * sub_0031F440 and the second half of sub_0031F0C8 run the same stepping loop: a buffer at the
 * frame base is advanced by a fixed call sequence until sub_00248C50 reports zero. sub_0031F440
 * calls sub_0031F2A8 once per position visited. Each routine saves the callee-saved registers in
 * its own frame and restores them before OnReturn.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 1 in register 2 in two cases: the three initial sub_00248C28 checks all report
        /// nonzero, or the stepping loop eventually sets both of its flags. Every other path
        /// returns 0, including a mismatch on the word at offset 0x20 of the first argument.
        /// </summary>
        public static unsafe void sub_0031F0C8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the method returns at once, before any frame is built
            // and without calling OnReturn.
            if (RuntimeDispatcher.CheckEntry(0x0031f0c8u, ctx, ram)) return;
            // Opens a 0xB0-byte frame. Registers 16–23 are saved as 128-bit values at offsets
            // 0x30–0xA0 and register 31 at 0x20. Offsets 0x00–0x2F are left as scratch buffers.
            ctx->SetS32(29, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)(-0xb0))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xa0u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50u), ctx->GetVec(21));
            // Adding register 0, the MIPS zero register, is a plain register copy; this idiom
            // appears throughout. Register 16 keeps the first argument, and registers 21 and 22
            // keep the third and fourth.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40u), ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x90u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x80u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30u), ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x20u), ctx->GetU64(31));
            // The word is sign-extended into register 2 and compared with the second argument over
            // all 64 bits.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(16) + 0x20u)));
            // Set only when the routine will return 1; it also decides whether the stepping block
            // runs.
            var matched = false;
            ctx->SetU64(22, (ctx->GetU64(7) + ctx->GetU64(0)));
            // Only an equal value enters the checks; any mismatch falls through to the zero
            // result.
            if (!(ctx->GetU64(2) != ctx->GetU64(5)))
            {
                // Register 23 is copied after register 5 has been overwritten, so it holds the
                // first argument plus 3, not the second argument. Example: argument 0x1000 gives
                // 0x1003. Register 23 stays fixed for the rest of the call.
                ctx->SetS32(5, unchecked((int)((Int64)ctx->GetS32(16) + (Int64)0x3)));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0031f114u);
                ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
                // First check: sub_00248C28(arg, arg+3). A zero result sends control to the
                // stepping block with register 4 reset to the argument.
                sub_00248C28(ctx, ram);
                if (!(ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0031f128u);
                    ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                    // Second check: sub_00248C28 on the third and fourth arguments.
                    sub_00248C28(ctx, ram);
                    if (!(ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x0031f13cu);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // Third check: sub_00248C28(third argument, first argument). Only a
                        // nonzero result here sets matched.
                        sub_00248C28(ctx, ram);
                        matched = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 2 is set to 1 on both outcomes. It survives only on the matched
                        // path; otherwise later calls overwrite it.
                        ctx->SetS32(2, unchecked((int)0x1));
                        if (!matched)
                        {
                            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        }
                    }
                }
                // Stepping block. It is reached whenever any of the three checks returned zero.
                if (!matched)
                {
                    ctx->SetU64(31, 0x0031f150u);
                    ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                    sub_001ED7E0(ctx, ram);
                    // Register 17 holds 0x510000. Adding 0x7A0 later gives the base 0x5107A0 for
                    // the per-step address.
                    ctx->SetS32(17, unchecked((int)0x510000));
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // Register 18 keeps sub_001ED7E0's result, which the step address scales. It
                    // does not change inside the loop.
                    ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0031f168u);
                    // Registers 20 and 19 are flags for the third- and fourth-argument tests. They
                    // start at zero here.
                    ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // sub_00248AD0 receives the frame base and the first argument. The frame base
                    // is the buffer the loop then advances and tests.
                    sub_00248AD0(ctx, ram);
                    ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // Builds register 6 as register 18 times 3 plus 0x5107A0, using a shift plus
                    // an add. Example: register 18 = 5 gives 15 + 0x5107A0 = 0x5107AF.
                    ctx->SetS32(6, unchecked((int)(ctx->GetU32(18) << 0x1)));
                    // Register 16 is reused as the scratch buffer at frame offset 0x10. From here
                    // the first argument survives only as arg+3 in register 23.
                    ctx->SetS32(16, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0x10)));
                    ctx->SetS32(2, unchecked((int)((Int64)ctx->GetS32(17) + (Int64)0x7a0)));
                    ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(18))));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(2))));
                    ctx->SetU64(31, 0x0031f18cu);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // One step: sub_00248D10(scratch, frame base, computed address), then
                    // sub_00248C08(frame base, scratch), then sub_00248BE0(scratch, 2).
                    sub_00248D10(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0031f198u);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00248C08(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0031f1a4u);
                    ctx->SetS32(5, unchecked((int)0x2));
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // Each pass tests sub_00248C50(frame base, arg+3) and stops when it reports
                    // zero. The flag tests run before each step.
                    while(true)
                    {
                        ctx->SetU64(31, 0x0031f21cu);
                        ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                        sub_00248C50(ctx, ram);
                        if (!(ctx->GetU64(2) != ctx->GetU64(0))) break;
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        // Sticky flag. Once sub_00248C28 reports nonzero for the third argument,
                        // register 20 stays 1 and the test is not repeated. The unsigned "0 < r2"
                        // yields 1 for any nonzero result.
                        if (!(ctx->GetU64(20) != ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, 0x0031f1c0u);
                            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                            sub_00248C28(ctx, ram);
                            ctx->SetU64(20, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                        }
                        // Register 6 is rebuilt after each call because the callees may clobber
                        // it. The fourth-argument branch rebuilds it again after its own call.
                        ctx->SetS32(6, unchecked((int)(ctx->GetU32(18) << 0x1)));
                        if (!(ctx->GetU64(19) != ctx->GetU64(0)))
                        {
                            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x0031f1d8u);
                            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                            // Sticky flag for the fourth argument, kept in register 19 by the same
                            // rule as register 20.
                            sub_00248C28(ctx, ram);
                            ctx->SetU64(19, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                            ctx->SetS32(6, unchecked((int)(ctx->GetU32(18) << 0x1)));
                        }
                        // The same address and step sequence as before the loop. Register 18 is
                        // unchanged, so every pass passes the same address.
                        ctx->SetS32(2, unchecked((int)((Int64)ctx->GetS32(17) + (Int64)0x7a0)));
                        ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(18))));
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(2))));
                        ctx->SetU64(31, 0x0031f1f8u);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248D10(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x0031f204u);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248C08(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x0031f210u);
                        ctx->SetS32(5, unchecked((int)0x2));
                        sub_00248BE0(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    }
                    // The loop body tests flags before stepping. This repeats the tests for the
                    // final position, where sub_00248C50 ended the loop.
                    ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                    if (!(ctx->GetU64(20) != ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x0031f234u);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_00248C28(ctx, ram);
                        ctx->SetU64(20, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                    }
                    ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                    if (!(ctx->GetU64(19) != ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 0x0031f248u);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_00248C28(ctx, ram);
                        ctx->SetU64(19, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                    }
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // Success requires both flags. Register 2 is set to 1 after sub_00248BE0
                    // returns, so that call cannot overwrite the result.
                    if (ctx->GetU64(20) != ctx->GetU64(0) && ctx->GetU64(19) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x0031f264u);
                        ctx->SetS32(5, unchecked((int)0x2));
                        sub_00248BE0(ctx, ram);
                        ctx->SetS32(2, unchecked((int)0x1));
                        matched = true;
                    }
                    else
                    {
                        // A missing flag releases the frame-base buffer the same way but leaves
                        // matched false, giving 0.
                        ctx->SetU64(31, 0x0031f274u);
                        ctx->SetS32(5, unchecked((int)0x2));
                        sub_00248BE0(ctx, ram);
                    }
                }
            }
            if (!matched)
            {
                // Zero is the result on every path that did not set matched.
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Restores the saved registers from the same offsets used at entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xa0u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x90u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x80u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x60u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x20u)));
            // Pops the frame and hands the restored register 31 to OnReturn.
            ctx->SetS32(29, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0xb0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Works on a scratch object at frame offset 0x10, configured from the first argument's
        /// word at 0x20. It returns in register 2 the word at frame offset 0x90, which starts at
        /// zero and may be filled by sub_0031FA28.
        /// </summary>
        public static unsafe void sub_0031F2A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0031f2a8u, ctx, ram)) return;
            // Opens a 0x100-byte frame. Registers 16–20 are saved at offsets 0xB0–0xF0 and
            // register 31 at 0xA0.
            ctx->SetS32(29, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)(-0x100))));
            ctx->SetS32(2, unchecked((int)0x510000));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xe0u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xd0u), ctx->GetVec(18));
            // Register 17 keeps the first argument, whose word at 0x20 is re-read before most
            // calls. Register 18 keeps the second argument.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xc0u), ctx->GetVec(19));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xf0u), ctx->GetVec(16));
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xb0u), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0xa0u), ctx->GetU64(31));
            ctx->SetU64(31, 0x0031f2dcu);
            // The 32-bit addition wraps: 0x510000 + 0xFFFFA6A0 = 0x50A6A0. The word there goes
            // into register 19 and is passed to several later calls.
            ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(2) + 0xffffa6a0u)));
            sub_00248AC0(ctx, ram);
            ctx->SetS32(16, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0x10)));
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f2f0u);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            // sub_001C5470 receives the scratch at 0x10, register 19 and the second argument.
            sub_001C5470(ctx, ram);
            // Register 20 keeps the scratch address because register 16 is reused for other values
            // further on.
            ctx->SetU64(20, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
            ctx->SetU64(31, 0x0031f300u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_001E2B78(ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f310u);
            // Clears the word at frame offset 0x90. Unless a callee writes it, this zero becomes
            // the return value.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x90u), (uint)ctx->GetU64(0));
            sub_001E2E40(ctx, ram);
            // Register 3 holds the code from sub_001E2E40 that selects the path below.
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)0x3));
            // Checks the code against 3, 5, 6, 15 and 23. Each constant is loaded into register 2
            // one line before the comparison that uses it. Example: code 15 fails against 3, 5 and
            // 6, then matches.
            var listed = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!listed)
            {
                ctx->SetS32(2, unchecked((int)0x5));
                listed = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, unchecked((int)0x6));
                if (!listed)
                {
                    listed = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, unchecked((int)0xf));
                    if (!listed)
                    {
                        listed = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, unchecked((int)0x17));
                        if (!listed)
                        {
                            listed = ctx->GetU64(3) == ctx->GetU64(2);
                        }
                    }
                }
            }
            if (listed)
            {
                ctx->SetS32(4, unchecked((int)0x1));
            }
            var skipLookup = false;
            // Listed codes go straight to the lookup, with the word at 0x20 in register 5.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
            }
            else
            {
                // The XOR is zero only for code 22, which also takes the lookup. Any other
                // unlisted code skips it, with the word at 0x20 in register 3.
                ctx->SetU64(2, (ctx->GetU64(3) ^ 0x16u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
                    skipLookup = true;
                }
                else
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
                }
            }
            var resolved = false;
            if (!skipLookup)
            {
                // Lookup: sub_0031FA28(second argument, word at 0x20, address of the frame word at
                // 0x90, 0). A nonzero result marks it resolved.
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0x90)));
                ctx->SetU64(31, 0x0031f370u);
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0031FA28(ctx, ram);
                resolved = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 16 takes the frame word at 0x90 whether or not the lookup succeeded.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 0x90u)));
                if (!resolved)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
                }
            }
            // Reached after a failed or skipped lookup. Register 3 then holds the word at 0x20.
            if (!resolved)
            {
                ctx->SetS32(2, unchecked((int)0x10));
                // Only the values 0x10 and 0x20 reach sub_001E4390. Any other value just reloads
                // register 5.
                var isMatchingKind = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, unchecked((int)0x20));
                if (!isMatchingKind && !(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
                }
                else
                {
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0031f39cu);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    // sub_001E4390(register 19, second argument). Only a result of 0xFF runs the
                    // sub_001E3090 and sub_001E4480 pair.
                    sub_001E4390(ctx, ram);
                    ctx->SetS32(3, unchecked((int)0xff));
                    if (ctx->GetU64(2) != ctx->GetU64(3))
                    {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
                        ctx->SetS32(3, unchecked((int)0x3));
                        ctx->SetS32(5, unchecked((int)0x4));
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        // Register 5 ends as 4 when the word is 0x10 and 3 otherwise. Example:
                        // 0x20 XOR 0x10 = 0x30, which is nonzero, so register 5 becomes 3.
                        ctx->SetU64(2, (ctx->GetU64(2) ^ 0x10u));
                        ctx->SetU64(31, 0x0031f3c4u);
                        if (ctx->GetU64(2) != 0UL)
                        {
                            ctx->SetU64(5, ctx->GetU64(3));
                        }
                        sub_001E3090(ctx, ram);
                        // sub_001E3090's result becomes the third argument of sub_001E4480, after
                        // register 19 and the second argument.
                        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x0031f3d4u);
                        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_001E4480(ctx, ram);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(17) + 0x20u)));
                    }
                }
                // All three branches above load the word at 0x20 into register 5 for sub_001E2F80
                // on the scratch object.
                ctx->SetU64(31, 0x0031f3e0u);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                sub_001E2F80(ctx, ram);
                ctx->SetS32(16, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0x50)));
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0031f3f0u);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // sub_001E2AF0 receives a second buffer at frame offset 0x50 and the scratch.
                // sub_001C5910 then gets register 19, the second argument and that buffer.
                sub_001E2AF0(ctx, ram);
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0031f400u);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_001C5910(ctx, ram);
                // Re-reads the frame word at 0x90 so that both paths return the same slot.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(29) + 0x90u)));
            }
            // Common tail: sub_001E2B20(scratch, 2), then sub_00248BE0(frame base, 2), then the
            // result is moved from register 16.
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f410u);
            ctx->SetS32(5, unchecked((int)0x2));
            sub_001E2B20(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f41cu);
            ctx->SetS32(5, unchecked((int)0x2));
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xf0u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xe0u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xd0u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xc0u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0xb0u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0xa0u)));
            ctx->SetS32(29, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0x100)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Walks positions starting at the first argument. It calls sub_0031F2A8(argument, frame
        /// base) at the start, once per loop step, and once for the final position, advancing the
        /// frame-base buffer as in sub_0031F0C8.
        /// </summary>
        public static unsafe void sub_0031F440(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0031f440u, ctx, ram)) return;
            // Opens a 0xA0-byte frame. Registers 16–22 are saved at offsets 0x30–0x90 and register
            // 31 at 0x20.
            ctx->SetS32(29, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)(-0xa0))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60u), ctx->GetVec(19));
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            // Register 19 holds the argument plus 3 (0x2000 gives 0x2003). It serves as
            // sub_001ED7E0's second operand and as the loop limit operand.
            ctx->SetS32(19, unchecked((int)((Int64)ctx->GetS32(18) + (Int64)0x3)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x90u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x80u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50u), ctx->GetVec(20));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40u), ctx->GetVec(21));
            // Register 22 keeps 0x510000 for the loop. Register 16 is overwritten first with
            // 0x5107A0 and then with arg+3.
            ctx->SetS32(16, unchecked((int)0x510000));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30u), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x20u), ctx->GetU64(31));
            ctx->SetU64(31, 0x0031f47cu);
            ctx->SetU64(22, (ctx->GetU64(16) + ctx->GetU64(0)));
            // Register 20 keeps sub_001ED7E0's result, which scales the step address.
            sub_001ED7E0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f48cu);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00248AD0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f498u);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // The first sub_0031F2A8 call handles the starting position before any step.
            sub_0031F2A8(ctx, ram);
            // Register 6 = register 20 × 3 + 0x5107A0, the same formula as in sub_0031F0C8.
            // Register 21 keeps the scratch address at 0x10.
            ctx->SetS32(6, unchecked((int)(ctx->GetU32(20) << 0x1)));
            ctx->SetS32(17, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0x10)));
            ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(20))));
            ctx->SetS32(16, unchecked((int)((Int64)ctx->GetS32(16) + (Int64)0x7a0)));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(16))));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f4bcu);
            ctx->SetU64(21, (ctx->GetU64(17) + ctx->GetU64(0)));
            // Step: sub_00248D10(scratch, frame base, address), sub_00248C08(frame base, scratch),
            // sub_00248BE0(scratch, 2).
            sub_00248D10(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f4c8u);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00248C08(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f4d4u);
            ctx->SetS32(5, unchecked((int)0x2));
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f4e0u);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            // Pre-check on the argument itself, not the frame buffer. A zero result skips both the
            // loop and the closing sub_0031F2A8 call.
            sub_00248C50(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                // Each pass stops when sub_00248C50(frame base, arg+3) reports zero; otherwise it
                // calls sub_0031F2A8 and then steps.
                while(true)
                {
                    ctx->SetU64(31, 0x0031f538u);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00248C50(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    if (!(ctx->GetU64(2) != ctx->GetU64(0))) break;
                    ctx->SetU64(31, 0x0031f4f8u);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0031F2A8(ctx, ram);
                    ctx->SetS32(6, unchecked((int)(ctx->GetU32(20) << 0x1)));
                    // The base is rebuilt from register 22 because register 16 now holds arg+3.
                    ctx->SetS32(2, unchecked((int)((Int64)ctx->GetS32(22) + (Int64)0x7a0)));
                    ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(20))));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(6, unchecked((int)((Int64)ctx->GetS32(6) + (Int64)ctx->GetS32(2))));
                    ctx->SetU64(31, 0x0031f514u);
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_00248D10(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0031f520u);
                    ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_00248C08(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0031f52cu);
                    ctx->SetS32(5, unchecked((int)0x2));
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                }
                // Covers the position at which the loop test failed, matching the pattern in
                // sub_0031F0C8.
                ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0031f54cu);
                sub_0031F2A8(ctx, ram);
            }
            // Releases the frame-base buffer on both paths.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0031f558u);
            ctx->SetS32(5, unchecked((int)0x2));
            sub_00248BE0(ctx, ram);
            // Restores the saved registers and the return address before the frame is popped.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x90u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x80u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x70u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x60u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x50u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x20u)));
            ctx->SetS32(29, unchecked((int)((Int64)ctx->GetS32(29) + (Int64)0xa0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
