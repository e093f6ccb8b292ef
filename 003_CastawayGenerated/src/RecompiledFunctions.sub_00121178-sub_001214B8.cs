/*
 * Helpers that work on one record in the ram buffer, addressed by the first argument register r4.
 * The record holds four 32-bit slot words at offsets 1736–1748, a flag word at 1712 and two floats
 * at 0x6dc and 0x6e4. Each method starts with RuntimeDispatcher.CheckEntry, which can skip the
 * body, and ends by handing the return address in r31 to RuntimeDispatcher.OnReturn; arguments
 * travel in r4–r8 and results come back in r2 or F0. Non-leaf methods lower r29 to open a frame,
 * save r31 and the r16-and-up registers they use, and restore them in reverse before returning.
 * sub_001214B8 is the shared teardown that frees every non-empty slot through the
 * sub_003BD250/sub_003BFF60 pair; sub_001212E8 and sub_00121350 reach it after writing their own
 * word-0 value.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x00121178 (184 bytes) - select slot value by state
    public static void sub_00121178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121178, ctx, ram)) return;
        // Opens a 48-byte frame: r16 goes to sp+32, r17 to sp+16 and r31 to sp+0, and the epilogue
        // reads them back from the same offsets before adding 48.
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFFD0u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move r16, r5
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // r16 keeps the second argument, whose word 4 selects the slot, and r17 keeps the first,
        // which owns the slots, so both survive the call to sub_003DE778.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move r17, r4
        ctx->SetS32(5, 0x004A0000); // lui r5, 0x004A
        // The first argument to sub_003DE778 is the second record plus 8; the second argument,
        // completed below, is 0x004A0000 + 29616 = 0x004A73B0.
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r31 is set to the address following the call, so the callee's OnReturn resumes here.
        ctx->SetU64(31, 0x1211A0ul);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 29616));
        sub_003DE778(ctx, ram);

        // r5 becomes 1 when sub_003DE778 returned zero and 0 otherwise; it is the second argument
        // to sub_001248B8.
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        // The kind at word 4 picks one of the owner's four slots: 19 → 1736, 21 → 1740, 20 → 1744,
        // 22 → 1748. Any other value leaves r4 at the 0 set just below, so sub_001248B8 gets 0 as
        // its first argument.
        ctx->SetS32(2, 20);
        bool isTwenty = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (isTwenty)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1744u)));
        }
        else
        {
            // A signed compare splits the remaining kinds: below 21 only 19 is matched, otherwise
            // 21 and 22 are tested.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 21L ? 1 : 0));
            bool atLeast21 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 19);
            if (!atLeast21)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1736u)));
                }
            }
            else
            {
                ctx->SetS32(2, 21);
                bool is21 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 22);
                if (is21)
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1740u)));
                }
                else if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1748u)));
                }
            }
        }

        ctx->SetU64(31, 0x121200ul);
        // Called with r4 = the chosen slot word (or 0) and r5 = the zero-result flag; both are
        // fixed before this point on every branch.
        sub_001248B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 48u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00121230 (72 bytes) - slot scan
    public static void sub_00121230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121230, ctx, ram)) return;
        // r6 points at the first of the four slot words, r5 is the slot index starting at 0, and
        // r2 is its byte offset (index × 4).
        ctx->SetS32(6, unchecked(ctx->GetS32(4) + 1736));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 2));
        bool more;
        do
        {
            ctx->SetS32(2, unchecked(ctx->GetS32(6) + ctx->GetS32(2)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            // Reads word 688 of the object the slot points to; the first nonzero one ends the scan
            // with r2 = 1.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 688u)));
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            // Index + 1 is computed before the test so the loop bottom can use it; on the early
            // exit r2 is overwritten with 1.
            ctx->SetS32(2, unchecked(ctx->GetS32(5) + 1));
            if (!isZero)
            {
                ctx->SetS32(2, 1);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // The index wraps to 8 bits and the loop continues while it is below 4, so slots 0–3
            // are visited; after slot 3 the index is 4 and the loop ends.
            ctx->SetU64(5, ctx->GetU64(2) & 0xFFul);
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < 4ul ? 1 : 0));
            more = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 2));
        } while (more);
        // No slot object had a nonzero word 688, so the result is r2 = 0. No frame is used, so r31
        // is returned to unchanged.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00121278 (24 bytes) - leaf
    public static void sub_00121278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121278, ctx, ram)) return;
        // Clears the three 32-bit words whose addresses arrive in r6, r7 and r8; no frame is
        // opened and no result register is set.
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(6) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(7) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(8) + 0u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00121290 (48 bytes) - c.lt.s branch
    public static void sub_00121290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121290, ctx, ram)) return;
        // F1 gets the float at 0x6e4 and F0 the one at 0x6dc, both loaded as raw bits.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(4) + 0x6e4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(4) + 0x6dcu));
        // Cop1Condition is left holding the comparison result, so callers can test it as well as
        // r2.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        var r3 = ctx->Cop1Condition;
        // r2 is 1 when the float at 0x6dc is less than the one at 0x6e4, otherwise 0; for example,
        // 1.0 against 2.5 gives 1.
        ctx->SetS32(2, 1);
        if (!r3)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001212c0 (32 bytes) - c.lt.s+mov.s (conditional select)
    public static void sub_001212C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001212C0, ctx, ram)) return;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(4) + 0x6e4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(4) + 0x6dcu));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        var r3 = ctx->Cop1Condition;
        // When F0 is not less than F1, F1 is copied into F0, so F0 returns the smaller of the two;
        // for example, 3.0 at 0x6dc and 2.0 at 0x6e4 give F0 = 2.0. On a tie the bits from 0x6e4
        // win, and r2 is not touched.
        if (!r3)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001212e0 (8 bytes) - stack frame setup wrapper
    public static void sub_001212E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001212E0, ctx, ram)) return;
        // Raises r29 by 32 and continues in sub_001212E8, which opens and closes its own 48-byte
        // frame and issues the OnReturn, so control leaves with r29 32 higher than on entry.
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0x20u)));
        sub_001212E8(ctx, ram);
    }

    // 0x001212e8 (96 bytes)
    public static void sub_001212E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001212E8, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFFD0u)));
        ctx->SetS32(2, 0x004B0000); // lui r2, 0x004B
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // r2 = 0x004B0000 − 32248 = 0x004A8208, stored as word 0 of the record in r4; sub_001214B8
        // then writes 0x004A8458 over that same word as its first store.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - 32248));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // r16 holds the caller's flags (second argument) and r17 holds the record, so both outlive
        // the sub_001214B8 call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move r16, r5
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move r17, r4
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(17) + 0u, ctx->GetU32(2));
        ctx->SetU64(31, 0x121314ul);
        // sub_001214B8 gets 0 as its second argument, so its own bit-0 test stays clear and it
        // does not release the record; that release is decided here instead.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // delay: move r5, r0

        sub_001214B8(ctx, ram);

        // Only bit 0 of the caller's flags decides the release, and it is extracted before r16 is
        // reloaded from sp+32.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        bool isClear = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!isClear)
        {
            ctx->SetU64(31, 0x121328ul);
            // This code loads no argument for sub_003BD250; its r2 result becomes the first
            // argument of sub_003BFF60, with the record as the second. This is the same pair
            // sub_001214B8 uses for each slot.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move r4, r2
            ctx->SetU64(31, 0x121334ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move r5, r17
            sub_003BFF60(ctx, ram);
            // r16 is reloaded again after the calls, so both paths leave with the saved value.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 48u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00121348 (8 bytes) - same pattern as sub_001212E0
    public static void sub_00121348(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121348, ctx, ram)) return;
        // Same as sub_001212E0: r29 rises by 32, then sub_00121350 runs and returns for both.
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0x20u)));
        sub_00121350(ctx, ram);
    }

    // 0x00121350 (96 bytes)
    public static void sub_00121350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121350, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFFD0u)));
        ctx->SetS32(2, 0x004A0000); // lui r2, 0x004A
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Differs from sub_001212E8 only in this value: 0x004A0000 + 32696 = 0x004A7FB8 is written
        // to word 0 before sub_001214B8 replaces it.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 32696)); // addiu r2, r2, 0x7FB8
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move r16, r5
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move r17, r4
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(17) + 0u, ctx->GetU32(2));
        ctx->SetU64(31, 0x12137Cul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // delay: move r5, r0

        sub_001214B8(ctx, ram);

        // As in sub_001212E8, bit 0 of the second argument decides whether the record is released
        // through sub_003BD250/sub_003BFF60 after the teardown.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        bool isClear = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!isClear)
        {
            ctx->SetU64(31, 0x121390ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move r4, r2
            ctx->SetU64(31, 0x12139Cul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move r5, r17
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 48u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001213b0 (56 bytes) - general function
    public static void sub_001213B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001213B0, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFFE0u)));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x1213C4ul);
        // r16 keeps the record across sub_0010EE08, which receives it unchanged in r4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move r16, r4
        sub_0010EE08(ctx, ram);

        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16) + 148u)));
        ctx->SetS32(5, 1); // li r5, 0x1
        ctx->SetU64(31, 0x1213D4ul);
        // The argument for sub_001213E8 is the pointer at word 148 of the record plus 924; with r5
        // = 1, sub_001213E8 takes its six-call loop.
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 924)); // addiu r4, r4, 0x39C
        sub_001213E8(ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u));
        // Returns 1 in r2, whatever the callees left there.
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 32u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001213e8 (152 bytes)
    public static void sub_001213E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001213E8, ctx, ram)) return;
        // Opens an 80-byte frame: r19 at sp+16, r18 at sp+32, r17 at sp+48, r16 at sp+64 and r31
        // at sp+0.
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFFB0u)));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // move r19, r4
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // A nonzero second argument selects the table loop, and zero selects the two sub_003DD8C0
        // calls; either way sub_003F4B78 runs last on the same first argument.
        bool noFlag = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u, ctx->GetU64(31));

        if (!noFlag)
        {
            ctx->SetS32(3, 0x00510000); // lui r3, 0x0051
            ctx->SetS32(2, 0x005B0000); // lui r2, 0x005B
            // r18 walks a table of 32-bit words starting at 0x005B0000 + 30600 = 0x005B7788, 4
            // bytes per step; r17 walks addresses from 0x00510000 − 22240 = 0x0050A920, 12 bytes
            // per step.
            ctx->SetS32(18, unchecked(ctx->GetS32(2) + 30600));
            ctx->SetS32(17, unchecked(ctx->GetS32(3) - 22240));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x121434ul);
                // The counter is raised before the call and tested after it, so r16 runs 1..6 and
                // sub_004045A0 is called six times. Each call gets r4 = the first argument, r5 =
                // the table word and r6 = the current address. The loop relies on r16–r19 coming
                // back from each call unchanged.
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                sub_004045A0(ctx, ram);
                ctx->SetS32(18, unchecked(ctx->GetS32(18) + 4));
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 6ul ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(17, unchecked(ctx->GetS32(17) + 12));
            } while (more);
        }
        else
        {
            ctx->SetU64(31, 0x121454ul);
            // The two calls receive the first argument plus 144 and plus 156 respectively.
            ctx->SetS32(4, unchecked(ctx->GetS32(19) + 144));
            sub_003DD8C0(ctx, ram);
            ctx->SetU64(31, 0x12145Cul);
            ctx->SetS32(4, unchecked(ctx->GetS32(19) + 156));
            sub_003DD8C0(ctx, ram);
        }

        ctx->SetU64(31, 0x121464ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003F4B78(ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 80u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00121480 (56 bytes) - tiny wrapper
    public static void sub_00121480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121480, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFFE0u)));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x121494ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move r16, r4
        // sub_001025C0 gets the record in r4. The store after it sets word 0 to 0x004B0000 − 31656
        // = 0x004A8458, the same value sub_001214B8 writes, replacing whatever the call left
        // there.
        sub_001025C0(ctx, ram);

        ctx->SetS32(3, 0x004B0000); // lui r3, 0x004B
        // The record pointer is returned in r2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) - 31656));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u));
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(16) + 0u, ctx->GetU32(3));

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 32u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x001214b8 - release attached handles
    public static void sub_001214B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001214B8, ctx, ram)) return;
        // Opens a 112-byte frame; sp+0 and sp+4 are scratch words handed to sub_001C0238, so r31
        // is saved at sp+16 and r16–r20 from sp+32 up.
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 0xFFFFFF90u)));
        ctx->SetS32(2, 0x004B0000);
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - 31656));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // move r18, r4
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Word 0 of the record becomes 0x004A8458 before anything else is done.
        Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(18) + 0u, ctx->GetU32(2));

        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(18) + 1712u)));
        // Bit 1 (value 2) of the flag word at 1712 gates the sub_001C0238/sub_0040DE70 step, and
        // that bit is cleared at the end of the step.
        ctx->SetU64(3, ctx->GetU64(3) & 2ul);
        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // move r16, r5

        if (!flagClear)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(18) + 144u)));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, 38); // li r5, 0x26
            ctx->SetU64(31, 0x121508ul);
            // sub_001C0238 gets the word at record+144, the constant 38, and the addresses sp and
            // sp|4 of the two scratch words.
            ctx->SetU64(7, ctx->GetU64(29) | 4ul);
            sub_001C0238(ctx, ram);

            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(29) + 0u)));
            ctx->SetS32(4, 0x00580000); // lui r4, 0x0058
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 21856));
            ctx->SetS32(6, 1); // li r6, 0x1
            ctx->SetU64(31, 0x121520ul);
            // The word at sp+0 is used as a pointer, and the word it points to becomes the second
            // argument of sub_0040DE70, with r4 = 0x00580000 + 21856 = 0x00585560 and r6 = 1.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            sub_0040DE70(ctx, ram);

            // The flag word is reread after the calls, then ANDed with 0xFFFFFFFD (lui 0xFFFF, ori
            // 0xFFFD) so only bit 1 is cleared; for example, 0x7 becomes 0x5.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(18) + 1712u)));
            ctx->SetS32(2, -65536); // lui r2, 0xFFFF
            ctx->SetU64(2, ctx->GetU64(2) | 65533ul); // ori r2, r2, 0xFFFD
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, (uint)(int)ctx->GetU32(18) + 1712u, ctx->GetU32(3));
        }

        // r20 keeps bit 0 of the second argument for the final self-release; r19 counts slots and
        // r17 points at slot 0 (record + 1736).
        ctx->SetU64(20, ctx->GetU64(16) & 1ul);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(17, unchecked(ctx->GetS32(18) + 1736));

        bool more;
        do
        {
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            bool empty = ctx->GetU64(16) == ctx->GetU64(0);
            // Each non-empty slot is passed to sub_003BFF60, with sub_003BD250's result as the
            // first argument, and then zeroed, so a later pass finds it empty. Empty slots are
            // skipped.
            ctx->SetS32(19, unchecked(ctx->GetS32(19) + 1));

            if (!empty)
            {
                ctx->SetU64(31, 0x121554ul);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x121560ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            }

            // Visits the four words at 1736, 1740, 1744 and 1748: r19 goes 1..4, and the loop ends
            // when it reaches 4.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < 4ul ? 1 : 0));
            more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 4));
        } while (more);

        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x12157Cul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // After the slots, sub_00102960 is called with the record and 0.
        sub_00102960(ctx, ram);

        bool keepSelf = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 96u));
        // The record itself goes to sub_003BFF60 only when bit 0 of the second argument was set;
        // sub_001212E8 and sub_00121350 pass 0 here and make that release themselves.
        if (!keepSelf)
        {
            ctx->SetU64(31, 0x12158Cul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x121598ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 96u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(int)ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(int)ctx->GetU32(29) + 16u));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + 112u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
