/*
 * Drains an accumulated amount from a field of an object reached through a chain of pointer loads,
 * in fixed-size steps, running a series of per-step routines each time, and reports the outcome in
 * register 2. It works through the register file in ctx and the memory in ram: arguments arrive in
 * register 4, the result leaves in register 2, and register 31 carries the return link. A state
 * check gates the whole routine, is repeated after every step, and is repeated again before the
 * final write-back: sub_003ACD28 must return 18 and sub_003ACE70 must then return zero. Registers
 * 16-23, 30 and 31 are saved to a 160-byte stack frame at entry and reloaded before control is
 * handed back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00361A50(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, the routine returns at once,
        // before touching the stack pointer or any saved register.
        if (RuntimeDispatcher.CheckEntry(0x361A50u, ctx, ram)) return;
        // Reserves a 160-byte frame below register 29. Offsets 16 to 144 hold 128-bit copies of
        // registers 16-23 and 30, and offset 0 holds register 31, so the restore code must use the
        // same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // The incoming register 4 value is kept in register 19 as the amount to add. Registers 17
        // and 23 start at zero, and register 22 keeps the base value loaded into register 2 just
        // above.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The large unsigned offset wraps around in 32-bit addition, so this read lands below the
        // base in register 2. The same base-and-offset pair is read again throughout to reload
        // that pointer.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
        // Each value put in register 31 before a call is the link the callee sees, and register 16
        // is copied into register 4 as the callee's argument.
        ctx->SetU64(31, 3545768);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACD28(ctx, ram);
        ctx->SetS32(3, 18);
        // sub_003ACE70 is consulted only when sub_003ACD28 returns 18. Register 17 becomes 1 when
        // that second result is zero; otherwise it stays zero and the routine returns 0.
        if (ctx->GetU64(2) == ctx->GetU64(3)) {
            ctx->SetU64(31, 3545788);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACE70(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) < 1 ? 1UL : 0UL);
        }
        var cond_385938 = !(ctx->GetU64(17) == ctx->GetU64(0));
        // This reload runs on both branches, so the else branch starts from a freshly read pointer
        // in register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940984u));
        if (!cond_385938) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            var returnOne = false;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            // The incoming amount is added to the value stored at offset 48, and the step size
            // comes from offset 36 of the object reached through offset 8. Example: amount 5,
            // stored 3 and step 4 give 8, which is not below 4, so the loop runs.
            ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(5));
            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(17) ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940984u));
            } else {
                ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(21, 5439488);
                // Register 23 is the constant 1, copied into register 20 when a step's state check
                // passes. Because the loop is entered only when at least one step fits, it also
                // becomes the final result on the normal exit.
                ctx->SetS32(23, 1);
                ctx->SetS32(30, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
                while (true) {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // Each pass removes one step from the running total and passes the step size
                    // in register 5 to sub_0037D030.
                    ctx->SetS32(19, ctx->GetS32(19) - ctx->GetS32(17));
                    ctx->SetU64(31, 3545896);
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0037D030(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
                    ctx->SetU64(31, 3545908);
                    ctx->SetS32(4, ctx->GetS32(4) + 40);
                    sub_00394C48(ctx, ram);
                    ctx->SetU64(31, 3545916);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
                    sub_0037D5A0(ctx, ram);
                    ctx->SetU64(31, 3545924);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
                    sub_003974E0(ctx, ram);
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 3545936);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940996u));
                    sub_003981F0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294940980u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    // The step size is added to the 32-bit word at base register 21 with the
                    // wrapped offset, so that word accumulates everything drained across passes.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294940980u, ctx->GetU32(2));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                    ctx->SetU64(31, 3545972);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACD28(ctx, ram);
                    ctx->SetS32(3, 18);
                    if (ctx->GetU64(2) == ctx->GetU64(3)) {
                        ctx->SetU64(31, 3545992);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACE70(ctx, ram);
                        // Register 20 stays zero, which makes the routine return 1 right away,
                        // unless the result above is 18 and sub_003ACE70 returns zero.
                        if (ctx->GetU64(2) == 0) {
                            ctx->SetU64(20, ctx->GetU64(23));
                        }
                    }
                    var cond_385964 = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294958956u));
                    // A failed check leaves with result 1 and skips writing back the remainder.
                    if (cond_385964) {
                        returnOne = true;
                        break;
                    }
                    var stopFlag = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(17) ? 1UL : 0UL);
                    // The loop ends when the word read through register 30 is nonzero or when the
                    // remainder drops below the step size. Continuing the example, 8 becomes 4 and
                    // then 0, and 0 being below 4 ends the loop.
                    if (stopFlag || !(ctx->GetU64(2) == ctx->GetU64(0))) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
                }
                if (!returnOne) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940984u));
                }
            }
            if (returnOne) {
                ctx->SetS32(2, 1);
            } else {
                // This repeats the initial state check, and the remainder is written back only if
                // the check passes again.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                ctx->SetU64(31, 3546048);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 18);
                if (ctx->GetU64(2) == ctx->GetU64(3)) {
                    ctx->SetU64(31, 3546068);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) < 1 ? 1UL : 0UL);
                }
                var isZero = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940984u));
                if (!isZero) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                    // Stores the leftover amount, 0 in the example, back at offset 48 of the
                    // object reached by the same chain of loads.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48u, ctx->GetU32(19));
                }
                // The result is register 23: 0 when the total was already below the step and the
                // loop never ran, and 1 after at least one step.
                ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
            }
        }
        // Restores the saved registers from the offsets used at entry, then releases the frame
        // before returning through the link in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
