/*
 * Sets up the object whose address arrives in register 4, which register 16 keeps for the whole
 * body, and returns that address in register 2. It clears the object's fields and builds five
 * 16-byte records in the 112-byte stack frame. Each record holds a word produced by sub_00463750,
 * the object's own address and a per-record constant, and is copied into the object at offsets 40
 * through 119. It then fills offsets 4 through 36 with nine pointers kept in global words above
 * 0x00490000, creating each one on first use. Finally it sets offset 0 to 1 and, when a global
 * flag word is nonzero, makes one more call. Registers keep their MIPS roles: 4–6 carry arguments,
 * 2 the result, 29 the stack pointer and 31 the return address.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// ctx holds the register file read and written through GetS32/SetS32 and the other
        /// accessors, and every Ps2Memory call indexes the ram buffer with those register values.
        /// </summary>
        public static unsafe void sub_002F85C0(CpuContext* ctx, byte* ram)
        {
            // 3114432 is 0x002F85C0, the address in the method's name; when CheckEntry returns
            // true, the body is skipped before any frame is pushed, so no register or memory is
            // touched here.
            if (RuntimeDispatcher.CheckEntry(3114432, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
            (*ctx).SetS32(2, unchecked((int)0x004C0000));
            // The full 128-bit registers 16, 17 and 18 and the 64-bit register 31 are saved at
            // sp+96, +80, +64 and +48, and restored from the same slots before return. Changing
            // the frame size or any slot means changing both ends.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(16));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2192);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(18));
            (*ctx).SetS32(3, unchecked((int)0x004D0000));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetU64(31));
            (*ctx).SetS32(4, unchecked((int)0x004D0000));
            // Offset 132 is written here with the value built in register 2 (0x004C0000 − 2192),
            // and written again below with register 3's value, so the later store is what remains.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 24824);
            (*ctx).SetS32(2, 3145728);
            (*ctx).SetS32(17, (*ctx).GetS32(29) + 16);
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -15632);
            (*ctx).SetS32(7, (*ctx).GetS32(4) + 24768);
            // The LoadDoubleLeft/Right pair reads 8 bytes at register 7's address into register 2
            // with no 8-byte alignment needed; the +7 address names the doubleword's far end. The
            // store pair puts them at sp+16, the staging slot register 17 points to.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(7) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132, (*ctx).GetU32(3));
            // Clears offsets 0–24 and the words at 40–136 on an 8-byte step. The words from 40 to
            // 119 are rewritten below by the record copies, and 28, 32 and 36 are left for the
            // shared-pointer steps.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 48, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 56, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 80, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 96, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 88, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 112, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 104, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 120, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 128, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 136, (*ctx).GetU32(0));
            // A record is built at sp..sp+15: sp+8 holds the object address and sp+12 the constant
            // in register 18, here 0x300000 − 15632 = 3130096. The word at sp comes from the
            // helper or is zeroed.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            // With a nonzero object address, sub_00463750 gets sp in register 4, the staging slot
            // in register 5 and 8 in register 6. With zero, the word at sp is just cleared. Both
            // paths store register 18 at sp+12, so the record's last word does not depend on the
            // branch.
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3114620);
                (*ctx).SetS32(6, 8);
                // Register 31 is set just before each call so that the callee sees it as its
                // return address, the way a MIPS jump-and-link would leave it.
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, 3145728);
            (*ctx).SetS32(3, unchecked((int)0x004D0000));
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -15512);
            // Copies the finished record into the object at offsets 40–55 as two unaligned
            // doublewords. The next record reuses the same stack words, so this copy has to come
            // before the next helper call. Register 18 already holds the next constant, 0x300000 −
            // 15512 = 3130216.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(16) + 47);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(16) + 40);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 55);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 48);
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
            (*ctx).SetS32(6, (*ctx).GetS32(3) + 24776);
            // This record stages its 8 bytes at sp+32 rather than sp+16 and passes that address in
            // register 5, set before the branch; this then-branch does not reload register 5 from
            // register 17.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(6) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 39);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 32);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            // Register 16 is not reassigned anywhere in this body, so this test and the other four
            // record tests all see the same address.
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3114724);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, 3145728);
            (*ctx).SetS32(3, unchecked((int)0x004D0000));
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -15392);
            // The second record goes to offsets 56–71; the constant for the third is 0x300000 −
            // 15392 = 3130336.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(16) + 63);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(16) + 56);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(16) + 71);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(16) + 64);
            (*ctx).SetS32(2, (*ctx).GetS32(3) + 24512);
            // The third record's 8 bytes are staged at sp+16 from 0x004D0000 + 24512 and reach the
            // helper through register 17.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(2) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3114828);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, 3145728);
            (*ctx).SetS32(3, unchecked((int)0x004D0000));
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -15272);
            // The third record goes to offsets 72–87; register 18 becomes 0x300000 − 15272 =
            // 3130456 for the fourth.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 79);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 72);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(16) + 87);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(16) + 80);
            (*ctx).SetS32(5, (*ctx).GetS32(3) + 19576);
            // Register 5 only addresses the source here; the then-branch replaces it with register
            // 17, so what reaches the helper is the copy at sp+16.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(5) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3114932);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(3, unchecked((int)0x004D0000));
            (*ctx).SetS32(2, 3145728);
            // The fourth record goes to offsets 88–103; the fifth uses 0x300000 − 15152 = 3130576
            // as its constant.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(16) + 95);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(16) + 88);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(16) + 103);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(16) + 96);
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -15152);
            (*ctx).SetS32(8, (*ctx).GetS32(3) + 18344);
            // The fifth record's 8 bytes are staged from 0x004D0000 + 18344.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(8) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3115036);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            } else {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, unchecked((int)0x004D0000));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 24784);
            // The fifth record fills offsets 104–119, the last of the five slots spaced 16 bytes
            // apart from 40.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(16) + 111);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(16) + 104);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 119);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 112);
            // Offset 124 receives the address 0x004D0000 + 24784 directly, with no record built
            // around it.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 124, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10544));
            // The first shared pointer lives in the global word at 0x00490000 + 10544. When
            // nonzero, it is used as is. When zero, sub_003C03B0 is called with 16, its result is
            // passed in register 4 to sub_0027B220, and what that returns is stored in the global
            // word and read back. If the chain yields zero, the word stays zero and the next run
            // repeats the creation.
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(17, unchecked((int)0x00490000));
            } else {
                (*ctx).SetU64(31, 3115120);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115128);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0027B220(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10544, (*ctx).GetU32(2));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10544));
                (*ctx).SetS32(17, unchecked((int)0x00490000));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10548));
            // The first pointer is stored at offset 4 only after the next global word has been
            // loaded into register 2, so register 3 carries it across that read.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(3));
            // The same create-on-first-use pattern handles the word at +10548 with sub_0027B500,
            // and its pointer lands at offset 8.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115160);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115168);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10548, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10548));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10552));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(3));
            // The word at +10552 is created through sub_0027B8D8 and ends up at offset 12.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115200);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115208);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10552, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10552));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12096));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(3));
            // The word at +12096 is created through sub_00280568 and ends up at offset 16.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115240);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115248);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12096, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12096));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10560));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(3));
            // The word at +10560 is created through sub_0027C2A8 and ends up at offset 20.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115280);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115288);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10560, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10560));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12100));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(3));
            // The word at +12100 is created through sub_00280950 and ends up at offset 24.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115320);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115328);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12100, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12100));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10520));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(3));
            // From here, the argument to sub_003C03B0 changes per object: 20 here for sub_0027A020
            // (offset 28), then 32 for sub_00272B68 (offset 32) and 140 for sub_00273678 (offset
            // 36).
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115360);
                (*ctx).SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115368);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10520, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10520));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10524));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115400);
                (*ctx).SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115408);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10524, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10524));
            (*ctx).SetS32(17, unchecked((int)0x00490000));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10540));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetU64(31, 3115440);
                (*ctx).SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3115448);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10540, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10540));
            (*ctx).SetS32(2, 1);
            // Offset 0, cleared at the start, becomes 1 only after all nine pointers and all five
            // records are in place; offset 36 gets the last pointer from register 4 right after.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            (*ctx).SetS32(3, unchecked((int)0x00510000));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36, (*ctx).GetU32(4));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 19460));
            // The flag word at 0x00510000 + 19460 is tested before register 2 is replaced with the
            // object address. When the flag is nonzero, sub_002BB960 is called with register 4 set
            // to zero, and register 2 is reloaded from register 16 afterwards because the call may
            // change it.
            bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            if (!flagClear) {
                (*ctx).SetU64(31, 3115492);
                (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_002BB960(ctx, ram);
                (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            }
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
            // The saved registers are restored and the 112-byte frame released, so register 31
            // again holds the caller's return address, which OnReturn receives; register 2 carries
            // the object address back.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
