/*
 * Two routines work on an emulated register file (CpuContext, read and written by register number)
 * and a byte array of guest memory. They return results in register 2 and continue through
 * RuntimeDispatcher.OnReturn with the address held in register 31. sub_001EFB40 turns a kind code
 * in register 4 and a 16-bit value in register 5 into an index, or into -1 when the value is
 * outside the range that kind accepts. sub_001EFC80 saves registers on the guest stack and calls
 * sub_001DDD08. It then checks its second argument through sub_001EFB40 with kind 0, reads a
 * status byte and dispatches through an in-memory table of call targets. Comparisons against
 * register 0 are tests against zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Kind 0 maps values 1..6 to 0..5. Kind 1 reads the value as two decimal digits. Kind 2 reads
    /// three digits below 1000 and subtracts 896 from larger values. Kind 4 divides by eight. Any
    /// other kind gives -1.
    /// </summary>
    public static unsafe void sub_001EFB40(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's CheckEntry reports true for this entry address, which equals the
        // hex address in the method's name, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(2030400u, ctx, ram)) return;
        // Shifting left by 16 here and arithmetic right by 16 into register 6 below sign-extends
        // the low half of the argument, so 0xFFFF becomes -1.
        ctx->SetS32(5, ((int)(ctx->GetU32(5)) << 16));
        ctx->SetS32(2, (int)(1));
        // Register 2 holds 1 at this point, so this tests for kind 1, which the else branch
        // handles.
        bool branchCond67 = ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(2)));
        ctx->SetS32(6, ((int)(ctx->GetS32(5)) >> 16));
        if (!branchCond67)
        {
            // Register 2 becomes 1 for kinds below 2 (signed compare); kinds 2 and up take the
            // first branch.
            ctx->SetU64(2, (ulong)((long)(ctx->GetS64(4)) < (long)((long)2)? 1 : 0));
            if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(2));
            }
            else
            {
                bool branchCond64 = ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(0)));
                // For kind 0 the candidate result is value-1; it is computed before the branch so
                // L_0c30 can range-check it.
                ctx->SetS32(2, (int)((ctx->GetS32(6)) + (-1)));
                if (branchCond64)
                {
                    goto L_0c30;
                }
                // Negative kinds end here with -1.
                ctx->SetS32(2, (int)(-1));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            // Register 2 was just set to 2, so this tests for kind 2; the next test compares
            // against 4 to catch kind 4, and every other kind of at least 2 returns -1.
            bool branchCond65 = ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(2)));
            ctx->SetS32(2, (int)(4));
            if (branchCond65)
            {
                goto L_0c50;
            }
            bool branchCond66 = ((ulong)(ctx->GetU64(4)) == (ulong)(ctx->GetU64(2)));
            ctx->SetS32(3, (int)(-1));
            if (branchCond66)
            {
                goto L_0cd0;
            }
            ctx->SetS32(2, (int)(-1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        L_0c30:
            ctx->SetS32(4, (int)(-1));
            // The unsigned compare treats a negative value-1 as huge, so one test accepts only
            // 0..5: value 3 gives 2, while value 0 or 7 gives the -1 held in register 4.
            ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(2)) < (ulong)((ulong)6)? 1 : 0));
            if ((ulong)(ctx->GetU64(3)) == 0UL) ctx->SetU64(2, ctx->GetU64(4));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        else
        {
            // Kind 1 splits the value by 10 into tens (LO) and units (HI); for example 23 gives
            // quotient 2 and remainder 3.
            ctx->SetS32(2, (int)(10));
            ctx->SetS32(3, (int)(10));
            int dividend = (int)(ctx->GetS32(6));
            int divisor = (int)(ctx->GetS32(2));
            // The emulated divide sets LO to 1 or -1 by the dividend's sign and HI to the dividend
            // when the divisor is zero, and gives int.MinValue with remainder 0 for int.MinValue /
            // -1, where C# division would throw.
            if (divisor == 0) {
                ctx->LO = unchecked(dividend < 0 ? (ulong)(long)1 : (ulong)(long)-1);
                ctx->HI = unchecked((ulong)(long)dividend);
            }
            else if (dividend == int.MinValue && divisor == -1) {
                ctx->LO = unchecked((ulong)(long)int.MinValue);
                ctx->HI = unchecked((ulong)0L);
            }
            else {
                ctx->LO = unchecked((ulong)(long)(dividend / divisor));
                ctx->HI = unchecked((ulong)(long)(dividend % divisor));
            }
            // Break with code 7 is raised only when the divisor register is zero; with the
            // constant 10 loaded above it cannot fire on this path.
            if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) RuntimeDispatcher.Break(ctx, ram, (uint)(7));
            ctx->SetU64(4, (ulong)((ulong)(ctx->LO)));
            ctx->SetU64(5, (ulong)((ulong)(ctx->HI)));
            ctx->SetS32(4, (int)((ctx->GetS32(4)) + (-1)));
            // Tens minus one must be below 6 unsigned, so tens 1..6 pass and tens 0 wraps to a
            // large number and fails.
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(4)) < (ulong)((ulong)6)? 1 : 0));
            bool branchCond62 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            // Units minus one goes into register 2 for the next test, which admits units 1..3
            // only.
            ctx->SetS32(2, (int)((ctx->GetS32(5)) + (-1)));
            if (branchCond62)
            {
                goto L_0e20;
            }
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) < (ulong)((ulong)3)? 1 : 0));
            bool branchCond63 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            ctx->SetS32(2, (int)((int)((ctx->GetU32(4))) << 1));
            if (branchCond63)
            {
                goto L_0e20;
            }
            // The result is 3*(tens-1) + units + 5: 23 gives 3*1+3+5 = 11, and accepted values run
            // from 11 (giving 6) to 63 (giving 23).
            ctx->SetS32(3, (int)((ctx->GetS32(5)) + (5)));
            ctx->SetS32(2, (int)((ctx->GetS32(2)) + (ctx->GetS32(4))));
            ctx->SetS32(2, (int)((ctx->GetS32(2)) + (ctx->GetS32(3))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    // Kind 2: values of 1000 and more return value-896 (1000 gives 104); smaller values are split
    // into hundreds, tens and units.
    L_0c50:
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(6)) < (long)((long)1000)? 1 : 0));
        bool branchCond68 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(2, (int)(100));
        if (!branchCond68)
        {
            ctx->SetS32(2, (int)((ctx->GetS32(6)) + (-896)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The first divide by 100 leaves the hundreds digit in LO and the remaining two digits in
        // HI.
        ctx->SetS32(3, (int)(100));
        int dividend0 = (int)(ctx->GetS32(6));
        int divisor0 = (int)(ctx->GetS32(2));
        if (divisor0 == 0) {
            ctx->LO = unchecked(dividend0 < 0 ? (ulong)(long)1 : (ulong)(long)-1);
            ctx->HI = unchecked((ulong)(long)dividend0);
        }
        else if (dividend0 == int.MinValue && divisor0 == -1) {
            ctx->LO = unchecked((ulong)(long)int.MinValue);
            ctx->HI = unchecked((ulong)0L);
        }
        else {
            ctx->LO = unchecked((ulong)(long)(dividend0 / divisor0));
            ctx->HI = unchecked((ulong)(long)(dividend0 % divisor0));
        }
        if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) RuntimeDispatcher.Break(ctx, ram, (uint)(7));
        ctx->SetS32(2, (int)(10));
        ctx->SetS32(3, (int)(10));
        ctx->SetU64(5, (ulong)((ulong)(ctx->LO)));
        ctx->SetU64(4, (ulong)((ulong)(ctx->HI)));
        ctx->SetS32(5, (int)((ctx->GetS32(5)) + (-1)));
        // Hundreds minus one must be below 6 unsigned, so only hundreds 1..6 survive.
        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(5)) < (ulong)((ulong)6)? 1 : 0));
        // Dividing the whole value by 10 keeps only HI, the units digit, in register 6; the next
        // division of the two-digit remainder by 10 keeps LO, the tens digit.
        int dividend1 = (int)(ctx->GetS32(6));
        int divisor1 = (int)(ctx->GetS32(2));
        if (divisor1 == 0) {
            ctx->LO = unchecked(dividend1 < 0 ? (ulong)(long)1 : (ulong)(long)-1);
            ctx->HI = unchecked((ulong)(long)dividend1);
        }
        else if (dividend1 == int.MinValue && divisor1 == -1) {
            ctx->LO = unchecked((ulong)(long)int.MinValue);
            ctx->HI = unchecked((ulong)0L);
        }
        else {
            ctx->LO = unchecked((ulong)(long)(dividend1 / divisor1));
            ctx->HI = unchecked((ulong)(long)(dividend1 % divisor1));
        }
        ctx->SetU64(6, (ulong)((ulong)(ctx->HI)));
        // Neither of these two divisions has a Break check; both divide by the constant 10.
        int dividend2 = (int)(ctx->GetS32(4));
        int divisor2 = (int)(ctx->GetS32(2));
        if (divisor2 == 0) {
            ctx->LO = unchecked(dividend2 < 0 ? (ulong)(long)1 : (ulong)(long)-1);
            ctx->HI = unchecked((ulong)(long)dividend2);
        }
        else if (dividend2 == int.MinValue && divisor2 == -1) {
            ctx->LO = unchecked((ulong)(long)int.MinValue);
            ctx->HI = unchecked((ulong)0L);
        }
        else {
            ctx->LO = unchecked((ulong)(long)(dividend2 / divisor2));
            ctx->HI = unchecked((ulong)(long)(dividend2 % divisor2));
        }
        ctx->SetU64(2, (ulong)((ulong)(ctx->LO)));
        bool branchCond73 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0)));
        ctx->SetS32(3, (int)((ctx->GetS32(2)) + (-1)));
        if (!branchCond73)
        {
            // Tens must be 1..3 and units 1..4; failing either test, or the hundreds test, falls
            // to L_0e20 and returns -1.
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(3)) < (ulong)((ulong)3)? 1 : 0));
            bool branchCond74 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
            ctx->SetS32(4, (int)((ctx->GetS32(6)) + (-1)));
            if (!branchCond74)
            {
                ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(4)) < (ulong)((ulong)4)? 1 : 0));
                bool branchCond75 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(2, (int)(12));
                if (branchCond75)
                {
                    goto L_0ff0;
                }
            }
        }
    // Shared exit that returns -1 for out-of-range kind 1 and kind 2 values.
    L_0e20:
        ctx->SetS32(2, (int)(-1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0ff0:
        ctx->SetS32(3, (int)((int)(ctx->GetU32(3))) << 2);
        // The result is 12*(hundreds-1) + 4*(tens-1) + (units-1) + 24: 123 gives 0+4+2+24 = 30,
        // 111 gives 24, and 634 gives 60+8+3+24 = 95. The 64-bit product's halves are also stored
        // in LO and HI.
        long lresult969 = (long)((long)ctx->GetS32(5)) * (long)((long)ctx->GetS32(2));
        ctx->LO=(ulong)((int)((lresult969))); ctx->HI=(ulong)((int)((lresult969) >> 32));
        ctx->SetS32(2, (int)(((int)((lresult969)))));
        ctx->SetS32(3, (int)((ctx->GetS32(3)) + (24)));
        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (ctx->GetS32(3))));
        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (ctx->GetS32(4))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    // Kind 4 adds 7 only for negative values, which makes the arithmetic shift by 3 round toward
    // zero, then adds 96: 20 gives 2+96 = 98, and -9 gives -1+96 = 95.
    L_0cd0:
        ctx->SetS32(2, (int)((ctx->GetS32(6)) + (7)));
        // Register 3 is -1 here, so this tests value >= 0; for those values the unadjusted value
        // replaces value+7.
        ctx->SetU64(3, (ulong)((long)(ctx->GetS64(3)) < (long)(ctx->GetS64(6))? 1 : 0));
        if ((ulong)(ctx->GetU64(3)) != 0UL) ctx->SetU64(2, (ulong)(ctx->GetU64(6)));
        ctx->SetS32(2, (int)((ctx->GetS32(2)) >> 3));
        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes a base address in register 4 and a 16-bit selector in register 5, and returns 0 unless
    /// sub_001DDD08 returns non-zero. In that case a zero selector calls sub_001F36C8. A selector
    /// of 1..6 reads a signed byte at base+selector+3 and, when it is neither 0 nor 3, calls the
    /// routine the table gives for that selector. Every call gets the base address as its argument.
    /// </summary>
    public static unsafe void sub_001EFC80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2030720u, ctx, ram)) return;
        // Reserves a 48-byte guest stack frame: registers 16 and 17 are saved as 128-bit values at
        // offsets 32 and 16 and register 31 as 64 bits at offset 0, and L_1150 restores them from
        // the same slots before returning.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (-48)));
        ctx->SetS32(5, (int)((int)(ctx->GetU32(5))) << 16);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29)) + (16u)), ctx->GetVec(17));
        // Register 16 keeps the base argument across calls, and register 17 keeps the
        // sign-extended selector.
        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), (ulong)(ctx->GetU64(31)));
        // Register 31 is loaded with the address after the call site before each call, so the
        // callee's OnReturn has a continuation; register 5 still holds the selector shifted left
        // by 16 when sub_001DDD08 runs.
        ctx->SetU64(31, (ulong)(2030752UL));
        ctx->SetS32(17, (int)((ctx->GetS32(5)) >> 16));
        sub_001DDD08(ctx, ram);
        // A zero result from sub_001DDD08 skips everything and returns 0 through L_12b0.
        bool branchCond80 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        if (!branchCond80)
        {
            bool branchCond81 = !((ulong)(ctx->GetU64(17)) == (ulong)(ctx->GetU64(0)));
            // Clearing register 4 makes sub_001EFB40 run as kind 0, turning selector 1..6 into
            // index 0..5 and anything else into -1.
            ctx->SetU64(4, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
            if (!branchCond81)
            {
                ctx->SetU64(31, (ulong)(2030776UL));
                ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                sub_001F36C8(ctx, ram);
                if (true) {
                    // Each call path restores register 16 here, then joins L_1150, which restores
                    // the rest and passes on the callee's register 2 as the result.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
                    goto L_1150;
                }
            }
            ctx->SetU64(31, (ulong)(2030792UL));
            ctx->SetU64(5, (ulong)((ctx->GetU64(17)) + (ctx->GetU64(0))));
            sub_001EFB40(ctx, ram);
            ctx->SetU64(3, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));
            ctx->SetS32(2, (int)(-1));
            // An index of -1 leads to the zero return at the end of the branch.
            bool branchCond82 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2)));
            ctx->SetS32(2, (int)((ctx->GetS32(16)) + (ctx->GetS32(3))));
            if (!branchCond82)
            {
                // The status byte is read sign-extended from base + index + 4. A value of 0
                // returns 0 directly, and 3 skips the table and returns 0 at the end of the
                // branch.
                ctx->SetS32(3, (int)((long)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU32(2)) + (4u))))));
                bool branchCond83 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
                if (branchCond83)
                {
                    goto L_12b0;
                }
                ctx->SetS32(2, (int)(3));
                bool branchCond84 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(2)));
                ctx->SetS32(2, (int)((ctx->GetS32(17)) + (-1)));
                if (!branchCond84)
                {
                    ctx->SetS32(2, (int)((int)(ctx->GetU32(2))) << 16);
                    ctx->SetS32(5, (int)((ctx->GetS32(2)) >> 16));
                    // This repeats the 0..5 range test that sub_001EFB40 already passed, so every
                    // valid index reaches the table read below.
                    ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(5)) < (ulong)((ulong)6)? 1 : 0));
                    bool branchCond85 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0)));
                    // The table base is 4980736 - 28224; the entry for index i is the 32-bit word
                    // at base + 4*i.
                    ctx->SetS32(2, (int)(4980736));
                    if (!branchCond85)
                    {
                        ctx->SetS32(3, (int)((int)(ctx->GetU32(5))) << 2);
                        ctx->SetS32(2, (int)((ctx->GetS32(2)) + (-28224)));
                        ctx->SetS32(3, (int)((ctx->GetS32(3)) + (ctx->GetS32(2))));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                        // Known entry values become direct calls; any other word is handed to
                        // RuntimeDispatcher.JumpIndirect and this method returns at once.
                        switch (((uint)(ctx->GetU32(4))))
                        {
                            case 2030876: goto L_125c;
                            case 2030892: goto L_126c;
                            case 2030908: goto L_127c;
                            case 2030924: goto L_128c;
                            case 2030940: goto L_129c;
                            case 2030956: goto L_12ac;
                            default:
                                RuntimeDispatcher.JumpIndirect(((uint)(ctx->GetU32(4))), ctx, ram);
                                return;
                        }
                    L_125c:
                        ctx->SetU64(31, (ulong)(2030884UL));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        sub_001F03D0(ctx, ram);
                        if (true) {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
                            goto L_1150;
                        }
                    L_126c:
                        ctx->SetU64(31, (ulong)(2030900UL));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        sub_001F0DF0(ctx, ram);
                        if (true) {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
                            goto L_1150;
                        }
                    L_127c:
                        ctx->SetU64(31, (ulong)(2030916UL));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        sub_001F1698(ctx, ram);
                        if (true) {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
                            goto L_1150;
                        }
                    L_128c:
                        ctx->SetU64(31, (ulong)(2030932UL));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        sub_001F1D90(ctx, ram);
                        if (true) {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
                            goto L_1150;
                        }
                    L_129c:
                        ctx->SetU64(31, (ulong)(2030948UL));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        sub_001F22D8(ctx, ram);
                        if (true) {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
                            goto L_1150;
                        }
                    L_12ac:
                        ctx->SetU64(31, (ulong)(2030964UL));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        sub_001F2D90(ctx, ram);
                        if (true) {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
                            goto L_1150;
                        }
                    }
                }
            }
            // Reached when the index is -1 or the status byte is 3, so the method returns 0.
            ctx->SetU64(2, (ulong)((ctx->GetU64(0)) + (ctx->GetU64(0))));
        }
    L_12b0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (32u))));
    // Common epilogue that restores register 17 and the return address saved in the frame.
    L_1150:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29)) + (16u))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
        // Frees the 48-byte frame and continues at the restored return address.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
