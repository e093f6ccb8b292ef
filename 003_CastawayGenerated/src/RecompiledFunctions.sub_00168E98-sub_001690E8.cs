// Auto-generated from MIPS code
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns its result in r2. It takes r4 (kept in r23), r5 (kept in r30), r6 (parked at sp+144)
    /// and r7 (kept in r21, the address of a state word). If that word equals 8, nothing else is
    /// done and r2 is -1. Otherwise it builds buffers in the stack frame and loops over items.
    /// Afterwards it returns the loop's pass count in r20 when that is nonzero, and -1 otherwise.
    /// </summary>
    public static unsafe void sub_00168E98(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped and neither the stack pointer
        // nor any register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x168E98, ctx, ram)) return;
            // Register 29 is the stack pointer. The 320-byte frame holds saved registers at
            // offsets 160..304, the incoming r6 at 144, and scratch buffers at sp, sp+16 and
            // sp+80, which the callees below receive as pointers.
            ctx->SetS32(29, ctx->GetS32(29) + -320);
            ctx->SetS32(2, 8);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(23));
            // Adding register 0 works as a plain register copy. The arguments are moved into
            // registers that this function saves in the frame, so they are still available after
            // the many nested calls.
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(30));
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(16));
            ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(22));
            // r31 is saved because each call below first loads r31 with a continuation address,
            // which overwrites the incoming return address. It is reloaded from offset 160 before
            // OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            // The word at r21 is read before any work. When it equals 8, the block is bypassed and
            // control falls straight to the -1 result.
            var b0 = ctx->GetU64(3) == ctx->GetU64(2);
            // Incoming r6 is stored here and read back at L_49 on every loop test as the second
            // argument of sub_00248C28.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(6));
            if (!b0)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                // Each call is preceded by loading r31 with the address that follows the call.
                // Callees end with OnReturn on that value, so the pairing must stay in this order.
                ctx->SetU64(31, 0x168EF4);
                // 5308416 plus 4294944416, taken as a 32-bit unsigned sum, wraps to 5308416 -
                // 22880 = 5285536. The word loaded from there stays in r18 and is passed to
                // several callees.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
                sub_00248AD0(ctx, ram);
                // r20 counts completed passes through L_7, and r22 is a flag set to 1 on the paths
                // marked below. Both start at zero, and together they decide the final result.
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                ctx->SetU64(31, 0x168F04);
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001E2948(ctx, ram);
                // sp+16 is the buffer set up by sub_001E2AC0. It is then kept as r19 for the rest
                // of the function, while r17 keeps the value returned by sub_001E2948.
                ctx->SetS32(16, ctx->GetS32(29) + 16);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x168F14);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E2AC0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                // The first jump goes to the loop test at L_49, so the body at L_48 runs only
                // after that test passes. The test path sets r16 to sp+80, so inside the body r16
                // is the second buffer and not the sp+16 one.
                if (1 != 0) goto L_49;
            L_48:
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x168F30);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001C5470(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x168F3C);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001E2B48(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x168F48);
                ctx->SetS32(5, 2);
                sub_001E2B20(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x168F54);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001C1E78(ctx, ram);
                var b1 = ctx->GetU64(2) == ctx->GetU64(0);
                // r6 is computed before the branch, in both cases. It is used only on the nonzero
                // path as the third argument of sub_001E42D8.
                ctx->SetU64(6, ctx->GetU64(17) & 48);
                if (!b1)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // This turns r6 into a 0/1 flag telling whether bit 4 or bit 5 of r17 is set.
                    // For example, r17=0x10 gives 48&0x10=16, so the flag is 1, and r17=0x40 gives
                    // 0.
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) < ctx->GetU64(6) ? 1 : 0));
                    ctx->SetU64(31, 0x168F6C);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E42D8(ctx, ram);
                    // A nonzero result marks r22 and skips sub_00169300. Both this path and the
                    // one where sub_001C1E78 returns zero reach L_3 with r22=1.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(22, 1);
                        goto L_3;
                    }
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x168F88);
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00169300(ctx, ram);
                    // The state word is reread after sub_00169300 because its value selects the
                    // table entry at L_7 and may have changed during the call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    if (1 != 0) goto L_7;
                }
                ctx->SetS32(22, 1);
            L_3:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            L_7:
                ctx->SetS32(2, 5308416);
                // The table base is 5308416+1952, with 3-byte entries indexed by the state word:
                // (r3<<1)+r3 = 3*r3. For example, r3=2 gives an offset of 6, so sub_00248CC0
                // receives base+6.
                ctx->SetS32(2, ctx->GetS32(2) + 1952);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetU32(3) << 1);
                // Incremented once per body pass, whichever branch was taken. This count is the
                // value returned when r22 stays zero.
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                ctx->SetU64(31, 0x168FB8);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                sub_00248CC0(ctx, ram);
                ctx->SetS32(3, 1);
                // Sets byte 2 of the sp buffer to 1 after sub_00248CC0 has used it.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(3));
            L_49:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                ctx->SetU64(31, 0x168FCC);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248C28(ctx, ram);
                // The loop continues only while sub_00248C28 returns zero and sub_001E42D8(r18,
                // sp, 0) also returns zero. Either nonzero result ends it.
                var b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!b2)
                {
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x168FE0);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001E42D8(ctx, ram);
                    var b3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(29) + 80);
                    if (b3) goto L_48;
                }
                // If any pass set r22, a second loop runs over the sp buffer instead of returning
                // the count.
                var b4 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (!b4)
                {
                    ctx->SetS32(22, 1);
                    ctx->SetS32(20, ctx->GetS32(2) + 1952);
                    ctx->SetS32(16, ctx->GetS32(29) + 80);
                    if (1 != 0) goto L_35;
                L_34:
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // As at L_7, the entry address is base + 3*r2, where r2 is the state word
                    // reread just before the jump here.
                    ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetU64(31, 0x169014);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(20));
                    sub_00248CE8(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    // Writes r22, which is always 1 on this route, into byte 2 of the sp buffer.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(22));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x169028);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001C5470(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x169034);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001E2B48(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x169040);
                    ctx->SetS32(5, 2);
                    sub_001E2B20(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x169050);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_00168370 takes the place of sub_001C1E78 from the first loop.
                    // sub_0031F8C8 runs only when it returns nonzero.
                    sub_00168370(ctx, ram);
                    var b5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!b5)
                    {
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x169064);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0031F8C8(ctx, ram);
                    }
                L_35:
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x169070);
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    // The second loop repeats while sub_00248C50(sp, r30) returns nonzero, and it
                    // runs this test before its first body pass.
                    sub_00248C50(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        goto L_34;
                    }
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Both branches release r19 and the sp buffer with mode 2; they differ only in the
                // value left in r2.
                var b6 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!b6)
                {
                    ctx->SetU64(31, 0x16908C);
                    ctx->SetS32(5, 2);
                    sub_001E2B20(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x169098);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    // A nonzero pass count is the result. For example, three body passes with r22
                    // still zero give r2=3.
                    ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                    if (1 != 0) goto L_62;
                }
                ctx->SetU64(31, 0x1690A8);
                ctx->SetS32(5, 2);
                sub_001E2B20(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1690B4);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
            }
            // Reached when the state word was 8, or when the count is zero. That includes every
            // route through the r22 loop.
            ctx->SetS32(2, -1);
        L_62:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetS32(29, ctx->GetS32(29) + 320);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 or 1 in r2. It uses r5 (kept in r18), r6 (kept in r16), and a word loaded from
    /// address 5285536 (kept in r17). When r6 is zero, the result is sub_001E47C0(r17, r18) != 0,
    /// unless sub_001E42D8 reports nonzero first, which gives 0. Otherwise it walks objects found
    /// through the sp+16 buffer for up to two passes, returning 0 as soon as any check rejects, or
    /// 1 once the walk finishes.
    /// </summary>
    public static unsafe void sub_001690E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1690E8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            var b0 = !(ctx->GetU64(16) == ctx->GetU64(0));
            // Same wrapped address as in sub_00168E98: 5308416 - 22880 = 5285536.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
            if (!b0)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x169120);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // r5 still holds the incoming r5 here, so the check runs on the caller's argument
                // and not on a local buffer.
                sub_001E42D8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto L_7;
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x169134);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001E47C0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                var b1 = !(ctx->GetU64(3) == ctx->GetU64(0));
                // r2 is set to 1 before the branch, so a nonzero sub_001E47C0 result returns 1 and
                // a zero result returns 0.
                ctx->SetS32(2, 1);
                if (b1) goto L_7;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (1 != 0) goto L_7;
            }
            // Non-null path: the sp buffer is filled from r18 and then passed to sub_001E2830
            // together with r16.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x169154);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00248AD0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x169160);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E2830(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x169170);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E42D8(ctx, ram);
            // Any of these four checks failing goes to L_2 or L_3. That releases the sp buffer
            // with mode 2 and returns 0. Both sub_001E42D8 calls must return zero and both
            // sub_001E47C0 calls must return nonzero.
            var b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (b2) goto L_3;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x169188);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E42D8(ctx, ram);
            var b3 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (b3) goto L_3;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x16919C);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001E47C0(ctx, ram);
            var b4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (b4) goto L_2;
            ctx->SetU64(31, 0x1691AC);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E47C0(ctx, ram);
            var b5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (b5) goto L_2;
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        L_0:
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            // The first pass starts sub_00254C50 from r18. Later passes use the sp buffer, because
            // r5 is set to sp before each jump back here.
            if (ctx->GetU64(19) == 0)
            {
                ctx->SetU64(5, ctx->GetU64(18));
            }
            ctx->SetU64(31, 0x1691C8);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00254C50(ctx, ram);
            // The word at sp+20 is the current item in the sp+16 buffer. A zero item ends this
            // pass at L_6.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            var b6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (b6) goto L_6;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        L_1:
            ctx->SetS32(5, 34);
            // r17 holds item+132, which is passed to sub_00215868 with 34 and later 62. The signed
            // halfword at the returned address decides whether the item is skipped or rejected.
            ctx->SetS32(17, ctx->GetS32(16) + 132);
            ctx->SetU64(31, 0x1691E8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            var b7 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(4, 2);
            if (b7) goto L_5;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18));
            // The item's own handling runs only when the halfword at offset 18 of the block at
            // item+232 equals 2. Any other value goes to the check at L_4.
            if (!(ctx->GetU64(3) == ctx->GetU64(4)))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                goto L_4;
            }
            // This is a dispatch through a table whose address is stored at item+80. Offset 16
            // holds a signed adjustment added to the item address to form r4, and offset 20 holds
            // the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            var r0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x169218);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r0, ctx, ram);
            ctx->SetU64(31, 0x169220);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001DCA20(ctx, ram);
            // A nonzero object from sub_001DCA20 has its word at 124 cleared. Either way, this
            // item ends the scan with result 0.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 124, ctx->GetU32(0));
            }
        L_2:
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        L_3:
            ctx->SetU64(31, 0x169234);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (1 != 0) goto L_7;
        L_4:
            ctx->SetU64(31, 0x169244);
            ctx->SetS32(5, 62);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // Only a positive halfword rejects. Zero and negative values, for example -1 after
            // sign extension, carry on to the second dispatch through table offsets 24 and 28.
            if (ctx->GetS64(3) > 0)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                goto L_3;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            var r1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x169264);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r1, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                // If the returned object has a nonzero word at 320, that word replaces it as the
                // start of the chain.
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(16, ctx->GetU64(2));
                }
                var b8 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(16) + 132);
                if (!b8)
                {
                    // This follows links at offset 316 until a zero link. Any object whose
                    // 62-check halfword is positive returns 0 at once.
                    do
                    {
                        ctx->SetU64(31, 0x169288);
                        ctx->SetS32(5, 62);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        var b9 = ctx->GetS64(3) > 0;
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (b9) goto L_3;
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                        ctx->SetS32(4, ctx->GetS32(16) + 132);
                    }
                    while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                }
            }
        // sub_00220208 moves the sp+16 buffer to its next item. A nonzero word at sp+20 restarts
        // the item checks at L_1.
        L_5:
            ctx->SetU64(31, 0x1692A8);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00220208(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                goto L_1;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        L_6:
            ctx->SetU64(31, 0x1692C0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00248C28(ctx, ram);
            var b10 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Another pass is made only if sub_00248C28 returned zero and fewer than two passes
            // have run. For example, after the first pass r19=1, and 1<2 allows a second pass, but
            // not a third.
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            if (!b10)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 2 ? 1 : 0));
                var b11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (b11) goto L_0;
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1692E0);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            // Reaching the end of the walk without a rejection returns 1.
            ctx->SetS32(2, 1);
        L_7:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
