/*
 * Works over a vector of word-sized pointers. Its begin and end words sit at an address loaded
 * from 5308416 minus 22868, and it is driven by bytes 0, 1 and 2 of a record that register 6
 * points to. When byte 2 is nonzero, it fills a six-slot halfword list at register 4 plus 114,
 * copies one value into a global word and returns 1. Otherwise it maps bytes 0 and 1 into value
 * pairs on the stack and calls sub_00235968 for each. It then picks one entry, zeroes the +194
 * halfword of every other non-null entry, copies five halfwords between structures and calls
 * sub_002303E0. Register 2 carries the result: 1 normally, or -1 as soon as either sub_00235968
 * call returns -1.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments and result travel in CpuContext registers rather than C# parameters. Register
        /// 4 is a structure pointer kept in register 20, register 6 points at the control bytes and
        /// is kept in register 21, and register 2 holds the returned value. Every guest memory
        /// access goes through Ps2Memory with ram.
        /// </summary>
        public static unsafe void sub_0023A448(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address, the method returns before building a
            // frame, so in that case no register or stack word is touched here.
            if (RuntimeDispatcher.CheckEntry(0x0023A448, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-128));
            // The frame is 128 bytes (register 29 was lowered just above). Registers 16 to 21 are
            // saved as full 128-bit values at +32 through +112, and the restore block at
            // loc_23ac58 reads the same offsets. Offsets +0 to +7 are scratch halfwords used
            // later, so new stack use must not overlap the saves.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(16));
            (*ctx).SetU64(21, ((*ctx).GetU64(6) + (*ctx).GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(19));
            // Register 31 is saved because both call paths below overwrite it before each call. It
            // is reloaded just before OnReturn.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
            (*ctx).SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(21) + 2)));
            {
                // Byte +2 of the control bytes chooses the path. Nonzero takes the list-building
                // path, which ends with result 1; zero falls to the two-call path after this
                // block. Register 20 takes the structure pointer before the test, so both paths
                // can use it.
                var b = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(20, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                // The header pointer is read from 5308416 + 4294944428. The uint addition wraps,
                // so this is the base minus 22868. The header's first word is the begin address
                // and its second the end, and (end - begin) >> 2 gives the entry count. Register 7
                // is the structure's +114, where the six halfword slots start.
                if (!b)
                {
                    (*ctx).SetS32(2, 5308416);
                    (*ctx).SetS32(7, ((*ctx).GetS32(20) + 114));
                    (*ctx).SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428)));
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9))));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 4)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(3)));
                    (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 2));
                    {
                        // An empty vector skips the scan and leaves register 2 at zero, which
                        // means no entry was found. Register 13 takes the base before the test so
                        // that loc_23a7cc can use it on every route.
                        var c = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(13, 5308416);
                        // The count is kept in register 6 for the loop bound. Register 4 starts at
                        // begin, and registers 5 and 8 hold the 1-based index in their upper 16
                        // bits and its step.
                        if (!c)
                        {
                            (*ctx).SetU64(6, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                            (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-4)));
                            (*ctx).SetS32(5, 65536);
                            (*ctx).SetS32(8, 65536);
                            (*ctx).SetS32(4, ((*ctx).GetS32(4) + 4));
                            // A linear scan for the first non-null entry. On entry 0, register 2
                            // becomes 1, and register 4 advances four bytes per pass. Example: for
                            // entries {0, 0, p}, passes 1 and 2 read zero, pass 3 reads p and
                            // jumps with register 2 = 3.
                            while (true)
                            {
                                (*ctx).SetU64(2, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
                                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4))));
                                (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 16));
                                {
                                    // The index in register 2 is taken before register 5 is
                                    // advanced, so the jump below carries the 1-based index of the
                                    // entry just read.
                                    var d = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(5, ((*ctx).GetS32(5) + (*ctx).GetS32(8)));
                                    if (d)
                                    {
                                        goto loc_23a620;
                                    }
                                }
                                (*ctx).SetU64(2, (((*ctx).GetU64(2) < (*ctx).GetU64(6)) ? 1UL : 0UL));
                                // The loop stops once the 1-based index reaches the count, so each
                                // of the count entries is read once. When all of them are null,
                                // register 2 is cleared just after the loop.
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                {
                                    break;
                                }
                                (*ctx).SetS32(4, ((*ctx).GetS32(4) + 4));
                            }
                        }
                        (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    }
                    // Register 2 is narrowed to a signed 16-bit value by shifting up and back, and
                    // the result in register 6 becomes the current index for the list loop.
                    // Register 11, the count of filled slots, starts at 0.
                    loc_23a620:
                    (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)) << 16));
                    (*ctx).SetU64(11, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(6, ((*ctx).GetS32(2) >> 16));
                    (*ctx).SetS32(3, 5);
                    (*ctx).SetS32(2, ((*ctx).GetS32(7) + 10));
                    // Six halfwords are zeroed, from register 7 + 10 down to register 7 (structure
                    // +124 down to +114). Register 3 counts down from 5, and the body runs once
                    // for each of 5, 4, 3, 2, 1 and 0.
                    bool e;
                    do
                    {
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2), (ushort)((*ctx).GetU32(0)));
                        (*ctx).SetS32(3, ((*ctx).GetS32(3) + (-1)));
                        // The test uses the counter after its decrement, which is why a start
                        // value of 5 gives six stores rather than five.
                        e = ((*ctx).GetS64(3) >= 0L);
                        (*ctx).SetS32(2, ((*ctx).GetS32(2) + (-2)));
                    } while (e);
                    (*ctx).SetS32(4, ((*ctx).GetS32(13) + 19760));
                    (*ctx).SetS32(3, 4);
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 512)));
                    // Register 4 is base + 19760. When its word at +512 equals 4, the list is not
                    // built: slot 0 (structure +114) alone takes the sign-extended halfword at
                    // base + 19760 + 1224, and execution continues at loc_23a7cc.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
                    {
                        (*ctx).SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 1224))));
                        // The store below runs before the jump, and the jump is always taken
                        // because f is the constant 1.
                        var f = 1;
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(7), (ushort)((*ctx).GetU32(2)));
                        if (f != 0) goto loc_23a7cc;
                    }
                    {
                        // When register 6 is zero there is no non-null entry, and the six slots
                        // stay zero. Register 11 is still 0 here, so the test against 6 passes the
                        // first time.
                        var g = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
                        (*ctx).SetU64(2, (((*ctx).GetS64(11) < 6L) ? 1UL : 0UL));
                        if (!g)
                        {
                            {
                                var h = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                (*ctx).SetS32(2, (int)((*ctx).GetU32(11)) << 1);
                                // Register 10 starts two bytes below slot 0 because it is advanced
                                // before each store. Register 4 holds the next slot count in its
                                // upper 16 bits, and register 12 is its 65536 step. Register 10 is
                                // fixed here because register 7 is reused inside the loop.
                                if (!h)
                                {
                                    (*ctx).SetS32(4, ((int)((*ctx).GetU32(11)) << 16));
                                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + (-2)));
                                    (*ctx).SetS32(3, 65536);
                                    (*ctx).SetS32(10, ((*ctx).GetS32(2) + (*ctx).GetS32(7)));
                                    (*ctx).SetS32(4, ((*ctx).GetS32(4) + (*ctx).GetS32(3)));
                                    (*ctx).SetS32(12, 65536);
                                    // Each pass looks up the entry at the current index and
                                    // records the index if that entry's halfword at +194 is
                                    // nonzero. It then finds the next non-null entry. The loop
                                    // stops when none remains or when six slots are filled.
                                    do
                                    {
                                        {
                                            // Bounds-checked lookup: register 2 ends as the entry
                                            // at 1-based index register 6, or 0 when that index is
                                            // not positive or is above the entry count, which is
                                            // re-read from the header each pass. Example: count 3
                                            // and index 3 read the word at begin + 8.
                                            var i = ((*ctx).GetS64(6) <= 0L);
                                            (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                            if (!i)
                                            {
                                                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 4)));
                                                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9))));
                                                (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(3)));
                                                (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 2));
                                                (*ctx).SetU64(2, (((*ctx).GetU64(2) < (*ctx).GetU64(6)) ? 1UL : 0UL));
                                                {
                                                    var j = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                    (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                                    if (!j)
                                                    {
                                                        (*ctx).SetS32(2, ((*ctx).GetS32(6) + (-1)));
                                                        (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)) << 2));
                                                        (*ctx).SetS32(2, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                                                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
                                                    }
                                                }
                                            }
                                            (*ctx).SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 194))));
                                            {
                                                // The halfword at +194 of the looked-up entry
                                                // decides whether its index is recorded. Register 2
                                                // takes register 4 before the test so that the new
                                                // count can be taken from it.
                                                var k = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                                                if (!k)
                                                {
                                                    (*ctx).SetS32(10, ((*ctx).GetS32(10) + 2));
                                                    // Appending: register 10 moves to the next slot and
                                                    // the index is stored as 16 bits. Register 11
                                                    // becomes the upper half of register 4, the new slot
                                                    // count (1 after the first append), and register 4
                                                    // steps by 65536 for the next append.
                                                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(10), (ushort)((*ctx).GetU32(6)));
                                                    (*ctx).SetS32(11, ((*ctx).GetS32(2) >> 16));
                                                    (*ctx).SetS32(4, ((*ctx).GetS32(4) + (*ctx).GetS32(12)));
                                                }
                                            }
                                            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 4)));
                                            (*ctx).SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9))));
                                            (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(7)));
                                            (*ctx).SetS32(5, ((*ctx).GetS32(2) >> 2));
                                            (*ctx).SetU64(3, (((*ctx).GetU64(6) < (*ctx).GetU64(5)) ? 1UL : 0UL));
                                            {
                                                // The search for the next non-null entry starts at
                                                // the entry right after the current index. When the
                                                // current index is already at or past the count,
                                                // nothing is scanned and register 2 becomes 0, which
                                                // ends the loop.
                                                var l = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                                (*ctx).SetS32(2, ((int)((*ctx).GetU32(6)) << 2));
                                                if (!l)
                                                {
                                                    (*ctx).SetS32(3, ((int)((*ctx).GetU32(6)) << 16));
                                                    (*ctx).SetS32(2, ((*ctx).GetS32(2) + (-4)));
                                                    (*ctx).SetU64(8, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
                                                    (*ctx).SetS32(6, ((*ctx).GetS32(2) + (*ctx).GetS32(7)));
                                                    (*ctx).SetS32(5, ((*ctx).GetS32(3) + (*ctx).GetS32(12)));
                                                    (*ctx).SetS32(7, 65536);
                                                    (*ctx).SetS32(6, ((*ctx).GetS32(6) + 4));
                                                    // The same scan as the first one, but it starts at
                                                    // the 0-based position equal to the current 1-based
                                                    // index, so the result is again 1-based. Example:
                                                    // for current index 2, the first word read is begin
                                                    // + 8, and a hit yields 3.
                                                    do
                                                    {
                                                        (*ctx).SetU64(2, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
                                                        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
                                                        (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 16));
                                                        {
                                                            var m = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                                            (*ctx).SetS32(5, ((*ctx).GetS32(5) + (*ctx).GetS32(7)));
                                                            if (m)
                                                            {
                                                                goto loc_23a8ac;
                                                            }
                                                        }
                                                        (*ctx).SetU64(2, (((*ctx).GetU64(2) < (*ctx).GetU64(8)) ? 1UL : 0UL));
                                                        {
                                                            var n = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                                            (*ctx).SetS32(6, ((*ctx).GetS32(6) + 4));
                                                            // Without a hit, the scan ends when the 1-based
                                                            // index reaches the count held in register 8.
                                                            if (!n) break;
                                                        }
                                                    } while(true);
                                                }
                                            }
                                            (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                            // Register 2 is either the next non-null index from
                                            // the scan or 0 when the scan ran out. Register 6
                                            // receives it as a signed 16-bit value.
                                            loc_23a8ac:
                                            (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)) << 16));
                                            (*ctx).SetS32(6, ((*ctx).GetS32(2) >> 16));
                                            {
                                                var o = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
                                                (*ctx).SetU64(2, (((*ctx).GetS64(11) < 6L) ? 1UL : 0UL));
                                                // The loop ends when there is no further non-null
                                                // entry or register 11 has reached 6, so at most six
                                                // indices are written, matching the six zeroed
                                                // slots.
                                                if (o || ((*ctx).GetU64(2) == (*ctx).GetU64(0))) break;
                                            }
                                        }
                                    } while(true);
                                }
                            }
                        }
                    }
                    // Reached from both the list route and the single-value route. It reads the
                    // word at base + 19760 + 372. If that word is nonzero, it follows the pointer
                    // at its +1424, sign-extends the halfword at +4 and stores it as a word at
                    // base + 19544.
                    loc_23a7cc:;
                    (*ctx).SetS32(2, ((*ctx).GetS32(13) + 19760));
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 372)));
                    {
                        var p = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(4, 5308416);
                        if (!p)
                        {
                            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1424)));
                            (*ctx).SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 4))));
                            var q = 1;
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 19544, (*ctx).GetU32(3));
                            if (q != 0) goto loc_23aa50;
                        }
                    }
                    // Both outcomes of the test leave through loc_23aa50, which sets register 2 to
                    // 1.
                    goto loc_23aa50;
                }
                (*ctx).SetS32(2, 5308416);
                (*ctx).SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944428)));
                (*ctx).SetU64(18, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(3)));
                (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 2));
                {
                    // This path is taken when control byte +2 is zero. It loads the same header,
                    // this time kept in register 17 for the clearing loop, while register 18 holds
                    // the base. Register 9 is set to frame +4 and is still unchanged when
                    // sub_00235968 is first called.
                    var r = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(9, ((*ctx).GetS32(29) + 4));
                    if (!r)
                    {
                        (*ctx).SetU64(6, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                        (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-4)));
                        (*ctx).SetS32(5, 65536);
                        (*ctx).SetS32(7, 65536);
                        (*ctx).SetS32(4, ((*ctx).GetS32(4) + 4));
                        // The same first-non-null scan as above, with register 7 as the 65536
                        // step; it ends with the 1-based index in register 2, or 0.
                        while (true)
                        {
                            (*ctx).SetU64(2, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
                            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4))));
                            (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 16));
                            {
                                var s = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                (*ctx).SetS32(5, ((*ctx).GetS32(5) + (*ctx).GetS32(7)));
                                if (s)
                                {
                                    goto loc_23aacc;
                                }
                            }
                            (*ctx).SetU64(2, (((*ctx).GetU64(2) < (*ctx).GetU64(6)) ? 1UL : 0UL));
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                            {
                                break;
                            }
                            (*ctx).SetS32(4, ((*ctx).GetS32(4) + 4));
                        }
                    }
                    (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                }
                // Register 16 keeps the first non-null index, sign-extended to 16 bits, for the
                // clearing loop, and register 3 takes control byte 0. Frame halfwords +4 and +6
                // are zeroed; their addresses are passed in register 9 to the two sub_00235968
                // calls, and the halfwords are read back afterwards.
                loc_23aacc:
                (*ctx).SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(21))));
                (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)) << 16));
                (*ctx).SetS32(16, ((*ctx).GetS32(2) >> 16));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 4, (ushort)((*ctx).GetU32(0)));
                {
                    // Control byte 0 becomes a pair stored at frame +0 and frame +2. Byte 0 gives
                    // (3, 11), 1 gives (10, 0), 2 to 9 give (8, byte - 2), 10 to 17 give (25, byte
                    // - 10), 18 to 25 give (9, byte - 18), and any other byte gives (7, byte -
                    // 126).
                    var t = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 6, (ushort)((*ctx).GetU32(0)));
                    if (!t)
                    {
                        (*ctx).SetS32(2, 3);
                        var u = 1;
                        (*ctx).SetS32(3, 11);
                        if (u != 0) goto loc_23ab44;
                    }
                }
                (*ctx).SetS32(2, 1);
                {
                    // Register 4 becomes the byte minus 2 before the equality test, so the first
                    // range check below can use it directly.
                    var v = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-2)));
                    if (!v)
                    {
                        (*ctx).SetS32(2, 10);
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2, (ushort)((*ctx).GetU32(0)));
                        var w = 1;
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(2)));
                        if (w != 0) goto loc_23ab70;
                    }
                }
                (*ctx).SetU64(2, ((*ctx).GetU64(4) & 255UL));
                (*ctx).SetU64(2, (((*ctx).GetU64(2) < 8UL) ? 1UL : 0UL));
                {
                    // Masking with 255 and comparing unsigned against 8 checks a run of eight
                    // values in one test. Example: for byte 12, 12 - 2 = 10 fails, 12 - 10 = 2
                    // passes, and the pair becomes (25, 2).
                    var x = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, 8);
                    if (!x)
                    {
                        (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-10)));
                        (*ctx).SetU64(2, ((*ctx).GetU64(4) & 255UL));
                        (*ctx).SetU64(2, (((*ctx).GetU64(2) < 8UL) ? 1UL : 0UL));
                        {
                            var y = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(2, 25);
                            if (!y)
                            {
                                (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-18)));
                                (*ctx).SetU64(2, ((*ctx).GetU64(4) & 255UL));
                                (*ctx).SetU64(2, (((*ctx).GetU64(2) < 8UL) ? 1UL : 0UL));
                                {
                                    var z = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(2, 9);
                                    // Bytes above 25 go to loc_23ab30. Example: byte 200 fails all
                                    // three ranges and gives frame +0 = 7 and frame +2 = 200 - 126
                                    // = 74.
                                    if (z) goto loc_23ab30;
                                }
                            }
                        }
                    }
                }
                // The shared store for the three ranged cases: register 4 already holds the byte
                // minus the start of its range, and register 2 holds the pair's first value.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2, (ushort)((*ctx).GetU32(4)));
                {
                    var aa = 1;
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(2)));
                    if (aa != 0) goto loc_23ab70;
                }
                loc_23ab30:
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + (-126)));
                (*ctx).SetS32(2, 7);
                // Reached by byte 0 with (3, 11) and by the out-of-range case with (7, byte -
                // 126).
                loc_23ab44:
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(2)));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2, (ushort)((*ctx).GetU32(3)));
                // Arguments for sub_00235968: register 4 is the structure pointer, register 5 is
                // frame +0 sign-extended, register 6 is frame +2 sign-extended through the shift
                // pair, registers 7, 8 and 10 are zero, and register 9 is frame +4. Register 31 is
                // loaded with a return value first, just as this method's own epilogue reads
                // register 31 for OnReturn.
                loc_23ab70:
                (*ctx).SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 2)));
                (*ctx).SetU64(4, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)))));
                (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(6, ((int)((*ctx).GetU32(6)) << 16));
                (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(6, ((*ctx).GetS32(6) >> 16));
                (*ctx).SetU64(31, 2336580UL);
                (*ctx).SetU64(10, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                sub_00235968(ctx, ram);
                (*ctx).SetS32(3, -1);
                {
                    // A result of -1 skips the rest of the path and exits with -1, because
                    // loc_23ac58 comes after the store of 1.
                    var ab = ((*ctx).GetU64(2) == (*ctx).GetU64(3));
                    (*ctx).SetS32(2, -1);
                    if (ab) goto loc_23ac58;
                }
                (*ctx).SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(20) + 114))));
                {
                    // An entry is selected by slot 0 of the structure list (structure +114). If
                    // that halfword is positive and no greater than the entry count, register 18
                    // becomes the entry at that 1-based index; otherwise register 18 is 0.
                    // Register 19 keeps another copy of the header pointer for the copies near the
                    // end.
                    var ac = ((*ctx).GetS64(3) <= 0L);
                    (*ctx).SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294944428)));
                    if (!ac)
                    {
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4)));
                        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19))));
                        (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(4)));
                        (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 2));
                        (*ctx).SetU64(2, (((*ctx).GetU64(2) < (*ctx).GetU64(3)) ? 1UL : 0UL));
                        {
                            var ad = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(2, ((*ctx).GetS32(3) + (-1)));
                            if (ad) goto loc_23abc8;
                        }
                    }
                }
                // This is reached when the slot 0 index is not positive or lies beyond the count;
                // the jump is always taken with register 18 cleared.
                var ae = 1;
                (*ctx).SetU64(18, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                if (ae != 0) goto loc_23ac44;
                // Index lookup for the selected entry: it reads the word at begin + (index - 1) *
                // 4.
                loc_23abc8:
                (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)) << 2));
                (*ctx).SetS32(2, ((*ctx).GetS32(4) + (*ctx).GetS32(2)));
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
                (*ctx).SetU64(18, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                loc_23ac44:
                {
                    // When no entry was selected, the fallback reads the word at base + 20132,
                    // which is the same word as base + 19760 + 372 on the other path. If it is
                    // nonzero, register 18 becomes the pointer at its +1424, and that pointer's +4
                    // halfword is stored as a word at base + 19544.
                    var af = !((*ctx).GetU64(18) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, 5308416);
                    if (!af)
                    {
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20132)));
                        {
                            var ag = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(3, 5308416);
                            if (!ag)
                            {
                                (*ctx).SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1424)));
                                (*ctx).SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 4))));
                                var ah = 1;
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 19544, (*ctx).GetU32(2));
                                if (ah != 0) goto loc_23ac50;
                            }
                        }
                        (*ctx).SetS32(4, 5308416);
                        (*ctx).SetS32(4, ((*ctx).GetS32(4) + 19376));
                        (*ctx).SetU64(31, 2336708UL);
                        (*ctx).SetS32(4, ((*ctx).GetS32(4) + 200));
                        // When the base + 20132 word is zero, sub_0034E188 is called with register
                        // 4 = base + 19376 + 200, and register 18 is not assigned here.
                        sub_0034E188(ctx, ram);
                    }
                }
                loc_23ac50:
                {
                    // The clearing loop starts at the first non-null index in register 16 and is
                    // skipped entirely when the vector has none. Register 9 becomes frame +6 here,
                    // which is what the second sub_00235968 call receives.
                    var ai = ((*ctx).GetU64(16) == (*ctx).GetU64(0));
                    (*ctx).SetS32(9, ((*ctx).GetS32(29) + 6));
                    if (!ai)
                    {
                        (*ctx).SetS32(8, 65536);
                        do
                        {
                            {
                                // The same bounds-checked 1-based lookup as in the list loop,
                                // using the header in register 17; an out-of-range index yields 0.
                                var aj = ((*ctx).GetS64(16) <= 0L);
                                (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                if (!aj)
                                {
                                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4)));
                                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                                    (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(3)));
                                    (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 2));
                                    (*ctx).SetU64(2, (((*ctx).GetU64(2) < (*ctx).GetU64(16)) ? 1UL : 0UL));
                                    {
                                        var ak = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                        (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                        if (!ak)
                                        {
                                            (*ctx).SetS32(2, ((*ctx).GetS32(16) + (-1)));
                                            (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)) << 2));
                                            (*ctx).SetS32(2, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
                                            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
                                        }
                                    }
                                }
                                // Every non-null entry except the one in register 18 gets its +194
                                // halfword zeroed. The comparison is by pointer, so a fallback
                                // pointer from loc_23ac44 is also kept if it is in the vector.
                                if (!((*ctx).GetU64(2) == (*ctx).GetU64(18)))
                                {
                                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + 194, (ushort)((*ctx).GetU32(0)));
                                }
                                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4)));
                                (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                                (*ctx).SetS32(2, ((*ctx).GetS32(2) - (*ctx).GetS32(5)));
                                (*ctx).SetS32(4, ((*ctx).GetS32(2) >> 2));
                                (*ctx).SetU64(3, (((*ctx).GetU64(16) < (*ctx).GetU64(4)) ? 1UL : 0UL));
                                {
                                    // The loop advances to the next non-null entry after the
                                    // current index with the same scan. Register 8 holds the 65536
                                    // step set before the loop, and a current index at or past the
                                    // count gives 0, which ends the loop.
                                    var al = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(2, ((int)((*ctx).GetU32(16)) << 2));
                                    if (!al)
                                    {
                                        (*ctx).SetS32(3, ((int)((*ctx).GetU32(16)) << 16));
                                        (*ctx).SetS32(2, ((*ctx).GetS32(2) + (-4)));
                                        (*ctx).SetU64(6, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                                        (*ctx).SetS32(5, ((*ctx).GetS32(2) + (*ctx).GetS32(5)));
                                        (*ctx).SetS32(4, ((*ctx).GetS32(3) + (*ctx).GetS32(8)));
                                        (*ctx).SetS32(7, 65536);
                                        (*ctx).SetS32(5, ((*ctx).GetS32(5) + 4));
                                        while (true)
                                        {
                                            (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                                            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5))));
                                            (*ctx).SetS32(2, ((*ctx).GetS32(2) >> 16));
                                            {
                                                var am = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                                                (*ctx).SetS32(4, ((*ctx).GetS32(4) + (*ctx).GetS32(7)));
                                                if (am)
                                                {
                                                    goto loc_23ad48;
                                                }
                                            }
                                            (*ctx).SetU64(2, (((*ctx).GetU64(2) < (*ctx).GetU64(6)) ? 1UL : 0UL));
                                            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                            {
                                                break;
                                            }
                                            (*ctx).SetS32(5, ((*ctx).GetS32(5) + 4));
                                        }
                                    }
                                    (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                                }
                                // Register 16 is narrowed to signed 16 bits, and the do-while
                                // tests it after each pass.
                                loc_23ad48:
                                (*ctx).SetS32(2, ((int)((*ctx).GetU32(2)) << 16));
                                (*ctx).SetS32(16, ((*ctx).GetS32(2) >> 16));
                            }
                        } while (!((*ctx).GetU64(16) == (*ctx).GetU64(0)));
                    }
                }
                (*ctx).SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(21) + 1)));
                {
                    // Control byte 1 is mapped into frame +0 and +2 by the same table as byte 0.
                    // Register 16 is reused to hold the sign-extended halfword at +200 of the
                    // selected entry, which later becomes register 7 for sub_002303E0.
                    var an = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    (*ctx).SetS32(16, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18) + 200))));
                    if (!an)
                    {
                        (*ctx).SetS32(2, 3);
                        var ao = 1;
                        (*ctx).SetS32(3, 11);
                        if (ao != 0) goto loc_23ae24;
                    }
                }
                (*ctx).SetS32(2, 1);
                {
                    var ap = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-2)));
                    if (!ap)
                    {
                        (*ctx).SetS32(2, 10);
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2, (ushort)((*ctx).GetU32(0)));
                        var aq = 1;
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(2)));
                        if (aq != 0) goto loc_23ae50;
                    }
                }
                (*ctx).SetU64(2, ((*ctx).GetU64(4) & 255UL));
                (*ctx).SetU64(2, (((*ctx).GetU64(2) < 8UL) ? 1UL : 0UL));
                {
                    var ar = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(2, 8);
                    if (!ar)
                    {
                        (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-10)));
                        (*ctx).SetU64(2, ((*ctx).GetU64(4) & 255UL));
                        (*ctx).SetU64(2, (((*ctx).GetU64(2) < 8UL) ? 1UL : 0UL));
                        {
                            var @as = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(2, 25);
                            if (!@as)
                            {
                                (*ctx).SetS32(4, ((*ctx).GetS32(3) + (-18)));
                                (*ctx).SetU64(2, ((*ctx).GetU64(4) & 255UL));
                                (*ctx).SetU64(2, (((*ctx).GetU64(2) < 8UL) ? 1UL : 0UL));
                                {
                                    var at = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                    (*ctx).SetS32(2, 9);
                                    if (at) goto loc_23ae10;
                                }
                            }
                        }
                    }
                }
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2, (ushort)((*ctx).GetU32(4)));
                {
                    var au = 1;
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(2)));
                    if (au != 0) goto loc_23ae50;
                }
                loc_23ae10:
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + (-126)));
                (*ctx).SetS32(2, 7);
                loc_23ae24:
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(2)));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2, (ushort)((*ctx).GetU32(3)));
                // The second sub_00235968 call has the same argument layout as the first, except
                // that register 9 now holds frame +6.
                loc_23ae50:
                (*ctx).SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 2)));
                (*ctx).SetU64(4, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)))));
                (*ctx).SetU64(7, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(6, ((int)((*ctx).GetU32(6)) << 16));
                (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                (*ctx).SetS32(6, ((*ctx).GetS32(6) >> 16));
                (*ctx).SetU64(31, 2337064UL);
                (*ctx).SetU64(10, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                sub_00235968(ctx, ram);
                (*ctx).SetS32(3, -1);
                {
                    // Again, -1 exits with -1. Register 2 takes the base beforehand so that the
                    // lookup at base - 22912 below can use it.
                    var av = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
                    (*ctx).SetS32(2, 5308416);
                    if (!av)
                    {
                        var aw = 1;
                        (*ctx).SetS32(2, -1);
                        if (aw != 0) goto loc_23ac58;
                    }
                }
                (*ctx).SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 4)));
                (*ctx).SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384)));
                (*ctx).SetS32(9, 5308416);
                (*ctx).SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 6)));
                (*ctx).SetS32(9, ((*ctx).GetS32(9) + 19760));
                (*ctx).SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 56))));
                (*ctx).SetS32(10, 3);
                (*ctx).SetS32(5, ((int)((*ctx).GetU32(5)) << 16));
                (*ctx).SetS32(6, ((int)((*ctx).GetU32(6)) << 16));
                // Register 8 is the word at base - 22912 (another wrapped uint addition). Signed
                // halfwords from its +56, +58, +66, +70 and +72 are copied in that order to +58,
                // +60, +62, +64 and +66 of the header structure in register 19.
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 58, (ushort)((*ctx).GetU32(2)));
                (*ctx).SetU64(4, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, ((*ctx).GetS32(5) >> 16));
                (*ctx).SetU64(7, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                (*ctx).SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 58))));
                (*ctx).SetS32(6, ((*ctx).GetS32(6) >> 16));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 60, (ushort)((*ctx).GetU32(3)));
                (*ctx).SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 66))));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 62, (ushort)((*ctx).GetU32(2)));
                (*ctx).SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 70))));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 64, (ushort)((*ctx).GetU32(3)));
                (*ctx).SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 72))));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 66, (ushort)((*ctx).GetU32(2)));
                // The word at base + 19760 + 512 is set to 3; this is the same word that the other
                // path tests for 4 to choose its single-value route.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(9) + 512, (*ctx).GetU32(10));
                (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 376)));
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 60)));
                (*ctx).SetU64(31, 2337192UL);
                // The word at +60 of the pointer at base + 19760 + 376 is stored to base + 19760 +
                // 516 before the call.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(9) + 516, (*ctx).GetU32(3));
                // sub_002303E0 receives the structure pointer in register 4 and frame +4 and +6 as
                // signed 16-bit values in registers 5 and 6. It also gets the +200 halfword of the
                // selected entry in register 7 and 3 in register 10. Its own register 2 result is
                // replaced by 1 at loc_23aa50.
                sub_002303E0(ctx, ram);
            }
            // The normal exit for both paths: register 2 is set to 1.
            loc_23aa50:
            (*ctx).SetS32(2, 1);
            // The common exit restores registers 16 to 21 and 31 from the offsets used at entry
            // and releases the 128-byte frame. Register 2 is not touched, so it still carries 1 or
            // -1.
            loc_23ac58:
            (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112)));
            (*ctx).SetVec(17, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96)));
            (*ctx).SetVec(18, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80)));
            (*ctx).SetVec(19, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64)));
            (*ctx).SetVec(20, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48)));
            (*ctx).SetVec(21, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32)));
            (*ctx).SetU64(31, (Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16)));
            (*ctx).SetS32(29, ((*ctx).GetS32(29) + 128));
            // Control returns through the dispatcher using the restored register 31 value.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
