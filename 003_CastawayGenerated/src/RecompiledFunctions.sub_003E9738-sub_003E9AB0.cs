/*
 * Guest routines that drive a small state machine kept in an object reached through register 4.
 * The word at +12 holds a state code (1, 2, 4 or 8), the float at +8 accumulates values passed in
 * F12, and the word at +16 points to a table of handler entries, each a signed 16-bit adjustment
 * to the object pointer followed by a 32-bit call target. sub_003E9798 picks state 2 or 8 and
 * notifies the handler at table +32/+36; sub_003E97F8 adds to the float, runs per-state handlers,
 * then calls sub_003E98B8, which moves state 2 to 4 and state 8 to 1 when a check handler returns
 * nonzero. sub_003E9978 and sub_003E9A58 fill and copy result fields at +32..+55, and the small
 * predicates test the state or compare a float field with F12. Each routine first offers its guest
 * address to RuntimeDispatcher.CheckEntry and ends by handing register 31 to OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores 5242112 (5242880 - 768) into the word at register 4 + 16. Only when bit 0 of register
    /// 5 is set does it then call sub_003C0480, and that call receives register 5 reduced to that
    /// bit.
    /// </summary>
    public static unsafe void sub_003E9738(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is pushed and
        // OnReturn is not reached here.
        if (RuntimeDispatcher.CheckEntry(0x003E9738u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        // Register 31 is saved before the conditional call overwrites it, and is reloaded at the
        // end for OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -768);
        // Only bit 0 of register 5 decides the call; the masked value, 0 or 1, is also what
        // sub_003C0480 finds in register 5.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool delaySlot_taken = ctx->GetU64(5) == ctx->GetU64(0);
        // The store is made whether or not the call follows.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 16U, ctx->GetU32(2));
        if (!delaySlot_taken)
        {
            // Register 31 gets the guest address 4101980 (0x3E975C, 0x24 past this routine's
            // entry), which the callee hands to its own OnReturn.
            ctx->SetU64(31, 4101980UL);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_003E9738, differing only in the return address given to sub_003C0480.
    /// </summary>
    public static unsafe void sub_003E9768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E9768u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -768);
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool delaySlot_taken = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 16U, ctx->GetU32(2));
        if (!delaySlot_taken)
        {
            ctx->SetU64(31, 4102028UL);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the state word at object +12 to 2 when register 5 is nonzero, or to 8 when it is zero.
    /// It then calls the table handler at +32/+36 with the new state in register 5 and clears the
    /// float at +8. When register 5 is zero and the state is already 1, nothing changes.
    /// </summary>
    public static unsafe void sub_003E9798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E9798u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 16 is saved as a full 128-bit value because it keeps the object pointer across
        // the indirect call.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The incoming register 5 moves to register 4, where it later selects between state 2 and
        // state 8.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        bool delaySlot_taken = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        bool skipCall = false;
        // Only a zero register 5 consults the current state. For example, state 1 with register 5
        // = 0 leaves everything as it was, while state 4 with register 5 = 0 becomes 8.
        if (!delaySlot_taken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12U));
            ctx->SetS32(2, 1);
            if (ctx->GetU64(3) == ctx->GetU64(2))
                skipCall = true;
        }
        if (!skipCall)
        {
            ctx->SetS32(2, 2);
            ctx->SetS32(5, 8);
            // Example: register 5 = 3 on entry gives state 2, and 0 gives state 8.
            if (ctx->GetU64(4) != 0UL)
                ctx->SetU64(5, ctx->GetU64(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16U));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12U, ctx->GetU32(5));
            // The handler entry is a signed 16-bit adjustment at table +32 and a call target at
            // +36; the adjustment is added to the object pointer to form register 4 for the call.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 32U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 36U));
            uint callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4102116UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            // The float word at +8 is cleared after the handler returns, so the sum built by
            // sub_003E97F8 starts again from 0.0 in the new state.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8U, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds F12 to the float at object +8. It calls the handler at table +16/+20 while the state is
    /// 2 or 8, then the handler at table +24/+28 while the state is not 1, then lets sub_003E98B8
    /// apply transitions. Registers 16 and 17 hold the object pointer and the incoming register 5
    /// across all of these calls.
    /// </summary>
    public static unsafe void sub_003E97F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E97F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8U));
        // Example: +8 holding 0.5 with F12 = 0.25 leaves 0.75 stored back.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        ctx->SetU64(31, 4102176UL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 8U, ctx->GetFpuBits(0));
        sub_003E9880(ctx, ram);
        // sub_003E9880 returned 1 for state 2 or 8 and 0 otherwise.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16U));
            // F12 is reloaded with the updated sum, so the handler receives the running total
            // rather than the increment.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 16U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20U));
            uint callTarget = ctx->GetU32(3);
            ctx->SetU64(31, 4102208UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        }
        ctx->SetU64(31, 4102216UL);
        // sub_003E9880 leaves its 0/1 result in register 4, and the handler call put an adjusted
        // pointer there, so the object is taken again from register 16.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E98A8(ctx, ram);
        // The state is read again after the first handler, so a handler that sets state 1
        // suppresses the second one.
        bool delaySlot_taken = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is restored from register 17 before the branch, giving the second handler the
        // caller's original register 5.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        if (!delaySlot_taken)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 24U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 28U));
            uint callTarget = ctx->GetU32(3);
            ctx->SetU64(31, 4102244UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        }
        ctx->SetU64(31, 4102252UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_003E98B8 runs after both handlers, whatever they returned.
        sub_003E98B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the state word at register 4 + 12 is 2 or 8, else 0, and leaves
    /// register 4 holding the same result. Example: state 8 fails the test against 2, then matches
    /// 8 and gives 1; state 4 gives 0.
    /// </summary>
    public static unsafe void sub_003E9880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E9880u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 12U));
        ctx->SetS32(2, 2);
        bool delaySlot_taken = ctx->GetU64(3) == ctx->GetU64(2);
        // Register 4 is cleared before the tests because it becomes the result; register 0 always
        // reads as zero.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool setOne = delaySlot_taken;
        if (!delaySlot_taken)
        {
            ctx->SetS32(2, 8);
            setOne = ctx->GetU64(3) == ctx->GetU64(2);
        }
        if (setOne)
            ctx->SetS32(4, 1);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 when the state word at register 4 + 12 is anything but 1. XOR with 1 turns state 1
    /// into 0, and the unsigned test 0 &lt; value turns any other result into 1. Example: state 2
    /// gives 3 and then 1; state 1 gives 0 and then 0.
    /// </summary>
    public static unsafe void sub_003E98A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E98A8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 12U));
        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Applies the transitions out of states 2 and 8. In state 2 it calls the check handler at
    /// table +40/+44 with F12 set to the float at +8; a nonzero result sets state 4 and calls the
    /// +32/+36 handler with 4 in register 5. State 8 works the same way with the check at +48/+52
    /// and target state 1. Other states return without calls.
    /// </summary>
    public static unsafe void sub_003E98B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E98B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 2);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12U));
        bool done = false;
        // For a state other than 2, the state is reloaded into register 3 for the test against 8.
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12U));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16U));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 40U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 44U));
            uint callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4102384UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            // The check's result is tested before register 2 is reused for the new state value 4.
            bool delaySlot_taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4);
            if (!delaySlot_taken)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16U));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12U, ctx->GetU32(2));
                ctx->SetS32(5, 4);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 32U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 36U));
                uint stateTarget = ctx->GetU32(2);
                ctx->SetU64(31, 4102420UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(stateTarget, ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
                // After a move to state 4 the state-8 test is skipped, so one call moves at most
                // one step along that path.
                done = true;
            }
            else
            {
                // A zero check result rereads the state, so if the check handler itself left state
                // 8, the state-8 test below still runs in this same call.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12U));
            }
        }
        if (!done)
        {
            ctx->SetS32(2, 8);
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                // Neither 2 nor 8 (for example 1 or 4): only register 16 is restored.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16U));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8U));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 48U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 52U));
                uint callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 4102468UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                bool delaySlot_taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!delaySlot_taken)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 16U));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 12U, ctx->GetU32(2));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 32U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 36U));
                    uint stateTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 4102504UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(stateTarget, ctx, ram);
                }
                // Register 16 is restored whether or not the state-8 check succeeded.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16U));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the result fields at object +32, +36 and +40 from two calls to sub_003EA018. Each call
    /// gets F12 = 0.0, F14 = the incoming F12, register 4 pointing at object +44 or +48, and a
    /// pointer in register 5. State 2 uses F13 from object +0 and pointers to object +20 and +24,
    /// and copies the word at +28 to +40. State 8 uses F13 from object +4 and pointers to two zero
    /// words in its own frame, and stores 0 at +40. Other states leave the object untouched.
    /// </summary>
    public static unsafe void sub_003E9978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E9978u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32U, ctx->GetVec(16));
        // F20 and F21 are saved on the frame because they carry 0.0 and the incoming F12 across
        // the calls, and they are restored before returning.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 56U, ctx->GetFpuBits(21));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 16U, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 48U, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 12U));
        bool delaySlot_taken = !(ctx->GetU64(3) == ctx->GetU64(2));
        // The incoming F12 is kept in F21 since F12 is rewritten with 0.0 for each call.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        if (!delaySlot_taken)
        {
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 44);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetS32(5, ctx->GetS32(16) + 20);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(31, 4102588UL);
            ctx->SetFpuBits(14, ctx->GetFpuBits(21));
            sub_003EA018(ctx, ram);
            // F13, F12 and F14 are set again for the second call rather than relied on after the
            // first.
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            // F0 from the first call lands at +32, and F0 from the second at +36.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 32U, ctx->GetFpuBits(0));
            ctx->SetFpuBits(14, ctx->GetFpuBits(21));
            ctx->SetS32(4, ctx->GetS32(16) + 48);
            ctx->SetU64(31, 4102616UL);
            ctx->SetS32(5, ctx->GetS32(16) + 24);
            sub_003EA018(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28U));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 36U, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 40U, ctx->GetU32(2));
        }
        else
        {
            ctx->SetS32(2, 8);
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetFpuBits(20, ctx->GetU32(0));
                // Register 5 points at the frame base, where a zero word is written before the
                // call.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4U));
                ctx->SetS32(4, ctx->GetS32(16) + 44);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(20));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(31, 4102676UL);
                ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                sub_003EA018(ctx, ram);
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4U));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 32U, ctx->GetFpuBits(0));
                ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 4U, ctx->GetFpuBits(20));
                ctx->SetS32(4, ctx->GetS32(16) + 48);
                ctx->SetU64(31, 4102708UL);
                // Register 29 | 4 addresses the zero word written at frame +4, given a frame base
                // with its low three bits clear.
                ctx->SetU64(5, ctx->GetU64(29) | 4UL);
                sub_003EA018(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 36U, ctx->GetFpuBits(0));
                // State 8 stores zero at +40, where state 2 copies the word at +28.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 40U, ctx->GetU32(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 16U));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 56U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 48U));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When register 5 is 2 or 8 (the same state codes sub_003E9798 passes in register 5), copies
    /// the 12 bytes at register 4 + 32..43 to register 4 + 44..55. These are the fields
    /// sub_003E9978 writes and the locations whose addresses it passes to sub_003EA018. Any other
    /// value returns at once.
    /// </summary>
    public static unsafe void sub_003E9A58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E9A58u, ctx, ram)) return;
        ctx->SetS32(2, 2);
        bool b = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 8);
        if (b || ctx->GetU64(5) == ctx->GetU64(2))
        {
            // The left/right load pair assembles the 8 bytes at +32..+39 into register 2 without
            // needing 8-byte alignment. The store pair writes them to +44..+51, which is 12 bytes
            // further on, so at most one of the two ranges can be 8-byte aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(int)(ctx->GetU32(4) + 39U));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(int)(ctx->GetU32(4) + 32U));
            // The remaining word at +40 is copied separately to +52.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 40U));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(int)(ctx->GetU32(4) + 51U));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(int)(ctx->GetU32(4) + 44U));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + 52U, ctx->GetU32(3));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the float at register 4 + 0 is less than or equal to F12, else
    /// 0. Example: a field of 2.0 with F12 = 1.5 gives 0, and with F12 = 2.0 gives 1.
    /// </summary>
    public static unsafe void sub_003E9A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E9A90u, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        bool b = ctx->Cop1Condition;
        // Register 2 is preset to 1 and cleared only when the comparison fails.
        ctx->SetS32(2, 1);
        if (!b)
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same comparison as sub_003E9A90 but on the float at register 4 + 4, the field sub_003E9978
    /// uses as F13 in state 8, while +0 serves state 2.
    /// </summary>
    public static unsafe void sub_003E9AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E9AB0u, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4U));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        bool b = ctx->Cop1Condition;
        ctx->SetS32(2, 1);
        if (!b)
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
