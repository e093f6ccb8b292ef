/*
 * Builds a result for the caller's state by trying up to six comparisons in order and acting on
 * the first one that comes back zero. It first checks RuntimeDispatcher for an entry override and
 * builds a 112-byte stack frame. It then calls sub_00344028 with r4 = 0x2000, keeps the returned
 * pointer in r18 and clears its first halfword. Each test calls sub_0047C808 or sub_0047CBB0 with
 * r5 = the second argument and r4 = a constant near 0x004CA000; a zero r2 takes that test's branch
 * and a non-zero r2 moves on to the next test. Most branches pick an address from the word at
 * first-argument+152 (and sometimes +156) and end in sub_003DFCA0 on r18. Every path except an
 * unknown jump-table target meets one tail that calls more routines on r18 and returns a second
 * sub_00344028 result in r2.
 */
#pragma warning disable CS0219,CS0162,CS1701
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in r4 and r5 and the result leaves in r2; all routines share ctx and
        /// ram, so each call can change any register that is not restored here.
        /// </summary>
        public static unsafe void sub_0029A2A8(CpuContext* ctx, byte* ram)
        {
            // A true result returns at once, before the frame exists, so there is nothing to undo.
            if (RuntimeDispatcher.CheckEntry(0x0029A2A8, ctx, ram))
                return;
            // Frame layout: sp+0..31 is a 32-byte scratch area, sp+32 and sp+36 are out-words, r31
            // goes at sp+48, r18 at +64, r17 at +80 and r16 at +96.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            // r0 always reads as zero, so adding it is a plain copy: the first argument moves into
            // r17 before r4 is reused, and r17 stays the base for the +152, +156, +160 and +212
            // reads below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)(0x2000)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            // r31 is set to the resume address before each call, matching the OnReturn(ctx, r31)
            // convention this method itself ends with.
            ctx->SetU64(31, 0x0029A2CC);
            // The second argument is kept in r16 and passed as r5 to every test call.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00344028(ctx, ram);
            // r2 is overwritten by each later call, so the pointer returned here is kept in r18
            // and passed to most later calls.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The address is built in two steps around the store: the high half is 0x004D0000, and
            // adding sign-extended 0xA020 (-0x5FE0) gives 0x004CA020.
            ctx->SetS32(4, unchecked((int)(0x004D)) << 16);
            // Writes the low 16 bits of r0, a zero halfword, at the start of the r18 block.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), (ushort)(ctx->GetU32(0)));
            ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)(0xA020)));
            ctx->SetU64(31, 0x0029A2E4);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            // The test is taken before r4 is reset, and the reset runs on both paths, because the
            // second test adds 0xA030 to r4 and needs the 0x004D0000 base.
            bool c = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, unchecked((int)(0x004D)) << 16);
            if (!c)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));
                ctx->SetS32(2, 1);
                bool d = ctx->GetU64(3) == ctx->GetU64(2);
                // r2 is reused three times: first as the constant 1 for the compare above, then as
                // the signed flag r3 < 2, then as the constants 2 and 3.
                ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0UL);
                if (!d)
                {
                    bool e = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!e)
                    {
                        // Here r3 < 2 and r3 != 1, so it is either 0 or negative; r4 gets its
                        // 0x00510000 base before either jump.
                        bool f = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                        if (f)
                            goto L0;
                        // The constant condition makes this an unconditional jump; the r5 write
                        // just before it still runs, so L2 starts with r5 = 0x004D0000.
                        const bool g = true;
                        ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                        if (g)
                            goto L2;
                    }
                    // Here r3 >= 2: 2 skips this block, 3 goes to L1, and anything larger goes to
                    // L2.
                    bool h = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (!h)
                    {
                        bool i = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                        if (i)
                            goto L1;
                        const bool j = true;
                        ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                        if (j)
                            goto L2;
                    }
                    // Case 2: a non-zero word at r17+156 selects 0x004CA2E8, a zero word selects
                    // 0x004CA2F8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
                    bool k = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                    if (!k)
                    {
                        ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                        ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA2E8)));
                        ctx->SetU64(31, 0x0029A348);
                        // 0x4D30 is positive, so r4 becomes exactly 0x00514D30, the same first
                        // argument every sub_0034A8F8 call in this method receives.
                        ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                        sub_0034A8F8(ctx, ram);
                        const bool l = true;
                        // r5 is cleared after the call so that L17 falls back to zero when
                        // sub_0034A8F8 returns zero.
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (l)
                            goto L17;
                    }
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA2F8)));
                    ctx->SetU64(31, 0x0029A360);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                    sub_0034A8F8(ctx, ram);
                    const bool m = true;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (m)
                        goto L17;
                    // Case 0: r4 already holds 0x00510000 from the jump site; a non-zero word at
                    // +156 selects 0x004CA308, a zero word 0x004CA318.
                    L0: ;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
                    bool n = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    if (!n)
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA308)));
                        ctx->SetU64(31, 0x0029A380);
                        ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                        sub_0034A8F8(ctx, ram);
                        const bool o = true;
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (o)
                            goto L17;
                    }
                    ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA318)));
                    ctx->SetU64(31, 0x0029A39C);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                    sub_0034A8F8(ctx, ram);
                    const bool p = true;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (p)
                        goto L17;
                    // Case 3 follows the same pattern with 0x004CA328 or 0x004CA338.
                    L1: ;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
                    bool q = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    if (!q)
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA328)));
                        ctx->SetU64(31, 0x0029A3BC);
                        ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                        sub_0034A8F8(ctx, ram);
                        const bool r = true;
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (r)
                            goto L17;
                    }
                    ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA338)));
                    ctx->SetU64(31, 0x0029A3D8);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                    sub_0034A8F8(ctx, ram);
                    const bool s = true;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (s)
                        goto L17;
                }
                // Case 1: a non-zero word at +156 selects 0x004CA348, a zero word 0x004CA358.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156));
                bool t = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                if (!t)
                {
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA348)));
                    ctx->SetU64(31, 0x0029A3FC);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                    sub_0034A8F8(ctx, ram);
                    const bool u = true;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (u)
                        goto L17;
                }
                ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA358)));
                ctx->SetU64(31, 0x0029A414);
                ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                sub_0034A8F8(ctx, ram);
                const bool v = true;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (v)
                    goto L17;
                // Reached for +152 values below 0 or above 3; the word at +156 is not read, and
                // 0x004CA368 is always used.
                L2: ;
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA368)));
                ctx->SetU64(31, 0x0029A428);
                ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                sub_0034A8F8(ctx, ram);
                const bool w = true;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (w)
                    goto L17;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029A43C);
            ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)(0xA030)));
            sub_0047C808(ctx, ram);
            // A non-zero result resets r4 to the 0x004D0000 base that the third test adds to.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)(0x004D)) << 16);
            }
            else
            {
                // Same classification of r17+152: values 0, 2 and 3 all pass 0x004CA378 (only
                // their resume addresses differ), 1 passes 0x004CA388, and other values go to L7.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));
                ctx->SetS32(2, 1);
                bool x = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0UL);
                if (!x)
                {
                    bool y = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!y)
                    {
                        bool z = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                        if (z)
                            goto L3;
                        const bool aa = true;
                        // r5 was set to 0x004D0000 just above, so L7's add turns it into
                        // 0x004C90D0; r4 gets the r18 pointer for that call.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (aa)
                            goto L7;
                    }
                    bool ab = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (!ab)
                    {
                        bool ac = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                        if (ac)
                            goto L4;
                        const bool ad = true;
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (ad)
                            goto L7;
                    }
                    // Case 2 of the second branch.
                    ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA378)));
                    ctx->SetU64(31, 0x0029A498);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                    sub_0034A8F8(ctx, ram);
                    const bool ae = true;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ae)
                        goto L17;
                    L3: ;
                    ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA378)));
                    ctx->SetU64(31, 0x0029A4B4);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                    sub_0034A8F8(ctx, ram);
                    const bool af = true;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (af)
                        goto L17;
                    L4: ;
                    ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA378)));
                    ctx->SetU64(31, 0x0029A4D0);
                    ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                    sub_0034A8F8(ctx, ram);
                    const bool ag = true;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ag)
                        goto L17;
                }
                ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA388)));
                ctx->SetU64(31, 0x0029A4EC);
                ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                sub_0034A8F8(ctx, ram);
                const bool ah = true;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (ah)
                    goto L17;
            }
            // Third test, with r4 = 0x004CA040.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029A500);
            ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)(0xA040)));
            sub_0047C808(ctx, ram);
            // A non-zero result goes on to the fourth test at L8 with the r4 base reset.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)(0x004D)) << 16);
                goto L8;
            }
            // Third branch mapping for r17+152: 2 gives 0x004CA398, 0 gives 0x004CA3B0, 3 gives
            // 0x004CA3C8, 1 gives 0x004CA3E0, and other values go to L7.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152));
            ctx->SetS32(2, 1);
            bool ai = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0UL);
            if (!ai)
            {
                bool aj = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!aj)
                {
                    bool ak = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    if (ak)
                        goto L5;
                    const bool al = true;
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (al)
                        goto L7;
                }
                bool am = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (!am)
                {
                    bool an = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    if (an)
                        goto L6;
                    const bool ao = true;
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (ao)
                        goto L7;
                }
                ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA398)));
                ctx->SetU64(31, 0x0029A55C);
                ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                sub_0034A8F8(ctx, ram);
                const bool ap = true;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (ap)
                    goto L17;
                L5: ;
                ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA3B0)));
                ctx->SetU64(31, 0x0029A578);
                ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                sub_0034A8F8(ctx, ram);
                const bool aq = true;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (aq)
                    goto L17;
                L6: ;
                ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
                ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA3C8)));
                ctx->SetU64(31, 0x0029A594);
                ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
                sub_0034A8F8(ctx, ram);
                const bool ar = true;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (ar)
                    goto L17;
            }
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA3E0)));
            ctx->SetU64(31, 0x0029A5B0);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            sub_0034A8F8(ctx, ram);
            const bool @as = true;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (@as)
                goto L17;
            // Shared by the second and third branches for out-of-range values: sub_003DFCA0 gets
            // r4 = r18 and r5 = 0x004D0000 - 0x6F30 = 0x004C90D0 directly, bypassing L17.
            L7: ;
            ctx->SetU64(31, 0x0029A5C0);
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0x90D0)));
            sub_003DFCA0(ctx, ram);
            goto L19;
            // Fourth test: sub_0047CBB0 gets r4 = 0x004CA3F0, r5 = the second argument and a third
            // argument of 13 in r6.
            L8: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)(0xA3F0)));
            ctx->SetU64(31, 0x0029A5D8);
            ctx->SetS32(6, 13);
            sub_0047CBB0(ctx, ram);
            // A non-zero result moves on to the fifth test at L18.
            bool at = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)(0x004D)) << 16);
            if (at)
                goto L18;
            // -1 is stored at sp+32, and that slot's address goes to sub_003D6C98 in r6; the word
            // read back afterwards is used as an index.
            ctx->SetS32(2, -1);
            ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA400)));
            ctx->SetU64(31, 0x0029A5FC);
            ctx->SetS32(6, ctx->GetS32(29) + 32);
            sub_003D6C98(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // The compare is unsigned, so only 0 through 6 continue; -1 read this way is far above
            // 6, so it goes to L19.
            ctx->SetU64(2, ctx->GetU64(3) < 7 ? 1UL : 0UL);
            bool au = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(0x004D)) << 16);
            if (au)
                goto L19;
            // Table entry address = index*4 + 0x004CA440; for example, index 3 reads the word at
            // 0x004CA44C.
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((short)(0xA440)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The loaded word is matched against seven known targets spaced 0x14 apart, split into
            // groups of three, two and two by the range checks.
            uint b = ctx->GetU32(4);
            if (b <= 0x0029A64C)
            {
                switch (b)
                {
                case 0x29A624:
                    goto L9;
                case 0x29A638:
                    goto L10;
                case 0x29A64C:
                    goto L11;
                default:
                    goto LARGE_DISPATCH;
                }
            }
            else
            {
                if (b <= 0x29A674)
                {
                    switch (b)
                    {
                    case 0x29A660:
                        goto L12;
                    case 0x29A674:
                        goto L13;
                    default:
                        goto LARGE_DISPATCH;
                    }
                }
                else
                {
                    switch (b)
                    {
                    case 0x29A688:
                        goto L14;
                    case 0x29A69C:
                        goto L15;
                    default:
                        goto LARGE_DISPATCH;
                    }
                }
            }
            // Any other target is handed to RuntimeDispatcher.JumpIndirect, and the method returns
            // right after, without running the frame restore and OnReturn at the end.
            LARGE_DISPATCH:
            RuntimeDispatcher.JumpIndirect(b, ctx, ram);
            return;
            // Each table case sets r4 = 0x00514D30 and r5 = 3 and differs only in r6: targets
            // 0x29A624, 0x29A638, 0x29A64C, 0x29A660, 0x29A674, 0x29A688 and 0x29A69C give 17, 11,
            // 9, 10, 15, 18 and 12.
            L9: ;
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            const bool av = true;
            ctx->SetS32(6, 17);
            if (av)
                goto L16;
            L10: ;
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            const bool aw = true;
            ctx->SetS32(6, 11);
            if (aw)
                goto L16;
            L11: ;
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            const bool ax = true;
            ctx->SetS32(6, 9);
            if (ax)
                goto L16;
            L12: ;
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            const bool ay = true;
            ctx->SetS32(6, 10);
            if (ay)
                goto L16;
            L13: ;
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            const bool az = true;
            ctx->SetS32(6, 15);
            if (az)
                goto L16;
            L14: ;
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            const bool ba = true;
            ctx->SetS32(6, 18);
            if (ba)
                goto L16;
            // The last case needs no jump because it falls straight into L16.
            L15: ;
            ctx->SetS32(4, unchecked((int)(0x0051)) << 16);
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ctx->GetS32(4) + 0x4D30);
            ctx->SetS32(6, 12);
            L16: ;
            ctx->SetU64(31, 0x0029A6B4);
            sub_0032AA20(ctx, ram);
            // As after sub_0034A8F8, r5 is cleared so that L17 has a default of zero.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Join point for every sub_0034A8F8 and sub_0032AA20 call: a non-zero r2 is followed
            // to the word it points at, which becomes r5; otherwise r5 stays 0. sub_003DFCA0 is
            // then called with r4 = r18.
            L17: ;
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x0029A6C8);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            goto L19;
            // Fifth test: sub_0047CBB0 with r4 = 0x004CA410 and r6 = 18; r4 is reset to 0x004D0000
            // for the sixth test.
            L18: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)(0xA410)));
            ctx->SetU64(31, 0x0029A6E0);
            ctx->SetS32(6, 18);
            sub_0047CBB0(ctx, ram);
            bool bb = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)(0x004D)) << 16);
            if (!bb)
            {
                ctx->SetS32(2, -1);
                ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0xA428)));
                ctx->SetU64(31, 0x0029A704);
                ctx->SetS32(6, ctx->GetS32(29) + 36);
                sub_003D6C98(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                ctx->SetS32(4, 10);
                // The index selects a word in a table at r17+160; for example, index 2 reads
                // r17+168.
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 160));
                // The compare is signed: values of 11 or more become 10, while values of 10 or
                // less, negatives included, are kept.
                ctx->SetU64(2, ctx->GetS64(16) < 11 ? 1UL : 0UL);
                // When r18 is zero, the three scratch-area calls are skipped.
                bool bc = ctx->GetU64(18) == ctx->GetU64(0);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(4));
                }
                if (!bc)
                {
                    // The scratch area at sp is prepared by sub_0047C480(sp, 0, 32), then passed
                    // to sub_003D6990 with the clamped value, then to sub_003444A8 with r18.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0029A734);
                    ctx->SetS32(6, 32);
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(5, unchecked((int)(0x004D)) << 16);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // 0x004D0000 plus sign-extended 0x9630 (-0x69D0) gives 0x004C9630.
                    ctx->SetS32(5, ctx->GetS32(5) + unchecked((short)(0x9630)));
                    ctx->SetU64(31, 0x0029A748);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                    // The r2 returned by sub_003D6990, plus one, becomes sub_003444A8's second
                    // argument.
                    ctx->SetS32(5, ctx->GetS32(2) + 1);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0029A758);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003444A8(ctx, ram);
                }
            }
            else
            {
                // Sixth test, with r4 = 0x004CA170; a non-zero result goes straight to L19.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0029A76C);
                ctx->SetS32(4, ctx->GetS32(4) + unchecked((short)(0xA170)));
                sub_0047C808(ctx, ram);
                bool bd = !(ctx->GetU64(2) == ctx->GetU64(0));
                // r16 = r17+212 is computed on both paths and is the argument to both calls below.
                ctx->SetS32(16, ctx->GetS32(17) + 212);
                if (!bd)
                {
                    ctx->SetU64(31, 0x0029A77C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261F98(ctx, ram);
                    ctx->SetU64(31, 0x0029A784);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261C50(ctx, ram);
                    // sub_00261C50's result is passed with r18 to sub_003DFCA0.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0029A790);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_003DFCA0(ctx, ram);
                }
            }
            // Every path except the JumpIndirect exit arrives here, with r18 still holding the
            // first sub_00344028 pointer.
            L19: ;
            ctx->SetU64(31, 0x0029A798);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x0029A7A0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x0029A7A8);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x0029A7B0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // The size argument is derived from the last sub_003DFC40 result: r4 = (r2+1)*2, so a
            // result of 7 gives 16.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x0029A7BC);
            ctx->SetS32(4, unchecked((int)(ctx->GetU32(2) << 1)));
            sub_00344028(ctx, ram);
            // The second sub_00344028 result is kept in r16 across the next two calls and becomes
            // the return value.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029A7CC);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x0029A7D4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // r18, the pointer from the first sub_00344028 call, is handed to sub_00344060 as the
            // last call.
            sub_00344060(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            // Frees the 112-byte frame and hands the restored r31 to RuntimeDispatcher.OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
