/*
 * Pushes an object onto a counted pointer stack after looking up an entry through sub_00367D80,
 * and keeps 16-bit use counts balanced while doing it. sub_0036FFF8 takes the stack structure in
 * r4, keeps it in r18 throughout, and treats it as a count at +0 and a word array at +8 whose top
 * is element count−1. If the lookup result is zero, it pops the top and pushes a fixed object.
 * Otherwise it takes a node from a linked list, or builds one when the list is empty, attaches the
 * current object to it, and pushes the node. Each pop and push calls through the object's own
 * function table, and every path ends by lowering the count of the object kept in the frame's
 * first slot. sub_00370360 unpacks two fields of a structure and forwards them to sub_00369AA0.
 */
namespace Castaway.Generated {
    using System.Runtime.Intrinsics;
    using Castaway.Core;
    public static unsafe partial class RecompiledFunctions {
        public static void sub_0036FFF8(CpuContext* ctx, byte* ram) {
            // 3604472 is 0x36FFF8, the number in the method's name; when CheckEntry returns true,
            // the whole body, including the frame setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(3604472u, ctx, ram)) return;
            (*ctx).SetS32(6, unchecked((int)(4849664)));
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked(-112)));
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
            (*ctx).SetS32(2, ((*ctx).GetS32(6) + unchecked(-2520)));
            // Registers 16–18 are used as scratch below, and r18 holds the stack structure
            // pointer, so their saved copies at sp+64, +96 and +80, and r31 at sp+48, must stay
            // paired with the restores before OnReturn.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
            (*ctx).SetU64(8, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
            (*ctx).SetS32(3, ((*ctx).GetS32(3) + unchecked(1)));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
            (*ctx).SetU64(18, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
            (*ctx).SetS32(7, ((*ctx).GetS32(29) + unchecked(32)));
            // Raises the halfword at 0x4A0000 + 4294964776u; the constant is −2520 wrapped to
            // unsigned, so the address is 4849664 − 2520 = 4847144, and storing only 16 bits makes
            // 0xFFFF wrap to 0.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)((*ctx).GetU32(3)));
            // sp+0 becomes the current-object slot, and the shared tail lowers its count; on the
            // path that never replaces it, this balances the raise just above.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
            (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)<<0x2)));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 4u));
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(3)));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetU64(31, unchecked((ulong)(3604560L)));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
            // Arguments are fields +4 and +8 of the r5 structure, the stack's top element read at
            // base + count×4 − 4 (count 3, base 0x1000 reads 0x1008), and sp+32 as the slot the
            // result is read back from.
            sub_00367D80(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
            // A zero word in sp+32 selects the fixed-object path; anything else is treated as an
            // entry pointer.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                // The count is tested as a signed value, so zero or negative skips the pop but not
                // the push that follows.
                bool stackEmpty = (*ctx).GetS64(2) <= 0L;
                (*ctx).SetS32(17, unchecked((int)(5111808)));
                if (!stackEmpty) {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                    (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)<<0x2)));
                    (*ctx).SetS32(5, unchecked((int)(5111808)));
                    (*ctx).SetS32(6, ((*ctx).GetS32(17) + unchecked(-6424)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(3)));
                    (*ctx).SetS32(5, ((*ctx).GetS32(5) + unchecked(-6264)));
                    (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                    (*ctx).SetS32(7, ((int)(0) + unchecked(160)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
                    (*ctx).SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16u)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
                    (*ctx).SetU64(31, unchecked((ulong)(3605188L)));
                    (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
                    {
                        // The top object's word at +8 points to a table; the sign-extended
                        // halfword at +16 is added to the object pointer to form r4 (object 0x2000
                        // with −4 gives 0x1FFC), and the word at +20 is the call target.
                        uint t = (*ctx).GetU32(3);
                        RuntimeDispatcher.CallIndirect(t, ctx, ram);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(-1)));
                    // Only the count drops after the popped object's call; the array slot keeps
                    // its old pointer until a push overwrites it.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                (*ctx).SetS32(4, unchecked((int)(5439488)));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                (*ctx).SetS32(5, unchecked((int)(5111808)));
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4294945772u));
                (*ctx).SetS32(2, ((int)((*ctx).GetU32(3)<<0x2)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(6)));
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + unchecked(1)));
                // Stores the word read from 0x530000 − 21524 at base + old count×4, then stores
                // count + 1, so a count of 2 writes base+8 and becomes 3.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(8));
                (*ctx).SetS32(5, ((*ctx).GetS32(5) + unchecked(-6480)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(3));
                (*ctx).SetS32(6, ((*ctx).GetS32(17) + unchecked(-6424)));
                (*ctx).SetS32(7, ((int)(0) + unchecked(138)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
                (*ctx).SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                (*ctx).SetU64(31, unchecked((ulong)(3605272L)));
                (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
                {
                    // The pushed object is called through its table entries +8 and +12 with r7 =
                    // 138, where the pop used +16, +20 and 160.
                    uint t = (*ctx).GetU32(3);
                    RuntimeDispatcher.CallIndirect(t, ctx, ram);
                }
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            } else {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                (*ctx).SetS32(2, ((int)((*ctx).GetU32(3)>>0x19)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(-12)));
                (*ctx).SetU64(2, ((*ctx).GetU64(2) < 8ul ? 1UL : 0UL));
                // The top seven bits of the entry's first word minus 12 must be below 8 unsigned,
                // so only 12–19 pass; smaller values wrap to huge numbers. For 0x19000010, >>25
                // gives 12, 0 < 8 passes, and bit 4 is set.
                bool kindOutOfRange = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                // r5 was zeroed first, so an out-of-range kind always takes the flagClear path; in
                // range, r5 becomes bit 4 of the word.
                if (!kindOutOfRange) {
                    (*ctx).SetS32(2, ((*ctx).GetS32(3) >> 4));
                    (*ctx).SetU64(5, ((*ctx).GetU64(2) & 1ul));
                }
                bool flagClear = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, unchecked((int)(5111808)));
                if (!flagClear) {
                    (*ctx).SetU64(31, unchecked((ulong)(3604620L)));
                    (*ctx).SetU64(5, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                    // r4 still holds the found entry from sp+32, and r5 is sp itself, the address
                    // of the current-object slot.
                    sub_00367500(ctx, ram);
                    (*ctx).SetS32(7, unchecked((int)(4849664)));
                } else {
                    (*ctx).SetS32(4, ((*ctx).GetS32(29) + 16));
                    (*ctx).SetU64(31, unchecked((ulong)(3604640L)));
                    (*ctx).SetS32(5, ((*ctx).GetS32(5) + unchecked(-6648)));
                    // sp+16 is the output slot, and r5 is 0x4E0000 − 6648; the object returned
                    // there is read back next.
                    sub_003B5168(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(1)));
                    // Raising the new object's count before lowering the previous one keeps an
                    // object alive when both slots hold the same pointer.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3), (ushort)((*ctx).GetU32(2)));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(-1)));
                    (*ctx).SetU64(3, ((*ctx).GetU64(2) & 65535ul));
                    // The count is tested after masking to 16 bits, so a decrement from 0 to
                    // 0xFFFF does not count as zero.
                    bool previousReferenced = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    // The decremented count is written back before any release call, so
                    // sub_003AD7F8 sees the zero.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
                    if (!previousReferenced) {
                        (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                        (*ctx).SetS32(2, unchecked((int)(5439488)));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                        (*ctx).SetU64(31, unchecked((ulong)(3604700L)));
                        (*ctx).SetS32(6, ((*ctx).GetS32(6) + unchecked(9)));
                        // Release call: r4 is the word at 0x530000 − 26344, r5 is the object, and
                        // r6 is its halfword at +4 plus 9.
                        sub_003AD7F8(ctx, ram);
                    }
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                    // The object from sp+16 replaces the one just released in the current-object
                    // slot.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(5));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(-1)));
                    (*ctx).SetU64(3, ((*ctx).GetU64(2) & 65535ul));
                    // This lowers the count once more for the temporary at sp+16, which this code
                    // never reads again; if that reaches zero, the object is released even though
                    // sp+0 points to it.
                    bool currentReferenced = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
                    if (!currentReferenced) {
                        (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                        (*ctx).SetS32(2, unchecked((int)(5439488)));
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                        (*ctx).SetU64(31, unchecked((ulong)(3604748L)));
                        (*ctx).SetS32(6, ((*ctx).GetS32(6) + unchecked(9)));
                        sub_003AD7F8(ctx, ram);
                    }
                    (*ctx).SetS32(7, unchecked((int)(4849664)));
                }
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964800u));
                // A list head at 0x4A0000 − 2496; each node's word at +16 is its successor.
                bool poolEmpty = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, unchecked((int)(4849664)));
                // A nonzero head is reused; zero makes the else branch build a node through
                // sub_003AD6B8 and sub_003A4BC0.
                if (!poolEmpty) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                    (*ctx).SetU64(6, ((*ctx).GetU64(2) | 4ul));
                    // Unlinks the head by storing its +16 successor as the new head, then sets bit
                    // 2 (value 4) in its first word.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964800u, (*ctx).GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                    (*ctx).SetU64(2, ((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1UL : 0UL));
                    // The table at the word from 0x4A0000 − 8332 holds a limit at +0, a count at
                    // +4 and an array at +8; a node is appended only while count < limit.
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                        (*ctx).SetS32(3, ((int)((*ctx).GetU32(4)<<0x2)));
                        (*ctx).SetS32(4, ((*ctx).GetS32(4) + unchecked(1)));
                        (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16));
                        // Appending stores the node at array + count×4 and then the new count;
                        // with a limit of 4 and a count of 4, the else branch runs instead.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
                    } else {
                        (*ctx).SetS32(2, ((int)(0) + unchecked(-5)));
                        (*ctx).SetU64(2, ((*ctx).GetU64(6) & (*ctx).GetU64(2)));
                        // −5 is ~4, so a node left out of a full table has bit 2 cleared again.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                    }
                    (*ctx).SetS32(17, ((*ctx).GetS32(16) + 12));
                    (*ctx).SetU64(31, unchecked((ulong)(3604856L)));
                    (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    // r4 and r17 point at the node's +12 field; r2 holds the call's result.
                    sub_00364250(ctx, ram);
                    bool hasResult = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    if (!hasResult) {
                        (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                        (*ctx).SetU64(31, unchecked((ulong)(3604876L)));
                        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                        // Runs only when sub_00364250 returned zero, with the same +12 pointer and
                        // r5 = 0.
                        sub_003B3B98(ctx, ram);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    }
                } else {
                    (*ctx).SetS32(2, unchecked((int)(5439488)));
                    (*ctx).SetS32(5, ((int)(0) + unchecked(20)));
                    (*ctx).SetU64(31, unchecked((ulong)(3604900L)));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                    // r5 = 20 and r4 is the word at 0x530000 − 26344; the result in r2 goes
                    // straight to sub_003A4BC0, whose result becomes the node in r16.
                    sub_003AD6B8(ctx, ram);
                    (*ctx).SetU64(31, unchecked((ulong)(3604908L)));
                    (*ctx).SetU64(4, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                    sub_003A4BC0(ctx, ram);
                    (*ctx).SetU64(16, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                }
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(1)));
                // Raises the count of the object in sp+0 before the node's +12 field drops its
                // previous object.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3), (ushort)((*ctx).GetU32(2)));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(-1)));
                (*ctx).SetU64(3, ((*ctx).GetU64(2) & 65535ul));
                bool ownerReferenced = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
                // Releases the node's old +12 object only when its masked count reached zero.
                if (!ownerReferenced) {
                    (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                    (*ctx).SetS32(2, unchecked((int)(5439488)));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                    (*ctx).SetU64(31, unchecked((ulong)(3604972L)));
                    (*ctx).SetS32(6, ((*ctx).GetS32(6) + unchecked(9)));
                    sub_003AD7F8(ctx, ram);
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                // The node's +12 field now shares the current object, matching the raise above.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                bool stackEmpty = (*ctx).GetS64(2) <= 0L;
                (*ctx).SetS32(17, unchecked((int)(5111808)));
                // The pop repeats the fixed-object path's pop step for step, apart from the return
                // value placed in r31.
                if (!stackEmpty) {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                    (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)<<0x2)));
                    (*ctx).SetS32(5, unchecked((int)(5111808)));
                    (*ctx).SetS32(6, ((*ctx).GetS32(17) + unchecked(-6424)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(3)));
                    (*ctx).SetS32(5, ((*ctx).GetS32(5) + unchecked(-6264)));
                    (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                    (*ctx).SetS32(7, ((int)(0) + unchecked(160)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
                    (*ctx).SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16u)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u));
                    (*ctx).SetU64(31, unchecked((ulong)(3605044L)));
                    (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
                    {
                        uint t = (*ctx).GetU32(3);
                        RuntimeDispatcher.CallIndirect(t, ctx, ram);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(-1)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(2));
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                (*ctx).SetS32(5, unchecked((int)(5111808)));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                (*ctx).SetS32(5, ((*ctx).GetS32(5) + unchecked(-6480)));
                (*ctx).SetS32(2, ((int)((*ctx).GetU32(3)<<0x2)));
                (*ctx).SetS32(6, ((*ctx).GetS32(17) + unchecked(-6424)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(4)));
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + unchecked(1)));
                // The node, not the fixed object, is pushed at base + count×4, followed by count +
                // 1.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(16));
                (*ctx).SetS32(7, ((int)(0) + unchecked(138)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(3));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                (*ctx).SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
                (*ctx).SetU64(31, unchecked((ulong)(3605120L)));
                (*ctx).SetS32(4, ((*ctx).GetS32(16) + (*ctx).GetS32(4)));
                {
                    // The node is called through its own table entries +8 and +12, with r4
                    // adjusted by the halfword at +8.
                    uint t = (*ctx).GetU32(3);
                    RuntimeDispatcher.CallIndirect(t, ctx, ram);
                }
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            }
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + unchecked(-1)));
            (*ctx).SetU64(3, ((*ctx).GetU64(2) & 65535ul));
            // Both paths arrive here with r5 loaded from sp+0, so exactly one decrement is applied
            // to whatever object that slot holds.
            bool finalReferenced = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
            if (!finalReferenced) {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, unchecked((int)(5439488)));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, unchecked((ulong)(3605316L)));
                (*ctx).SetS32(6, ((*ctx).GetS32(6) + unchecked(9)));
                // Same release arguments as the earlier releases, with a different r31 value.
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked(112)));
            // The stack pointer is back where it was on entry, and OnReturn receives the r31 value
            // saved at sp+48.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        /// <summary>
        /// Reads words +8 and +4 of the structure in r5 into r6 and r5, then calls sub_00369AA0
        /// with r4 unchanged.
        /// </summary>
        public static void sub_00370360(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(3605344u, ctx, ram)) return;
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + unchecked(-16)));
            // r31 is saved because the call below overwrites it with 3605364.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
            (*ctx).SetU64(31, unchecked((ulong)(3605364L)));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
            sub_00369AA0(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + 16));
            // The frame is released before OnReturn receives the restored r31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
