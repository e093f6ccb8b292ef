/*
 * Computes a shortfall from three 16-bit targets and then spends it through table calls. It writes
 * an accumulated flag word through the pointer in register 4 and returns that pointer in register
 * 2. The object in register 5 supplies a table at offset 32, where each entry gives a signed
 * offset added to the object and a call target. Register 7 is a signed 16-bit scale, and register
 * 6 points to three halfword targets. If the 2 bit in the record at object offset 12 is clear,
 * only zero is written; otherwise one loop sums shortfalls, and a second loop calls entries 496,
 * 504, 480, 528 and 512 until that sum is used up.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 160-byte frame that saves registers 16 to 22 and 31. Registers 16, 17, 19 and 21 are
    /// reused as the index or limit, the target pointer, the running total and the threshold.
    /// </summary>
    public static unsafe void sub_00139690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00139690u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        // Shifting left and then arithmetically right by 16 sign-extends the low half of register
        // 7 into register 20: 0xFFFF becomes -1 and 0x0002 stays 2.
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(22));
        ctx->SetS32(20, (int)(ctx->GetS32(7) >> 16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU64(31));
        // The local flag word at offset 0 starts at zero; offset 16 is a separate slot that the
        // query call fills later.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 12)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12)));
        ctx->SetU64(2, ctx->GetU64(2) & 2);
        // With the 2 bit clear, the output gets zero and no table entry is called.
        bool enabled = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        if (!enabled)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        }
        else
        {
            // Register 21 becomes scale*256 - scale, which is scale*255; with scale 2 the
            // threshold is 510. Register 19, the running total, and register 16, the slot index,
            // both start at 0.
            ctx->SetS32(2, (int)(ctx->GetU32(20) << 8));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(21, (int)(ctx->GetS32(2) - ctx->GetS32(20)));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Calls the entry at 472 with the slot index in register 5 to read that slot's
                // value.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 472)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 476)));
                uint valueTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x139710u);
                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(valueTarget, ctx, ram);
                // Multiplies as signed 32-bit values and mirrors the product into LO and HI, each
                // sign-extended. Only the low 16 bits, sign-extended, are compared below.
                long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(20);
                ctx->LO = unchecked((ulong)(long)(int)(product));
                ctx->HI = unchecked((ulong)(long)(int)((product) >> 32));
                ctx->SetS32(2, (int)(product));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                ctx->SetS32(3, (int)(ctx->GetS32(2) >> 16));
                // A slot whose scaled value reaches the threshold adds nothing. With scale 2,
                // value 255 gives 510, which is not below 510, so the slot is skipped; value 100
                // gives 200 and is used.
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(21) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                }
                else
                {
                    // Reads the target halfword zero-extended and subtracts the scaled value,
                    // keeping a signed 16-bit difference. Target 250 minus 200 gives 50, which is
                    // added to the total; a difference of 0 or less leaves the total unchanged.
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 16));
                    bool notPositive = (ctx->GetS64(2) <= 0L);
                    ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(2)));
                    if (!notPositive)
                    {
                        // The sum is truncated to signed 16 bits, so totals past 32767 wrap
                        // negative.
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                        ctx->SetS32(19, (int)(ctx->GetS32(2) >> 16));
                    }
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                }
                // Three passes run, for slot indexes 0 to 2, and register 17 steps 2 bytes to the
                // next target each time.
                ctx->SetU64(2, ctx->GetS64(16) < 3L ? 1UL : 0UL);
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 2));
            } while (more);
            // A total of zero or less skips the spending loop and writes the flag word, which is
            // still zero.
            bool nothingLeft = (ctx->GetS64(19) <= 0L);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!nothingLeft)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                while (true)
                {
                    // Each pass first calls the entry at 496 with register 5 = 1, then reads the
                    // available amount from the entry at 504.
                    ctx->SetS32(5, 1);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 496)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 500)));
                    uint beginTarget = ctx->GetU32(6);
                    ctx->SetU64(31, 0x13977Cu);
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(beginTarget, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 504)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 508)));
                    uint availableTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x139790u);
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(availableTarget, ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                    // If the available amount exceeds the remaining total, the surplus branch
                    // spends it in one call. Otherwise the total is reduced by the available
                    // amount and limited steps follow.
                    bool surplus = (ctx->GetS64(2) > 0L);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                    if (!surplus)
                    {
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 504)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 508)));
                        uint recheckTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1397ACu);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(recheckTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                        // The total drops by the re-read available amount and is truncated to 16
                        // bits: a total of 50 with 20 available leaves 30.
                        ctx->SetS32(2, (int)(ctx->GetS32(19) - ctx->GetS32(2)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 480)));
                        ctx->SetS32(19, (int)(ctx->GetS32(2) >> 16));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 484)));
                        uint limitTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1397CCu);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        // The entry at 480 returns a limit, kept sign-extended to 16 bits in
                        // register 16.
                        RuntimeDispatcher.CallIndirect(limitTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                        ctx->SetS32(16, (int)(ctx->GetS32(2) >> 16));
                        // The query entry at 528 gets a pointer to the stack slot at offset 16 as
                        // its first argument and the adjusted object in register 5, the reverse of
                        // the other calls. It leaves its result word in that slot.
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 528)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 532)));
                        uint queryTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1397ECu);
                        ctx->SetS32(5, (int)(ctx->GetS32(18) + ctx->GetS32(5)));
                        RuntimeDispatcher.CallIndirect(queryTarget, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
                        // A zero query result ends the loop by clearing the total.
                        bool queryEmpty = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!queryEmpty)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 20)));
                            // Nonzero query results are OR-ed into the local flag word, so bits
                            // from several passes accumulate.
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                            // When the object holds a nonzero word at offset 20, sub_0024EAA8 is
                            // called with that word in register 4 and the object in register 5.
                            bool noListener = (ctx->GetU64(4) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                            if (!noListener)
                            {
                                ctx->SetU64(31, 0x139810u);
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_0024EAA8(ctx, ram);
                            }
                            // If the limit exceeds the remaining total, the total is cleared and
                            // the difference is passed: a limit of 30 and a total of 20 pass 10.
                            // Otherwise the whole limit is passed and the total stays, so the loop
                            // repeats.
                            ctx->SetS32(5, (int)(ctx->GetS32(16) - ctx->GetS32(19)));
                            bool withinLimit = (ctx->GetS64(5) <= 0L);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                            if (!withinLimit)
                            {
                                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            }
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 512)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 516)));
                            uint consumeTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 0x139838u);
                            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(consumeTarget, ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        // The surplus branch calls the 504 entry again. It then reads the 512
                        // entry directly: the entry's 16-bit offset forms the first argument, and
                        // its target comes from offset 516.
                        ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 512)));
                        ctx->SetS32(17, (int)(ctx->GetS32(3) + 512));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 504)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 508)));
                        ctx->SetS32(16, (int)(ctx->GetS32(18) + ctx->GetS32(16)));
                        uint surplusTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x139864u);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(surplusTarget, ctx, ram);
                        // Passes the available amount minus the total (70 available and 50 needed
                        // gives 20) and clears the total, so this pass is the last.
                        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4)));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        uint spendTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 0x139878u);
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(spendTarget, ctx, ram);
                    }
                    // The loop continues only while the total stays positive, reloading the table
                    // pointer for the next pass.
                    if (!(ctx->GetS64(19) > 0L))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 32)));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // Writes the flag word through the output pointer, using the value just reloaded from
            // the local word into register 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
        }
        // Returns the output pointer, restores the saved registers and releases the frame before
        // handing register 31 to the dispatcher.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
