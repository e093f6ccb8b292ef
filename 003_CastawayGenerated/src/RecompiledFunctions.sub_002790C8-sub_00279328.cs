/*
 * These functions work on guest memory through a CpuContext register file and the ram pointer.
 * Each one moves register 29 down to make a stack frame and spills the registers it overwrites. At
 * exit it restores them and passes the return address in register 31 to
 * RuntimeDispatcher.OnReturn. Arguments arrive in registers 4–7 and results leave in register 2,
 * and register 31 is set before every call. sub_002790C8 keeps a counted table of 12-byte slots
 * inside a structure, sub_00279220 picks call arguments from two fields of a structure, and
 * sub_00279328 runs a loop driven by a status word that can call itself again.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

#pragma warning disable CS0219, CS8981

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_002790C8
    public static void sub_002790C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body is skipped, frame
        // setup included, and the registers are left as they were.
        if (RuntimeDispatcher.CheckEntry(2592968u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // Register 2 was zeroed just above, so a negative index reaches the end and returns 0.
        // Registers 16–20 are saved as 128-bit values and register 31 is saved at sp+0. The
        // epilogue reads them back from the same offsets, so the 96-byte size and these offsets
        // must change together.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
        // The arguments are copied into saved registers so they survive the calls below: 16 holds
        // the structure base (arg 0), 19 holds arg 1, 17 holds the index (arg 2) and 20 holds arg
        // 3.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
        (*ctx).SetU64(17, ((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(20));
        (*ctx).SetU64(19, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
        (*ctx).SetU64(20, ((*ctx).GetU64(7) + (*ctx).GetU64(0)));
        // An index of zero appends a new slot, a positive index works on an existing slot, and a
        // negative index returns 0 without touching memory.
        bool isEmpty = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        // The count is the word at base+184, and slot k starts at base+188+12*k with words +0, +4
        // and +8. The incremented count is used as the new slot's index, so the first append fills
        // slot 1 at base+200.
        if (isEmpty)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184u));
            (*ctx).SetS32(3, ((*ctx).GetS32(2) + 1));
            (*ctx).SetU64(2, (*ctx).GetS64(3) < (long)30L ? 1UL : 0UL);
            // isFull is true when the incremented count is 30 or more; for example, a count of 29
            // becomes 30, and 30 < 30 fails.
            bool isFull = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // The incremented count is written here whatever the limit test below decides.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 184u, (*ctx).GetU32(3));
            if (!isFull)
            {
                (*ctx).SetS32(2, 12);
                // Example: count 2 becomes index 3, and 3*12 = 36 puts the slot at base+224. That
                // slot gets 3 at +0, arg 1 at +4 and arg 3 at +8, and the result is the re-read
                // count, 3. When the limit is reached, the result is 29. Only the low half of the
                // product, also copied to LO, is used as the offset.
                long mult = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
                (*ctx).LO = (ulong)(int)mult;
                (*ctx).HI = (ulong)(int)(mult >> 32);
                (*ctx).SetS32(4, (int)(mult & 0xFFFFFFFFu));
                (*ctx).SetS32(2, ((*ctx).GetS32(4) + (*ctx).GetS32(16)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + 188));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(20));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0u, (*ctx).GetU32(3));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetU32(19));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184u));
            }
            else
            {
                (*ctx).SetS32(2, 29);
            }
        }
        else if ((*ctx).GetS64(17) > (long)0L)
        {
            (*ctx).SetS32(2, 12);
            // The offset is index*12, so base+192+offset is the +4 word of the addressed slot;
            // sameOwner compares that word with arg 1.
            long mult1 = (long)(*ctx).GetS32(17) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)mult1;
            (*ctx).HI = (ulong)(int)(mult1 >> 32);
            (*ctx).SetS32(18, (int)(mult1 & 0xFFFFFFFFu));
            (*ctx).SetS32(3, ((*ctx).GetS32(16) + (*ctx).GetS32(18)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 192u));
            bool sameOwner = (*ctx).GetU64(19) == (*ctx).GetU64(2);
            (*ctx).SetS32(4, ((*ctx).GetS32(18) + (*ctx).GetS32(16)));
            // On a mismatch, sub_0027F298 is called with the slot address and three zero
            // arguments, and the result is 0. If the index equals the count afterwards, the count
            // may then shrink.
            if (!sameOwner)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, ((*ctx).GetS32(4) + 188));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2593136u);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_0027F298(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184u));
                // The count is re-read after sub_0027F298, so notLast compares the index against
                // its value at that point.
                bool notLast = (*ctx).GetU64(17) != (*ctx).GetU64(5);
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!notLast)
                {
                    (*ctx).SetS32(6, ((*ctx).GetS32(16) + 188));
                    (*ctx).SetS32(2, ((*ctx).GetS32(6) + (*ctx).GetS32(18)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                    bool occupied = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Trimming starts only when the last slot's +0 word is zero; otherwise the
                    // count stays as it is.
                    if (!occupied)
                    {
                        (*ctx).SetS32(4, 12);
                        (*ctx).SetS32(2, ((*ctx).GetS32(5) + -1));
                        // Trace: count 5, slots 4 and 3 have a zero +0 word and slot 2 does not.
                        // The count is stored as 4, then 3, then 2, and the loop stops on slot 2.
                        // If the count reaches 0, then 0 is stored and the loop ends.
                        while (true)
                        {
                            bool done = (*ctx).GetS64(2) <= (long)0L;
                            // The count is written before the stop test, so the final value is
                            // stored on every exit from the loop.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 184u, (*ctx).GetU32(2));
                            if (done) break;
                            (*ctx).SetU64(5, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                            long mult2 = (long)(*ctx).GetS32(5) * (long)(*ctx).GetS32(4);
                            (*ctx).LO = (ulong)(int)mult2;
                            (*ctx).HI = (ulong)(int)(mult2 >> 32);
                            (*ctx).SetS32(3, (int)(mult2 & 0xFFFFFFFFu));
                            (*ctx).SetS32(2, ((*ctx).GetS32(3) + (*ctx).GetS32(6)));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
                            // A slot with a nonzero +0 word ends the loop, and its index is the
                            // count just stored.
                            bool empty = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            (*ctx).SetS32(2, ((*ctx).GetS32(5) + -1));
                            if (!empty) break;
                        }
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                }
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 184u));
                // When arg 1 matches and the index equals the count, the result is the index
                // itself and memory is left unchanged.
                bool isLast = (*ctx).GetU64(17) == (*ctx).GetU64(2);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!isLast)
                {
                    (*ctx).SetS32(4, ((*ctx).GetS32(4) + 188));
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2593244u);
                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Otherwise the slot is passed to sub_0027F298 with zeros. The function then
                    // re-enters itself with index 0 and the saved arg 1 and arg 3, which appends a
                    // new slot.
                    sub_0027F298(ctx, ram);
                    (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(7, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 2593264u);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Because the inner call uses index 0, it takes the append path without
                    // calling further. Its register 2 result, the new count or 29, becomes this
                    // call's result.
                    sub_002790C8(ctx, ram);
                }
                else
                {
                    (*ctx).SetU64(2, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 96));
        // Every saved register and sp are restored before OnReturn, and register 2 still holds the
        // result chosen above.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // Function: sub_00279220
    public static void sub_00279220(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, nothing below runs.
        if (RuntimeDispatcher.CheckEntry(2593312u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 1);
        // Only register 31 is saved, at sp+32. The bytes from sp upward are handed to sub_003D6990
        // as its first argument, and the address sp is later passed on.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 172u));
        // The word at arg0+172 selects the case. Values 1, 11, 12 and 0 each give a fixed pair for
        // registers 5 and 6 built from 4980736 plus an offset. Negative values and values of 2 or
        // more other than 11 and 12 take the computed path.
        bool isOne = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetU64(2, (*ctx).GetS64(3) < (long)2L ? 1UL : 0UL);
        // useTable stays true for the fixed pairs and becomes false for the computed path.
        bool useTable = true;
        if (isOne)
        {
            (*ctx).SetS32(5, 4980736);
            (*ctx).SetS32(6, 4980736);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + 2456));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + 2480));
        }
        else
        {
            bool notSmall = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 11);
            if (!notSmall)
            {
                bool isZero = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4980736);
                // For value 0, the word at arg0+176 picks the register 6 offset: 2248 when it is
                // nonzero and 2152 when it is zero. Register 5 uses offset 2456 in both cases.
                if (isZero)
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 176u));
                    bool noFlag = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetS32(5, ((*ctx).GetS32(2) + 2456));
                    if (!noFlag)
                    {
                        (*ctx).SetS32(2, 4980736);
                        (*ctx).SetS32(6, ((*ctx).GetS32(2) + 2248));
                    }
                    else
                    {
                        (*ctx).SetS32(2, 4980736);
                        (*ctx).SetS32(6, ((*ctx).GetS32(2) + 2152));
                    }
                }
                else
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 172u));
                    // A negative value re-reads arg0+172 into register 2, which the computed path
                    // doubles.
                    useTable = false;
                }
            }
            else
            {
                bool isEleven = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 12);
                if (isEleven)
                {
                    (*ctx).SetS32(5, 4980736);
                    (*ctx).SetS32(6, 4980736);
                    (*ctx).SetS32(5, ((*ctx).GetS32(5) + 2456));
                    (*ctx).SetS32(6, ((*ctx).GetS32(6) + 2488));
                }
                else
                {
                    bool isTwelve = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetS32(5, 4980736);
                    if (isTwelve)
                    {
                        (*ctx).SetS32(6, 4980736);
                        (*ctx).SetS32(5, ((*ctx).GetS32(5) + 2456));
                        (*ctx).SetS32(6, ((*ctx).GetS32(6) + 2496));
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 172u));
                        // Values of 2 or more that are neither 11 nor 12 also take the computed
                        // path with the re-read value.
                        useTable = false;
                    }
                }
            }
        }
        if (useTable)
        {
            (*ctx).SetU64(31, 2593480u);
            (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            // The fixed pair is passed with register 4 set to sp.
            sub_003D6990(ctx, ram);
            (*ctx).SetS32(2, 5308416);
        }
        else
        {
            (*ctx).SetS32(5, 4980736);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 176u));
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -1664));
            (*ctx).SetS32(2, ((int)(*ctx).GetU32(2) << 1));
            (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            (*ctx).SetS32(6, ((*ctx).GetS32(2) + -1));
            (*ctx).SetU64(31, 2593520u);
            // Register 6 is 2*value when the word at arg0+176 is nonzero and 2*value−1 when it is
            // zero. For example, value 7 gives 14 or 13, and value −1 gives −2 or −3.
            if ((*ctx).GetU64(3) != 0UL)
            {
                (*ctx).SetU64(6, (*ctx).GetU64(2));
            }
            // Register 5 here is 4980736−1664 and register 4 is sp.
            sub_003D6990(ctx, ram);
            (*ctx).SetS32(2, 5308416);
        }
        (*ctx).SetS32(5, 4980736);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20124u));
        (*ctx).SetS32(5, ((*ctx).GetS32(5) + 2504));
        // sp is stored at sp+16 and register 9 points at sp+16, so sub_00344AE0 gets a pointer to
        // a word holding sp. Its other arguments are the word at 5308416+20124 in register 4,
        // 4980736+2504 in register 5, zeros in registers 6 and 7, and 1 in register 8.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(29));
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(8, 1);
        (*ctx).SetU64(31, 2593560u);
        (*ctx).SetS32(9, ((*ctx).GetS32(29) + 16));
        sub_00344AE0(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 48));
        // The result in register 2 is whatever sub_00344AE0 left there.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // Function: sub_00279328
    public static void sub_00279328(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, nothing below runs.
        if (RuntimeDispatcher.CheckEntry(2593576u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        // The 192-byte frame saves registers 16–23 and 30 as 128-bit values and register 31 at
        // sp+32. The bytes from sp up to sp+32 are passed to callees as their first argument.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(23));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(30));
        // Register 16 keeps arg 0, the structure base. Register 17 keeps arg 1, the mode that is
        // later compared with 1, 2 and 3.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 2593632u);
        (*ctx).SetU64(17, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        // sub_00280F88 receives the original arguments, and its result is kept in both register 19
        // and register 18.
        sub_00280F88(ctx, ram);
        (*ctx).SetU64(19, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        (*ctx).SetU64(18, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, 2593652u);
        (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
        // When sub_00281070 returns zero, the status word at arg0+0 is set to 2 and no other work
        // is done.
        sub_00281070(ctx, ram);
        bool notFound = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 2);
        bool scan = false;
        if (!notFound)
        {
            // For mode 2, sub_0047CA6C(result) is added to the word at +12. For mode 3,
            // sub_0047C954(word at +20, result) runs first and sub_0047CA6C(result) is then added
            // to the word at +20. Other modes skip both.
            bool isTwo = (*ctx).GetU64(17) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, 3);
            if (isTwo)
            {
                (*ctx).SetU64(31, 2593676u);
                (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                sub_0047CA6C(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(3));
            }
            else if ((*ctx).GetU64(17) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
                (*ctx).SetU64(31, 2593712u);
                (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                sub_0047C954(ctx, ram);
                (*ctx).SetU64(31, 2593720u);
                (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                sub_0047CA6C(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(3));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            (*ctx).SetS32(3, 4980736);
            (*ctx).SetS32(20, ((*ctx).GetS32(3) + 21080));
            (*ctx).SetS32(6, 2);
            (*ctx).SetS32(3, ((*ctx).GetS32(2) + 4));
            (*ctx).SetU64(5, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
            // The pointer word at +4 is advanced by 4, and the word at its new position goes to
            // sub_0047CBB0 with 4980736+21080 and 2. For example, +4 holding 1000 becomes 1004,
            // and the argument is read from 1004.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(3));
            (*ctx).SetU64(31, 2593768u);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
            sub_0047CBB0(ctx, ram);
            scan = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetU64(5, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
        }
        if (!scan)
        {
            (*ctx).SetS32(2, 2);
            // Status 2 is written when the lookup failed or sub_0047CBB0 returned zero.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
        }
        else
        {
            (*ctx).SetU64(31, 2593808u);
            (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            // sp is passed to sub_0047C954 with 4980736+21080 in register 5, and then to
            // sub_0047C538 with the first result plus 1.
            sub_0047C954(ctx, ram);
            (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, 2593820u);
            (*ctx).SetS32(5, ((*ctx).GetS32(19) + 1));
            sub_0047C538(ctx, ram);
            (*ctx).SetS32(20, 2);
            (*ctx).SetS32(21, 3);
            (*ctx).SetS32(22, 1);
            (*ctx).SetS32(23, 4980736);
            (*ctx).SetS32(30, 4980736);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
            // The loop runs while the status word at +0 is not 2. Only the matched branch
            // continues, and every other pass ends with break, so each call makes at most one
            // non-matching pass.
            while (true)
            {
                bool finished = (*ctx).GetU64(2) == (*ctx).GetU64(20);
                (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                if (finished) break;
                // The previous result is stored at +24 before sub_00280F88 produces the next one
                // in register 18.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(18));
                (*ctx).SetU64(31, 2593868u);
                (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                sub_00280F88(ctx, ram);
                (*ctx).SetU64(18, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 2593884u);
                (*ctx).SetU64(5, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
                sub_0047C808(ctx, ram);
                bool matched = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                // On a match, the function calls itself with the same arg 0 and mode, re-reads the
                // status and loops again. The loop ends once the status reads 2.
                if (matched)
                {
                    (*ctx).SetU64(31, 2594056u);
                    (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    sub_00279328(ctx, ram);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
                    continue;
                }
                // Modes 3 and 2 repeat the counter updates at +20 and +12, this time for the new
                // result or the sp area. Mode 1 calls sub_00279540. Every branch leaves
                // 4980736+2224 in register 5 for the sub_0047C808 call below.
                if ((*ctx).GetU64(17) == (*ctx).GetU64(21))
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
                    (*ctx).SetU64(31, 2593912u);
                    (*ctx).SetU64(5, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                    sub_0047C954(ctx, ram);
                    (*ctx).SetU64(31, 2593920u);
                    (*ctx).SetU64(4, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
                    (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(3));
                    (*ctx).SetS32(5, ((*ctx).GetS32(23) + 2224));
                }
                else if ((*ctx).GetU64(17) == (*ctx).GetU64(20))
                {
                    (*ctx).SetU64(31, 2593952u);
                    (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                    (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(3));
                    (*ctx).SetS32(5, ((*ctx).GetS32(23) + 2224));
                }
                else
                {
                    bool isNested = (*ctx).GetU64(17) == (*ctx).GetU64(22);
                    (*ctx).SetS32(5, ((*ctx).GetS32(23) + 2224));
                    if (isNested)
                    {
                        (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                        (*ctx).SetU64(31, 2593988u);
                        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                        // Mode 1 passes arg 0 and the first result, kept in register 19, to
                        // sub_00279540.
                        sub_00279540(ctx, ram);
                        (*ctx).SetS32(5, ((*ctx).GetS32(23) + 2224));
                    }
                }
                (*ctx).SetU64(31, 2594000u);
                (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                sub_0047C808(ctx, ram);
                // When sub_0047C808 returns zero, the status becomes 1. Otherwise the pointer at
                // +4 advances by 4 and sub_0047CBB0 runs with 4980736+21088 and 1, and a nonzero
                // result sets the status to 2 from register 20.
                bool exhausted = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, ((*ctx).GetS32(30) + 21088));
                if (exhausted)
                {
                    (*ctx).SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
                }
                else
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
                    (*ctx).SetS32(6, 1);
                    (*ctx).SetS32(2, ((*ctx).GetS32(3) + 4));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
                    (*ctx).SetU64(31, 2594032u);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
                    sub_0047CBB0(ctx, ram);
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(20));
                    }
                }
                break;
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 192));
        // Every saved register and sp are restored before OnReturn; this function sets no result
        // of its own in register 2.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
