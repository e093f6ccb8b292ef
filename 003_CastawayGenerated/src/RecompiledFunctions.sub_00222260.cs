/*
 * Drains a list of signed 16-bit entries that lies between a start pointer at argument+8256 and an
 * end pointer four bytes after it, working on MIPS registers in ctx and guest memory in ram. Each
 * pass reads the front entry. When entries remain after it, it passes the first slot, the next
 * slot and the bytes left past that to sub_00463750. It then lowers the end pointer by 2, so the
 * start pointer never moves and the list shrinks from the back. The entry and the argument go to
 * sub_00255750, and a nonzero result leads to a chain of direct and table-based indirect calls
 * that ends in sub_00221E70.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00222260(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before the frame is built, so nothing
        // is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00222260u, ctx, ram))
            return;
        // Opens an 80-byte frame on the stack pointer (register 29): register 16 goes to offset
        // 64, 17 to 48, 18 to 32, 19 to 16 and the return address (register 31) to 0, and the
        // epilogue reads the same slots back, so the offsets must stay paired.
        ctx->SetS32(29, (ctx->GetS32(29) - 80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Adding register 0, which always reads zero under MIPS rules, makes this a plain copy, so
        // register 17 keeps the argument for the whole function.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(4, ctx->GetS32(17) + 8256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The entry count is (end − start) >> 1; start 0x1000 and end 0x1006 give 3 entries, while
        // a 1-byte gap rounds down to 0 and skips the loop.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8256u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        bool condition_95 = ((ctx->GetU64(2) ^ 0u) == 0u);
        // Register 18 holds argument+8256, the address of the start pointer, so offset 4 from it
        // is the end pointer throughout the loop.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!condition_95)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8256u));
            while (true)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetS32(5, ctx->GetS32(4) + 2);
                ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(6)) ? 1u : 0u));
                bool condition_97 = ((ctx->GetU64(2) ^ 0u) == 0u);
                // The front entry is sign-extended into register 19 before the call below can
                // overwrite its slot; register 19 survives the calls and is the second argument
                // every later call gets.
                ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0));
                if (!condition_97)
                {
                    // Each call site first stores the address that follows it in register 31, the
                    // value a callee passes to OnReturn when it finishes.
                    ctx->SetU64(31, 0x002222BCu);
                    // In the example, start 0x1000 and end 0x1006 pass 0x1000, 0x1002 and 0x1006 −
                    // 0x1002 = 4 bytes; with one entry left, start+2 equals end and the unsigned
                    // comparison skips the call.
                    ctx->SetS32(6, (ctx->GetS32(6) - ctx->GetS32(5)));
                    sub_00463750(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // Lowering the end pointer by one entry commits the pop; in the example end
                // becomes 0x1004 and the count falls to 2.
                ctx->SetS32(2, (ctx->GetS32(2) - 2));
                ctx->SetU64(31, 0x002222D4u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                sub_00255750(ctx, ram);
                // A zero result from sub_00255750 skips all handling and only reloads the end
                // pointer for the count check.
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool condition_101 = ((ctx->GetU64(5) ^ 0u) == 0u);
                if (condition_101)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
                else
                {
                    // The halfword at +20 of the structure named by word +232 of the result
                    // decides whether the indirect call runs; when it is zero, only register 5 is
                    // reset before sub_00221E70.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232u));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u));
                    bool condition_102 = ((ctx->GetU64(3) ^ 0u) == 0u);
                    if (condition_102)
                    {
                        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // Table-based call: word +80 of the result points to a table whose signed
                        // halfword at +24 is added to the result to form the first argument and
                        // whose word at +28 is the target, which is kept in a local before
                        // dispatch.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        uint local_12 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00222304u);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(local_12, ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        bool condition_103 = ((ctx->GetU64(16) ^ 0u) == 0u);
                        // Register 5 is set back to the popped entry after each call because
                        // argument registers are not preserved across calls under MIPS
                        // conventions.
                        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                        if (!condition_103)
                        {
                            ctx->SetU64(31, 0x00222318u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                            sub_0019ECD0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                            // The object returned by sub_0019ECD0 is called the same way: its
                            // first word points to a table with the adjustment at +112 and the
                            // target at +116, and 8 is passed as the second argument.
                            ctx->SetS32(5, 8);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                            uint local_14 = ctx->GetU32(6);
                            ctx->SetU64(31, 0x00222330u);
                            ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(local_14, ctx, ram);
                            // Shifting left by 16 keeps only the low halfword of the result, so
                            // sub_00200818 runs only when those bits are nonzero; a result of
                            // 0x10000 counts as zero.
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                            bool condition_105 = ((ctx->GetU64(2) ^ 0u) == 0u);
                            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                            if (!condition_105)
                            {
                                ctx->SetU64(31, 0x00222344u);
                                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_00200818(ctx, ram);
                                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                            }
                        }
                    }
                    ctx->SetU64(31, 0x00222350u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00221E70(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                }
                // The count is recomputed from memory on each pass rather than decremented, so any
                // change the calls make to either pointer is seen.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8256u));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                bool condition_109 = ((ctx->GetU64(2) ^ 0u) == 0u);
                if (condition_109)
                {
                    break;
                }
                // The start pointer is reloaded because the calls overwrote register 4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8256u));
            }
        }
        // Restores registers from the prologue slots, pops the frame and hands the saved return
        // address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
