/*
 * Implements a run of small routines that work on a register file held in CpuContext and on guest
 * memory reached through Ps2Memory, reading arguments from registers 4 and 5 and leaving results
 * in register 2. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip its body,
 * and every path through them ends in RuntimeDispatcher.OnReturn with the address in register 31.
 * Routines that make nested calls move register 29 down to make a stack frame, save register 31
 * and any of registers 16 to 19 they use there, and restore them before returning. Among them are
 * an object setup and teardown pair, a binary search and a linear search over tables of 12-byte
 * entries, getters for words near one fixed address, and field setters.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_00450E20(CpuContext* ctx, byte* ram) {
        // The number passed to CheckEntry is this routine's own address, 0x450E20 = 4525600; when
        // CheckEntry returns true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(4525600u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // The 16-byte frame holds only register 31, which must be saved because the next call
        // overwrites it with the return point 4525616 (0x450E30).
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4525616UL);
        (*ctx).SetS32(5, 2);
        // Register 4 passes through unchanged with register 5 = 2; sub_00450F48 tests only bit 0
        // of register 5, and 2 & 1 = 0, so its two extra calls at the end are skipped from here.
        sub_00450F48(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Calls a routine found through a table that the object in register 4 points to, and does
    /// nothing when register 4 is zero.
    /// </summary>
    public static unsafe void sub_00450E40(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525632u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Adding register 0 is a plain copy, with register 0 serving as zero; register 6 keeps the
        // object pointer because register 4 is rebuilt below.
        bool b = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // The object's first word is the table pointer; the table gives a signed 16-bit offset at
        // +48 and a routine address at +52.
        if (!b) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(5, 3);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
            // The object pointer is shifted by that offset before the call, e.g. offset -8 on
            // object 0x1000 passes 0x0FF8, and register 5 = 3 is the second argument.
            uint c = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 4525672UL);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            // Register 31 holds 4525672 as the return point for the routine reached through the
            // table.
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00450E78(CpuContext* ctx, byte* ram) {
        // Returns the fixed address 6029312 - 27440 = 6001872 (0x5B94D0) in register 2.
        if (RuntimeDispatcher.CheckEntry(4525688u, ctx, ram)) return;
        (*ctx).SetS32(2, 6029312);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -27440);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// The offset 4294939868 wraps to -27428, so this reads the 32-bit word at 6001884, 12 bytes
    /// past the address sub_00450E78 returns.
    /// </summary>
    public static unsafe void sub_00450E88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525704u, ctx, ram)) return;
        (*ctx).SetS32(3, 6029312);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939868U));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// The offset wraps to -27424, so this reads the word at 6001888, 16 bytes past that address.
    /// </summary>
    public static unsafe void sub_00450E98(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525720u, ctx, ram)) return;
        (*ctx).SetS32(3, 6029312);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294939872U));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// The offset wraps to -27420, so this reads the 16-bit value at 6001892, 20 bytes past that
    /// address; SetZ32 keeps it zero-extended.
    /// </summary>
    public static unsafe void sub_00450EA8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525736u, ctx, ram)) return;
        (*ctx).SetS32(3, 6029312);
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294939876U));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Compares two records by the signed 32-bit word each one starts with, returning -1, 0 or 1 in
    /// register 2.
    /// </summary>
    public static unsafe void sub_00450ED8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525784u, ctx, ram)) return;
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetU64(2, (*ctx).GetS64(4) < (*ctx).GetS64(5) ? 1UL : 0);
        // Register 2 first holds whether the first word is less; the second comparison is computed
        // before the branch but only survives when that was false.
        bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(4) ? 1UL : 0);
        // Example: words 3 and 7 give -1 here; 7 and 3 give 1 from the second comparison; equal
        // words give 0.
        if (!b) {
            (*ctx).SetS32(2, -1);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00450F00(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525824u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // Register 29 has just been raised by 16, and control goes straight into sub_00450F08 with
        // the argument registers unchanged.
        sub_00450F08(ctx, ram);
    }
    /// <summary>
    /// Sets up the object in register 4: runs sub_00452410 on it, then stores the word 5264560 at
    /// offset 0 and clears the words at offsets 20 and 28, returning the object in register 2.
    /// </summary>
    public static unsafe void sub_00450F08(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525832u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // Register 16 is saved in full because it holds the object across the call.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4525852UL);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // This call comes first, so the store to offset 0 afterwards replaces anything
        // sub_00452410 put there.
        sub_00452410(ctx, ram);
        (*ctx).SetS32(3, 5242880);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 21680);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(0));
        // 5242880 + 21680 = 5264560, the same word sub_00450F48 writes to offset 0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Takes down the object in register 4: writes 5264560 back to offset 0, runs sub_00450FB0 and
    /// then sub_00452460 on it with register 5 = 0, and, when bit 0 of register 5 was set on entry,
    /// passes the result of sub_003BD250 and the object to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_00450F48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4525896u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 21680);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Registers 17 and 16 keep the object and the flag argument across the nested calls, which
        // may change registers 4 and 5.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4525936UL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2));
        sub_00450FB0(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4525948UL);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00452460(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1UL);
        // Only bit 0 of the entry value of register 5 matters: 2 gives 0 and skips the branch, 3
        // gives 1 and takes it.
        bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // Register 16 is restored before the branch because its test value is already in b; it is
        // reloaded again after the calls inside the branch.
        if (!b) {
            (*ctx).SetU64(31, 4525968UL);
            // The value sub_003BD250 leaves in register 2 becomes the first argument of
            // sub_003BFF60, with the object as the second.
            sub_003BD250(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 4525980UL);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Passes the words at offsets 20 and 28 of the object in register 4, each together with the
    /// fixed address 5832704 - 26744 = 5805960, to sub_00412CE0 and then clears them.
    /// </summary>
    public static unsafe void sub_00450FB0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526000u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 17 keeps that address across the first call so it can be passed again as
        // register 4.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(17, (*ctx).GetS32(2) + -26744);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4526040UL);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
        // The word at offset 20 goes to sub_00412CE0 even when it is zero; the word at offset 28
        // is passed only when nonzero.
        sub_00412CE0(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u));
        bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // Offset 20 is cleared on both paths, after the first call and before the branch.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(0));
        if (!b) {
            (*ctx).SetU64(31, 4526060UL);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00412CE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u, (*ctx).GetU32(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451008(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526088u, ctx, ram)) return;
        // Stops at RuntimeDispatcher.Break with code 1; if Break comes back, the routine returns
        // normally.
        RuntimeDispatcher.Break(ctx, ram, 1);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451018(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526104u, ctx, ram)) return;
        // Same Break with code 1 as sub_00451008, reached at this routine's own address.
        RuntimeDispatcher.Break(ctx, ram, 1);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451028(CpuContext* ctx, byte* ram) {
        // Binary search of the table in register 4 for the key in register 5: the entry count is
        // at offset 24 and the array pointer at offset 28, each entry 12 bytes with its key at +0
        // and its result at +8.
        if (RuntimeDispatcher.CheckEntry(4526120u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 24u));
        // An empty table (count 0) returns 0 at once without reading the array pointer.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 28u));
        else {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetS32(6, (*ctx).GetS32(2) + -1);
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(8, 12);
        (*ctx).SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(6));
        // Registers 6 and 7 are the high and low indexes, starting at count - 1 and 0; register 8
        // is the 12-byte entry size.
        bool d;
        do {
            (*ctx).SetS32(3, (int)(*ctx).GetU32(2) >>> 1);
            // The sum of low and high is shifted as unsigned, giving the midpoint; e.g. count 5
            // gives low 0, high 4, midpoint 2 and byte offset 24. The multiply also leaves its
            // halves in LO and HI.
            long b = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(8);
            (*ctx).LO = (ulong)(unchecked((int)(b)));
            (*ctx).HI = (ulong)(unchecked((int)((b >> 32))));
            (*ctx).SetS32(2, unchecked((int)(b)));
            (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(9));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            // Keys are compared as signed values, so entries must be sorted ascending by signed
            // key for the halving to find them.
            bool c = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0);
            // On a match the word 8 bytes into the entry is returned.
            if (c) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            // A search key at or above the entry's key moves low past the midpoint; a smaller one
            // moves high below it.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) (*ctx).SetS32(7, (*ctx).GetS32(3) + 1);
			else (*ctx).SetS32(6, (*ctx).GetS32(3) + -1);
            (*ctx).SetU64(2, (*ctx).GetU64(6) < (*ctx).GetU64(7) ? 1UL : 0);
            // The loop continues while high is not below low in an unsigned comparison of the full
            // registers.
            d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(6));
        }
		while (d);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Leaving the loop without a match returns 0.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451090(CpuContext* ctx, byte* ram) {
        // Returns the first word of the entry at the 1-based index in register 5 of the same table
        // layout, or 0 when the index is out of range.
        if (RuntimeDispatcher.CheckEntry(4526224u, ctx, ram)) return;
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -1);
        // Index 0 becomes -1 and fails here; the upper bound is the signed count at offset 24.
        if (!((*ctx).GetS64(5) < 0L)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 24u));
            (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0);
            bool c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(3, 12);
            if (c) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 28u));
                // Example: index 3 gives position 2, byte offset 24 into the array at offset 28.
                long b = (long)(*ctx).GetS32(5) * (long)(*ctx).GetS32(3);
                (*ctx).LO = (ulong)(unchecked((int)(b)));
                (*ctx).HI = (ulong)(unchecked((int)((b >> 32))));
                (*ctx).SetS32(3, unchecked((int)(b)));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
        }
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_004510C8(CpuContext* ctx, byte* ram) {
        // Linear search of the same table: for each 12-byte entry in order it calls sub_0047DE90
        // with the entry's word at +4 and the value from register 5, and returns the entry's word
        // at +0 for the first call that yields 0, or 0 if none does.
        if (RuntimeDispatcher.CheckEntry(4526280u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Registers 16 to 19 hold the table, the index, the search value and the byte offset
        // across calls, so all four are saved in the frame first.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
        bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        bool found = false;
        if (!b) {
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            bool d;
            // The array pointer is reread on every pass, after each call, rather than kept in a
            // register.
            do {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u));
                (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
                (*ctx).SetU64(31, 4526348UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                sub_0047DE90(ctx, ram);
                // A nonzero result moves on to the next entry; the count is then reread from
                // offset 24 for the loop test.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24u));
				else {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28u));
                    (*ctx).SetS32(3, (*ctx).GetS32(18) + (*ctx).GetS32(3));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    // found keeps the matched word in register 2 from being replaced by 0 after
                    // the loop.
                    found = true;
                    break;
                }
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                (*ctx).SetU64(2, (*ctx).GetU64(17) < (*ctx).GetU64(2) ? 1UL : 0);
                // The index is compared unsigned with the count; a count of 3 gives passes at byte
                // offsets 0, 12 and 24.
                d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(18, (*ctx).GetS32(18) + 12);
            }
			while (d);
        }
        if (!found) (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451158(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526424u, ctx, ram)) return;
        // Stores the value in register 5 into both the first and second words at register 4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451170(CpuContext* ctx, byte* ram) {
        // Writes the word 5242880 + 22000 = 5264880 to offset 0 of the object in register 4 and,
        // when bit 0 of register 5 is set, then calls sub_003C0480 with the same register 4 and
        // register 5 = 1.
        if (RuntimeDispatcher.CheckEntry(4526448u, ctx, ram)) return;
        (*ctx).SetS32(2, 5242880);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 22000);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
        // Masking leaves register 5 at 0 or 1, so the callee sees only the flag bit.
        bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // The write to offset 0 happens on both paths, before the optional call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
        if (!b) {
            (*ctx).SetU64(31, 4526484UL);
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Zeroes three words at offsets 0, 4 and 8 of register 4 and returns that same pointer in
    /// register 2.
    /// </summary>
    public static unsafe void sub_004511A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526496u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Clears the object in register 4: zeroes offset 64, runs sub_003E1EA0 on the addresses object
    /// + 24 and object + 44, and if the word at offset 72 is nonzero passes the result of
    /// sub_003BD250 together with the word at offset 96 to sub_003BFF60, then zeroes offsets 72 and
    /// 96.
    /// </summary>
    public static unsafe void sub_004511D8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526552u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64u, (*ctx).GetU32(0));
        (*ctx).SetU64(31, 4526580UL);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 24);
        // Register 16 keeps the object so the second address can still be formed after the first
        // call.
        sub_003E1EA0(ctx, ram);
        (*ctx).SetU64(31, 4526588UL);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 44);
        sub_003E1EA0(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 72u));
        // Offset 72 decides the branch while offset 96 is the value handed on; register 16 is
        // restored in both arms.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
		else {
            (*ctx).SetU64(31, 4526608UL);
            sub_003BD250(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
            (*ctx).SetU64(31, 4526620UL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003BFF60(ctx, ram);
            // Both words are cleared only after sub_003BFF60 returns.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 96u, (*ctx).GetU32(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451248(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526664u, ctx, ram)) return;
        // Stores register 5 into the word at offset 184 of register 4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 184u, (*ctx).GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00451250(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(4526672u, ctx, ram)) return;
        (*ctx).SetS32(2, 1);
        // Stores 1 into the word at offset 192; register 2 still holds 1 when the routine returns.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 192u, (*ctx).GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
