/*
 * Implements a set of PS2 routines as C# methods that act on an emulated CPU context and RAM. They
 * follow the MIPS convention: arguments in registers 4 and 5, results in register 2, the stack
 * pointer in 29 and the return address in 31. Most methods read bit 0x10000 of Cop0 register 12
 * (the interrupt-enable flag, per the local names) and bracket their work with it. One clears that
 * bit in a spin loop; others call sub_004894F0 before and sub_00489540 after the work, but only
 * when the bit was set. Two 64-step loops scan Cop0 register 28 against 64-byte-aligned bounds
 * prepared by their wrappers, four thin wrappers pass one argument through to an inner routine,
 * and one routine advances a stored end value.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Advances the 32-bit word at 0x4A0000 + 21452 by the amount in register 4 and returns the
    /// word's previous value in register 2. If sub_00482540's return value is below the proposed
    /// new value, the word is left alone, 12 is written to the address sub_0047C2E0 returns, and
    /// the result is all-ones (-1). Example: stored 0x100000, request 0x20 and checker result
    /// 0x200000 give a stored 0x100020 and a return of 0x100000.
    /// </summary>
    public static unsafe void sub_00482BB0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped entirely; every
        // method here starts this way.
        if (RuntimeDispatcher.CheckEntry(0x00482BB0u, ctx, ram)) return;
        // Reserves a 64-byte frame and saves the return address and registers 16 to 18, which the
        // callee-saved convention requires to come back unchanged.
        ctx->SetS32(29, ctx->GetS32(29)+-64);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+32, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(16));
        // Register 17 keeps only bit 0x10000 of the status register, so every exit path knows
        // whether to set that bit again.
        ctx->SetS32(17, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 65536);
        ctx->SetU64(17, ctx->GetU64(17)&ctx->GetU64(2));
        bool interruptsEnabled = ctx->GetU64(17) != ctx->GetU64(0);
        // Register 18 holds 0x4A0000, the base to which offset 21452 is added to reach the stored
        // word.
        ctx->SetS32(18, 4849664);
        if (interruptsEnabled)
        {
            // Clears the bit and re-reads the status register until the bit reads back as zero, so
            // the read-modify-write of the stored word that follows runs with the bit off.
            do
            {
                ctx->Cop0[12] &= 4294901759u;
                ctx->SetS32(2, (int)ctx->Cop0[12]);
                ctx->SetS32(3, 65536);
                ctx->SetU64(2, ctx->GetU64(2)&ctx->GetU64(3));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // Register 16 becomes the proposed new value: the stored word plus the signed 32-bit
        // request in register 4, so a negative request lowers it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+21452));
        // Register 31 gets a fixed return address before each call so the callee's OnReturn has a
        // target.
        ctx->SetU64(31, 4729864ul);
        ctx->SetS32(16, ctx->GetS32(2)+ctx->GetS32(4));
        RecompiledFunctions.sub_00482540(ctx, ram);
        // Unsigned compare of sub_00482540's return value against the proposed value; a result
        // below it takes the failure branch.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(16) ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) != ctx->GetU64(0);
        // Reloads the stored word because register 2 was reused for the comparison; on the success
        // path this is the value returned.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+21452));
        if (outOfRange)
        {
            ctx->SetU64(31, 4729884ul);
            RecompiledFunctions.sub_0047C2E0(ctx, ram);
            ctx->SetS32(3, 12);
            bool restoreInterrupts = ctx->GetU64(17) != ctx->GetU64(0);
            // The store goes to the address returned by sub_0047C2E0 in register 2, not to the
            // stored word.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+0, ctx->GetU32(3));
            if (restoreInterrupts)
            {
                // The bit is set again only when it was set on entry, so a caller that ran with it
                // clear keeps it clear.
                ctx->Cop0[12] |= 65536u;
            }
            // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR with 0xFFFF makes all 64 bits one,
            // the failure return.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2)|65535ul);
        }
        else
        {
            bool restoreInterrupts = ctx->GetU64(17) != ctx->GetU64(0);
            // Commits the proposed value only on the success path, before the bit is restored.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18)+21452, ctx->GetU32(16));
            if (restoreInterrupts)
            {
                ctx->Cop0[12] |= 65536u;
            }
        }
        // Restores the saved registers and frees the frame in reverse of the prologue, then hands
        // the return address to the dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29)+64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs 64 iterations, with register 6 stepping from 0 by 64 up to 4096. Each pass reads Cop0
    /// register 28 twice, masks it with register 7, adds the offset and compares the result with
    /// the bounds in registers 4 and 5. It has no stack frame and calls nothing, so registers 16 to
    /// 31 are untouched.
    /// </summary>
    public static unsafe void sub_00482C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482C68u, ctx, ram)) return;
        // -65536 OR 61440 gives the sign-extended mask 0xFFFFF000, which clears the low 12 bits of
        // the Cop0 value.
        ctx->SetS32(7, -65536);
        // Adding register 0, which always reads zero, to itself sets the loop offset to 0.
        ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(7)|61440ul);
        do
        {
            ctx->SetS32(2, (int)ctx->Cop0[28]);
            ctx->SetU64(2, ctx->GetU64(2)&ctx->GetU64(7));
            ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(6));
            // Register 3 flags the upper bound in register 5 as below the value, and register 2
            // flags the value as below the lower bound in register 4; the next pair of lines
            // recomputes both.
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetS32(2, (int)ctx->Cop0[28]);
            ctx->SetU64(2, ctx->GetU64(2)&ctx->GetU64(7));
            ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(6));
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetS32(6, ctx->GetS32(6)+64);
            // Signed compare keeps looping while the offset is under 4096; 4096 / 64 = 64 passes.
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < (long)4096 ? 1 : 0));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes two addresses in registers 4 and 5, rounds both down to 64-byte boundaries and passes
    /// them to sub_00482C68. The work is bracketed by sub_004894F0 and sub_00489540 when status bit
    /// 0x10000 is set on entry.
    /// </summary>
    public static unsafe void sub_00482D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482D10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29)+-64);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+32, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(17));
        // Arguments move to callee-saved registers 18 and 17 so they survive the call to
        // sub_004894F0.
        ctx->SetU64(18, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(16));
        ctx->SetS32(16, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 65536);
        ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
        // The bracket call is made only when the bit was set; register 16 keeps that decision for
        // the exit.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4730184ul);
            RecompiledFunctions.sub_004894F0(ctx, ram);
        }
        // -65536 OR 65472 is 0xFFFFFFC0; for example, 0x1234567F & 0xFFFFFFC0 = 0x12345640.
        ctx->SetS32(4, -65536);
        ctx->SetU64(4, ctx->GetU64(4)|65472ul);
        ctx->SetU64(5, ctx->GetU64(17)&ctx->GetU64(4));
        ctx->SetU64(31, 4730204ul);
        ctx->SetU64(4, ctx->GetU64(18)&ctx->GetU64(4));
        RecompiledFunctions.sub_00482C68(ctx, ram);
        bool restoreInterrupts = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48));
        // With the bit set, the frame is torn down first and sub_00489540 runs last with register
        // 31 already holding this method's caller address, so its own return goes straight to that
        // caller instead of back here.
        if (restoreInterrupts)
        {
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
            ctx->SetS32(29, ctx->GetS32(29)+64);
            RecompiledFunctions.sub_00489540(ctx, ram);
            return;
        }
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29)+64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same 64-step scan as sub_00482C68, with the same Cop0 register 28 mask, offsets and bounds;
    /// sub_00482E40 reaches it.
    /// </summary>
    public static unsafe void sub_00482D98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482D98u, ctx, ram)) return;
        ctx->SetS32(7, -65536);
        ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(7)|61440ul);
        do
        {
            ctx->SetS32(2, (int)ctx->Cop0[28]);
            ctx->SetU64(2, ctx->GetU64(2)&ctx->GetU64(7));
            ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(6));
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetS32(2, (int)ctx->Cop0[28]);
            ctx->SetU64(2, ctx->GetU64(2)&ctx->GetU64(7));
            ctx->SetS32(2, ctx->GetS32(2)+ctx->GetS32(6));
            ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
            ctx->SetS32(6, ctx->GetS32(6)+64);
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < (long)4096 ? 1 : 0));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_00482D10, but the aligned bounds go to sub_00482D98.
    /// </summary>
    public static unsafe void sub_00482E40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482E40u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29)+-64);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+32, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(17));
        ctx->SetU64(18, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(16));
        ctx->SetS32(16, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 65536);
        ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4730488ul);
            RecompiledFunctions.sub_004894F0(ctx, ram);
        }
        ctx->SetS32(4, -65536);
        ctx->SetU64(4, ctx->GetU64(4)|65472ul);
        ctx->SetU64(5, ctx->GetU64(17)&ctx->GetU64(4));
        ctx->SetU64(31, 4730508ul);
        ctx->SetU64(4, ctx->GetU64(18)&ctx->GetU64(4));
        RecompiledFunctions.sub_00482D98(ctx, ram);
        bool restoreInterrupts = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48));
        // As in sub_00482D10, sub_00489540 is entered after the frame is released so its return
        // reaches this method's caller directly.
        if (restoreInterrupts)
        {
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
            ctx->SetS32(29, ctx->GetS32(29)+64);
            RecompiledFunctions.sub_00489540(ctx, ram);
            return;
        }
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29)+64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 when bit 0 of the status register is clear and 0 when it is set; for
    /// example, status 0x10001 gives 0 and 0x10000 gives 1.
    /// </summary>
    public static unsafe void sub_00482EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482EC8u, ctx, ram)) return;
        ctx->SetS32(2, (int)ctx->Cop0[12]);
        ctx->SetU64(2, ctx->GetU64(2)^1ul);
        ctx->SetU64(2, ctx->GetU64(2)&1ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Wraps sub_004822B0: it passes register 4 through and returns the inner result in register 2.
    /// The call is bracketed by sub_004894F0 and sub_00489540 only when status bit 0x10000 is set
    /// on entry.
    /// </summary>
    public static unsafe void sub_00482ED8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482ED8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29)+-48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+32, ctx->GetU64(31));
        // The argument is parked in callee-saved register 17 because argument registers are not
        // preserved across the call to sub_004894F0.
        ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(16));
        ctx->SetS32(16, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 65536);
        ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4730632ul);
            RecompiledFunctions.sub_004894F0(ctx, ram);
        }
        ctx->SetU64(31, 4730640ul);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        RecompiledFunctions.sub_004822B0(ctx, ram);
        // The inner result moves to register 17 so it survives the call to sub_00489540, and it is
        // copied back into register 2 afterwards.
        ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
        bool restoreInterrupts = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        if (restoreInterrupts)
        {
            ctx->SetU64(31, 4730664ul);
            RecompiledFunctions.sub_00489540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        }
        // Restores registers 31, 17 and 16 and releases the 48-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29)+48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Wrapper of the same shape as sub_00482ED8, around sub_004822A0.
    /// </summary>
    public static unsafe void sub_00482F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482F40u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29)+-48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+32, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(16));
        ctx->SetS32(16, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 65536);
        ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4730736ul);
            RecompiledFunctions.sub_004894F0(ctx, ram);
        }
        ctx->SetU64(31, 4730744ul);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        RecompiledFunctions.sub_004822A0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
        bool restoreInterrupts = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        if (restoreInterrupts)
        {
            ctx->SetU64(31, 4730768ul);
            RecompiledFunctions.sub_00489540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29)+48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Wrapper of the same shape as sub_00482ED8, around sub_004822D0.
    /// </summary>
    public static unsafe void sub_00482FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00482FA8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29)+-48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+32, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(16));
        ctx->SetS32(16, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 65536);
        ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4730840ul);
            RecompiledFunctions.sub_004894F0(ctx, ram);
        }
        ctx->SetU64(31, 4730848ul);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        RecompiledFunctions.sub_004822D0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
        bool restoreInterrupts = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        if (restoreInterrupts)
        {
            ctx->SetU64(31, 4730872ul);
            RecompiledFunctions.sub_00489540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29)+48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Wrapper of the same shape as sub_00482ED8, around sub_004822C0.
    /// </summary>
    public static unsafe void sub_00483010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00483010u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29)+-48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+32, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(16));
        ctx->SetS32(16, (int)ctx->Cop0[12]);
        ctx->SetS32(2, 65536);
        ctx->SetU64(16, ctx->GetU64(16)&ctx->GetU64(2));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4730944ul);
            RecompiledFunctions.sub_004894F0(ctx, ram);
        }
        ctx->SetU64(31, 4730952ul);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        RecompiledFunctions.sub_004822C0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
        bool restoreInterrupts = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        if (restoreInterrupts)
        {
            ctx->SetU64(31, 4730976ul);
            RecompiledFunctions.sub_00489540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17)+ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+0));
        ctx->SetS32(29, ctx->GetS32(29)+48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
