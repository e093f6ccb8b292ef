/*
 * Runs one routine over a 256-byte stack frame. It saves registers 16–21 and the return address,
 * keeps the five incoming argument registers 4–8 in saved registers, and restores everything at
 * the shared epilogue. It first calls through a table reached from the first argument, then calls
 * sub_00425090 (retrying once on -6), may scan two fixed slots of the first argument for a key,
 * and then calls sub_00425170 or sub_004242D8. Next it fills a buffer at the frame base, and the
 * word at the third argument's address picks a branch. The value 2 runs the sub_003DA158 /
 * sub_003C6858 sequence. Any other value runs sub_00476760-style calls whose negative status words
 * are folded into a small set of results. The result is left in register 2.
 */
#nullable disable
#pragma warning disable CS0162, CS0219

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00422B98(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the method returns before the frame is built, so nothing is
        // saved or restored on that path. Otherwise register 29 moves down 256 bytes. Offsets
        // 144–255 hold saved registers, 128–143 hold locals written by callees, and the area from
        // offset 0 is the buffer passed to the string-style helpers further down.
        if (RuntimeDispatcher.CheckEntry(0x0042_2B98u, ctx, ram)) return; ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        // Adding register 0, which always reads as zero, acts as a plain copy. Register 17 holds
        // the first argument until it is deliberately overwritten on the value-2 branch.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        // Every call below overwrites register 31, so the caller's return address must be saved
        // here and reloaded in the epilogue.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        // Each call is preceded by loading register 31 with the address just after it.
        // RuntimeDispatcher.OnReturn in the callee depends on this, so the load must stay ahead of
        // the call.
        ctx->SetU64(31, 0x0042_2BD0u);
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        sub_00435928(ctx, ram);
        // The first argument's first word points to a table. The sign-extended halfword at
        // table+0xd0 is added to the first argument to form the call's first argument, and the
        // word at table+0xd4 is the call target. Register 5 carries the third argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xd0u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xd4u));
        var callTarget0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0042_2BE8u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
        // The comparison is captured before register 2 is cleared, so when the call returns zero,
        // the zero result is already in register 2 as the branch falls through to the epilogue.
        bool taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!taken)
        {
            // A zero word at first argument + 4 also ends the method with result 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!taken)
            {
                // The first word at the third argument's address is passed as the second argument.
                // The same word is reread later and compared with 2.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(31, 0x0042_2C08u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00425090(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // A result of exactly -6 triggers one more identical call. A second -6 is not
                // retried and falls to the "not positive" exit.
                ctx->SetS32(2, -6);
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetU64(31, 0x0042_2C24u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00425090(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // Only a positive result continues. Zero or a negative result, including a
                // repeated -6, is returned as is.
                if (ctx->GetS64(3) > 0)
                {
                    // The signed first byte at the second argument's address decides below whether
                    // the slot scan runs.
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                    goto L_00422C44;
                }
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                goto L_00422F94;
                // Reached on a key match. Register 4 is 1000 for the first slot and 2000 for the
                // second, so register 16 is loaded from first argument + 1024 or + 2024. That is
                // the word 4 bytes before the matched key.
                L_00422C38: // 0x00422C38
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                goto L_00422C74;
                L_00422C44: // 0x00422C44
                ctx->SetS32(2, 0x2f);
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(3, ctx->GetS32(17) + 0x404);
                if (taken)
                {
                    goto L_00422CC4;
                }
                // The scan checks keys at first argument + 1028 and + 2028 against the fourth
                // argument. After the second read register 3 becomes + 3028, which equals the
                // bound first argument + 0xbd4, so the loop ends after two slots.
                ctx->SetS32(4, 0x3e8);
                ctx->SetS32(5, ctx->GetS32(17) + 0xbd4);
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    taken = ctx->GetU64(20) == ctx->GetU64(2);
                    ctx->SetS32(3, ctx->GetS32(3) + 0x3e8);
                    if (taken)
                    {
                        goto L_00422C38;
                    }
                    // The signed comparison keeps looping only while the next key address is below
                    // the bound.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(5)) ? 1 : 0));
                    taken = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x3e8);
                }
                while (taken);
                // With no matching key, register 16 is zero and that zero is passed on to the next
                // calls.
                ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
                L_00422C74: // 0x00422C74
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2C88u);
                ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_00425170 gets the first argument, the third argument, the found word (or
                // zero) and the second argument, in that order.
                sub_00425170(ctx, ram);
                // A nonzero result skips sub_004242D8. Either way the first byte of the second
                // argument is reread into register 3 afterwards.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0042_2CA4u);
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    // sub_004242D8 takes the found word as its second argument and the third
                    // argument as its third, the reverse of sub_00425170's order.
                    sub_004242D8(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    // Only a result of exactly 1 continues. Any other value, including zero or a
                    // negative code, is returned directly.
                    taken = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (taken)
                    {
                        goto L_00422F94;
                    }
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                }
                ctx->SetS32(2, 0x2f);
                taken = ctx->GetU64(3) != ctx->GetU64(2);
                // Register 5 is set to the frame base before the test, so it holds that address
                // when the sub_004352C8 path is taken.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (taken)
                {
                    goto L_00422CD8;
                }
                L_00422CC4: // 0x00422CC4
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2CD0u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                goto L_00422D04;
                L_00422CD8: // 0x00422CD8
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2CE4u);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_004352C8(ctx, ram);
                ctx->SetS32(5, 5242880);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2CF4u);
                ctx->SetS32(5, ctx->GetS32(5) + 11088);
                sub_0047C538(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2D00u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C538(ctx, ram);
                // Both buffer paths reload the first word of the third argument into register 4
                // before the selection below.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                L_00422D04: // 0x00422D04
                ctx->SetU64(2, ctx->GetU64(4) ^ 2);
                taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                if (taken)
                {
                    goto L_00422DC0;
                }
                // Register 17 is overwritten here with a fixed address (5439488 + 4528). The first
                // argument is not used again on this branch.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(17, ctx->GetS32(2) + 4528);
                ctx->SetU64(31, 0x0042_2D20u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DA158(ctx, ram);
                // A zero result from sub_003DA158 ends the method with -1.
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L_00422F94;
                }
                ctx->SetU64(31, 0x0042_2D30u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DA180(ctx, ram);
                taken = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 18 is set to frame + 128 before the test, so the slot address is ready
                // on both outcomes. A zero from sub_003DA180 returns -1.
                ctx->SetS32(18, ctx->GetS32(29) + 128);
                if (!taken)
                {
                    ctx->SetS32(2, -1);
                    goto L_00422F94;
                }
                // sub_003C6858 gets the fixed address, the frame slot at +128, the frame buffer,
                // another fixed address (5242880 + 11136), and further arguments 1, 0x80000000 and
                // 0x8497 in registers 8–10.
                ctx->SetS32(7, 5242880);
                ctx->SetS32(7, ctx->GetS32(7) + 11136);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(8, 1);
                ctx->SetS32(9, unchecked((int)0x80000000));
                ctx->SetU64(31, 0x0042_2D64u);
                ctx->SetU64(10, ctx->GetU64(0) | 0x8497);
                sub_003C6858(ctx, ram);
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                // The slot word at frame + 128 is read whether or not the call succeeded. A zero
                // result goes to the shared return-0 exit.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                if (!taken)
                {
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    // The slot holds an object pointer. Its word at +40 points to a table, and the
                    // halfword at +32 and target at +36 form a call like the one at entry. The
                    // call receives the fifth and fourth arguments, and its result is kept in
                    // register 16.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                    var callTarget1 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0042_2D88u);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
                    // The second table call uses offsets 56 and 60. Register 5 is reloaded with
                    // the object pointer itself, so this call's second argument is the object
                    // rather than the fifth argument.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                    var callTarget2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0042_2DA4u);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0042_2DB0u);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_003DA0A8 is called with the same fixed address and slot pointer used by
                    // sub_003C6858, and its result is ignored.
                    sub_003DA0A8(ctx, ram);
                    // The method returns 1 only when the first table call returned the fourth
                    // argument, the value it was given. Otherwise it returns 0.
                    taken = ctx->GetU64(16) == ctx->GetU64(20);
                    ctx->SetS32(2, 1);
                    if (taken)
                    {
                        goto L_00422F94;
                    }
                }
                // Shared exit for result 0, used by the value-2 branch and by the status codes
                // that map to 0.
                L_00422DB8: // 0x00422DB8
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L_00422F94;
                // Branch for any word other than 2. sub_00476760 gets that word, zero, the frame
                // buffer and 514. Its result is stored at frame + 132, and the slot's address is
                // then handed to sub_00476DA0.
                L_00422DC0: // 0x00422DC0
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2DCCu);
                ctx->SetS32(7, 514);
                sub_00476760(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2DE0u);
                ctx->SetS32(6, ctx->GetS32(29) + 132);
                sub_00476DA0(ctx, ram);
                // The status is reread from memory because sub_00476DA0 was given its address. A
                // non-negative status continues at the second stage.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                taken = ctx->GetS64(16) >= 0;
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                if (taken)
                {
                    goto L_00422E8C;
                }
                // Negative statuses map as follows: -1 and -2 return themselves, -3 returns -3, -4
                // returns -7, -6 returns -1, and -5, -7, -8, -101, -120 and -121 return 0. Any
                // other value from -9 down returns -1.
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < -6) ? 1 : 0));
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < -8) ? 1 : 0));
                if (!taken)
                {
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -120);
                    if (taken)
                    {
                        goto L_00422DB8;
                    }
                    taken = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < -119) ? 1 : 0));
                    if (taken)
                    {
                        goto L_00422DB8;
                    }
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -121);
                    if (!taken)
                    {
                        taken = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(2, -1);
                        if (taken)
                        {
                            goto L_00422DB8;
                        }
                        // Register 16 is restored here and the jump skips the epilogue's own
                        // reload of it, which gives the same result.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                        goto L_00422F98;
                    }
                    ctx->SetS32(2, -101);
                    taken = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(2, -1);
                    if (taken)
                    {
                        goto L_00422DB8;
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                    goto L_00422F98;
                }
                // This part handles statuses from -6 to -1. A status of exactly -3 falls through
                // to the -3 exit below.
                ctx->SetS32(2, -3);
                taken = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < -2) ? 1 : 0));
                if (!taken)
                {
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -5);
                    if (!taken)
                    {
                        // For -5 the result is 0. For -4 the result is -7. For -6, the only other
                        // value left here, the result is -1.
                        taken = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(2, -4);
                        if (taken)
                        {
                            goto L_00422DB8;
                        }
                        taken = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(2, -1);
                        if (taken)
                        {
                            goto L_00422E84;
                        }
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                        goto L_00422F98;
                    }
                    ctx->SetS32(2, -2);
                    // -2 is returned unchanged. The remaining case, -1, gets -1 from the following
                    // branch.
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                        goto L_00422F98;
                    }
                    taken = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(2, -1);
                    if (taken)
                    {
                        goto L_00422F94;
                    }
                    ctx->SetS32(2, 1);
                    goto L_00422F94;
                }
                L_00422E7C: // 0x00422E7C
                ctx->SetS32(2, -3);
                goto L_00422F94;
                L_00422E84: // 0x00422E84
                ctx->SetS32(2, -7);
                goto L_00422F94;
                // Second stage for a non-negative status. sub_00476C28 gets that status, the fifth
                // argument and the fourth argument. Its result goes to frame + 136 and is passed
                // through sub_00476DA0 by address, just like the first status.
                L_00422E8C: // 0x00422E8C
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2E98u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00476C28(ctx, ram);
                ctx->SetS32(6, ctx->GetS32(29) + 136);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2EACu);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00476DA0(ctx, ram);
                ctx->SetU64(31, 0x0042_2EB4u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_004768C0 then gets the same non-negative status. Its result is stored at
                // frame + 140 and also passed through sub_00476DA0.
                sub_004768C0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0042_2EC8u);
                ctx->SetS32(6, ctx->GetS32(29) + 140);
                sub_00476DA0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                // The second status word is examined only when the first is non-negative. A
                // negative first status goes straight to the mapping.
                if (ctx->GetS64(3) >= 0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 140u));
                    goto L_00422F34;
                }
                // This code and the blocks down to the -1 exit apply the same mapping as the first
                // status, laid out as shared jump targets. For example, -4 reaches the compare
                // after the -5 check and exits with -7.
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -6) ? 1 : 0));
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -8) ? 1 : 0));
                if (taken)
                {
                    goto L_00422F68;
                }
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -120);
                if (taken)
                {
                    goto L_00422DB8;
                }
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -119) ? 1 : 0));
                if (taken)
                {
                    goto L_00422DB8;
                }
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, -101);
                if (taken)
                {
                    goto L_00422F0C;
                }
                ctx->SetS32(2, -121);
                L_00422EFC: // 0x00422EFC
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L_00422DB8;
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                goto L_00422F98;
                L_00422F0C: // 0x00422F0C
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L_00422DB8;
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                goto L_00422F98;
                L_00422F1C: // 0x00422F1C
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -4);
                if (taken)
                {
                    goto L_00422DB8;
                }
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L_00422E84;
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                goto L_00422F98;
                L_00422F34: // 0x00422F34
                taken = ctx->GetS64(3) >= 0;
                ctx->SetS32(2, 1);
                if (taken)
                {
                    goto L_00422F94;
                }
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -6) ? 1 : 0));
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -8) ? 1 : 0));
                if (!taken)
                {
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -120);
                    if (taken)
                    {
                        goto L_00422DB8;
                    }
                    taken = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -119) ? 1 : 0));
                    if (taken)
                    {
                        goto L_00422DB8;
                    }
                    taken = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, -121);
                    if (taken)
                    {
                        goto L_00422EFC;
                    }
                    ctx->SetS32(2, -101);
                    goto L_00422F0C;
                }
                L_00422F68: // 0x00422F68
                ctx->SetS32(2, -3);
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < -2) ? 1 : 0));
                if (taken)
                {
                    goto L_00422E7C;
                }
                taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, -5);
                if (taken)
                {
                    goto L_00422F1C;
                }
                ctx->SetS32(2, -2);
                taken = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 16 is restored before the -2 test, so both the -2 exit and the -1 exit
                // can jump past the epilogue's reload of it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
                if (taken)
                {
                    goto L_00422F98;
                }
                taken = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (taken)
                {
                    goto L_00422F98;
                }
                ctx->SetS32(2, 1);
            }
        }
        // Common epilogue. Every saved register and the return address are reloaded from the
        // offsets used when the frame was built, then the frame is released.
        L_00422F94: // 0x00422F94
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        L_00422F98: // 0x00422F98
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // Control goes back through RuntimeDispatcher.OnReturn using the restored return address,
        // and register 2 holds the result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
