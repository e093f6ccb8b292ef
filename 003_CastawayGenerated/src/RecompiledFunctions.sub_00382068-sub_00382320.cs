/*
 * Works on PS2 memory through a CpuContext register file, where slot 29 serves as the stack
 * pointer, slot 31 as the return address and slot 0 as a zero source. sub_00382320 fills a
 * structure at r4 with fixed values, stores address 4847144 in both +24 and +28, and raises the
 * 16-bit counter at that address once for each copy. sub_00382068 takes a structure in r4 and a
 * chain head in r5. It searches the chain through its +72 links, passes the chosen node to
 * sub_00367848, and gets back an object. If that object differs from the one at +24, it installs
 * the new one there and updates the flags at +108. Both routines follow one counter discipline:
 * increment the halfword at offset 0 on store, decrement it on release, and call sub_003AD7F8 when
 * a count reaches zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the structure in r4 and a chain head in r5. All work is skipped when +28 already
    /// equals 4847144, or when the signed byte at +8 of the object +28 points to is 36.
    /// </summary>
    public static unsafe void sub_00382068(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns before building its frame, so nothing
        // below runs and no OnReturn is issued.
        if (RuntimeDispatcher.CheckEntry(3678312u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) - 176);
        (*ctx).SetS32(6, 4849664);
        // r16 to r23 are saved as full 128-bit values and r31 as 64 bits, and each is restored
        // from the same offset before return.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(20));
        (*ctx).SetS32(7, (*ctx).GetS32(6) + -2520);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(16));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(23));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 28));
        // Equal means +28 still holds 4847144, and execution jumps straight to the register
        // restore.
        bool L44087 = (*ctx).GetU64(2) == (*ctx).GetU64(7);
        (*ctx).SetU64(4, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!L44087) {
            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2) + 8));
            (*ctx).SetS32(2, 36);
            // The halfword on the next line is read either way, but it is used only when work
            // continues.
            bool L44088 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4294964776u));
            if (!L44088) {
                (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                // Stack+0 holds the current object, starting as 4847144; the counter increment
                // written below accounts for this stored copy.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU32(7));
                (*ctx).SetS32(22, (*ctx).GetS32(20) + 28);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                // A null chain head skips the search, and 0 is passed on to sub_00367848.
                bool L44089 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(6) + 4294964776u, (ushort)(*ctx).GetU32(2));
                if (!L44089) {
                    (*ctx).SetS32(23, 13);
                    (*ctx).SetS32(19, 1);
                    (*ctx).SetS32(21, 18);
                    // A node matches when sub_003ACD28 returns 13, or returns 18 on a second call,
                    // and sub_003ACE70 then returns 0. Example: results 13 then 0 set r17 to 1
                    // (from r19) and r18 to 1, ending the loop with r16 on that node.
                    while (true) {
                        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 3678448);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_003ACD28(ctx, ram);
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(23)) {
                            (*ctx).SetU64(31, 3678464);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_003ACE70(ctx, ram);
                            if ((*ctx).GetU64(2) == 0) {
                                (*ctx).SetU64(17, (*ctx).GetU64(19));
                            }
                        }
                        // The second test against 18 runs only when the first test failed, with
                        // r17 reset to zero before it.
                        if (!((*ctx).GetU64(17) == (*ctx).GetU64(0))) {
                            (*ctx).SetS32(18, 1);
                        } else {
                            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 3678488);
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_003ACD28(ctx, ram);
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(21)) {
                                (*ctx).SetU64(31, 3678504);
                                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                sub_003ACE70(ctx, ram);
                                if ((*ctx).GetU64(2) == 0) {
                                    (*ctx).SetU64(17, (*ctx).GetU64(19));
                                }
                            }
                            if (!((*ctx).GetU64(17) == (*ctx).GetU64(0))) {
                                (*ctx).SetS32(18, 1);
                            }
                        }
                        bool L44090 = !((*ctx).GetU64(18) == (*ctx).GetU64(0));
                        (*ctx).SetS32(4, 5439488);
                        if (L44090) {
                            break;
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 72));
                        bool L44091 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        if (L44091) {
                            break;
                        }
                        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    }
                }
                (*ctx).SetS32(4, 5439488);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (*ctx).GetS32(4) - 26280);
                (*ctx).SetU64(7, (*ctx).GetU64(22) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(8, 1);
                (*ctx).SetS32(9, 1);
                (*ctx).SetU64(31, 3678580);
                (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Called with r4 = 5439488 - 26280 = 5413208, r5 = the selected node or 0, r6 = 0,
                // r7 = the address of the structure's +28, r8 = r9 = 1 and r10 = 0.
                sub_00367848(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (int)(0)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
                (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1);
                if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 52));
                    // If the word at +52 of the object at structure +8 is zero, sub_003B5168 is
                    // passed 5111808 + 7592 = 5119400 instead.
                    bool L44092 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                    if (!L44092) {
                        (*ctx).SetS32(5, 5111808);
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 7592);
                    }
                    (*ctx).SetU64(31, 3678640);
                    // sub_003B5168 receives stack+16 in r4, and the word read back from stack+16
                    // is treated as an object with a counter at offset 0.
                    sub_003B5168(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (int)(0)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    // The new object is counted before the object at stack+0 is released, so it
                    // cannot reach zero in between if the two are the same object.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 0, (ushort)(*ctx).GetU32(2));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(0)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - 1);
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535);
                    // The decremented count is masked to 16 bits for the zero test. At zero,
                    // sub_003AD7F8 gets r4 = the word at 5439488 - 26344 = 5413144, r5 = the
                    // object, and r6 = its halfword at +4 plus 9.
                    bool L44093 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + 0, (ushort)(*ctx).GetU32(2));
                    if (!L44093) {
                        (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(4)));
                        (*ctx).SetS32(2, 5439488);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                        (*ctx).SetU64(31, 3678700);
                        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16));
                    // Stack+0 now holds the new object, and the decrement that follows removes the
                    // extra count taken above. The object ends with the count it had after
                    // sub_003B5168.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU32(5));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(0)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - 1);
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535);
                    bool L44094 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + 0, (ushort)(*ctx).GetU32(2));
                    if (!L44094) {
                        (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(4)));
                        (*ctx).SetS32(2, 5439488);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                        (*ctx).SetU64(31, 3678748);
                        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                } else {
                    (*ctx).SetU64(31, 3678764);
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // r5 points at stack+0, and the word read from stack+0 afterwards is used as
                    // the resulting object.
                    sub_003A8AC8(ctx, ram);
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 24));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0));
                (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + (int)(2)));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(2)));
                // Two objects count as equal when their halfwords at +2 match and either the
                // pointers are identical or sub_0047C2F0 on their +8 addresses returns 0. r2
                // starts at 0 for mismatched halfwords.
                bool L44095 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!L44095) {
                    bool L44096 = !((*ctx).GetU64(4) == (*ctx).GetU64(5));
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
                    if (!L44096) {
                        (*ctx).SetS32(2, 1);
                    } else {
                        (*ctx).SetU64(31, 3678812);
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 8);
                        // r2 becomes 1 only when the comparison returns 0.
                        sub_0047C2F0(ctx, ram);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) < 1 ? (ulong)1 : (ulong)0);
                    }
                }
                (*ctx).SetU64(2, (*ctx).GetU64(2) < 1 ? (ulong)1 : (ulong)0);
                bool L44097 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0));
                if (!L44097) {
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (int)(0)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                    // The new object is counted before the old +24 object is released.
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 0, (ushort)(*ctx).GetU32(2));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 24));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(0)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) - 1);
                    (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535);
                    bool L44098 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + 0, (ushort)(*ctx).GetU32(2));
                    if (!L44098) {
                        (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(4)));
                        (*ctx).SetS32(2, 5439488);
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                        (*ctx).SetU64(31, 3678884);
                        (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 108));
                    (*ctx).SetS32(3, -65536);
                    (*ctx).SetU64(3, (*ctx).GetU64(3) | 65534);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 2);
                    // The new object and the updated flags are stored only after the old object's
                    // count has been handled.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 24, (*ctx).GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 108, (*ctx).GetU32(2));
                }
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0));
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(0)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) - 1);
                (*ctx).SetU64(3, (*ctx).GetU64(2) & 65535);
                // Releases whatever object stack+0 holds at this point, with the same zero test
                // and sub_003AD7F8 call as above.
                bool L44099 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + 0, (ushort)(*ctx).GetU32(2));
                if (!L44099) {
                    (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + (int)(4)));
                    (*ctx).SetS32(2, 5439488);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294940952u));
                    (*ctx).SetU64(31, 3678960);
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
            }
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
        // The restored r31 is handed over as the return target.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Fills the structure at r4 in place and leaves r2 equal to r4. The counter at 4847144 rises
    /// by two because that address is stored in both +24 and +28.
    /// </summary>
    public static unsafe void sub_00382320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3679008u, ctx, ram)) return;
        (*ctx).SetS32(8, 4849664);
        (*ctx).SetS32(2, -1);
        (*ctx).SetS32(3, 5111808);
        // +0 gets -1, written as 0xFFFFFFFF; +20 gets 5111808 + 9984 = 5121792.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 9984);
        (*ctx).SetS32(11, (*ctx).GetS32(8) + -2520);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 20, (*ctx).GetU32(3));
        (*ctx).SetS32(2, 4849664);
        // Stores from r0 write zero.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 16, (*ctx).GetU32(0));
        (*ctx).SetS32(15, -2);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8, (*ctx).GetU32(0));
        (*ctx).SetS32(13, -3);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12, (*ctx).GetU32(0));
        (*ctx).SetS32(14, -5);
        // r11 = 4849664 - 2520 = 4847144, the same address used for the counter below.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 24, (*ctx).GetU32(11));
        (*ctx).SetS32(7, -9);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294958984u));
        (*ctx).SetS32(6, -65536);
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 4294964776u));
        (*ctx).SetS32(12, 1);
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1);
        (*ctx).SetU64(6, (*ctx).GetU64(6) | 65535);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 3);
        // First counter increment, for the copy stored at +24.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(8) + 4294964776u, (ushort)(*ctx).GetU32(2));
        (*ctx).SetS32(10, -16777216);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 28, (*ctx).GetU32(11));
        (*ctx).SetS32(9, 3);
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 4294964776u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        // Second increment, for the copy at +28; each write truncates to 16 bits, so 65535 wraps
        // to 0.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(8) + 4294964776u, (ushort)(*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 44, (*ctx).GetU32(12));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 116));
        // r6 = -65536 | 65535 = -1, stored at +48 as 0xFFFFFFFF.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 48, (*ctx).GetU32(6));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(15));
        // +52 gets -16777216, written as 0xFF000000; +56 gets 3, and +44 and +40 get 1.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 52, (*ctx).GetU32(10));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(13));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 56, (*ctx).GetU32(9));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(14));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 32, (*ctx).GetU32(0));
        (*ctx).SetU64(7, (*ctx).GetU64(3) & (*ctx).GetU64(7));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 40, (*ctx).GetU32(12));
        (*ctx).SetU64(7, (*ctx).GetU64(7) | (*ctx).GetU64(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 64, (*ctx).GetU32(0));
        // The word at +116 is written back with bits 0 to 3 cleared by the ANDs with -2, -3, -5
        // and -9, every other bit kept, and bit 3 then set from the word at 4841352.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 116, (*ctx).GetU32(7));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 68, (*ctx).GetU32(0));
        // +72 is zeroed along with +32, +64, +68, +104 and +112.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 72, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 112, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 104, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
