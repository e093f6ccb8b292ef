/*
 * Works on the object whose address arrives in register 4, kept in register 18 throughout, and
 * returns in register 2 a status that is 1 unless a selection step fails. A result of 5 from
 * sub_0027BD20 ends the call at once. Otherwise a word reached through the object's field at
 * offset 184 chooses the path. For values other than 3 and 10 it calls sub_0028DD18 and
 * sub_00204220 directly. For 3 or 10 it scans a counted table of 64-byte records, picks the first
 * index that sub_001249A0 accepts, and passes that record to further helpers. Registers 16 to 22
 * and the return address are held in a 128-byte frame addressed by register 29 and are restored
 * before OnReturn resumes at register 31.
 */
#nullable enable
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_0028DB48 @ 0x0028DB48.</summary>
    public static unsafe void sub_0028DB48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, with no frame built and no
        // registers changed here.
        if (RuntimeDispatcher.CheckEntry(0x0028DB48u, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        // Register 18 must be saved before the next line overwrites it with the incoming register
        // 4.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(22));
        (*ctx).SetS32(4, 4980736);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 23984);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(21));
        // The return address is stored as 64 bits at the frame base, below the 128-bit saves at
        // offsets 16 to 112.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2677632ul); // 0x0028DB80
        (*ctx).SetS32(22, 1);
        // Register 22 was set to 1 just before this call and becomes the return value unless the
        // selection test below clears it.
        sub_0027BD20(ctx, ram);
        (*ctx).SetS32(3, 5);
        // Register 3 holds 5 only for this comparison, then is reset to 3 for the next test.
        bool isFive = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        (*ctx).SetS32(3, 3);
        // A result of 5 goes straight to the epilogue and returns 1.
        if (!isFive)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 184u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44u));
            // Register 2 is set to 10 right after this so the second comparison can reuse it.
            bool isThree = (*ctx).GetU64(4) == (*ctx).GetU64(3);
            (*ctx).SetS32(2, 10);
            bool isOther = false;
            if (!isThree)
            {
                // Evaluated only when the value is not 3, so isOther is true exactly when the
                // value is neither 3 nor 10.
                isOther = (*ctx).GetU64(4) != (*ctx).GetU64(2);
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            }

            if (isOther)
            {
                (*ctx).SetU64(31, 2677964ul); // 0x0028DCCC
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // sub_0028DD18 gets the object and index 0, then sub_00204220 gets three words
                // from fixed addresses; the first is at 5308416 + 4294944428, which wraps in
                // 32-bit arithmetic to 5285548.
                sub_0028DD18(ctx, ram);
                (*ctx).SetS32(2, 5308416);
                (*ctx).SetS32(3, 4784128);
                (*ctx).SetS32(7, 4784128);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 9400u));
                (*ctx).SetU64(31, 2677992ul); // 0x0028DCE8
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 9408u));
                sub_00204220(ctx, ram);
            }
            else
            {
                (*ctx).SetS32(2, 4784128);
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 10180u));
                // Register 17 starts as the entry count at 4784128 + 10180; a count of zero or
                // below skips the scan, and register 20 keeps 4784128 so the count can be reread.
                bool isEmpty = (*ctx).GetS64(17) <= 0L;
                (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (!isEmpty)
                {
                    (*ctx).SetS32(2, 5308416);
                    (*ctx).SetS32(19, 6);
                    (*ctx).SetS32(21, (*ctx).GetS32(2) + 19376);
                    {
                        // Precomputes index % 6 into HI for the first pass; with index 0, HI is 0.
                        int dividend = (*ctx).GetS32(16);
                        int divisor = (*ctx).GetS32(19);
                        // These branches stop .NET from throwing: a zero divisor leaves the
                        // dividend in HI and -1 (1 for a negative dividend) in LO, and
                        // int.MinValue / -1 gives LO = int.MinValue, HI = 0.
                        if (divisor == 0) { (*ctx).LO = (ulong)(dividend < 0 ? 1L : -1L); (*ctx).HI = (ulong)dividend; }
                        else if (dividend == int.MinValue && divisor == -1) { (*ctx).LO = unchecked((ulong)(long)int.MinValue); (*ctx).HI = 0ul; }
                        else { (*ctx).LO = (ulong)(dividend / divisor); (*ctx).HI = (ulong)(dividend % divisor); }
                    }
                    while (true)
                    {
                        // Register 19 was set to 6 before the loop.
                        if ((*ctx).GetU64(19) == (*ctx).GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                        (*ctx).SetU64(5, (*ctx).HI);
                        (*ctx).SetU64(31, 2677724ul); // 0x0028DBDC
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + 196);
                        // Receives the object address plus 196 and the remainder index % 6, so
                        // index 7 passes 1.
                        sub_001249A0(ctx, ram);
                        // The test index < register 17 is taken before branching because register
                        // 2 is about to be reused.
                        bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(17) ? 1 : 0));
                        if (!isZero)
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            // Lowers register 17 only to a smaller index, so after the scan it
                            // holds the first accepted index.
                            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                            {
                                (*ctx).SetU64(17, (*ctx).GetU64(16));
                            }
                            (*ctx).SetU64(31, 2677748ul); // 0x0028DBF4
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // The count is reread after each pass, so the loop bound follows any
                            // change made during these calls.
                            sub_0028DD18(ctx, ram);
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 10180u));
                        }
                        else
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 108u));
                            (*ctx).SetS32(2, (int)(*ctx).GetU32(16) << 6);
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                            // Clears the word at offset 52 of the rejected record; the table base
                            // is read from 5327792 + 108, and record N sits at base + N * 64.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 52u, (*ctx).GetU32(0));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 10180u));
                        }
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1 : 0));
                        // The loop ends once the incremented index reaches the freshly read count;
                        // otherwise HI is recomputed for the next pass.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                        {
                            int dividend = (*ctx).GetS32(16);
                            int divisor = (*ctx).GetS32(19);
                            if (divisor == 0) { (*ctx).LO = (ulong)(dividend < 0 ? 1L : -1L); (*ctx).HI = (ulong)dividend; }
                            else if (dividend == int.MinValue && divisor == -1) { (*ctx).LO = unchecked((ulong)(long)int.MinValue); (*ctx).HI = 0ul; }
                            else { (*ctx).LO = (ulong)(dividend / divisor); (*ctx).HI = (ulong)(dividend % divisor); }
                        }
                    }
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 10180u));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(2) ? 1 : 0));
                // If the scan was skipped or nothing was accepted and the count is unchanged,
                // register 17 equals the count, so register 22 is cleared and 0 is returned.
                bool outOfRange = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, 5308416);
                if (!outOfRange)
                {
                    (*ctx).SetS32(19, (*ctx).GetS32(3) + 19376);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 108u));
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 384u));
                    // When the word at offset 384 of the table is zero, the helper calls below are
                    // skipped but sub_00349920 still runs.
                    bool isNull = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                    (*ctx).SetU64(20, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    if (!isNull)
                    {
                        (*ctx).SetS32(18, (*ctx).GetS32(18) + 364);
                        (*ctx).SetU64(31, 2677840ul); // 0x0028DC50
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        // Register 18 now holds the object address plus 364 and passes it here and
                        // to sub_002633D8.
                        sub_002631E0(ctx, ram);
                        // A positive result sends the offset-384 pointer and object+364 to
                        // sub_002633D8; otherwise the selected record is used.
                        if ((*ctx).GetS64(2) > 0L)
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2677860ul); // 0x0028DC64
                            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            sub_002633D8(ctx, ram);
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 108u));
                            (*ctx).SetS32(4, (int)(*ctx).GetU32(17) << 6);
                            (*ctx).SetU64(31, 2677880ul); // 0x0028DC78
                            (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                            sub_002509F8(ctx, ram);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2677892ul); // 0x0028DC84
                            (*ctx).SetS32(5, (*ctx).GetS32(2) + 64);
                            // The result of sub_002509F8, advanced by 64 bytes, is the second
                            // argument, after the offset-384 pointer.
                            sub_00263318(ctx, ram);
                        }
                    }
                    (*ctx).SetS32(4, (*ctx).GetS32(20) + 19376);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2677908ul); // 0x0028DC94
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Called with 5308416 + 19376 = 5327792 and two zero arguments.
                    sub_00349920(ctx, ram);
                    // A zero result only skips sub_00204220; register 22 stays 1.
                    bool failed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 5308416);
                    if (!failed)
                    {
                        (*ctx).SetS32(3, 4784128);
                        (*ctx).SetS32(7, 4784128);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428u));
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 9400u));
                        (*ctx).SetU64(31, 2677940ul); // 0x0028DCB4
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 9408u));
                        // Takes the same three fixed-address words as the call on the other path.
                        sub_00204220(ctx, ram);
                    }
                }
                else
                {
                    (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // Register 2 carries register 22's value out, and control resumes at the restored return
        // address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
