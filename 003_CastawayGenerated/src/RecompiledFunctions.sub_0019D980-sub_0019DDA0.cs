using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Checks that the byte at r4 is 60, then copies the bytes after it into the buffer at r5, at
    /// most r6 - 1 of them, and writes a zero byte after the copy. If the first byte is not 60 it
    /// returns -1 without writing anything. Otherwise copying stops at a zero byte, at byte 62, 47
    /// or 32, or when the buffer is full, and r2 is the offset from the original r4 to the stopping
    /// byte. Example: 60, two other bytes, 62 gives r8 = 2, a zero at r5 + 2 and r2 = 3.
    /// </summary>
    public static unsafe void sub_0019D980(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this address returns true, the whole body is
        // skipped and memory is left as the check left it.
        if (RuntimeDispatcher.CheckEntry(1694080u, ctx, ram))
        {
            return;
        }

        (*ctx).SetZ32((byte)3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
        (*ctx).SetS32((byte)2, 60);
        // The test is taken before r4 advances, so r4 moves one past the first byte whether or not
        // it matches.
        bool cond_1694092u = (*ctx).GetU64((byte)3) == (*ctx).GetU64((byte)2);
        (*ctx).SetS32((byte)4, (*ctx).GetS32((byte)4) + 1);
        if (!cond_1694092u)
        {
            (*ctx).SetS32((byte)2, -1);
            // This routine has no frame and makes no calls, so r31 still holds the caller's
            // address on both exits.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
            return;
        }

        (*ctx).SetS32((byte)6, (*ctx).GetS32((byte)6) - 1);
        (*ctx).SetZ32((byte)7, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
        (*ctx).SetU64((byte)8, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        (*ctx).SetS32((byte)11, 62);
        (*ctx).SetS32((byte)10, 47);
        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)7) & 255u);
        (*ctx).SetS32((byte)9, 32);
        // Loop state: r8 counts bytes copied, r2 holds the current byte (r7 masked to 0..255), r6
        // is now the copy limit, and r3 is recomputed each pass as r5 + r8, the slot for the zero
        // byte if this pass stops.
        while (true)
        {
            bool cond_1694224u = (*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)0);
            (*ctx).SetS32((byte)3, (*ctx).GetS32((byte)5) + (*ctx).GetS32((byte)8));
            if (!cond_1694224u)
            {
                // Bytes 62 and 47 stop the copy the same way; each sets r2 to r8 + 1 before
                // leaving, so the stopping byte itself is never copied.
                if ((*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)11))
                {
                    (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)8) + 1);
                    break;
                }

                if ((*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)10))
                {
                    (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)8) + 1);
                    break;
                }

                // The test for byte 32 is captured before r2 is overwritten with the signed r8 <
                // r6 result, because both decisions below need it.
                bool cond_1694344u = (*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)9);
                (*ctx).SetU64((byte)2, (*ctx).GetS64((byte)8) < (*ctx).GetS64((byte)6) ? 1u : 0u);
                if (!cond_1694344u)
                {
                    // With room left, the byte is stored at r5 + r8, r8 grows, and the next byte
                    // is read from r4 + r8, since r4 itself is never advanced inside this loop.
                    if (!((*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)0)))
                    {
                        (*ctx).SetS32((byte)8, (*ctx).GetS32((byte)8) + 1);
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((byte)3), (byte)(*ctx).GetU32((byte)7));
                        (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)4) + (*ctx).GetS32((byte)8));
                        (*ctx).SetZ32((byte)7, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)2)));
                        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)7) & 255u);
                        continue;
                    }

                    (*ctx).SetS32((byte)3, (*ctx).GetS32((byte)5) + (*ctx).GetS32((byte)8));
                }
            }

            (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)8) + 1);
            // A zero byte, byte 32 and a full buffer all arrive here; r2 = r8 + 1 in every stop
            // case, so the return value does not tell which byte or limit ended the copy.
            break;
        }

        // On every path that did not return -1 the zero byte lands at r5 + r8, even when nothing
        // was copied; with an original r6 of 1 or less that is r5 itself.
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((byte)3), (byte)(*ctx).GetU32((byte)0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Copies bytes from r4 into the buffer at r5 until a zero byte, a byte 60, or r6 - 1 copied
    /// bytes, then writes a zero byte after them and returns the count plus one in r2. Unlike
    /// sub_0019D980 it advances r4 past every copied byte, so r4 ends on the stopping byte.
    /// Example: r6 = 3 and five nonzero bytes other than 60 copy two bytes, put a zero at r5 + 2
    /// and return 3.
    /// </summary>
    public static unsafe void sub_0019DA00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694208u, ctx, ram))
        {
            return;
        }

        (*ctx).SetZ32((byte)8, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
        (*ctx).SetS32((byte)6, (*ctx).GetS32((byte)6) - 1);
        // An empty input (first byte zero) goes straight to the zero byte at r5 with r2 = 1.
        bool cond_1694216u = (*ctx).GetU64((byte)8) == (*ctx).GetU64((byte)0);
        (*ctx).SetU64((byte)7, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        if (!cond_1694216u)
        {
            (*ctx).SetS32((byte)2, 60);
            // A leading byte 60 also copies nothing and yields r2 = 1; r3 already equals r5 for
            // that path.
            bool cond_1694236u = (*ctx).GetU64((byte)8) == (*ctx).GetU64((byte)2);
            (*ctx).SetS32((byte)3, (*ctx).GetS32((byte)5) + (*ctx).GetS32((byte)7));
            if (!cond_1694236u)
            {
                // An original r6 of 1 or less leaves no room for data; the signed test sends that
                // case, negative sizes included, to the zero byte at r5.
                bool cond_1694248u = (*ctx).GetS64((byte)6) <= 0L;
                (*ctx).SetS32((byte)8, 60);
                if (!cond_1694248u)
                {
                    (*ctx).SetZ32((byte)3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
                    // Each pass stores the byte already in r3 at r5 + r7, then steps r4 and reads
                    // the next; r8 was reloaded with 60 so it serves as the stop byte for the
                    // compare below.
                    while (true)
                    {
                        (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)5) + (*ctx).GetS32((byte)7));
                        (*ctx).SetS32((byte)4, (*ctx).GetS32((byte)4) + 1);
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((byte)2), (byte)(*ctx).GetU32((byte)3));
                        (*ctx).SetZ32((byte)2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
                        bool cond_1694308u = (*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)0);
                        (*ctx).SetS32((byte)7, (*ctx).GetS32((byte)7) + 1);
                        if (cond_1694308u)
                        {
                            break;
                        }

                        // The byte-60 test is captured before r2 is overwritten with the signed r7
                        // < r6 result; either one ends the loop.
                        bool cond_1694320u = (*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)8);
                        (*ctx).SetU64((byte)2, (*ctx).GetS64((byte)7) < (*ctx).GetS64((byte)6) ? 1u : 0u);
                        if (cond_1694320u || (*ctx).GetU64((byte)2) == ((*ctx).GetU64((byte)0)))
                        {
                            break;
                        }

                        (*ctx).SetZ32((byte)3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
                    }

                    (*ctx).SetS32((byte)3, (*ctx).GetS32((byte)5) + (*ctx).GetS32((byte)7));
                }
            }
        }
        else
        {
            (*ctx).SetS32((byte)3, (*ctx).GetS32((byte)5) + (*ctx).GetS32((byte)7));
        }

        (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)7) + 1);
        // r3 is r5 + r7 on every path, so the zero byte sits directly after the last copied byte.
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((byte)3), (byte)(*ctx).GetU32((byte)0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Calls sub_0019ACE0 with r4 to r7 as they arrived; if it returns a nonzero address, copies
    /// bytes from there into the buffer at the incoming r6, at most r7 - 1 of them, stopping early
    /// at a zero byte or byte 61, then writes a zero byte after them and returns the count plus
    /// one. A zero address gives r2 = -1 and leaves the buffer untouched. Example: r7 = 4 and a
    /// source without 0 or 61 copies three bytes and returns 4.
    /// </summary>
    public static unsafe void sub_0019DA60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694304u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 48);
        // r16 and r17 are saved as full 128-bit values because they carry the size and the buffer
        // across the call below and must be given back to the caller unchanged.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 32, (*ctx).GetVec((byte)16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 16, (*ctx).GetVec((byte)17));
        (*ctx).SetU64((byte)16, (*ctx).GetU64((byte)7) + ((*ctx).GetU64((byte)0)));
        // The incoming r31 is stored before the next lines replace it with the point this method
        // resumes at after sub_0019ACE0; it is reloaded just before OnReturn.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetU64((byte)31, 1694332u);
        (*ctx).SetU64((byte)17, (*ctx).GetU64((byte)6) + ((*ctx).GetU64((byte)0)));
        // The address returned in r2 moves to r3, so r2 is free for this method's own result.
        sub_0019ACE0(ctx, ram);
        (*ctx).SetU64((byte)3, (*ctx).GetU64((byte)2) + ((*ctx).GetU64((byte)0)));
        if (!((*ctx).GetU64((byte)3) == (*ctx).GetU64((byte)0)))
        {
            (*ctx).SetZ32((byte)4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)3)));
            (*ctx).SetS32((byte)16, (*ctx).GetS32((byte)16) - 1);
            // From here r16 is the copy limit and r5 the count, playing the parts r6 and r7 play
            // in sub_0019DA00.
            bool cond_1694324u = (*ctx).GetU64((byte)4) == (*ctx).GetU64((byte)0);
            (*ctx).SetU64((byte)5, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
            if (!cond_1694324u)
            {
                (*ctx).SetS32((byte)2, 61);
                bool cond_1694356u = (*ctx).GetU64((byte)4) == (*ctx).GetU64((byte)2);
                // A first byte of 61 or a limit of zero or less copies nothing, so the zero byte
                // goes at the buffer start with r2 = 1.
                if (!cond_1694356u && (*ctx).GetS64((byte)16) > 0L)
                {
                    (*ctx).SetU64((byte)4, (*ctx).GetU64((byte)3) + ((*ctx).GetU64((byte)0)));
                    (*ctx).SetS32((byte)6, 61);
                    (*ctx).SetZ32((byte)3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
                    // Same bounded copy as sub_0019DA00, with r17 as destination, r16 as limit and
                    // r6 reloaded with 61 as the stop byte.
                    while (true)
                    {
                        (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)17) + (*ctx).GetS32((byte)5));
                        (*ctx).SetS32((byte)4, (*ctx).GetS32((byte)4) + 1);
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((byte)2), (byte)(*ctx).GetU32((byte)3));
                        (*ctx).SetZ32((byte)2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
                        bool cond_1694420u = (*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)0);
                        (*ctx).SetS32((byte)5, (*ctx).GetS32((byte)5) + 1);
                        if (cond_1694420u)
                        {
                            break;
                        }

                        bool cond_1694412u = (*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)6);
                        (*ctx).SetU64((byte)2, (*ctx).GetS64((byte)5) < (*ctx).GetS64((byte)16) ? 1u : 0u);
                        if (cond_1694412u || (*ctx).GetU64((byte)2) == ((*ctx).GetU64((byte)0)))
                        {
                            break;
                        }

                        (*ctx).SetZ32((byte)3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32((byte)4)));
                    }
                }
            }

            (*ctx).SetS32((byte)3, (*ctx).GetS32((byte)17) + (*ctx).GetS32((byte)5));
            (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)5) + 1);
            // This store is reached whenever sub_0019ACE0 returned nonzero, including when nothing
            // was copied.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32((byte)3), (byte)(*ctx).GetU32((byte)0));
        }
        else
        {
            (*ctx).SetS32((byte)2, -1);
        }

        (*ctx).SetVec((byte)16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 32));
        (*ctx).SetVec((byte)17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 16));
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 48);
        // The saved registers are reloaded and the 48-byte frame released first, so r29 matches
        // its value at entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Stores the word 4931224 (built as 4915200 + 16024) into the first word of the object at r4
    /// and, when bit 0 of r5 is set, passes the same r4 to sub_003C0480. sub_0019DB90 ends with
    /// these same steps.
    /// </summary>
    public static unsafe void sub_0019DB38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694520u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)2, 4915200);
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 16);
        (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)2) + 16024);
        // Only r31 needs saving in this 16-byte frame, because the call below is what replaces it.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetU64((byte)5, (*ctx).GetU64((byte)5) & 1u);
        bool cond_1694564u = (*ctx).GetU64((byte)5) == (*ctx).GetU64((byte)0);
        // The store comes before the bit test, so the first word is replaced whether or not
        // sub_003C0480 runs.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32((byte)4), (*ctx).GetU32((byte)2));
        if (!cond_1694564u)
        {
            (*ctx).SetU64((byte)31, 1694556u);
            sub_003C0480(ctx, ram);
        }

        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Forwards to sub_00262CD8 with r4 moved 4 bytes forward and the other argument registers
    /// untouched, returning whatever that call leaves in r2.
    /// </summary>
    public static unsafe void sub_0019DB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694568u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetU64((byte)31, 1694584u);
        (*ctx).SetS32((byte)4, (*ctx).GetS32((byte)4) + 4);
        sub_00262CD8(ctx, ram);
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Raises r29 by 32 and runs straight into sub_0019DB90, which does not call CheckEntry again
    /// here; since sub_0019DB90 balances its own 48-byte frame, r29 is still 32 higher than at
    /// entry when it returns.
    /// </summary>
    public static unsafe void sub_0019DB88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694600u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 32);
        sub_0019DB90(ctx, ram);
    }

    /// <summary>
    /// Takes an object in r4 and a flag in r5: sets its first word to 4931040 (4915200 + 15840),
    /// passes the word at offset 272 to sub_003E1C90 when that word is nonzero, zeroes the field,
    /// calls sub_0019DD28, sets the first word to 4931224 and, if bit 0 of the flag is set, hands
    /// the object to sub_003C0480. r16 and r17 keep the object and flag across the calls.
    /// </summary>
    public static unsafe void sub_0019DB90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694608u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 48);
        (*ctx).SetS32((byte)2, 4915200);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 32, (*ctx).GetVec((byte)16));
        (*ctx).SetS32((byte)2, (*ctx).GetS32((byte)2) + 15840);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 16, (*ctx).GetVec((byte)17));
        (*ctx).SetU64((byte)16, (*ctx).GetU64((byte)4) + ((*ctx).GetU64((byte)0)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        // The first word is written before offset 272 is read, so 4931040 is already in place
        // while sub_003E1C90 runs.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32((byte)16), (*ctx).GetU32((byte)2));
        (*ctx).SetS32((byte)4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)16) + 272));
        // A zero field skips the call; either way offset 272 is cleared afterwards, so a repeated
        // run on the same object skips sub_003E1C90 unless the field was set again.
        bool cond_1694656u = (*ctx).GetU64((byte)4) == (*ctx).GetU64((byte)0);
        (*ctx).SetU64((byte)17, (*ctx).GetU64((byte)5) + ((*ctx).GetU64((byte)0)));
        if (!cond_1694656u)
        {
            (*ctx).SetU64((byte)31, 1694660u);
            sub_003E1C90(ctx, ram);
        }

        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32((byte)16) + 272, (*ctx).GetU32((byte)0));
        (*ctx).SetU64((byte)31, 1694672u);
        (*ctx).SetU64((byte)4, (*ctx).GetU64((byte)16) + ((*ctx).GetU64((byte)0)));
        // sub_0019DD28 loads 1 into r2; r2 is then reused for the flag test.
        sub_0019DD28(ctx, ram);
        (*ctx).SetS32((byte)3, 4915200);
        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)17) & 1u);
        (*ctx).SetS32((byte)3, (*ctx).GetS32((byte)3) + 16024);
        bool cond_1694680u = (*ctx).GetU64((byte)2) == (*ctx).GetU64((byte)0);
        // As in sub_0019DB38, the 4931224 store precedes the bit test and so happens whether or
        // not sub_003C0480 is called.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32((byte)16), (*ctx).GetU32((byte)3));
        if (!cond_1694680u)
        {
            (*ctx).SetU64((byte)31, 1694700u);
            (*ctx).SetU64((byte)4, (*ctx).GetU64((byte)16) + ((*ctx).GetU64((byte)0)));
            sub_003C0480(ctx, ram);
        }

        (*ctx).SetVec((byte)16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 32));
        (*ctx).SetVec((byte)17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 16));
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Works on the word at offset 272 of the object in r4. It asks sub_003E1D58 for a value, calls
    /// sub_003E1CF0 with (field, 0, 2), asks sub_003E1D58 again, then calls sub_003E1CF0 with
    /// (field, first value, 0) and returns the second value in r2. Example: if the two queries give
    /// 100 and 500, the final call receives 100 and the method returns 500.
    /// </summary>
    public static unsafe void sub_0019DC00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694720u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 64);
        // r16, r17 and r18 are all saved, since they hold the object pointer and both query
        // results across four calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 48, (*ctx).GetVec((byte)16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 32, (*ctx).GetVec((byte)17));
        (*ctx).SetU64((byte)16, (*ctx).GetU64((byte)4) + ((*ctx).GetU64((byte)0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 16, (*ctx).GetVec((byte)18));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetU64((byte)31, 1694752u);
        (*ctx).SetS32((byte)4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)16) + 272));
        // The field is read again from the object in r16 before every call, as r4 is an argument
        // register the callees may change.
        sub_003E1D58(ctx, ram);
        (*ctx).SetS32((byte)4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)16) + 272));
        (*ctx).SetU64((byte)18, (*ctx).GetU64((byte)2) << 32);
        (*ctx).SetS64((byte)18, (*ctx).GetS64((byte)18) >> 32);
        (*ctx).SetU64((byte)5, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        (*ctx).SetU64((byte)31, 1694776u);
        (*ctx).SetS32((byte)6, 2);
        // Arguments here are r4 = field, r5 = 0, r6 = 2; the first result is kept in r18
        // sign-extended, as shifting left 32 and then arithmetic right 32 copies bit 31 into the
        // upper half, so 0xFFFFFFFF becomes -1.
        sub_003E1CF0(ctx, ram);
        (*ctx).SetU64((byte)31, 1694784u);
        (*ctx).SetS32((byte)4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)16) + 272));
        sub_003E1D58(ctx, ram);
        (*ctx).SetS32((byte)4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)16) + 272));
        (*ctx).SetU64((byte)17, (*ctx).GetU64((byte)2) << 32);
        (*ctx).SetS64((byte)17, (*ctx).GetS64((byte)17) >> 32);
        (*ctx).SetU64((byte)5, (*ctx).GetU64((byte)18) + ((*ctx).GetU64((byte)0)));
        (*ctx).SetU64((byte)31, 1694808u);
        (*ctx).SetU64((byte)6, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        // The first result goes back as r5 with r6 = 0, and the second result, held in r17,
        // becomes the return value.
        sub_003E1CF0(ctx, ram);
        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)17) + ((*ctx).GetU64((byte)0)));
        (*ctx).SetVec((byte)16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 48));
        (*ctx).SetVec((byte)17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 32));
        (*ctx).SetVec((byte)18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 16));
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Returns 0 in r2 and changes nothing else.
    /// </summary>
    public static unsafe void sub_0019DC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694840u, ctx, ram))
        {
            return;
        }

        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// If the word at offset 272 of the object in r4 is zero, returns 0; otherwise calls
    /// sub_003E1CC0 with the incoming r5 moved to r4, r5 = 1, r6 unchanged and the field in r7,
    /// returning what that call leaves in r2.
    /// </summary>
    public static unsafe void sub_0019DC80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694848u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetS32((byte)7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)4) + 272));
        // r4 is replaced by the incoming r5 before the branch, so both paths see it moved.
        bool cond_1694860u = !((*ctx).GetU64((byte)7) == (*ctx).GetU64((byte)0));
        (*ctx).SetU64((byte)4, (*ctx).GetU64((byte)5) + ((*ctx).GetU64((byte)0)));
        if (!cond_1694860u)
        {
            (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        }
        else
        {
            (*ctx).SetU64((byte)31, 1694884u);
            (*ctx).SetS32((byte)5, 1);
            sub_003E1CC0(ctx, ram);
        }

        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Returns 0 in r2 and changes nothing else, like sub_0019DC78.
    /// </summary>
    public static unsafe void sub_0019DCB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694896u, ctx, ram))
        {
            return;
        }

        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Calls sub_003E1CF0 with the word at offset 272 of the object in r4, the incoming r5, and 0
    /// in r6, then returns 1 in r2 whatever that call returned.
    /// </summary>
    public static unsafe void sub_0019DCB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694904u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetU64((byte)6, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        (*ctx).SetU64((byte)31, 1694924u);
        (*ctx).SetS32((byte)4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)4) + 272));
        sub_003E1CF0(ctx, ram);
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)2, 1);
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Raises r29 by 16 and runs into sub_0019DCE8, whose frame is balanced, so r29 ends 16 higher
    /// than at entry.
    /// </summary>
    public static unsafe void sub_0019DCE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694944u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        sub_0019DCE8(ctx, ram);
    }

    /// <summary>
    /// Returns in r2 the sign-extended result of sub_003E1D58 on the word at offset 272 of the
    /// object in r4, or 0 without any call when that word is zero.
    /// </summary>
    public static unsafe void sub_0019DCE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1694952u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetS32((byte)4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)4) + 272));
        // r2 is cleared before the test so the zero-field path returns 0.
        bool cond_1694968u = (*ctx).GetU64((byte)4) == (*ctx).GetU64((byte)0);
        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        if (!cond_1694968u)
        {
            (*ctx).SetU64((byte)31, 1694980u);
            // The shift pair spreads bit 31 of the result through the upper 32 bits, so a 32-bit
            // -1 stays -1 as a 64-bit value.
            sub_003E1D58(ctx, ram);
            (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)2) << 32);
            (*ctx).SetS64((byte)2, (*ctx).GetS64((byte)2) >> 32);
        }

        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Returns 0 in r2 and changes nothing else.
    /// </summary>
    public static unsafe void sub_0019DD18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1695000u, ctx, ram))
        {
            return;
        }

        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Returns 0 in r2 and changes nothing else.
    /// </summary>
    public static unsafe void sub_0019DD20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1695008u, ctx, ram))
        {
            return;
        }

        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)0) + ((*ctx).GetU64((byte)0)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Returns 1 in r2 and changes nothing else; sub_0019DB90 calls it.
    /// </summary>
    public static unsafe void sub_0019DD28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1695016u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)2, 1);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Calls through a table whose address is the first word of the object at r4: the entry's
    /// signed 16-bit value at byte 16 is added to r4, and the word at byte 20 is the target; r5 and
    /// r6 pass through and r7 holds the offset. The result becomes 1 if nonzero and 0 if zero
    /// through an unsigned 0 &lt; r2 compare, so negative results also give 1.
    /// </summary>
    public static unsafe void sub_0019DD30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1695024u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetS32((byte)3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)4)));
        (*ctx).SetS32((byte)7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32((byte)3) + 16));
        (*ctx).SetS32((byte)2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)3) + 20));
        // The target is taken from r2 before r2 is reused, and r31 is set to this method's resume
        // point before the indirect call.
        uint jalr_target_1695056u = (*ctx).GetU32((byte)2);
        (*ctx).SetU64((byte)31, 1695052u);
        (*ctx).SetS32((byte)4, (*ctx).GetS32((byte)4) + (*ctx).GetS32((byte)7));
        RuntimeDispatcher.CallIndirect(jalr_target_1695056u, ctx, ram);
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)0) < (*ctx).GetU64((byte)2) ? 1u : 0u);
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Same table call as sub_0019DD30, using the offset at byte 24 and the target at byte 28, with
    /// r5 and r6 passed through; it returns 1 when the result equals the incoming r6 and 0
    /// otherwise, with r16 keeping r6 across the call.
    /// </summary>
    public static unsafe void sub_0019DD60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1695072u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 32);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32((byte)29) + 16, (*ctx).GetVec((byte)16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetU64((byte)16, (*ctx).GetU64((byte)6) + ((*ctx).GetU64((byte)0)));
        (*ctx).SetS32((byte)7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)4)));
        (*ctx).SetS32((byte)3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32((byte)7) + 24));
        (*ctx).SetS32((byte)2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)7) + 28));
        uint jalr_target_1695104u = (*ctx).GetU32((byte)2);
        (*ctx).SetU64((byte)31, 1695108u);
        (*ctx).SetS32((byte)4, (*ctx).GetS32((byte)4) + (*ctx).GetS32((byte)3));
        // Afterwards equality is tested by XOR-ing the result with the saved r6 and checking that
        // the difference is below 1: r6 = 5 and a result of 5 give 0, then 1.
        RuntimeDispatcher.CallIndirect(jalr_target_1695104u, ctx, ram);
        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)2) ^ (*ctx).GetU64((byte)16));
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetVec((byte)16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32((byte)29) + 16));
        (*ctx).SetU64((byte)2, (*ctx).GetU64((byte)2) < 1UL ? 1u : 0u);
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }

    /// <summary>
    /// Same table call with the offset at byte 72 and the target at byte 76, passing the incoming
    /// r5 and r6 = 1; the callee's r2 is returned unchanged.
    /// </summary>
    public static unsafe void sub_0019DDA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1695136u, ctx, ram))
        {
            return;
        }

        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) - 16);
        (*ctx).SetS32((byte)6, 1);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32((byte)29), (*ctx).GetU64((byte)31));
        (*ctx).SetS32((byte)3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)4)));
        (*ctx).SetS32((byte)7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32((byte)3) + 72));
        (*ctx).SetS32((byte)2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32((byte)3) + 76));
        uint jalr_target_1695152u = (*ctx).GetU32((byte)2);
        (*ctx).SetU64((byte)31, 1695168u);
        (*ctx).SetS32((byte)4, (*ctx).GetS32((byte)4) + (*ctx).GetS32((byte)7));
        RuntimeDispatcher.CallIndirect(jalr_target_1695152u, ctx, ram);
        (*ctx).SetU64((byte)31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32((byte)29)));
        (*ctx).SetS32((byte)29, (*ctx).GetS32((byte)29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32((byte)31));
    }
}
