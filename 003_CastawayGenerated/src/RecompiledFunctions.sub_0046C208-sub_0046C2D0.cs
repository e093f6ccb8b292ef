using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method mirrors one guest routine: registers live in CpuContext, ram is guest memory, and ra
/// (r31) is loaded with the guest return address before each call.
/// </summary>
public static partial class RecompiledFunctions
{
    // @ 0x0046c208
    // Stack frame: 16 bytes
    public static unsafe void sub_0046C208(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has handled this entry, so none of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x0046C208u, ctx, ram)) return;
        // prologue
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // addiu r2 r0 0x1
        ctx->SetS32(2, 1);
        // sd ra, 0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // sw r2 0x828(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 2088u, ctx->GetU32(2));
        // jal 0x4894f0
        ctx->SetU64(31, 4637216ul);
        // sw r0 0x1c0(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 448u, ctx->GetU32(0));
        // The store to r4+0x1C0 was the jal delay slot, so it must land before the call.
        // Afterwards the word at 0x1000F520 is read, bit 16 set (| 0x10000) and written to
        // 0x1000F590. Then 0x1000B000, 0x1000B400 and 0x1000D400 are zeroed. Then bit 16 is
        // cleared (& 0xFFFEFFFF) from a fresh read and written back to 0x1000F590.
        sub_004894F0(ctx, ram);
        // lui r6 0x1000
        ctx->SetS32(6, 0x1000 << 16);
        // lui r7 0x1000
        ctx->SetS32(7, 0x1000 << 16);
        // ori r6 r6 0xf520
        ctx->SetU64(6, ctx->GetU64(6) | 0xF520ul);
        // lui r8 0x1
        ctx->SetS32(8, 0x1 << 16);
        // lw r3 0x0(r6)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // ori r7 r7 0xf590
        ctx->SetU64(7, ctx->GetU64(7) | 0xF590ul);
        // lui r4 0x1000
        ctx->SetS32(4, 0x1000 << 16);
        // lui r5 0x1000
        ctx->SetS32(5, 0x1000 << 16);
        // or r3 r3 r8
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
        // ori r4 r4 0xb000
        ctx->SetU64(4, ctx->GetU64(4) | 0xB000ul);
        // sw r3 0x0(r7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3));
        // ori r5 r5 0xb400
        ctx->SetU64(5, ctx->GetU64(5) | 0xB400ul);
        // sw r0 0x0(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        // lui r3 0x1000
        ctx->SetS32(3, 0x1000 << 16);
        // sw r0 0x0(r5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        // ori r3 r3 0xd400
        ctx->SetU64(3, ctx->GetU64(3) | 0xD400ul);
        // sw r0 0x0(r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        // lui r4 0xfffe
        ctx->SetS32(4, unchecked((int)0xFFFE0000));
        // ori r4 r4 0xffff
        ctx->SetU64(4, ctx->GetU64(4) | 0xFFFFul);
        // lw r3 0x0(r6)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // and r3 r3 r4
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        // sw r3 0x0(r7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3));
        {
            // beq r2 r0 (skip call)
            bool skipCall = ctx->GetU64(2) == ctx->GetU64(0);
            // lui r2 0x1000 (delay slot)
            ctx->SetS32(2, 0x1000 << 16);
            // r2 here is the return value of sub_004894F0, not the 1 loaded above; zero skips
            // sub_00489540.
            if (!skipCall)
            {
                // 4637320 is 0x46C288, the instruction after the jal delay slot.
                ctx->SetU64(31, 4637320ul);
                sub_00489540(ctx, ram);
                // Both paths reach the lui r2 at the branch target, so r2 is reloaded because the
                // call may have overwritten it.
                ctx->SetS32(2, 0x1000 << 16);
            }
        }
        // lui r4 0x1000
        ctx->SetS32(4, 0x1000 << 16);
        // ori r2 r2 0xb020
        ctx->SetU64(2, ctx->GetU64(2) | 0xB020ul);
        // ori r4 r4 0xb420
        ctx->SetU64(4, ctx->GetU64(4) | 0xB420ul);
        // sw r0 0x0(r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        // lui r3 0x1000
        ctx->SetS32(3, 0x1000 << 16);
        // sw r0 0x0(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        // ori r3 r3 0xd420
        ctx->SetU64(3, ctx->GetU64(3) | 0xD420ul);
        // sw r0 0x0(r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        // lui r2 0x1000
        ctx->SetS32(2, 0x1000 << 16);
        // ori r2 r2 0x2010
        ctx->SetU64(2, ctx->GetU64(2) | 0x2010ul);
        // lui r3 0x4000
        ctx->SetS32(3, 0x4000 << 16);
        // ld r31 0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // daddu r4 r0 r0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // sw r3 0x0(r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // daddu r5 r0 r0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // epilogue
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // tail call
        sub_004761B0(ctx, ram);
        // ra and sp were restored before the jump, so sub_004761B0 returns straight to this
        // routine's caller with r4 = r5 = 0. Before that, 0x1000B020, 0x1000B420 and 0x1000D420
        // are zeroed and 0x40000000 is written to 0x10002010.
        return;
    }


    // @ 0x0046c2d0
    // Stack frame: 80 bytes
    public static unsafe void sub_0046C2D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046C2D0u, ctx, ram)) return;
        // prologue
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // r16-r19 and ra live across calls, so they are saved at sp+0, 16, 32, 48 and 64 and
        // restored at L_epilogue.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        // daddu r19 r0 r0
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        // addiu r18 r0 0x1
        ctx->SetS32(18, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // daddu r17 r4 r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // lw r16 0x40(r17)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
        // lw r6 0xec(r16)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
        // andi r2 r6 0x3f
        ctx->SetU64(2, ctx->GetU64(6) & 63ul);
        // Any of the low six bits set in the word at r16+0xEC fails with -1. The word at r16+0 is
        // cleared in the delay slot on both paths.
        bool flagsClear = ctx->GetU64(2) == ctx->GetU64(0);
        // sw r0 0x0(r16) (delay slot)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        if (!flagsClear)
        {
            // lui/addiu pair: 0x510000 - 30416 = 0x508930.
            ctx->SetS32(5, 5308416);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4637464ul);
            ctx->SetS32(5, ctx->GetS32(5) + -30416);
            sub_00471078(ctx, ram);
            ctx->SetS32(2, -1);
            goto L_epilogue;
        }
        // lw r2 0x878(r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
        bool notPending = ctx->GetU64(2) == ctx->GetU64(0);
        // Delay slot, run on both paths; only the abort path adds the low half (0x510000 - 30352 =
        // 0x508970).
        ctx->SetS32(4, 5308416);
        if (notPending)
        {
            goto L_start;
        }
        ctx->SetU64(31, 4637492ul);
        ctx->SetS32(4, ctx->GetS32(4) + -30352);
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, -1);
        goto L_epilogue;
    // Reached only from L_next, which loaded r4 = 0x510000; r4 becomes 0x510000 - 30288 =
    // 0x5089B0.
    L_pendingAbort:
        ctx->SetU64(31, 4637508ul);
        ctx->SetS32(4, ctx->GetS32(4) + -30288);
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, -1);
        goto L_epilogue;
    L_start:
        // sw r0 0x834(r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2100u, ctx->GetU32(0));
        // r19 starts at 0 and r18 at 1, so the first pass always polls.
        ctx->SetS32(2, -1);
        bool repeat;
        do
        {
            // r19 holds the last sub_0046CD68 result. When it is -1, polling is skipped and the
            // current r18 phase runs again.
            bool skipPoll = ctx->GetU64(19) == ctx->GetU64(2);
            // sltu r2 r18 0x5
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 5ul ? 1 : 0));
            if (!skipPoll)
            {
                bool keepPolling;
                do
                {
                    ctx->SetU64(31, 4637544ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00475AB8(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    // A negative result from sub_00475AB8 returns -1. Zero stops polling with r18
                    // = 0.
                    bool failed = ctx->GetS64(18) < 0L;
                    ctx->SetS32(2, -1);
                    if (failed)
                    {
                        goto L_epilogue;
                    }
                    bool isZero = ctx->GetU64(18) == ctx->GetU64(0);
                    // The sltu is recomputed before every exit because the range check after the
                    // loop reads r2 whichever way polling ended.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 5ul ? 1 : 0));
                    if (isZero)
                    {
                        break;
                    }
                    // lw r3 0x184(r16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 388u));
                    // lw r2 0xe8(r16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
                    // Polling stops when the words at 0x184 and 0xE8 match. Otherwise it continues
                    // while 0x858 is nonzero.
                    bool same = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 5ul ? 1 : 0));
                    if (same)
                    {
                        break;
                    }
                    // lw r2 0x858(r16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2136u));
                    keepPolling = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 5ul ? 1 : 0));
                } while (keepPolling);
            }
            // r18 >= 5, compared unsigned, skips the table and goes straight to L_next.
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!outOfRange)
            {
                // sll r3 r18 0x2
                ctx->SetS32(3, (int)ctx->GetU32(18) << 2);
                // The table is at 0x510000 - 30256 = 0x5089D0, with 4-byte entries; for example,
                // r18 = 3 reads 0x5089DC.
                ctx->SetS32(2, ctx->GetS32(2) + -30256);
                // addu r3 r3 r2
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // lw r4 0x0(r3)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                switch (target)
                {
                case 4637624:
                    goto L_case0;
                case 4637644:
                    goto L_case1;
                case 4637692:
                    goto L_case2;
                case 4637728:
                    goto L_case3;
                }
                // Targets without a local label leave through the dispatcher, and L_epilogue does
                // not run here.
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
            // Setting the word at r16+0 to 1 makes repeat false, so the loop exits with 1 unless
            // 0x878 or 0x834 exits first.
            L_case0:
                ctx->SetU64(31, 4637632ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0046D968(ctx, ram);
                ctx->SetS32(3, 1);
                // sw r3 0x0(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                goto L_next;
            // The three counters are reset first, so r5 = 0 equals the 0xB4 count passed to
            // sub_0046CD68, which becomes 1 afterwards.
            L_case1:
                // sw r0 0xbc(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sw r0 0xb8(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // sw r0 0xb4(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(0));
                ctx->SetU64(31, 4637672ul);
                // lw r6 0xa8(r16)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u));
                sub_0046CD68(ctx, ram);
                // lw r3 0xb4(r16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // sw r3 0xb4(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(3));
                goto L_next;
            // Counter 0xB8 is paired with limit word 0xAC, the same pattern as 0xB4/0xA8 and
            // 0xBC/0xB0.
            L_case2:
                // lw r5 0xb8(r16)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4637708ul);
                // lw r6 0xac(r16)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
                sub_0046CD68(ctx, ram);
                // lw r3 0xb8(r16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // sw r3 0xb8(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(3));
                goto L_next;
            L_case3:
                // lw r5 0xbc(r16)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4637744ul);
                // lw r6 0xb0(r16)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 176u));
                sub_0046CD68(ctx, ram);
                // lw r3 0xbc(r16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // sw r3 0xbc(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(3));
            }
        // Exit order: 0x878 nonzero gives -1, 0x834 nonzero gives 1, and a nonzero word at r16+0
        // gives 1.
        L_next:
            // lw r2 0x878(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
            bool pending = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if (pending)
            {
                goto L_pendingAbort;
            }
            // lw r2 0x834(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2100u));
            bool done = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (done)
            {
                goto L_epilogue;
            }
            // lw r2 0x0(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            repeat = ctx->GetU64(2) == ctx->GetU64(0);
            // Reloaded to -1 for the skipPoll comparison on the next pass.
            ctx->SetS32(2, -1);
        } while (repeat);
        // addiu r2 r0 0x1
        ctx->SetS32(2, 1);
    // Every exit except JumpIndirect arrives here with the result in r2: 1 for success, -1 for
    // failure.
    L_epilogue:
        // restore ra and return
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
