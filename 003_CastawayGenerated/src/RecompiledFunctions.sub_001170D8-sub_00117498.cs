using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x001170D8 (1143000)</summary>
    public static void sub_001170D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the function returns before touching ctx or ram.
        if (RuntimeDispatcher.CheckEntry(0x001170D8, ctx, ram))
            return;
        // 80-byte frame. All saves and restores use offsets from this lowered r29, and it is
        // raised by 80 only after the last restore.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // sq q16,32(r29); sq q17,16(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // r16 holds the object pointer from r4 for the whole body. It must stay after the save of
        // the caller's r16 above.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // swc1 f22,64(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(22));
        // r17 is the result and defaults to 0.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // swc1 f21,56(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));
        // mov.s $f22, $f13
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        // swc1 f20,48(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
        // mov.s $f21, $f12
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        // sd ra,0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // lw $r2,196(r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        // addiu $r2,$r2,-2
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        // sltiu $r2,$r2,2
        ctx->SetU64(2, (ctx->GetU64(2) < 2 ? 1UL : 0UL));
        // Unsigned test of (state at offset 196) - 2 < 2. It is true only for states 2 and 3,
        // because states 0 and 1 wrap to large unsigned values. This flag is true for every other
        // state, and those objects take the else branch.
        bool stateOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // mov.s $f20, $f14
        ctx->SetFpuBits(20, ctx->GetFpuBits(14));
        bool takeSlotPath = false;
        if (!stateOutOfRange)
        {
            // lb $r2,1636(r16)
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // lw $r2,148(r16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                takeSlotPath = true;
            }
        }
        // Slot path for state 2 or 3 with the byte at offset 1636 equal to zero. A nonzero byte
        // falls to the else branch.
        if (takeSlotPath)
        {
            // addiu $r3,$r0,-1
            ctx->SetS32(3, -1);
            // addiu $r5,$r2,924
            ctx->SetS32(5, ctx->GetS32(2) + 924);
            // lw $r6,8(r5)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            bool noEntry = ctx->GetU64(6) == ctx->GetU64(3);
            // move $r4,$r2
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!noEntry)
            {
                // li $r2,208
                ctx->SetS32(2, 208);
                // lw $r3,76(r5)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76));
                // mult $r2,$r6,$r2
                long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                // mult also writes the full 64-bit product to LO/HI. Keep both writes so later
                // readers of LO/HI see the same state as the instruction leaves.
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                // Record address is the base at offset 76 of the slot block plus index times 208.
                // For example, index 3 gives byte 624.
                ctx->SetS32(2, (int)product);
                // addu $r2,$r2,$r3
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // lw $r2,56(r2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
            }
            else
            {
                // move $r2,$r0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // andi $r2,$r2,12
            ctx->SetU64(2, ctx->GetU64(2) & 12);
            // Mask 12 keeps bits 2 and 3 of the entry word. If the entry index is -1, the flags
            // count as zero, so this path then does nothing and leaves r17 at 0.
            bool noFlags = ctx->GetU64(2) == ctx->GetU64(0);
            // addiu $r4,$r4,924
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            if (!noFlags)
            {
                // jal 0x3f3b20
                ctx->SetU64(31, 1143568);
                // li $r5,12
                ctx->SetS32(5, 12);
                // Arguments are r4 = pointer at offset 148 plus 924, and r5 = 12. The link value
                // in r31 was set above, before the delay-slot load.
                sub_003F3B20(ctx, ram);
                // Capture the call result here, because the delay-slot load of 3 just below
                // overwrites r2 before the state comparison.
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                // li $r2,3
                ctx->SetS32(2, 3);
                if (!notFound)
                {
                    // lw $r3,196(r16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                    // li $r17,1
                    ctx->SetS32(17, 1);
                    bool stateMatches = ctx->GetU64(3) == ctx->GetU64(2);
                    // swc1 f22,200(r16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(22));
                    // Only state 3 issues a direction. State 2 still gets result 1 and the flag
                    // write at offset 1732.
                    if (stateMatches)
                    {
                        // lui $r1,0x3ec9
                        ctx->SetS32(1, 1053360128);
                        // ori $r1,$r1,0xfdb
                        ctx->SetU64(1, ctx->GetU64(1) | 4059);
                        // mtc1 $r1,$f12
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        // lui $r1,0x3fa2
                        ctx->SetS32(1, 1067581440);
                        // ori $r1,$r1,0xf983
                        ctx->SetU64(1, ctx->GetU64(1) | 63875);
                        // mtc1 $r1,$f0
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        // sub.s $f12, $f12, $f22
                        ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[22]);
                        // Link value the jal below writes. It is set before the delay-slot mul,
                        // matching instruction order.
                        ctx->SetU64(31, 1143628);
                        // mul.s $f12, $f12, $f0
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                        // jal 0x35d708
                        sub_0035D708(ctx, ram);
                        // trunc.w.s $f1, $f0
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                        // mfc1 $r6,$f1
                        ctx->SetS32(6, (int)ctx->GetFpuBits(1));
                        // addiu $r6,$r6,2
                        ctx->SetS32(6, ctx->GetS32(6) + 2);
                        // Folds the truncated value plus 2 into a direction index 0..7. Negative
                        // values get 8 added until non-negative, and the shift pair below removes
                        // whole multiples of 8. For example, 9 becomes 11 and then 3, and -5
                        // becomes -3 and then 5. The 16-bit shift pair leaves 0..7 unchanged.
                        if (ctx->GetS64(6) >= 0)
                        {
                            // addiu $r3,$r0,-1
                            ctx->SetS32(3, -1);
                        }
                        else
                        {
                            // addiu $r6,$r6,8
                            ctx->SetS32(6, ctx->GetS32(6) + 8);
                            while (true)
                            {
                                if (!(ctx->GetS64(6) < 0))
                                    break;
                                // addiu $r6,$r6,8
                                ctx->SetS32(6, ctx->GetS32(6) + 8);
                            }
                            // addiu $r3,$r0,-1
                            ctx->SetS32(3, -1);
                        }
                        // addiu $r2,$r6,7
                        ctx->SetS32(2, ctx->GetS32(6) + 7);
                        // slt $r3,$r3,$r6
                        ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(6) ? 1UL : 0UL));
                        // lw $r4,144(r16)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                        // movn $r2,$r6,$r3
                        if (ctx->GetU64(3) != 0)
                            ctx->SetU64(2, ctx->GetU64(6));
                        // li $r5,1
                        ctx->SetS32(5, 1);
                        // sra $r2,$r2,3
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        // addiu $r4,$r4,132
                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                        // sll $r2,$r2,3
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                        // subu $r6,$r6,$r2
                        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                        // sll $r6,$r6,16
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                        ctx->SetU64(31, 1143732);
                        // sra $r6,$r6,16
                        ctx->SetS32(6, ctx->GetS32(6) >> 16);
                        // jal 0x215d90
                        sub_00215D90(ctx, ram);
                    }
                }
                // li $r2,1
                ctx->SetS32(2, 1);
                // sw $r2,1732(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1732, ctx->GetU32(2));
            }
        }
        else
        {
            // Return address the jal writes, set before the delay-slot move of r4.
            ctx->SetU64(31, 1143084);
            // move $r4,$r16
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // jal 0x1063a0
            sub_001063A0(ctx, ram);
            // mul.s $f21, $f21, $f0
            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
            ctx->SetU64(31, 1143096);
            // mov.s $f12, $f20
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // jal 0x35d6e8
            sub_0035D6E8(ctx, ram);
            // c.le.s $f0, $f21
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[21]);
            // If f0 is at most the scaled rate in f21, the heading snaps to f22 and a direction is
            // issued. Otherwise it turns by a signed step and is wrapped.
            if (ctx->Cop1Condition)
            {
                // lui $r1,0x3ec9
                ctx->SetS32(1, 1053360128);
                // ori $r1,$r1,0xfdb
                ctx->SetU64(1, ctx->GetU64(1) | 4059);
                // mtc1 $r1,$f12
                ctx->SetFpuBits(12, ctx->GetU32(1));
                // lui $r1,0x3fa2
                ctx->SetS32(1, 1067581440);
                // ori $r1,$r1,0xf983
                ctx->SetU64(1, ctx->GetU64(1) | 63875);
                // mtc1 $r1,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // sub.s $f12, $f12, $f22
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[22]);
                // swc1 f22,200(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(22));
                ctx->SetU64(31, 1143152);
                // mul.s $f12, $f12, $f0
                ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                // jal 0x35d708
                sub_0035D708(ctx, ram);
                // trunc.w.s $f1, $f0
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                // mfc1 $r6,$f1
                ctx->SetS32(6, (int)ctx->GetFpuBits(1));
                // addiu $r6,$r6,2
                ctx->SetS32(6, ctx->GetS32(6) + 2);
                if (ctx->GetS64(6) >= 0)
                {
                    // addiu $r3,$r0,-1
                    ctx->SetS32(3, -1);
                }
                else
                {
                    // addiu $r6,$r6,8
                    ctx->SetS32(6, ctx->GetS32(6) + 8);
                    while (true)
                    {
                        if (!(ctx->GetS64(6) < 0))
                            break;
                        // addiu $r6,$r6,8
                        ctx->SetS32(6, ctx->GetS32(6) + 8);
                    }
                    // addiu $r3,$r0,-1
                    ctx->SetS32(3, -1);
                }
                // addiu $r2,$r6,7
                ctx->SetS32(2, ctx->GetS32(6) + 7);
                // slt $r3,$r3,$r6
                ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(6) ? 1UL : 0UL));
                // lw $r4,144(r16)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                // movn $r2,$r6,$r3
                if (ctx->GetU64(3) != 0)
                    ctx->SetU64(2, ctx->GetU64(6));
                // addiu $r5,$r0,1
                ctx->SetS32(5, 1);
                // sra $r2,$r2,3
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                // addiu $r4,$r4,132
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                // sll $r2,$r2,3
                ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                // li $r17,1
                ctx->SetS32(17, 1);
                // subu $r6,$r6,$r2
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                // sll $r6,$r6,16
                ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                ctx->SetU64(31, 1143256);
                // sra $r6,$r6,16
                ctx->SetS32(6, ctx->GetS32(6) >> 16);
                // jal 0x215d90
                sub_00215D90(ctx, ram);
            }
            else
            {
                // mtc1 $r0,$f1
                ctx->SetFpuBits(1, ctx->GetU32(0));
                // c.eq.s $f20, $f1
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[1]);
                // When f20 is exactly zero, the step is zero times f21, so the heading is only
                // re-wrapped.
                if (ctx->Cop1Condition)
                {
                    // mul.s $f1, $f1, $f21
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                }
                else
                {
                    // c.lt.s $f20, $f1
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                    // lui $r1,0x3f80
                    ctx->SetS32(1, 1065353216);
                    // mtc1 $r1,$f1
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // Non-negative f20 uses the first constant as the sign factor, and negative
                    // f20 uses the second.
                    if (!ctx->Cop1Condition)
                    {
                        // mul.s $f1, $f1, $f21
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                    }
                    else
                    {
                        // lui $r1,0xbf80
                        ctx->SetS32(1, -1082130432);
                        // mtc1 $r1,$f1
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        // mul.s $f1, $f1, $f21
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
                    }
                }
                // lwc1 $f0,200(r16)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                // lui $r1,0x4049
                ctx->SetS32(1, 1078525952);
                // ori $r1,$r1,0xfdb
                ctx->SetU64(1, ctx->GetU64(1) | 4059);
                // mtc1 $r1,$f2
                ctx->SetFpuBits(2, ctx->GetU32(1));
                // add.s $f0, $f0, $f1
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                // c.lt.s $f2, $f0
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                // Taken before the store, which leaves Cop1Condition untouched but must come first
                // in order.
                bool aboveRange = ctx->Cop1Condition;
                // swc1 f0,200(r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                // Upper wrap. The constant in f1 is subtracted until the heading is no longer
                // strictly above f2. The sum was already stored once above, so offset 200 holds
                // the unwrapped value until the store after the loop.
                if (aboveRange)
                {
                    // lui $r1,0x40c9
                    ctx->SetS32(1, 1086914560);
                    // ori $r1,$r1,0xfdb
                    ctx->SetU64(1, ctx->GetU64(1) | 4059);
                    // mtc1 $r1,$f1
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // sub.s $f0, $f0, $f1
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    while (true)
                    {
                        // c.lt.s $f2, $f0
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                            break;
                        // sub.s $f0, $f0, $f1
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    }
                    // swc1 f0,200(r16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                }
                // lwc1 $f1,200(r16)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                // lui $r1,0xc049
                ctx->SetS32(1, -1068957696);
                // ori $r1,$r1,0xfdb
                ctx->SetU64(1, ctx->GetU64(1) | 4059);
                // mtc1 $r1,$f2
                ctx->SetFpuBits(2, ctx->GetU32(1));
                // c.le.s $f1, $f2
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                // Lower wrap. It reads the heading back from offset 200, so it sees the value
                // after the upper wrap. The do-while adds the step at least once, because the
                // check above already held, and it stores after every pass. With upper bound U in
                // f2 above and step S in f3, the heading ends in (lower, U]. For example, U + S/2
                // comes back as U - S/2.
                if (ctx->Cop1Condition)
                {
                    // lui $r1,0x40c9
                    ctx->SetS32(1, 1086914560);
                    // ori $r1,$r1,0xfdb
                    ctx->SetU64(1, ctx->GetU64(1) | 4059);
                    // mtc1 $r1,$f3
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    bool belowRange;
                    do
                    {
                        // add.s $f0, $f1, $f3
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        // mov.s $f1, $f0
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        // c.le.s $f1, $f2
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
                        belowRange = ctx->Cop1Condition;
                        // swc1 f0,200(r16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(0));
                    } while (belowRange);
                }
            }
        }
        // lwc1 $f0,424(r16)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
        // lwc1 $f1,432(r16)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432));
        // lui $r1,0x4000
        ctx->SetS32(1, 1073741824);
        // mtc1 $r1,$f2
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // mul.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // c.le.s $f2, $f0
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
        // Runs after either branch. When the product of the floats at offsets 424 and 432 reaches
        // the constant in f2, the heading is forced to f22 again and the result becomes 1.
        bool reachedThreshold = ctx->Cop1Condition;
        // move $r2,$r17
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (reachedThreshold)
        {
            // lui $r1,0x3ec9
            ctx->SetS32(1, 1053360128);
            // ori $r1,$r1,0xfdb
            ctx->SetU64(1, ctx->GetU64(1) | 4059);
            // mtc1 $r1,$f12
            ctx->SetFpuBits(12, ctx->GetU32(1));
            // lui $r1,0x3fa2
            ctx->SetS32(1, 1067581440);
            // ori $r1,$r1,0xf983
            ctx->SetU64(1, ctx->GetU64(1) | 63875);
            // mtc1 $r1,$f0
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // sub.s $f12, $f12, $f22
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[22]);
            // swc1 f22,200(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200, ctx->GetFpuBits(22));
            ctx->SetU64(31, 1143816);
            // mul.s $f12, $f12, $f0
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            // jal 0x35d708
            sub_0035D708(ctx, ram);
            // trunc.w.s $f1, $f0
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            // mfc1 $r6,$f1
            ctx->SetS32(6, (int)ctx->GetFpuBits(1));
            // addiu $r6,$r6,2
            ctx->SetS32(6, ctx->GetS32(6) + 2);
            if (ctx->GetS64(6) >= 0)
            {
                // addiu $r3,$r0,-1
                ctx->SetS32(3, -1);
            }
            else
            {
                // addiu $r6,$r6,8
                ctx->SetS32(6, ctx->GetS32(6) + 8);
                while (true)
                {
                    if (!(ctx->GetS64(6) < 0))
                        break;
                    // addiu $r6,$r6,8
                    ctx->SetS32(6, ctx->GetS32(6) + 8);
                }
                // addiu $r3,$r0,-1
                ctx->SetS32(3, -1);
            }
            // addiu $r2,$r6,7
            ctx->SetS32(2, ctx->GetS32(6) + 7);
            // slt $r3,$r3,$r6
            ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(6) ? 1UL : 0UL));
            // lw $r4,144(r16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
            // movn $r2,$r6,$r3
            if (ctx->GetU64(3) != 0)
                ctx->SetU64(2, ctx->GetU64(6));
            // li $r5,1
            ctx->SetS32(5, 1);
            // sra $r2,$r2,3
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // addiu $r4,$r4,132
            ctx->SetS32(4, ctx->GetS32(4) + 132);
            // sll $r2,$r2,3
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            // li $r17,1
            ctx->SetS32(17, 1);
            // subu $r6,$r6,$r2
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
            // sll $r6,$r6,16
            ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
            ctx->SetU64(31, 1143920);
            // sra $r6,$r6,16
            ctx->SetS32(6, ctx->GetS32(6) >> 16);
            // jal 0x215d90
            sub_00215D90(ctx, ram);
            // move $r2,$r17
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        }
        // lqc2 $vf16,32(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lqc2 $vf17,16(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld ra,0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // lwc1 $f22,64(r29)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // lwc1 $f21,56(r29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        // lwc1 $f20,48(r29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        // jr ra
        // addiu $r29,$r29,80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Hands control back through the restored r31. It must come after the stack restore above.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00117498 (1143960)</summary>
    public static void sub_00117498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00117498, ctx, ram))
            return;
        // lui $r1,0x41f0
        ctx->SetS32(1, 1106247680);
        // mtc1 $r1,$f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // move $r6,$r0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // move $r5,$r0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $r3,$r4,1752
        ctx->SetS32(3, ctx->GetS32(4) + 1752);
        bool moreEntries;
        // Runs exactly four times, over the floats at offsets 1752, 1756, 1760 and 1764 from r4.
        do
        {
            // lwc1 $f0,0(r3)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            // c.lt.s $f0, $f1
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            // Strict less-than means ties keep the earlier index. An entry not below the starting
            // bound in f1 never wins, and if none is below it, index 0 stays.
            if (ctx->Cop1Condition)
            {
                // mov.s $f1, $f0
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                // move $r6,$r5
                ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
            }
            // addiu $r5,$r5,1
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            // sltiu $r2,$r5,4
            ctx->SetU64(2, (ctx->GetU64(5) < 4 ? 1UL : 0UL));
            moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
            // addiu $r3,$r3,4
            ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while (moreEntries);
        // li $r2,1
        ctx->SetS32(2, 1);
        bool isOne = ctx->GetU64(6) == ctx->GetU64(2);
        // slti $r2,$r6,2
        ctx->SetU64(2, (ctx->GetS64(6) < 2 ? 1UL : 0UL));
        bool isEvenIndex = false;
        // Index 1 skips this block and so counts as odd.
        if (!isOne)
        {
            bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            // li $r2,2
            ctx->SetS32(2, 2);
            if (belowTwo)
            {
                isEvenIndex = ctx->GetU64(6) == ctx->GetU64(0);
                // move $r2,$r0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Index 2 counts as even, and 3 as odd.
                isEvenIndex = ctx->GetU64(6) == ctx->GetU64(2);
                // li $r2,3
                ctx->SetS32(2, 3);
            }
        }
        // Even nearest index (0 or 2) selects the average of entries 0 and 2 (offsets 1752 and
        // 1760), and odd index selects the minimum.
        if (isEvenIndex)
        {
            // li $r2,1
            ctx->SetS32(2, 1);
        }
        else
        {
            // move $r2,$r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Odd nearest index (1 or 3) returns the smaller of entries 1 and 3 (offsets 1756 and
        // 1764). For example, entries {5, 3, 7, 9} give index 1, and the result is min(3, 9) = 3.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // lwc1 $f1,1756(r4)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1756));
            // lwc1 $f0,1764(r4)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1764));
            // min.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Min(ctx->F[0], ctx->F[1]);
            // jr ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // This return keeps the averaging path below from overwriting f0.
            return;
        }
        // lwc1 $f1,1760(r4)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1760));
        // lwc1 $f0,1752(r4)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1752));
        // lui $r1,0x3f00
        ctx->SetS32(1, 1056964608);
        // mtc1 $r1,$f2
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // add.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // mul.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
