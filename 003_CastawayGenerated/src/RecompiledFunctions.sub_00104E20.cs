/*
 * Runs a per-object state update, then steps an index through an array of 8-byte entries while a
 * float stays positive. It uses MIPS register conventions on a CpuContext: register 29 is the
 * stack pointer, register 31 the return address, and register 0 reads as zero, so adding it is a
 * plain move. The object pointer arrives in register 4, two output pointers arrive in registers 5
 * and 6, and the float arrives in FPU register 12. The state word at +0x1B4 is written at most
 * once per call, with 6, 7 or 5, based on bit 1 of +0x6AC and float thresholds read at fixed RAM
 * addresses. The loop calls sub_00106860, sub_0011E410 and sub_0011E318, and the result in
 * register 2 tells whether the index at +0xA0 reached the last entry.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00104E20(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the function returns at once, before any
        // register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x00104E20u, ctx, ram)) return;
        // Opens a 0x80-byte frame. The saves below fill it: vector registers 16 to 20 at +0x20 to
        // +0x60, register 31 at +0x10, FPU register 20 at +0x70 and the float argument at +0.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF80u))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000060u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000050u), ctx->GetVec(17));
        // Register 16 keeps the object pointer for the whole function, registers 19 and 18 keep
        // the pointers passed in registers 5 and 6, and register 20 is cleared so that 0 is the
        // default result.
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000040u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000030u), ctx->GetVec(19));
        ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000020u), ctx->GetVec(20));
        ctx->SetU64(19, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000010u), ctx->GetU64(31));
        ctx->SetU64(20, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000070u), ctx->GetFpuBits(20));
        // The word at +0x98 points at a start and an end address. Their difference, shifted right
        // by 3, gives the entry count in register 17; for example, a start of 0x1000 and an end of
        // 0x1040 give 64 >> 3 = 8.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x00000098u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000006ACu))));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 0x00000004u))));
        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(3) & 0x0000000000000002ul)));
        // The float argument is kept at sp+0 because sub_00106860 receives sp as a pointer to it,
        // and the loop rereads it after each call.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000000u), ctx->GetFpuBits(12));
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(5))));
        bool branchCond0 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(17, unchecked((int)(ctx->GetS32(2) >> 3)));
        bool counterLoaded = false;
        // The state update runs only when bit 1 of the word at +0x6AC is set; otherwise control
        // goes straight to the counter check.
        if (!branchCond0)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001A8u)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001B0u)));
            // 0x40000000 is the IEEE-754 single-precision bit pattern of 2.0, moved into FPU
            // register 2 through an integer register.
            ctx->SetS32(1, unchecked((int)0x40000000u));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // When the product of the floats at +0x1A8 and +0x1B0 is at least 2.0, state 6 is
            // stored whatever the current state is.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
            bool branchCond1 = ctx->Cop1Condition;
            ctx->SetS32(2, unchecked((int)0x00000006u));
            bool storeState = true;
            if (!branchCond1)
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001B4u))));
                ctx->SetS32(2, unchecked((int)0x00000005u));
                bool branchCond2 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, unchecked((int)0x00000006u));
                bool stateChosen = false;
                // State 5: sub_003F3790 is called with register 4 set to [+0x94] + 0x39C and
                // register 5 set to 0x20000. FPU register 0, as left by the call, is compared with
                // the float at 0x4A78E8, and a larger value stores state 6.
                if (!branchCond2)
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x00000094u))));
                    ctx->SetS32(5, unchecked((int)0x00020000u));
                    // Register 31 is loaded with the return address the callee will use, just as
                    // this function hands its own register 31 to RuntimeDispatcher.OnReturn.
                    ctx->SetU64(31, unchecked((ulong)0x00104EB8ul));
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)0x0000039Cu))));
                    sub_003F3790(ctx, ram);
                    ctx->SetS32(2, unchecked((int)0x004A0000u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 0x000078E8u)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool branchCond3 = ctx->Cop1Condition;
                    ctx->SetS32(2, unchecked((int)0x00000006u));
                    if (branchCond3)
                    {
                        stateChosen = true;
                    }
                    else
                    {
                        // Rereads the state for the checks below. Unless the call wrote it, the
                        // state still holds 5, which matches neither 6 nor 7, so no second
                        // transition happens.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001B4u))));
                    }
                }
                if (!stateChosen)
                {
                    // State 6: the same call is made, and a result above the float at 0x4A78EC
                    // stores state 7.
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001B4u))));
                    }
                    else
                    {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x00000094u))));
                        ctx->SetS32(5, unchecked((int)0x00020000u));
                        ctx->SetU64(31, unchecked((ulong)0x00104EECul));
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)0x0000039Cu))));
                        sub_003F3790(ctx, ram);
                        ctx->SetS32(2, unchecked((int)0x004A0000u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 0x000078ECu)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        bool branchCond4 = ctx->Cop1Condition;
                        ctx->SetS32(2, unchecked((int)0x00000007u));
                        if (branchCond4)
                        {
                            stateChosen = true;
                        }
                        else
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001B4u))));
                        }
                    }
                }
                if (!stateChosen)
                {
                    ctx->SetS32(2, unchecked((int)0x00000007u));
                    // Any state other than 7 leaves +0x1B4 untouched and loads the counter at
                    // +0xA0 here, which counterLoaded keeps from being reloaded below.
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000000A0u))));
                        counterLoaded = true;
                        storeState = false;
                    }
                    else
                    {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x00000094u))));
                        ctx->SetS32(5, unchecked((int)0x00020000u));
                        ctx->SetU64(31, unchecked((ulong)0x00104F24ul));
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + unchecked((int)0x0000039Cu))));
                        sub_003F3790(ctx, ram);
                        ctx->SetS32(2, unchecked((int)0x004A0000u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 0x000078E8u)));
                        // State 7 is set back to 5 when the call's result is at most the float at
                        // 0x4A78E8; otherwise nothing is stored.
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                        bool branchCond5 = !ctx->Cop1Condition;
                        ctx->SetS32(2, unchecked((int)0x00000005u));
                        if (branchCond5)
                        {
                            storeState = false;
                        }
                    }
                }
            }
            if (storeState)
            {
                // Register 2 holds the chosen state, 6, 7 or 5, at this point.
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001B4u), ctx->GetU32(2));
            }
        }
        if (!counterLoaded)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000000A0u))));
        }
        // A counter of 0 at +0xA0 is raised to 1, so the index never starts at 0.
        bool branchCond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)0x00000001u));
        if (!branchCond6)
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000000A0u), ctx->GetU32(2));
        }
        // FPU register 1 becomes +0.0 from register 0. Register 17 becomes count - 1, the last
        // index, so with 8 entries stepping stops at index 7.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + unchecked((int)0xFFFFFFFFu))));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000000u)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool branchCond7 = !ctx->Cop1Condition;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000000A0u))));
        bool countExhausted = false;
        // The loop needs the saved float to be greater than 0 and the counter to be below count -
        // 1. A counter already at or past that point goes straight to the exhausted result; a
        // float that is not positive skips the loop but still gets the index check below.
        if (!branchCond7)
        {
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(4) < ctx->GetS64(17)) ? 1 : 0)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                countExhausted = true;
            }
            else
            {
                bool loopCond8 = true;
                while (loopCond8)
                {
                    // sub_00106860 is called with the object and a pointer to the saved float only
                    // when the word at +0x234 is below the current index.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x00000234u))));
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(4)) ? 1 : 0)));
                    bool branchCond9 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 4 is reset to the object pointer, which is the first argument for
                    // each call below.
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    if (!branchCond9)
                    {
                        ctx->SetU64(31, unchecked((ulong)0x00104F98ul));
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                        sub_00106860(ctx, ram);
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000000u)));
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    bool branchCond10 = !ctx->Cop1Condition;
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                    // While the float is positive, the counter advances by one before sub_0011E410
                    // runs. Its result in FPU register 0 is stored through the register-19 pointer
                    // and passed in FPU register 12 to sub_0011E318, whose result is stored
                    // through the register-18 pointer.
                    if (!branchCond10)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000000A0u))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)0x00000001u))));
                        ctx->SetU64(31, unchecked((ulong)0x00104FC4ul));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000000A0u), ctx->GetU32(2));
                        sub_0011E410(ctx, ram);
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                        ctx->SetU64(31, unchecked((ulong)0x00104FD4ul));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(19)), ctx->GetFpuBits(0));
                        sub_0011E318(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(18)), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000000u)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    }
                    // The loop exits once the reread float is not positive, or once the counter
                    // reaches count - 1. FPU register 20 holds 0.0 for these tests, which is why
                    // it was saved on entry.
                    bool branchCond11 = !ctx->Cop1Condition;
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000000A0u))));
                    if (branchCond11)
                    {
                        break;
                    }
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(3) < ctx->GetS64(17)) ? 1 : 0)));
                    loopCond8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                }
            }
        }
        // Below the last index, the latest value at the register-18 pointer is copied to +0x1BC
        // and register 20 stays 0. Reaching the last index clears +0x1BC and sets register 20 to
        // 1.
        if (!countExhausted)
        {
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(3) < ctx->GetS64(17)) ? 1 : 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(18) + 0x00000000u)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001BCu), ctx->GetFpuBits(0));
            }
            else
            {
                countExhausted = true;
            }
        }
        if (countExhausted)
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 0x000001BCu), ctx->GetU32(0));
            ctx->SetS32(20, unchecked((int)0x00000001u));
        }
        // The result in register 2 is 1 when the index reached count - 1, and 0 otherwise.
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
        // Restores the saved registers from the same frame offsets used on entry, then pops the
        // 0x80 bytes before handing register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000060u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000050u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000040u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000030u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000020u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000010u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0x00000070u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0x00000080u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
