/*
 * Two routines that run guest MIPS code against a CpuContext register file and emulated RAM, each
 * reserving a stack frame, saving the callee-saved registers it uses and restoring them before
 * passing $31 to RuntimeDispatcher.OnReturn. sub_003157A8 takes a pointer to two floats in $4 and
 * two values in $5 and $6 that it only tests against zero. It fills a stack buffer through
 * sub_00248B50, checks the two signed bytes that come back against limits reached through a global
 * pointer, and may consult a byte table and sub_00346990 before returning 1 or 0 in $2.
 * sub_003158E8 takes a pointer to two floats in $4 and a margin in $f12, and moves each coordinate
 * at least that margin away from three boundaries: the value sub_0035D708 returns for it, that
 * value plus 1.0, and that value plus 0.5. It writes back only the coordinates it changes.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in $2 only when both bytes lie strictly inside their limits and the later checks
    /// pass; every other path returns 0. sub_00248BE0(sp, 2) is called exactly once on either path.
    /// </summary>
    public static void sub_003157A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped and no registers or memory are touched
        // here.
        if (RuntimeDispatcher.CheckEntry(0x003157A8u, ctx, ram)) return;

        // 003157A8    addiu $29, $29, -0x70
        ctx->SetS32(29, (ctx->GetS32(29) + -112));

        // 003157AC    sq         $16, 0x60($29)
        Ps2Memory.Write128(ctx, ram, (0U + 96 + ctx->GetU32(29)), ctx->GetVec(16));

        // 003157B0    sq         $18, 0x40($29)
        Ps2Memory.Write128(ctx, ram, (0U + 64 + ctx->GetU32(29)), ctx->GetVec(18));

        // 003157B4    addu       $16, $5, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));

        // 003157B8    sq         $19, 0x30($29)
        Ps2Memory.Write128(ctx, ram, (0U + 48 + ctx->GetU32(29)), ctx->GetVec(19));

        // 003157BC    addu       $18, $4, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

        // 003157C0    sq         $17, 0x50($29)
        Ps2Memory.Write128(ctx, ram, (0U + 80 + ctx->GetU32(29)), ctx->GetVec(17));

        // 003157C4    addu       $4, $29, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

        // 003157C8    sd         $31, 0x20($29)
        Ps2Memory.Write64(ctx, ram, (0U + 32 + ctx->GetU32(29)), ctx->GetU64(31));

        // 003157CC    addu       $5, $0, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

        // 003157D0    addu       $19, $6, $zero
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));

        // 003157D4    lwc1       $f12, 0x0($18)
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (0U + 0 + ctx->GetU32(18))));

        // 003157D8    jal        0x00248B50
        ctx->SetU64(31, 0x003157E0u);

        // 003157DC    lwc1       $f13, 0x4($18)
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (0U + 4 + ctx->GetU32(18))));
        sub_00248B50(ctx, ram);

        // 003157E0    lui        $2, 0x0051
        ctx->SetS32(2, 5308416);

        // 003157E4    lb         $3, 0x0($29)
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));

        // 003157E8    addu       $5, $2, $zero
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

        // The result is $2 == 0 only when 0 < byte0 < word[g+16] − 1 and 0 < byte1 < word[g+20] −
        // 1. Example with word[g+16] = 10: byte0 = 9 gives 9 < 9 false, so the result is 1.
        bool cond1 = (ctx->GetS64(3) <= 0L);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (0U + 4294944416 + ctx->GetU32(2))));
        bool keepResult = false;
        if (!cond1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0U + 16 + ctx->GetU32(4))));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0ul));
            bool cond2 = (ctx->GetU64(2) == ctx->GetU64(0));
            // The unsigned load of byte1 is shifted left and then right by 24 just below, which
            // sign-extends it so that values 0x80 and above count as ≤ 0.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1U));
            if (!cond2)
            {
                ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                ctx->SetS32(3, ctx->GetS32(2) >> 24);
                bool cond3 = (ctx->GetS64(3) <= 0L);
                // $2 is preset to 1 so that byte1 ≤ 0 leaves with result 1 through keepResult.
                ctx->SetS32(2, 1);
                if (cond3)
                {
                    keepResult = true;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0U + 20 + ctx->GetU32(4))));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1ul : 0ul));
                    bool cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // $2 is cleared before the test, so an in-range byte1 keeps 0 while a failing
                    // one falls through to the reset to 1 below.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (cond4)
                    {
                        keepResult = true;
                    }
                }
            }
        }
        if (!keepResult)
        {
            ctx->SetS32(2, 1);
        }

        // $4 is reset to the buffer because the byte1 shift step reused it.
        bool cond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        bool accepted = false;
        if (!cond5)
        {
            // A nonzero second argument skips the table check and goes straight to the accepting
            // path.
            bool cond6 = !(ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0U + 4294944416 + ctx->GetU32(5))));
            bool rejected = false;
            if (!cond6)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0031584Cu);
                // $17 takes word[g+32]. Its field at +12 is used below as the base of a table of
                // word offsets.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (0U + 32 + ctx->GetU32(2))));
                sub_00248DB8(ctx, ram);

                // The result of sub_00248DB8 is kept in $16 because sub_00248DC0 overwrites $2.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00315858u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DC0(ctx, ram);

                // Entry address = table + index·4. Example: table 0x1000 with index 3 gives entry
                // 0x100C, and that entry's word plus the sub_00248DC0 result is the address of the
                // byte that is tested.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (0U + 12 + ctx->GetU32(17))));
                ctx->SetS32(16, ((int)ctx->GetU32(16) << 2));
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0U + 0 + ctx->GetU32(16))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // Only bit 0x10 of the byte matters. When it is clear the call accepts without the
                // further test.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                bool cond7 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!cond7)
                {
                    // With bit 0x10 set and a zero third argument, the call is rejected.
                    bool cond8 = (ctx->GetU64(19) == ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    if (cond8)
                    {
                        rejected = true;
                    }
                    else
                    {
                        // The block at sp+16 holds x, y and a zero word, and its address is passed
                        // to sub_00346990 in $4.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (0U + 4 + ctx->GetU32(18))));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (0U + 0 + ctx->GetU32(18))));
                        Ps2Memory.Write32(ctx, ram, (uint)(0 + ctx->GetS32(29) + 20), ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, (uint)(0 + ctx->GetS32(29) + 16), ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x0031589Cu);
                        Ps2Memory.Write32(ctx, ram, (uint)(0 + ctx->GetS32(29) + 24), ctx->GetU32(0));
                        sub_00346990(ctx, ram);

                        // XOR with 1 turns a result of exactly 1 into 0, which rejects. Any other
                        // result stays nonzero and accepts.
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                        bool cond9 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        if (cond9)
                        {
                            rejected = true;
                        }
                    }
                }
            }

            // The reject path restores $4 to the buffer, which the cleanup call below needs.
            if (rejected)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            else
            {
                // Accepting path: the buffer is passed to sub_00248BE0 with 2, and then $2 is set
                // to 1 after the call so its return value is discarded.
                ctx->SetU64(31, 0x003158B0u);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 1);
                accepted = true;
            }
        }

        // Taken both for out-of-range bytes and for rejections. $2 is forced to 0 after the same
        // cleanup call.
        if (!accepted)
        {
            ctx->SetU64(31, 0x003158C4u);
            ctx->SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // $2 carries the 1 or 0 result out, because only $16 to $19, $31 and $29 are restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (0U + 96 + ctx->GetU32(29))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (0U + 80 + ctx->GetU32(29))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (0U + 64 + ctx->GetU32(29))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (0U + 48 + ctx->GetU32(29))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (0U + 32 + ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For each coordinate c with margin m and r = sub_0035D708(c), the first matching case wins: c
    /// − m &lt; r gives r + m; r + 1.0 &lt; c + m gives r + 1.0 − m; r + 0.5 &lt; c &lt; r + 0.5 +
    /// m gives r + 0.5 + m; r + 0.5 − m &lt; c &lt; r + 0.5 gives r + 0.5 − m. Example with r = 3
    /// and m = 0.25: 3.1 becomes 3.25, 3.9 becomes 3.75, 3.6 becomes 3.75, 3.4 becomes 3.25, and
    /// 3.3 is left unchanged.
    /// </summary>
    public static void sub_003158E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003158E8u, ctx, ram)) return;

        // 003158E8    addiu      $29, $29, -0x30
        ctx->SetS32(29, (ctx->GetS32(29) + -48));

        // 003158EC    sq         $16, 0x10($29)
        Ps2Memory.Write128(ctx, ram, (0U + 16 + ctx->GetU32(29)), ctx->GetVec(16));

        // 003158F0    swc1       $f20, 0x20($29)
        Ps2Memory.Write32(ctx, ram, (0U + 32 + ctx->GetU32(29)), ctx->GetFpuBits(20));

        // 003158F4    addu       $16, $4, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // 003158F8    sd         $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, (0U + 0 + ctx->GetU32(29)), ctx->GetU64(31));

        // 003158FC    mov.s      $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));

        // 00315900    jal        0x0035D708

        // 00315904    lwc1       $f12, 0x0($16)
        ctx->SetU64(31, 0x00315908u);
        // The load runs before the call, so sub_0035D708 receives x in $f12. Its result in $f0 is
        // copied to $f2 as r.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (0U + 0 + ctx->GetU32(16))));
        sub_0035D708(ctx, ram);

        // x is reloaded from memory after the call, and $f4 = x − m is reused by the third case.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (0U + 0 + ctx->GetU32(16))));
        ctx->SetFpuBits(2, ctx->GetFpuBits(0));
        ctx->F[4] = Ps2Float.Sub(ctx->F[3], ctx->F[20]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[2]);
        bool storeX = false;
        if (!ctx->Cop1Condition)
        {
            // Only on the fall-through is $f1 = x + m computed, and the second case compares
            // against it.
            ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[20]);
        }
        else
        {
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[20]);
            storeX = true;
        }

        if (!storeX)
        {
            // The bit pattern is the IEEE 754 single 1.0, so $f0 becomes r + 1.0.
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                storeX = true;
            }
        }

        if (!storeX)
        {
            // The bit pattern is the IEEE 754 single 0.5, giving the midpoint r + 0.5.
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
            if (ctx->Cop1Condition)
            {
                // The nested tests require r + 0.5 < x and also x − m < r + 0.5.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
                    storeX = true;
                }
            }
        }

        if (!storeX)
        {
            // x is reloaded into $f3 and r + 0.5 is rebuilt in $f1, because the earlier cases
            // overwrote $f0 and $f1.
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (0U + 0 + ctx->GetU32(16))));
            ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[20]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]);
                    storeX = true;
                }
            }
        }

        // Memory is written only when a case matched, so an x that is already clear of all
        // boundaries is left untouched.
        if (storeX)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(0 + ctx->GetU32(16)), ctx->GetFpuBits(0));
        }

        ctx->SetU64(31, 0x003159D0u);
        // The y coordinate at offset 4 repeats the same four cases with a fresh r from
        // sub_0035D708.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (0U + 4 + ctx->GetU32(16))));
        sub_0035D708(ctx, ram);

        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (0U + 4 + ctx->GetU32(16))));
        ctx->SetFpuBits(2, ctx->GetFpuBits(0));
        ctx->F[4] = Ps2Float.Sub(ctx->F[3], ctx->F[20]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[2]);
        bool storeY = false;
        if (!ctx->Cop1Condition)
        {
            ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[20]);
        }
        else
        {
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[20]);
            storeY = true;
        }

        if (!storeY)
        {
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                storeY = true;
            }
        }

        if (!storeY)
        {
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
            if (ctx->Cop1Condition)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
                    storeY = true;
                }
            }
        }

        if (!storeY)
        {
            ctx->SetS32(1, 0x3F000000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (0U + 4 + ctx->GetU32(16))));
            ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[20]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]);
                    storeY = true;
                }
            }
        }

        if (storeY)
        {
            // y is stored at offset 4 only if one of its cases matched.
            Ps2Memory.Write32(ctx, ram, (uint)(0 + ctx->GetU32(16) + 4), ctx->GetFpuBits(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (0U + 16 + ctx->GetU32(29))));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (0U + 0 + ctx->GetU32(29))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (0U + 32 + ctx->GetU32(29))));
        // Nothing is returned in $2. The only results are the possible writes to the two floats.
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
