/*
 * Three routines that work on a MIPS-style register file in ctx and guest memory in ram, using
 * register 29 as the stack pointer, register 31 as the return address and register 0 as the
 * constant zero. Each one reserves a stack frame, saves the registers it overwrites, does its
 * work, restores them and then hands register 31 to RuntimeDispatcher.OnReturn. sub_002FE368 works
 * out two float values and three integer values from global objects and passes them to two calls
 * in a fixed order. sub_002FE518 fills two global pointer slots on first use, passes each to
 * further routines, then makes a table-driven indirect call. sub_002FE5C8 makes a table-driven
 * query and, depending on global words, forwards its argument a0 to other routines.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_002FE368 @ 0x002FE368
    /// </summary>
    public static unsafe void sub_002FE368(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the method returns at once, before any stack or register
        // change, so it must stay the first statement.
        if (RuntimeDispatcher.CheckEntry(0x002FE368, ctx, ram)) return;
        // Register 0 is zero, so this loads +0.0 into f0 for the comparison with the float
        // argument in f12.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 104), ctx->GetFpuBits(21));
        bool _p_1 = ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(20));
        // When f12 is nonzero, f20 takes f12. When it is zero, f20 takes the word at 0x4A0000 +
        // 4294966724, which wraps to 0x4A0000 − 572 under the uint cast.
        if (!_p_1)
        {
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        }
        else
        {
            ctx->SetS32(2, (int)((uint)4849664));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724)));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // Repeats the same zero test, because f12 has not changed. The second branch below
            // therefore gives f21 the same choice as f20.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[0]);
        }
        bool _p_2 = ctx->Cop1Condition;
        ctx->SetS32(2, (int)((uint)4849664));
        if (!_p_2)
        {
            ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        }
        else
        {
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966724)));
        }
        ctx->SetS32(2, (int)((uint)5308416));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // 4294944384 wraps to −22912, so register 4 is the global word at 0x510000 − 22912. The
        // zero test after it guards every dereference of register 4 below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944384)));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        bool _p_3 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_p_3)
        {
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 94))));
            ctx->SetS32(2, (int)((uint)1));
            // The float scaling below runs only when the signed halfword at offset 94 equals 1.
            // For any other value f20 and f21 keep the values chosen above.
            bool _p_4 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, (int)((uint)5308416));
            if (!_p_4)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 208))));
                bool _p_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)1));
                if (!_p_5)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 216))));
                    bool _p_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)((uint)1));
                    if (!_p_6)
                    {
                        ctx->SetS32(2, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 90)))));
                        // The unsigned test 0 < r2 is 1 for any nonzero value. So register 2 ends
                        // up nonzero if any of the word at 208, the word at 216 or the halfword at
                        // 90 is nonzero.
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? (ulong)1 : 0UL));
                    }
                }
                bool _p_7 = false;
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 220))));
                    bool _p_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_p_8)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 196))));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? (ulong)1 : 0UL));
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 152)));
                        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                        _p_7 = true;
                    }
                }
                if (!_p_7)
                {
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                }
                ctx->SetFpuBits(21, ctx->GetFpuBits(20));
            }
        }
        ctx->SetS32(2, (int)((uint)5308416));
        bool _p_9 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is the global word at 0x510000 − 22876. It is read before the branch because
        // the fallback path dereferences it even when register 4 is null.
        ctx->SetS32(16, (int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944420))));
        bool _p_10 = false;
        if (!_p_9)
        {
            ctx->SetS32(2, (int)((uint)5308416));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20136))));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // This path is taken when the register 4 object exists and the word at 0x510000 +
                // 20136 is nonzero. It takes the two coordinates from the register 4 object and
                // the byte at offset 200 from the register 16 object, and leaves f20 and f21
                // unchanged.
                ctx->SetS32(19, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 66)))));
                ctx->SetZ32(20, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 200))));
                ctx->SetS32(18, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 56)))));
                _p_10 = true;
            }
        }
        if (!_p_10)
        {
            // In the fallback, register 17 holds r16 + 76 so it can be passed as a0 to both
            // sub_001249A0 calls, which are made only when register 16 is non-null.
            bool _p_11 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 76));
            if (!_p_11)
            {
                ctx->SetS32(5, (int)((uint)2));
                ctx->SetU64(31, (ulong)3138704);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001249A0(ctx, ram);
                bool _p_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // A second call with a1 = 7 is made only when the call with a1 = 2 returned zero.
                // If the first call returned nonzero, registers 18–20 stay zero.
                if (!_p_12)
                {
                    ctx->SetU64(31, (ulong)3138720);
                    ctx->SetS32(5, (int)((uint)7));
                    sub_001249A0(ctx, ram);
                    bool _p_13 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((uint)4915200));
                    if (!_p_13)
                    {
                        ctx->SetS32(3, (int)((uint)4915200));
                        ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 26410)))));
                        ctx->SetS32(5, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 26412)))));
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 92)));
                        ctx->SetS32(2, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 88)))));
                        ctx->SetS32(3, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 90)))));
                        ctx->SetFpuBits(20, ctx->GetFpuBits(21));
                        ctx->SetZ32(20, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 200))));
                        // Each argument is the object's signed halfword plus a global halfword at
                        // 0x4B0000 + 26410 or 26412. For example, 100 + 8 gives 108. f20 and f21
                        // both take the float at offset 92.
                        ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                        ctx->SetS32(19, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                    }
                }
            }
        }
        ctx->SetU64(31, (ulong)3138776);
        // f12 carries f20 into sub_004099E8. f21 and registers 18–20 are in callee-saved registers
        // so that they survive that call and can feed sub_004489C0.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_004099E8(ctx, ram);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)3138796);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        sub_004489C0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // The stack pointer has been restored to its value on entry before the return address in
        // register 31 is passed to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_002FE518 @ 0x002FE518
    /// </summary>
    public static unsafe void sub_002FE518(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the routine returns before building its 32-byte frame, which
        // holds register 16 at offset 16 and the return address at 0.
        if (RuntimeDispatcher.CheckEntry(0x002FE518, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // When the word at a0 + 308 is zero and the global at 0x510000 − 22892 is non-null,
        // sub_001EF118 is called with that global as a0. Either way, register 2 ends up holding
        // the slot at 0x490000 + 10540.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 308))));
        bool _p_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, (int)((uint)4784128));
        bool _p_10 = false;
        if (!_p_9)
        {
            ctx->SetS32(2, (int)((uint)5308416));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944404))));
            _p_10 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540))));
            if (!_p_10)
            {
                ctx->SetU64(31, (ulong)3138888);
                sub_001EF118(ctx, ram);
            }
        }
        if (!_p_10)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540))));
        }
        bool _p_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540))));
        // On first use the slot is empty. 140 goes to sub_003C03B0, that call's result goes as a0
        // to sub_00273678, and the second call's result is stored in the slot. Later calls reuse
        // the stored pointer.
        if (!_p_11)
        {
            ctx->SetU64(31, (ulong)3138908);
            ctx->SetS32(4, (int)((uint)140));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)3138916);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10540), ctx->GetU32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10540))));
        }
        ctx->SetU64(31, (ulong)3138932);
        // Register 16 is set again to the slot base before 10536 is read, so the offsets below
        // address the same global area.
        ctx->SetS32(16, (int)((uint)4784128));
        sub_0027B118(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10536))));
        // Same first-use pattern for the slot at 10536: 108 goes to sub_003C03B0, and the result
        // of sub_00273158 is stored. sub_00273308 then receives the slot's value.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, (ulong)3138952);
            ctx->SetS32(4, (int)((uint)108));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)3138960);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273158(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 10536), ctx->GetU32(2));
        }
        ctx->SetU64(31, (ulong)3138972);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 10536))));
        sub_00273308(ctx, ram);
        ctx->SetS32(2, (int)((uint)4849664));
        // The global at 0x4A0000 + 1648 points to an object whose first word points to a table.
        // The word at table + 36 is the call target, and the signed halfword at table + 32 is
        // added to the object pointer to form a0.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1648))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
        ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
        // The target is captured before register 2 could change, and register 31 is set so the
        // indirect callee sees a return address.
        uint _p_109117 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)3139000);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_p_109117, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_002FE5C8 @ 0x002FE5C8
    /// </summary>
    public static unsafe void sub_002FE5C8(CpuContext* ctx, byte* ram)
    {
        // This routine keeps a0 in register 16 for the whole body, because the indirect call below
        // overwrites register 4.
        if (RuntimeDispatcher.CheckEntry(0x002FE5C8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, (int)((uint)4849664));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1832))));
        // This is the same table-driven call pattern as in sub_002FE518, using offsets 104 and 108
        // of the table reached through the global at 0x4A0000 + 1832.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
        ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104)))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108))));
        uint _p_156124 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)3139064);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_p_156124, ctx, ram);
        // Only a nonzero result from the indirect call leads to sub_0026F330 with the saved a0.
        // Register 3 is set to 0x510000 again afterwards because the call may overwrite it.
        bool _p_12 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)((uint)5308416));
        if (!_p_12)
        {
            ctx->SetU64(31, (ulong)3139080);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0026F330(ctx, ram);
            ctx->SetS32(3, (int)((uint)5308416));
        }
        // Register 17 keeps 0x510000 across the calls below, so the base 0x510000 + 19376 can be
        // rebuilt after each one.
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 19376));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 120))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        else
        {
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76))));
            bool _p_13 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The object at base + 76 is used if it exists, otherwise the one at base + 72. The
            // chosen object's table lies at its offset 132, with the adjustment at 48 and the
            // target at 52, and a1 carries the saved argument.
            if (!_p_13)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132))));
                ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 48)))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52))));
                uint _p_141283 = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)3139136);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_p_141283, ctx, ram);
                ctx->SetS32(2, (int)(ctx->GetS32(17) + 19376));
            }
            else
            {
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 72))));
                bool _p_15 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetS32(17) + 19376));
                if (!_p_15)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132))));
                    ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 48)))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52))));
                    uint _p_161373 = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)3139176);
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(_p_161373, ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + 19376));
                }
            }
            // The word at base + 120 is read again after the possible indirect call, and the rest
            // runs only if it is still nonzero and the word at 0x490000 + 8484 is nonzero.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 120))));
            bool _p_17 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, (int)((uint)4784128));
            if (!_p_17)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8484))));
                bool _p_18 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)((uint)5308416));
                if (!_p_18)
                {
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 19760));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 464))));
                    bool _p_16 = false;
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 364))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 688))));
                        bool _p_19 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_p_19)
                        {
                            ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
                            ctx->SetU64(4, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? (ulong)1 : 0UL));
                        }
                        bool _p_20 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 19760));
                        if (!_p_20)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 716))));
                            // sub_00306820 is skipped only when the object at base2 + 464 exists,
                            // its word at 688 is neither 0 nor 8, and its word at 716 is nonzero.
                            // Here base2 is 0x510000 + 19760.
                            _p_16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            if (!_p_16)
                            {
                                ctx->SetS32(2, (int)(ctx->GetS32(5) + 19760));
                            }
                        }
                        if (!_p_16)
                        {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 364))));
                        }
                    }
                    if (!_p_16)
                    {
                        ctx->SetU64(31, (ulong)3139276);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // The call receives the word at base2 + 364 as a0 and this routine's
                        // original argument as a1.
                        sub_00306820(ctx, ram);
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // Registers 17 and 31 and the 48-byte frame are restored on both paths before the return
        // address goes to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
