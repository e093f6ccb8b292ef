/*
 * Two routines work on an object whose address arrives in register 4 and share its field layout.
 * Offset 132 holds a table address, and offsets 164, 340 and 324 hold object addresses that are
 * dispatched through the table of the object they point to, with $5 = 3. sub_002C9488 stores a
 * constant at offset 132, dispatches and clears those fields, and runs a fixed series of calls on
 * the object's other fields. It then stores a second constant at offset 132 and, when bit 0 of its
 * second argument is set, passes the object to sub_003C0480. sub_002C9670 tests its arguments
 * against a chain of constant addresses through sub_0047C808 and runs the handler of the first
 * zero result. Both follow MIPS register use: arguments in 4 to 8, result in 2, return address in
 * 31, stack pointer in 29, and register 0 reading as zero, so adding it is a plain copy.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Address: 0x002C9488</summary>
        public static unsafe void sub_002C9488(CpuContext* ctx, byte* ram) {
            // A true CheckEntry returns before the stack pointer moves or any register is saved,
            // so nothing has to be undone. Otherwise a 48-byte frame holds ra at sp+0 (8 bytes),
            // $17 at sp+16 and $16 at sp+32 (16 bytes each), and the epilogue reads them back from
            // the same offsets.
            if (RuntimeDispatcher.CheckEntry(2921608u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 14528);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // From here $16 keeps the object address and $17 keeps the second argument for the
            // whole method, because the calls below may overwrite $4 and $5. Both are callee-saved
            // registers, which is why they were spilled first.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            // The first constant reaches offset 132 before any field is touched, so every call
            // below sees the object with this value there. The second constant replaces it only
            // after all of those calls.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164));
            // When offset 164 is zero on entry, the whole block is skipped, including the clear at
            // its end, so the field keeps its zero.
            bool cond_2922072 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!cond_2922072) {
                (*ctx).SetU64(31, 2921660);
                // sub_002BA290 receives the offset-164 value in $4 and the caller's second
                // argument in $5, because $5 is not reassigned until after this call.
                sub_002BA290(ctx, ram); // jal 0x002ba290
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164));
                // Offset 164 is read again rather than reusing $4, so the dispatch uses whatever
                // value the field holds after sub_002BA290. A zero now skips the dispatch, but the
                // field is still cleared below.
                bool cond_2921804 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, 3);
                // The dispatch goes through the pointed-to object. The word at its offset 132
                // addresses a table: the table's signed halfword at +8 is added to the object
                // address to form $4, and its word at +12 is the call target. For example, an
                // object at 0x1000 with halfword 0xFFF8 (-8) gives $4 = 0xFF8. $5 = 3 was set
                // before the branch.
                if (!cond_2921804) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                    // The target is copied to a local before $4 is recomputed. $31 is set to the
                    // following address, so the callee sees a return address that points back into
                    // this path.
                    uint calladdr_2921692 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2921692);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(calladdr_2921692, ctx, ram); // jalr $v1 | function-pointer call
                }
                // This clear is reached whenever offset 164 was nonzero on entry, even when the
                // re-read after sub_002BA290 found zero.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 164, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 340));
            // Offset 340 gets the same dispatch with $5 = 3, but it is not cleared here. Its clear
            // is issued only after offset 324 has been read.
            bool cond_2921816 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, 3);
            if (!cond_2921816) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                uint calladdr_2921728 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 2921728);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(calladdr_2921728, ctx, ram); // jalr $v1 | function-pointer call
            }
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 324));
            bool cond_2921824 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            // Offset 340 is zeroed after offset 324 has been loaded into $6 but before 324 is
            // dispatched. Code run by that dispatch therefore sees 340 already zero while 324
            // still holds its value.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 340, (*ctx).GetU32(0));
            if (!cond_2921824) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132));
                (*ctx).SetS32(5, 3);
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                uint calladdr_2921764 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 2921764);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(calladdr_2921764, ctx, ram); // jalr $v1 | function-pointer call
            }
            // Offset 324 is cleared on every path, even when it was already zero.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 324, (*ctx).GetU32(0));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 19760);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1208));
            // The word at offset 1208 from a second constant base decides whether sub_00277398
            // runs. Only when that word is zero is it called, with $4 = the word at offset 496 of
            // the same base and $5 = 41. Both branches then load the object's first word into $2.
            bool cond_2921772 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            if (!cond_2921772) {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            } else {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 496));
                (*ctx).SetU64(31, 2921800);
                (*ctx).SetS32(5, 41);
                sub_00277398(ctx, ram); // jal 0x00277398
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            // A zero first word skips every call in the block below. $4 is preset to object+168 on
            // both paths because sub_002BB530, after the block, takes that argument.
            bool cond_2921828 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 168);
            if (!cond_2921828) {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
                (*ctx).SetU64(31, 2921824);
                (*ctx).SetS32(5, (*ctx).GetS32(16) + 40);
                // Three calls run in a fixed order. Each passes a pointer field (offsets 4, 8, 12)
                // in $4 and the address of an area inside the object in $5 (object+40, +56, +72).
                // For example, an object at 0x2000 gives $5 = 0x2028, then 0x2038, then 0x2048.
                sub_0027B450(ctx, ram); // jal 0x0027b450
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
                (*ctx).SetU64(31, 2921836);
                (*ctx).SetS32(5, (*ctx).GetS32(16) + 56);
                sub_0027B820(ctx, ram); // jal 0x0027b820
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12));
                (*ctx).SetU64(31, 2921848);
                (*ctx).SetS32(5, (*ctx).GetS32(16) + 72);
                sub_0027BB08(ctx, ram); // jal 0x0027bb08
                (*ctx).SetS32(3, (*ctx).GetS32(16) + 88);
                (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                // $4 serves as a flag: it starts at 0 and becomes 1 when the word at object+96 or,
                // failing that, the word at object+88 is nonzero. For example, [+88] = 0 and [+96]
                // = 5 give 1, while both zero leave 0 and skip sub_002807D8.
                bool cond_2921884 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                if (!cond_2921884) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 88));
                    cond_2921884 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                }
                if (cond_2921884) {
                    (*ctx).SetS32(4, 1);
                }
                bool cond_2921896 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, (*ctx).GetS32(16) + 104);
                if (!cond_2921896) {
                    (*ctx).SetU64(31, 2921900);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));
                    // sub_002807D8 gets the pointer at offset 16 in $4 and object+88 in $5, set
                    // before the branch. $3 is rebuilt after the call because the callee may
                    // change it.
                    sub_002807D8(ctx, ram); // jal 0x002807d8
                    (*ctx).SetS32(3, (*ctx).GetS32(16) + 104);
                }
                (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8));
                // The same two-word test runs for the words at object+112 and object+104. A
                // nonzero result calls sub_0027C518 with the pointer at offset 20 in $4 and
                // object+104 in $5.
                bool cond_2921940 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                if (!cond_2921940) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 104));
                    cond_2921940 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                }
                if (cond_2921940) {
                    (*ctx).SetS32(4, 1);
                }
                bool cond_2921920 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
                // From here each step tests the pointer it is about to pass. Offsets 24, 28, 32
                // and 36 are checked in turn, and each nonzero one goes in $4 to its own call,
                // with the word at offset 124 in $5. The next pointer is loaded on both branches,
                // so a zero field skips only its own call.
                if (!cond_2921920) {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24));
                } else {
                    (*ctx).SetU64(31, 2921952);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20));
                    sub_0027C518(ctx, ram); // jal 0x0027c518
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 24));
                }
                bool cond_2921960 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
                if (!cond_2921960) {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
                } else {
                    (*ctx).SetU64(31, 2921972);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    sub_00280B68(ctx, ram); // jal 0x00280b68
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
                }
                bool cond_2921996 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
                if (!cond_2921996) {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32));
                } else {
                    (*ctx).SetU64(31, 2921992);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    sub_0027A488(ctx, ram); // jal 0x0027a488
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32));
                }
                bool cond_2922008 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
                if (!cond_2922008) {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                } else {
                    (*ctx).SetU64(31, 2922012);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    sub_0027A7C8(ctx, ram); // jal 0x0027a7c8
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                }
                bool cond_2922048 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
                // Last of the series: offset 36 goes to sub_0027B058. Both branches end with $4 =
                // object+168 for the call after the block.
                if (!cond_2922048) {
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + 168);
                } else {
                    (*ctx).SetU64(31, 2922032);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 124));
                    sub_0027B058(ctx, ram); // jal 0x0027b058
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + 168);
                }
            }
            (*ctx).SetU64(31, 2922044);
            (*ctx).SetS32(5, 2);
            // sub_002BB530 runs on every path past CheckEntry, with $4 = object+168 and $5 = 2,
            // whether or not the object's first word was zero.
            sub_002BB530(ctx, ram); // jal 0x002bb530
            (*ctx).SetS32(2, 4980736);
            (*ctx).SetU64(3, (*ctx).GetU64(17) & 1);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -2192);
            // Only bit 0 of the saved second argument matters here. For example, 3 or 1 calls
            // sub_003C0480 with the object in $4, while 2 or 0 skips it.
            bool cond_2922080 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            // The second constant is written before the optional call, so sub_003C0480 sees the
            // object with the new value at offset 132.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132, (*ctx).GetU32(2));
            if (!cond_2922080) {
                (*ctx).SetU64(31, 2922072);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                sub_003C0480(ctx, ram); // jal 0x003c0480
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            // Registers are reloaded from the offsets they were saved at, the 48 bytes are
            // released, and control leaves through OnReturn with the restored $31.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); // jr $ra
        }

        /// <summary>Address: 0x002C9670</summary>
        public static unsafe void sub_002C9670(CpuContext* ctx, byte* ram) {
            // As above, a true CheckEntry returns before any frame exists. The 64-byte frame holds
            // ra at sp+0, $18 at sp+16, $17 at sp+32 and $16 at sp+48. $17, $16 and $18 then keep
            // the first, second and third arguments across the calls.
            if (RuntimeDispatcher.CheckEntry(2922096u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, 5046272);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2922140);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 1232);
            // Each test calls sub_0047C808 with $4 = 5046272 plus an offset and $5 = the second
            // argument. A zero in $2 selects that test's handler, and a nonzero one moves on. The
            // offsets are tried in the order 1232, 1256, 1904, 1920, 1768 and then 1280.
            sub_0047C808(ctx, ram); // jal 0x0047c808
            // $4 is reloaded with the base constant on both branches, so the next test only has to
            // add its offset.
            bool cond_2923216 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(4, 5046272);
            if (!cond_2923216) {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2922164);
                (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // The handler for 1232 passes all three arguments unchanged to sub_002E2A90. Each
                // handler reloads $16 from sp+48 itself, because the shared epilogue restores only
                // $17, $18 and $31.
                sub_002E2A90(ctx, ram); // jal 0x002e2a90
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            } else {
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2922184);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1256);
                sub_0047C808(ctx, ram); // jal 0x0047c808
                bool cond_2923248 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(4, 5046272);
                if (!cond_2923248) {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2922208);
                    (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    // The handler for 1256 passes the same three arguments to sub_002E2A98.
                    sub_002E2A98(ctx, ram); // jal 0x002e2a98
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                } else {
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2922228);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1904);
                    sub_0047C808(ctx, ram); // jal 0x0047c808
                    bool cond_2923280 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, 5046272);
                    if (!cond_2923280) {
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2922248);
                        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        // The handler for 1904 forwards only the first and third arguments, in $4
                        // and $5; the second argument is not passed on.
                        sub_002E2600(ctx, ram); // jal 0x002e2600
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                    } else {
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2922268);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 1920);
                        sub_0047C808(ctx, ram); // jal 0x0047c808
                        bool cond_2923312 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(4, 5046272);
                        if (!cond_2923312) {
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2922288);
                            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            // The handler for 1920 uses the same two-argument form, calling
                            // sub_002E25C0.
                            sub_002E25C0(ctx, ram); // jal 0x002e25c0
                            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                        } else {
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2922308);
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + 1768);
                            sub_0047C808(ctx, ram); // jal 0x0047c808
                            bool cond_2923344 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetS32(4, 5046272);
                            // A zero result for 1768 does not end the chain. After sub_002E2AA8
                            // runs on the first argument, a further test compares the constant at
                            // offset 2176 with the third argument, not the second.
                            if (cond_2923344) {
                                (*ctx).SetU64(31, 2922324);
                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                sub_002E2AA8(ctx, ram); // jal 0x002e2aa8
                                (*ctx).SetS32(4, 5046272);
                                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 2922340);
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 2176);
                                sub_0047C808(ctx, ram); // jal 0x0047c808
                                bool cond_2923376 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                (*ctx).SetS32(4, 5046272);
                                // A zero result calls sub_002C9B30 with the first argument. A
                                // nonzero one calls sub_00279D38 with the constant at offset 2184
                                // and $5 to $8 all zero.
                                if (!cond_2923376) {
                                    (*ctx).SetU64(31, 2922356);
                                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                    sub_002C9B30(ctx, ram); // jal 0x002c9b30
                                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                                } else {
                                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 2184);
                                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 2922388);
                                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                    sub_00279D38(ctx, ram); // jal 0x00279d38
                                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                                }
                            } else {
                                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 2922408);
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1280);
                                sub_0047C808(ctx, ram); // jal 0x0047c808
                                // If the test on 1280 gives nonzero, the method only restores $16
                                // and returns. Here $5, not $4, receives the base constant,
                                // because the next test swaps operands.
                                bool cond_2923408 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                (*ctx).SetS32(5, 5046272);
                                if (!cond_2923408) {
                                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                    (*ctx).SetU64(31, 2922428);
                                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 2192);
                                    // The operands are swapped: the second argument goes in $4 and
                                    // the constant at offset 2192 in $5. $16 is restored before
                                    // the branch, so both outcomes have it back, and a nonzero
                                    // result returns without further calls.
                                    sub_0047C808(ctx, ram); // jal 0x0047c808
                                    bool cond_2923440 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                                    if (!cond_2923440) {
                                        (*ctx).SetS32(4, 5046272);
                                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 2184);
                                        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        (*ctx).SetU64(31, 2922464);
                                        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                        // This is the same call as on the 2176 path: the constant
                                        // at offset 2184, with $5 to $8 all zero.
                                        sub_00279D38(ctx, ram); // jal 0x00279d38
                                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 164));
                                        // The first argument's offset-164 field is then dispatched
                                        // as in sub_002C9488: $5 = 3, the table at +132, its
                                        // halfword at +8 added to the object address, and the
                                        // target taken from +12.
                                        bool cond_2923460 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
                                        (*ctx).SetS32(5, 3);
                                        if (!cond_2923460) {
                                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 132));
                                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8));
                                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12));
                                            uint calladdr_2923496 = (*ctx).GetU32(3);
                                            (*ctx).SetU64(31, 2922496);
                                            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                                            RuntimeDispatcher.CallIndirect(calladdr_2923496, ctx, ram); // jalr $v1 | function-pointer call
                                        }
                                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 340));
                                        (*ctx).SetU64(31, 2922508);
                                        // Offset 340 of the first argument was loaded into $4
                                        // before offset 164 is zeroed, and it is the only argument
                                        // passed to sub_002FBFE8. This method leaves offset 340
                                        // unchanged.
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 164, (*ctx).GetU32(0));
                                        sub_002FBFE8(ctx, ram); // jal 0x002fbfe8
                                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                                    }
                                } else {
                                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
                                }
                            }
                        }
                    }
                }
            }
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Every path reaches this point with $16 already restored, including the returns that
            // follow a nonzero result for 1280 or 2192.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); // jr $ra
        }
    }
}
