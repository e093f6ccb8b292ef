/*
 * Three routines work on a shared CPU context and emulated RAM. Values travel in numbered
 * registers: register 4 carries the first argument, register 2 holds a call's result, register 29
 * is the stack pointer and register 0 serves as zero. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run, and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. sub_004272F8 fills a fixed layout of fields and two 160-byte blocks
 * inside the structure its argument points to. sub_00427470 passes a stack buffer and a count of
 * at most 4096 to helpers, then scans that buffer and copies a segment out for further calls.
 * sub_00427620 seeds fields of another structure and stores helper results in it.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the structure whose address arrives in register 4, copied to register 11. It writes
    /// header words at +480..+508, two blocks at +112..+271 and +272..+431, doublewords at
    /// +432..+472 and fields from +512 to +568 plus +1504. It makes no calls, so register 31 is
    /// never saved and reaches OnReturn unchanged.
    /// </summary>
    public static void sub_004272F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine exits before touching any register or memory.
        if (RuntimeDispatcher.CheckEntry(0x004272F8, ctx, ram)) return;
        (*ctx).SetS32(1, 1065353216);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).SetU64(11, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, 8);
        (*ctx).SetS32(3, 520);
        // Register 12 is zeroed next and serves as the loop counter further down.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)484, (*ctx).GetU32(2));
        (*ctx).SetU64(12, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)488, (*ctx).GetU32(3));
        (*ctx).SetS32(25, 96);
        // +508 gets the raw bits that were placed in FPU register 0 above, not a converted
        // integer.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)508, (*ctx).GetFpuBits(0));
        (*ctx).SetS32(10, (*ctx).GetS32(11) + 192);
        // Register 24 becomes 32768 << 24 = 549755813888, OR 68 = 549755813956, a 64-bit value
        // stored as the doubleword at register 10 in each pass.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)480, (*ctx).GetU32(0));
        (*ctx).SetU64(24, (*ctx).GetU64(0) | 32768);
        (*ctx).SetU64(24, (*ctx).GetU64(24) << 24);
        (*ctx).SetU64(24, (*ctx).GetU64(24) | 68);
        // Register 15 = 458752 | 34826 = 493578, register 14 = 655360 and register 13 = 39040 <<
        // 17 = 5117050880; all three are stored unchanged in both blocks.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)492, (*ctx).GetU32(0));
        (*ctx).SetS32(15, 458752);
        (*ctx).SetU64(15, (*ctx).GetU64(15) | 34826);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)496, (*ctx).GetU32(0));
        (*ctx).SetS32(14, 655360);
        (*ctx).SetU64(13, (*ctx).GetU64(0) | 39040);
        (*ctx).SetU64(13, (*ctx).GetU64(13) << 17);
        (*ctx).SetS32(9, (*ctx).GetS32(11) + 264);
        // Runs exactly twice. The counter goes from 0 to 1 (register 5 = 1, so the loop repeats),
        // then from 1 to 2 (register 5 = 0, so it stops). Each pass writes 20 doublewords, 160
        // contiguous bytes, and then moves both base pointers forward by 160.
        do
        {
            (*ctx).SetS32(2, (*ctx).GetS32(12) + 6);
            (*ctx).SetS32(3, (*ctx).GetS32(12) + 8);
            (*ctx).SetS32(4, (*ctx).GetS32(12) + 20);
            // The large unsigned offsets wrap around to negative ones: 4294967224 is 2^32 - 72, so
            // this stores at register 10 - 72. The other offsets from register 10 work out to -56,
            // -40, -24, -8, -80, -64, -48, -32 and -16.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967224, (*ctx).GetU64(2));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967240, (*ctx).GetU64(3));
            (*ctx).SetS32(5, (*ctx).GetS32(12) + 24);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967256, (*ctx).GetU64(4));
            (*ctx).SetS32(6, (*ctx).GetS32(12) + 64);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967272, (*ctx).GetU64(5));
            (*ctx).SetS32(7, (*ctx).GetS32(12) + 66);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967288, (*ctx).GetU64(6));
            (*ctx).SetS32(8, (*ctx).GetS32(12) + 71);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967216, (*ctx).GetU64(0));
            (*ctx).SetS32(4, (*ctx).GetS32(12) + 74);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967232, (*ctx).GetU64(0));
            (*ctx).SetS32(3, (*ctx).GetS32(12) + 76);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967248, (*ctx).GetU64(25));
            (*ctx).SetS32(2, (*ctx).GetS32(12) + 78);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967264, (*ctx).GetU64(0));
            (*ctx).SetS32(12, (*ctx).GetS32(12) + 1);
            // The counter is increased after all stored values were computed. The first pass
            // therefore stores 6, 8, 20, ... and the second stores 7, 9, 21, ...
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10) + (uint)4294967280, (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetS64(12) < (long)(ulong)(long)2 ? (ulong)1 : (ulong)0);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(10), (*ctx).GetU64(24));
            // Register 9 starts 72 bytes past register 10, so its offsets -64..0 continue the same
            // block, covering +200..+264 on the first pass.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967232, (*ctx).GetU64(7));
            (*ctx).SetS32(10, (*ctx).GetS32(10) + 160);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967248, (*ctx).GetU64(8));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967264, (*ctx).GetU64(4));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967280, (*ctx).GetU64(3));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9), (*ctx).GetU64(2));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967240, (*ctx).GetU64(15));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967256, (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967272, (*ctx).GetU64(14));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(9) + (uint)4294967288, (*ctx).GetU64(13));
            (*ctx).SetS32(9, (*ctx).GetS32(9) + 160);
        } while (((*ctx).GetU64(5) != (*ctx).GetU64(0)));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11) + (uint)512)));
        (*ctx).SetS32(9, -1);
        (*ctx).SetS32(10, 2058);
        (*ctx).SetS32(3, 52);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 15);
        (*ctx).SetS32(4, 54);
        (*ctx).SetS32(5, 69);
        (*ctx).SetS32(6, 640);
        (*ctx).SetS32(7, 448);
        (*ctx).SetS32(8, -1);
        // These stores continue the layout past the blocks: -1 at +432 and +448, 52 at +440, 54 at
        // +456, 0 at +464 and 69 at +472.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(11) + (uint)440, (*ctx).GetU64(3));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(11) + (uint)448, (*ctx).GetU64(9));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(11) + (uint)456, (*ctx).GetU64(4));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(11) + (uint)472, (*ctx).GetU64(5));
        // +512 is a read-modify-write: the word loaded after the loop gets its low four bits set
        // by OR 15 and is stored back, so its other bits are kept.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)512, (*ctx).GetU32(2));
        // Register 10 now holds 2058, which goes as a halfword to both +560 and +548; +518 and
        // +520 get 640 and 448.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(11) + (uint)560, (ushort)(*ctx).GetU32(10));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(11) + (uint)518, (ushort)(*ctx).GetU32(6));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(11) + (uint)520, (ushort)(*ctx).GetU32(7));
        // +528 gets -1 as a full word; the stores after it clear the remaining fields, including
        // the distant one at +1504.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)528, (*ctx).GetU32(8));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)1504, (*ctx).GetU32(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(11) + (uint)432, (*ctx).GetU64(9));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(11) + (uint)464, (*ctx).GetU64(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(11) + (uint)548, (ushort)(*ctx).GetU32(10));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)552, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)556, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)564, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)568, (*ctx).GetU32(0));
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(11) + (uint)516, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)524, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)532, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)536, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)544, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(11) + (uint)540, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Allocates a 4416-byte frame: bytes 0..4095 form the buffer, the copy area starts at +4144
    /// and a further area at +4256. Every failed check jumps straight to the epilogue.
    /// </summary>
    public static void sub_00427470(CpuContext* ctx, byte* ram)
    {
        // Same early exit as in the other routines; no frame is allocated before this check.
        if (RuntimeDispatcher.CheckEntry(0x00427470, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -4416);
        // Registers 16 and 17 are saved as full 128-bit values, with register 31 below them. The
        // routine keeps 16 and 17 live across calls, and each call reloads 31, so all three are
        // restored before the frame is released.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)4400, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)4384, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)4368, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4355208);
        (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_0035D060(ctx, ram);
        (*ctx).SetS32(5, 5242880);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 4096);
        (*ctx).SetU64(31, 4355224);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 11304);
        // Gets stack pointer + 4096, just past the 4096-byte area, and 5242880 + 11304 = 5254184.
        // A zero result skips all remaining work.
        sub_0035C8D8(ctx, ram);
        bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, 5242880);
        if (!isZero)
        {
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(31, 4355244);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 11320);
            // Gets 5242880 + 11320 and 1. Its result is kept in register 17; a negative value
            // skips the rest, and any value from 0 up is the first argument of the following
            // calls.
            sub_00486C80(ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool isNegative = (*ctx).GetS64(17) < 0L;
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if (!isNegative)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 4355268);
                (*ctx).SetS32(6, 2);
                // Called as (register 17, 0, 2); the result is kept in register 16 as the byte
                // count.
                sub_00487088(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(2, (*ctx).GetS64(16) < 4097L ? (ulong)1 : (ulong)0);
                // A count above 4096 would not fit the buffer at stack pointer + 0..4095. In that
                // case only sub_00486F10 is called with register 17, and the routine ends.
                bool fitsBuffer = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                if (!fitsBuffer)
                {
                    (*ctx).SetU64(31, 4355292);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    sub_00486F10(ctx, ram);
                }
                else
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 4355312);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Called again as (register 17, 0, 0). After that, sub_004872C8 gets register
                    // 17, the buffer at the stack pointer and the count, and sub_00486F10 gets
                    // register 17 as on the other branch.
                    sub_00487088(ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 4355328);
                    (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_004872C8(ctx, ram);
                    (*ctx).SetU64(31, 4355336);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    sub_00486F10(ctx, ram);
                    (*ctx).SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29)))));
                    (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, 10);
                    // Register 4 becomes the index of the first byte equal to 10. If byte 0
                    // already is 10, the scan is skipped and the index stays 0.
                    bool startsWithNewline = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                    (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!startsWithNewline && (*ctx).GetS64(16) > 0L)
                    {
                        (*ctx).SetS32(3, 10);
                        (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                        // Starts at byte 1 with index 1 and stops on a 10 or when the index
                        // reaches the count. Example with count 5 and bytes a b 10 c d: index 1
                        // reads b, index 2 reads 10 and breaks, leaving register 4 = 2 and
                        // register 7 = buffer + 2.
                        while (true)
                        {
                            (*ctx).SetS32(2, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7)))));
                            bool isNewline = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                            if (isNewline)
                            {
                                break;
                            }
                            (*ctx).SetU64(2, (*ctx).GetS64(4) < (*ctx).GetS64(16) ? (ulong)1 : (ulong)0);
                            if (((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                            {
                                break;
                            }
                            (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                        }
                    }
                    // An index equal to the count means no 10 was found, and the routine goes to
                    // its epilogue. A count of 0 ends here as well, because the index stays 0.
                    bool newlineAtEnd = (*ctx).GetU64(4) == (*ctx).GetU64(16);
                    (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!newlineAtEnd)
                    {
                        // Overwrites the found byte with zero, which ends the text at the first
                        // 10.
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(7), (byte)((*ctx).GetU32(0)));
                        (*ctx).SetS32(3, 58);
                        (*ctx).SetS32(2, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29)))));
                        // The same scan is run again from byte 0 for the value 58, over the whole
                        // count, so a 58 after the zeroed byte is still found.
                        bool startsWithColon = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                        (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        if (!startsWithColon && (*ctx).GetS64(16) > 0L)
                        {
                            (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                            while (true)
                            {
                                (*ctx).SetS32(2, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7)))));
                                bool isColon = (*ctx).GetU64(2) == (*ctx).GetU64(3);
                                (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                                if (isColon)
                                {
                                    break;
                                }
                                (*ctx).SetU64(2, (*ctx).GetS64(4) < (*ctx).GetS64(16) ? (ulong)1 : (ulong)0);
                                if (((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                                {
                                    break;
                                }
                                (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                            }
                        }
                        // If no 58 was found, the routine ends. Otherwise register 7 moves 2 past
                        // the 58, so copying starts at the second byte after it.
                        bool colonAtEnd = (*ctx).GetU64(4) == (*ctx).GetU64(16);
                        (*ctx).SetS32(7, (*ctx).GetS32(7) + 2);
                        if (!colonAtEnd)
                        {
                            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            (*ctx).SetS32(4, (*ctx).GetS32(7) + -32768);
                            (*ctx).SetS32(3, 49);
                            (*ctx).SetS32(2, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + (uint)32767))));
                            (*ctx).SetS32(6, (*ctx).GetS32(29) + 4144);
                            (*ctx).SetS32(16, (*ctx).GetS32(29) + 4256);
                            (*ctx).SetS32(5, 5242880);
                            // Copies bytes from register 7 to stack pointer + 4144 onward, with
                            // register 8 as the output index. Register 4 = register 7 - 32768, so
                            // +32767 and +32766 address the bytes one and two before register 7.
                            // The only stop is when those bytes are 49 (one back) and 59 (two
                            // back); the stop position is not copied and no terminator is written.
                            while (true)
                            {
                                // When the previous byte is not 49, the current byte is copied
                                // without looking two back. Bytes are loaded zero-extended for
                                // copying but sign-extended for the comparisons.
                                if ((*ctx).GetU64(2) != (*ctx).GetU64(3))
                                {
                                    (*ctx).SetZ32(3, (uint)((Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7)))));
                                }
                                else
                                {
                                    (*ctx).SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + (uint)32766))));
                                    (*ctx).SetS32(2, 59);
                                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                                    {
                                        break;
                                    }
                                    (*ctx).SetZ32(3, (uint)((Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(7)))));
                                }
                                (*ctx).SetS32(2, (*ctx).GetS32(6) + (*ctx).GetS32(8));
                                (*ctx).SetS32(7, (*ctx).GetS32(7) + 1);
                                (*ctx).SetS32(8, (*ctx).GetS32(8) + 1);
                                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2), (byte)((*ctx).GetU32(3)));
                                (*ctx).SetS32(4, (*ctx).GetS32(7) + -32768);
                                (*ctx).SetS32(3, 49);
                                (*ctx).SetS32(2, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(4) + (uint)32767))));
                            }
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + 11344);
                            (*ctx).SetU64(31, 4355568);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // Gets stack pointer + 4256 and 5242880 + 11344 = 5254224. Register 6
                            // still holds the copy area at stack pointer + 4144, and register 7
                            // holds the stop position.
                            sub_003D6990(ctx, ram);
                            (*ctx).SetU64(31, 4355576);
                            sub_00484F40(ctx, ram);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 4355592);
                            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // Register 16 was repointed to stack pointer + 4256 once the count was
                            // no longer needed, and that address is passed here again with two
                            // zero arguments.
                            sub_00489AA8(ctx, ram);
                        }
                    }
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)4400));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)4384));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)4368));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 4416);
        // Register 31 was reloaded from the frame, so control returns to this routine's caller and
        // not to the last value set before a call.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes a structure address in register 4 and keeps it in register 16 across all calls. It
    /// sets fixed fields, fills +48, +52 and +56 from three helper results, and hands the structure
    /// to sub_00436430 last.
    /// </summary>
    public static void sub_00427620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00427620, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetVec(16));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4355644);
        (*ctx).SetS32(4, 1);
        // Called with 1 before any field is written; the structure address is already safe in
        // register 16, since register 4 is reused for this argument.
        sub_00478C20(ctx, ram);
        (*ctx).SetS32(17, 4849664);
        (*ctx).SetS32(3, 268435456);
        (*ctx).SetS32(2, 3);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 57344);
        (*ctx).SetS32(6, 1);
        // Stores 3 to the absolute address 268435456 | 57344 = 268492800, outside the structure.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(2));
        (*ctx).SetS32(5, 1456);
        // The stores below set +104 and +112 to 1 as doublewords and +40 to 1456, and clear the
        // other listed offsets from +80 to +180.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + (uint)96, (*ctx).GetU64(0));
        (*ctx).SetS32(3, 5832704);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + (uint)120, (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + (uint)128, (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + (uint)144, (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + (uint)112, (*ctx).GetU64(6));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)40, (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)164, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)172, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)176, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)168, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)180, (*ctx).GetU32(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + (uint)104, (*ctx).GetU64(6));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + (uint)136, (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)152, (*ctx).GetU32(0));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)21308)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)156, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)160, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)88, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)80, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)84, (*ctx).GetU32(0));
        (*ctx).SetU64(31, 4355768);
        // +36 receives the word read from 5832704 + 21308 = 5854012 before sub_00427778 is called
        // on the structure.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)36, (*ctx).GetU32(2));
        sub_00427778(ctx, ram);
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16244)));
        // A nonzero word at 4849664 + 16244 skips the setup. When that word is zero, a value is
        // derived, stored there, passed to sub_00482D10 and then copied to +16248 and +16252 of
        // the same region.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(5, 4390912);
        }
        else
        {
            (*ctx).SetS32(4, 5832704);
            (*ctx).SetS32(2, -1879113728);
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)20392)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535);
            (*ctx).SetS32(5, 65536);
            (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 57343);
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            // The mask -1879113728 | 65535 keeps every bit of the word read from 5832704 + 20392
            // except bits 28, 29 and 30. For example, 1610612740 becomes 4. The second argument is
            // that value + 122879 (65536 | 57343).
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (uint)16244, (*ctx).GetU32(3));
            (*ctx).SetU64(31, 4355824);
            (*ctx).SetS32(5, (*ctx).GetS32(4) + (*ctx).GetS32(5));
            sub_00482D10(ctx, ram);
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)16244)));
            (*ctx).SetS32(4, 4849664);
            (*ctx).SetS32(2, 4849664);
            // The copied value is reread from +16244 after sub_00482D10 returns, so whatever that
            // word holds at that point is what +16252 and +16248 receive.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)16252, (*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + (uint)16248, (*ctx).GetU32(3));
            (*ctx).SetS32(5, 4390912);
        }
        (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 25792);
        (*ctx).SetS32(4, 2);
        (*ctx).SetU64(31, 4355868);
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Each of the three calls gets a small number in register 4 (2, 1, 2), an address 4390912
        // + 25792, +25832 or +25872 in register 5, zero in register 6 and the structure in
        // register 7. Their results go to +48, +52 and +56.
        sub_00482250(ctx, ram);
        (*ctx).SetS32(5, 4390912);
        (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 25832);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)48, (*ctx).GetU32(2));
        (*ctx).SetS32(4, 1);
        (*ctx).SetU64(31, 4355896);
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00482280(ctx, ram);
        (*ctx).SetS32(5, 4390912);
        (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)52, (*ctx).GetU32(2));
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 25872);
        (*ctx).SetS32(4, 2);
        (*ctx).SetU64(31, 4355924);
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00482280(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)56, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 4355936);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Called last, after every field above is set, with the structure in register 4.
        sub_00436430(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)32));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // The frame of 48 bytes is released only after registers 16, 17 and 31 are restored, so
        // the caller sees its own values again.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
