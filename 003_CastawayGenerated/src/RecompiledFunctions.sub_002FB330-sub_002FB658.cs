/*
 * Each function runs one routine against the shared CPU state and RAM image: it reads and writes
 * registers through ctx and memory through Ps2Memory, and most of them finish by passing register
 * 31 to RuntimeDispatcher.OnReturn. Register 29 works as the stack pointer, register 31 as the
 * return address, registers 4 to 8 carry arguments and register 2 carries the result, as in the
 * MIPS conventions the code plainly follows. sub_002FB330 builds a float from a call's result and
 * hands it to sub_002FB390. That function sets FPU register 1 and falls into sub_002FB39C, which
 * clamps the value to a level and updates fields 156, 160 and 168 of the object in register 4. The
 * rest are small accessors, flag setters, a table lookup and two indirect callers driven by an
 * in-memory descriptor.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002FB330(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function leaves at once, before any register or memory
        // change.
        if (RuntimeDispatcher.CheckEntry(0x002FB330, ctx, ram)) return;
        // Reserves a 32-byte frame. Register 16 is saved at +16 and the return address at +0, and
        // both come back from the same slots before register 29 is moved back.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Adding register 0, which the MIPS model keeps at zero, is a plain copy. The object
        // pointer from argument register 4 goes into register 16 so it survives the calls below.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 2 was just set to a base value. The word at base plus 20132 becomes the first
        // argument, and if that word is zero the whole update is skipped.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20132)));
        if ((ctx->GetU64(4) == (ulong)(ctx->GetU64(0))))
        {
            // With nothing to update, the result is simply the current field 168 of the object.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 168)));
        }
        else
        {
            // Register 31 is set to the address after each call before the call is made, since
            // callees return through OnReturn with that register.
            ctx->SetU64(31, 0x002FB358);
            ctx->SetS32(5, 3);
            RecompiledFunctions.sub_001DCA68(ctx, ram);
            ctx->SetS32(1, unchecked((int)1120403456));
            // The integer bit pattern moves unchanged into FPU register 1. FPU register 12 is
            // loaded the same way just below.
            ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(1, unchecked((int)1056964608));
            ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
            // Argument register 5 is cleared, so for this caller sub_002FB39C stores the new level
            // in field 168 directly and leaves fields 156 and 160 alone.
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 0x002FB37C);
            // The float passed on is (F0 after the call + F1) * F12. sub_002FB39C scales it again
            // by the FPU register 1 that sub_002FB390 sets.
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            RecompiledFunctions.sub_002FB390(ctx, ram);
            // Field 168 is read again after the call, so the caller gets any value sub_002FB39C
            // has just stored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 168)));
        }
        ctx->SetVec(16,  Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Sets FPU register 1 from a bit pattern built in two halves, upper 16 bits first and then an
    /// OR of the lower 16. It then falls straight into sub_002FB39C, which does the return.
    /// </summary>
    public static void sub_002FB390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB390, ctx, ram)) return;
        ctx->SetS32(1, unchecked((int)1042481152));
        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 55050));
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        RecompiledFunctions.sub_002FB39C(ctx, ram);
    }

    /// <summary>
    /// Turns the float in FPU register 12 into a level from 0 to 15 and stores it in field 168 of
    /// the object in register 4. When the level changes, register 5 is non-zero and field 156 is
    /// not positive, it also updates fields 156 and 160.
    /// </summary>
    public static void sub_002FB39C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB39C, ctx, ram)) return;
        // Sets up a 64-byte frame: the return address at +0 and registers 18, 17 and 16 at +16,
        // +32 and +48, all restored before the frame is released.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(1, unchecked((int)1056964608));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // F12 is multiplied by FPU register 1, and the bit pattern placed in FPU register 0 is
        // added before the conversion to an integer word.
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));
        ctx->SetS32(16, (int)(ctx->GetFpuBits(0)));
        // Clamps the level: a negative result becomes 0 and 16 or more becomes 15. For example, 20
        // gives 15, -3 gives 0 and 7 stays 7.
        var nonNegative = ctx->GetS64(16) >= (long)0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!nonNegative)
        {
            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(3, ((ctx->GetS64(16) < (long)16) ? 1UL : 0UL));
            // Register 2 always gets 15, but it only replaces register 16 when the comparison
            // found the level was not below 16.
            ctx->SetS32(2, 15);
            if ((ctx->GetU64(3) == 0))
            {
                ctx->SetU64(16, (ulong)(ctx->GetU64(2)));
            }
        }

        // If the clamped level equals the stored field 168, nothing is written and only register
        // 16 is restored.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 168)));
        if ((ctx->GetU64(16) == (ulong)(ctx->GetU64(2))))
        {
            ctx->SetVec(16,  Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 156)));
            // A positive field 156 means the new level is stored with no other change.
            if ((ctx->GetS64(2) > (long)0))
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 168), ctx->GetU32(16));
            }
            else if ((ctx->GetU64(5) == (ulong)(ctx->GetU64(0))))
            {
                // A zero register 5 also skips the extra bookkeeping and just stores the level.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 168), ctx->GetU32(16));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 160)));
                // A non-zero field 160 is cleared, and field 156 is later set to 10.
                if ((ctx->GetU64(2) != (ulong)(ctx->GetU64(0))))
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 160), ctx->GetU32(0));
                    ctx->SetS32(2, 10);
                }
                else
                {
                    var positive = ctx->GetS64(16) > (long)0;
                    ctx->SetS32(2, 10);
                    // When field 160 is zero, a level above 0 goes straight to setting field 156
                    // to 10. A level of 0 runs the calls below first.
                    if (!positive)
                    {
                        ctx->SetS32(17, 4784128);
                        // The word at base plus 10540 is created on first need. If it is zero,
                        // sub_003C03B0 is called with 140, its result is passed to sub_00273678,
                        // and that call's result is stored back so later runs reuse it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540)));
                        if ((ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
                        {
                            ctx->SetU64(31, 0x002FB438);
                            ctx->SetS32(4, 140);
                            RecompiledFunctions.sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 0x002FB440);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            RecompiledFunctions.sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 10540), ctx->GetU32(2));
                        }

                        // Argument register 5 is built as an upper half ORed with 2582, and
                        // sub_002737C8 gets the cached word as its first argument.
                        ctx->SetS32(5, unchecked((int)2525757440));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 10540)));
                        ctx->SetU64(31, 0x002FB454);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 2582));
                        RecompiledFunctions.sub_002737C8(ctx, ram);
                        // Register 2 is set to 10 again because the calls above may have changed
                        // it.
                        ctx->SetS32(2, 10);
                    }
                }

                // Every path that reaches here stores 10 in field 156 and then the clamped level
                // in field 168.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 156), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 168), ctx->GetU32(16));
            }

            // Register 16 is restored only here because it holds the level until the writes above.
            ctx->SetVec(16,  Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }

        ctx->SetVec(17,  Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18,  Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 in register 2 only when field 200 of the object is 1 or 2. The object is reached
    /// through the word at the base address. Zero, negative values and values of 3 or more give 0.
    /// </summary>
    public static void sub_002FB478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB478, ctx, ram)) return;
        ctx->SetS32(3, 5308416);
        // Adding 4294944420 wraps in 32 bits, so the address is the base minus 22876. sub_002FB4A0
        // reads the same word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944420)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 200)));
        var isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // The zero test is needed because 0 < 3 would otherwise give 1.
        if (!isZero && (ctx->GetS64(2) >= (long)0))
        {
            ctx->SetU64(4, ((ctx->GetS64(2) < (long)3) ? 1UL : 0UL));
        }

        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns field 1136 of the object that sub_002FB478 also reaches through the word at base
    /// minus 22876.
    /// </summary>
    public static void sub_002FB4A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB4A0, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 1136)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_00306610 with the word at base plus 20124, a second address and three zero
    /// arguments, then sets field 140 of the object in register 4 to 1. sub_002FB4F8 clears the
    /// same field and sub_002FB540 reads it.
    /// </summary>
    public static void sub_002FB4B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB4B0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20124)));
        // The second argument is the base in register 5 plus 23040. sub_002FB4F8 uses 23048
        // instead.
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 23040));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002FB4E0);
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RecompiledFunctions.sub_00306610(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // Register 16 keeps the object pointer across the call, so reloading register 31 first
        // does not affect this store.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140), ctx->GetU32(2));
        ctx->SetVec(16,  Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Runs the same sequence as sub_002FB4B0 with the other address, and ends by setting field 140
    /// to 0 from register 0.
    /// </summary>
    public static void sub_002FB4F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB4F8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20124)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 23048));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002FB528);
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RecompiledFunctions.sub_00306610(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140), ctx->GetU32(0));
        ctx->SetVec(16,  Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns field 140 of the object in register 4, the flag written by sub_002FB4B0 and
    /// sub_002FB4F8.
    /// </summary>
    public static void sub_002FB540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB540, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 140)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Maps a code in register 5 to a small result in register 2 through a table of eight four-byte
    /// entries at base plus 25792.
    /// </summary>
    public static void sub_002FB548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB548, ctx, ram)) return;
        // The comparison is unsigned, so a negative code looks huge and, like any code of 8 or
        // more, returns 14.
        var t0 = ((ctx->GetU64(5) < (ulong)8) ? 1UL : 0UL);
        ctx->SetU64(2, t0);
        var outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!outOfRange)
        {
            // The address is index times four plus the table address, so code 3 reads the entry at
            // base plus 25804.
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 25792));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var target = ctx->GetU32(4);
            // Each listed entry value selects a constant; for example, 0x002FB584 gives 0. An
            // unlisted entry goes to JumpIndirect, and this function returns without OnReturn.
            // Register 4 is left holding the entry.
            switch (target)
            {
                case 0x002FB56C:
                    ctx->SetS32(2, 17);
                    break;
                case 0x002FB574:
                    ctx->SetS32(2, 3);
                    break;
                case 0x002FB57C:
                    ctx->SetS32(2, 2);
                    break;
                case 0x002FB584:
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    break;
                case 0x002FB58C:
                    ctx->SetS32(2, 5);
                    break;
                case 0x002FB594:
                    ctx->SetS32(2, 4);
                    break;
                case 0x002FB59C:
                    ctx->SetS32(2, 1);
                    break;
                case 0x002FB5A4:
                    ctx->SetS32(2, 6);
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        ctx->SetS32(2, 14);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Sets field 164 of the object in register 4 to 1, and register 2 is left at 1.
    /// </summary>
    public static void sub_002FB5B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB5B8, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 164), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Does nothing beyond the entry check and the return. sub_002FB5D0 and sub_002FB5D8 have the
    /// same body.
    /// </summary>
    public static void sub_002FB5C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB5C8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static void sub_002FB5D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB5D0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static void sub_002FB5D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB5D8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls a function chosen by the descriptor in register 4. Its fields are a signed halfword
    /// adjustment at +0, a signed halfword mode at +2, a table offset or direct target at +4, and
    /// the base word at +8. The callee gets base plus adjustment in register 4, with register 5
    /// unchanged, and its register 2 stays as this function's result.
    /// </summary>
    public static void sub_002FB5E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB5E0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2))));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8)));
        // A negative mode means the word at +4 is the target. Zero or more is an index into a
        // table of eight-byte entries.
        if ((ctx->GetS64(7) >= (long)0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4))));
            ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            // The table address is the word stored at the base plus the signed halfword at +4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // Adding 4294967295 and 4294967288 wraps to -1 and -8, so the left/right pair loads
            // the eight bytes just below table plus index times 8. For index 2 that is table+8
            // through table+15, even if unaligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            // The entry is copied to the aligned stack slot at +0, so its word at +4 (the target)
            // and its halfword at +0 (an extra adjustment) can be read with ordinary loads.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4)));
        }

        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 0))));
        if ((ctx->GetS64(7) >= (long)0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0))));
            // The entry's adjustment plus the descriptor's own adjustment at +0 is added to the
            // base to form the first argument.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }

        var t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FB648);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        // Register 31 is set to the resume address before the indirect call. The return address
        // saved at +16 is reloaded afterwards because the call replaced it.
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Makes the same descriptor call as sub_002FB5E0, with the descriptor in register 7 and the
    /// base in register 9, so registers 5 and 6 reach the callee unchanged.
    /// </summary>
    public static void sub_002FB658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002FB658, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 2))));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 8)));
        if ((ctx->GetS64(8) >= (long)0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 4))));
            ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // As in sub_002FB5E0, the eight bytes just below table plus mode times 8 are copied
            // through the stack slot at +0.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4)));
        }

        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 0))));
        if ((ctx->GetS64(8) >= (long)0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }

        var t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x002FB6C0);
        // The first argument is the base plus the combined adjustment, or plus only the
        // descriptor's own adjustment when the mode is negative.
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
