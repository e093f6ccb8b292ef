/*
 * Two routines work on MIPS-style registers in CpuContext and on emulated RAM. Arguments arrive in
 * registers 4–6, the result goes in register 2, register 29 is the stack pointer and register 31
 * the return address. sub_004483E0 compares the objects in registers 5 and 6 by a descriptor
 * pointer and a word array, and returns 1 or 0. sub_00448520 builds a one-byte key from the object
 * in register 4 and looks it up in that object's byte table, when its flag bits allow. On a hit it
 * records the index, sets a flag bit and calls two further routines. Both start with a dispatcher
 * entry check and end by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // =========================================================================
    // Function: func_004483E0 @ 0x004483E0
    // =========================================================================
    public static void sub_004483E0(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, the body is skipped and the routine exits at once.
        if (RuntimeDispatcher.CheckEntry(0x004483E0, ctx, ram)) return;

        // Register 0 is the MIPS zero register, so each comparison with it is a zero test. A null
        // first or second object gives result 0.
        if ((*ctx).GetU64((int)5uL) == (*ctx).GetU64((int)0uL) || (*ctx).GetU64((int)6uL) == (*ctx).GetU64((int)0uL))
        {
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 96u));
        (*ctx).SetS32((int)2uL, (*ctx).GetS32((int)2uL) >> 1);
        (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)2uL) & 1uL);
        // Bit 1 of the flag word at +96 of object 6 being set skips the attribute test: register 2
        // is left 0 and comparison goes on.
        if (!((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL)))
        {
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
        }
        else
        {
            (*ctx).SetS32((int)7uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 20u));
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)7uL) + (*ctx).GetU64((int)0uL));
            // Descriptor resolution used throughout: take the +20 field. If that is zero, follow
            // +24 and take that object's +20 field, or give 0 when +24 is also zero.
            if ((*ctx).GetU64((int)7uL) == (*ctx).GetU64((int)0uL))
            {
                (*ctx).SetS32((int)4uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 24u));
                (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
                if (!((*ctx).GetU64((int)4uL) == (*ctx).GetU64((int)0uL)))
                {
                    (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)4uL) + 20u));
                }
            }
            // The descriptor is resolved again in each nested branch rather than reused. A zero
            // result at any stage leaves register 2 zero, so comparison goes on.
            if ((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL))
            {
                (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
            }
            else
            {
                (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)7uL) + (*ctx).GetU64((int)0uL));
                if ((*ctx).GetU64((int)7uL) == (*ctx).GetU64((int)0uL))
                {
                    (*ctx).SetS32((int)4uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 24u));
                    (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
                    if (!((*ctx).GetU64((int)4uL) == (*ctx).GetU64((int)0uL)))
                    {
                        (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)4uL) + 20u));
                    }
                }
                if ((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL))
                {
                    (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
                }
                else
                {
                    // Once a nonzero descriptor is known, it is resolved one last time. The result
                    // is bit 26 of its second word (offset 4).
                    if ((*ctx).GetU64((int)7uL) == (*ctx).GetU64((int)0uL))
                    {
                        (*ctx).SetS32((int)4uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 24u));
                        (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
                        if (!((*ctx).GetU64((int)4uL) == (*ctx).GetU64((int)0uL)))
                        {
                            (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)4uL) + 20u));
                        }
                    }
                    else
                    {
                        (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)7uL) + (*ctx).GetU64((int)0uL));
                    }
                    (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)2uL) + 4u));
                    (*ctx).SetS32((int)2uL, (*ctx).GetS32((int)2uL) >> 26);
                    (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)2uL) & 1uL);
                }
            }
        }
        // Register 2 here holds that bit 26 test, or 0 if the test was skipped. A set bit reports
        // the pair as unequal without comparing anything.
        if (!((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL)))
        {
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetS32((int)7uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)5uL) + 20u));
        (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)7uL) + (*ctx).GetU64((int)0uL));
        // Register 7 keeps the raw +20 field of object 5, because the count lookup below uses it
        // again.
        if ((*ctx).GetU64((int)7uL) == (*ctx).GetU64((int)0uL))
        {
            (*ctx).SetS32((int)4uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)5uL) + 24u));
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
            if (!((*ctx).GetU64((int)4uL) == (*ctx).GetU64((int)0uL)))
            {
                (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)4uL) + 20u));
            }
        }
        (*ctx).SetS32((int)4uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 20u));
        (*ctx).SetZ32((int)8uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)2uL)));
        // Register 8 holds the first byte of object 5's descriptor. Object 6's descriptor is
        // resolved the same way so that its first byte can be read for comparison.
        if (!((*ctx).GetU64((int)4uL) == (*ctx).GetU64((int)0uL)))
        {
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)4uL) + (*ctx).GetU64((int)0uL));
        }
        else
        {
            (*ctx).SetS32((int)4uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 24u));
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
            if (!((*ctx).GetU64((int)4uL) == (*ctx).GetU64((int)0uL)))
            {
                (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)4uL) + 20u));
            }
        }
        (*ctx).SetZ32((int)2uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)2uL)));
        // Different first bytes mean unequal. For example, bytes 3 and 3 go on, while 3 and 4
        // return 0.
        if (!((*ctx).GetU64((int)8uL) == (*ctx).GetU64((int)2uL)))
        {
            (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)7uL) + (*ctx).GetU64((int)0uL));
        // Object 5's descriptor is resolved a third time. Its first byte becomes the element count
        // in register 7, and register 4 becomes the loop index, starting at 0.
        if ((*ctx).GetU64((int)7uL) == (*ctx).GetU64((int)0uL))
        {
            (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)5uL) + 24u));
            if ((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL))
            {
                (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
            }
            else
            {
                (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)2uL) + 20u));
            }
        }
        (*ctx).SetZ32((int)7uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)2uL)));
        (*ctx).SetU64((int)4uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
        // A zero count skips the loop, so descriptors that both start with byte 0 compare equal
        // and give 1.
        if (!((*ctx).GetU64((int)7uL) == (*ctx).GetU64((int)0uL)))
        {
            (*ctx).SetS32((int)6uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL) + 44u));
            (*ctx).SetS32((int)5uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)5uL) + 44u));
            bool more;
            // Walks the two word arrays whose base pointers sit at +44 of each object, one 32-bit
            // word from each per step. With count 2, words 0 and 1 are compared: the index becomes
            // 1, then 2, and the unsigned test 2 < 2 ends the loop.
            do
            {
                (*ctx).SetS32((int)3uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)5uL)));
                (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)6uL)));
                bool differs = !((*ctx).GetU64((int)3uL) == (*ctx).GetU64((int)2uL));
                (*ctx).SetS32((int)4uL, (*ctx).GetS32((int)4uL) + 1);
                // The index is raised before the mismatch test, but the return does not depend on
                // it. The first differing word returns 0.
                if (differs)
                {
                    (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                    return;
                }
                (*ctx).SetS32((int)6uL, (*ctx).GetS32((int)6uL) + 4);
                (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)4uL) < (*ctx).GetU64((int)7uL) ? 1UL : 0UL);
                more = !((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL));
                (*ctx).SetS32((int)5uL, (*ctx).GetS32((int)5uL) + 4);
            } while (more);
        }
        (*ctx).SetS32((int)2uL, 1);
        // Every counted word matched, so the result is 1.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    // =========================================================================
    // Function: func_00448520 @ 0x00448520
    // =========================================================================
    public static void sub_00448520(CpuContext* ctx, byte* ram)
    {
        // A true entry check skips the body, so no stack frame is built.
        if (RuntimeDispatcher.CheckEntry(0x00448520, ctx, ram)) return;

        (*ctx).SetS32((int)29uL, (*ctx).GetS32((int)29uL) + -48);
        (*ctx).SetS32((int)2uL, 15);
        // The frame is 48 bytes. Registers 17 and 16 are saved as 128-bit values at +16 and +32,
        // and the return address at +0. Every exit path reloads them from these slots.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((int)29uL) + 16u, (*ctx).GetVec((int)17uL));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((int)29uL) + 32u, (*ctx).GetVec((int)16uL));
        (*ctx).SetU64((int)17uL, (*ctx).GetU64((int)4uL) + (*ctx).GetU64((int)0uL));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((int)29uL), (*ctx).GetU64((int)31uL));
        // Divide-by-zero guard for the division below: a break with code 7 when the divisor in
        // register 2 is zero. The divisor here is the constant 15.
        if ((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL)) RuntimeDispatcher.Break(ctx, ram, 7);
        (*ctx).SetZ32((int)4uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)17uL) + 111u));
        (*ctx).SetZ32((int)3uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)17uL) + 110u));
        {
            // Unsigned 32-bit division of the byte at +111 by 15. LO gets the quotient and HI the
            // remainder, each sign-extended from 32 bits. A zero divisor gives all-ones LO and the
            // numerator in HI, as on MIPS.
            uint __lDiv = (uint)(*ctx).GetU32((int)2uL);
            uint __lNum = (uint)(*ctx).GetU32((int)4uL);
            if (__lDiv == 0) { (*ctx).LO = ulong.MaxValue; (*ctx).HI = (ulong)(int)__lNum; }
            else { (*ctx).LO = unchecked((ulong)(int)(__lNum / __lDiv)); (*ctx).HI = unchecked((ulong)(int)(__lNum % __lDiv)); }
        }
        (*ctx).SetS32((int)5uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)17uL) + 96u));
        (*ctx).SetS32((int)3uL, (int)(*ctx).GetU32((int)3uL) << 2);
        (*ctx).SetS32((int)2uL, (*ctx).GetS32((int)5uL) >> 1);
        (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)2uL) & 1uL);
        (*ctx).SetU64((int)4uL, (*ctx).LO);
        (*ctx).SetS32((int)3uL, (*ctx).GetS32((int)3uL) + (*ctx).GetS32((int)4uL));
        (*ctx).SetU64((int)3uL, (*ctx).GetU64((int)3uL) & 255uL);
        // Register 3 now holds the key (byte +110 × 4 + byte +111 / 15) & 255; for example, bytes
        // 2 and 31 give 8 + 2 = 10. registersRestored records that register 16 was already
        // reloaded, so the shared exit does not reload it again.
        bool registersRestored = false;
        // With bit 1 of the flag word clear, nothing changes and control goes straight to the
        // exit.
        if (!((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL)))
        {
            (*ctx).SetZ32((int)2uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)17uL) + 88u));
            (*ctx).SetU64((int)3uL, (*ctx).GetU64((int)3uL) & 255uL);
            // Byte +88 equal to the key ends the routine with no changes.
            bool sameEntry = (*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)3uL);
            (*ctx).SetS32((int)2uL, (*ctx).GetS32((int)5uL) >> 2);
            if (!sameEntry)
            {
                (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)2uL) & 1uL);
                (*ctx).SetVec((int)16uL, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((int)29uL) + 32u));
                // Bit 2 of the flag word being set also exits. Register 16 was reloaded just
                // above, alongside that bit test.
                if (!((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL)))
                {
                    registersRestored = true;
                }
                else
                {
                    (*ctx).SetZ32((int)2uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)17uL) + 76u));
                    (*ctx).SetU64((int)16uL, (*ctx).GetU64((int)0uL) + (*ctx).GetU64((int)0uL));
                    (*ctx).SetU64((int)7uL, (*ctx).GetU64((int)2uL) + (*ctx).GetU64((int)0uL));
                    // Byte +76 is the entry count and the word at +80 points to the byte table.
                    // Register 16 ends as the key's index, or equal to the count when the key is
                    // absent.
                    if (!((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL)))
                    {
                        (*ctx).SetS32((int)4uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)17uL) + 80u));
                        (*ctx).SetZ32((int)2uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)4uL)));
                        // A match at entry 0 leaves register 16 at 0. Otherwise the scan starts at
                        // index 1.
                        if (!((*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)3uL)))
                        {
                            (*ctx).SetU64((int)6uL, (*ctx).GetU64((int)4uL) + (*ctx).GetU64((int)0uL));
                            (*ctx).SetU64((int)5uL, (*ctx).GetU64((int)3uL) + (*ctx).GetU64((int)0uL));
                            (*ctx).SetU64((int)4uL, (*ctx).GetU64((int)7uL) + (*ctx).GetU64((int)0uL));
                            (*ctx).SetS32((int)16uL, (*ctx).GetS32((int)16uL) + 1);
                            // Example: table [5, 9, 10] with count 3 and key 10. Index 1 holds 9
                            // and index 2 matches, so register 16 is 2. With key 7 the index
                            // reaches 3 and the signed bound test stops the loop.
                            while (true)
                            {
                                (*ctx).SetU64((int)2uL, (*ctx).GetS64((int)16uL) < (*ctx).GetS64((int)4uL) ? 1UL : 0UL);
                                bool atEnd = (*ctx).GetU64((int)2uL) == (*ctx).GetU64((int)0uL);
                                (*ctx).SetS32((int)2uL, (*ctx).GetS32((int)6uL) + (*ctx).GetS32((int)16uL));
                                // The bound test runs before the byte read, so no byte past count
                                // − 1 is read.
                                if (atEnd) break;
                                (*ctx).SetZ32((int)3uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)2uL)));
                                if ((*ctx).GetU64((int)3uL) == (*ctx).GetU64((int)5uL)) break;
                                (*ctx).SetS32((int)16uL, (*ctx).GetS32((int)16uL) + 1);
                            }
                        }
                    }
                    // Key not found, or a zero count: register 16 is reloaded and the routine
                    // exits without change.
                    if ((*ctx).GetU64((int)16uL) == (*ctx).GetU64((int)7uL))
                    {
                        (*ctx).SetVec((int)16uL, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((int)29uL) + 32u));
                        registersRestored = true;
                    }
                    else
                    {
                        (*ctx).SetU64((int)31uL, 4490720ul);
                        (*ctx).SetU64((int)4uL, (*ctx).GetU64((int)17uL) + (*ctx).GetU64((int)0uL));
                        // Key found: sub_00445BE8 is called with the object in register 4, after
                        // register 31 is set to a return value.
                        sub_00445BE8(ctx, ram);
                        (*ctx).SetS32((int)2uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)17uL) + 96u));
                        (*ctx).SetS32((int)3uL, (int)(*ctx).GetU32((int)16uL) << 2);
                        (*ctx).SetZ32((int)5uL, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((int)17uL) + 108u));
                        (*ctx).SetS32((int)4uL, 5832704);
                        (*ctx).SetU64((int)2uL, (*ctx).GetU64((int)2uL) | 4uL);
                        (*ctx).SetS32((int)6uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)17uL) + 84u));
                        // The old byte +108 is copied to +109 before +108 takes the new index, so
                        // both the previous and the current index are kept.
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((int)17uL) + 109u, (byte)(*ctx).GetU32((int)5uL));
                        (*ctx).SetS32((int)4uL, (*ctx).GetS32((int)4uL) + -6384);
                        // The flag word is reread after the call and written back with bit 2 set,
                        // so later calls exit early on that bit.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32((int)17uL) + 96u, (uint)(*ctx).GetU32((int)2uL));
                        (*ctx).SetS32((int)3uL, (*ctx).GetS32((int)3uL) + (*ctx).GetS32((int)6uL));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((int)17uL) + 108u, (byte)(*ctx).GetU32((int)16uL));
                        (*ctx).SetS32((int)5uL, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((int)3uL)));
                        (*ctx).SetU64((int)31uL, 4490776ul);
                        // The word at register 16's index in the word array at +84 is stored at
                        // +100 and also passed in register 5. Register 6 carries the base of that
                        // array, and register 4 carries 5832704 − 6384.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32((int)17uL) + 100u, (uint)(*ctx).GetU32((int)5uL));
                        // sub_004128A0 gets those arguments. After it returns, control falls
                        // through to the shared exit, which reloads register 16.
                        sub_004128A0(ctx, ram);
                    }
                }
            }
        }
        // Register 16 is reloaded only if no earlier path has done so.
        if (!registersRestored)
        {
            (*ctx).SetVec((int)16uL, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((int)29uL) + 32u));
        }
        (*ctx).SetVec((int)17uL, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((int)29uL) + 16u));
        (*ctx).SetU64((int)31uL, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((int)29uL)));
        (*ctx).SetS32((int)29uL, (*ctx).GetS32((int)29uL) + 48);
        // Registers 17 and 31 and the stack pointer are reloaded last, then control returns
        // through register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
