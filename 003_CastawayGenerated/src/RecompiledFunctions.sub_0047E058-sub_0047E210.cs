/*
 * String routines that work on bytes in emulated memory through Ps2Memory, with arguments in
 * registers 4 to 6, the result in register 2, and register 0 compared as the zero value. They find
 * the last occurrence of a character, find a substring, round a digit string, reverse a string in
 * place, and turn an integer into text. sub_0047E210 uses sub_0047E198 for its final step. Before
 * that call it puts the buffer in register 4 and a return address in register 31. It saves
 * register 31 at the stack pointer in register 29 and restores it afterwards. Each routine ends by
 * passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    public static void sub_0047E058(CpuContext* ctx, byte* ram) {
        // Each routine returns at once, untouched, when the dispatcher's entry check for its own
        // address returns true.
        if (RuntimeDispatcher.CheckEntry(0x47E058, ctx, ram)) return;
        // Register 5 is shifted left and then arithmetically right by 24, which sign-extends its
        // low byte so it compares equal with the sign-extended bytes read from the string.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 24);
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, ctx->GetS32(5) >> 24);
        // Register 6 holds the last match and starts at zero, so a character that never occurs
        // gives a result of 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        {
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            if (!cond) {
                do {
                    ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);
                    ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
                    // The XOR is zero only on equality, and each later match overwrites register
                    // 6, so the last one wins: for "abca" at address A with 'a', register 6 ends
                    // at A+3.
                    if (ctx->GetU64(2) == 0UL) {
                        ctx->SetU64(6, ctx->GetU64(4));
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    cond = ctx->GetU64(2) != ctx->GetU64(0);
                    // This reloads the byte for the next pass, because register 3 is sign-extended
                    // at the top of the loop.
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                } while (cond);
            }
        }
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 4 now points at the terminator, and register 2 is that pointer. When the
        // searched character is 0 the XOR is zero and the terminator's address is returned;
        // otherwise the result is the last match or 0.
        ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(5));
        if (ctx->GetU64(3) != 0UL) {
            ctx->SetU64(2, ctx->GetU64(6));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the address of the first place in the string at register 4 where the string at
    /// register 5 occurs, or 0 if it does not occur.
    /// </summary>
    public static void sub_0047E0A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x47E0A8, ctx, ram)) return;
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        {
            bool cond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
            // If the first string is empty, the result is register 4 when the second string is
            // also empty, and 0 otherwise.
            if (!cond) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(3) == 0UL) {
                    ctx->SetU64(2, ctx->GetU64(4));
                }
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        while (true) {
            {
                bool cond = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // The second string's first byte is checked on every pass, so an empty second
                // string returns the start position straight away.
                if (cond) {
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            // Register 7 is the offset being compared. Example: in "abab" with "ba", the match at
            // offset 1 reaches the second string's terminator at offset 2 and returns the address
            // of "bab".
            if (ctx->GetU64(3) == ctx->GetU64(2)) {
                ctx->SetS32(7, ctx->GetS32(7) + 1);
                while (true) {
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(7));
                    ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    {
                        bool cond = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(7));
                        if (cond) {
                            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                            return;
                        }
                    }
                    ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(6) != ctx->GetU64(3)) {
                        break;
                    }
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                }
                // After a mismatch the start moves on by only one byte, so matches that overlap a
                // failed attempt are still found.
                ctx->SetS32(4, ctx->GetS32(4) + 1);
            } else {
                ctx->SetS32(4, ctx->GetS32(4) + 1);
            }
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                break;
            }
            // This reloads the second string's first byte, because the inner loop overwrote
            // register 3.
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
        }
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }

    /// <summary>
    /// Rounds the digit string at register 4, whose length is in register 5, at its last digit. It
    /// returns 1, or 0 when the carry runs past the first digit.
    /// </summary>
    public static void sub_0047E128(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x47E128, ctx, ram)) return;
        // The test uses the length before it is decremented, so a length of zero or less returns 1
        // without writing anything.
        bool cond = ctx->GetS64(5) <= 0L;
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        if (!cond) {
            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            // The comparison is with '5' on a signed byte, so bytes 0x80 and above count as below
            // it and are left alone.
            ctx->SetU64(2, ctx->GetS64(2) < 53L ? 1UL : 0UL);
            cond = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(7, 48);
            if (!cond) {
                ctx->SetS32(6, 57);
                // The rounding digit always becomes '0'. Then each '9' before it is zeroed as the
                // carry moves left.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(7));
                while (true) {
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    // The loop stops when the index reaches zero. The first digit is only checked
                    // below and is never zeroed here.
                    cond = ctx->GetS64(5) <= 0L;
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    if (cond) {
                        break;
                    }
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    if (ctx->GetU64(2) != ctx->GetU64(6)) {
                        break;
                    }
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(7));
                }
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                ctx->SetS32(3, 57);
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                cond = ctx->GetU64(2) != ctx->GetU64(3);
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                // A leading '9' with a carry still pending is left as it is, and 0 is returned.
                // For example, "95" with length 2 becomes "90" and returns 0.
                if (!cond) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // The carry lands on the first digit that is not a '9'. For example, "195" with
                // length 3 becomes "200" and returns 1.
                ctx->SetS32(2, ctx->GetS32(5) + 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
            }
        }
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Reverses the string at register 4 in place and returns its start address.
    /// </summary>
    public static void sub_0047E198(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x47E198, ctx, ram)) return;
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9)));
        bool cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond) {
            // Register 7 ends as the string's length, and its last index is found by subtracting
            // one.
            ctx->SetS32(7, ctx->GetS32(7) + 1);
            while (true) {
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(7));
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(7, ctx->GetS32(7) + 1);
            }
        }
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        // Strings of length 0 or 1 are left unchanged.
        cond = ctx->GetS64(7) <= 0L;
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond) {
            ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(9));
            ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
            do {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(8, ctx->GetS32(8) + 1);
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(7, ctx->GetS32(7) + -1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                // The swap count in register 8 rises while the end index in register 7 falls. For
                // "abcd", ends 0/3 and then 1/2 are swapped, and the loop stops at 2 and 1.
                ctx->SetU64(4, ctx->GetS64(8) < ctx->GetS64(7) ? 1UL : 0UL);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(3));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                cond = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(6) + -1);
            } while (cond);
        }
        // The start address is returned from register 9, because register 4 was reused as the loop
        // flag.
        ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Writes register 4 as text in the base in register 6 into the buffer at register 5, adds a
    /// terminator, and returns the buffer through the reversal routine.
    /// </summary>
    public static void sub_0047E210(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x47E210, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        // The logical shift leaves only the sign bit, which decides below whether a '-' is added.
        ctx->SetS32(10, (int)ctx->GetU32(4) >>> 31);
        bool cond = ctx->GetU64(10) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!cond) {
            ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(4));
            ctx->SetU64(2, ctx->GetU64(6) ^ 10UL);
            // The value is negated only when the base is 10. The sign flag itself does not depend
            // on the base.
            if (ctx->GetU64(2) == 0UL) {
                ctx->SetU64(4, ctx->GetU64(3));
            }
        }
        ctx->SetS32(2, 4849664);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 11 is the base address of a byte table that is indexed by each remainder to
        // give the character stored.
        ctx->SetS32(11, ctx->GetS32(2) + 20504);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        {
            // This is an unsigned divide with sign-extended results. A zero divisor sets LO to all
            // ones and HI to the numerator.
            uint _bi_n = ctx->GetU32(4);
            uint _bi_d = ctx->GetU32(6);
            if (_bi_d == 0) {
                ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                ctx->HI = (ulong)(int)_bi_n;
            } else {
                ctx->LO = (ulong)((int)(_bi_n / _bi_d));
                ctx->HI = (ulong)((int)(_bi_n % _bi_d));
            }
        }
        while (true) {
            // For a zero base this calls RuntimeDispatcher.Break with code 7 before the division
            // results are used.
            if (ctx->GetU64(6) == ctx->GetU64(8)) {
                RuntimeDispatcher.Break(ctx, ram, 7U);
            }
            ctx->SetS32(5, ctx->GetS32(9) + ctx->GetS32(7));
            ctx->SetS32(7, ctx->GetS32(7) + 1);
            ctx->SetU64(3, ctx->HI);
            ctx->SetU64(4, ctx->LO);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(11));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
            if (ctx->GetU64(6) == ctx->GetU64(8)) {
                RuntimeDispatcher.Break(ctx, ram, 7U);
            }
            // Digits are produced least significant first, and at least one is always written, so
            // a value of 0 gives one character.
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                break;
            }
            {
                uint _bi_n = ctx->GetU32(4);
                uint _bi_d = ctx->GetU32(6);
                if (_bi_d == 0) {
                    ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                    ctx->HI = (ulong)(int)_bi_n;
                } else {
                    ctx->LO = (ulong)((int)(_bi_n / _bi_d));
                    ctx->HI = (ulong)((int)(_bi_n % _bi_d));
                }
            }
        }
        cond = ctx->GetU64(10) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(7));
        if (!cond) {
            // Example: -42 in base 10 gives table[2] and table[4], then '-', so "-42" appears once
            // the text is reversed.
            ctx->SetS32(2, 45);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
            ctx->SetS32(7, ctx->GetS32(7) + 1);
        }
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(7));
        ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
        // The call overwrites register 31, so it was saved on the stack at the start and is
        // reloaded after the reversal.
        ctx->SetU64(31, 0x47E2A0UL);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
        sub_0047E198(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
