/*
 * Decides between 0 and 1 for three incoming argument registers and returns that value in register
 * 2 ($v0). The routine first builds a 288-byte stack frame and saves the callee-saved registers.
 * Results of sub_001C5470, sub_001E2BA0, sub_001E2B78 and sub_001E2E40, together with a flag word
 * at $s2+496, can end it early with 0. Otherwise it sets $s6 to 1, and for a third argument of 1
 * or 2 it walks entries through a cursor kept in the frame, clearing $s6 when a sub_001E30E0
 * result meets a matching flag bit. If $s6 survives, it fills a buffer at $sp+80 and may run a
 * second walk. Every path past the entry check calls sub_001E2B20($sp, 2), restores the saved
 * registers and hands the restored return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come in ctx registers 4, 5 and 6 and the result leaves in register 2; ram is the
    /// memory that every Ps2Memory access here reads and writes.
    /// </summary>
    public static void sub_00168370(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, so no frame is built and
        // nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x168370u, ctx, ram)) return;
        // The frame layout is: $sp+64 and $sp+96 are slots handed to sub_00254C50 and
        // sub_00220208, $sp+80 is a buffer, $sp+112 holds one word, and $sp+128 through $sp+272
        // hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        // The load below adds a uint constant above 2^31 to this value, so the 32-bit sum wraps
        // and acts as a negative offset from it.
        ctx->SetS32(2, 5308416);
        // Each callee-saved register is stored before its first overwrite; $s2 and $s3 are saved
        // here because the next moves reuse them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(19));
        // Adding register 0 copies a register: $s2 keeps the first argument, $s3 ($19) the third,
        // and $s7 ($23) the second, because the calls below overwrite $a0–$a2.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(23));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16));
        // sub_001C5470 receives $sp, the loaded word and the original second argument (copied into
        // $a2 through $s7).
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(17));
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(20));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        // Before each call, $ra is set to the address that follows the call, the way a jal would
        // set it.
        ctx->SetU64(31, 0x1683C4ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(2));
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1683D0ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E2BA0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1683E0ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E2B78(ctx, ram);
        // $s0 keeps the result of sub_001E2B78($sp, $s3).
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // bne_0 is true when $s0 is zero; the whole body is then skipped and the routine returns 0
        // through ExitResetZero.
        bool bne_0 = ctx->GetU64(16) == ctx->GetU64(0);
        // $a0 is set to $sp ahead of the test, so sub_001E2E40 below gets $sp as its first
        // argument.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        // How the routine leaves: reset $a0 and return 0, return 0, retry with the adjusted entry,
        // reset $a0 and return $s6, or return $s6.
        const int ExitResetZero = 0, ExitZero = 1, ExitRetry = 2, ExitResetResult = 3, ExitResult = 4;
        // The default exit returns 0. The paths that end in ExitResetResult, ExitResult or
        // ExitRetry change it.
        int exitPath = ExitResetZero;

        if (!bne_0)
        {
            ctx->SetU64(31, 0x1683F4ul);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_001E2E40($sp, $s3) returns a code that is kept in $v1 for the comparisons below.
            sub_001E2E40(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 2);
            bool beq_1 = ctx->GetU64(3) == ctx->GetU64(2);
            // $a0 becomes 1 only if the code is 2, 12, 13, 14 or 16; for example, 13 matches at
            // beq_3, while 15 falls through every test and leaves $a0 at 0.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            bool hit_1 = true;
            if (!beq_1)
            {
                ctx->SetS32(2, 12);
                bool beq_2 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 13);
                if (!beq_2)
                {
                    bool beq_3 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 14);
                    if (!beq_3)
                    {
                        bool beq_4 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 16);
                        if (!beq_4 && !(ctx->GetU64(3) == ctx->GetU64(2)))
                            hit_1 = false;
                    }
                }
            }
            if (hit_1)
                ctx->SetS32(4, 1);
            // With $s0 zero, $a0 goes back to $sp and the routine returns 0.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                exitPath = ExitZero;
            }
            else
            {
                // The word at $s2+496 is a flag word; $v1 keeps the whole value so that a second
                // mask can be applied after the first.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 256ul);
                bool beq_5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(3) & 768ul);
                bool beq_26 = false;
                if (!beq_5)
                {
                    beq_26 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                }
                if (beq_26)
                {
                    exitPath = ExitZero;
                }
                else
                {
                    // bne_6 is true when either bit of 0x300 is set.
                    bool bne_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                    // If neither 0x300 bit is set and $s1 is zero, the result is 0. For example,
                    // flags 0 with $s1 = 0 return 0, while flags 0x200 continue whatever $s1
                    // holds.
                    if (!bne_6 && ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        exitPath = ExitZero;
                    }
                    else
                    {
                        // $s6 is the result for every later exit except the default: it starts at
                        // 1, and only the matching tests in the scans clear it.
                        ctx->SetS32(22, 1);
                        ctx->SetU64(31, 0x16846Cul);
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        // sub_001E47C0(word from $sp+112, second argument). A zero result leaves
                        // exitPath at ExitResetZero, so the routine returns 0 even though $s6 is
                        // 1.
                        sub_001E47C0(ctx, ram);
                        bne_6 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 16);
                        if (!bne_6)
                        {
                            // From here the third argument ($s3) selects the path: 16 or any value
                            // of 17 and above returns $s6 = 1; 3 to 15 takes ExitResult; 0 or
                            // below also returns 1; only 1 and 2 reach the scan.
                            exitPath = ExitResetResult;
                            bool beq_7 = ctx->GetU64(19) == ctx->GetU64(2);
                            ctx->SetU64(2, ctx->GetS64(19) < 17L ? 1u : 0u);
                            if (!beq_7)
                            {
                                bool bne_8 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetS64(19) < 3L ? 1u : 0u);
                                if (!bne_8)
                                {
                                    bool beq_9 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    if (beq_9)
                                    {
                                        exitPath = ExitResult;
                                    }
                                    else
                                    {
                                        bool blez_10 = ctx->GetS64(19) <= 0L;
                                        // $a0 becomes $sp+64 on both branches; sub_00254C50 uses
                                        // it as the cursor slot.
                                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                                        if (!blez_10)
                                        {
                                            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x1684A0ul);
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            // The cursor at $sp+64 is set up from the second
                                            // argument with $a2 = 0. The word at $sp+68 is then
                                            // the current entry, and a zero value skips the loop.
                                            sub_00254C50(ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                                            bool beq_11 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(20, 8);
                                            if (!beq_11)
                                            {
                                                // $s5 = 1 and $fp = 4 are comparison constants that
                                                // the matching tests use.
                                                ctx->SetS32(21, 1);
                                                ctx->SetS32(30, 4);
                                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                                                do
                                                {
                                                    // An entry's kind is the sign-extended halfword at
                                                    // offset 18 of the structure that the word at
                                                    // entry+232 points to.
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18));
                                                    bool beq_12 = !(ctx->GetU64(2) == ctx->GetU64(20));
                                                    // From here on $s2 holds the constant 2 or 8 and no
                                                    // longer holds the first argument, which is not read
                                                    // again.
                                                    ctx->SetS32(18, 2);
                                                    if (!beq_12)
                                                    {
                                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x1684D4ul);
                                                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                                        // For a kind-8 entry, sub_001E2E40($sp, $s3) is
                                                        // called again; $a1 records whether the code belongs
                                                        // to the accepted sets below.
                                                        sub_001E2E40(ctx, ram);
                                                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                        ctx->SetS32(2, 3);
                                                        bool beq_13 = ctx->GetU64(3) == ctx->GetU64(2);
                                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                        // $a0 becomes 1 for codes 3, 5, 6, 15 or 23, and in
                                                        // that case $a1 becomes 1.
                                                        bool hit_2 = true;
                                                        if (!beq_13)
                                                        {
                                                            ctx->SetS32(2, 5);
                                                            bool beq_14 = ctx->GetU64(3) == ctx->GetU64(2);
                                                            ctx->SetS32(2, 6);
                                                            if (!beq_14)
                                                            {
                                                                bool beq_15 = ctx->GetU64(3) == ctx->GetU64(2);
                                                                ctx->SetS32(2, 15);
                                                                if (!beq_15)
                                                                {
                                                                    bool beq_16 = ctx->GetU64(3) == ctx->GetU64(2);
                                                                    ctx->SetS32(2, 23);
                                                                    if (!beq_16 && !(ctx->GetU64(3) == ctx->GetU64(2)))
                                                                        hit_2 = false;
                                                                }
                                                            }
                                                        }
                                                        if (hit_2)
                                                            ctx->SetS32(4, 1);
                                                        if (ctx->GetU64(4) != ctx->GetU64(0))
                                                        {
                                                            ctx->SetS32(5, 1);
                                                        }
                                                        else
                                                        {
                                                            // The subtraction followed by an unsigned compare
                                                            // accepts codes 17 to 21. For example, 19 gives 2 <
                                                            // 5, while 10 gives −7, which sign-extends to a huge
                                                            // unsigned value and fails; 22 gives 5 and fails.
                                                            ctx->SetS32(2, ctx->GetS32(3) + -17);
                                                            ctx->SetU64(2, ctx->GetU64(2) < 5ul ? 1u : 0u);
                                                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                                            {
                                                                ctx->SetS32(5, 1);
                                                            }
                                                        }
                                                        bool bne_17 = !(ctx->GetU64(5) == ctx->GetU64(0));
                                                        ctx->SetS32(16, ctx->GetS32(16) + 132);
                                                        if (!bne_17)
                                                        {
                                                            // With no accepted code, the only code that
                                                            // continues is 22: the xor leaves 0 exactly then and
                                                            // $v0 keeps $s5 = 1. Any other code forces $v0 to 0,
                                                            // and the loop stops with $s6 still 1.
                                                            ctx->SetU64(3, ctx->GetU64(3) ^ 22ul);
                                                            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                                                            if (ctx->GetU64(3) != 0ul)
                                                                ctx->SetU64(2, ctx->GetU64(0));
                                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                                                break;
                                                        }
                                                        // sub_00215868(entry+132, 13) returns an address.
                                                        // Its halfword is read into $s1 before the second
                                                        // call, because that call overwrites $v0.
                                                        ctx->SetS32(5, 13);
                                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x168554ul);
                                                        ctx->SetS32(18, 8);
                                                        sub_00215868(ctx, ram);
                                                        ctx->SetS32(5, 1);
                                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x168564ul);
                                                        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                        sub_00215868(ctx, ram);
                                                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                        // The shift amount is ((8 − h) & 7) >> 1, where h is
                                                        // the halfword from the second call. For example, h
                                                        // = 3 gives 5 & 7 = 5, then 2; h = 8 gives 0; h = −2
                                                        // gives 10 & 7 = 2, then 1. The result is always 0
                                                        // to 3.
                                                        ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(5));
                                                        ctx->SetU64(5, ctx->GetU64(5) & 7ul);
                                                        ctx->SetU64(31, 0x16857Cul);
                                                        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 1));
                                                        // sub_001E30E0($s3, shift) returns a value in $v1,
                                                        // which the tests below compare against 1, 8, 2 and
                                                        // 4.
                                                        sub_001E30E0(ctx, ram);
                                                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                                        // Value 1 with flag bit 8, value 8 with bit 4, value
                                                        // 2 with bit 1, or value 4 with bit 2 clears $s6.
                                                        bool bne_18 = !(ctx->GetU64(3) == ctx->GetU64(21));
                                                        ctx->SetU64(2, ctx->GetU64(17) & 8ul);
                                                        if (!bne_18 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                                        {
                                                            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                            break;
                                                        }
                                                        bne_18 = !(ctx->GetU64(3) == ctx->GetU64(18));
                                                        ctx->SetS32(2, 2);
                                                        if (!bne_18)
                                                        {
                                                            ctx->SetU64(2, ctx->GetU64(17) & 4ul);
                                                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                                            {
                                                                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                                break;
                                                            }
                                                            ctx->SetS32(2, 2);
                                                        }
                                                        bne_18 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                                        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
                                                        if (!bne_18 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                                        {
                                                            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                            break;
                                                        }
                                                        bne_18 = !(ctx->GetU64(3) == ctx->GetU64(30));
                                                        ctx->SetU64(2, ctx->GetU64(17) & 2ul);
                                                        // Each path through the kind-8 block ends with
                                                        // break, so the first kind-8 entry ends the scan,
                                                        // and $s6 is cleared only when one of the four tests
                                                        // matched.
                                                        if (bne_18 || ctx->GetU64(2) == ctx->GetU64(0))
                                                            break;
                                                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                        break;
                                                    }
                                                    // Kind-2 entries skip the tests. Any other kind goes
                                                    // through the same calls and tests, with $s4 = 8 in
                                                    // the shift, and advances if nothing matches.
                                                    bool bne_19 = ctx->GetU64(2) == ctx->GetU64(18);
                                                    ctx->SetS32(16, ctx->GetS32(16) + 132);
                                                    if (!bne_19)
                                                    {
                                                        ctx->SetS32(5, 13);
                                                        ctx->SetU64(31, 0x1685E4ul);
                                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                        sub_00215868(ctx, ram);
                                                        ctx->SetS32(5, 1);
                                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                        ctx->SetU64(31, 0x1685F4ul);
                                                        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                        sub_00215868(ctx, ram);
                                                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                        ctx->SetS32(5, ctx->GetS32(20) - ctx->GetS32(5));
                                                        ctx->SetU64(5, ctx->GetU64(5) & 7ul);
                                                        ctx->SetU64(31, 0x16860Cul);
                                                        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 1));
                                                        sub_001E30E0(ctx, ram);
                                                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                                        bool bne_20 = !(ctx->GetU64(3) == ctx->GetU64(21));
                                                        ctx->SetU64(2, ctx->GetU64(17) & 8ul);
                                                        if (!bne_20 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                                        {
                                                            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                            break;
                                                        }
                                                        bne_20 = !(ctx->GetU64(3) == ctx->GetU64(20));
                                                        ctx->SetU64(2, ctx->GetU64(17) & 4ul);
                                                        if (!bne_20 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                                        {
                                                            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                            break;
                                                        }
                                                        bne_20 = !(ctx->GetU64(3) == ctx->GetU64(18));
                                                        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
                                                        if (!bne_20 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                                        {
                                                            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                            break;
                                                        }
                                                        bne_20 = !(ctx->GetU64(3) == ctx->GetU64(30));
                                                        ctx->SetU64(2, ctx->GetU64(17) & 2ul);
                                                        if (!bne_20 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                                        {
                                                            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                                            break;
                                                        }
                                                    }
                                                    // sub_00220208($sp+64) is called, then $sp+68 is
                                                    // reread; the loop continues while that word is
                                                    // non-zero, and $s0 is reloaded from it.
                                                    ctx->SetU64(31, 0x168660ul);
                                                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                                                    sub_00220208(ctx, ram);
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                                                    bne_6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
                                                } while (bne_6);
                                            }
                                            // If $s6 was cleared, exitPath is still
                                            // ExitResetResult and the routine returns 0.
                                            bne_6 = ctx->GetU64(22) == ctx->GetU64(0);
                                            ctx->SetS32(4, ctx->GetS32(29) + 80);
                                            if (!bne_6)
                                            {
                                                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                                                ctx->SetU64(31, 0x168680ul);
                                                // $s4 keeps the buffer address $sp+80 across the
                                                // calls that follow.
                                                ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                                                sub_00248AD0(ctx, ram);
                                                ctx->SetS32(3, 1);
                                                // The third argument selects the offset added to the
                                                // constant before sub_00248CC0: 1958 when it is 1,
                                                // and 1952 otherwise (only 2 reaches this point).
                                                bne_6 = !(ctx->GetU64(19) == ctx->GetU64(3));
                                                ctx->SetS32(5, 5308416);
                                                if (!bne_6)
                                                {
                                                    ctx->SetS32(5, 5308416);
                                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x16869Cul);
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1958);
                                                    sub_00248CC0(ctx, ram);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                                                }
                                                else
                                                {
                                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x1686B0ul);
                                                    ctx->SetS32(5, ctx->GetS32(5) + 1952);
                                                    sub_00248CC0(ctx, ram);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                                                }
                                                ctx->SetU64(31, 0x1686BCul);
                                                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                                // sub_001E47C0(word from $sp+112, $sp+80). A
                                                // non-zero result takes ExitRetry with $a0 = $s3; a
                                                // zero result releases the buffer and returns 0.
                                                sub_001E47C0(ctx, ram);
                                                bool bne_21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                if (bne_21)
                                                {
                                                    exitPath = ExitRetry;
                                                }
                                                else
                                                {
                                                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                                    ctx->SetU64(31, 0x1686D0ul);
                                                    ctx->SetS32(5, 2);
                                                    // sub_00248BE0($sp+80, 2) runs before the
                                                    // zero-result exit.
                                                    sub_00248BE0(ctx, ram);
                                                    exitPath = ExitResetZero;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Only ExitResetZero needs $a0 reset here; each ExitZero path has already set $a0 to $sp.
        if (exitPath == ExitResetZero)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (exitPath == ExitResetZero || exitPath == ExitZero)
        {
            ctx->SetU64(31, 0x1686DCul);
            ctx->SetS32(5, 2);
            // sub_001E2B20($sp, 2) runs on every exit; on these two paths the result is 0.
            sub_001E2B20(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            if (exitPath == ExitRetry)
            {
                ctx->SetU64(31, 0x1686ECul);
                ctx->SetS32(5, 2);
                sub_001E30E0(ctx, ram);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(29) + 96);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x168700ul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // A second cursor at $sp+96 is set up from the buffer at $sp+80; the word at
                // $sp+100 is its current entry.
                sub_00254C50(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                bool beq_22 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(19, 8);
                if (!beq_22)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18));
                        bool beq_23 = ctx->GetU64(2) == ctx->GetU64(19);
                        ctx->SetS32(18, 2);
                        if (!beq_23)
                        {
                            bool bne_24 = ctx->GetU64(2) == ctx->GetU64(18);
                            ctx->SetS32(16, ctx->GetS32(16) + 132);
                            if (!bne_24)
                            {
                                ctx->SetS32(5, 13);
                                ctx->SetU64(31, 0x168734ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00215868(ctx, ram);
                                ctx->SetS32(5, 1);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x168744ul);
                                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                sub_00215868(ctx, ram);
                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                // The shift is the same ((8 − h) & 7) >> 1, with $s3 = 8 as its
                                // base.
                                ctx->SetS32(5, ctx->GetS32(19) - ctx->GetS32(5));
                                ctx->SetU64(5, ctx->GetU64(5) & 7ul);
                                ctx->SetU64(31, 0x16875Cul);
                                ctx->SetS32(5, (int)(ctx->GetU32(5) >> 1));
                                sub_001E30E0(ctx, ram);
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, 1);
                                bool bne_25 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetU64(2, ctx->GetU64(17) & 8ul);
                                if (!bne_25 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                    break;
                                }
                                bne_25 = !(ctx->GetU64(3) == ctx->GetU64(19));
                                ctx->SetU64(2, ctx->GetU64(17) & 4ul);
                                if (!bne_25 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                    break;
                                }
                                bne_25 = !(ctx->GetU64(3) == ctx->GetU64(18));
                                // The constant 4 is loaded into $v0 for the last test, because $fp
                                // is not used as a constant on this path.
                                ctx->SetS32(2, 4);
                                if (!bne_25)
                                {
                                    ctx->SetU64(2, ctx->GetU64(17) & 1ul);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                        break;
                                    }
                                    ctx->SetS32(2, 4);
                                }
                                bne_25 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetU64(2, ctx->GetU64(17) & 2ul);
                                if (!bne_25 && !(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                                    break;
                                }
                            }
                        }
                        // The scan advances with sub_00220208($sp+96) and runs while the word at
                        // $sp+100 is non-zero.
                        ctx->SetU64(31, 0x1687BCul);
                        ctx->SetS32(4, ctx->GetS32(29) + 96);
                        sub_00220208(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                        beq_22 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100));
                    } while (beq_22);
                }
                // The buffer is released with sub_00248BE0($sp+80, 2) whether or not the scan
                // cleared $s6.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x1687D4ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
            }
            // ExitResetResult and ExitRetry reset $a0 to $sp; ExitResult already has it.
            if (exitPath != ExitResult)
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1687E0ul);
            ctx->SetS32(5, 2);
            sub_001E2B20(ctx, ram);
            // The result is $s6: it is 1 unless a matching test cleared it.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        }

        // Each saved register is reloaded from the same slot it was stored to in the prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        // The frame is popped only after every reload, because the reloads address memory relative
        // to $sp.
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
