/*
 * Guest routines run against a register context and a RAM block: arguments come from numbered
 * registers (4 and 5 first), results go to register 2, and each routine except sub_0024DB68 ends
 * by reporting the address in register 31 to RuntimeDispatcher.OnReturn. Most entries are
 * one-liners that return a constant, a sign-extended halfword from the base address in register 4,
 * or nothing. sub_0024DB70 and sub_0024DD98 keep the base and a second argument in registers 16
 * and 17 across calls, pass nonzero words of the structure to sub_003C0540, and call sub_003C0480
 * on the base when bit 0 of the second argument is set; sub_0024DC68 performs only that last step.
 * sub_0024DAD8 calls sub_00463750 on two words of the structure, then lowers the word at base+24
 * by the distance those words had before the call. Calls are preceded by loading register 31 with
 * a continuation address, and frame reloads come before the stack pointer is raised again.
 */
namespace Castaway.Generated;

using Castaway.Core;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_0024DAA8
    /// Address: 0x0024DAA8
    /// </summary>
    public static unsafe void sub_0024DAA8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once and its body never runs; every
        // routine here opens with this guard on its own address.
        if (RuntimeDispatcher.CheckEntry(0x0024DAA8, ctx, ram)) return;

        // Register 0 reads as zero, so this sum puts 0 in register 2, the result register; the
        // same line elsewhere means "return 0".
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        // Reports the return to the dispatcher with the low 32 bits of register 31, the address
        // the caller placed there before calling.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DAB0
    /// Address: 0x0024DAB0
    /// </summary>
    public static unsafe void sub_0024DAB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DAB0, ctx, ram)) return;

        // Same zero result as sub_0024DAA8; the routines at DAB0 through DAD0 differ only in the
        // address given to CheckEntry.
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DAB8
    /// Address: 0x0024DAB8
    /// </summary>
    public static unsafe void sub_0024DAB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DAB8, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DAC0
    /// Address: 0x0024DAC0
    /// </summary>
    public static unsafe void sub_0024DAC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DAC0, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DAC8
    /// Address: 0x0024DAC8
    /// </summary>
    public static unsafe void sub_0024DAC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DAC8, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DAD0
    /// Address: 0x0024DAD0
    /// </summary>
    public static unsafe void sub_0024DAD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DAD0, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DAD8
    /// Address: 0x0024DAD8
    /// </summary>
    public static unsafe void sub_0024DAD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DAD8, ctx, ram)) return;

        // 0024dad8	addiu   sp,sp,-64
        ctx->SetS32(29, ctx->GetS32(29) + -64);

        // 0024dadc	addu    a2,$0,$0
        ctx->SetU64(6, ctx->GetU64(0) + (ctx->GetU64(0)));

        // 0024dae0	sqc2    vf16,$30(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));

        // 0024dae4	sqc2    vf17,$20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));

        // Register 16 holds the address of base+20, so reads at register 16 plus 4 reach base+24;
        // keeping it in register 16 lets it outlive the call below.
        ctx->SetS32(16, ctx->GetS32(4) + 20);

        // 0024daec	sqc2    vf18,$10(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));

        // 0024daf0	sd      ra,0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // Register 18 takes the word at base+20 and register 17 the word at base+24; these
        // pre-call values feed the final subtraction.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));

        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));

        // They become the call's first two arguments in registers 4 and 5, with register 6 already
        // cleared to zero as the third.
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));

        // The continuation address must be in register 31 before the call so the callee's OnReturn
        // resumes after it.
        ctx->SetU64(31, (ulong)(0x0024db08));

        ctx->SetU64(5, ctx->GetU64(17) + (ctx->GetU64(0)));

        // 0024db08	jal     0x463750
        sub_00463750(ctx, ram);

        // The word at base+24 is read again because the callee may have changed it; register 3
        // takes the call's result from register 2.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(3, ctx->GetU64(2) + (ctx->GetU64(0)));
        // Unsigned 64-bit compare: register 2 becomes 1 when register 3 is below register 4,
        // otherwise 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        // Zero means not below, so the stepping loop is skipped and register 2 is simply reloaded
        // from base+24.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        else
        {
            // Steps register 3 by 2 until the unsigned compare fails, then adds 2 once more;
            // starting at 5 with a limit of 10 it goes 7, 9, 11 and leaves at 13.
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            bool repeat;
            do {
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            repeat = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            } while (repeat);
            // Both branches finish with register 2 holding the current word at base+24.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }

        // Register 3 is the pre-call span, word at +24 minus word at +20, and it is subtracted
        // from the current +24 word; with 100 and 160 the span is 60, so a +24 still reading 160
        // is rewritten as 100, which also stays in register 2 as the result.
        ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(18));
        // Saved slots are reloaded from the frame between the arithmetic steps, all before the
        // stack pointer is raised by 64, while those addresses still lie inside the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // The return address comes back from offset 0, where the prologue stored it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DB60
    /// Address: 0x0024DB60
    /// </summary>
    public static unsafe void sub_0024DB60(CpuContext* ctx, byte* ram)
    {
        // Returns without writing register 2, so the caller sees whatever register 2 already held.
        if (RuntimeDispatcher.CheckEntry(0x0024DB60, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DB68
    /// Address: 0x0024DB68
    /// </summary>
    public static unsafe void sub_0024DB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DB68, ctx, ram)) return;

        // Raises the stack pointer by 48 before continuing; since sub_0024DB70 lowers it by 48 for
        // its frame, that frame starts at the stack pointer this routine was entered with, and the
        // pointer ends 48 above it.
        ctx->SetS32(29, ctx->GetS32(29) + 48);

        // Register 31 is left unchanged, so sub_0024DB70's OnReturn goes to this routine's caller
        // and nothing runs here afterward.
        sub_0024DB70(ctx, ram);
    }

    /// <summary>
    /// sub_0024DB70
    /// Address: 0x0024DB70
    /// </summary>
    public static unsafe void sub_0024DB70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DB70, ctx, ram)) return;

        // Opens a 48-byte frame: 128-bit slot values at +32 and +16, return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);

        // Register 2 becomes 4980736 plus -19632, that is 4961104, and is stored in the word at
        // base+4 before any call.
        ctx->SetS32(2, 4980736);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));

        ctx->SetS32(2, ctx->GetS32(2) + -19632);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));

        // Register 16 keeps the base from register 4 and register 17 the second argument from
        // register 5, so both outlive the calls that reuse those registers.
        ctx->SetU64(16, ctx->GetU64(4) + (ctx->GetU64(0)));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // Register 4 points at base+36; the loop compares the word there, in register 3, with the
        // word at base+40, in register 5.
        ctx->SetS32(4, ctx->GetS32(16) + 36);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));

        ctx->SetU64(17, ctx->GetU64(5) + (ctx->GetU64(0)));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));

        // Same unsigned test as in sub_0024DAD8 but stepping register 3 by 4; both branches then
        // load register 4 with the word at base+36.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool repeat;
            do {
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            repeat = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (repeat);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }

        // A zero word at base+36 skips the call, so sub_003C0540 here only receives a nonzero
        // first argument.
        bool skipFirstCall = ctx->GetU64(4) == ctx->GetU64(0);

        // The high constant is set again after the call because the callee may change register 2;
        // the skip path gets the same value, so both paths reach the next addition alike.
        ctx->SetS32(2, 4980736);

        if (!skipFirstCall)
        {
            ctx->SetU64(31, (ulong)(0x0024dbdc));

            sub_003C0540(ctx, ram);

            ctx->SetS32(2, 4980736);
        }

        // Second stage: base+4 receives 4980736 - 19360 = 4961376, and the words at base+20 and
        // base+24 are compared as +36 and +40 were, stepping by 2.
        ctx->SetS32(4, ctx->GetS32(16) + 20);

        ctx->SetS32(2, ctx->GetS32(2) + -19360);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));

        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));

        bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);

        // Only bit 0 of the second argument is kept: 6 masks to 0 and skips the last call, while 7
        // leaves 1.
        ctx->SetU64(17, ctx->GetU64(17) & 1ul);

        if (!notBelow)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 2);
            }
        }

        // Register 4 gets the word at base+20, passed to sub_003C0540 only when nonzero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));

        bool skipSecondCall = ctx->GetU64(4) == ctx->GetU64(0);

        ctx->SetS32(2, 4980736);

        if (!skipSecondCall)
        {
            ctx->SetU64(31, (ulong)(0x0024dc34));

            sub_003C0540(ctx, ram);

            ctx->SetS32(2, 4980736);
        }

        // Final stage: base+4 receives 4980736 - 13128 = 4967608 whether or not the next call
        // runs.
        ctx->SetS32(2, ctx->GetS32(2) + -13128);

        bool skipRelease = ctx->GetU64(17) == ctx->GetU64(0);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));

        // With bit 0 set, sub_003C0480 receives the base itself, after the last store to base+4.
        if (!skipRelease)
        {
            ctx->SetU64(31, (ulong)(0x0024dc4c));

            ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));

            sub_003C0480(ctx, ram);
        }

        // Slot values and the return address are reloaded before the 48-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DC60
    /// Address: 0x0024DC60
    /// </summary>
    public static unsafe void sub_0024DC60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DC60, ctx, ram)) return;

        // 0024dc60	addiu   v0,$0,0x1
        ctx->SetS32(2, 1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DC68
    /// Address: 0x0024DC68
    /// </summary>
    public static unsafe void sub_0024DC68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DC68, ctx, ram)) return;

        // 0024dc68	addiu   sp,sp,-16
        ctx->SetS32(29, ctx->GetS32(29) + -16);

        // Stores the same 4967608 as the last stage of sub_0024DB70 into base+4; a 16-byte frame
        // suffices because only the return address is saved.
        ctx->SetS32(2, 4980736);

        // 0024dc70	sd      ra,0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        ctx->SetS32(2, ctx->GetS32(2) + -13128);

        // The test looks only at bit 0, so a second argument of 2 skips the call while 3 makes it.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);

        bool skipRelease = ctx->GetU64(5) == ctx->GetU64(0);

        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));

        if (!skipRelease)
        {
            ctx->SetU64(31, (ulong)(0x0024dc8c));

            // Register 4 is never changed here, so sub_003C0480 receives the base this routine was
            // given.
            sub_003C0480(ctx, ram);
        }

        // 0024dc90	ld      ra,0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DC98
    /// Address: 0x0024DC98
    /// </summary>
    public static unsafe void sub_0024DC98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DC98, ctx, ram)) return;

        // 0024dc98	lh      v0,14(a0)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 14u));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCA0
    /// Address: 0x0024DCA0
    /// </summary>
    public static unsafe void sub_0024DCA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCA0, ctx, ram)) return;

        // 0024dca0	addiu   v0,$0,0x1
        ctx->SetS32(2, 1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCA8
    /// Address: 0x0024DCA8
    /// </summary>
    public static unsafe void sub_0024DCA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCA8, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCB0
    /// Address: 0x0024DCB0
    /// </summary>
    public static unsafe void sub_0024DCB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCB0, ctx, ram)) return;

        // 0024dcb0	addiu   v0,$0,0x3
        ctx->SetS32(2, 3);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCB8
    /// Address: 0x0024DCB8
    /// </summary>
    public static unsafe void sub_0024DCB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCB8, ctx, ram)) return;

        // 0024dcb8	lh      v0,12(a0)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 12u));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCC0
    /// Address: 0x0024DCC0
    /// </summary>
    public static unsafe void sub_0024DCC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCC0, ctx, ram)) return;

        // 0024dcc0	addiu   v0,$0,-1
        ctx->SetS32(2, -1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCC8
    /// Address: 0x0024DCC8
    /// </summary>
    public static unsafe void sub_0024DCC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCC8, ctx, ram)) return;

        // 0024dcc8	addiu   v0,$0,-1
        ctx->SetS32(2, -1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCD0
    /// Address: 0x0024DCD0
    /// </summary>
    public static unsafe void sub_0024DCD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCD0, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCD8
    /// Address: 0x0024DCD8
    /// </summary>
    public static unsafe void sub_0024DCD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCD8, ctx, ram)) return;

        // Body is only the guard and return, leaving register 2 untouched; DCE0, DCF0, DCF8, DD00,
        // DD18, DD88 and DD90 share this shape.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCE0
    /// Address: 0x0024DCE0
    /// </summary>
    public static unsafe void sub_0024DCE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCE0, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCE8
    /// Address: 0x0024DCE8
    /// </summary>
    public static unsafe void sub_0024DCE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCE8, ctx, ram)) return;

        // 0024dce8	addiu   v0,$0,-1
        ctx->SetS32(2, -1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCF0
    /// Address: 0x0024DCF0
    /// </summary>
    public static unsafe void sub_0024DCF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCF0, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DCF8
    /// Address: 0x0024DCF8
    /// </summary>
    public static unsafe void sub_0024DCF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DCF8, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD00
    /// Address: 0x0024DD00
    /// </summary>
    public static unsafe void sub_0024DD00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD00, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD08
    /// Address: 0x0024DD08
    /// </summary>
    public static unsafe void sub_0024DD08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD08, ctx, ram)) return;

        // Returns 0, as do DD10, DD20 through DD68, and DD78.
        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD10
    /// Address: 0x0024DD10
    /// </summary>
    public static unsafe void sub_0024DD10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD10, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD18
    /// Address: 0x0024DD18
    /// </summary>
    public static unsafe void sub_0024DD18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD18, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD20
    /// Address: 0x0024DD20
    /// </summary>
    public static unsafe void sub_0024DD20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD20, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD28
    /// Address: 0x0024DD28
    /// </summary>
    public static unsafe void sub_0024DD28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD28, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD30
    /// Address: 0x0024DD30
    /// </summary>
    public static unsafe void sub_0024DD30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD30, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD38
    /// Address: 0x0024DD38
    /// </summary>
    public static unsafe void sub_0024DD38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD38, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD40
    /// Address: 0x0024DD40
    /// </summary>
    public static unsafe void sub_0024DD40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD40, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD48
    /// Address: 0x0024DD48
    /// </summary>
    public static unsafe void sub_0024DD48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD48, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD50
    /// Address: 0x0024DD50
    /// </summary>
    public static unsafe void sub_0024DD50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD50, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD58
    /// Address: 0x0024DD58
    /// </summary>
    public static unsafe void sub_0024DD58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD58, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD60
    /// Address: 0x0024DD60
    /// </summary>
    public static unsafe void sub_0024DD60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD60, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD68
    /// Address: 0x0024DD68
    /// </summary>
    public static unsafe void sub_0024DD68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD68, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD70
    /// Address: 0x0024DD70
    /// </summary>
    public static unsafe void sub_0024DD70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD70, ctx, ram)) return;

        // 0024dd70	addiu   v0,$0,0x1
        ctx->SetS32(2, 1);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD78
    /// Address: 0x0024DD78
    /// </summary>
    public static unsafe void sub_0024DD78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD78, ctx, ram)) return;

        ctx->SetU64(2, ctx->GetU64(0) + (ctx->GetU64(0)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD88
    /// Address: 0x0024DD88
    /// </summary>
    public static unsafe void sub_0024DD88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD88, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD90
    /// Address: 0x0024DD90
    /// </summary>
    public static unsafe void sub_0024DD90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD90, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_0024DD98
    /// Address: 0x0024DD98
    /// </summary>
    public static unsafe void sub_0024DD98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024DD98, ctx, ram)) return;

        // 0024dd98	addiu   sp,sp,-48
        ctx->SetS32(29, ctx->GetS32(29) + -48);

        // 0024dd9c	sqc2    vf16,$20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));

        // 0024dda0	sqc2    vf17,$10(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));

        // The base and second argument move to registers 16 and 17, while registers 4 and 5 reach
        // sub_001F9370 unchanged as its arguments.
        ctx->SetU64(16, ctx->GetU64(4) + (ctx->GetU64(0)));

        // 0024dda8	sd      ra,0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        ctx->SetU64(31, (ulong)(0x0024ddb4));

        ctx->SetU64(17, ctx->GetU64(5) + (ctx->GetU64(0)));

        // 0024ddb4	jal     0x1f9370
        sub_001F9370(ctx, ram);

        // The word at base+24 goes to sub_003C0540 only when nonzero; either way register 4 then
        // points at base+4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));

        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 4);
        }
        else
        {
            ctx->SetU64(31, (ulong)(0x0024ddc8));
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 4);
        }

        // Compares the word at base+4 with the word at base+8, stepping by 4 with the same
        // unsigned test as sub_0024DB70.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));

        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));

        bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);

        ctx->SetU64(17, ctx->GetU64(17) & 1ul);

        if (!notBelow)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
        }

        // The word at base+4 is passed to sub_003C0540 when nonzero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));

        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, (ulong)(0x0024de14));
            sub_003C0540(ctx, ram);
        }

        // Bit 0 of the second argument, masked above, decides whether sub_003C0480 runs on the
        // base; both branches reload slot 16 afterward.
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, (ulong)(0x0024de24));
            ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        // The return address is reloaded from offset 0 before the frame is released and the
        // dispatcher is told of the return.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
