/*
 * Two routines run on an emulated CPU state, reading and writing numbered registers in ctx and
 * memory through ram. Each uses register 29 as a stack pointer for a frame that saves registers 16
 * and up plus register 31, and ends by handing register 31 to RuntimeDispatcher.OnReturn.
 * sub_0012E7A8 obtains an object through a chain of calls and, when that succeeds, visits slots 26
 * to 38 of a pointer array at offset 148 of the structure in register 4, then does one dispatch on
 * the structure itself. sub_0012E950 walks slots 29 to 38 of a structure with the same offsets
 * (136, 148, 816), and for each slot whose object disagrees with a dispatched query it builds and
 * links a new item. Table dispatch reads a table pointer at offset 32 of an object, adds a signed
 * 16-bit table value to the object pointer to form an argument, and calls the 32-bit address after
 * it through RuntimeDispatcher.CallIndirect.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure in register 4 and a value in register 5. It returns 0 in register 2 when
    /// sub_00455140 yields zero, and otherwise 1 after the slot loop and the final dispatch.
    /// </summary>
    public static unsafe void sub_0012E7A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the body is skipped, so no frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(1238952u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        (*ctx).SetS32(2, 5308416);
        // Registers 16 to 22 are saved as 128-bit values in the 128-byte frame and register 31 at
        // its base. The epilogue reloads them from the same offsets, so any added saved register
        // needs a matching slot in both places.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(20));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20184u));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(22));
        // Register 16 holds a word from a fixed global address; zero selects the branch that gets
        // the value from sub_004127D8 instead.
        bool b = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!b)
        {
            (*ctx).SetS32(4, 5832704);
            (*ctx).SetS32(5, 707395584);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -9800);
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 62569ul);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1239036ul);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Called with two constant-built arguments and zeros in registers 6 and 7. Its
            // register 2 result replaces the zero in register 16 for the calls below.
            sub_004127D8(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        }
        (*ctx).SetS32(5, 4915200);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1239056ul);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -26624);
        // The second argument is a constant address. The result becomes the second argument of
        // sub_00455140, with the caller's register 5 (kept in 17) as the third.
        sub_00455030(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1239072ul);
        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_00455140(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        bool c = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, (*ctx).GetS32(20) + 136);
        // A zero result ends the routine returning 0. Register 4 already holds the structure plus
        // 136, which the other branch passes to sub_001249A0.
        if (!c) {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(22, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1239108ul);
        (*ctx).SetS32(19, (*ctx).GetS32(16) + 8);
        // The result picks the table base: register 19 starts as the object plus 8 and becomes the
        // object plus 4 when this returns nonzero. Register 22 keeps the structure-plus-136
        // argument for the repeat call.
        sub_001249A0(ctx, ram);
        (*ctx).SetS32(18, 26);
        (*ctx).SetS32(3, (*ctx).GetS32(16) + 4);
        (*ctx).SetS32(21, (*ctx).GetS32(20) + 148);
        if ((*ctx).GetU64(2) != 0ul) (*ctx).SetU64(19, (*ctx).GetU64(3));
        (*ctx).SetS32(3, (*ctx).GetS32(18) + -26);
        bool i;
        // Register 18 counts slots 26 through 38 and register 3 holds the slot minus 26. Every
        // path ends with register 18 one higher, so the body runs thirteen times.
        do {
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 15ul ? 1 : 0));
        bool e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        // Indexes 0 to 14 are used directly. Otherwise slots below 26 are mapped by sub_00129E30
        // less 26, and others use 14. The result is cut to one byte.
        if (!e)
        {
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(18) < 26ul ? 1 : 0));
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
        (*ctx).SetS32(2, 14);
        } else {
        (*ctx).SetU64(31, 1239160ul);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        sub_00129E30(ctx, ram);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -26);
        }
        }
        (*ctx).SetU64(3, (*ctx).GetU64(2) & 255ul);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetS32(17, (int)((*ctx).GetU32(3) << 2));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(17));
        (*ctx).SetU64(31, 1239188ul);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        // The table entry at register 19's base plus index times four is passed here. A zero
        // result skips both dispatches for this slot and only advances the counter.
        sub_0047CA6C(ctx, ram);
        bool f = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + 1);
        if (!f)
        {
        (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1239208ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Repeats the call on the structure plus 136. Its result, the slot number and the same
        // table entry become the three arguments of sub_0012A080.
        sub_001249A0(ctx, ram);
        (*ctx).SetS32(16, (*ctx).GetS32(21) + (*ctx).GetS32(17));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(17));
        (*ctx).SetU64(31, 1239236ul);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        // Register 16 then addresses the slot's pointer at the structure plus 148 plus index times
        // four, and the slot object is reloaded from there for each dispatch.
        sub_0012A080(ctx, ram);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 32u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 96u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 100u));
        uint g = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1239264ul);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        // Dispatches through entry 96/100 of the slot object's table, with the adjusted object
        // first and sub_0012A080's result second.
        RuntimeDispatcher.CallIndirect(g, ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 440u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 444u));
        uint h = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1239288ul);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // The second dispatch, entry 440/444, passes the unadjusted slot object as its second
        // argument.
        RuntimeDispatcher.CallIndirect(h, ctx, ram);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + 1);
        }
        (*ctx).SetU64(18, (*ctx).GetU64(2) & 255ul);
        (*ctx).SetU64(3, (ulong)((*ctx).GetU64(18) < 39ul ? 1 : 0));
        i = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(18) + -26);
        } while (i);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 816u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 48u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52u));
        uint j = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1239328ul);
        (*ctx).SetS32(4, (*ctx).GetS32(20) + (*ctx).GetS32(4));
        // After the loop one dispatch runs on the structure itself, using the table pointer at its
        // offset 816 and entry 48/52, before register 2 is set to 1.
        RuntimeDispatcher.CallIndirect(j, ctx, ram);
        (*ctx).SetS32(2, 1);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Arguments are the structure in register 4, a value in register 5 that must be nonzero for
    /// any work, a 16-bit value in register 6 and a repeat count in register 7.
    /// </summary>
    public static unsafe void sub_0012E950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1239376u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 16));
        // Register 6 is shifted left, then arithmetically right by 16, which sign-extends its low
        // half. Example: 0xFFFF becomes -1. It is kept at frame offset 16 for each new item.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(21));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(23));
        (*ctx).SetU64(21, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        (*ctx).SetU64(23, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(30));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        // A zero in register 5 skips the whole slot walk; the saved registers are still restored.
        bool b = (*ctx).GetU64(23) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(6));
        if (!b)
        {
        (*ctx).SetS32(4, (*ctx).GetS32(19) + 136);
        (*ctx).SetU64(31, 1239460ul);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Its result, kept in register 20, goes to every slot's second dispatch and to
        // sub_001FB588.
        sub_001249A0(ctx, ram);
        (*ctx).SetS32(18, 29);
        (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(30, (*ctx).GetS32(19) + 148);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 816u));
        // Register 22 holds slot plus one and every branch reloads register 18 from it, so slots
        // 29 to 38 give ten passes. In between, register 18 briefly holds a count from
        // sub_0024ECB8.
        while (true)
        {
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetS32(22, (*ctx).GetS32(18) + 1);
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 512u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 516u));
        uint c = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 1239504ul);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        // Entry 512/516 of the structure's own table maps the slot number to an index. The index
        // times four selects the slot object from the array at the structure plus 148.
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 2));
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(30) + (*ctx).GetS32(2));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
        (*ctx).SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 24u));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 384u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 388u));
        uint d = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 1239544ul);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
        // Entry 384/388 of the slot object's table is given register 20. Its result is compared
        // with the byte at offset 24 of that object, and a match means the slot needs nothing
        // more.
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        if ((*ctx).GetU64(16) == (*ctx).GetU64(2)) { (*ctx).SetU64(18, (*ctx).GetU64(22) & 255ul); }
        else
        {
        (*ctx).SetU64(31, 1239560ul);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // On a mismatch the slot number goes here, and the result becomes the first argument of
        // sub_0024ECB8. The second argument is the word read through the pointer that sub_00147A10
        // returns for the slot object.
        sub_00129EC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1239572ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_00147A10(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetU64(31, 1239584ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_0024ECB8(ctx, ram);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Compared as a signed 64-bit value, a result of zero or below skips creation and moves
        // on.
        if (!((*ctx).GetS64(18) > 0L)) { (*ctx).SetU64(18, (*ctx).GetU64(22) & 255ul); }
        else
        {
        // Register 7's count drives the inner loop, and zero or below skips it. Example: a count
        // of 3 calls entry 528/532 three times, with register 16 going 2, 1, 0.
        bool e = (*ctx).GetS64(21) <= 0L;
        (*ctx).SetU64(16, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        if (!e)
        {
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
        // The table pointer at offset 32 is reread before each pass. The first argument is the
        // frame base, whose offset 16 holds the saved 16-bit value, and the second is the adjusted
        // slot object.
        while (true)
        {
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetS32(16, (*ctx).GetS32(16) + -1);
        (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 528u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 532u));
        uint f = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1239632ul);
        (*ctx).SetS32(5, (*ctx).GetS32(17) + (*ctx).GetS32(5));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) break;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
        }
        }
        (*ctx).SetU64(31, 1239648ul);
        (*ctx).SetS32(4, 32);
        // Called with 32. Its result, the positive count and register 20 feed sub_001FB588, whose
        // result is the new item in register 16.
        sub_003C03B0(ctx, ram);
        (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1239664ul);
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        sub_001FB588(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1239680ul);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // This routine's register 5 argument is passed first, with the new item second.
        sub_001F9470(ctx, ram);
        // The slot object's offset 20 receives the new item, and the item's offset 12 then
        // receives the sign-extended 16-bit value from the frame.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 20u, (*ctx).GetU32(16));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, 1239704ul);
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 12u, (ushort)(*ctx).GetU32(2));
        // Called with the item and the slot object, after which the counter moves to the next
        // slot.
        sub_0024EAA8(ctx, ram);
        (*ctx).SetU64(18, (*ctx).GetU64(22) & 255ul);
        }
        }
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(18) < 39ul ? 1 : 0));
        // Leaving here reaches the epilogue. Otherwise the structure's table pointer at offset 816
        // is reread for the next slot.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 816u));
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
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
