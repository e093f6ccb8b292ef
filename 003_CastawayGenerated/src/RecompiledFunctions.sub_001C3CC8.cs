/*
 * Runs one guest routine against a register file (CpuContext) and guest RAM. It takes a pointer in
 * register 4, values in registers 5 and 6 and a flag word in register 7, and returns 1 or 0 in
 * register 2. It first passes the frame base and the two words behind register 4 to sub_00248B20
 * and reads a status word at frame offset 16. It then rejects flag combinations that clash with
 * that word, storing a code (23, 7, 4 or 5) to a fixed guest word and returning 0. Otherwise it
 * fills four 3-byte slots from one of four orders of unit pairs chosen by register 6, then checks
 * each slot against a copied mask table, a halfword table at offset 24, a bounds test and per-slot
 * flag bits, failing with code 7, 6 or 22. Offsets in these comments are from register 29 after
 * its 512-byte decrement.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers. Register 4 points at two guest words, and register 5 is
        /// handed on unchanged as register 7 of the first sub_00248B20 call. Register 6 picks the
        /// slot ordering and the sub_001C1B50 argument. Register 7 is a flag word: bits 4, 5, 6, 7
        /// and 12 gate checks, and bits 0 to 3 and 8 to 11 become per-slot words. The result is
        /// left in register 2: 1 on success, 0 on every failure path.
        /// </summary>
        public static unsafe void sub_001C3CC8(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true the method returns at once, before
            // the stack or any register is touched, so nothing needs restoring. 1850568 equals hex
            // 1C3CC8, the value in the method name.
            if (RuntimeDispatcher.CheckEntry(1850568u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -512);
            // Reserves a 512-byte frame and saves registers 16 to 23 and 30 as 128-bit values at
            // offsets 496 down to 368, and register 31 at 352. L23 reads them back from the same
            // offsets, so moving one side means moving the other. Between the saves the arguments
            // are copied: register 6 to 19 and register 7 to 22, and only then register 5 into 7,
            // so the flag word is copied before it is overwritten.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 496u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 448u, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 400u, (*ctx).GetVec(22));
            (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 480u, (*ctx).GetVec(17));
            (*ctx).SetU64(22, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 464u, (*ctx).GetVec(18));
            (*ctx).SetU64(7, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 432u, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 416u, (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 384u, (*ctx).GetVec(23));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 368u, (*ctx).GetVec(30));
            // Register 31 is overwritten with a new value before every helper call below, so its
            // entry value has to be kept here. L23 reloads it and hands it to
            // RuntimeDispatcher.OnReturn.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 352u, (*ctx).GetU64(31));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
            (*ctx).SetS32(5, (*ctx).GetS32(3) >> 4);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1850648u);
            (*ctx).SetS32(6, (*ctx).GetS32(2) >> 4);
            // Called with the frame base in register 4 and the words at register 4 and register 4
            // + 4, each shifted right arithmetically by 4, in registers 5 and 6. For example 100
            // becomes 6 and -100 becomes -7. The entry register 5 is in register 7. The frame base
            // is later passed as register 5 to every sub_00248D10 call and given to sub_00248BE0
            // with 2 on every exit from here on.
            sub_00248B20(ctx, ram);
            (*ctx).SetS32(3, 5308416);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294944416u));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1850672u);
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // The word loaded into register 5 sits 22880 bytes below 5308416, because adding
            // 4294944416 wraps in 32 bits. sub_001C5470 gets frame offset 16 in register 4 and the
            // frame base in register 6. The word at offset 16 is read right after the call and
            // again in every slot pass at L12.
            sub_001C5470(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(3, (*ctx).GetU64(22) & 64ul);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 48ul);
            (*ctx).SetU64(5, (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0));
            // Register 5 becomes 1 when bit 4 or bit 5 of the offset-16 word is set. With flag bit
            // 6 set and register 5 zero, the code falls through to failure code 23. With bit 6 set
            // and register 5 nonzero, it goes to L2 carrying flag bit 7 in register 2.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) { goto L1; }
            (*ctx).SetU64(2, (*ctx).GetU64(22) & 128ul);
            if ((*ctx).GetU64(5) != (*ctx).GetU64(0)) { goto L2; }
            (*ctx).SetS32(2, 23);
        // Shared failure exit for the early checks. Register 2 holds the code, which is stored as
        // a word at 4784128 + 10276; the jump below is then always taken to L18, which returns 0.
        // Codes arriving here are 23, 7, 4 and 5. The slot loop later stores its own codes 7, 6
        // and 22 to the same word before taking its own exit.
        L0:
            (*ctx).SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 10276u, (*ctx).GetU32(2));
            if (1 != 0) { goto L18; }
        L1:
            (*ctx).SetU64(2, (*ctx).GetU64(22) & 128ul);
        // Reached with register 2 holding flag bit 7. If bit 7 is clear and register 5 is set, the
        // routine fails with code 7. So flag bit 6 set with bit 7 clear fails every time: with 23
        // when register 5 is 0, and with 7 when it is 1.
        L2:
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 7);
                if ((*ctx).GetU64(5) != (*ctx).GetU64(0)) { goto L0; }
            }
            (*ctx).SetS32(2, (*ctx).GetS32(0) - (*ctx).GetS32(19));
            // A zero flag word skips every remaining check and all slot work and goes to L21,
            // which passes the frame base to sub_00248BE0 and returns 1. Register 2 has just been
            // set to the negation of register 19 for the masking below.
            if ((*ctx).GetU64(22) == (*ctx).GetU64(0)) { goto L21; }
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 7ul);
            (*ctx).SetS32(5, (*ctx).GetS32(2) >> 1);
            // sub_001C1B50 runs only when ((-register 19) & 7) >> 1 is nonzero. It receives that
            // value in register 5, with frame offset 16 still in register 4. For example register
            // 19 = 2 gives -2 & 7 = 6 and so 3; 4 gives 2; 6 gives 1; 0 and 7 give 0 and skip the
            // call. Register 3 is reloaded from offset 16 after the call, so the tests below see
            // the word as it stands then.
            if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            }
            else
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetU64(31, 1850772u);
                sub_001C1B50(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            }
            (*ctx).SetU64(2, (*ctx).GetU64(3) & 1ul);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 4 ends as 1 exactly when the offset-16 word has bit 0 or bit 2 set and also
            // bit 1 or bit 3 set. The branches below test the pairs (0,1), (0,3), (1,2) and (3,2)
            // in turn. For example 6 (bits 1 and 2) gives 1, while 5 (bits 0 and 2) gives 0.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3) & 2ul);
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) { (*ctx).SetS32(4, 1); goto L3; }
                (*ctx).SetU64(2, (*ctx).GetU64(3) & 8ul);
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) { (*ctx).SetS32(4, 1); goto L3; }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(3) & 2ul);
            bool bit1Clear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(3) & 4ul);
            if (!bit1Clear && (*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, 1);
            }
            else
            {
                (*ctx).SetU64(2, (*ctx).GetU64(3) & 8ul);
                bool bit3Clear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, (*ctx).GetU64(3) & 4ul);
                // When bit 3 is set but bit 2 is clear, the jump goes straight to L4. Register 2
                // already holds flag bit 5 there, the same value L3 would have computed.
                if (!bit3Clear)
                {
                    bool bit2Clear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(2, (*ctx).GetU64(22) & 32ul);
                    if (bit2Clear) { goto L4; }
                    (*ctx).SetS32(4, 1);
                }
            }
        L3:
            (*ctx).SetU64(2, (*ctx).GetU64(22) & 32ul);
        // Flag bit 5 requires register 4 = 1. With bit 5 set and register 4 at 0, the routine
        // fails with code 4.
        L4:
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(2, (*ctx).GetU64(22) & 16ul);
            }
            else
            {
                (*ctx).SetS32(2, 4);
                if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) { goto L0; }
                (*ctx).SetU64(2, (*ctx).GetU64(22) & 16ul);
            }
            // Flag bit 4 requires register 4 = 0. With bit 4 set and register 4 at 1, the routine
            // fails with code 5; the inner test compares register 2 after it was set to 5, so that
            // jump is taken every time. Both passing paths load 4915200 as the base for the table
            // copy.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 4915200);
            }
            else
            {
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, 5);
                    if ((*ctx).GetU64(2) != 0ul) { goto L0; }
                }
                (*ctx).SetS32(2, 4915200);
            }
            (*ctx).SetS32(3, (*ctx).GetS32(22) >> 3);
            (*ctx).SetS32(9, (*ctx).GetS32(2) + 27608);
            // Copies 16 bytes from guest address 4915200 + 27608 to frame offsets 80 to 95 as two
            // 64-bit values. Each value is read and written with a left/right pair, so neither
            // address needs 8-byte alignment. These four words are the per-slot masks that L12
            // reads through register 20.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(9) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(9));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(9) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(9) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 80u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 95u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(29) + 88u);
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 1ul);
            (*ctx).SetU64(2, (*ctx).GetU64(22) & 1ul);
            (*ctx).SetS32(4, (*ctx).GetS32(22) >> 1);
            // Bits of the flag word are spread into two arrays of four 0/1 words. Offsets 96, 100,
            // 104 and 108 get bits 0, 3, 1 and 2; offsets 112, 116, 120 and 124 get bits 8, 11, 9
            // and 10. Slot pass n reads word n of each array: the first decides at L16 whether the
            // slot is checked further, and the second decides at L15 whether code 7 can be raised.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU32(2));
            (*ctx).SetU64(4, (*ctx).GetU64(4) & 1ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 100u, (*ctx).GetU32(3));
            (*ctx).SetS32(6, (*ctx).GetS32(22) >> 8);
            (*ctx).SetS32(2, (*ctx).GetS32(22) >> 11);
            (*ctx).SetS32(3, (*ctx).GetS32(22) >> 9);
            (*ctx).SetU64(6, (*ctx).GetU64(6) & 1ul);
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 1ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104u, (*ctx).GetU32(4));
            (*ctx).SetS32(5, (*ctx).GetS32(22) >> 2);
            (*ctx).SetS32(4, (*ctx).GetS32(22) >> 10);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetU32(6));
            (*ctx).SetU64(5, (*ctx).GetU64(5) & 1ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116u, (*ctx).GetU32(2));
            (*ctx).SetU64(4, (*ctx).GetU64(4) & 1ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 120u, (*ctx).GetU32(3));
            (*ctx).SetS32(2, (*ctx).GetS32(29) + 80);
            (*ctx).SetS32(3, (*ctx).GetS32(29) + 112);
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 140);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 128);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 108u, (*ctx).GetU32(5));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 124u, (*ctx).GetU32(4));
            (*ctx).SetU64(23, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Offset 324 holds the address of the mask copy (80), offset 328 the address of the
            // second flag array (112), and offset 332 the address 140, just past the four slots.
            // Until L11 reassigns them, registers 23, 20, 21 and 30 point at the slots at 128,
            // 131, 134 and 137. Register 17 points at the scratch object at 144 used by every
            // helper sequence below.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 324u, (*ctx).GetU32(2));
            (*ctx).SetS32(18, 3);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 328u, (*ctx).GetU32(3));
            (*ctx).SetS32(17, (*ctx).GetS32(29) + 144);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 332u, (*ctx).GetU32(6));
            (*ctx).SetS32(20, (*ctx).GetS32(29) + 131);
            (*ctx).SetS32(21, (*ctx).GetS32(29) + 134);
            (*ctx).SetS32(30, (*ctx).GetS32(29) + 137);
            // Calls sub_00248AC0 on each 3-byte slot in turn. Register 18 starts at 3 and is
            // decremented before the test against -1, so the body runs four times, for offsets
            // 128, 131, 134 and 137, and leaves register 16 at 140.
            do
            {
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851092u);
                (*ctx).SetS32(18, (*ctx).GetS32(18) + -1);
                sub_00248AC0(ctx, ram);
                (*ctx).SetS32(2, -1);
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 3);
            }
            while ((*ctx).GetU64(18) != (*ctx).GetU64(2));
            (*ctx).SetS32(2, 2);
            // Register 19 (entry register 6) chooses how the slots are filled. 0 goes to L5; 2
            // falls to the block after this if; 4 goes to L6; 6 goes to L7. Every other value,
            // including negatives and odd numbers, goes to L10.
            if ((*ctx).GetU64(19) != (*ctx).GetU64(2))
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(19) < 3L ? 1 : 0));
                bool belowThree = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(2, 4);
                if (belowThree)
                {
                    (*ctx).SetS32(16, (*ctx).GetS32(29) + 160);
                    // Within the below-3 branch only 0 picks L5. The value 1 and negative values
                    // take L10, with register 7 cleared for the first sub_00248B20 call.
                    if ((*ctx).GetU64(19) == (*ctx).GetU64(0)) { goto L5; }
                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    goto L10;
                }
                // Register 2 is loaded with 4 and then 6 only as constants for the equality tests.
                bool isFour = (*ctx).GetU64(19) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 6);
                if (isFour) { goto L6; }
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 160);
                // Register 16 is set to 160 here, so both L7 and L10 make all their calls with the
                // area at 160.
                if ((*ctx).GetU64(19) == (*ctx).GetU64(2)) { goto L7; }
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                goto L10;
            // Every fill block runs the same five calls. First sub_00248B20 on a frame area
            // (register 16), with a pair in registers 5 and 6 and 0 in register 7. Then
            // sub_00248D10 with the scratch object, the frame base and that area. Then
            // sub_00248C08 with a slot in register 4 and the scratch object in register 5. Last,
            // sub_00248BE0 with 2 on the scratch object and on the area. For register 19 = 0 the
            // pairs for slots 128, 131, 134 and 137 are (0,-1), (-1,0), (1,0) and (0,1), using
            // areas 160, 176, 192 and 208.
            L5:
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851184u);
                (*ctx).SetS32(6, -1);
                sub_00248B20(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851200u);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00248D10(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851212u);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00248C08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851224u);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851236u);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 176);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, -1);
                (*ctx).SetU64(31, 1851260u);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_00248B20(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851276u);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00248D10(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851288u);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00248C08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851300u);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851312u);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 192);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 1);
                (*ctx).SetU64(31, 1851336u);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_00248B20(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851352u);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00248D10(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851364u);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00248C08(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851376u);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1851388u);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 208);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Always jumps to L9 with register 6 = 1, finishing the pair (0,1) in area 208
                // into slot 137.
                if (1 != 0) { (*ctx).SetS32(6, 1); goto L9; }
            }
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 224);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(31, 1851436u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 19 = 2: the pairs (1,0), (0,-1), (0,1) and (-1,0) go to slots 128, 131, 134
            // and 137, using areas 224, 240, 256 and 272.
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851452u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851464u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851476u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851488u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 240);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851512u);
            (*ctx).SetS32(6, -1);
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851528u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851540u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851552u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851564u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 256);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851588u);
            (*ctx).SetS32(6, 1);
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851604u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851616u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851628u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851640u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 272);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Always jumps; register 5 is -1 here, and L8 supplies register 6 = 0 for the last
            // pair.
            if (1 != 0) { (*ctx).SetS32(5, -1); goto L8; }
        // Register 19 = 4: the pairs (0,1), (1,0), (-1,0) and (0,-1) go to slots 128, 131, 134 and
        // 137. The first two use areas 288 and 304. The third sets register 16 back to 160, and
        // the fourth reuses 160 because register 16 is not moved again.
        L6:
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 288);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851684u);
            (*ctx).SetS32(6, 1);
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851700u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851712u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851724u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851736u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 304);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(31, 1851760u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851776u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851788u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851800u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851812u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 160);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, -1);
            (*ctx).SetU64(31, 1851836u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851852u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851864u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851876u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851888u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Always jumps to L9 with register 6 = -1, completing the fourth pair into slot 137
            // through register 30.
            if (1 != 0) { (*ctx).SetS32(6, -1); goto L9; }
        // Register 19 = 6: register 16 was set to 160 before the branch and stays there for all
        // four pairs. The pairs (-1,0), (0,1), (0,-1) and (1,0) go to slots 128, 131, 134 and 137,
        // and each one reuses the area after sub_00248BE0 has been called on it.
        L7:
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, -1);
            (*ctx).SetU64(31, 1851928u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851944u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851956u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851968u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1851980u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852000u);
            (*ctx).SetS32(6, 1);
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852016u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852028u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852040u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852052u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852072u);
            (*ctx).SetS32(6, -1);
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852088u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852100u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852112u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852124u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 1);
        // L8 and L9 are shared tails of the fill blocks. L8 zeroes register 6. L9 runs the
        // remaining calls with register 30 (slot 137) as the sub_00248C08 target.
        L8:
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        L9:
            (*ctx).SetU64(31, 1852148u);
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852164u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852176u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852188u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852200u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            // Always jumps to L11. Before leaving, it loads register 21 with the word at 328, the
            // address 112 of the second flag array; the L10 path does the same load at its end.
            if (1 != 0) { (*ctx).SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 328u)); goto L11; }
        // Used for register 19 values other than 0, 2, 4 and 6. All four slots go through the same
        // call sequence with the pair (0,0), all in the area at 160.
        L10:
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852224u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852240u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852252u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852264u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852276u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852296u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852312u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852324u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852336u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852348u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852368u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852384u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852396u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852408u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852420u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852440u);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_00248B20(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852456u);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248D10(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852468u);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248C08(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852480u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1852492u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 328u));
        // Sets up the per-slot loop. Register 19 walks the slots from 128, register 20 the mask
        // words from 80, and register 21 the second flag array from 112. The word at 320 is the
        // pass counter, and the word at 336 is the byte offset into the first flag array at 96;
        // both start at 0.
        L11:
            (*ctx).SetU64(19, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            (*ctx).SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 324u));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetU32(0));
        // Register 18 becomes 1 when every bit of this slot's mask is also set in the offset-16
        // word, because (word & mask) ^ mask leaves exactly the mask bits the word lacks. For
        // example mask 6 with word 7 gives 0, so register 18 = 1; mask 6 with word 4 gives 2, so
        // 0. A zero mask gives 1. Registers 30 and 16 start every pass at 0.
        L12:
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20)));
            (*ctx).SetU64(30, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ (*ctx).GetU64(4));
            (*ctx).SetU64(18, (ulong)((*ctx).GetU64(2) < 1ul ? 1 : 0));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(18) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (*ctx).GetS32(29) + 24);
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(3) + -1);
                    do
                    {
                        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
                        (*ctx).SetS32(2, (*ctx).GetS32(3) + -1);
                    }
                    while ((*ctx).GetU64(3) != (*ctx).GetU64(0));
                    (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                }
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 1ul);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                (*ctx).SetS32(4, 255);
                // Counts the trailing zero bits of the mask into register 5. While bit 0 is clear
                // the mask shifts right and the count rises, and register 4 (255, halved each
                // step) caps the loop at 8 steps. Mask 8 shifts to 4, 2 and 1 and stops with
                // register 5 = 3. Mask 1 skips the loop and gives 0, and a zero mask runs all 8
                // steps and gives 8.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) >> 1);
                    do
                    {
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                        (*ctx).SetU64(2, (*ctx).GetU64(3) ^ 1ul);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) >> 1);
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { break; }
                        (*ctx).SetS32(3, (*ctx).GetS32(3) >> 1);
                    }
                    while ((*ctx).GetU64(4) != (*ctx).GetU64(0));
                }
                (*ctx).SetS32(2, (int)((uint)(*ctx).GetS32(5) << 1));
                (*ctx).SetU64(30, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(2));
                (*ctx).SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                (*ctx).SetS32(7, 1);
                (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // The halfword read at offset 24 + 2 × count is kept in register 16; count 3, for
                // example, reads offset 30. Register 3 becomes 1 when the halfword is 1, 7, 8 or
                // 9. Registers 7, 8 and 2 only hold those constants for the compares.
                if ((*ctx).GetU64(16) != (*ctx).GetU64(7))
                {
                    (*ctx).SetS32(8, 7);
                    (*ctx).SetS32(2, 8);
                    if ((*ctx).GetU64(16) != (*ctx).GetU64(8))
                    {
                        bool isEight = (*ctx).GetU64(16) == (*ctx).GetU64(2);
                        (*ctx).SetS32(2, 9);
                        if (!isEight && (*ctx).GetU64(16) != (*ctx).GetU64(2)) { goto L13; }
                    }
                }
                (*ctx).SetS32(3, 1);
            // Register 30 is set to 1 when the halfword is 1, 7, 8, 9 or 22, and stays 0
            // otherwise. At L16 a nonzero register 30 lets the slot pass without code 22. When
            // register 18 is 0 this whole block is skipped, leaving registers 16 and 30 at 0.
            L13:
                if ((*ctx).GetU64(3) != (*ctx).GetU64(0)) { (*ctx).SetS32(30, 1); }
                else
                {
                    (*ctx).SetU64(3, (*ctx).GetU64(16) ^ 22ul);
                    (*ctx).SetS32(2, 1);
                    if ((*ctx).GetU64(3) != 0ul) { (*ctx).SetU64(2, (*ctx).GetU64(0)); }
                    // Register 2 stays 1 only when the halfword equals 22, so that the xor is
                    // zero. Otherwise it is cleared, and the jump goes straight to L14 with
                    // register 30 still 0 and the scratch object in register 4.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0)); goto L14; }
                    (*ctx).SetS32(30, 1);
                }
            }
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // sub_00248AD0 is called with the scratch object and the current slot. The two signed
        // bytes read after it from offsets 144 and 145 are checked against limits in the object
        // whose address is read 22880 bytes below 5308416, the same address whose word was passed
        // to sub_001C5470.
        L14:
            (*ctx).SetU64(31, 1852748u);
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            sub_00248AD0(ctx, ram);
            (*ctx).SetS32(9, 5308416);
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29) + 144u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 4294944416u));
            // Register 3 ends as 0 only when 0 < byte at 144 < (word at +16) - 1 and 0 < byte at
            // 145 < (word at +20) - 1. Every other case leaves it at 1. For example, with +16
            // holding 10, the byte at 144 must be 1 to 8.
            if ((*ctx).GetS64(3) > 0L)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 16u));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29) + 145u));
                    // A byte at 145 that is zero or negative sets register 3 to 1 and skips the
                    // second limit check.
                    if ((*ctx).GetS64(3) <= 0L)
                    {
                        (*ctx).SetS32(3, 1);
                        goto L15;
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20u));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
                    (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Register 3 was cleared just before this test, so a byte at 145 below the
                    // second limit leaves the slot marked in bounds.
                    if ((*ctx).GetU64(2) != 0ul) { goto L15; }
                }
            }
            (*ctx).SetS32(3, 1);
        // When this slot's word from the second flag array (register 21) is nonzero, the slot
        // fails with code 7 if register 18 is 1 or register 3 is 1. Otherwise, and whenever that
        // word is 0, checking continues at L16 with the byte offset in register 6.
        L15:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21)));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 336u));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                if ((*ctx).GetU64(18) != (*ctx).GetU64(0)) { (*ctx).SetS32(3, 7); }
                else
                {
                    bool inBounds = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, 7);
                    if (inBounds) { goto L16; }
                }
                (*ctx).SetS32(2, 4784128);
                // Failure raised inside the loop. After storing the code, the scratch object goes
                // to sub_00248BE0 with 2. The slots are then walked back from 137 in 3-byte steps,
                // each passed to sub_00248BE0 with 0, until register 16 equals register 23 (128),
                // so the calls cover 137, 134 and 131. L19 then passes the frame base with 2 and
                // returns 0.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 10276u, (*ctx).GetU32(3));
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, 2);
                (*ctx).SetU64(31, 1852868u);
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 332u));
                sub_00248BE0(ctx, ram);
                // Compares against the address 140 read from offset 332, not 128, so the walk-back
                // loop below runs.
                if ((*ctx).GetU64(23) == (*ctx).GetU64(16)) { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); goto L19; }
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
                do
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 1852892u);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00248BE0(ctx, ram);
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
                }
                while ((*ctx).GetU64(23) != (*ctx).GetU64(16));
                if (1 != 0) { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); goto L19; }
            }
        // Reads word n of the first flag array (flag bits 0, 3, 1 and 2) at frame offset 96 plus
        // the byte offset. If it is 0 the slot needs nothing more, and L20 moves to the next slot.
        L16:
            (*ctx).SetS32(2, (*ctx).GetS32(29) + (*ctx).GetS32(6));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 96u));
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) { goto L20; }
            (*ctx).SetU64(2, (*ctx).GetU64(22) & 4096ul);
            // A slot that reaches this point with a failed mask test (register 18 = 0) ends the
            // routine with code 6, using the same walk-back as the code 7 path.
            if ((*ctx).GetU64(18) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, 6);
                (*ctx).SetS32(7, 4784128);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 10276u, (*ctx).GetU32(2));
                (*ctx).SetU64(31, 1852960u);
                (*ctx).SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 332u));
                if ((*ctx).GetU64(23) == (*ctx).GetU64(16)) { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); goto L19; }
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
                do
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 1852988u);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00248BE0(ctx, ram);
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
                }
                while ((*ctx).GetU64(23) != (*ctx).GetU64(16));
                if (1 != 0) { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); goto L19; }
            }
            // With flag bit 12 set, a halfword of 2, 12, 13, 14 or 16 lets the slot pass to L20.
            // With bit 12 clear, or with any other halfword, the slot passes only if register 30
            // is 1 (halfword 1, 7, 8, 9 or 22). Otherwise the routine fails with code 22.
            bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 2);
            if (!flagClear)
            {
                (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if ((*ctx).GetU64(16) != (*ctx).GetU64(2))
                {
                    (*ctx).SetS32(2, 12);
                    bool tileMatch = (*ctx).GetU64(16) == (*ctx).GetU64(2);
                    (*ctx).SetS32(2, 13);
                    if (!tileMatch)
                    {
                        tileMatch = (*ctx).GetU64(16) == (*ctx).GetU64(2);
                        (*ctx).SetS32(2, 14);
                        if (!tileMatch)
                        {
                            tileMatch = (*ctx).GetU64(16) == (*ctx).GetU64(2);
                            (*ctx).SetS32(2, 16);
                            if (!tileMatch && (*ctx).GetU64(16) != (*ctx).GetU64(2)) { goto L17; }
                        }
                    }
                }
                (*ctx).SetS32(3, 1);
            L17:
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                if ((*ctx).GetU64(3) != (*ctx).GetU64(0)) { goto L20; }
            }
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(30) != (*ctx).GetU64(0)) { goto L20; }
            (*ctx).SetS32(2, 22);
            (*ctx).SetS32(8, 4784128);
            // Code 22 failure, following the same pattern as codes 7 and 6: it stores the code,
            // passes the scratch object to sub_00248BE0 with 2, and walks the slots back with 0
            // before falling into L18.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 10276u, (*ctx).GetU32(2));
            (*ctx).SetU64(31, 1853100u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 332u));
            if ((*ctx).GetU64(23) == (*ctx).GetU64(16)) { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); goto L19; }
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
            do
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1853132u);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_00248BE0(ctx, ram);
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
            }
            while ((*ctx).GetU64(23) != (*ctx).GetU64(16));
        // L18 loads the frame base for the shared failure exit. L19 passes it to sub_00248BE0 with
        // 2, and the routine returns 0 in register 2 through L23.
        L18:
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        L19:
            (*ctx).SetU64(31, 1853156u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            // Always jumps to L23 with register 2 = 0, skipping L20 and the success path.
            if (1 != 0) { (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); goto L23; }
        // End of a passing slot. The scratch object goes to sub_00248BE0 with 2. Registers 21 and
        // 20 and the byte offset at 336 each move by 4, register 19 moves to the next 3-byte slot,
        // and the counter at 320 rises by 1. Counter values 1 to 3 loop back to L12, so exactly
        // four slots are checked.
        L20:
            (*ctx).SetU64(31, 1853172u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(21, (*ctx).GetS32(21) + 4);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 336u));
            (*ctx).SetS32(19, (*ctx).GetS32(19) + 3);
            (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 320u));
            (*ctx).SetS32(20, (*ctx).GetS32(20) + 4);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 4);
            (*ctx).SetS32(9, (*ctx).GetS32(9) + 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 336u, (*ctx).GetU32(2));
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(9) < 4L ? 1 : 0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 320u, (*ctx).GetU32(9));
            if ((*ctx).GetU64(2) != 0ul) { goto L12; }
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 332u));
            // After all four slots pass, the same walk-back over slots 137, 134 and 131 runs. The
            // frame base then goes to sub_00248BE0 with 2 and register 2 is set to 1.
            if ((*ctx).GetU64(23) == (*ctx).GetU64(16)) { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); goto L22; }
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
            do
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1853244u);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_00248BE0(ctx, ram);
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -3);
            }
            while ((*ctx).GetU64(23) != (*ctx).GetU64(16));
        // L21 is also the target of a zero flag word at entry. That path skips the slots entirely
        // but still passes the frame base to sub_00248BE0 before returning 1.
        L21:
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        L22:
            (*ctx).SetU64(31, 1853268u);
            (*ctx).SetS32(5, 2);
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(2, 1);
        // Common epilogue. It reloads registers 16 to 23, 30 and 31 from the offsets written in
        // the prologue and gives back the 512 bytes, leaving register 2 untouched as the result.
        L23:
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 496u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 480u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 464u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 448u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 432u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 416u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 400u));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 384u));
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 368u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 352u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 512);
            // Control leaves through RuntimeDispatcher.OnReturn with the value of register 31 just
            // restored from offset 352.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
