/*
 * Implements routines that run against a CpuContext register file and a byte* RAM image, using
 * numbered registers in MIPS style: 29 as the stack pointer, 31 as the return address, 0 as zero,
 * 4 to 7 as arguments and 2 as the result. Each routine first asks RuntimeDispatcher.CheckEntry
 * whether to proceed, then lowers register 29 to build a frame, saves the registers it changes,
 * and ends by restoring them and handing register 31 to OnReturn. sub_003A1138 and sub_003A12D8
 * share global state: each pops a node from a list whose head sits at a fixed RAM address, marks
 * it with the value-4 bit, and appends it to the same bounded pointer array read from 4849664 -
 * 8332, or falls back to sub_003AD6B8 when its list is empty. sub_003A1278 makes a one-shot
 * indirect call through a global slot, and sub_003A14B0 and sub_003A1520 run an identical setup
 * sequence on an object. sub_003A12D0 and sub_003A1590 shift the stack pointer before continuing
 * into another routine.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Obtains a node, either from the list whose head is read at 4849664 - 2496 or, when that list
    /// is empty, from sub_003AD6B8 followed by sub_003A4BC0. It then runs a sequence of calls over
    /// a stack area and node+12, and decrements a 16-bit counter, calling sub_003AD7F8 when the
    /// counter reaches zero; the node is returned in register 2.
    /// </summary>
    public static unsafe void sub_003A1138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function exits before touching the stack pointer or
        // any register.
        if (RuntimeDispatcher.CheckEntry(3805496u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -(int)96);
        (*ctx).SetS32(7, 4849664);
        // The 96-byte frame holds the full 128-bit values of registers 16, 18 and 17 at offsets
        // 80, 48 and 64, and the 64-bit register 31 at 32; all four are reloaded from the same
        // offsets before OnReturn, so the caller sees them unchanged.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(80), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(48), (*ctx).GetVec(18));
        (*ctx).SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + (uint)(4294964800)));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(64), (*ctx).GetVec(17));
        // Register 16 was just loaded from 4849664 + 4294964800; the 32-bit add wraps, so that
        // offset acts as -2496. A zero head means the list is empty and the else branch builds a
        // node instead.
        bool v0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(32), (*ctx).GetU64(31));
        if (!v0)
        {
            (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0)));
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(16)));
            (*ctx).SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(4294958964)));
            (*ctx).SetU64(6, (*ctx).GetU64(2) | (ulong)(4));
            // Unlinks the head: the list head takes the node's word at +16 as the next link, and
            // the node's word at +0 is rewritten with the value-4 bit set. Register 5 holds the
            // record read from 4849664 - 8332 (the same wrap), whose words at +4 and +0 are
            // compared next.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + (uint)(4294964800), (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(0), (*ctx).GetU32(6));
            (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(4)));
            (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(0)));
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
            // Signed compare of the record's word at +4, used as an index, against the limit at
            // +0; the node is appended only while index < limit.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(8)));
                (*ctx).SetS32(3, (int)((*ctx).GetU32(4) << 2));
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (int)(1));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                // Stores the node pointer at base + index*4, where base is the record's word at
                // +8, then writes index+1 back to +4. Example: index 3 with base B stores at B+12
                // and leaves 4 as the new index.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(0), (*ctx).GetU32(16));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(4), (*ctx).GetU32(4));
            }
            else
            {
                (*ctx).SetS32(2, -5);
                (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                // With the array full, (flags | 4) & -5 removes the value-4 bit again. Example:
                // flags 1 were written as 5 above and become 1 here.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(0), (*ctx).GetU32(2));
            }
            (*ctx).SetS32(17, (*ctx).GetS32(16) + (int)(12));
            (*ctx).SetU64(31, 3805628ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // sub_00364250 receives node+12 in register 4; a zero result in register 2 leads to
            // sub_003B3B98 being called with node+12 and 0.
            sub_00364250(ctx, ram);

            // On both sides of this branch register 17 ends up holding the node itself, which the
            // shared tail and the return value use.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3805648ul);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_003B3B98(ctx, ram);
                (*ctx).SetU64(17, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            }
        }
        else
        {
            (*ctx).SetS32(2, 5439488);
            (*ctx).SetS32(5, checked((int)(ushort)((uint)(0 | 0) | (uint)(20))));
            (*ctx).SetU64(31, 3805672ul);
            (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4294940952)));
            // The empty-list path calls sub_003AD6B8 with the word at 5439488 - 26344 and the
            // constant 20, passes its register 2 result to sub_003A4BC0, and takes that call's
            // result as the node.
            sub_003AD6B8(ctx, ram);
            (*ctx).SetU64(31, 3805680ul);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003A4BC0(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        }

        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3805696ul);
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // Both paths meet here. sub_003AB7B8 gets the stack pointer and the original first
        // argument kept in register 18. The word at sp+0, which this function never writes itself,
        // is read right after the call.
        sub_003AB7B8(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(17) + (int)(12));
        (*ctx).SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0)));
        (*ctx).SetS32(4, (*ctx).GetS32(29) + (int)(16));
        (*ctx).SetU64(31, 3805716ul);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + (int)(8));
        // sub_00364288 is called with sp+16 and (word at sp+0) + 8. Then sub_00364340 is called
        // with node+12 and sp+16, and sub_003642D0 with sp+16 and 2, so the area at sp+16 passes
        // through all three calls.
        sub_00364288(ctx, ram);
        (*ctx).SetS32(5, (*ctx).GetS32(29) + (int)(16));
        (*ctx).SetU64(31, 3805728ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00364340(ctx, ram);
        (*ctx).SetS32(5, checked((int)(ushort)((uint)(0 | 0) | (uint)(2))));
        (*ctx).SetU64(31, 3805740ul);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + (int)(16));
        sub_003642D0(ctx, ram);
        (*ctx).SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0)));
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)(-1));
        (*ctx).SetU64(3, (*ctx).GetU64(2) & (ulong)(65535));
        // The halfword at the address taken from sp+0 is decremented, and only its low 16 bits are
        // tested. An old value of 1 becomes 0 and triggers sub_003AD7F8; an old value of 0 wraps
        // to 65535 and does not.
        bool v1 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // The decremented value is stored before the branch, so it is written whether or not the
        // follow-up call runs.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)(*ctx).GetU32(2));
        if (!v1)
        {
            (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (uint)(4)));
            (*ctx).SetS32(2, 5439488);
            (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4294940952)));
            (*ctx).SetU64(31, 3805784ul);
            (*ctx).SetS32(6, (*ctx).GetS32(6) + (int)(9));
            // sub_003AD7F8 gets the word at 5439488 - 26344, which is the same address read before
            // sub_003AD6B8. It also gets the halfword's address in register 5 and the halfword at
            // +4 plus 9.
            sub_003AD7F8(ctx, ram);
        }
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(80)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(64)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(48)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(32)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)(96));
        // Register 2 holds the node copied from register 17; the saved registers and the 96-byte
        // frame are released before OnReturn gets the reloaded return address.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Calls through the object pointer stored at 4849664 - 5352 once, then zeroes that slot, so a
    /// later call finds zero and only unwinds its frame.
    /// </summary>
    public static unsafe void sub_003A1278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3805816u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -(int)32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(16), (*ctx).GetVec(16));
        (*ctx).SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(8, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4294961944)));
        // A zero slot skips the indirect call and the clearing step.
        bool v0 = (*ctx).GetU64(8) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, 5177344);
        if (!v0)
        {
            (*ctx).SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + (uint)(8)));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + (int)(-27312));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(16)));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + (int)(-28696));
            (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(20)));
            (*ctx).SetS32(7, 1325);
            // The object's word at +8 points to a record: its signed halfword at +16 is added to
            // the object pointer to form the first argument, and its word at +20 is the call
            // target. Registers 5, 6 and 7 carry 5177344 - 27312, 5177344 - 28696 and 1325.
            uint t0 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3805880ul);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            // Register 31 was set just before this step, so the return address it holds is the
            // point right after the call.
            Castaway.Core.RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            // Writing register 0 stores zero into the slot; the address is formed from register
            // 16, which was loaded with 4849664 before the call.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(4294961944), (*ctx).GetU32(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)(32));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Adds 32 to the stack pointer and continues straight into sub_003A12D8. That function's
    /// 48-byte frame therefore starts at incoming sp + 32 - 48 = incoming sp - 16.
    /// </summary>
    public static unsafe void sub_003A12D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3805904u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)(32));
        // sub_003A12D8 ends with its own OnReturn, so nothing follows the call here.
        sub_003A12D8(ctx, ram);
        return;
    }

    /// <summary>
    /// Classifies the object returned by sub_003A4830 by its kind word at +4. Kinds 2 and 3 call a
    /// function pointer and store the resulting FPU register 0 bits in a node; kinds 1 and 4 return
    /// a fixed global word. Any other kind, a zero second argument or a zero object returns 0.
    /// </summary>
    public static unsafe void sub_003A12D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3805912u, ctx, ram))
        {
            return;
        }

        // These constants name the steps that run after classification. Each path sets next once;
        // the steps then run in the order CallFirst/CallSecond, Allocate, Lookup or Clear, and
        // finally the shared restore. NextEpilogue marks a path that has already reloaded register
        // 16.
        const int NextRestore = 0;
        const int NextCallFirst = 1;
        const int NextCallSecond = 2;
        const int NextAllocate = 3;
        const int NextLookup = 4;
        const int NextClear = 5;
        const int NextEpilogue = 6;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -(int)48);
        // The frame keeps register 16 at +16, register 31 at +0 and FPU register 20's bits at +32.
        // FPU register 20 is overwritten below, so it must be reloaded from +32 before OnReturn.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(16), (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        bool v0 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(32), (*ctx).GetFpuBits(20));
        // A nonzero second argument leads to sub_003A4830, called with the word pointed to by
        // register 6 plus 8 and the unsigned halfword at that word + 2. A zero second argument
        // sets the result to 0.
        if (!v0)
        {
            (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + (uint)(2)));
            (*ctx).SetU64(31, 3805948ul);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + (int)(8));
            sub_003A4830(ctx, ram);
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }

        int next = NextRestore;
        // A zero object from that step makes the result 0 with nothing else done.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4)));
            (*ctx).SetS32(2, checked((int)(ushort)((uint)(0 | 0) | (uint)(3))));
            // The kind is tested in a fixed order: 3 first; below 4, then 1, 2 and the rest; at 4
            // or above, then 100, 101 and up, 4 and the rest. Example: kind 150 fails the 100 test
            // and the < 101 test yields 0, so it goes to NextClear.
            bool v1 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (int)(4) ? 1 : 0));
            if (v1)
            {
                next = NextCallSecond;
            }
            else
            {
                bool v2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, checked((int)(ushort)((uint)(0 | 0) | (uint)(1))));
                if (!v2)
                {
                    bool v3 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, checked((int)(ushort)((uint)(0 | 0) | (uint)(2))));
                    if (v3)
                    {
                        next = NextLookup;
                    }
                    else
                    {
                        // Only kinds of 0 or below reach the else side here, with register 2
                        // already cleared, so they return 0 through NextEpilogue.
                        bool v4 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (v4)
                        {
                            next = NextCallFirst;
                        }
                        else
                        {
                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(16)));
                            // Register 16 is reloaded here, which is why the shared restore skips
                            // it for NextEpilogue.
                            next = NextEpilogue;
                        }
                    }
                }
                else
                {
                    (*ctx).SetS32(2, checked((int)(ushort)((uint)(0 | 0) | (uint)(100))));
                    bool v5 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (int)(101) ? 1 : 0));
                    // Kind 100 and, just below, every kind of 101 or more take NextClear and
                    // return 0.
                    if (v5)
                    {
                        next = NextClear;
                    }
                    else
                    {
                        bool v6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, checked((int)(ushort)((uint)(0 | 0) | (uint)(4))));
                        if (v6)
                        {
                            next = NextClear;
                        }
                        else
                        {
                            // Kinds 5 to 99 fail every test and return 0 through NextEpilogue.
                            bool v7 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            if (v7)
                            {
                                next = NextLookup;
                            }
                            else
                            {
                                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(16)));
                                next = NextEpilogue;
                            }
                        }
                    }
                }
            }

            if (next == NextCallFirst || next == NextCallSecond)
            {
                (*ctx).SetS32(2, 5439488);
                // Kind 2 calls the pointer at 5439488 - 26432; kind 3 calls the one four bytes
                // higher, at 5439488 - 26428.
                if (next == NextCallFirst)
                {
                    (*ctx).SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4294940864)));
                    uint t1 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 3806068ul);
                    Castaway.Core.RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                }
                else
                {
                    (*ctx).SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4294940868)));
                    uint t2 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 3806196ul);
                    Castaway.Core.RuntimeDispatcher.CallIndirect(t2, ctx, ram);
                }
                (*ctx).SetS32(7, 4849664);
                (*ctx).SetS32(16, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + (uint)(4294964768)));
                // FPU register 0 after the call is copied into FPU register 20 so it survives the
                // steps below. A node is then taken from the list at 4849664 - 2528, and an empty
                // list goes to NextAllocate.
                bool v8 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(0));
                if (v8)
                {
                    next = NextAllocate;
                }
                else
                {
                    (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetS32(3, 4849664);
                    (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(12)));
                    (*ctx).SetS32(5, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(4294958964)));
                    (*ctx).SetU64(6, (*ctx).GetU64(2) | (ulong)(4));
                    // Unlinks the node as sub_003A1138 does, except that the next link is the
                    // node's word at +12. That word is overwritten with the kept FPU bits further
                    // down, and the bounded array at 4849664 - 8332 is the one sub_003A1138 also
                    // fills.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + (uint)(4294964768), (*ctx).GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                    (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(4)));
                    (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(0)));
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                    {
                        (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(8)));
                        (*ctx).SetS32(3, (int)((*ctx).GetU32(4) << 2));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + (int)(1));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(0), (*ctx).GetU32(16));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + (uint)(4), (*ctx).GetU32(4));
                    }
                    else
                    {
                        (*ctx).SetS32(2, -5);
                        (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                        // A full array removes the value-4 bit again, leaving the flags as they
                        // were read.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(0), (*ctx).GetU32(2));
                    }
                    // The FPU bits take the place of the old link at +12, and the node becomes the
                    // result.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(12), (*ctx).GetFpuBits(20));
                    (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    next = NextRestore;
                }
            }

            if (next == NextAllocate)
            {
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(5, checked((int)(ushort)((uint)(0 | 0) | (uint)(16))));
                (*ctx).SetU64(31, 3806284ul);
                (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4294940952)));
                // A new node comes from sub_003AD6B8 with the word at 5439488 - 26344 and 16.
                // sub_003ACB48 is then called on it with 6, after which the FPU bits go to +12 and
                // 5242880 - 29800 goes to +8.
                sub_003AD6B8(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 6);
                (*ctx).SetU64(31, 3806300ul);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003ACB48(ctx, ram);
                (*ctx).SetS32(3, 5242880);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(12), (*ctx).GetFpuBits(20));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (int)(-29800));
                (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(8), (*ctx).GetU32(3));
                next = NextRestore;
            }
            else if (next == NextLookup)
            {
                (*ctx).SetS32(3, 5439488);
                (*ctx).SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(4294945772)));
                // Kinds 1 and 4 return the word at 5439488 - 21524 without creating a node.
                next = NextRestore;
            }
            else if (next == NextClear)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                next = NextRestore;
            }
        }

        // Every path except NextEpilogue reloads register 16 here. Register 31 and FPU register 20
        // are reloaded on all paths, and the 48-byte frame is released.
        if (next != NextEpilogue)
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(16)));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(32)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)(48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Stores 5177344 + 17464 at the object's +8 and calls sub_003A2478 on object+12 with 2, then
    /// sub_003ACCC8 on the object with 0. Only if bit 0 of the second argument is set does it call
    /// sub_003AD028 with the word at 5439488 - 26340, the object and 36.
    /// </summary>
    public static unsafe void sub_003A14B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3806384u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -(int)48);
        (*ctx).SetS32(2, 5177344);
        // Registers 16 and 17 keep the second and first arguments across the calls; their 128-bit
        // values are saved at +32 and +16 and restored before returning.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(32), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)(17464));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(16), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)(8), (*ctx).GetU32(2));
        (*ctx).SetS32(4, (*ctx).GetS32(17) + (int)(12));
        (*ctx).SetU64(31, 3806432ul);
        (*ctx).SetS32(5, 2);
        sub_003A2478(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3806444ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_003ACCC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & (ulong)(1));
        // Only bit 0 of the kept second argument is tested. Example: 2 skips the call and 3 makes
        // it.
        bool v0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5439488);
        if (!v0)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4294940956)));
            (*ctx).SetU64(31, 3806472ul);
            (*ctx).SetS32(6, 36);
            sub_003AD028(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(32)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)(48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Same steps and constants as sub_003A14B0; only the entry address and the return addresses
    /// placed in register 31 differ.
    /// </summary>
    public static unsafe void sub_003A1520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3806496u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -(int)48);
        (*ctx).SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(32), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)(17464));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(16), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)(8), (*ctx).GetU32(2));
        (*ctx).SetS32(4, (*ctx).GetS32(17) + (int)(12));
        (*ctx).SetU64(31, 3806544ul);
        (*ctx).SetS32(5, 2);
        sub_003A2478(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3806556ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_003ACCC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & (ulong)(1));
        // As in sub_003A14B0, bit 0 of the second argument alone decides whether sub_003AD028
        // runs.
        bool v0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5439488);
        if (!v0)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4294940956)));
            (*ctx).SetU64(31, 3806584ul);
            (*ctx).SetS32(6, 36);
            sub_003AD028(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(32)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)(48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Adds 48 to the stack pointer, continues into sub_003A1598 and returns as soon as it does,
    /// with no return handling of its own.
    /// </summary>
    public static unsafe void sub_003A1590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3806608u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)(48));
        sub_003A1598(ctx, ram);
        return;
    }
}
