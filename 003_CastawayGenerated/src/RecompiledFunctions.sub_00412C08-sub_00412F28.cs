/*
 * Helper routines that run against an emulated CPU register file (CpuContext) and PS2 RAM,
 * following MIPS conventions: register 29 is the stack pointer, 31 the return address, 4 to 8
 * carry arguments, 2 the result, 16 to 22 are saved across calls, and register 0 is added to copy
 * values. Every function first asks RuntimeDispatcher.CheckEntry and skips its body when that
 * reports true; most then save the return address and callee-saved registers in a stack frame,
 * restore them, and hand register 31 to RuntimeDispatcher.OnReturn. The functions share one
 * calling pattern into sub_00413CA0 and sub_00413C80 on a structure at a fixed address plus 84.
 * They also make indirect calls through a table pointer in an object, whose entries pair a signed
 * 16-bit offset, added to the object pointer to form the first argument, with a function address.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in register 2 when sub_00413C80, called with register 4 raised by 84 and register
    /// 5 set to 0x007FFFFF, leaves a nonzero result, and 0 otherwise.
    /// </summary>
    public static void sub_00412C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412C08, ctx, ram)) return;
        // Adding 0xFFFFFFF0 as a signed int subtracts 16, reserving a 16-byte frame that holds
        // only the saved return address.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        ctx->SetS32(5, unchecked((int)0x007F0000));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)((ctx->GetS32(4)) + 84));
        ctx->SetU64(31, unchecked((ulong)0x00412C20));
        // 0x007F0000 OR 0xFFFF gives 0x007FFFFF as the second argument.
        ctx->SetU64(5, (ulong)((((ctx->GetU64(5))) | (0xFFFF))));
        sub_00413C80(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Unsigned 0 < result turns any nonzero value into 1; for example, a result of 5 yields 1
        // and a result of 0 yields 0.
        ctx->SetU64(2, ((((ctx->GetU64(0))) < ((ctx->GetU64(2))) ? 1UL : 0UL)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00413CA0 with register 4 raised by 84 and passes on whatever result it leaves in
    /// register 2.
    /// </summary>
    public static void sub_00412C30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412C30, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)0x00412C40));
        ctx->SetS32(4, (int)((ctx->GetS32(4)) + 84));
        sub_00413CA0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes two indirect calls through the table of the object in register 4 and feeds both
    /// results, with the original second and third arguments, into sub_003BFC60.
    /// </summary>
    public static void sub_00412C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412C50, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFFB0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // The object pointer goes into callee-saved register 16 because register 4 is overwritten
        // before each indirect call and the pointer is needed again after the first one.
        ctx->SetU64(16, ((((ctx->GetU64(4))) + ((ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ((((ctx->GetU64(5))) + ((ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // Shifting left 32 and then arithmetically right 32 sign-extends the low 32 bits, so a low
        // word of 0xFFFFFFFF becomes -1 across all 64 bits.
        ctx->SetU64(17, (((ctx->GetU64(17))) << 32));
        ctx->SetS64(17, (((ctx->GetS64(17))) >> 32));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ((((ctx->GetU64(6))) + ((ctx->GetU64(0))))));
        // The table pointer sits at object offset 3380; the entry at 56 holds the signed 16-bit
        // offset and the entry at 60 the function address, and the offset is added to the object
        // pointer before the call.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(16))) + 3380))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3))) + 56)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3))) + 60)));
        uint callTarget_1 = (ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)0x00412C90));
        ctx->SetS32(4, ((ctx->GetS32(16))) + ((ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget_1, ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(16))) + 3380))));
        // The first call's result is moved to register 18, since the second call overwrites
        // register 2.
        ctx->SetU64(18, ((((ctx->GetU64(2))) + ((ctx->GetU64(0))))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3))) + 64)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3))) + 68)));
        uint callTarget_0 = (ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)0x00412CA8));
        ctx->SetS32(4, ((ctx->GetS32(16))) + ((ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget_0, ctx, ram);
        // Arguments for sub_003BFC60: the first call's result, the sign-extended second argument,
        // the original third argument, zero, and the second call's result in register 8.
        ctx->SetU64(4, ((((ctx->GetU64(18))) + ((ctx->GetU64(0))))));
        ctx->SetU64(5, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
        ctx->SetU64(6, ((((ctx->GetU64(19))) + ((ctx->GetU64(0))))));
        ctx->SetU64(8, ((((ctx->GetU64(2))) + ((ctx->GetU64(0))))));
        ctx->SetU64(31, unchecked((ulong)0x00412CC0));
        ctx->SetU64(7, ((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
        sub_003BFC60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When the second argument is nonzero, gets a value from the table entry at 56/60 of the
    /// object in register 4 and passes it with that argument to sub_003BFF60; when the second
    /// argument is zero, it only restores and returns.
    /// </summary>
    public static void sub_00412CE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412CE0, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFFE0)));
        ctx->SetU64(6, ((((ctx->GetU64(4))) + ((ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ((((ctx->GetU64(5))) + ((ctx->GetU64(0))))));
        // The guard is taken from register 16, which holds the second argument, before anything
        // else can overwrite it.
        bool branchGuard_0 = ((((ctx->GetU64(16))) == ((ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!(branchGuard_0))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(6))) + 3380))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3))) + 56)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3))) + 60)));
            uint callTarget_1 = (ctx->GetU32(2));
            ctx->SetU64(31, unchecked((ulong)0x00412D0C));
            ctx->SetS32(4, ((ctx->GetS32(6))) + ((ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget_1, ctx, ram);
            ctx->SetU64(4, ((((ctx->GetU64(2))) + ((ctx->GetU64(0))))));
            ctx->SetU64(31, unchecked((ulong)0x00412D18));
            ctx->SetU64(5, ((((ctx->GetU64(16))) + ((ctx->GetU64(0))))));
            sub_003BFF60(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls entry 200/204 of a global object; a zero result returns 0, otherwise it calls entry
    /// 64/68 of a second global object and returns 1.
    /// </summary>
    public static void sub_00412D28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412D28, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)0x005B0000));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFFF0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Both operands are uint, so the addition wraps: 0x005B0000 + 0xFFFF8674 gives 0x005A8674,
        // the address of the pointer that is loaded.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(2))) + 4294936180))));
        // The table pointer is read from offset 0 of this object, unlike the 3380 offset used for
        // the objects in register 4 or 16 elsewhere.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3))) + 200)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3))) + 204)));
        uint callTarget_0 = (ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)0x00412D4C));
        ctx->SetS32(4, ((ctx->GetS32(5))) + ((ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget_0, ctx, ram);
        // The guard must capture the call result before the next line reuses register 2 for the
        // high half of the second global's address.
        bool branchGuard_0 = (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))));
        ctx->SetS32(2, unchecked((int)0x004A0000));
        if (!(branchGuard_0))
        {
            bool branchGuard_1 = true;
            // Register 2 is cleared as the return value before jumping straight to the epilogue,
            // skipping the second call.
            ctx->SetU64(2, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
            // Branch-likely: the delay slot is skipped when not taken.
            if (branchGuard_1) goto L_00412D84;
        }
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(2))) + 1832))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3))) + 64)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3))) + 68)));
        uint callTarget_1 = (ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)0x00412D74));
        ctx->SetS32(4, ((ctx->GetS32(5))) + ((ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget_1, ctx, ram);
        // Register 2 is set after the indirect call, so the function returns 1 whatever that call
        // returned.
        ctx->SetS32(2, 1);
        L_00412D84: ;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Repeats a pass that sums three contributions into register 16 and adds that sum to a running
    /// total in register 18. The loop stops when a pass adds zero or the total reaches the limit
    /// passed in register 5, and the function returns 1 if the total is nonzero.
    /// </summary>
    public static void sub_00412D88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412D88, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFF80)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // Register 18 starts at zero as the running total; register 22 keeps the limit from
        // register 5.
        ctx->SetU64(18, ((((ctx->GetU64(0))) + ((ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(22, ((((ctx->GetU64(5))) + ((ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(21, unchecked((int)0x00590000));
        ctx->SetS32(20, unchecked((int)0x00590000));
        // The first pass jumps past the limit test, so at least one pass runs even when the limit
        // is 0.
        bool branchGuard_1 = true;
        ctx->SetS32(19, unchecked((int)0x00580000));
        // Branch-likely: the delay slot is skipped when not taken.
        if (branchGuard_1) goto L_00412DF4;
        L_00412DD8: ;
        // The total is compared unsigned with the limit; on exit, register 2 becomes 1 only if the
        // total is nonzero.
        ctx->SetU64(2, ((((ctx->GetU64(18))) < ((ctx->GetU64(22))) ? 1UL : 0UL)));
        bool branchGuard_0 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
        ctx->SetU64(2, ((((ctx->GetU64(0))) < ((ctx->GetU64(18))) ? 1UL : 0UL)));
        if (branchGuard_0) goto L_00412E58;
        L_00412DF4: ;
        ctx->SetS32(2, (int)(((ctx->GetS32(21))) + 384));
        ctx->SetS32(16, (int)(((ctx->GetS32(2))) + 84));
        ctx->SetU64(31, unchecked((ulong)0x00412DE4));
        ctx->SetU64(4, ((((ctx->GetU64(16))) + ((ctx->GetU64(0))))));
        sub_00413CA0(ctx, ram);
        // First contribution: zero if sub_00413CA0 reports zero, otherwise the result of
        // sub_00413C80 on the same structure with a second argument of 3.
        if (((ctx->GetU64(2))) == ((ctx->GetU64(0))))
        {
            ctx->SetU64(16, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        }
        else
        {
            ctx->SetU64(4, ((((ctx->GetU64(16))) + ((ctx->GetU64(0))))));
            ctx->SetU64(31, unchecked((ulong)0x00412DF8));
            ctx->SetS32(5, 3);
            sub_00413C80(ctx, ram);
            ctx->SetU64(16, ((((ctx->GetU64(2))) + ((ctx->GetU64(0))))));
        }
        // Second contribution: a global object pointer is loaded from 0x00590000 + 28656, and its
        // table entry at 104/108 is called; the result is added to register 16.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(20))) + 28656))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(5))) + 3380))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3))) + 104)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3))) + 108)));
        uint callTarget_1 = (ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)0x00412E14));
        ctx->SetS32(4, ((ctx->GetS32(5))) + ((ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget_1, ctx, ram);
        // Third contribution uses the structure at 0x00580000 + 18472 + 84, with the same
        // sub_00413CA0 test and sub_00413C80 call as the first.
        ctx->SetS32(3, (int)(((ctx->GetS32(19))) + 18472));
        ctx->SetS32(16, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(2)))));
        ctx->SetS32(17, (int)(((ctx->GetS32(3))) + 84));
        ctx->SetU64(31, unchecked((ulong)0x00412E28));
        ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
        sub_00413CA0(ctx, ram);
        bool branchGuard_4 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
        ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
        if (!(branchGuard_4))
        {
            ctx->SetU64(31, unchecked((ulong)0x00412E38));
            ctx->SetS32(5, 3);
            sub_00413C80(ctx, ram);
            bool branchGuard_3 = true;
            ctx->SetS32(16, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(2)))));
            // Branch-likely: the delay slot is skipped when not taken.
            if (branchGuard_3) goto L_00412E7C;
        }
        // When that structure reports zero, register 2 is cleared, so adding it leaves the pass
        // sum unchanged.
        ctx->SetU64(2, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        ctx->SetS32(16, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(2)))));
        L_00412E7C: ;
        // A zero pass sum ends the loop at once; for example, with a limit of 5 and passes adding
        // 2 each, the total goes 2, 4, 6 and the loop stops at 6 with a result of 1.
        bool branchGuard_5 = (!(((ctx->GetU64(16))) == ((ctx->GetU64(0)))));
        ctx->SetS32(18, (int)(((ctx->GetS32(18))) + ((ctx->GetS32(16)))));
        if (branchGuard_5) goto L_00412DD8;
        // On this exit the return value is computed from the total in the same way as at the limit
        // test.
        ctx->SetU64(2, ((((ctx->GetU64(0))) < ((ctx->GetU64(18))) ? 1UL : 0UL)));
        L_00412E58: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 64 and continues directly into sub_00412E88, which lowers it by
    /// 64 again, so that function's frame starts at the stack pointer this one received; it has no
    /// return step of its own.
    /// </summary>
    public static void sub_00412E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412E80, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 64));
        sub_00412E88(ctx, ram);
    }

    /// <summary>
    /// Repeatedly calls sub_00413C80 with a second argument of 3 on the structure at 0x0058E764 and
    /// adds up the results, until a result is zero, sub_00413CA0 reports zero, or the sum reaches
    /// three times register 5. Returns 1 if the structure reported nonzero on the first check,
    /// otherwise 0.
    /// </summary>
    public static void sub_00412E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412E88, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFFC0)));
        ctx->SetS32(2, unchecked((int)0x00590000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding 0xFFFFE710 as a signed int subtracts 0x18F0, giving 0x0058E710; adding 84 on the
        // next steps yields 0x0058E764.
        ctx->SetS32(2, (int)(((ctx->GetS32(2))) + unchecked((int)0xFFFFE710)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(17, (int)(((ctx->GetS32(2))) + 84));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ((((ctx->GetU64(5))) + ((ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)0x00412EB4));
        ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
        sub_00413CA0(ctx, ram);
        bool branchGuard_0 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
        // The shift and the add below give a limit of 3 times the argument; for example, an
        // argument of 4 gives 12.
        ctx->SetS32(2, (int)(((ctx->GetS32(16))) << 1));
        if (!(branchGuard_0))
        {
            ctx->SetS32(18, (int)(((ctx->GetS32(2))) + ((ctx->GetS32(16)))));
            ctx->SetU64(16, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
            bool dblTestGuard_2;
            do
            {
                ctx->SetU64(31, unchecked((ulong)0x00412ED0));
                ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                sub_00413CA0(ctx, ram);
                bool branchGuard_1 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
                ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                if (!(branchGuard_1))
                {
                    ctx->SetU64(31, unchecked((ulong)0x00412EE0));
                    ctx->SetS32(5, 3);
                    sub_00413C80(ctx, ram);
                    bool branchGuard_2 = true;
                    // Added in the branch-likely delay slot, so it runs only on this path; the
                    // fallback path adds the cleared register 2 instead.
                    ctx->SetS32(16, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(2)))));
                    // Branch-likely: the delay slot is skipped when not taken.
                    if (branchGuard_2) goto L_00412F40;
                }
                ctx->SetU64(2, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                ctx->SetS32(16, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(2)))));
                L_00412F40: ;
                // The loop continues only while the last step added a nonzero amount and the sum
                // is still below the limit; with a limit of 12 and steps of 3, it stops after the
                // sum reaches 12.
                dblTestGuard_2 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
                ctx->SetU64(2, ((((ctx->GetU64(16))) < ((ctx->GetU64(18))) ? 1UL : 0UL)));
            } while (!(dblTestGuard_2) && !(((ctx->GetU64(2))) == ((ctx->GetU64(0)))));
            bool branchGuard_3 = true;
            // Returns 1 once the loop ends, regardless of why it stopped.
            ctx->SetS32(2, 1);
            // Branch-likely: the delay slot is skipped when not taken.
            if (branchGuard_3) goto L_00412F24;
        }
        // Reached only when the first sub_00413CA0 check returns zero, so the function returns 0.
        ctx->SetU64(2, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        L_00412F24: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same accumulate loop as sub_00412E88 on the structure at 0x00591C44. On success it
    /// also calls entry 64/68 of the global object loaded from 0x004A0000 + 1832 and returns 1;
    /// otherwise it returns 0 without that call.
    /// </summary>
    public static void sub_00412F28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00412F28, ctx, ram)) return;
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFFC0)));
        ctx->SetS32(2, unchecked((int)0x00590000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // 0x00590000 + 0x1BF0 gives 0x00591BF0, and adding 84 gives the structure address
        // 0x00591C44 passed to both helpers.
        ctx->SetS32(2, (int)(((ctx->GetS32(2))) + unchecked((int)0x00001BF0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(17, (int)(((ctx->GetS32(2))) + 84));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ((((ctx->GetU64(5))) + ((ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)0x00412F54));
        ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
        sub_00413CA0(ctx, ram);
        bool branchGuard_0 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
        ctx->SetS32(2, (int)(((ctx->GetS32(16))) << 1));
        if (!(branchGuard_0))
        {
            ctx->SetS32(18, (int)(((ctx->GetS32(2))) + ((ctx->GetS32(16)))));
            ctx->SetU64(16, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
            bool dblTestGuard_4;
            do
            {
                ctx->SetU64(31, unchecked((ulong)0x00412F70));
                ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                sub_00413CA0(ctx, ram);
                bool branchGuard_1 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
                ctx->SetU64(4, ((((ctx->GetU64(17))) + ((ctx->GetU64(0))))));
                if (!(branchGuard_1))
                {
                    ctx->SetU64(31, unchecked((ulong)0x00412F80));
                    ctx->SetS32(5, 3);
                    sub_00413C80(ctx, ram);
                    bool branchGuard_2 = true;
                    ctx->SetS32(16, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(2)))));
                    // Branch-likely: the delay slot is skipped when not taken.
                    if (branchGuard_2) goto L_00412FE0;
                }
                ctx->SetU64(2, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                ctx->SetS32(16, (int)(((ctx->GetS32(16))) + ((ctx->GetS32(2)))));
                L_00412FE0: ;
                dblTestGuard_4 = (((ctx->GetU64(2))) == ((ctx->GetU64(0))));
                ctx->SetU64(2, ((((ctx->GetU64(16))) < ((ctx->GetU64(18))) ? 1UL : 0UL)));
            } while (!(dblTestGuard_4) && !(((ctx->GetU64(2))) == ((ctx->GetU64(0)))));
            bool branchGuard_3 = true;
            ctx->SetS32(2, 1);
            // Branch-likely: the delay slot is skipped when not taken.
            if (branchGuard_3) goto L_00412FC4;
        }
        ctx->SetU64(2, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
        L_00412FC4: ;
        // The loop's 1-or-0 outcome is tested before register 2 is reused for the global's address
        // high half, the same ordering as in sub_00412D28.
        bool branchGuard_4 = (!(((ctx->GetU64(2))) == ((ctx->GetU64(0)))));
        ctx->SetS32(2, unchecked((int)0x004A0000));
        if (!(branchGuard_4))
        {
            bool branchGuard_5 = true;
            ctx->SetU64(2, (((ctx->GetU64(0)) + (ctx->GetU64(0)))));
            // Branch-likely: the delay slot is skipped when not taken.
            if (branchGuard_5) goto L_004B0024;
        }
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (((ctx->GetU32(2))) + 1832))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5)))));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3))) + 64)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3))) + 68)));
        uint callTarget_0 = (ctx->GetU32(2));
        ctx->SetU64(31, unchecked((ulong)0x00412FD4));
        ctx->SetS32(4, ((ctx->GetS32(5))) + ((ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget_0, ctx, ram);
        // The return value is fixed at 1 after the indirect call, so that call's result is
        // discarded.
        ctx->SetS32(2, 1);
        L_004B0024: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
