/*
 * Runs a group of MIPS routines against a CpuContext register file and byte-addressed RAM.
 * Register 29 is the stack pointer, 31 the return address, 4 and 5 the first arguments, 2 the
 * integer result and F0 the float result. Each routine first asks RuntimeDispatcher.CheckEntry
 * whether to run, builds its stack frame in emulated RAM and saves the callee-saved registers it
 * uses, then hands control back through RuntimeDispatcher.OnReturn with the restored return
 * address. Before every call, register 31 is set to the address after the call, and values that
 * must survive a call are kept in registers 16, 17, F20 and F21. Three routines share one float
 * computation: read a stored value near a fixed address, clamp it when a flag word is set, average
 * two helper results (in one routine only for a nonzero argument) and keep the larger of the two.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Handles at most one of three words of the object in register 4, checked in the order +16,
    /// +8, +12. The first nonzero word leads to a call to sub_002DC100 with the object still in
    /// register 4 and a per-word address in register 5, and that word is then set to zero. When all
    /// three are zero the routine returns without calling anything.
    /// </summary>
    public static void sub_002E94E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002E94E8, ctx, ram)) return;
        // Opens a 32-byte frame with register 16 saved at +16 and the return address at +0; both
        // are restored on every exit path before the stack pointer is raised by 32 again.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // Register 16 keeps the object pointer across the calls, which the MIPS convention has
        // callees preserve, so the stores after each call address the object through it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 16))))));
        var t0 = ((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
        // Each branch builds register 5 as 5046272 plus 11592, 11608 or 11624, values 16 bytes
        // apart, so sub_002DC100 receives a different address for each of the three words.
        ctx->SetS32(5, 5046272);
        if (!t0)
        {
            ctx->SetU64(31, 0x002E950C);
            ctx->SetS32(5, ctx->GetS32(5) + 11592);
            sub_002DC100(ctx, ram);
            var pc12 = 1;
            // The word is zeroed only after sub_002DC100 returns. pc12 is 1, so control always
            // jumps to the epilogue, leaving +8 and +12 for a later call.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)), ctx->GetU32(0));
            if (pc12 != 0) goto L1;
        }
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8))))));
        var v1 = !((bool)(ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetS32(5, 5046272);
        if (!v1)
        {
            // Reached only when +16 and +8 are both zero; register 2 now holds the +12 word.
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12))))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // This exit jumps past L1, so register 16 is restored here instead.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                goto L2b;
            }
            // Register 3 is zero on this path, so this jump is always taken.
            if (ctx->GetU64(3) == ctx->GetU64(0)) goto L3;
        }
        // Reached when +8 is nonzero: the object goes back into register 4 for sub_002DC100, and
        // +8 is cleared after it returns.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E9540);
        ctx->SetS32(5, ctx->GetS32(5) + 11608);
        sub_002DC100(ctx, ram);
        var pc16 = 1;
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)), ctx->GetU32(0));
        if (pc16 != 0) goto L1;
// Reached only with the +12 word nonzero, so the guarded call below always runs on entry here.
L3:
        var v2 = ((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!v2)
        {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(31, 0x002E955C);
            ctx->SetS32(5, ctx->GetS32(5) + 11624);
            sub_002DC100(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)), ctx->GetU32(0));
        }
// Shared epilogue: restores register 16, then register 31 and the stack pointer, and returns to
// the address in register 31.
L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
L2b:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Raises the stack pointer by 32 and then runs sub_002E9578 directly. Those 32 bytes are not
    /// taken back here, so the 80-byte frame sits 32 bytes higher than when sub_002E9578 is entered
    /// at its own address.
    /// </summary>
    public static void sub_002E9570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9570, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_002E9578(ctx, ram);
    }

    /// <summary>
    /// Returns in F0 the larger of two floats. F20 is a value read from a fixed address and
    /// clamped. F21 is 0.0 when register 4 is zero, and otherwise the average of the F0 results of
    /// sub_0031A158 and sub_00347CB0.
    /// </summary>
    public static void sub_002E9578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9578, ctx, ram)) return;
        // Frame layout: return address at +16, registers 17 and 16 at +32 and +48, F20 at +64, F21
        // at +72. The bottom 16 bytes hold no saved value and are what sub_0031A158 receives.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        // 5308416 plus 19376 is the base of the reads below; that sum plus 4 is the argument to
        // sub_00339300.
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 72)), ctx->GetFpuBits(21));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        // F21 takes the bits of register 0, which is zero, giving 0.0f; with a zero argument that
        // is the F21 side of the final comparison.
        ctx->SetFpuBits(21, ctx->GetU32(0));
        var s0 = ((bool)(ctx->GetU64(17) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetFpuBits(20));
        // sub_00339300 runs only for a nonzero argument.
        if (s0) goto L1;
        ctx->SetS32(4, ctx->GetS32(16) + 19376);
        ctx->SetU64(31, 0x002E95AC);
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        sub_00339300(ctx, ram);
L1:
        ctx->SetS32(2, ctx->GetS32(16) + 19376);
        // 1065353216 is the IEEE single-precision bit pattern of 1.0.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Reads the float at base+12, which is offset 8 from the address given to sub_00339300.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 12))));
        // Cop1Condition becomes 1.0 <= F0. F20 takes F0 either way, and only a value of at least
        // 1.0 reaches the flag check.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        var s2 = !(bool)(ctx->Cop1Condition);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        if (s2) goto L2;
        ctx->SetS32(2, 5308416);
        // When the word at 5308416+20708 is nonzero, a value of 1.0 or more in F20 is replaced by
        // a constant ORed together from 1064828928 and 20972. A zero flag keeps the value as read.
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 20708))))));
        if ((bool)(ctx->GetU64(3) == ctx->GetU64(0))) goto L3;
        ctx->SetS32(1, 1064828928);
        ctx->SetU64(1, ctx->GetU64(1) | 20972);
        ctx->SetFpuBits(20, ctx->GetU32(1));
L3:
L2:
        if (ctx->GetU64(17) == ctx->GetU64(0)) goto L4;
        ctx->SetU64(31, 0x002E95F8);
        // Register 4 points at the bottom of this frame, so sub_0031A158 receives that stack area.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0031A158(ctx, ram);
        ctx->SetU64(31, 0x002E9600);
        // The first helper's F0 result is parked in F21 so it survives the second call.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        sub_00347CB0(ctx, ram);
        ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
        // 1056964608 is the bit pattern of 0.5, so F21 becomes (first + second) * 0.5; for results
        // 0.2 and 0.6 that gives 0.4.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
L4:
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
        var v1 = (bool)(ctx->Cop1Condition);
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        if (v1) goto L5;
        ctx->SetFpuBits(0, ctx->GetFpuBits(21));
L5:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Computes the same maximum as sub_002E9578, but always calls sub_00339300 and both helpers.
    /// The clamped stored value is kept in F21 and the average in F20. It returns 1 in register 2
    /// when the maximum is below 1.0; otherwise it stores 1 into word +12 of the object in register
    /// 4 and returns 0.
    /// </summary>
    public static void sub_002E9648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9648, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        // Register 16 ends as 5308416+19376+4. The later read at register 16 + 8 hits the same
        // word that sub_002E9578 reads at base+12.
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(16) + 19376);
        // The object pointer is kept in register 17 for the store at +12 after the helper calls,
        // where it is used without a zero check.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 72)), ctx->GetFpuBits(21));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E9678);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetFpuBits(20));
        sub_00339300(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8))));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        var a0 = !(bool)(ctx->Cop1Condition);
        // Roles are swapped relative to sub_002E9578: F21 holds the clamped stored value and F20
        // the averaged helper results.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        if (a0) goto L1;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 20708))))));
        if ((bool)(ctx->GetU64(3) == ctx->GetU64(0))) goto L2;
        ctx->SetS32(1, 1064828928);
        ctx->SetU64(1, ctx->GetU64(1) | 20972);
        ctx->SetFpuBits(21, ctx->GetU32(1));
L2:
L1:
        ctx->SetU64(31, 0x002E96BC);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0031A158(ctx, ram);
        ctx->SetU64(31, 0x002E96C4);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        sub_00347CB0(ctx, ram);
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        // Raises F20 to F21 when it is smaller, so F20 ends as the maximum.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
        if (!(bool)(ctx->Cop1Condition)) goto L3;
        ctx->SetFpuBits(20, ctx->GetFpuBits(21));
L3:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
        var a1 = (bool)(ctx->Cop1Condition);
        ctx->SetS32(3, 1);
        // pc104 is 1, so the below-1.0 path always jumps to the epilogue with register 2 set to 1.
        if (!a1)
        {
            var pc104 = 1;
            ctx->SetS32(2, 1);
            if (pc104 != 0) goto L0;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 12)), ctx->GetU32(3));
L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Calls through a small record at register 4: word +4 is the target address, and the new
    /// register 4 is word +8 plus the sign-extended halfword at +0. Register 5 passes through
    /// unchanged, since only register 6 is used as scratch.
    /// </summary>
    public static void sub_002E9730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9730, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(6, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 8))))));
        // The halfword is sign-extended, so 0xFFF8 adds -8: a base of 0x1000 gives register 4 =
        // 0xFF8.
        ctx->SetS32(2, (short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(4))))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))))));
        var v0 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 0x002E974C);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(2));
        // Whatever the target leaves in register 2 or F0 stays in place, since only the return
        // address and stack pointer are restored afterwards.
        RuntimeDispatcher.CallIndirect(v0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same record call as sub_002E9730, except the base word is loaded into register 5, so the
    /// target sees it as its second argument while register 6 passes through.
    /// </summary>
    public static void sub_002E9758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9758, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 8))))));
        ctx->SetS32(2, (short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(4))))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4))))));
        var v0 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 0x002E9774);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(v0, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Starts with the same maximum computation as sub_002E9648, leaving it in F20, then sets flag
    /// words in the object in register 17 in two stages, each gated by its own threshold.
    /// </summary>
    public static void sub_002E9780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E9780, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(16) + 19376);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 72)), ctx->GetFpuBits(21));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E97B0);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetFpuBits(20));
        sub_00339300(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8))));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        var a2 = !(bool)(ctx->Cop1Condition);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        if (a2) goto L1;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 20708))))));
        if ((bool)(ctx->GetU64(3) == ctx->GetU64(0))) goto L2;
        ctx->SetS32(1, 1064828928);
        ctx->SetU64(1, ctx->GetU64(1) | 20972);
        ctx->SetFpuBits(21, ctx->GetU32(1));
L2:
L1:
        ctx->SetU64(31, 0x002E97F4);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0031A158(ctx, ram);
        ctx->SetU64(31, 0x002E97FC);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        sub_00347CB0(ctx, ram);
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
        if (!(bool)(ctx->Cop1Condition)) goto L3;
        ctx->SetFpuBits(20, ctx->GetFpuBits(21));
L3:
        ctx->SetS32(1, 1061945344);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        var a3 = !(bool)(ctx->Cop1Condition);
        // Register 16 is restored before each jump to L0 because the epilogue there restores only
        // the other registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (a3) goto L0;
        // While word +0 is zero, the first stage writes 1 to +8 and +0 and returns. Only on a
        // later call, with +0 nonzero, is the second threshold tested; with all words zero,
        // successive calls above both thresholds set +0 and +8, then +4 and +12, then +20.
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))))));
        var v1 = !((bool)(ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(2, 1);
        if (v1) goto L1b;
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8)), ctx->GetU32(2));
        var pc172 = 1;
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(2));
        if (pc172 != 0) goto L0;
// Second threshold, ORed together from 1064501248 and 13107; a maximum at or below it returns with
// no write.
L1b:
        ctx->SetS32(1, 1064501248);
        ctx->SetU64(1, ctx->GetU64(1) | 13107);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
        var a5 = !(bool)(ctx->Cop1Condition);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (a5) goto L0;
        // When word +4 is zero, 1 is written to +12 and +4; once +4 is set, further calls above
        // this threshold write 1 to +20 instead.
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4))))));
        var v2 = (bool)(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (v2) goto L4;
        var pc212 = 1;
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 20)), ctx->GetU32(2));
        if (pc212 != 0) goto L0;
L4:
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 12)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4)), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
L0:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Stores zero into word +24 of the object in register 4 without opening a frame, then returns
    /// through register 31.
    /// </summary>
    public static void sub_002E98B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E98B0, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 24)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same as sub_002E98B0: zeroes word +24 of the object in register 4.
    /// </summary>
    public static void sub_002E98B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E98B8, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 24)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); return;
    }
}
