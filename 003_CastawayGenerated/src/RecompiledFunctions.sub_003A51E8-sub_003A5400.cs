/*
 * Both methods run on guest CPU state: registers live in ctx and memory in ram, with register 29
 * as stack pointer, register 31 as return address and register 2 as result. sub_003A51E8 takes the
 * top pointer of a global count/array pair and hands it to sub_003A8700. It then reads one UTF-8
 * character through the argument object and passes the code point on to sub_0047CF88 and
 * sub_003B5168. sub_003A5400 walks the same array downward from its top for a given count, feeding
 * each element to sub_003A8AC8 and sub_003B37D8. On their main paths both then reuse the head of a
 * global linked list, or build a node when it is empty, store a counted reference at the node's
 * offset 12 and return the node. A counted reference keeps a 16-bit count at the object's address,
 * and a drop to zero hands the object to sub_003AD7F8.
 */
using Castaway.Core;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Takes a pointer in register 4 and returns a pointer in register 2. The result is either
        /// a prepared node or, on the fallback path, the word read from a fixed global. Registers
        /// 16, 17 and 31 are saved in an 80-byte frame.
        /// </summary>
        public static unsafe void sub_003A51E8(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports that it handled this entry address, the body is skipped
            // and neither the frame nor the registers are touched.
            if (RuntimeDispatcher.CheckEntry(0x003A51E8u, ctx, ram)) return;
            
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            (*ctx).SetS32(2, 5439488);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 31 must be saved because every call below first loads it with the address
            // just after that call site, which overwrites the caller's return address.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294941016u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -26280);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)((uint)(*ctx).GetU32(3)) << 2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            (*ctx).SetU64(31, 0x003A521Cu);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294967292u));
            // The loads above read the global at 5439488 - 26280 as a count at offset 0 and a word
            // array at offset 8, and take array[count - 1], the top element. For example, count 3
            // with the array at A reads A + 12 - 4 = A + 8.
            sub_003A8700(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, 1);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(2, (int)((uint)(*ctx).GetU32(2) >> 25));
            // The argument is kept when the top 7 bits of its first word equal 1; otherwise the
            // pointer at its offset 36 is followed and used instead. Example: a first word of
            // 0x02000000 shifts down to 1, so the argument is kept.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(3))) {
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36u));
            }
            {
                // A negative result from sub_003A8700 (copied to register 5) skips the lookup and
                // leads to the fallback return. The address of offset 12 is loaded into register 4
                // either way, because that load precedes the goto.
                var _b = (*ctx).GetS64(5) < 0L;
                (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
                if (_b) goto branch_likely_skip_L001;
            }
            (*ctx).SetU64(31, 0x003A5244u);
            // sub_003B4578 works on the object's offset-12 field; a zero result also leads to the
            // fallback.
            sub_003B4578(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // A non-zero pointer gets its first byte read sign-extended, so the decoder can tell
            // ASCII (non-negative) from a multi-byte lead (negative).
            if (!((*ctx).GetU64(4) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4)));
                goto L_001;
            }
        // Fallback exit: the word at 5439488 - 21764 becomes the return value, and all node
        // handling is skipped.
        branch_likely_skip_L001: ;
            (*ctx).SetS32(3, 5439488);
            {
                // Register 0 is the MIPS hard-wired zero, so this jump is always taken. The load
                // between the test and the goto still runs first, and that is how the result
                // reaches register 2.
                var _bv = (*ctx).GetS32(0) == 0;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294945772u));
                if (_bv) goto L_004;
            }
            // Decodes one UTF-8 sequence at the pointer in register 4 into a code point in
            // register 6. Only the lead byte's high bits choose the length, and each continuation
            // byte contributes its low 6 bits.
            L_001:;
            {
                // A non-negative first byte (0 to 127) is its own code point. Its unsigned reload
                // into register 6 runs before the jump, so the value is ready at L_002.
                var _b = (*ctx).GetS64(2) >= 0L;
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4)));
                if (_b) goto L_002;
            }
            (*ctx).SetU64(3, (*ctx).GetU64(6) & 224ul);
            (*ctx).SetS32(2, 192);
            // A lead byte of the form 110xxxxx gives two bytes: (b0 & 31) << 6 | (b1 & 63).
            // Example: C3 A9 gives 3 << 6 | 41 = 233. On a mismatch, the lead's top four bits are
            // kept for the next test.
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(2))) {
                (*ctx).SetU64(3, (*ctx).GetU64(6) & 240ul);
            } else {
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 1u));
                (*ctx).SetU64(2, (*ctx).GetU64(6) & 31ul);
                (*ctx).SetS32(6, (int)((uint)(*ctx).GetU32(2)) << 6);
                (*ctx).SetU64(3, (*ctx).GetU64(3) & 63ul);
                {
                    // The finished two-byte value goes straight to the shared tail; the OR runs
                    // before the always-taken jump.
                    var _bv = (*ctx).GetS32(0) == 0;
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(3));
                    if (_bv) goto L_000;
                }
            }
            (*ctx).SetS32(2, 224);
            // A lead of the form 1110xxxx gives three bytes: (b0 & 15) << 12 | (b1 & 63) << 6 |
            // (b2 & 63), so E2 82 AC gives 8192 + 128 + 44 = 8364. Any other negative lead is
            // decoded as four bytes: (b0 & 7) << 18 | (b1 & 63) << 12 | (b2 & 63) << 6 | (b3 &
            // 63).
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(2))) {
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 1u));
            } else {
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 1u));
                (*ctx).SetU64(2, (*ctx).GetU64(6) & 15ul);
                (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 2u));
                (*ctx).SetS32(6, (int)((uint)(*ctx).GetU32(2)) << 12);
                (*ctx).SetU64(3, (*ctx).GetU64(3) & 63ul);
                (*ctx).SetS32(3, (int)((uint)(*ctx).GetU32(3)) << 6);
                (*ctx).SetU64(2, (*ctx).GetU64(5) & 63ul);
                (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(3));
                {
                    var _bv = (*ctx).GetS32(0) == 0;
                    (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(2));
                    if (_bv) goto L_000;
                }
            }
            (*ctx).SetU64(2, (*ctx).GetU64(6) & 7ul);
            (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 2u));
            (*ctx).SetS32(6, (int)((uint)(*ctx).GetU32(2)) << 18);
            (*ctx).SetU64(3, (*ctx).GetU64(3) & 63ul);
            (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + 3u));
            (*ctx).SetS32(3, (int)((uint)(*ctx).GetU32(3)) << 12);
            (*ctx).SetU64(2, (*ctx).GetU64(5) & 63ul);
            (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(3));
            (*ctx).SetS32(2, (int)((uint)(*ctx).GetU32(2)) << 6);
            (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(2));
            (*ctx).SetU64(4, (*ctx).GetU64(4) & 63ul);
            (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(4));
        L_000:;
        // Every decode path meets here with the code point in register 6.
        L_002:;
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x003A52FCu);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -3840);
            // sub_0047CF88 gets the frame base, the fixed address 5177344 - 3840 and the code
            // point. The frame base is then handed to sub_003B5168 as register 5, with frame
            // offset 16 as register 4.
            sub_0047CF88(ctx, ram);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
            (*ctx).SetU64(31, 0x003A5308u);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // The word left at frame offset 16 is used as a counted reference after the node is
            // set up, and its count is dropped at the end.
            sub_003B5168(ctx, ram);
            (*ctx).SetS32(7, 4849664);
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4294964800u));
            (*ctx).SetS32(3, 4849664);
            // The global at 4849664 - 2496 heads a list linked through each node's offset 16. A
            // non-zero head is unlinked and reused; a zero head means a new node is built further
            // down.
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul);
                // The head advances to the node's link, which removes the node from the list.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4294964800u, (*ctx).GetU32(4));
                // Sets bit 2 (value 4) in the node's first word.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                // The word at 4849664 - 8332 points to a record holding a capacity at offset 0, a
                // count at offset 4 and a word array at offset 8. While count < capacity, the node
                // goes to array[count] and count grows by one. Example: count 2 stores at array +
                // 8 and writes 3.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                } else {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                    {
                        var _bv = (*ctx).GetS32(0) == 0;
                        // When the array is full, the node is not recorded and bit 2 is cleared
                        // again, since (flags | 4) & -5 equals flags & ~4.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                        if (_bv) goto L_003;
                    }
                }
                (*ctx).SetS32(3, (int)((uint)(*ctx).GetU32(4)) << 2);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
            // Both branches continue with the node's offset-12 field, which is where the counted
            // reference ends up.
            L_003:;
                (*ctx).SetS32(17, (*ctx).GetS32(16) + 12);
                (*ctx).SetU64(31, 0x003A5374u);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // A non-zero result from sub_00364250 skips sub_003B3B98; a zero result first
                // calls it with the field address and 0. Either way, L_005 is reached with
                // register 5 pointing at frame offset 16.
                sub_00364250(ctx, ram);
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                    goto L_005;
                }
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003A5388u);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_003B3B98(ctx, ram);
                {
                    var _bv = (*ctx).GetS32(0) == 0;
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
                    if (_bv) goto L_005;
                }
            }
            (*ctx).SetS32(2, 5439488);
            (*ctx).SetS32(5, 20);
            (*ctx).SetU64(31, 0x003A53A0u);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            // Empty list: sub_003AD6B8 gets the word at 5439488 - 26344 and 20, and its result is
            // passed through sub_003A4BC0, whose result becomes the node.
            sub_003AD6B8(ctx, ram);
            (*ctx).SetU64(31, 0x003A53A8u);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003A4BC0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 16);
        L_005:;
            (*ctx).SetU64(31, 0x003A53B8u);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
            // sub_00364340 receives the node's offset-12 address and frame slot 16; the reference
            // held in that slot is dropped right after.
            sub_00364340(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
            // Decrements the 16-bit count at the object's address, and the masked copy in register
            // 3 decides the release. Example: count 1 stores 0 and releases; count 0 wraps to
            // 65535 and does not.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
            } else {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, 0x003A53E4u);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                // On reaching zero, the release gets the word at 5439488 - 26344, the object
                // pointer, and the halfword at its offset 4 plus 9.
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Both exits meet here with the return value already in register 2; the saved registers
        // are restored before the frame is freed.
        L_004:;
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            // Control goes back through the dispatcher to the restored return address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }

        /// <summary>
        /// Takes a pointer in register 4 and a count n in register 5, and returns a node in
        /// register 2. Frame slot 0 holds a counted reference to the fixed object at 4849664 - 2520
        /// for the whole call, and slot 16 holds another one during each loop pass.
        /// </summary>
        public static unsafe void sub_003A5400(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x003A5400u, ctx, ram)) return;
            
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
            // The 192-byte frame saves registers 16 to 23, 30 and 31, because the loop keeps its
            // state in them across calls.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
            (*ctx).SetS32(17, 4849664);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 4294964776u));
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(21));
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            (*ctx).SetS32(21, (*ctx).GetS32(17) + -2520);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(30));
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
            (*ctx).SetS32(30, 4849664);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(22));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(23));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(21));
            (*ctx).SetU64(31, 0x003A5458u);
            // Raising the object's count pairs with storing its address in slot 0, so the slot
            // owns one reference until the final drop.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(17) + 4294964776u, (ushort)((*ctx).GetU32(2)));
            // The caller's first argument is still in register 4, so sub_003A8AC8 receives it
            // together with the address of slot 0.
            sub_003A8AC8(ctx, ram);
            // When n is zero or negative, the loop is skipped and register 16 is loaded with the
            // list head.
            if (!((*ctx).GetS64(18) > 0L)) {
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964800u));
                goto L_005;
            }
            (*ctx).SetS32(20, 5439488);
            (*ctx).SetU64(19, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(22, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetS32(23, (*ctx).GetS32(20) + -26280);
            (*ctx).SetS32(17, (*ctx).GetS32(29) + 16);
            (*ctx).SetS32(21, 5439488);
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(19) + 4294964776u));
            // Pass i (register 16, starting at 0) reads array[count - 1 - i] from the same
            // count/array global as sub_003A51E8, walking down from the top. Example: count 5 and
            // n 2 read index 4, then index 3.
            do {
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 4294941016u));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 8u));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(16));
                // Each pass stores the fixed object in slot 16 and raises its count. Register 3 is
                // reloaded from memory at the end of each pass rather than carried across the
                // calls.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 4294964776u, (ushort)((*ctx).GetU32(3)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(22));
                (*ctx).SetS32(2, (int)((uint)(*ctx).GetU32(2)) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                (*ctx).SetU64(31, 0x003A54ACu);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294967292u));
                sub_003A8AC8(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003A54B8u);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // sub_003A8AC8 has received the element and slot 16; sub_003B37D8 now receives the
                // addresses of slots 0 and 16.
                sub_003B37D8(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
                // Drops the reference now in slot 16, releasing at zero the same way as in
                // sub_003A51E8.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
                if (!((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
                } else {
                    (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 4294940952u));
                    (*ctx).SetU64(31, 0x003A54E0u);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(19) + 4294964776u));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(18) ? 1 : 0));
            } while (!((*ctx).GetU64(2) == (*ctx).GetU64(0)));
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964800u));
        // From here the node handling repeats sub_003A51E8, with register 30 keeping the list
        // head's base.
        L_005:;
            (*ctx).SetS32(3, 4849664);
            if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294958964u));
                (*ctx).SetU64(6, (*ctx).GetU64(2) | 4ul);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(30) + 4294964800u, (*ctx).GetU32(4));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(6));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                // Same capacity check as before: append the node to the tracked array, or clear
                // bit 2 when the array is full.
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u));
                } else {
                    (*ctx).SetS32(2, -5);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                    {
                        var _bv = (*ctx).GetS32(0) == 0;
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                        if (_bv) goto L_006;
                    }
                }
                (*ctx).SetS32(3, (int)((uint)(*ctx).GetU32(4)) << 2);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(16));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4u, (*ctx).GetU32(4));
            // Every path into L_007 loads slot 0's reference into register 3.
            L_006:;
                (*ctx).SetS32(17, (*ctx).GetS32(16) + 12);
                (*ctx).SetU64(31, 0x003A5558u);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_00364250(ctx, ram);
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    goto L_007;
                }
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x003A556Cu);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_003B3B98(ctx, ram);
                {
                    var _bv = (*ctx).GetS32(0) == 0;
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    if (_bv) goto L_007;
                }
            }
            (*ctx).SetS32(2, 5439488);
            (*ctx).SetS32(5, 20);
            (*ctx).SetU64(31, 0x003A5584u);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
            sub_003AD6B8(ctx, ram);
            (*ctx).SetU64(31, 0x003A558Cu);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003A4BC0(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // Stores slot 0's reference into the node's offset-12 field by hand: the new object's
        // count is raised first, then the old field value's count is dropped. This order keeps a
        // shared object alive when the field already points at it.
        L_007:;
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3), (ushort)((*ctx).GetU32(2)));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
            } else {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, 0x003A55CCu);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            // The raise at L_007 covers the node field as the new holder.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(2));
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535ul);
            // Dropping slot 0's own reference leaves one added reference on the object overall,
            // and the node field holds it.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5), (ushort)((*ctx).GetU32(2)));
            if (!((*ctx).GetU64(3) == (*ctx).GetU64(0))) {
            } else {
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4u));
                (*ctx).SetS32(2, 5439488);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                (*ctx).SetU64(31, 0x003A5600u);
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
            // With the registers restored and the frame freed, control returns to the address in
            // register 31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }

    }
}
