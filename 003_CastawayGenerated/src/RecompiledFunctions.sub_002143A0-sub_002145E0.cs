/*
 * Two translated MIPS routines work on a shared CpuContext and guest RAM. Arguments go in
 * registers 4 and 5 and results come back in register 2, and each routine saves its callee
 * registers and link register 31 in a frame cut from register 29. sub_002143A0 takes an object
 * pointer and clears two words at 0x490000+10276 and +10280. Unless a word reached through a
 * global pointer is non-zero, it runs a chain of lookups through sub_00215868, then either stores
 * status 37, 38 or 39 and returns 0, or returns 1 when a later handler accepts the object.
 * sub_002145E0 calls sub_002143A0 first, then may scan a counted index range of the same object.
 * Before every call, register 31 is set to a return address, and each routine ends by handing
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The object pointer arrives in register 4 and is kept in register 17. The routine returns 1
    /// (status untouched) or 0 (with status 37, 38 or 39 stored, or after an indirect call in the
    /// index scan returned 0).
    /// </summary>
    public static unsafe void sub_002143A0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped entirely, including frame setup, so no
        // register or memory is changed here.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2143A0u, ctx, ram)) return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -96));
        (*ctx).SetS32(2, 5308416);
        // Registers 16 to 19 are saved as full 128-bit values at frame offsets 80, 64, 48 and 32,
        // and register 31 is saved at 16. The epilogue reloads them from the same offsets, so both
        // ends must change together. Offsets 0 to 15 are the scratch area passed to sub_00253ED0.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(17));
        (*ctx).SetS32(6, 4784128);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(19));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294944424u))));
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 80u), (*ctx).GetVec(16));
        (*ctx).SetS32(2, 4784128);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(18));
        // Register 31 is saved as 64 bits at offset 16 because every call below overwrites it.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        (*ctx).SetS32(3, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 1044u))));
        // Both words are zeroed before any test, so a path that ends without the final store
        // leaves them at whatever this write and later callees set.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 10280u), (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(6) + 10276u), (*ctx).GetU32(0));
        // Register 3 holds the word at +1044. If it is non-zero, everything below is skipped and
        // the routine returns 1.
        if (((*ctx).GetU64(3) == (*ctx).GetU64(0)))
        {
            // storeStatus decides whether the final block writes register 3 to 0x490000+10276 and
            // returns 0. It is cleared when a handler accepts the object (return 1) or an indirect
            // call in the scan returns 0 (return 0).
            bool storeStatus = true;
            (*ctx).SetS32(16, ((*ctx).GetS32(17) + 132));
            (*ctx).SetS32(5, 43);
            (*ctx).SetU64(31, 2180080UL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_00215868 gets the record at object+132 in register 4 and a number in register 5
            // (43 here). Its result in register 2 is read as a halfword address, and bit 1 (mask
            // 2) of that halfword picks between status 37 and the deeper checks.
            sub_00215868(ctx, ram);
            (*ctx).SetZ32(3, ((uint) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2)))));
            (*ctx).SetU64(3, ((*ctx).GetU64(3) & 2UL));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // For example, a halfword of 0x0005 gives 0x0005 & 2 = 0, so status 37 is stored and 0
            // returned.
            if (((*ctx).GetU64(3) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(3, 37);
            }
            else
            {
                (*ctx).SetU64(31, 2180112UL);
                (*ctx).SetS32(5, 62);
                // This lookup uses 62. The halfword is sign-extended, so 0x8000 and above count as
                // negative and go deeper, while any positive value stores 38.
                sub_00215868(ctx, ram);
                (*ctx).SetS32(3, ((int) (short) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2)))));
                // Register 3 is set to 38 before the test, so both the positive path and the bit-5
                // path below store 38 without setting it again.
                bool positive = ((*ctx).GetS64(3) > 0);
                (*ctx).SetS32(3, 38);
                if (!positive)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2180136UL);
                    (*ctx).SetS32(5, 8);
                    // Lookup with 8, testing bit 5. For example, 0x0020 >> 5 = 1 and 1 & 1 = 1, so
                    // status 38 is stored. With 0x0010 the result is 0 and the chain walk runs.
                    sub_00215868(ctx, ram);
                    (*ctx).SetZ32(3, ((uint) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2)))));
                    (*ctx).SetS32(3, ((int) ((*ctx).GetU32(3) >> 5)));
                    (*ctx).SetU64(3, ((*ctx).GetU64(3) & 1UL));
                    bool bitSet = ((*ctx).GetU64(3) != (*ctx).GetU64(0));
                    (*ctx).SetS32(3, 38);
                    if (!bitSet)
                    {
                        (*ctx).SetU64(16, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        // Walks nodes starting at the object. Each pass looks up 14 in the record
                        // at node+132 and keeps that record address in register 18. The walk stops
                        // when that halfword is non-zero (register 2 is preset to 0 for this) or
                        // when sub_00253640 on the node returns 0.
                        while (true)
                        {
                            (*ctx).SetS32(4, ((*ctx).GetS32(16) + 132));
                            (*ctx).SetS32(5, 14);
                            (*ctx).SetU64(31, 2180216UL);
                            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                            sub_00215868(ctx, ram);
                            (*ctx).SetS32(3, ((int) (short) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2)))));
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            if (((*ctx).GetU64(3) == (*ctx).GetU64(0)))
                            {
                                (*ctx).SetU64(31, 2180236UL);
                                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                // Runs only when the halfword is zero; its result in register 2
                                // decides whether the walk continues.
                                sub_00253640(ctx, ram);
                            }
                            // When the loop breaks, register 18 still holds the record from this
                            // pass, which is the one looked up with 26 below.
                            if (((*ctx).GetU64(2) == (*ctx).GetU64(0))) break;
                            (*ctx).SetS32(4, ((*ctx).GetS32(16) + 132));
                            (*ctx).SetU64(31, 2180176UL);
                            (*ctx).SetS32(5, 14);
                            sub_00215868(ctx, ram);
                            (*ctx).SetS32(3, ((int) (short) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2)))));
                            // The same lookup is repeated on the unchanged node. A non-zero
                            // halfword sets the next node to 0; otherwise the next node is what
                            // sub_00253640 returns.
                            if (((*ctx).GetU64(3) != (*ctx).GetU64(0)))
                            {
                                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            }
                            else
                            {
                                (*ctx).SetU64(31, 2180196UL);
                                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                sub_00253640(ctx, ram);
                                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            }
                        }
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2180256UL);
                        (*ctx).SetS32(5, 26);
                        // The record saved in register 18 is looked up with 26. Its signed
                        // halfword goes to register 5, and the word at object+180 goes to register
                        // 4, as the two arguments of sub_00255750.
                        sub_00215868(ctx, ram);
                        (*ctx).SetS32(5, ((int) (short) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2)))));
                        (*ctx).SetU64(31, 2180268UL);
                        (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 180u))));
                        sub_00255750(ctx, ram);
                        // proceed stays true when sub_00255750 returns 0. Otherwise sub_00254090
                        // is called on its result, and only a zero from that keeps going. If
                        // proceed ends false, register 3 is 38 and storeStatus is still true, so
                        // status 38 is stored.
                        bool proceed = true;
                        if (((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 236u))));
                        }
                        else
                        {
                            (*ctx).SetU64(31, 2180284UL);
                            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            sub_00254090(ctx, ram);
                            proceed = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(3, 38);
                            if (proceed)
                            {
                                (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 236u))));
                            }
                        }
                        if (proceed)
                        {
                            (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // Register 3 defaults to 0 and takes sub_001D9E90's result only when
                            // the word at object+236 is non-zero. A zero word cannot equal either
                            // non-zero constant below, so it always reaches the index scan.
                            if (((*ctx).GetU64(4) != (*ctx).GetU64(0)))
                            {
                                (*ctx).SetU64(31, 2180312UL);
                                sub_001D9E90(ctx, ram);
                                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            }
                            (*ctx).SetS32(2, 223019008);
                            (*ctx).SetU64(2, ((*ctx).GetU64(2) | 42184UL));
                            // Both constants are built as an upper value ORed with 16 low bits. A
                            // match with either skips the scan and goes straight to the handler
                            // checks with storeStatus still true.
                            bool matchesFirst = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                            (*ctx).SetS32(2, 355205120);
                            if (!matchesFirst)
                            {
                                (*ctx).SetU64(2, ((*ctx).GetU64(2) | 31252UL));
                                bool matchesSecond = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                (*ctx).SetS32(3, 954400768);
                                // Neither constant matched, so a start index is computed from the
                                // fields at +244 and +240.
                                if (!matchesSecond)
                                {
                                    (*ctx).SetS32(2, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 244u))));
                                    (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 240u))));
                                    (*ctx).SetU64(3, ((*ctx).GetU64(3) | 36409UL));
                                    (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(4)));
                                    // This is a signed 32×32 multiply into 64 bits. LO and HI get
                                    // the low and high words as a MIPS mult would, but only the
                                    // low 32 bits are used: they are shifted right arithmetically
                                    // by 2 and reduced by 2. For example, equal fields give
                                    // product 0 and start index −2, so the scan is skipped.
                                    long product = (long) (*ctx).GetS32(2) * (long) (*ctx).GetS32(3);
                                    (*ctx).LO = unchecked((ulong) (int) product);
                                    (*ctx).HI = unchecked((ulong) (int) (product >> 32));
                                    (*ctx).SetS32(2, ((int) product));
                                    (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 2));
                                    (*ctx).SetS32(16, ((*ctx).GetS32(2) + -2));
                                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                    // The scan runs from the start index down to 0 inclusive, and
                                    // a negative start skips it.
                                    if (((*ctx).GetS64(16) >= 0))
                                    {
                                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                        do
                                        {
                                            (*ctx).SetU64(31, 2180392UL);
                                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                            // sub_002537D0 gets the object and the current index.
                                            // A zero result means no entry; otherwise the signed
                                            // halfword at result+4 is passed with the object to
                                            // sub_002457B0, and its result becomes the entry in
                                            // register 5.
                                            sub_002537D0(ctx, ram);
                                            if (((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                                            {
                                                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                            }
                                            else
                                            {
                                                (*ctx).SetS32(5, ((int) (short) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 4u))));
                                                (*ctx).SetU64(31, 2180412UL);
                                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                                sub_002457B0(ctx, ram);
                                                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                            }
                                            if (((*ctx).GetU64(5) == (*ctx).GetU64(0)))
                                            {
                                                (*ctx).SetS32(16, ((*ctx).GetS32(16) + -1));
                                            }
                                            else
                                            {
                                                (*ctx).SetS32(3, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 80u))));
                                                (*ctx).SetS32(4, ((int) (short) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3) + 344u))));
                                                (*ctx).SetS32(2, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 348u))));
                                                // The word at entry+80 points to a table. Its signed
                                                // halfword at +344 is added to the entry to form
                                                // register 4, and its word at +348 is the address
                                                // dispatched through CallIndirect.
                                                uint targetAddress = (*ctx).GetU32(2);
                                                (*ctx).SetU64(31, 2180444UL);
                                                (*ctx).SetS32(4, ((*ctx).GetS32(5) + (*ctx).GetS32(4)));
                                                RuntimeDispatcher.CallIndirect(targetAddress, ctx, ram);
                                                (*ctx).SetS32(16, ((*ctx).GetS32(16) + -1));
                                                // A zero result from the indirect call ends the scan
                                                // early. storeStatus is cleared, so neither the
                                                // handlers nor the status store run, and 0 is
                                                // returned.
                                                if (((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                                                {
                                                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                                    storeStatus = false;
                                                    break;
                                                }
                                            }
                                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                        } while (((*ctx).GetS64(16) >= 0));
                                    }
                                }
                            }
                            if (storeStatus)
                            {
                                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 2180472UL);
                                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                // Reached when a constant matched, the scan was skipped, or every
                                // indirect call returned non-zero. sub_00253ED0 gets the frame
                                // base in register 4 and the object in register 5, and the same
                                // frame address is then passed to both handlers.
                                sub_00253ED0(ctx, ram);
                                (*ctx).SetS32(16, 5308416);
                                (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4294944416u))));
                                (*ctx).SetU64(31, 2180488UL);
                                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                // Both handlers take the word at 5308416 − 22880 (4294944416 is
                                // 2^32 − 22880) and the frame base. Register 2 is set to 1 before
                                // the test, so a non-zero handler result returns 1 with no status
                                // stored.
                                sub_001E4330(ctx, ram);
                                bool handled = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                                (*ctx).SetS32(2, 1);
                                if (handled)
                                {
                                    storeStatus = false;
                                }
                                else
                                {
                                    (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4294944416u))));
                                    (*ctx).SetU64(31, 2180508UL);
                                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                    // Tried only when sub_001E4330 returned 0. If this also
                                    // returns 0, status 39 is set.
                                    sub_001E47C0(ctx, ram);
                                    handled = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                                    (*ctx).SetS32(2, 1);
                                    if (handled)
                                    {
                                        storeStatus = false;
                                    }
                                    else
                                    {
                                        (*ctx).SetS32(3, 39);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Each path arriving here with storeStatus true has set register 3 to 37, 38 or 39.
            // The code is written through register 19, which holds the 0x490000 base loaded at
            // entry.
            if (storeStatus)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(19) + 10276u), (*ctx).GetU32(3));
            }
        }
        else
        {
            (*ctx).SetS32(2, 1);
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 80u)));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 64u)));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 96));
        // Register 2 carries the result to the caller: 1 for the +1044 flag or a handler
        // acceptance, and 0 otherwise.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and returns 1 or 0 in register 2. It returns 1 when the +1044
    /// flag is set, when the scan finds no entry, or when the start index is negative. It returns 0
    /// when sub_002143A0 returns 0, when bit 3 is clear, or when an entry is found.
    /// </summary>
    public static unsafe void sub_002145E0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body, frame setup included, is skipped.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x2145E0u, ctx, ram)) return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -48));
        (*ctx).SetS32(2, 5308416);
        // The 48-byte frame holds register 17 at 16, register 16 at 32 and register 31 at 0, and
        // the epilogue reloads them from the same offsets.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(3, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294944424u))));
        (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 1044u))));
        (*ctx).SetS32(2, 1);
        // This is the same +1044 word as in sub_002143A0, reached through the pointer at 5308416 −
        // 22872. A non-zero word returns the preset 1 without calling anything.
        if (((*ctx).GetU64(4) == (*ctx).GetU64(0)))
        {
            (*ctx).SetU64(31, 2180624UL);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // Register 17 still holds the object after this call because sub_002143A0 saves and
            // restores it.
            sub_002143A0(ctx, ram);
            bool proceed = false;
            (*ctx).SetS32(4, ((*ctx).GetS32(17) + 132));
            // Only a non-zero result from sub_002143A0 leads on; a zero result returns 0.
            if (((*ctx).GetU64(2) != (*ctx).GetU64(0)))
            {
                (*ctx).SetU64(31, 2180640UL);
                (*ctx).SetS32(5, 43);
                sub_00215868(ctx, ram);
                (*ctx).SetZ32(3, ((uint) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2)))));
                (*ctx).SetU64(3, ((*ctx).GetU64(3) & 8UL));
                // Tests bit 3 (mask 8) of the halfword from lookup 43. For example, 0x000C & 8 = 8
                // continues to the scan, and 0x0004 returns 0.
                if (((*ctx).GetU64(3) != (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(2, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 244u))));
                    proceed = true;
                }
            }
            if (!proceed)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetS32(3, 954400768);
                (*ctx).SetS32(4, ((int) Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 240u))));
                (*ctx).SetU64(3, ((*ctx).GetU64(3) | 36409UL));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(4)));
                // Same start-index formula as in sub_002143A0: the low 32 bits of (+244 − +240)
                // times the constant, shifted right by 2, minus 2.
                long product = (long) (*ctx).GetS32(2) * (long) (*ctx).GetS32(3);
                (*ctx).LO = unchecked((ulong) (int) product);
                (*ctx).HI = unchecked((ulong) (int) (product >> 32));
                (*ctx).SetS32(2, ((int) product));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 2));
                (*ctx).SetS32(16, ((*ctx).GetS32(2) + -2));
                (*ctx).SetS32(2, 1);
                // Register 2 was just set to 1, so a negative start index returns 1 without
                // scanning.
                if (((*ctx).GetS64(16) >= 0))
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    bool matched = false;
                    do
                    {
                        (*ctx).SetU64(31, 2180712UL);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // The entry lookup is the same as in sub_002143A0, but no indirect call
                        // follows, so any non-zero entry stops the scan.
                        sub_002537D0(ctx, ram);
                        if (((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        }
                        else
                        {
                            (*ctx).SetS32(5, ((int) (short) Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + 4u))));
                            (*ctx).SetU64(31, 2180732UL);
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            sub_002457B0(ctx, ram);
                        }
                        (*ctx).SetS32(16, ((*ctx).GetS32(16) + -1));
                        // For example, start index 3 tries 3, 2, 1 and 0. If index 1 yields an
                        // entry, the scan stops with register 16 at 0.
                        if (((*ctx).GetU64(2) != (*ctx).GetU64(0)))
                        {
                            matched = true;
                            break;
                        }
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    } while (((*ctx).GetS64(16) >= 0));
                    // The result is inverted: finding an entry returns 0, and an exhausted scan
                    // returns 1.
                    if (matched)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    else
                    {
                        (*ctx).SetS32(2, 1);
                    }
                }
            }
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 48));
        // Register 2 holds the 0 or 1 chosen above when control goes back through OnReturn.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
