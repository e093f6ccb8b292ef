/*
 * Sets up a guest object whose address arrives in register 4. It clears the object's fields and
 * fills five 16-byte records at offsets 40 to 119 from 8-byte values staged on the stack. It
 * copies nine shared global words into offsets 4 to 36, creating any global that is still zero
 * through sub_003C03B0 and a routine specific to that global. It then sets word 0 to 1 and makes a
 * long run of calls that pass those fields, record addresses and fixed values; each call is
 * guarded by rereading word 0 and is skipped whenever that word reads zero. A 15-entry table loop
 * repeats two of those calls per entry, and three final calls run before the object address is
 * returned in register 2, with registers 16 to 20 and 31 held in a 144-byte stack frame
 * throughout.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 carries the object address in, and register 2 carries the same address out.
        /// Register 29 is the stack pointer. Register 0 always reads zero, so every assignment of
        /// the form "x + register 0" is a plain copy. Guest addresses are 32-bit, and every guest
        /// memory access goes through Ps2Memory.
        /// </summary>
        public static unsafe void sub_002F6308(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports true for 3105544, the method returns before the frame is
            // set up, so no register or guest memory is touched here.
            if (RuntimeDispatcher.CheckEntry(3105544, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
            (*ctx).SetS32(5, 4849664);
            // Register 16's old vector must be saved at sp+128 before register 16 is overwritten
            // with the incoming register 4 just below. Reversing these two steps would lose the
            // caller's register 16.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(16));
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Registers 17 to 20 are each saved before they get a new value. For example, register
            // 17 becomes sp+16 only after its save at sp+112.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(18));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 25472);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294944480u));
            (*ctx).SetS32(3, 4849664);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(19));
            (*ctx).SetS32(5, 5046272);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(20));
            (*ctx).SetS32(17, (*ctx).GetS32(29) + 16);
            // Register 31 is saved because every call below loads it with a new value; it is
            // reloaded from sp+48 just before the exit.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetU64(31));
            // Register 2 holds 5046272 + 25472 = 5071744 here, and that value is kept at object
            // offset 132.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132, (*ctx).GetU32(2));
            (*ctx).SetS32(2, 3145728);
            // Register 4 was read from 4849664 + 4294944480. The 32-bit unsigned sum wraps, giving
            // 4849664 − 22816 = 4826848. Register 4 can be reused because the argument already
            // lives in register 16.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 140, (*ctx).GetU32(4));
            // Clears fixed fields from register 0. Offsets 28, 32 and 36 are not cleared here
            // because they are filled from the shared globals below.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -18976);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(0));
            // Only the lower word of each 8-byte half of the record slots at 40 to 119 is cleared.
            // The record copies below then overwrite all 16 bytes of each slot.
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
            // Offset 128 is later passed by address to sub_00280418, and offset 136 later receives
            // the result of sub_00279B18.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 128, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 136, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 144, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 148, (*ctx).GetU32(0));
            (*ctx).SetS32(7, (*ctx).GetS32(5) + 24112);
            // The left/right pair at +7 and +0 reads the 8 bytes at 5046272 + 24112 = 5070384 into
            // register 2 with no alignment requirement. The store pair writes them to sp+16 to
            // sp+23, the buffer that register 17 points at.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(7) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16);
            // Writes a 16-bit zero at 4849664 + 4294942156, which wraps to 4849664 − 25140 =
            // 4824524.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 4294942156u, (ushort)((*ctx).GetU32(0)));
            // The object address at sp+8, the word at sp and register 18 at sp+12 make up the
            // 16-byte stack record. That record is copied into the object after the branch.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            // With a nonzero object address, sub_00463750 is called with register 4 = sp, register
            // 5 = sp+16 and register 6 = 8. With a zero address, the word at sp is simply set to
            // zero. Both paths then store register 18 at sp+12.
            if ((*ctx).GetU64(16) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3105756L);
                (*ctx).SetS32(6, 8);
                // Register 31 was just loaded with the value this call returns through. Every call
                // in this method follows that pattern, each with its own value.
                sub_00463750(ctx, ram);
                // Register 18 is 3145728 − 18976 = 3126752 for this first record. Each of the next
                // four records uses a value 120 larger: 3126872, 3126992, 3127112 and 3127232.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            else
            {
                // With a zero object address, the word at sp is still written so that the record
                // copied below has a defined first word.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, 3145728);
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -18856);
            // Copies the stack record sp to sp+15 into object offsets 40 to 55 as two unaligned
            // 8-byte moves through registers 8 and 4. The next record is staged over the same
            // stack bytes, so this copy must happen first.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(16) + 47);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(16) + 40);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 55);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 48);
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 32);
            (*ctx).SetS32(6, (*ctx).GetS32(3) + 24120);
            // The second record's source bytes come from 5046272 + 24120 and are staged at sp+32
            // instead of sp+16. Register 5 was set to sp+32 before the branch and is not
            // reassigned inside it, so the call below receives that buffer.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(6) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 39);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 32);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            if ((*ctx).GetU64(16) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3105860L);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, 3145728);
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -18736);
            // The second stack record goes to object offsets 56 to 71; later code passes object+56
            // to sub_0027B660.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(16) + 63);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(16) + 56);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(16) + 71);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(16) + 64);
            (*ctx).SetS32(2, (*ctx).GetS32(3) + 24128);
            // The third record's source is 5046272 + 24128, staged at sp+16 again and passed
            // through register 17 inside the branch.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(2) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            if ((*ctx).GetU64(16) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3105964L);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, 3145728);
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -18616);
            // The third record goes to object offsets 72 to 87; later code passes object+72 to
            // sub_0027BA38.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 79);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 72);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(16) + 87);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(16) + 80);
            (*ctx).SetS32(5, (*ctx).GetS32(3) + 24136);
            // The fourth record's source is 5046272 + 24136, staged at sp+16.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(5) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            if ((*ctx).GetU64(16) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3106068L);
                (*ctx).SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(2, 3145728);
            // The fourth record goes to object offsets 88 to 103. Its words at 88 and 96 are
            // tested later to decide whether sub_002806D8 runs.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(16) + 95);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(16) + 88);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(16) + 103);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(16) + 96);
            (*ctx).SetS32(18, (*ctx).GetS32(2) + -18496);
            (*ctx).SetS32(8, (*ctx).GetS32(3) + 18344);
            // The fifth record's source is 5046272 + 18344, outside the 24112 to 24136 run used by
            // the first four records.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(8) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(16));
            if ((*ctx).GetU64(16) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 3106172L);
                (*ctx).SetS32(6, 8);
                // Registers 5 and 4 are set in the opposite order here, which changes nothing
                // because neither value depends on the other.
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(18));
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(17, 4784128);
            // The fifth record goes to object offsets 104 to 119. Just before this, register 17
            // stopped pointing at the stack buffer and became 4784128, the base of the global
            // words tested below, and register 19 took 5046272 for later.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(16) + 111);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(16) + 104);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 119);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 112);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 24144);
            // Object offset 124 gets 5046272 + 24144 = 5070416. That word is passed as register 7
            // to most later calls, and the same sum becomes register 4 for sub_00279B18.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 124, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10544));
            // The global at 4784128 + 10544 is kept if it is nonzero. If it is zero, a replacement
            // is created by two chained calls and stored back. Either way register 3 is reread
            // from the global, so the object receives whatever the global finally holds.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(17, 4784128);
            }
            else
            {
                (*ctx).SetU64(31, 3106260L);
                (*ctx).SetS32(4, 16);
                // sub_003C03B0 gets 16 in register 4. Its register 2 result becomes register 4 for
                // sub_0027B220, whose register 2 result is what gets stored.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106268L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0027B220(ctx, ram);
                // Storing before rereading makes the global and the object field hold the same
                // word.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10544, (*ctx).GetU32(2));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10544));
                (*ctx).SetS32(17, 4784128);
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10548));
            // Object offset 4 receives the global at 10544, while register 2 already holds the
            // global at 10548 for the next test.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(3));
            // The next globals use the same test, create, store and reread shape. A nonzero global
            // skips both calls, so a later run of this method reuses the value already stored.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106300L);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106308L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The global at 10548 is created through sub_003C03B0(16) followed by
                // sub_0027B500.
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10548, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10548));
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10552));
            // Object offset 8 receives the global at 10548, and the test moves on to the global at
            // 10552.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106340L);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106348L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The global at 10552 is created through sub_0027B8D8.
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10552, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10552));
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12096));
            // Object offset 12 receives the global at 10552. The next global is at 12096, outside
            // the 105xx run.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106380L);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106388L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The global at 12096 is created through sub_00280568.
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12096, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12096));
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10560));
            // Object offset 16 receives the global at 12096; the next global tested is at 10560.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106420L);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106428L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The global at 10560 is created through sub_0027C2A8.
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10560, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10560));
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12100));
            // Object offset 20 receives the global at 10560; the next global tested is at 12100.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106460L);
                (*ctx).SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106468L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The global at 12100 is created through sub_00280950.
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12100, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12100));
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10520));
            // Object offset 24 receives the global at 12100; the next global tested is at 10520.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106500L);
                (*ctx).SetS32(4, 20);
                // This creation passes 20 in register 4 instead of 16, followed by sub_0027A020.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106508L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10520, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10520));
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10524));
            // Object offset 28 receives the global at 10520. This is the word that later gates the
            // sub_0027A1D0 calls.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106540L);
                (*ctx).SetS32(4, 32);
                // This creation passes 32 in register 4, followed by sub_00272B68.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106548L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10524, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10524));
            (*ctx).SetS32(17, 4784128);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10540));
            // Object offset 32 receives the global at 10524; the next global tested is at 10540.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32, (*ctx).GetU32(3));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 3106580L);
                (*ctx).SetS32(4, 140);
                // This creation passes 140 in register 4, the largest value passed to sub_003C03B0
                // here, followed by sub_00273678.
                sub_003C03B0(ctx, ram);
                (*ctx).SetU64(31, 3106588L);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 10540, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 10540));
            (*ctx).SetS32(6, (*ctx).GetS32(16) + 40);
            (*ctx).SetS32(2, 1);
            (*ctx).SetS32(5, 5046272);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 24160);
            // Object offset 36 receives the global at 10540. This word later gates the
            // sub_0027ADE8 calls.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36, (*ctx).GetU32(3));
            (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3106632L);
            // Word 0 was cleared earlier and is set to 1 just before the first call. Each later
            // guarded call rereads word 0 and is skipped whenever it reads zero.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
            // Called with the object offset 4 word, 5046272 + 24160, and the first record's
            // address (object+40). Register 18 keeps that address for the later calls of this same
            // routine.
            sub_0027B380(ctx, ram);
            (*ctx).SetS32(3, 5046272);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(3) + 24176);
            // Each guarded step rereads word 0 and picks its register 5 value as 5046272 plus an
            // offset. Register 2 is reset to 5046272 each time because it also carries word 0 and
            // call results.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                (*ctx).SetU64(31, 3106660L);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                sub_0027B380(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18408);
            // sub_0027B660 is called with the object offset 8 word and the second record
            // (object+56), using register 5 offsets 18408, 18440, 18456 and 18464 in turn.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetU64(31, 3106688L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18440);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetU64(31, 3106716L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18456);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetU64(31, 3106744L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18464);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetU64(31, 3106772L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 56);
                sub_0027B660(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18480);
            // Calls go back to sub_0027B380 with the offset 4 word and the first record from
            // register 18, using offsets 18480, 18512, 18496, 18528 and 18544 in that order.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                (*ctx).SetU64(31, 3106800L);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                sub_0027B380(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18512);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                (*ctx).SetU64(31, 3106828L);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                sub_0027B380(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18496);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                (*ctx).SetU64(31, 3106856L);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                sub_0027B380(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18528);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                (*ctx).SetU64(31, 3106884L);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                sub_0027B380(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18544);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                (*ctx).SetU64(31, 3106912L);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                sub_0027B380(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18560);
            // sub_0027BA38 is called with the object offset 12 word and the third record
            // (object+72), using offsets 18560, 18576, 24200 and 18592.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
                (*ctx).SetU64(31, 3106940L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 72);
                sub_0027BA38(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18576);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
                (*ctx).SetU64(31, 3106968L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 72);
                sub_0027BA38(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 24200);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
                (*ctx).SetU64(31, 3106996L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 72);
                sub_0027BA38(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18592);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
                (*ctx).SetU64(31, 3107024L);
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 72);
                sub_0027BA38(ctx, ram);
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18608);
            // This step needs both word 0 and the object offset 28 word to be nonzero. Register 6
            // gets a 32-bit constant built from an upper half ORed with a 16-bit lower part,
            // register 7 gets the offset 124 word, and register 8 gets zero.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
                (*ctx).SetS32(2, 5046272);
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(6, -1710751744);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 13214);
                    (*ctx).SetU64(31, 3107072L);
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // If the inner test fails, register 3 still holds the nonzero word 0 read at
                    // the outer test, so the next guard sees the same result without a reread.
                    sub_0027A1D0(ctx, ram);
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
            }
            else
            {
                (*ctx).SetS32(2, 5046272);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18624);
            // Five steps call sub_0027ADE8 when word 0 and the offset 36 word are both nonzero.
            // Register 5 offsets are 18624, 18640, 18656, 18672 and 18688, each paired with its
            // own constant in register 6, with the offset 124 word in register 7.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                (*ctx).SetS32(2, 5046272);
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(6, 1276903424);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    (*ctx).SetU64(31, 3107116L);
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 4611);
                    sub_0027ADE8(ctx, ram);
                }
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18640);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                (*ctx).SetS32(2, 5046272);
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(6, -1443233792);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    (*ctx).SetU64(31, 3107160L);
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 22524);
                    sub_0027ADE8(ctx, ram);
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
            }
            else
            {
                (*ctx).SetS32(2, 5046272);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18656);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                (*ctx).SetS32(2, 5046272);
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(6, 6553600);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    (*ctx).SetU64(31, 3107204L);
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 44053);
                    sub_0027ADE8(ctx, ram);
                }
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18672);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                (*ctx).SetS32(2, 5046272);
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(6, 927662080);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    (*ctx).SetU64(31, 3107248L);
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 56554);
                    sub_0027ADE8(ctx, ram);
                    (*ctx).SetS32(2, 5046272);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
            }
            else
            {
                (*ctx).SetS32(2, 5046272);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 18688);
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                (*ctx).SetS32(2, 5046272);
                if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(6, 716111872);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    (*ctx).SetU64(31, 3107292L);
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 62296);
                    sub_0027ADE8(ctx, ram);
                }
            }
            (*ctx).SetS32(2, 5046272);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(5, (*ctx).GetS32(2) + 24216);
            // This last sub_0027ADE8 step uses offset 24216. The test on the fourth record below
            // is nested inside this word 0 check, so it is skipped when word 0 reads zero here.
            if ((*ctx).GetU64(3) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
                else
                {
                    (*ctx).SetS32(6, 939786240);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    (*ctx).SetU64(31, 3107336L);
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | 8607);
                    sub_0027ADE8(ctx, ram);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
                // Word 0 is reread after the optional call, and register 3 becomes the fourth
                // record's address (object+88).
                bool enabled = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(3, (*ctx).GetS32(16) + 88);
                if (enabled)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                    // Register 4 starts at 0. It becomes 1 if the word at object+96, or failing
                    // that the word at object+88, is nonzero. For example, 96 reading zero and 88
                    // reading 5 gives register 4 = 1 through the inner test.
                    bool hasSecond = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    if (hasSecond)
                    {
                        (*ctx).SetS32(4, 1);
                    }
                    else
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(4, 1);
                        }
                    }
                    // Register 5 is set to 75 either way, but it is used only when register 4 is
                    // 1.
                    bool hasAny = (*ctx).GetU64(4) != (*ctx).GetU64(0);
                    (*ctx).SetS32(5, 75);
                    if (hasAny)
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
                        (*ctx).SetU64(31, 3107400L);
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                        // sub_002806D8 is called with the object offset 16 word, 75, the fourth
                        // record's address and the offset 124 word.
                        sub_002806D8(ctx, ram);
                    }
                }
            }
            (*ctx).SetS32(4, (*ctx).GetS32(19) + 24144);
            (*ctx).SetU64(31, 3107412L);
            (*ctx).SetS32(20, (*ctx).GetS32(16) + 128);
            // Runs unconditionally with register 4 = 5046272 + 24144 = 5070416. Register 20 was
            // set to object+128 just before, to carry that address to sub_00280418 at the end.
            sub_00279B18(ctx, ram);
            (*ctx).SetS32(3, 5046272);
            // The register 2 result is kept at object offset 136.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 136, (*ctx).GetU32(2));
            (*ctx).SetS32(17, (*ctx).GetS32(3) + 23752);
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 360);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // Walks 24-byte entries from 5046272 + 23752 = 5070024 up to, but not including,
            // 5070024 + 360 = 5070384, which is 15 entries. The condition is tested after the
            // body, so the body always runs at least once.
            while (true)
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
                // Entry words 0 and 8 are loaded into registers 6 and 5 before the guard, ready as
                // arguments.
                bool active = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                if (active)
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
                    // sub_0027A1D0 runs only if word 0 and the object offset 28 word are both
                    // nonzero. Its arguments are this entry's two words, the offset 124 word and a
                    // zero register 8.
                    if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                        (*ctx).SetU64(31, 3107468L);
                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_0027A1D0(ctx, ram);
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    }
                }
                else
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
                // Register 2 holds either the word 0 value from the start of the pass or a fresh
                // read after the call. Entry word 12 goes to sub_0027B380 with the first record
                // only when register 2 is nonzero.
                bool stillActive = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12));
                if (stillActive)
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                    (*ctx).SetU64(31, 3107492L);
                    (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    // Same routine and first record as the earlier sub_0027B380 steps, but
                    // register 5 comes from the table entry instead of a fixed offset.
                    sub_0027B380(ctx, ram);
                }
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 24);
                (*ctx).SetU64(2, (*ctx).GetS64(17) < (*ctx).GetS64(19) ? 1UL : 0UL);
                // Register 2 is 1 while the advanced pointer is still below the end (signed
                // compare). After the 15th entry, register 17 = 5070384 equals the end, so the
                // loop stops.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(5, 48);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 19760);
            (*ctx).SetU64(31, 3107528L);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 496));
            // sub_00277070 is called with the word at 5308416 + 19760 + 496 = 5328672 and 48.
            sub_00277070(ctx, ram);
            (*ctx).SetU64(31, 3107536L);
            // sub_002800F0 gets no freshly set arguments here. Its register 2 result becomes
            // register 4 for the next call.
            sub_002800F0(ctx, ram);
            (*ctx).SetS32(6, 5046272);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3107556L);
            (*ctx).SetS32(6, (*ctx).GetS32(6) + 24232);
            // sub_00280418 gets that result, object+128 from register 20 and 5046272 + 24232 =
            // 5070504. Afterwards register 2 is set to the object address as the value the caller
            // receives.
            sub_00280418(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
            // By this point registers 16 to 20 and 31 have been reloaded from the frame, and the
            // stack pointer has moved back by 144 to match the entry. Control leaves through the
            // dispatcher using the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
