/*
 * Runs a family of small routines on a three-word record whose address arrives in register 4, with
 * words at offsets 0, 4 and 8. Each routine first asks RuntimeDispatcher.CheckEntry whether to run
 * at all, then works only through CpuContext registers and Ps2Memory, following the MIPS
 * convention the code uses: register 29 is the stack pointer, 31 the return address, 4 to 7 the
 * arguments, 2 the result and 0 a constant zero. The larger routines save registers on the stack
 * and pass word 0 of the record through sub_003BD250 and then sub_003BFF60. They then clear all
 * three words, and some also pass the record to sub_003C0480 when bit 0 of their second argument
 * is set. The short routines either clear the record and return its address, or forward word 4 as
 * an extra argument to another routine.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the record in register 4 and a flag in register 5. Word 0 goes through sub_003BD250
    /// and sub_003BFF60, all three words are then zeroed, and if bit 0 of the flag is set the
    /// record itself is passed to sub_003C0480. Registers 16, 17 and 18 are saved because they
    /// carry word 0, the record and the flag across the calls.
    /// </summary>
    public static unsafe void sub_003E0418(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so nothing below runs and
        // this routine changes no registers.
        if (RuntimeDispatcher.CheckEntry(0x003E0418, ctx, ram)) return;
        // Reserves a 64-byte frame: the return address sits at offset 0 and the three 128-bit
        // registers at 16, 32 and 48. The matching +64 releases it before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 2 holds -1 as the stop value for the countdown loop below.
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(18));
        // Adding register 0 copies register 4 unchanged into register 17, so the record address
        // survives the calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // Reads word 4 of the record; subtracting one gives the first value the countdown checks.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool notEqual;
        // The loop compares before it decrements, so it checks every value from word 4 minus 1
        // down to -1 and exits with register 3 at -2. With word 4 equal to 3 it checks 2, 1, 0 and
        // -1, four passes; with 0 it checks -1 once. It writes no memory, and its only result is
        // that final register 3.
        do
        {
            notEqual = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        while (notEqual);
        // Register 31 is set to the address just past this call site before the call, so the
        // callee sees it as its return address; each call below follows the same step.
        ctx->SetU64(31, 0x003E0460u);
        // Word 0 is loaded into register 16, which this routine saved on entry, so it is held
        // until the second call.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))));
        sub_003BD250(ctx, ram);
        // The result of sub_003BD250 in register 2 becomes the first argument of sub_003BFF60, and
        // word 0 becomes its second.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E046Cu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Only bit 0 of the original second argument decides whether sub_003C0480 runs. For a
        // value of 6 the masked result is 0 and the call is skipped; for 7 it is 1 and the call
        // runs.
        ctx->SetU64(2, ctx->GetU64(18) & 1u);
        // All three words are cleared only after both calls, so the record ends empty whether or
        // not the flag is set.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003E0488u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 4 again points at the now cleared record when sub_003C0480 runs.
            sub_003C0480(ctx, ram);
        }
        // Restores the saved registers and return address from the same offsets used on entry,
        // then releases the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Leaves through the dispatcher with the restored return address instead of a plain C#
        // return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Clears the three words of the record in register 4 and returns the record address unchanged
    /// in register 2. It makes no calls and uses no stack.
    /// </summary>
    public static unsafe void sub_003E04A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E04A0, ctx, ram)) return;
        // The argument is copied to the result register; the stores that follow write only memory,
        // so this value is what the caller receives.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Stores register 0, which is zero, into words 0, 8 and 4.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Forwards to sub_003D7C30 with registers 4 and 5 untouched, word 4 of the record in register
    /// 6 and the constant 1 in register 7. Register 2 is not touched afterwards, so the caller
    /// receives whatever that routine leaves there.
    /// </summary>
    public static unsafe void sub_003E04B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E04B8, ctx, ram)) return;
        // A 16-byte frame is enough because only the return address needs saving around the single
        // call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, 1);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(31, 0x003E04CCu);
        // Word 4 is read just before the call, so the value passed is the one present on entry.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u))));
        sub_003D7C30(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same shape as sub_003E04B8, but the target is sub_003D7FE8.
    /// </summary>
    public static unsafe void sub_003E04D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E04D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, 1);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(31, 0x003E04ECu);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u))));
        sub_003D7FE8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Sets up the record in register 4. It writes a constant to word 0, calls sub_003E0570, and if
    /// bit 0 of the second argument is set passes the record to sub_003C0480. Words 4 and 8 are not
    /// written here.
    /// </summary>
    public static unsafe void sub_003E0520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0520, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The constant is built in two steps, 5242880 plus -5232, so word 0 receives 5237648.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -5232);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E0548u);
        // Word 0 is written before sub_003E0570 is called, so that routine and anything it calls
        // already see the new value.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(2));
        sub_003E0570(ctx, ram);
        // The flag is masked and tested before register 16 is restored from the stack, because
        // that restore overwrites the masked value.
        ctx->SetU64(16, ctx->GetU64(16) & 1u);
        bool isZero = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        if (!isZero)
        {
            ctx->SetU64(31, 0x003E055Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            // Register 16 is reloaded after the call as well, so both paths leave it with its
            // value from entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Reads a word at a fixed address and calls sub_003DA858 only when that word is zero;
    /// otherwise it just returns. The arguments in registers 4 and 5 pass through untouched.
    /// </summary>
    public static unsafe void sub_003E0570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0570, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The offset 4294966532u wraps around in 32-bit unsigned addition and acts as -764, so the
        // word read is at 4849664 minus 764, which is 4848900.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294966532u))));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // Register 3 was loaded from a single word, so the test is true only when that word is
        // exactly zero.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003E058Cu);
            sub_003DA858(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Does nothing past the entry check and goes back to the caller through the dispatcher.
    /// </summary>
    public static unsafe void sub_003E0598(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0598, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same steps as sub_003E04A0: clears words 0, 8 and 4 of the record and returns its address in
    /// register 2.
    /// </summary>
    public static unsafe void sub_003E05A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E05A0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Like sub_003E0418 without the flag. It runs the countdown, sends word 0 through sub_003BD250
    /// and sub_003BFF60, then clears the record. It never calls sub_003C0480, so a 48-byte frame
    /// saving only registers 16 and 17 is enough.
    /// </summary>
    public static unsafe void sub_003E05B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E05B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool notEqual;
        // Same countdown as in sub_003E0418, leaving register 3 at -2.
        do
        {
            notEqual = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        while (notEqual);
        ctx->SetU64(31, 0x003E05F8u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))));
        sub_003BD250(ctx, ram);
        // Here the second argument is set before the first, unlike in sub_003E0418. Both are in
        // place before the call, so sub_003BFF60 receives the same values.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E0604u);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Clears words 4, 0 and 8 in that order; no code runs between the stores, so the order has
        // no visible effect.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same steps as sub_003E0418. Only the return addresses placed in register 31 differ.
    /// </summary>
    public static unsafe void sub_003E0628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0628, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool notEqual;
        do
        {
            notEqual = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        while (notEqual);
        ctx->SetU64(31, 0x003E0670u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E067Cu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Bit 0 of the saved second argument again decides whether sub_003C0480 runs.
        ctx->SetU64(2, ctx->GetU64(18) & 1u);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003E0698u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Forwards to sub_003D74F8 the same way sub_003E04B8 forwards to sub_003D7C30, passing word 4
    /// in register 6 and 1 in register 7.
    /// </summary>
    public static unsafe void sub_003E06B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E06B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, 1);
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(31, 0x003E06C4u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u))));
        sub_003D74F8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same as sub_003E04A0: zeroes the three words and returns the record address.
    /// </summary>
    public static unsafe void sub_003E06D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E06D0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same as sub_003E0418, differing only in the return addresses set before each call.
    /// </summary>
    public static unsafe void sub_003E06E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E06E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool notEqual;
        do
        {
            notEqual = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        while (notEqual);
        ctx->SetU64(31, 0x003E0730u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E073Cu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) & 1u);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003E0758u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same as sub_003E04A0: zeroes the three words and returns the record address.
    /// </summary>
    public static unsafe void sub_003E0770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0770, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u)), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same as sub_003E0418, differing only in the return addresses set before each call.
    /// </summary>
    public static unsafe void sub_003E0788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0788, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool notEqual;
        do
        {
            notEqual = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        while (notEqual);
        ctx->SetU64(31, 0x003E07D0u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E07DCu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) & 1u);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003E07F8u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same as sub_003E05B8: countdown, the two calls on word 0, then the record is cleared, with
    /// no flag check.
    /// </summary>
    public static unsafe void sub_003E0810(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0810, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool notEqual;
        do
        {
            notEqual = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        while (notEqual);
        ctx->SetU64(31, 0x003E0850u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17)))));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E085Cu);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Clears word 4 of the record and then continues straight into sub_003E0888.
    /// </summary>
    public static unsafe void sub_003E0880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0880, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 4u)), ctx->GetU32(0));
        // Register 31 is left as the caller set it and no OnReturn follows here, so sub_003E0888
        // receives this routine's own return address, with register 4 still pointing at the
        // record.
        sub_003E0888(ctx, ram);
    }

}
