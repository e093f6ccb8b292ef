/*
 * Three routines work on an emulated CPU context and RAM image, using register 29 as the stack
 * pointer, register 31 as the return address, registers 4 to 7 as arguments and register 2 as the
 * result. They share a record at 5413208 (5439488-26280) whose word at offset 0 counts entries in
 * a word array whose base is at offset 8. On one path sub_00380F40 writes that array's top entry
 * and the entry's offset-36 word to 4849664-7208 and -7204. sub_00380DA0 tests the first of these
 * words and, when it is nonzero, appends two objects to the array, makes table calls on them and
 * drops one entry. sub_00380FF0 compares the header tags of two objects and passes converted
 * values to sub_00380CD8 through stack slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 when the word at 4849664-7208 is zero. Otherwise it calls sub_003685C0, appends
    /// the object read through argument 5 and then the one read through argument 4 to the shared
    /// array, and invokes a table entry on each. It then calls sub_00367E70 and calls sub_003A8700
    /// on the top entry. If entries remain, it makes one more table call on the top entry and drops
    /// it. Finally it calls sub_003685E0 and returns sub_003A8700's result.
    /// </summary>
    public static void sub_00380DA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely: no frame
        // is made and no register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0038_0DA0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        // Registers 16 to 23 are saved as 128-bit values and register 31 as 64 bits; the shared
        // tail reloads each one from the same offset, so the two lists must stay paired.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 48L), (*ctx).GetVec(22));
        (*ctx).SetS32(22, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 144L), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(22) + -7208L)));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 128L), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 112L), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 96L), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 80L), (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 64L), (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 32L), (*ctx).GetVec(23));
        // The zero test on register 2 is taken before the return address is stored. Register 0
        // reads as zero, so adding it to itself on the other branch sets the result to 0.
        bool branchCond = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS64(29) + 16L), (*ctx).GetU64(31));
        if (!branchCond)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(19, 5439488);
            (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(4) + 0L)));
            (*ctx).SetS32(20, (*ctx).GetS32(19) + -26280);
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(5) + 0L)));
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x0038_0df8ul);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // sub_003685C0 receives the record in register 4 and the frame base in register 5. Its
            // result is kept in register 23 and handed back to sub_003685E0 at the end, together
            // with the same frame base.
            sub_003685C0(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L)));
            (*ctx).SetU64(23, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(20) + 8L)));
            (*ctx).SetS32(5, 5111808);
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);
            (*ctx).SetS32(16, 5111808);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            // This is the append step. With a count of 3 and an array base B, the object is stored
            // at B+12 and the count written back becomes 4.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(2) + 0L), (*ctx).GetU32(17));
            (*ctx).SetS32(21, (*ctx).GetS32(5) + 4728);
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L), (*ctx).GetU32(3));
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 4672);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(17) + 8L)));
            (*ctx).SetS32(7, 138);
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS64(2) + 8L)));
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + 12L)));
            // The table pointer sits at offset 8 of the object. The signed 16-bit value at table+8
            // is added to the object address to form argument 4, and the word at table+12 is the
            // target. Arguments 5, 6 and 7 are 5116480, 5116536 and 138.
            uint r0 = (*ctx).GetU32(8);
            (*ctx).SetU64(31, 0x0038_0e48ul);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // The target is latched in a local before register 4 is replaced. Register 31 is set
            // first, so it holds the address that follows this call.
            RuntimeDispatcher.CallIndirect(r0, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L)));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(20) + 8L)));
            (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);
            (*ctx).SetS32(7, 138);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            // The same append and table call are repeated for the object read through argument 4,
            // with registers 5 and 6 reloaded to the same two constants.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(2) + 0L), (*ctx).GetU32(18));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L), (*ctx).GetU32(3));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(18) + 8L)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS64(2) + 8L)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + 12L)));
            uint r1 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x0038_0e84ul);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(r1, ctx, ram);
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(22) + -7208L)));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + -7204L)));
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x0038_0e9cul);
            (*ctx).SetS32(7, 2);
            // sub_00367E70 gets the record in register 4, the words at 4849664-7204 and
            // 4849664-7208 in registers 5 and 6, and 2 in register 7.
            sub_00367E70(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(20) + 8L)));
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            (*ctx).SetU64(31, 0x0038_0eb4ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + -4L)));
            // The top entry is array[count-1], read at base + count*4 - 4. Its sub_003A8700 result
            // is kept in register 16 and becomes the routine's return value.
            sub_003A8700(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L)));
            // The count is read again after the call. A value of zero or less skips both the extra
            // table call and the decrement.
            bool branchCond0 = (*ctx).GetS64(2) <= 0L;
            (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
            if (!branchCond0)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(20) + 8L)));
                (*ctx).SetS32(5, 5111808);
                (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 4888);
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + -4L)));
                (*ctx).SetS32(7, 160);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(8) + 8L)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetS64(2) + 16L)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + 20L)));
                // This call uses the table's second pair. The signed halfword at offset 16 adjusts
                // the top entry's address and the word at offset 20 is the target. Arguments 5, 6
                // and 7 are 5116696, 5116536 and 160.
                uint r2 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x0038_0ef4ul);
                (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(r2, ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                // The top entry is dropped by writing back count-1, using the count as re-read
                // after the indirect call rather than the value from before it.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(19) + -26280L), (*ctx).GetU32(2));
            }
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x0038_0f10ul);
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // sub_003685E0 gets the record, the saved sub_003685C0 result and the frame base.
            // Register 2 is then reloaded from register 16, so the routine returns sub_003A8700's
            // result and not this call's.
            sub_003685E0(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 144L)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 128L)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 112L)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 96L)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 80L)));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 64L)));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 48L)));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 32L)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS64(29) + 16L)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Computes a flag from the header word of the object at argument 4: when the top 7 bits equal
    /// 22, the flag is bit 4 of that word, otherwise 0. With the flag set it calls sub_0047D228
    /// with the object's offset-36 and offset-44 words, 4, and one of two constants. When argument
    /// 5 is nonzero, it first records the array's top entry and that entry's offset-36 word. Every
    /// path returns the word at 5417964 (5439488-21524).
    /// </summary>
    public static void sub_00380F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038_0F40u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS64(29) + 0L), (*ctx).GetU64(31));
        (*ctx).SetS32(3, 22);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(6) + 0L)));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(4) >>> 25);
        // The >>> shift is unsigned, so register 2 holds 0 to 127. For example, a header of
        // 22*2^25+16 has top bits 22 and bit 4 set, giving a flag of 1. A header with top bits 21
        // gives 0 whatever bit 4 holds.
        bool branchCond = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!branchCond) {
        (*ctx).SetS32(2, (*ctx).GetS32(4) >> 4);
        (*ctx).SetU64(7, (*ctx).GetU64(2) & 1ul);
        }
        // Register 3 is set to 5439488 here and again after each call, so the tail's read at
        // offset -21524 uses the same address on every path.
        bool branchCond0 = (*ctx).GetU64(7) == (*ctx).GetU64(0);
        (*ctx).SetS32(3, 5439488);
        if (!branchCond0) {
        bool branchCond1 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 5439488);
        // A zero argument 5 passes the object's words straight through, with 3673304
        // (3670016+3288) in register 7.
        if (!branchCond1) {
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(6) + 44L)));
        (*ctx).SetS32(7, 3670016);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(6) + 36L)));
        (*ctx).SetS32(7, (*ctx).GetS32(7) + 3288);
        (*ctx).SetU64(31, 0x0038_0f90ul);
        (*ctx).SetS32(6, 4);
        sub_0047D228(ctx, ram);
        (*ctx).SetS32(3, 5439488);
        } else {
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(6) + 44L)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + -26280L)));
        (*ctx).SetS32(10, 4849664);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
        (*ctx).SetS32(9, 4849664);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(2) + 8L)));
        (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
        (*ctx).SetS32(7, 3670016);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
        (*ctx).SetS32(7, (*ctx).GetS32(7) + 3488);
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(3) + -4L)));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(6) + 36L)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(8) + 36L)));
        (*ctx).SetS32(6, 4);
        // These two stores fill the words that sub_00380DA0 tests at -7208 and forwards to
        // sub_00367E70. The top entry is taken from the shared array at count*4-4.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(10) + -7208L), (*ctx).GetU32(8));
        (*ctx).SetU64(31, 0x0038_0fdcul);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(9) + -7204L), (*ctx).GetU32(2));
        // On this path register 7 carries 3673504 (3670016+3488) instead of 3673304; register 6 is
        // 4 on both paths.
        sub_0047D228(ctx, ram);
        (*ctx).SetS32(3, 5439488);
        }
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS64(29) + 0L)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(3) + -21524L)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // Register 2 is loaded after the calls, so the routine returns the stored word and not a
        // call result.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Loads two objects through the pointers in arguments 4 and 5. If both carry tag 27 with bit 4
    /// set, each object's address plus 12 goes with 5413304 to sub_003A2AB8; a zero from either
    /// call returns 0, otherwise sub_00380CD8 gets both results. If both carry tag 22 with bit 4,
    /// each is converted through sub_0047D128 and sub_0037F780 before sub_00380CD8. Any other
    /// combination returns 0.
    /// </summary>
    public static void sub_00380FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038_0FF0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // Frame offsets 0 to 12 hold four result words that are passed by address to sub_00380CD8;
        // registers 16, 17, 18 and 31 are saved above them.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 64L), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 32L), (*ctx).GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS64(29) + 16L), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS64(29) + 48L), (*ctx).GetVec(17));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(4) + 0L)));
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(5) + 0L)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(17) + 0L)));
        (*ctx).SetS32(5, 27);
        (*ctx).SetS32(2, (int)(*ctx).GetU32(3) >>> 25);
        // This is the same tag test as in sub_00380F40, here against 27: register 4 ends as 1 only
        // when the top 7 bits are 27 and bit 4 is set.
        bool branchCond = !((*ctx).GetU64(2) == (*ctx).GetU64(5));
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!branchCond) {
        (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4);
        (*ctx).SetU64(4, (*ctx).GetU64(2) & 1ul);
        }
        // finished records that the tag-27 path produced the result; savedRestored records that
        // register 16 was already reloaded. Together they let the shared tail skip the tag-22
        // checks and the second reload.
        bool finished = false;
        bool savedRestored = false;
        // When the first object fails the tag-27 test, its header is reloaded into register 3 for
        // the tag-22 test below.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(17) + 0L)));
        } else {
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(18) + 0L)));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(3) >>> 25);
        bool branchCond0 = !((*ctx).GetU64(2) == (*ctx).GetU64(5));
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!branchCond0) {
        (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4);
        (*ctx).SetU64(4, (*ctx).GetU64(2) & 1ul);
        }
        bool branchCond1 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5439488);
        if (!branchCond1) {
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
        (*ctx).SetS32(16, (*ctx).GetS32(2) + -26184);
        // Slots 0 and 4 are zeroed first, and each is then filled with the matching sub_003A2AB8
        // result.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 0L), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 4L), (*ctx).GetU32(0));
        (*ctx).SetU64(31, 0x0038_1068ul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Both calls get an object address plus 12 and the same base, 5413304, in register 5. The
        // first zero result ends the sequence with a return value of 0.
        sub_003A2AB8(ctx, ram);
        bool branchCond2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // The result is stored before the zero test is acted on, so a zero result is also left in
        // its slot.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 0L), (*ctx).GetU32(2));
        if (branchCond2) {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        } else {
        (*ctx).SetS32(4, (*ctx).GetS32(18) + 12);
        (*ctx).SetU64(31, 0x0038_107cul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003A2AB8(ctx, ram);
        bool branchCond3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 4L), (*ctx).GetU32(2));
        if (branchCond3) {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        } else {
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0038_1090ul);
        (*ctx).SetU64(5, (*ctx).GetU64(29) | 4ul);
        // OR-ing 4 into the stack pointer gives slot 4's address when bit 2 of the stack pointer
        // is clear. sub_00380CD8's register-2 result is returned unchanged.
        sub_00380CD8(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 64L)));
        savedRestored = true;
        }
        }
        finished = true;
        } else {
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(17) + 0L)));
        }
        }
        // This is reached when the first object fails the tag-27 test, or passes it while the
        // second fails. In the second case the first header still reads 27, so the tag-22 test
        // fails and 0 is returned.
        if (!finished) {
        (*ctx).SetS32(5, 22);
        (*ctx).SetS32(2, (int)(*ctx).GetU32(3) >>> 25);
        bool branchCond4 = !((*ctx).GetU64(2) == (*ctx).GetU64(5));
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!branchCond4) {
        (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4);
        (*ctx).SetU64(4, (*ctx).GetU64(2) & 1ul);
        }
        // Register 2 is preset to 0, so a first object that fails the tag-22 test returns 0.
        bool branchCond5 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!branchCond5) {
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(18) + 0L)));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(3) >>> 25);
        bool branchCond6 = !((*ctx).GetU64(2) == (*ctx).GetU64(5));
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!branchCond6) {
        (*ctx).SetS32(2, (*ctx).GetS32(3) >> 4);
        (*ctx).SetU64(4, (*ctx).GetU64(2) & 1ul);
        }
        bool branchCond7 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(16, 5439488);
        if (!branchCond7) {
        // Slots 8 and 12 are zeroed, then receive the sub_0037F780 results for the first and
        // second objects.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 8L), (*ctx).GetU32(0));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(16) + -26184L)));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 12L), (*ctx).GetU32(0));
        (*ctx).SetU64(31, 0x0038_10f0ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        // The argument is the word at 5413304 plus 8, and it is read again before the second call
        // rather than reused. The result becomes argument 5 of sub_0037F780, with the object as
        // argument 4.
        sub_0047D128(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0038_10fcul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_0037F780(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS64(16) + -26184L)));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 8L), (*ctx).GetU32(2));
        (*ctx).SetU64(31, 0x0038_110cul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
        sub_0047D128(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x0038_1118ul);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_0037F780(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS64(29) + 12L), (*ctx).GetU32(2));
        (*ctx).SetU64(4, (*ctx).GetU64(29) | 8ul);
        (*ctx).SetU64(31, 0x0038_1128ul);
        (*ctx).SetU64(5, (*ctx).GetU64(29) | 12ul);
        // Registers 4 and 5 reach slots 8 and 12 by OR-ing into the stack pointer, which equals
        // adding only while those bits of the stack pointer are clear.
        sub_00380CD8(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 64L)));
        savedRestored = true;
        } else {
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        }
        }
        // Register 16 is reloaded here only on paths that did not already reload it after
        // sub_00380CD8.
        if (!savedRestored) {
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 64L)));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 48L)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS64(29) + 32L)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS64(29) + 16L)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // The 80-byte frame is released before control passes to the dispatcher with the restored
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
