/*
 * Works on one object passed in register 4. Its words at offsets 164, 168, 172, 180, 184 and 188
 * hold state, and the block at offset 136 is driven through fixed call sequences. Register 4
 * carries the first argument, register 2 the result, register 29 the stack pointer and register 31
 * the return address, which every routine hands to RuntimeDispatcher.OnReturn at its end. While
 * the word at 164 is zero, sub_002E5C10, sub_002E5C50, sub_002E5C90 and sub_002E5D30 skip all
 * work, and sub_002E5F18 clears that word while setting 172 to 1. Two of them adjust the counter
 * at 184 and rebuild through sub_002E5E00, and sub_002E5ED0 multiplies that counter by a computed
 * factor.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in register 2 when the word at 164 is zero, otherwise 1. In the nonzero case, if
    /// the word at 188 is positive, it calls sub_002D2210 with the same object and that value minus
    /// one in register 5. Example: 188 holding 3 passes 2, while 0 or a negative value makes no
    /// call but still returns 1.
    /// </summary>
    public static unsafe void sub_002E5C10(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, leaving registers, stack and
        // memory as they were.
        if (RuntimeDispatcher.CheckEntry(0x002E5C10, ctx, ram)) return;
        // Reserves a 16-byte frame that only keeps the return address, because the call below
        // overwrites register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 164U)));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 188U)));
            // The sign test on the loaded word is taken first, and register 2 is then set to 1 on
            // both paths, so any object with a nonzero 164 reports 1.
            bool notPositive = ctx->GetS64(5) <= 0L;
            ctx->SetS32(2, 1);
            if (!notPositive)
            {
                // Register 31 is given the return point for the callee; the copy saved on the
                // stack restores the caller's return address afterwards.
                ctx->SetU64(31, 3038268UL);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                sub_002D2210(ctx, ram);
                // Register 2 is set again after the call because the callee can leave its own
                // value there.
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // Register 0 always reads zero, so this sets the result to 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counterpart of sub_002E5C10 that raises instead of lowers: when 164 is nonzero and the word
    /// at 188 is below 2 (signed), it passes that value plus one to sub_002D2210. Example: 0 passes
    /// 1, 1 passes 2, and 2 or more makes no call. The result is 1 either way, and 0 when 164 is
    /// zero.
    /// </summary>
    public static unsafe void sub_002E5C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5C50, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 164U)));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 188U)));
            // Signed set-less-than, giving 1 or 0, which the next line turns into the branch
            // condition.
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 2L) ? 1 : 0));
            bool notBelowTwo = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!notBelowTwo)
            {
                ctx->SetU64(31, 3038336UL);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                sub_002D2210(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When 164 is nonzero and 188 is zero, it first runs sub_002E5FD0 with 2, 1, 1. It then takes
    /// a value n from sub_002E9468 on the block at offset 192 and lowers the counter at 184 by 1
    /// plus n/2. After that it calls sub_002E9458, sub_002D1E00 and sub_002E5E00. Returns 1
    /// whenever 164 is nonzero, even when 188 is nonzero and nothing is done, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_002E5C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5C90, ctx, ram)) return;
        // A 48-byte frame holds the return address at 0 and the full 128-bit registers 17 and 16
        // at 16 and 32, since both are overwritten here and must be handed back intact.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(16));
        // Register 17 keeps the object pointer across the calls below, because register 4 is
        // reloaded before each one.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 164U)));
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188U)));
            bool nonZero = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!nonZero)
            {
                ctx->SetS32(5, 2);
                ctx->SetS32(6, 1);
                ctx->SetS32(7, 1);
                {
                    ctx->SetU64(31, 3038420UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E5FD0(ctx, ram);
                }
                // Register 16 keeps the address of the block at offset 192 across the call, so it
                // can be passed again to sub_002E9458.
                ctx->SetS32(16, ctx->GetS32(17) + 192);
                {
                    ctx->SetU64(31, 3038432UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002E9468(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184U)));
                // Signed halving that rounds toward zero: adding the sign bit before the
                // arithmetic shift corrects negatives. Example: n = 5 gives (5+0)>>1 = 2, and n =
                // -5 gives (-5+1)>>1 = -2. With 184 at 100 and n = 5, the stored value is 100 - 1
                // - 2 = 97.
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(2)) >> 31));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // Register 4 is loaded here for sub_002E9458 below, which takes the same block at
                // 192.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) >> 1);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 184U), ctx->GetU32(5));
                {
                    ctx->SetU64(31, 3038468UL);
                    sub_002E9458(ctx, ram);
                }
                {
                    ctx->SetU64(31, 3038476UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002D1E00(ctx, ram);
                }
                {
                    ctx->SetU64(31, 3038484UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E5E00(ctx, ram);
                }
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same gate and call sequence as sub_002E5C90, but sub_002E5FD0 gets 1, 2, 1, and the
    /// counter at 184 is raised by a value computed in floating point from n. Register 2 is cleared
    /// on every path, so this routine always returns 0.
    /// </summary>
    public static unsafe void sub_002E5D30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5D30, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 164U)));
        // The zero test is captured before register 2 is cleared, so the result can be set to 0 up
        // front for both early exits.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188U)));
            bool nonZero = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!nonZero)
            {
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 2);
                ctx->SetS32(7, 1);
                {
                    ctx->SetU64(31, 3038576UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E5FD0(ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(17) + 192);
                {
                    ctx->SetU64(31, 3038588UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002E9468(ctx, ram);
                }
                // The value n returned by sub_002E9468 moves into FPU register 1 and is converted
                // from integer to single precision.
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                // Register 1 is scratch for raw float bit patterns: an upper part is loaded whole,
                // sometimes OR-ed with a 16-bit lower part, then moved unchanged into F0, F2 and
                // F3 as coefficients.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(1, 1065418752);
                ctx->SetU64(1, ctx->GetU64(1) | 18350UL);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                // Take the coefficients as c0 in F0, c2 in F2 and c3 in F3. The steps below
                // compute c3 + c0*n + c2*n*n: F2 becomes n*c2, F1 becomes n times that, and both
                // products are added onto c3.
                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184U)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                // The sum is converted back to a 32-bit integer with Ps2Float.CvtWS, whose
                // rounding applies here, and added to the counter at 184.
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 184U), ctx->GetU32(3));
                {
                    ctx->SetU64(31, 3038680UL);
                    sub_002E9458(ctx, ram);
                }
                {
                    ctx->SetU64(31, 3038688UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002D1E00(ctx, ram);
                }
                {
                    ctx->SetU64(31, 3038696UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E5E00(ctx, ram);
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 576-byte frame: bytes from 0 upward are a local buffer, with the return address at
    /// 528 and registers 17 and 16 at 544 and 560. The buffer goes to sub_002631B0 with its own
    /// address OR 8 and 256, then to sub_0033EE38 along with the result of sub_0034B3F8. The result
    /// of sub_00263310 on the buffer goes to sub_0027BDE0 with a fixed address. Finally the block
    /// at offset 136 gets three rounds of sub_0027DA00 with a fixed address followed by
    /// sub_0027E458 with 12, bracketed by sub_0027D850 and sub_0027D910.
    /// </summary>
    public static unsafe void sub_002E5E00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5E00, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -576);
        ctx->SetS32(6, 256);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 544U), ctx->GetVec(17));
        // OR-ing 8 into the stack pointer gives sp + 8 whenever bit 3 of the stack pointer is
        // clear.
        ctx->SetU64(5, ctx->GetU64(29) | 8UL);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 560U), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 528U), ctx->GetU64(31));
        {
            ctx->SetU64(31, 3038756UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_002631B0(ctx, ram);
        }
        // From here register 17 points at the block at offset 136, which every later call in this
        // routine receives in register 4.
        ctx->SetS32(17, ctx->GetS32(17) + 136);
        {
            ctx->SetU64(31, 3038764UL);
            // No arguments are loaded for sub_0034B3F8; its result in register 2 becomes the first
            // argument of sub_0033EE38.
            sub_0034B3F8(ctx, ram);
        }
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        {
            ctx->SetU64(31, 3038780UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0033EE38(ctx, ram);
        }
        // Fixed addresses are built in two steps, a base and then an added offset. Register 16
        // keeps this one across sub_00263310 so it can be handed to sub_0027BDE0.
        ctx->SetS32(16, 5046272);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 5832);
        {
            ctx->SetU64(31, 3038796UL);
            sub_00263310(ctx, ram);
        }
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        {
            ctx->SetU64(31, 3038808UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027BDE0(ctx, ram);
        }
        {
            ctx->SetU64(31, 3038816UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
        }
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 5736);
        {
            ctx->SetU64(31, 3038832UL);
            sub_0027DA00(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        {
            ctx->SetU64(31, 3038844UL);
            // Each sub_0027E458 call receives 12 in register 5 and the block at 136 in register 4.
            ctx->SetS32(5, 12);
            sub_0027E458(ctx, ram);
        }
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 5936);
        {
            ctx->SetU64(31, 3038860UL);
            sub_0027DA00(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        {
            ctx->SetU64(31, 3038872UL);
            ctx->SetS32(5, 12);
            sub_0027E458(ctx, ram);
        }
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 5960);
        {
            ctx->SetU64(31, 3038888UL);
            sub_0027DA00(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        {
            ctx->SetU64(31, 3038900UL);
            ctx->SetS32(5, 12);
            sub_0027E458(ctx, ram);
        }
        {
            ctx->SetU64(31, 3038908UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
        }
        // Register 2 is not set before returning, so the caller sees whatever sub_0027D910 left
        // there.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 560U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 544U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 528U)));
        ctx->SetS32(29, ctx->GetS32(29) + 576);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002E8C08 on the object, reads the counter at 184 only after that call, and returns
    /// the counter times the call's result, truncated to 32 bits. Example: 184 = 97 and a result of
    /// 3 give 291.
    /// </summary>
    public static unsafe void sub_002E5ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5ED0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        {
            ctx->SetU64(31, 3038948UL);
            sub_002E8C08(ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 184U)));
        // Register 16 can be restored before the multiply because the object pointer is no longer
        // needed once 184 has been read.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        {
            // The 64-bit product is split as a MIPS multiply does: LO and HI get the sign-extended
            // low and high 32 bits, and register 2 gets the low word. Example: 65536 * 65536
            // leaves LO and register 2 at 0 and HI at 1.
            long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)prod);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame that sets the word at offset 168 to 1; sub_002E5F10 clears it
    /// again.
    /// </summary>
    public static unsafe void sub_002E5F00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5F00, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 168U), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002E5F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5F10, ctx, ram)) return;
        // Stores register 0, which always reads zero.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 168U), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the word at 180 is nonzero, it hands that word to sub_00279AB8 and then clears it. Next
    /// it runs a fixed sequence of calls on the block at 136. Finally it clears the gate at 164, so
    /// the gated routines above stop doing work, sets 172 to 1 and returns 1.
    /// </summary>
    public static unsafe void sub_002E5F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5F18, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16U), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0U), ctx->GetU64(31));
        // The word at 180 is loaded straight into register 4 so it is already the argument if
        // sub_00279AB8 is called.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 180U)));
        bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 gets the block address before the branch, so both paths reach the shared
        // calls below with it set.
        ctx->SetS32(16, ctx->GetS32(18) + 136);
        if (!isZero)
        {
            {
                ctx->SetU64(31, 3039044UL);
                sub_00279AB8(ctx, ram);
            }
            // Clearing 180 after the call means a repeat run finds it zero and skips sub_00279AB8.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 180U), ctx->GetU32(0));
        }
        {
            ctx->SetU64(31, 3039056UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
        }
        // Register 17 keeps this fixed address across sub_0027E2A0 and sub_0027D910, so it can be
        // passed again to sub_00275C98.
        ctx->SetS32(17, 5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(17) + 5920);
        {
            ctx->SetU64(31, 3039076UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027DA00(ctx, ram);
        }
        ctx->SetS32(5, 255);
        {
            ctx->SetU64(31, 3039088UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027E2A0(ctx, ram);
        }
        {
            ctx->SetU64(31, 3039096UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
        }
        // sub_00275C98 receives the block at 136, the fixed address held in register 17, 250 and
        // 0, plus a second fixed address in register 8.
        ctx->SetS32(8, 5046272);
        ctx->SetS32(6, 250);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) + 5624);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        {
            ctx->SetU64(31, 3039124UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00275C98(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        {
            ctx->SetU64(31, 3039136UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00276218(ctx, ram);
        }
        {
            ctx->SetU64(31, 3039144UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D190(ctx, ram);
        }
        // The 1 in register 2 is both the result and the value stored at 172. Clearing 164 closes
        // the gate checked by sub_002E5C10 through sub_002E5D30.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 164U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 172U), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0U)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
