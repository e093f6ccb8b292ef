/*
 * Two routines that run against an emulated CPU register file (`ctx`) and emulated memory (`ram`).
 * Arguments are passed in registers 4 to 7, results come back in register 2, register 29 is the
 * stack pointer and register 31 holds the return address. Each routine saves the callee-saved
 * registers it uses into a stack frame, runs its branches, restores them from the same offsets and
 * passes register 31 to `RuntimeDispatcher.OnReturn`. `sub_0033C7A8` checks the first word of a
 * structure and then runs a chain of calls, stopping at the first status that is not 1.
 * `sub_0033C948` updates six adjacent global words: a float, an integer and their previous values
 * and deltas, either from an indirect call or by adding a stored float step.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a structure pointer in register 4 and a flag-like value in register 5, and returns a
    /// status in register 2: either the status of the first stage that did not return 1, or zero
    /// from `sub_0032C878`, or the result of the last stage run.
    /// </summary>
    public static unsafe void sub_0033C7A8(CpuContext* ctx, byte* ram)
    {
        // When `CheckEntry` returns true, the body is skipped before any frame is built, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0033C7A8u, ctx, ram)) return;

        // The 0x70-byte frame holds six 128-bit slots at 0x10 to 0x60 for registers 16 to 21 and a
        // 64-bit slot at 0 for register 31. The restore block at the end uses the same offsets, so
        // the two must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -0x70);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(17));
        // Register 16 holds 1 as the success value compared at the status check below. Register 17
        // holds 1 as the default status kept when the validation call returns -7.
        ctx->SetS32(16, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(18));
        ctx->SetS32(17, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(19));
        // Adding register 0, which reads as zero under MIPS conventions, makes these plain copies.
        // Register 18 keeps the structure pointer across every call, and register 19 starts as 1.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // If the first word equals 0x1BC, the XOR gives zero and register 19 is cleared. From here
        // on, a zero register 19 means "header 0x1BC", which skips the validation call now and the
        // `sub_00252608` stage later.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(2, ctx->GetU64(3) ^ 0x1BCul);
        if (ctx->GetU64(2) == 0ul) { ctx->SetU64(19, ctx->GetU64(0)); }
        bool branch_cond0 = ctx->GetU64(19) == ctx->GetU64(0);
        // Register 20 keeps the second argument only until the `runCheck` decision. It is reused
        // as a base address later.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        bool skipBody = false;
        if (!branch_cond0)
        {
            // A first word of 2 also skips validation. Any other word except 0x1BC calls
            // `sub_004232E8` with two computed addresses in registers 4 and 5 and the structure
            // pointer in register 6.
            ctx->SetU64(2, ctx->GetU64(3) ^ 0x2ul);
            bool branch_cond1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (!branch_cond1)
            {
                ctx->SetS32(5, 5111808);
                ctx->SetS32(4, ctx->GetS32(4) + 0x5EA8);
                ctx->SetS32(5, ctx->GetS32(5) + -0x5F40);
                ctx->SetU64(31, 0x0033C80Cu);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_004232E8(ctx, ram);
                // Trace: a result of -7 makes the XOR zero, so register 17 stays 1 and the body
                // runs. A result of 1 also continues. A result of 5 sets register 17 to 5, which
                // is not 1, so `skipBody` is set and 5 is returned.
                ctx->SetS32(3, -7);
                ctx->SetU64(4, ctx->GetU64(2) ^ ctx->GetU64(3));
                if (ctx->GetU64(4) != 0ul) { ctx->SetU64(17, ctx->GetU64(2)); }
                bool branch_cond2 = !(ctx->GetU64(17) == ctx->GetU64(16));
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                skipBody = branch_cond2;
            }
        }
        if (!skipBody)
        {
            // Register 16 is set to 4784128 before `sub_0033C1A8` and is read again after it as a
            // base for offset 0x24B8. This relies on the callee preserving register 16.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0033C82Cu);
            ctx->SetS32(16, 4784128);
            sub_0033C1A8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, 4784128);
            ctx->SetS32(2, 5308416);
            // Adding 4294944428u to a 32-bit address wraps modulo 2^32, so it works as a negative
            // offset from 5308416. The same holds for every large offset in this document.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24C0u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            ctx->SetU64(31, 0x0033C848u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24B8u));
            sub_00204220(ctx, ram);
            ctx->SetS32(3, 5308416);
            // If the word at 5308416+0x4C70 is nonzero, `sub_0032C878` is always called. If it is
            // zero, the call happens only when the second argument was nonzero; otherwise control
            // goes straight to `sub_0020CC00`, with register 4 loaded at the next line.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4C70u));
            bool runCheck = true;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                bool branch_cond3 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24B8u));
                if (branch_cond3)
                {
                    runCheck = false;
                }
            }
            bool proceed = true;
            if (runCheck)
            {
                ctx->SetU64(31, 0x0033C868u);
                sub_0032C878(ctx, ram);
                // A zero result from `sub_0032C878` ends the routine with result zero. Register 4
                // is reloaded either way so that it is ready for `sub_0020CC00`.
                bool branch_cond4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x24B8u));
                if (!branch_cond4)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    proceed = false;
                }
            }
            if (proceed)
            {
                ctx->SetU64(31, 0x0033C880u);
                // Register 21 holds 1 as the success value for the checks after `sub_0020CC00` and
                // `sub_00252608`. Any other result from `sub_0020CC00` is returned unchanged.
                ctx->SetS32(21, 1);
                sub_0020CC00(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool branch_cond5 = !(ctx->GetU64(17) == ctx->GetU64(21));
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!branch_cond5)
                {
                    ctx->SetS32(2, 5308416);
                    ctx->SetU64(31, 0x0033C898u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4F28u));
                    // The `sub_00339898` result stays in register 16 and becomes the working
                    // status. If it is not 1, `sub_004232E8` runs again with the same arguments as
                    // the first check, but its own result is discarded.
                    sub_00339898(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool branch_cond6 = ctx->GetU64(16) == ctx->GetU64(17);
                    ctx->SetS32(5, 5111808);
                    if (!branch_cond6)
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetS32(4, ctx->GetS32(4) + 0x5EA8);
                        ctx->SetS32(5, ctx->GetS32(5) + -0x5F40);
                        ctx->SetU64(31, 0x0033C8B8u);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_004232E8(ctx, ram);
                    }
                    ctx->SetS32(2, 4849664);
                    // Register 20 is safe to reuse here because the second argument was last read
                    // at the `runCheck` decision.
                    ctx->SetS32(20, 4784128);
                    // The call target is found through a table. The first word of the object at
                    // 4849664+0x3F20 points to it; a sign-extended 16-bit adjustment at +0x30 is
                    // added to the object pointer to form register 4, and the code address at
                    // +0x34 is called.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x3F20u));
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x2654u));
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x30u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x34u));
                    uint target0_2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0033C8E4u);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target0_2, ctx, ram);
                    // When the first word was 0x1BC, the `sub_00339898` status is returned without
                    // the `sub_00252608` stage.
                    bool branch_cond7 = ctx->GetU64(19) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!branch_cond7)
                    {
                        ctx->SetU64(31, 0x0033C8F4u);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // Only a result of 1 from `sub_00252608` leads to `sub_004252D0`, which
                        // receives the structure pointer in register 5, 2 in register 6 and the
                        // word at 4784128+0x2654 in register 7. Its result becomes the return
                        // value.
                        sub_00252608(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        bool branch_cond8 = !(ctx->GetU64(17) == ctx->GetU64(21));
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!branch_cond8)
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x2654u));
                            ctx->SetS32(4, 5832704);
                            ctx->SetS32(4, ctx->GetS32(4) + 0x5EA8);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0033C918u);
                            ctx->SetS32(6, 2);
                            sub_004252D0(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                    }
                }
            }
        }
        // Registers are restored from the slots written in the prologue, then the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x70);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a float step from a global. If it is zero, the routine refreshes the six globals from
    /// an indirect call and may resynchronise them through `sub_003582F0`. If it is nonzero, it
    /// advances them by that step.
    /// </summary>
    public static unsafe void sub_0033C948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033C948u, ctx, ram)) return;

        // The 0xA0-byte frame saves FPU registers 21 and 20 as 32-bit words at 0x98 and 0x90
        // before either is overwritten, plus registers 16 to 23 and register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -0xA0);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x98u, ctx->GetFpuBits(21));
        // f21 takes its bits from register 0, giving a float zero. That zero is the baseline for
        // the equality test and the negative-delta test.
        ctx->SetFpuBits(21, ctx->GetU32(0));
        // A float of exactly zero at this global selects the call path. Any other value takes the
        // `else` branch, which uses it as the step.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946312u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool branch_cond0 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetFpuBits(20));
        if (!(branch_cond0))
        {
            // Registers 16, 17, 18, 19, 22 and 23 all get base 5439488. Their different wrapping
            // offsets address six words: the current float (17), the previous float (16), the
            // current integer (19), the previous integer (18), the integer delta (22) and the
            // float delta (23).
            ctx->SetS32(21, 4849664);
            ctx->SetS32(17, 5439488);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x678u));
            ctx->SetS32(19, 5439488);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294939828u));
            ctx->SetS32(20, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(16, 5439488);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294939840u));
            ctx->SetS32(18, 5439488);
            // The object pointer is the word at 4849664+0x678. The signed halfword at +0x28 of its
            // table adjusts register 4, and the word at +0x2C is the call target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x28u));
            ctx->SetS32(23, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2Cu));
            ctx->SetS32(22, 5439488);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294946316u));
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // The current float and current integer are copied into their previous slots before
            // the call, so the deltas computed afterwards measure the change since the last
            // update.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294939832u, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1148846080);
            // f20 holds a scale constant across both indirect calls, relying on the callees
            // preserving it.
            ctx->SetFpuBits(20, ctx->GetU32(1));
            uint target0_3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0033C9E0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294939844u, ctx->GetU32(7));
            RuntimeDispatcher.CallIndirect(target0_3, ctx, ram);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294939832u));
            // f0 after the call is the new float. Its product with f20 goes through `CvtWS` to
            // become the new integer, and the integer delta is the new integer minus the previous
            // one. Example: previous 10 and converted 13 store a delta of 3.
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294939828u, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294939844u));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
            ctx->SetS32(3, (int)ctx->GetFpuBits(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294939824u, ctx->GetFpuBits(1));
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294939840u, ctx->GetU32(3));
            bool branch_cond1 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294939836u, ctx->GetU32(2));
            bool leaveEarly = false;
            // `leaveEarly` is set when the float delta is neither above the constant in f3 nor
            // below zero. A larger or negative delta falls through to resynchronise.
            if (!(branch_cond1))
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[21]);
                if (!ctx->Cop1Condition)
                {
                    leaveEarly = true;
                }
            }
            if (!leaveEarly)
            {
                // Resynchronisation calls the same table entry again. f12, the scaled result, is
                // set just before `sub_003582F0`. Both float slots get the new value, both integer
                // slots get the `sub_003582F0` result, the integer delta is zeroed, and the float
                // delta becomes the difference of the two reloaded floats.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x678u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294946316u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x28u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x2Cu));
                uint target1_3 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0033CA48u);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target1_3, ctx, ram);
                ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294939828u, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x0033CA58u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294939832u, ctx->GetFpuBits(0));
                sub_003582F0(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294939828u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294939832u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294939844u, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294939840u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294939836u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294939824u, ctx->GetFpuBits(0));
            }
        }
        else
        {
            // The step in f2 is added to the current float and stored as the float delta. The old
            // current integer moves into the previous slot, the new integer is the converted
            // product of the float with the constant in f1, and their difference is stored. The
            // previous float slot is not touched here.
            ctx->SetS32(5, 5439488);
            ctx->SetS32(1, 1114636288);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294939828u));
            ctx->SetS32(6, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294939840u));
            ctx->SetS32(4, 5439488);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->SetS32(2, 5439488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294939844u, ctx->GetU32(3));
            ctx->SetS32(7, 5439488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294939824u, ctx->GetFpuBits(2));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294939828u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294939840u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294939836u, ctx->GetU32(3));
        }
        // The restore mirrors the prologue offsets, including f21 at 0x98 and f20 at 0x90.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetS32(29, ctx->GetS32(29) + 0xA0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
