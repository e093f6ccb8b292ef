/*
 * Fills a caller-supplied byte buffer according to a selector below 16 and returns a count in
 * register 2, working on a register context and a flat RAM image. The method saves registers 16,
 * 17 and 31 in a 48-byte stack frame. It copies its arguments into register 9 (an object pointer),
 * register 16 (the buffer) and register 6. It then reads a code address from a 16-entry table in
 * RAM and jumps to the matching block. Most blocks write a fixed byte pattern ending in a zero
 * byte, some consult the object through sub_00145410, sub_001249A0 or sub_0028B6A8, and each sets
 * register 8 to the count. Every path except an unknown table target ends at one shared exit that
 * restores the saved registers and the frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// On entry, register 4 holds the object, register 5 the selector, register 6 the buffer, and
    /// register 7 an extra argument that only the block at L12 tests.
    /// </summary>
    public static unsafe void sub_0028B438(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the method returns
        // at once without building the frame or touching any register.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0028B438u, ctx, ram)) return;

        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -48));
        (*ctx).SetU64(9, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // Registers 16 and 17 are saved as full 128-bit values at offsets 32 and 16 so that the
        // exit can restore them unchanged, because both are overwritten below.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32), (*ctx).GetVec(16));
        (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        (*ctx).SetU64(16, ((*ctx).GetU64(6) + (*ctx).GetU64(0)));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16), (*ctx).GetVec(17));
        // The calls below overwrite register 31, so the return address must come back from this
        // slot before OnReturn.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(2, (((*ctx).GetU64(5) < (ulong)((long)16)) ? 1UL : 0UL));
        // Register 2 is 1 only when the selector is below 16 as an unsigned 64-bit value, so a
        // negative selector also counts as out of range.
        bool outOfRange = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(6, ((*ctx).GetU64(7) + (*ctx).GetU64(0)));
        // An out-of-range selector skips every block. Register 8 stays 0, so the method returns 0
        // and leaves the buffer untouched.
        if (!outOfRange)
        {
        (*ctx).SetS32(2, 4980736);
        (*ctx).SetS32(3, (int)((*ctx).GetU32(5) << 2));
        (*ctx).SetS32(2, ((*ctx).GetS32(2) + 27136));
        (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
        (*ctx).SetS32(4, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))));
        // The table base is 4980736 + 27136 = 0x4C6A00, and the selector times 4 picks one 32-bit
        // entry; for example, selector 3 reads the word at 0x4C6A0C. The entry is a code address,
        // and each known address maps to a label below.
        switch ((*ctx).GetU32(4))
        {
            case 0x0028B47C: goto L0;
            case 0x0028B4A0: goto L1;
            case 0x0028B4C8: goto L2;
            case 0x0028B4D0: goto L3;
            case 0x0028B4FC: goto L5;
            case 0x0028B524: goto L6;
            case 0x0028B5E8: goto L8;
            case 0x0028B604: goto L9;
            case 0x0028B624: goto L10;
            case 0x0028B648: goto L12;
            case 0x0028B67C: goto L13;
            case 0x0028B68C: goto L14;
            // A table entry with no matching label goes to the dispatcher. This path returns
            // without running the exit at L14.
            default: Castaway.Core.RuntimeDispatcher.JumpIndirect((*ctx).GetU32(4), ctx, ram); return;
        }

        // In each block, c is set to 1, one more statement runs, and then the jump is taken. That
        // statement belongs to the block and must stay before the jump. Here the buffer gets three
        // bytes and a zero at offset 3, with count 3.
        L0: ;
        (*ctx).SetS32(2, 54);
        (*ctx).SetS32(3, 55);
        (*ctx).SetS32(4, 48);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(2)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(3)));
        (*ctx).SetS32(8, 3);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(4)));
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(0)));
        if(c != 0) goto L14; }
        // This block writes offsets 0, 1, 4 and 5 and the zero at offset 6. Offsets 2 and 3 are
        // filled at L4 from register 2, which holds 50 at the jump.
        L1: ;
        (*ctx).SetS32(2, 50);
        (*ctx).SetS32(4, 49);
        (*ctx).SetS32(3, 48);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(4)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 7);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 5), (byte)((*ctx).GetU32(3)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 6), (byte)((*ctx).GetU32(0)));
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(4)));
        if(c != 0) goto L4; }
        // Shares the tail at L11 with L10 and differs only in loading 51 into register 2.
        L2: ;
        { int c = 1;
        (*ctx).SetS32(2, 51);
        if(c != 0) goto L11; }
        // Writes 51 at offsets 0, 1 and 4, 48 at offset 5 and a zero at offset 6. It then falls
        // into L4 for offsets 2 and 3, giving count 7.
        L3: ;
        (*ctx).SetS32(2, 51);
        (*ctx).SetS32(3, 48);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 7);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 5), (byte)((*ctx).GetU32(3)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 6), (byte)((*ctx).GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(2)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(2)));
        // L4 is reached by falling through from L3 and by the jump from L1, so register 2 must
        // already hold the byte for offsets 2 and 3.
        L4: ;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(2)));
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(2)));
        if(c != 0) goto L14; }
        // Writes 50 at offsets 0 to 3, 48 at offset 4 and a zero at offset 5, with count 6.
        L5: ;
        (*ctx).SetS32(2, 50);
        (*ctx).SetS32(3, 48);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 6);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(3)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 5), (byte)((*ctx).GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(2)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(2)));
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(2)));
        if(c != 0) goto L14; }
        // Follows the pointer stored at offset 136 of the object and reads the word at offset 44
        // of its target. A value of 1 or 9 takes the four-byte path below, and any other value
        // jumps to L7 for a three-byte prefix.
        L6: ;
        (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(9) + 136))));
        (*ctx).SetS32(3, 1);
        (*ctx).SetS32(4, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 44))));
        bool isOne = ((*ctx).GetU64(4) == (*ctx).GetU64(3));
        (*ctx).SetS32(2, 9);
        if (!isOne)
        {
        // Register 2 was just set to 9, so this compares the loaded word with 9. Register 17 gets
        // 50 on both sides of the branch because L7 writes it too.
        bool notNine = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
        (*ctx).SetS32(17, 50);
        if(notNine) goto L7;
        }
        (*ctx).SetS32(17, 50);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(17)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(17)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(17)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(17)));
        (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(9) + 188))));
        (*ctx).SetU64(31, 0x0028B560UL);
        (*ctx).SetS32(4, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
        // sub_00145410 receives in register 4 the word that the pointer at object offset 188
        // points to. Its result in register 2, plus 136, becomes the argument to sub_001249A0,
        // with register 5 cleared first.
        sub_00145410(ctx, ram);
        (*ctx).SetS32(4, ((*ctx).GetS32(2) + 136));
        (*ctx).SetU64(31, 0x0028B56CUL);
        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        sub_001249A0(ctx, ram);
        // A nonzero result appends 50, 48 and a zero at offsets 4 to 6 and sets count 8. A zero
        // result writes a zero at offset 5 and 48 at offset 4 and sets count 6.
        bool firstZero = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 48);
        if (!firstZero)
        {
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(17)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 5), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 8);
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 6), (byte)((*ctx).GetU32(0)));
        if(c != 0) goto L14; }
        }
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 5), (byte)((*ctx).GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(2)));
        { int c = 1;
        (*ctx).SetS32(8, 6);
        if(c != 0) goto L14; }
        // Runs the same call sequence as the four-byte path with every write one offset lower. A
        // nonzero result gives count 6 and a zero result gives count 5.
        L7: ;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(17)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(17)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(17)));
        (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(9) + 188))));
        (*ctx).SetU64(31, 0x0028B5B0UL);
        (*ctx).SetS32(4, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
        sub_00145410(ctx, ram);
        (*ctx).SetS32(4, ((*ctx).GetS32(2) + 136));
        (*ctx).SetU64(31, 0x0028B5BCUL);
        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        sub_001249A0(ctx, ram);
        // Register 2 is reloaded with 48 right after this test, so the test must read the call
        // result first.
        bool secondZero = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 48);
        if (!secondZero)
        {
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(17)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 6);
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 5), (byte)((*ctx).GetU32(0)));
        if(c != 0) goto L14; }
        }
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(2)));
        { int c = 1;
        (*ctx).SetS32(8, 5);
        if(c != 0) goto L14; }
        // Writes 50, 48 and a zero at offsets 0 to 2, with count 3.
        L8: ;
        (*ctx).SetS32(2, 50);
        (*ctx).SetS32(3, 48);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 3);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(3)));
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(0)));
        if(c != 0) goto L14; }
        // Writes 50, 50, 48 and a zero at offsets 0 to 3, with count 4.
        L9: ;
        (*ctx).SetS32(3, 50);
        (*ctx).SetS32(2, 48);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(3)));
        (*ctx).SetS32(8, 4);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(2)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(0)));
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(3)));
        if(c != 0) goto L14; }
        // Enters L11 with register 2 set to 50. L11 writes register 2 at offsets 0 to 2, 48 at
        // offset 3 and a zero at offset 4, with count 5.
        L10: ;
        (*ctx).SetS32(2, 50);
        L11: ;
        (*ctx).SetS32(3, 48);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 2), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 5);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 3), (byte)((*ctx).GetU32(3)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 4), (byte)((*ctx).GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(2)));
        { int c = 1;
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(2)));
        if(c != 0) goto L14; }
        // Sets bit 18 (262144) in the word at object offset 196. The word is stored back before
        // the branch, so the bit is set whether or not register 6 is zero.
        L12: ;
        (*ctx).SetS32(2, (int)(Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(9) + 196))));
        (*ctx).SetS32(3, 262144);
        (*ctx).SetU64(2, ((*ctx).GetU64(2) | (*ctx).GetU64(3)));
        bool noTarget = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(9) + 196), (uint)((*ctx).GetU32(2)));
        // With a nonzero extra argument, sub_0028B6A8 gets the object and the buffer, and its
        // result becomes the count. Otherwise the buffer gets a single zero byte and the count is
        // 0.
        if (!noTarget)
        {
        (*ctx).SetU64(4, ((*ctx).GetU64(9) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, 0x0028B668UL);
        (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        sub_0028B6A8(ctx, ram);
        { int c = 1;
        (*ctx).SetU64(8, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        if(c != 0) goto L14; }
        }
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(0)));
        { int c = 1;
        (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        if(c != 0) goto L14; }
        // Writes 50 and a zero with count 2, then falls straight into L14.
        L13: ;
        (*ctx).SetS32(2, 50);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + 1), (byte)((*ctx).GetU32(0)));
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)((*ctx).GetU32(2)));
        (*ctx).SetS32(8, 2);
        }

        // This shared exit restores registers 16, 17 and 31 from the frame and moves the count
        // from register 8 into register 2. It then releases the 48 bytes and passes the restored
        // return address to the dispatcher.
        L14: ;
        (*ctx).SetVec(16, (Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32))));
        (*ctx).SetU64(2, ((*ctx).GetU64(8) + (*ctx).GetU64(0)));
        (*ctx).SetVec(17, (Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16))));
        (*ctx).SetU64(31, (Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 48));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}
