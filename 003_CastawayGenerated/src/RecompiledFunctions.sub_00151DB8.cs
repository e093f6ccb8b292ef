/*
 * Works on one structure whose address arrives in register 4. The structure holds begin/end word
 * pairs at offsets 0, 20, 40, 60, 76, 92 and 108. Each of the three lists at offsets 60, 76 and 92
 * is handled in the same order: sub_0040DE70 is called once per 32-bit entry with a fixed value
 * and 1. Then the range at offset 0, 20 or 40 is reset so its end equals its begin, and
 * sub_00463750 is called on the list. Finally the list's end is pulled back by the list's earlier
 * byte length. The range at offset 108 is reset the same way last.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    // Original: func_00151DB8 (@ 0x00151DB8)
    public static unsafe void sub_00151DB8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the method
        // returns before touching the stack or any register, so the frame setup must stay after
        // this check.
        if (RuntimeDispatcher.CheckEntry(0x00151DB8, ctx, ram)) return;
        // Register 29 is the MIPS stack pointer. The 160-byte frame holds nine 128-bit
        // callee-saved registers at offsets 16 to 144 and the 64-bit return address at offset 0,
        // because the method reuses these registers across calls and must restore them before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // Register 0 always reads as zero, so this copies the structure pointer into register 17,
        // which keeps it for the whole method while register 4 is reused for call arguments.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // Register 3 points at the first list's begin/end pair. Its copy in register 18 lets the
        // loop re-read the end word at offset 64 after each call.
        ctx->SetS32(3, ctx->GetS32(17) + 60);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60)));
        ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
        // Equal begin and end words mean an empty list, and sub_0040DE70 is not called at all.
        var firstListEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        if (!firstListEmpty)
        {
            // Only the upper 16 bits are loaded once. Each pass adds -16576 to form argument
            // register 4, so every call gets the same value.
            ctx->SetS32(19, (0x0059 << 16));
            ctx->SetS32(5, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                ctx->SetS32(4, ctx->GetS32(19) + -16576);
                ctx->SetS32(6, 1);
                // Register 31 is set as the callee's return address. This is why the method's own
                // return address was saved at stack offset 0.
                ctx->SetU64(31, (ulong)0x00151E18);
                // The cursor moves 4 bytes before the call, while register 5 already holds the
                // current entry. Register 16 is callee-saved, so it still points at the next entry
                // afterwards.
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_0040DE70(ctx, ram);
                // The end word is re-read from memory on every pass. The loop therefore stops at
                // whatever end the structure holds after the latest call.
                ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(5, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // Register 3 gets the begin word at offset 0 and register 4 the end word at offset 4. The
        // unsigned test treats begin at or above end as empty.
        ctx->SetS32(4, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        ctx->SetS32(3, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
        // Pointers to the other pairs are set up in callee-saved registers so they survive the
        // calls below: 16 for offset 60, 18 for 76, 22 for 20, 20 for 92, 23 for 40 and 30 for
        // 108.
        ctx->SetS32(16, ((int)ctx->GetU64(17) + 60));
        ctx->SetS32(5, ((int)ctx->GetU64(4) - (int)ctx->GetU64(3)));
        ctx->SetS32(18, ((int)ctx->GetU64(17) + 76));
        ctx->SetS32(22, ((int)ctx->GetU64(17) + 20));
        ctx->SetS32(20, ((int)ctx->GetU64(17) + 92));
        ctx->SetS32(23, ((int)ctx->GetU64(17) + 40));
        var firstRangeEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(30, ((int)ctx->GetU64(17) + 108));
        if (!firstRangeEmpty)
        {
            // Register 3 walks upward in 8-byte steps while it is below the end in register 4. The
            // value stored afterwards comes from registers 4 and 5.
            ctx->SetS32(3, ((int)ctx->GetU64(3) + 8));
            bool firstRangeMore;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
                firstRangeMore = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ((int)ctx->GetU64(3) + 8));
            } while (firstRangeMore);
        }
        // End minus (end minus begin) gives back begin, so offset 4 ends equal to offset 0. For
        // example, begin 0x1000 and end 0x1030 give 0x30, and 0x1030 - 0x30 = 0x1000 is stored.
        // Under wrapping 32-bit arithmetic this holds for any pair.
        ctx->SetS32(2, ((int)ctx->GetU64(4) - (int)ctx->GetU64(5)));
        // Registers 21 (begin) and 19 (end at offset 64) are callee-saved, so the list's old byte
        // length can be recomputed after sub_00463750 returns. The call receives begin, end and
        // zero in registers 4, 5 and 6.
        ctx->SetS32(21, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(19, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        ctx->SetU64(31, (ulong)0x00151E90);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        // The returned value in register 2 becomes the start of a 4-byte-step walk. It is bounded
        // by the end word re-read after the call.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
        var firstTailEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        if (!firstTailEmpty)
        {
            ctx->SetS32(3, ((int)ctx->GetU64(3) + 4));
            bool firstTailMore;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
                firstTailMore = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ((int)ctx->GetU64(3) + 4));
            } while (firstTailMore);
        }
        // The new end is the current end at offset 64 minus (old end minus old begin). For
        // example, with begin 0x2000 and old end 0x2040, an end still at 0x2040 becomes 0x2000,
        // and an end moved to 0x2048 becomes 0x2008.
        ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        ctx->SetS32(3, ((int)ctx->GetU64(19) - (int)ctx->GetU64(21)));
        ctx->SetS32(2, ((int)ctx->GetU64(2) - (int)ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        // The second list at offsets 76/80 follows the same pattern. Register 18 still points at
        // offset 76 for the end re-reads.
        ctx->SetS32(16, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76)));
        ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        var secondListEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        if (!secondListEmpty)
        {
            ctx->SetS32(19, (0x0059 << 16));
            ctx->SetS32(5, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                // This uses the same upper half as the first list, with -6384 added instead.
                ctx->SetS32(4, ctx->GetS32(19) + -6384);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, (ulong)0x00151EF8);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(5, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // For the range at offsets 20/24, register 5 keeps the end and register 6 the byte length,
        // so 5 minus 6 below gives back the begin.
        ctx->SetS32(4, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4)));
        ctx->SetS32(3, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
        var secondRangeEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ((int)ctx->GetU64(5) - (int)ctx->GetU64(3)));
        if (!secondRangeEmpty)
        {
            ctx->SetS32(3, ((int)ctx->GetU64(3) + 8));
            bool secondRangeMore;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
                secondRangeMore = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ((int)ctx->GetU64(3) + 8));
            } while (secondRangeMore);
        }
        ctx->SetS32(2, ((int)ctx->GetU64(5) - (int)ctx->GetU64(6)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(2));
        // The list at 76/80 is passed with begin in register 19 and end in register 16. Both are
        // kept for the length used in the shrink below.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(19, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76)));
        ctx->SetS32(16, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00151F58);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
        var secondTailEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        if (!secondTailEmpty)
        {
            ctx->SetS32(3, ((int)ctx->GetU64(3) + 4));
            bool secondTailMore;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
                secondTailMore = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ((int)ctx->GetU64(3) + 4));
            } while (secondTailMore);
        }
        // This is the same end shrink as above, applied to offset 80.
        ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        ctx->SetS32(3, ((int)ctx->GetU64(16) - (int)ctx->GetU64(19)));
        ctx->SetS32(2, ((int)ctx->GetU64(2) - (int)ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
        // For the third list at offsets 92/96, register 18 is reused for the upper half because
        // its pointer to offset 76 is no longer read.
        ctx->SetS32(16, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92)));
        ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        var thirdListEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        if (!thirdListEmpty)
        {
            ctx->SetS32(18, (0x0059 << 16));
            ctx->SetS32(5, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                ctx->SetS32(4, ctx->GetS32(18) + 7152);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, (ulong)0x00151FC0);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(5, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // The range at offsets 40/44 is reached through register 23 and reset the same way as
        // offset 20.
        ctx->SetS32(4, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4)));
        ctx->SetS32(3, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40)));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
        var thirdRangeEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ((int)ctx->GetU64(5) - (int)ctx->GetU64(3)));
        if (!thirdRangeEmpty)
        {
            ctx->SetS32(3, ((int)ctx->GetU64(3) + 8));
            bool thirdRangeMore;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
                thirdRangeMore = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ((int)ctx->GetU64(3) + 8));
            } while (thirdRangeMore);
        }
        ctx->SetS32(2, ((int)ctx->GetU64(5) - (int)ctx->GetU64(6)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4, ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The list at 92/96 is passed with begin in register 18 and end in register 16. The shrink
        // at offset 96 follows.
        ctx->SetS32(18, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92)));
        ctx->SetS32(16, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00152020);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
        var thirdTailEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        if (!thirdTailEmpty)
        {
            ctx->SetS32(3, ((int)ctx->GetU64(3) + 4));
            bool thirdTailMore;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0) /* sltu v0,v1,a0 */ );
                thirdTailMore = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ((int)ctx->GetU64(3) + 4));
            } while (thirdTailMore);
        }
        ctx->SetS32(2, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetS32(3, ((int)ctx->GetU64(16) - (int)ctx->GetU64(18)));
        ctx->SetS32(2, ((int)ctx->GetU64(2) - (int)ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
        // For the last pair at 108/112, register 4 holds begin and register 3 holds end, the
        // reverse of the earlier ranges, so the test is begin < end.
        ctx->SetS32(4, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108)));
        ctx->SetS32(3, EXTEND32(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4)));
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3) ? 1UL : 0) /* sltu v0,a0,v1 */ );
        var lastRangeEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ((int)ctx->GetU64(5) - (int)ctx->GetU64(4)));
        if (!lastRangeEmpty)
        {
            // This walk steps 60 bytes rather than 8. As before, the stored result does not depend
            // on where it stops.
            ctx->SetS32(4, ((int)ctx->GetU64(4) + 60));
            while (true)
            {
                ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3) ? 1UL : 0) /* sltu v0,a0,v1 */ );
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(4, ((int)ctx->GetU64(4) + 60));
            }
        }
        // The difference gives back the begin word. It is written to offset 112 through register
        // 30, which still holds the structure pointer because its restore comes later.
        ctx->SetS32(2, ((int)ctx->GetU64(5) - (int)ctx->GetU64(6)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // The return address is reloaded and the frame popped. OnReturn then receives the same
        // address this method was entered with.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
