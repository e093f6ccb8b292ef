/*
 * Soft floating-point helpers that run on a guest register file and a flat RAM buffer. Each
 * routine calls CheckEntry with its own guest address (the hex in its name) and lowers register 29
 * to reserve a stack frame. It takes arguments in registers 4 to 7, leaves its result in register
 * 2 and returns through OnReturn with register 31. They share one 32-byte record: a class word at
 * offset 0, a sign word at 4, an exponent word at 8 and a 64-bit fraction at 16 whose leading bit
 * sits at bit 60. sub_00357590 is given a stored 64-bit argument and a record address, and the
 * record is then compared, turned into a 32-bit integer, or narrowed for sub_00358388; integers
 * and loose fields go the other way by building a record for sub_00357460.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Three-way comparison of the records addressed by registers 4 and 5. Register 2 ends positive
    /// when the first is greater, negative when it is smaller and 0 when they are equal, and any
    /// class code below 2 on either side gives 1. The order of tests is class 4, then class 2, then
    /// sign, then exponent, then fraction.
    /// </summary>
    public static unsafe void sub_00357D40(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // 3505472 is this method's own guest address; a true result from CheckEntry skips the
        // whole body.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3505472u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(6) < 2ul ? 1 : 0));
        // Starts false, so a first class below 2 falls straight through to the result of 1 without
        // loading the second class.
        bool neitherNaN = false;
        // Register 2 holds 1 when the first class is below 2, so equality with register 0 means it
        // is 2 or higher and the second class is worth reading.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 2ul ? 1 : 0));
            // True only when both classes are 2 or higher. Register 2 is then reused for the first
            // class XOR 4, which is zero exactly when that class is 4.
            neitherNaN = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(6) ^ 4ul);
        }
        // Either class below 2: the result is 1, whatever the other operand holds.
        if (!neitherNaN)
        {
            (*ctx).SetS32(2, 1);
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        // Captured before register 2 is overwritten with the second class XOR 4, because the
        // branches below need both tests.
        bool firstNotInfinity = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 4ul);
        if (!firstNotInfinity)
        {
            // Both classes are 4: the result is the second sign word minus the first. Equal signs
            // give 0, and sign words 0 and 1 give 1.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
                (*ctx).SetS32(2, (*ctx).GetS32(3) - (*ctx).GetS32(2));
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, -1);
            // Only the first is class 4: register 2 starts at -1 and becomes 1 when the first sign
            // word is 0, so it ranks above or below every other value by sign alone.
            if ((*ctx).GetU64(4) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        // Only the second is class 4: the mirror case, giving -1 when the second sign word is 0
        // and 1 otherwise.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
            (*ctx).SetS32(3, -1);
            (*ctx).SetS32(2, 1);
            if ((*ctx).GetU64(4) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetU64(2, (*ctx).GetU64(6) ^ 2ul);
        // The class 2 tests use XOR 2 in the same way and run only once neither class is 4.
        bool firstNotZero = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 2ul);
        if (!firstNotZero)
        {
            // First is class 2 and second is not: the second sign decides, with 0 giving -1 and
            // nonzero giving 1.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Both class 2: the result is 0 regardless of either sign word.
                Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, -1);
            if ((*ctx).GetU64(4) != 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        // Only the second is class 2: the first sign decides, with 0 giving 1 and nonzero giving
        // -1.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, -1);
            if ((*ctx).GetU64(4) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
        // Differing sign words settle the comparison at once: 1 when the first sign is 0 and -1
        // otherwise.
        if (!((*ctx).GetU64(7) == (*ctx).GetU64(2)))
        {
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, -1);
            if ((*ctx).GetU64(7) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(6) ? 1 : 0));
        // Signs match, so magnitude decides and the sign flips its direction. A larger first
        // exponent (signed compare) gives 1 for sign 0 and -1 otherwise. Example: both sign 1,
        // exponents 5 and 3, gives -1.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, -1);
            if ((*ctx).GetU64(7) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(6) < (*ctx).GetS64(3) ? 1 : 0));
        // A larger second exponent gives -1 for sign 0 and 1 otherwise.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(3, -1);
            (*ctx).SetS32(2, 1);
            if ((*ctx).GetU64(7) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetU64(3, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(4) + 16u));
        (*ctx).SetU64(4, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(5) + 16u));
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(4) < (*ctx).GetU64(3) ? 1 : 0));
        // Exponents are equal, so the 64-bit fractions at offset 16 are compared unsigned. A
        // larger first fraction gives 1 for sign 0 and -1 otherwise.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, -1);
            if ((*ctx).GetU64(7) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
        // A smaller first fraction gives -1 for sign 0 and 1 otherwise. Register 3 is set to -1
        // before the branch as the value swapped in for sign 0.
        bool firstSmaller = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(3, -1);
        if (firstSmaller)
        {
            (*ctx).SetS32(2, 1);
            if ((*ctx).GetU64(7) == 0ul)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3));
            }
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Every field matched, so the result is 0.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Compares the two 64-bit values in registers 4 and 5. Each is spilled to a stack slot and
    /// passed, with a record buffer, to sub_00357590, and sub_00357D40 then runs on the two
    /// records. The 112-byte frame holds the records at sp+0 and sp+32, the argument slots at 64
    /// and 72, and saved registers 16 and 31 at 80 and 96.
    /// </summary>
    public static unsafe void sub_00357E58(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3505752u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // Both arguments are written before either call, because register 5 is reused as the
        // record pointer for the first call.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(4));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 72u, (*ctx).GetU64(5));
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
        // Register 16 carries the second record's address across the second call, and register 31
        // is saved because every call site overwrites it with its return address.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3505784ul);
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Register 4 points at the first argument slot and register 5 at the record at sp+0. The
        // value put in register 31 before each call is the guest address just past that call.
        sub_00357590(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 32);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 72);
        (*ctx).SetU64(31, 3505800ul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Fills the record at sp+32 from the slot at sp+72.
        sub_00357590(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3505812ul);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Register 4 gets sp+0 and register 5 gets sp+32, matching the first and second operand
        // order that sub_00357D40 reads.
        Castaway.Generated.RecompiledFunctions.sub_00357D40(ctx, ram);
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetU64(16, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Registers 31 and 16 are reloaded and the frame released; register 2 is left exactly as
        // the comparison set it.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Builds a record at sp+0 from the 32-bit signed integer in register 4 and passes it to
    /// sub_00357460, returning what that leaves in register 2. Nonzero values start with exponent
    /// 60 and the magnitude as fraction, then shift left until the leading bit reaches bit 60,
    /// lowering the exponent once per shift.
    /// </summary>
    public static unsafe void sub_00357EA8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3505832u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 3);
        (*ctx).SetS32(3, (int)(*ctx).GetU32(4) >>> 31);
        // Class 3 and the sign (bit 31 of the input, 0 or 1) are written first; only the zero case
        // overwrites the class.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
        bool notZero = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
        // Zero input: the class becomes 2, and only the class and sign words are written.
        if (!notZero)
        {
            (*ctx).SetS32(2, 2);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
        }
        else
        {
            (*ctx).SetS32(2, 60);
            bool positive = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(2));
            // Negative input: 0 minus register 4 becomes the fraction.
            if (!positive)
            {
                (*ctx).SetS32(2, int.MinValue);
                bool notMinimum = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetS32(2, (*ctx).GetS32(0) - (*ctx).GetS32(4));
                // An input equal to int.MinValue, whose 32-bit negation wraps back to itself,
                // skips the record. It returns 49632 shifted left by 48 directly, restoring
                // register 31 and the frame itself.
                if (!notMinimum)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0) | 49632ul);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) << 48);
                    (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
                    (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
                    Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
                Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(2));
            }
            else
            {
                // Positive input: it is stored as the fraction unchanged.
                Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(4));
            }
            (*ctx).SetU64(5, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetS32(2, -1);
            (*ctx).SetU64(2, (*ctx).GetU64(2) >> 4);
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < (*ctx).GetU64(5) ? 1 : 0));
            // Register 2 holds -1 shifted right by 4, so this is true once the fraction has a bit
            // at 60 or higher set.
            bool normalized = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
            if (!normalized)
            {
                (*ctx).SetS32(6, -1);
                (*ctx).SetU64(6, (*ctx).GetU64(6) >> 4);
                // Each pass doubles the fraction and lowers the exponent by one until the fraction
                // exceeds the mask in register 6. Example: input 5 takes 58 doublings, ending with
                // fraction 5 shifted left by 58 and exponent 2, since 5 is 1.25 times 2 squared.
                do
                {
                    (*ctx).SetU64(3, (*ctx).GetU64(5) << 1);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
                    (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(6) < (*ctx).GetU64(3) ? 1 : 0));
                }
                while ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // The exponent and fraction are written back only after the loop, which works on
                // registers 3, 4 and 5.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(4));
                Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(3));
            }
        }
        (*ctx).SetU64(31, 3506004ul);
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Register 4 points at the finished record at sp+0.
        Castaway.Generated.RecompiledFunctions.sub_00357460(ctx, ram);
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Converts the 64-bit value in register 4 to a signed 32-bit integer. sub_00357590 unpacks it
    /// into a record at sp+0, and the class, exponent and sign then pick the result. Class 2,
    /// classes below 2 and negative exponents give 0. Class 4 or exponents of 31 and above
    /// saturate, and other values truncate toward zero.
    /// </summary>
    public static unsafe void sub_00357F60(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3506016u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(4));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3506040ul);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
        sub_00357590(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 2ul);
        // isZero is true for class 2. isNumber stays false for class 2 and for classes below 2,
        // and both lead to a result of 0.
        bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 2ul ? 1 : 0));
        bool isNumber = false;
        if (!isZero)
        {
            isNumber = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 4ul);
        }
        if (!isNumber)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            // Register 2 still holds the class XOR 4 from the branch above.
            bool isInfinity = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
            bool negativeExponent = false;
            bool inRange = false;
            if (!isInfinity)
            {
                // An exponent below 0 truncates to 0. inRange needs an exponent from 0 to 30, and
                // register 3 gets the 60 that the shift amount is taken from.
                negativeExponent = (*ctx).GetS64(4) < 0L;
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < 31L ? 1 : 0));
                if (!negativeExponent)
                {
                    inRange = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(3, 60);
                }
            }
            if (negativeExponent)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            else if (inRange)
            {
                (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(4));
                (*ctx).SetU64(2, (*ctx).GetU64(2) >> ((int)(*ctx).GetU32(3) & 63));
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);
                (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);
                (*ctx).SetS32(3, (*ctx).GetS32(0) - (*ctx).GetS32(2));
                // The fraction was shifted right by 60 minus the exponent and its low 32 bits
                // sign-extended; it is negated when the sign word is nonzero. Example: 12 has
                // exponent 3 and fraction 3 shifted left by 59, so shifting right by 57 leaves 12,
                // or -12 for a nonzero sign.
                if ((*ctx).GetU64(4) != 0ul)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(3));
                }
            }
            else
            {
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                (*ctx).SetS32(2, 2147418112);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535ul);
                (*ctx).SetS32(4, int.MinValue);
                // Class 4 or exponent 31 and up: 2147418112 OR 65535 is int.MaxValue, replaced by
                // int.MinValue when the sign word is nonzero.
                if ((*ctx).GetU64(3) != 0ul)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(4));
                }
            }
        }
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Converts the 64-bit value in register 4 to an unsigned 32-bit integer through the same
    /// record. It gives 0 for class 2, classes below 2, any nonzero sign word and negative
    /// exponents, and all bits set for class 4 or exponents of 32 and above.
    /// </summary>
    public static unsafe void sub_00357FF8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3506168u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(4));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3506192ul);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
        sub_00357590(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 2ul);
        bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 2ul ? 1 : 0));
        bool isNumber = false;
        if (!isZero)
        {
            // Register 2 is loaded with the sign word for the isNegative test below.
            isNumber = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        }
        if (!isNumber)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            bool isNegative = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 2 is already 0, so a nonzero sign returns 0 with no further work.
            if (!isNegative)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 4ul);
                bool isInfinity = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
                bool negativeExponent = false;
                bool inRange = false;
                if (!isInfinity)
                {
                    negativeExponent = (*ctx).GetS64(4) < 0L;
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < 32L ? 1 : 0));
                    // inRange covers exponents 0 to 31. Register 2 is then reused for the
                    // exponent-below-61 test that picks the shift direction.
                    if (!negativeExponent && !((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                    {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < 61L ? 1 : 0));
                        inRange = true;
                    }
                }
                // A negative exponent gives 0. Otherwise, when out of range, -65536 OR 65535 sets
                // every bit of register 2.
                if (negativeExponent)
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
                else if (!inRange)
                {
                    (*ctx).SetS32(2, -65536);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535ul);
                }
                else
                {
                    bool shiftRight = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(3, 60);
                    // The fraction shifts right by 60 minus the exponent, or left by the exponent
                    // minus 60, and its low 32 bits are then sign-extended. Example: exponent 31
                    // with fraction 1 shifted left by 60 gives 2147483648, held with bit 31
                    // sign-extended.
                    if (!shiftRight)
                    {
                        (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
                        (*ctx).SetS32(3, (*ctx).GetS32(4) + -60);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) << ((int)(*ctx).GetU32(3) & 63));
                    }
                    else
                    {
                        (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(4));
                        (*ctx).SetU64(2, (*ctx).GetU64(2) >> ((int)(*ctx).GetU32(3) & 63));
                    }
                    (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);
                    (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);
                }
            }
        }
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Gathers registers 4, 5 and 6 as the class, sign and exponent words and the 64-bit register 7
    /// as the fraction into a record at sp+0. It passes that record to sub_00357460 and returns
    /// what that leaves in register 2.
    /// </summary>
    public static unsafe void sub_00358098(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3506328u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(4));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(5));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(6));
        (*ctx).SetU64(31, 3506360ul);
        // The fraction is written as a full 64-bit value, while the first three fields take only
        // the low 32 bits of their registers.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(7));
        sub_00357460(ctx, ram);
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Unpacks the 64-bit value in register 4 into a record at sp+0 and hands its fields to
    /// sub_00358388 in registers 4 to 7, with the 64-bit fraction narrowed to 32 bits.
    /// </summary>
    public static unsafe void sub_003580C8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3506376u, ctx, ram))
        {
            return;
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(4));
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3506400ul);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 32);
        sub_00357590(ctx, ram);
        (*ctx).SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(3, 1073676288);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535ul);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(8, (*ctx).GetU64(2) << 2);
        (*ctx).SetS64(8, (*ctx).GetS64(8) >> 32);
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        (*ctx).SetU64(7, (*ctx).GetU64(8) | 1ul);
        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
        (*ctx).SetU64(31, 3506448ul);
        // Register 8 holds fraction bits 30 to 61 (shift left 2, then arithmetic shift right 32),
        // and register 3, 1073676288 OR 65535 (1073741823), masks the 30 bits dropped. If any
        // dropped bit is set, the lowest kept bit is forced to 1. Example: fraction 2 to the 60th
        // plus 5 gives 2 to the 30th OR 1.
        if ((*ctx).GetU64(2) == 0ul)
        {
            (*ctx).SetU64(7, (*ctx).GetU64(8));
        }
        // Registers 4, 5 and 6 carry the class, sign and exponent, and register 7 the narrowed
        // fraction.
        sub_00358388(ctx, ram);
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
