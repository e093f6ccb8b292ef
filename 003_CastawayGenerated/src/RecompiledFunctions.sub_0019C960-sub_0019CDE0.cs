using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the list object in register 4, shortens its element array after calling sub_00463750,
    /// and clears seven words of the object. The frame is 0x50 bytes: register 31 sits at sp+0, and
    /// registers 19, 18, 17 and 16 are stored as 128-bit values at sp+16, +32, +48 and +64, then
    /// restored from the same slots before return.
    /// </summary>
    public static void sub_0019C960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019C960u, ctx, ram)) return;
        // 0xffffffb0 is -0x50, which reserves the frame; the matching +0x50 before return gives it
        // back.
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xffffffb0));
        // Register 6 becomes zero and reaches sub_00463750 as its third argument, because nothing
        // else writes it before that call.
        ctx-> SetU64(6, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(48u)), ctx-> GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(64u)), ctx-> GetVec(16));
        ctx-> SetU64(17, unchecked(((ulong)(ctx-> GetU64(4)) + (ctx-> GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(32u)), ctx-> GetVec(18));
        // Register 16 points at object+8, so each read at register 16 + 4 reaches the end pointer
        // at object+12.
        ctx-> SetS32(16, ctx-> GetS32(17) + 8);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u)), ctx-> GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        // Register 19 gets the begin pointer and register 18 the end pointer. Both sit in saved
        // registers, so they survive the call and later give the array's original length.
        ctx-> SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(17)) + unchecked(8u)))));
        ctx-> SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)))));
        ctx-> SetU64(4, unchecked(((ulong)(ctx-> GetU64(19)) + (ctx-> GetU64(0)))));
        // Register 31 is set to the address just after the call, so the callee's OnReturn sees
        // where control resumes.
        ctx-> SetU64(31, unchecked(0x0019C998ul));
        ctx-> SetU64(5, unchecked(((ulong)(ctx-> GetU64(18)) + (ctx-> GetU64(0)))));
        // The call receives begin in register 4, end in register 5 and zero in register 6, and
        // returns its result in register 2.
        sub_00463750(ctx, ram);
        ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)))));
        ctx-> SetU64(3, unchecked(((ulong)(ctx-> GetU64(2)) + (ctx-> GetU64(0)))));
        ctx-> SetU64(2, unchecked((ulong)(ctx-> GetU64(3) < (ctx-> GetU64(4)) ? 1 : 0)));
        if (!(ctx-> GetU64(2) == unchecked(((ulong)(ctx-> GetU64(0))))))
        {
            ctx-> SetS32(3, ctx-> GetS32(3) + 4);
            do
            {
                ctx-> SetU64(2, unchecked((ulong)(ctx-> GetU64(3) < (ctx-> GetU64(4)) ? 1 : 0)));
                ctx-> SetS32(3, ctx-> GetS32(3) + 4);
            } while (!((ctx-> GetU64(2) == unchecked(((ulong)(ctx-> GetU64(0)))))));
        }
        // The end pointer is read again rather than reused, so any change the call made to
        // object+12 is taken into account.
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)))));
        // Register 3 is the old byte length, old end minus old begin. With begin 0x1000 and end
        // 0x1010 it is 0x10, so the stored end moves back 0x10 bytes (four element slots) from
        // whatever the current end is.
        ctx-> SetS32(3, ctx-> GetS32(18) - (ctx-> GetS32(19)));
        // Register 4 starts at object+0x58 and register 6 counts down from 6. The loop below
        // stores zero and steps back 4 bytes until the count goes negative, which makes seven
        // stores covering object+0x40 through object+0x58.
        ctx-> SetS32(4, ctx-> GetS32(17) + unchecked((int)0x58));
        ctx-> SetS32(6, unchecked((int)0x06));
        ctx-> SetS32(2, ctx-> GetS32(2) - (ctx-> GetS32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)), ctx-> GetU32(2));
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx-> GetU32(4), ctx-> GetU32(0));
            ctx-> SetS32(6, ctx-> GetS32(6) - 1);
            ctx-> SetS32(4, ctx-> GetS32(4) - 4);
        } while (!((ctx-> GetS64(6) < 0L)));
        ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(64u))));
        ctx-> SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(48u))));
        ctx-> SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(32u))));
        ctx-> SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0x50));
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Works on the object in register 4, but only when bit 0 of its flag word at +4 is set and the
    /// float at +48 is not equal to 0.0. It then walks the element array and, for each element
    /// whose flag bit 3 equals register 6, calls a target taken from that element's table. Each
    /// call gets the adjusted element in register 4, the caller's register 5 as second argument and
    /// the float at +48 in float register 12. Register 6 is compared as a full 64-bit value against
    /// a bit that is 0 or 1, so any other value matches no element.
    /// </summary>
    public static void sub_0019CA18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CA18u, ctx, ram)) return;
        // The frame is 0x60 bytes: register 31 sits at sp+0, and registers 20, 19, 18, 17 and 16
        // are stored at sp+16, +32, +48, +64 and +80.
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xffffffa0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(64u)), ctx-> GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(32u)), ctx-> GetVec(19));
        // Register 17 keeps the object, register 19 the bit value to match and register 20 the
        // second argument, because all three must survive the indirect calls in the loop.
        ctx-> SetU64(17, unchecked(((ulong)(ctx-> GetU64(4)) + (ctx-> GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u)), ctx-> GetVec(20));
        ctx-> SetU64(19, unchecked(((ulong)(ctx-> GetU64(6)) + (ctx-> GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(80u)), ctx-> GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(48u)), ctx-> GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(17)) + unchecked(4u)))));
        // Bit 0 of the word at object+4 gates all the work; when it is clear the function only
        // restores registers and returns.
        ctx-> SetU64(2, ctx-> GetU64(2) & unchecked((ulong)0x1));
        bool flagClear = (ctx-> GetU64(2) == unchecked(((ulong)(ctx-> GetU64(0)))));
        ctx-> SetU64(20, unchecked(((ulong)(ctx-> GetU64(5)) + (ctx-> GetU64(0)))));
        if (!flagClear)
        {
            // The float at object+48 is loaded by its raw bits and compared with register 0's
            // bits, which read as 0.0; when the two compare equal, nothing is called.
            ctx-> SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(17)) + unchecked(48u))));
            ctx-> SetFpuBits(0, unchecked(ctx-> GetU32(0)));
            ctx-> Cop1Condition = Ps2Float.CompareEq(ctx-> F[1], ctx-> F[0]);
            bool isZero = ctx->Cop1Condition;
            // Register 16 is restored here on every path that reaches this point. It is restored
            // again after the loop, because the loop uses register 16 as its cursor.
            ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(80u))));
            if (!isZero)
            {
                // Register 18 keeps object+8, so every iteration re-reads the end pointer at
                // object+12 through it.
                ctx-> SetS32(3, ctx-> GetS32(17) + 8);
                ctx-> SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(17)) + unchecked(8u)))));
                ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(3)) + 4))));
                // Begin equal to end means the array has no elements, so no call is made.
                bool isEmpty = (ctx-> GetU64(16) == ctx-> GetU64(2));
                ctx-> SetU64(18, unchecked(((ulong)(ctx-> GetU64(3)) + (ctx-> GetU64(0)))));
                if (!isEmpty)
                {
                    // Register 6 holds the current element pointer, while register 16 is the
                    // cursor into the array of element pointers.
                    ctx-> SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16))));
                    while (true)
                    {
                        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(6)) + 4))));
                        // Shifting right by 3 and masking with 1 extracts bit 3 of the element's
                        // flag word; a flag word of 0x0C gives 1.
                        ctx-> SetS32(2, ctx-> GetS32(2) >> 3);
                        ctx-> SetU64(2, ctx-> GetU64(2) & unchecked((ulong)0x1));
                        if (ctx-> GetU64(19) != ctx-> GetU64(2))
                        {
                            // For an element that does not match, only the end pointer is re-read
                            // for the loop test.
                            ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(18)) + 4))));
                        }
                        else
                        {
                            // The element's table pointer at +28 supplies two entries: a signed
                            // 16-bit value at +48, which is added to the element pointer to form
                            // register 4, and a 32-bit call target at +52. For an element at
                            // 0x2000 and a stored value of -8, register 4 becomes 0x1FF8.
                            ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(6)) + unchecked(28u)))));
                            ctx-> SetU64(5, unchecked(((ulong)(ctx-> GetU64(20)) + (ctx-> GetU64(0)))));
                            ctx-> SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(17)) + unchecked(48u))));
                            ctx-> SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx-> GetU32(2)) + unchecked(48u)))));
                            ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(2)) + unchecked(52u)))));
                            ctx-> SetU64(31, unchecked(0x0019CAB0ul));
                            ctx-> SetS32(4, ctx-> GetS32(4) + ctx-> GetS32(6));
                            RuntimeDispatcher.CallIndirect(unchecked(ctx-> GetU32(3)), ctx, ram);
                            // The end is re-read after the call, so a callee that changes
                            // object+12 changes where the walk stops.
                            ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(18)) + 4))));
                        }
                        // The cursor advances by one 4-byte slot, and the walk stops only when the
                        // cursor equals the end exactly.
                        ctx-> SetS32(16, ctx-> GetS32(16) + 4);
                        if (ctx-> GetU64(16) == ctx-> GetU64(2)) break;
                        ctx-> SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16))));
                    }
                }
                ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(80u))));
            }
        }
        else
        {
            ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(80u))));
        }
        ctx-> SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(64u))));
        ctx-> SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(48u))));
        ctx-> SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(32u))));
        ctx-> SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0x60));
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Puts -1 in register 2 and continues straight into sub_0019CAE8 with all argument registers
    /// untouched. It has no frame of its own and leaves through that function's OnReturn.
    /// </summary>
    public static void sub_0019CAE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CAE0u, ctx, ram)) return;
        ctx-> SetS32(2, unchecked((int)0xffffffff));
        sub_0019CAE8(ctx, ram);
    }

    /// <summary>
    /// Searches the element array of the object in register 4 for elements whose key word equals
    /// register 5, picks the match with zero-based index register 6, and keeps it in register 16,
    /// or zero when there is none. When register 7 is nonzero, it stores register 7 at element+32,
    /// calls sub_0019BF00 with element+32 and sets bit 1 (value 2) of the flag word at element+4.
    /// When register 7 is zero, it only returns.
    /// </summary>
    public static void sub_0019CAE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CAE8u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xffffffe0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u)), ctx-> GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(12u)))));
        ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(8u)))));
        // Begin equal to end means an empty array, so the search is skipped and the result is
        // zero.
        bool isEmpty = (ctx-> GetU64(3) == ctx-> GetU64(2));
        // Register 8 counts the key matches seen so far.
        ctx-> SetU64(8, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        bool found = false;
        if (!isEmpty)
        {
            // Register 9 holds the end for the loop test, and register 4 holds the current element
            // pointer.
            ctx-> SetU64(9, unchecked(((ulong)(ctx-> GetU64(2)) + (ctx-> GetU64(0)))));
            ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            while (true)
            {
                ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(4))));
                if (ctx-> GetU64(2) != ctx-> GetU64(5))
                {
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                else
                {
                    // Take keys 5, 7, 5 in array order, with register 5 = 5 and register 6 = 1.
                    // The first element matches with count 0, so the count becomes 1; the second
                    // does not match; the third matches with count 1 and is chosen.
                    if (ctx-> GetU64(8) == ctx-> GetU64(6))
                    {
                        ctx-> SetU64(16, unchecked(((ulong)(ctx-> GetU64(4)) + (ctx-> GetU64(0)))));
                        found = true;
                        break;
                    }
                    ctx-> SetS32(8, ctx-> GetS32(8) + 1);
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                // The walk stops only on exact equality with the saved end, while a match found
                // earlier leaves through the break above.
                if (ctx-> GetU64(3) == ctx-> GetU64(9)) break;
                ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            }
        }
        if (!found)
        {
            // When no element matched, register 16 becomes zero.
            ctx-> SetU64(16, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        }
        // With register 7 zero, nothing is stored and register 16 is only restored.
        if (ctx-> GetU64(7) == unchecked(((ulong)(ctx-> GetU64(0)))))
        {
            ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(32u)), ctx-> GetU32(7));
            ctx-> SetU64(31, unchecked(0x0019CB50ul));
            // Register 4 becomes element+32, the address just written, and is passed to
            // sub_0019BF00.
            ctx-> SetS32(4, unchecked((int)(ctx-> GetU32(16)) + unchecked(32)));
            sub_0019BF00(ctx, ram);
            ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)))));
            // The flag word is re-read after the call, so bit 1 is set on its current value.
            ctx-> SetU64(2, ctx-> GetU64(2) | unchecked((ulong)0x2));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)), ctx-> GetU32(2));
            ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        }
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0x20));
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 0x20 and continues into sub_0019CB78, whose own 0x20 reservation
    /// brings it back. That function therefore saves register 31 at the stack pointer this function
    /// was entered with, and register 16 at 16 above it. After it returns, the stack pointer is
    /// 0x20 higher than at entry here.
    /// </summary>
    public static void sub_0019CB70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CB70u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0x20));
        sub_0019CB78(ctx, ram);
    }

    /// <summary>
    /// Runs the same search as sub_0019CAE8, with the key in register 5 and the zero-based match
    /// index in register 6. The match count lives in register 7, so there is no fourth argument.
    /// The chosen element, or zero, gets the raw bits of float register 12 at element+84; then
    /// sub_0019BF00 is called with element+32, and bit 1 of the flag word at element+4 is set.
    /// </summary>
    public static void sub_0019CB78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CB78u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xffffffe0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u)), ctx-> GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(12u)))));
        ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(8u)))));
        bool isEmpty = (ctx-> GetU64(3) == ctx-> GetU64(2));
        ctx-> SetU64(7, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        bool found = false;
        if (!isEmpty)
        {
            ctx-> SetU64(8, unchecked(((ulong)(ctx-> GetU64(2)) + (ctx-> GetU64(0)))));
            ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            while (true)
            {
                ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(4))));
                if (ctx-> GetU64(2) != ctx-> GetU64(5))
                {
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                else
                {
                    // The comparison is taken before the increment, so the index is zero-based as
                    // in sub_0019CAE8; with register 6 = 0 the first match is chosen.
                    bool matches = (ctx-> GetU64(7) == ctx-> GetU64(6));
                    ctx-> SetS32(7, ctx-> GetS32(7) + 1);
                    if (matches)
                    {
                        ctx-> SetU64(16, unchecked(((ulong)(ctx-> GetU64(4)) + (ctx-> GetU64(0)))));
                        found = true;
                        break;
                    }
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                if (ctx-> GetU64(3) == ctx-> GetU64(8)) break;
                ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            }
        }
        if (!found)
        {
            ctx-> SetU64(16, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        }
        ctx-> SetS32(4, unchecked((int)(ctx-> GetU32(16)) + unchecked(32)));
        ctx-> SetU64(31, unchecked(0x0019CBD8ul));
        // Register 4 is element+32, so the store at register 4 + 52 lands at element+84.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(52u)), ctx-> GetFpuBits(12));
        sub_0019BF00(ctx, ram);
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)))));
        // Register 31 is restored before the flag update, which does not depend on it.
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetU64(2, ctx-> GetU64(2) | unchecked((ulong)0x2));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(4u)), ctx-> GetU32(2));
        ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0x20));
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Runs the same search with the count in register 8, leaving the chosen element in register 4,
    /// or zero when nothing matches. It then calls sub_00199880 with that element and with register
    /// 7 as the second argument. Registers 5 and 6 are used up by the search, and the 16-byte frame
    /// saves only register 31.
    /// </summary>
    public static void sub_0019CBF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CBF8u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xfffffff0));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(12u)))));
        ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(8u)))));
        bool isEmpty = (ctx-> GetU64(3) == ctx-> GetU64(2));
        ctx-> SetU64(8, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        bool found = false;
        if (!isEmpty)
        {
            ctx-> SetU64(9, unchecked(((ulong)(ctx-> GetU64(2)) + (ctx-> GetU64(0)))));
            ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            while (true)
            {
                ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(4))));
                if (ctx-> GetU64(2) != ctx-> GetU64(5))
                {
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                else
                {
                    bool matches = (ctx-> GetU64(8) == ctx-> GetU64(6));
                    ctx-> SetS32(8, ctx-> GetS32(8) + 1);
                    if (matches)
                    {
                        // Register 4 already holds the matched element here, because each
                        // iteration loads the current element into it, so the break leaves it in
                        // place as the first argument.
                        found = true;
                        break;
                    }
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                if (ctx-> GetU64(3) == ctx-> GetU64(9)) break;
                ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            }
        }
        if (!found)
        {
            ctx-> SetU64(4, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        }
        ctx-> SetU64(31, unchecked(0x0019CC44ul));
        ctx-> SetU64(5, unchecked(((ulong)(ctx-> GetU64(7)) + (ctx-> GetU64(0)))));
        sub_00199880(ctx, ram);
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Runs the same search with the count in register 8, leaving the chosen element in register 6,
    /// or zero. It then calls through the element's table at +28 as sub_0019CA18 does, but with
    /// different entries: the signed 16-bit value at table+56 is added to the element to form
    /// register 4, and the word at table+60 is the target. Register 7 is passed as the second
    /// argument.
    /// </summary>
    public static void sub_0019CC50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CC50u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xfffffff0));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(12u)))));
        ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(8u)))));
        bool isEmpty = (ctx-> GetU64(3) == ctx-> GetU64(2));
        ctx-> SetU64(8, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        bool found = false;
        if (!isEmpty)
        {
            ctx-> SetU64(9, unchecked(((ulong)(ctx-> GetU64(2)) + (ctx-> GetU64(0)))));
            ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            while (true)
            {
                ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(4))));
                if (ctx-> GetU64(2) != ctx-> GetU64(5))
                {
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                else
                {
                    bool matches = (ctx-> GetU64(8) == ctx-> GetU64(6));
                    ctx-> SetS32(8, ctx-> GetS32(8) + 1);
                    if (matches)
                    {
                        // Register 6 serves as both the index and the result; once a match is
                        // found it is overwritten with the element.
                        ctx-> SetU64(6, unchecked(((ulong)(ctx-> GetU64(4)) + (ctx-> GetU64(0)))));
                        found = true;
                        break;
                    }
                    ctx-> SetS32(3, ctx-> GetS32(3) + 4);
                }
                if (ctx-> GetU64(3) == ctx-> GetU64(9)) break;
                ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(3))));
            }
        }
        if (!found)
        {
            ctx-> SetU64(6, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        }
        ctx-> SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(6)) + unchecked(28u)))));
        ctx-> SetU64(5, unchecked(((ulong)(ctx-> GetU64(7)) + (ctx-> GetU64(0)))));
        // For an element at 0x3000 and a value of 4 at table+56, register 4 becomes 0x3004.
        ctx-> SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx-> GetU32(2)) + unchecked(56u)))));
        ctx-> SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(2)) + unchecked(60u)))));
        ctx-> SetU64(31, unchecked(0x0019CCB4ul));
        ctx-> SetS32(4, ctx-> GetS32(4) + ctx-> GetS32(6));
        RuntimeDispatcher.CallIndirect(unchecked(ctx-> GetU32(3)), ctx, ram);
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Calls sub_004127D8 with register 4 = 0x58E710, the caller's register 5 unchanged, and zero
    /// in registers 6 and 7. It then stores the 32-bit result from register 2 at +24 of the object
    /// that arrived in register 4. The object pointer stays in register 16 across the call, and the
    /// old register 16 is saved in the 32-byte frame.
    /// </summary>
    public static void sub_0019CD40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CD40u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xffffffe0));
        ctx-> SetU64(6, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u)), ctx-> GetVec(16));
        ctx-> SetU64(7, unchecked(((ulong)(ctx-> GetU64(0)) + (ctx-> GetU64(0)))));
        ctx-> SetU64(16, unchecked(((ulong)(ctx-> GetU64(4)) + (ctx-> GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetS32(4, unchecked((int)0x590000));
        ctx-> SetU64(31, unchecked(0x0019CD64ul));
        // Adding 0xffffffff_ffffe710 (-0x18F0) to 0x590000 gives 0x58E710.
        ctx-> SetS32(4, ctx-> GetS32(4) + unchecked((int)0xffffe710));
        sub_004127D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(24u)), ctx-> GetU32(2));
        ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Works on the slot that sub_0019CD40 fills. If the word at object+24 is nonzero, it passes
    /// that word in register 4 to sub_004525B8 and then writes zero back to +24, so a second call
    /// finds zero and calls nothing.
    /// </summary>
    public static void sub_0019CD78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CD78u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xffffffe0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u)), ctx-> GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetU64(16, unchecked(((ulong)(ctx-> GetU64(4)) + (ctx-> GetU64(0)))));
        ctx-> SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(24u)))));
        if (ctx-> GetU64(4) == unchecked(((ulong)(ctx-> GetU64(0)))))
        {
            ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        }
        else
        {
            ctx-> SetU64(31, unchecked(0x0019CD9Cul));
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(16)) + unchecked(24u)), ctx-> GetU32(0));
            ctx-> SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx-> GetU32(29)) + unchecked(16u))));
        }
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_00199C88 with every argument register as received; its 16-byte frame keeps
    /// only register 31, which the call overwrites.
    /// </summary>
    public static void sub_0019CDB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CDB8u, ctx, ram)) return;
        ctx-> SetS32(29, ctx-> GetS32(29) + unchecked((int)0xfffffff0));
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx-> GetU64(31));
        ctx-> SetU64(31, unchecked(0x0019CDC8ul));
        sub_00199C88(ctx, ram);
        ctx-> SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        ctx-> SetS32(29, ctx-> GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Stores register 5 at +140 of the object in register 4, with no frame because it calls
    /// nothing.
    /// </summary>
    public static void sub_0019CDD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CDD8u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx-> GetU32(4)) + unchecked(140u)), ctx-> GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the entry check and returns to the address in register 31.
    /// </summary>
    public static void sub_0019CDE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019CDE0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx-> GetU32(31));
    }
}
