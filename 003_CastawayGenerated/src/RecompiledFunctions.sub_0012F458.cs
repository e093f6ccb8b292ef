/*
 * Runs a guest routine on the register file in ctx and the guest memory in ram. It operates on an
 * object whose pointer arrives in register 4 and is kept in register 18 throughout. It reserves a
 * 112-byte stack frame and saves registers 16–19, 31 and FPU register 20. If the object's first
 * word is nonzero, a single-pass block runs a chain of flag tests, direct calls and indirect
 * calls, and updates fields at offsets such as 244 and 280. Each call takes arguments in registers
 * 4–7, returns its result in register 2 and has a continuation address set in register 31. Every
 * exit restores the saved registers and hands register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_0012F458(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the function returns before any frame is built, so there
        // is nothing to restore on this path.
        if (RuntimeDispatcher.CheckEntry(0x12F458, ctx, ram)) return;
        // Register 29 serves as the stack pointer here. The 112 bytes taken now must match the 112
        // added back in the epilogue, or the caller's saved values would be read from the wrong
        // slots.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(20));
        // Adding register 0 copies the value, since MIPS register 0 reads as zero. Register 18
        // thus keeps the object pointer across every call below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // A zero first word skips the whole body; only register 16 still needs reloading in that
        // case.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        bool cmp2 = ctx->GetU64(4) == ctx->GetU64(0);
        // The incoming FPU register 12 value is parked in register 20, whose old value was saved
        // above. It is copied back into register 12 just before sub_00144B28 is called.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!cmp2)
        {
            // The do/while(false) runs once. Each break jumps straight to the common epilogue, and
            // every path reloads register 16 from its frame slot before leaving.
            do
            {
                // A zero word at offset 24 of the object referenced by the first word ends the
                // routine early.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
                bool cmp = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                if (cmp) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 32)));
                // A nonzero word at offset 32 skips the divisor check and goes straight to the
                // three direct calls.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 28)));
                    bool cmp3 = ctx->GetU64(4) == ctx->GetU64(0);
                    // Register 2 is set to 6 before the branch is taken, so the divisor below is 6
                    // whenever execution reaches the division.
                    ctx->SetS32(2, 6);
                    if (cmp3) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 260)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                    int num2 = ctx->GetS32(3);
                    int num = ctx->GetS32(2);
                    // This follows MIPS DIV rules instead of C#: a zero divisor gives LO of 1 or
                    // -1 and HI equal to the dividend, and int.MinValue / -1 yields LO
                    // 0xFFFFFFFF80000000 with no overflow exception. For example, 20 / 6 gives LO
                    // 3, HI 2, and -7 / 6 truncates to LO -1, HI -1.
                    if (num == 0)
                    {
                        ctx->LO = (ulong)(num2 < 0 ? 1L : -1L);
                        ctx->HI = (ulong)num2;
                    }
                    else if (num2 == int.MinValue && num == -1)
                    {
                        ctx->LO = 0xFFFFFFFF80000000UL;
                        ctx->HI = 0UL;
                    }
                    else
                    {
                        ctx->LO = (ulong)(num2 / num);
                        ctx->HI = (ulong)(num2 % num);
                    }
                    // The remainder, the word at offset 260 modulo 6, becomes the second argument.
                    // For example, 14 passes 2. The first argument is offset 196 of the pointer
                    // loaded from offset 28.
                    ctx->SetU64(5, ctx->HI);
                    // Register 31 is set to a continuation address before every call, the same
                    // pattern used for each call below.
                    ctx->SetU64(31, 0x0012F4C4UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 196));
                    sub_001249A0(ctx, ram);
                    bool cmp4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                    if (cmp4) break;
                }
                ctx->SetU64(31, 0x0012F4D4UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00145098(ctx, ram);
                ctx->SetU64(31, 0x0012F4DCUL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00130D10(ctx, ram);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(31, 0x0012F4E8UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00144B28(ctx, ram);
                // Re-reads the first word, since the three calls above may have changed what the
                // object points to.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 32)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 280)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 252)));
                    // Sets bit value 2 in the word at offset 280 while keeping the other bits, so
                    // 0x5 becomes 0x7. Register 16 receives the word at offset 252 plus 1.
                    ctx->SetU64(2, ctx->GetU64(2) | 2UL);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 280), ctx->GetU32(2));
                    ctx->SetS32(16, (int)(ctx->GetS32(3) + 1));
                }
                else
                {
                    // The word at offset 28 is passed on through register 5. The word at its
                    // offset 132 is a table: a signed halfword at +72 is added to the pointer
                    // passed in register 4, and the call target is read from +76.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 132)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0012F510UL);
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool cmp5 = ctx->GetU64(5) == ctx->GetU64(0);
                    // Register 16 is cleared before the branch, so a zero result from the indirect
                    // call leaves it at zero.
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cmp5)
                    {
                        // A second dispatch through the returned object's table, using the
                        // halfword at +96 and the target at +100.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 132)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100)));
                        uint target2 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0012F530UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                        bool cmp6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        // Because cmp6 is negated, this block runs only when the second indirect
                        // call returns zero. It then performs the same bit-2 update and
                        // offset-252-plus-one assignment as above.
                        if (!cmp6)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 280)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 252)));
                            ctx->SetU64(2, ctx->GetU64(2) | 2UL);
                            ctx->SetS32(16, (int)(ctx->GetS32(3) + 1));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 280), ctx->GetU32(2));
                        }
                    }
                }
                // The address of the word at offset 280 is kept in register 19. This lets register
                // 4 be restored after each sub_001249A0 call, since the callee may change it.
                ctx->SetS32(4, (int)(ctx->GetS32(18) + 280));
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 0x0012F570UL);
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                sub_001249A0(ctx, ram);
                bool cmp7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!cmp7)
                {
                    // Runs only when the (offset 280, 1) check returns zero. It makes an indirect
                    // call on the object at offset 24, passing register 16, object+212 and
                    // object+240 in registers 5–7.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
                    bool cmp8 = ctx->GetU64(8) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!cmp8)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8)));
                        ctx->SetS32(6, (int)(ctx->GetS32(18) + 212));
                        ctx->SetS32(7, (int)(ctx->GetS32(18) + 240));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 64)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 68)));
                        uint target3 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0012F5A4UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
                // Register 4 still holds the offset-280 address here, from register 19, either by
                // the copy above or by the reload after the indirect call.
                ctx->SetU64(31, 0x0012F5B0UL);
                ctx->SetS32(5, 5);
                sub_001249A0(ctx, ram);
                bool cmp9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 16 now holds a constant base, no longer the earlier count. Words at
                // base+1664 feed the two calls below.
                ctx->SetS32(16, 4849664);
                if (!cmp9)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664)));
                    ctx->SetU64(31, 0x0012F5C8UL);
                    // The field at offset 36 is held in register 17 across the first two calls and
                    // then becomes the fourth argument of sub_004629A8.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
                    sub_004111B8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1664)));
                    ctx->SetU64(31, 0x0012F5D4UL);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00411190(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 0x0012F5E8UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004629A8(ctx, ram);
                    // Register 5 receives register 0's bits, so the float result in F0 is compared
                    // against zero. A zero result skips the whole calculation.
                    ctx->SetFpuBits(5, ctx->GetU32(0));
                    ctx->SetFpuBits(4, ctx->GetFpuBits(0));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[5]);
                    bool cop1Condition = ctx->Cop1Condition;
                    ctx->SetS32(2, 4849664);
                    if (!cop1Condition)
                    {
                        ctx->SetS32(1, 1110704128);
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        // Adding 4294966724 and truncating to uint wraps around. For example, a
                        // base of 0x10000 addresses 0x10000 - 572.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724)));
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[4]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 244)));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                        ctx->SetS32(1, 1113915392);
                        // The low 16 bits are ORed into a value whose upper bits were set by the
                        // previous line, building a 32-bit float pattern.
                        ctx->SetU64(1, ctx->GetU64(1) | 12000UL);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->SetS32(1, 1135869952);
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                        // Computes F4 = 2·result·(loaded value·constant) + (field 244·constant)
                        // before the range check.
                        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                        // Only a single correction is made: a value above F3 loses F3 once, and a
                        // value below zero gains F3 once. For a period P, P+10 becomes 10, but
                        // 2P+10 stays above P.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[4]);
                        cop1Condition = ctx->Cop1Condition;
                        if (cop1Condition)
                        {
                            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
                        }
                        else
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[5]);
                            cop1Condition = ctx->Cop1Condition;
                            if (cop1Condition)
                            {
                                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[3]);
                            }
                        }
                        ctx->SetS32(1, 1015939072);
                        ctx->SetU64(1, ctx->GetU64(1) | 64054UL);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                        // The corrected value, scaled by one more constant, replaces the float at
                        // offset 244.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 244), ctx->GetFpuBits(0));
                    }
                }
                ctx->SetU64(31, 0x0012F680UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00144EB8(ctx, ram);
                // A nonzero result from sub_00144EB8 ends the routine without the final call.
                bool cmp10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                if (cmp10) break;
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0012F694UL);
                ctx->SetS32(5, 2);
                sub_001249A0(ctx, ram);
                // Every branch here ends by loading the word at offset 292 into register 2. Which
                // extra calls run first depends on the (offset 280, 2) check and on sub_003F3B20
                // called with object+12 and 131072.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 292)));
                }
                else
                {
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + 12));
                    ctx->SetU64(31, 0x0012F6A8UL);
                    ctx->SetS32(5, 131072);
                    sub_003F3B20(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 292)));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0012F6B8UL);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00130590(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 292)));
                    }
                }
                // A nonzero word at offset 292 skips the final call.
                bool cmp11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                if (cmp11) break;
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(4, (int)(ctx->GetS32(18) + 12));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // The same float pattern is written to three consecutive words at the stack top.
                // Register 7 passes their address, so the callee receives a pointer to the three
                // values along with object+12 and two zero arguments.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x0012F6ECUL);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
                sub_003EDC78(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            }
            while (false);
        }
        else
        {
            // With a zero first word, only register 16 needs reloading, since nothing else was
            // changed.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        }
        // Restores use the same offsets as the saves at the top. Register 16 is reloaded on each
        // path, so it is not repeated here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Register 31 has just been reloaded from the frame, so the value passed is the caller's
        // own continuation address, not one set for a call inside this routine.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
