/*
 * Two routines run on emulated CPU state: registers live in the CpuContext, memory is the byte
 * block in ram, and they follow MIPS register use, with arguments from register 4 upward, results
 * in register 2, registers 16 to 21 kept across calls, register 29 as the stack pointer and
 * register 31 as the return address. Comparisons against register 0 are zero tests. sub_004582A0
 * walks an array of entry pointers held by an object. It passes each entry's data, and then each
 * entry, to two callees. It then handles the object's +0x10 word and the array storage, and can
 * pass the object itself on. sub_004583D8 gets a handle from sub_003C6858, reads its contents into
 * a zero-terminated buffer through a function pointer, and scans that buffer byte by byte, handing
 * each leading byte value to a different helper. Each routine opens with
 * RuntimeDispatcher.CheckEntry and ends with RuntimeDispatcher.OnReturn on the saved return
 * address.
 */
using System.Diagnostics.CodeAnalysis;
using Castaway.Core;

namespace Castaway.Generated
{
    [SuppressMessage("Style", "IDE1006")]
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to hold an object whose words at +0 and +4 bound an array of 4-byte
        /// entry pointers, and register 5 a flag word of which only bit 0 is read.
        /// </summary>
        public static unsafe void sub_004582A0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is pushed and
            // no register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x004582A0, ctx, ram)) return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x00000050);
            // Reserves a 0x50-byte frame and saves registers 16 to 19 as 128-bit values and the
            // return address at offset 0, because the body reuses them across calls; the epilogue
            // reloads them from the same offsets.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(19));
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u, (*ctx).GetU64(31));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000000u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000004u));
            // Register 3 holds the array start and register 2 its end, and equal words mean there
            // are no entries, so the walk is skipped. Register 19 keeps the original register 5
            // for the flag test near the end.
            bool listEmpty = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            if (!listEmpty)
            {
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000000u));
                // Register 18 holds the next slot address, current + 4, so the position lasts
                // through the calls. Example: start 0x1000 and end 0x1008 visit slots 0x1000 and
                // 0x1004, then stop when register 18 reaches 0x1008.
                while (true)
                {
                    // A zero slot is passed over without any call.
                    bool entryNull = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                    (*ctx).SetS32(18, (*ctx).GetS32(3) + 0x00000004);
                    if (!entryNull)
                    {
                        (*ctx).SetS32(4, (*ctx).GetS32(16) + 0x00000004);
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000004u));
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000004u));
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                        // Reads the entry's words at +4 and +8. On both paths register 4 ends up
                        // holding the entry's +4 word; the else path first steps register 3 by 8
                        // while it is below the +8 word.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000000u));
                        }
                        else
                        {
                            (*ctx).SetS32(3, (*ctx).GetS32(3) + 0x00000008);
                            bool more;
                            do
                            {
                                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                                more = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                                (*ctx).SetS32(3, (*ctx).GetS32(3) + 0x00000008);
                            } while (more);
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000000u));
                        }
                        // sub_003C0540 gets the entry's +4 word only when that word is nonzero,
                        // and sub_003C0480 then gets the entry pointer itself, in that order.
                        if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
                        {
                            (*ctx).SetU64(31, 0x00458324ul);
                            sub_003C0540(ctx, ram);
                        }
                        (*ctx).SetU64(31, 0x0045832Cul);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_003C0480(ctx, ram);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000004u));
                    (*ctx).SetU64(3, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    // The end word at +4 is read again from memory after the calls, so the stop
                    // test uses its current value rather than the one read before the walk.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                    {
                        break;
                    }
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000000u));
                }
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000010u));
            // When the object's +0x10 word is nonzero, sub_003BFF60 gets sub_003BD250's result in
            // register 4 and that word in register 5. When the word is zero, neither call happens.
            // Either way register 3 is reloaded with the array start.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000000u));
            }
            else
            {
                (*ctx).SetU64(31, 0x00458350ul);
                sub_003BD250(ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000010u));
                (*ctx).SetU64(31, 0x0045835Cul);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_003BFF60(ctx, ram);
                // Once the word is cleared, a later run of this routine finds zero at +0x10 and
                // skips both calls.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x00000010u, (*ctx).GetU32(0));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000000u));
            }
            (*ctx).SetU64(16, (*ctx).GetU64(19) & 0x00000001ul);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x00000004u));
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
            // Register 16 now holds bit 0 of the original register 5, and register 4 keeps the
            // array start for the test below.
            bool nothingLeft = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!nothingLeft)
            {
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 0x00000004);
                while (true)
                {
                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        break;
                    }
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 0x00000004);
                }
            }
            // The array's own start pointer goes to sub_003C0540 only when it is nonzero, in the
            // same way as the per-entry call above.
            if ((*ctx).GetU64(4) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 0x004583A8ul);
                sub_003C0540(ctx, ram);
            }
            // Bit 0 of the original register 5 decides whether the object itself goes to
            // sub_003C0480: a value of 3 gives 1 and makes the call, while 2 gives 0 and skips it.
            // Register 16 is reloaded from the frame before the test and again after the call, so
            // it is restored on both paths.
            bool keepSelf = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u));
            if (!keepSelf)
            {
                (*ctx).SetU64(31, 0x004583B8ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_003C0480(ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u));
            }
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000000u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x00000050);
            // Control goes back through the dispatcher, using the return address reloaded from
            // frame offset 0.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }


        /// <summary>
        /// Takes an object pointer in register 4 and two further values in registers 5 and 6, which
        /// are passed on to sub_003C6858. It leaves 1 in register 2 after a full read and scan, and
        /// 0 on each failure path.
        /// </summary>
        public static unsafe void sub_004583D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004583D8, ctx, ram)) return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x00000090);
            // Frame of 0x90 bytes: registers 16 to 21 and the return address are saved from offset
            // 0x20 up, while offsets 0x10, 0x14 and 0x18 are local word slots whose addresses are
            // handed to callees.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000060u, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000080u, (*ctx).GetVec(16));
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000070u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(21));
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000050u, (*ctx).GetVec(19));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetU64(31));
            (*ctx).SetU64(31, 0x00458410ul);
            // Clears frame slot 0x10 before any call, so it reads as zero unless a callee stores
            // into it through its address.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetU32(0));
            // Called with register 4 set to zero, and its register 2 result is overwritten
            // straight after.
            sub_004827E0(ctx, ram);
            (*ctx).SetS32(2, unchecked((int)0x00530000));
            (*ctx).SetS32(20, (*ctx).GetS32(29) + 0x00000010);
            (*ctx).SetS32(21, (*ctx).GetS32(2) + 0x000011B0);
            (*ctx).SetS32(7, unchecked((int)0x00500000));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(7, (*ctx).GetS32(7) + 0x00005D70);
            (*ctx).SetU64(8, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetS32(9, unchecked((int)0x80000000));
            (*ctx).SetU64(31, 0x00458440ul);
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Register 4, kept in 21, holds 0x00530000 + 0x11B0, and register 5, kept in 20, holds
            // the address of frame slot 0x10. Registers 6 and 8 carry the caller's registers 5 and
            // 6, register 7 holds 0x00500000 + 0x5D70, register 9 holds 0x80000000 and register 10
            // holds zero.
            sub_003C6858(ctx, ram);
            // A zero result ends the routine with 0. Otherwise the word left in frame slot 0x10
            // serves as a handle, and the handle's +0x14 word becomes a byte count in register 17.
            bool opened = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
            if (!opened)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetU64(31, 0x00458458ul);
                (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00000014u));
                sub_003BD250(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(17) + 0x00000001);
                (*ctx).SetU64(31, 0x00458468ul);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // sub_003BFB58 gets sub_003BD250's result, count + 1 and zero. Its result, kept in
                // register 19, is used as a buffer below, and a zero result takes the failure
                // path.
                sub_003BFB58(ctx, ram);
                (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                bool allocated = (*ctx).GetU64(19) != (*ctx).GetU64(0);
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
                // On failure the pair in registers 21 and 20, with the handle in register 7, goes
                // to sub_003DA0A8 before 0 is returned.
                if (!allocated)
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x00458480ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    sub_003DA0A8(ctx, ram);
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
                else
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 0x00000028u));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0x00000018u));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x0000001Cu));
                    // The call target is found through the handle: its word at +0x28 points to a
                    // record whose signed 16-bit value at +0x18 is added to the handle to form
                    // register 4, and whose word at +0x1C is the target. For example 0xFFF8 reads
                    // as -8, so register 4 becomes the handle minus 8. Registers 5 and 6 carry the
                    // buffer and the count.
                    uint readTarget = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x004584A4ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(readTarget, ctx, ram);
                    (*ctx).SetS32(3, (*ctx).GetS32(19) + (*ctx).GetS32(17));
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // Register 16 keeps the call's result, and a zero byte is stored at buffer +
                    // count, the extra byte sized in above; for a count of 100 this is offset 100
                    // of 101.
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3), (byte)(*ctx).GetU32(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x004584BCul);
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    // The same register 21 and 20 pair goes to sub_003DA0A8 on this path as well.
                    sub_003DA0A8(ctx, ram);
                    bool loaded = false;
                    // The scan continues only when the call's result equals the count. In that
                    // case the count is written to the object's +0x14 word, a second sub_003BFB58
                    // call uses that count, and its result is stored at +0x10 even when it is
                    // zero.
                    if ((*ctx).GetU64(16) == (*ctx).GetU64(17))
                    {
                        (*ctx).SetU64(31, 0x004584CCul);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0x00000014u, (*ctx).GetU32(17));
                        sub_003BD250(ctx, ram);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0x00000014u));
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x004584DCul);
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_003BFB58(ctx, ram);
                        loaded = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0x00000010u, (*ctx).GetU32(2));
                    }
                    // A short result, or a zero second result, sends the first buffer with
                    // sub_003BD250's result to sub_003BFF60 and returns 0. After a short result
                    // the +0x10 word is left unchanged.
                    if (!loaded)
                    {
                        (*ctx).SetU64(31, 0x004584ECul);
                        sub_003BD250(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x004584F8ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        sub_003BFF60(ctx, ram);
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                    else
                    {
                        // The second result is also stored at +0x18. Register 17 starts at -1; the
                        // 91 branch raises it and the default branch can set it to 0. Frame slot
                        // 0x14 becomes a cursor that starts at the first byte of the buffer.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0x00000018u, (*ctx).GetU32(2));
                        (*ctx).SetS32(17, -1);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x00000014u, (*ctx).GetU32(19));
                        // Each pass stops on a zero byte at the cursor. Otherwise it calls
                        // sub_00461D88 with the object and the cursor's address, so that callee
                        // can move the cursor, and the byte at the possibly moved cursor picks the
                        // branch.
                        while (true)
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x00000014u));
                            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                            bool atEnd = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            (*ctx).SetS32(16, (*ctx).GetS32(29) + 0x00000014);
                            if (atEnd)
                            {
                                break;
                            }
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x00458600ul);
                            (*ctx).SetU64(20, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            sub_00461D88(ctx, ram);
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x00000014u));
                            (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(2)));
                            bool hasMore = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                            (*ctx).SetS32(2, 0x0000000D);
                            if (!hasMore)
                            {
                                break;
                            }

                            // Branching uses the sign-extended byte. Values 13, 10 and 59 go to
                            // sub_00461DD8, 91 goes to sub_00458650, and anything else takes the
                            // default path. Bytes below 14, negatives included, are tested only
                            // against 13 and 10, and the rest only against 59 and 91; 9 or 0xC3,
                            // read as -61, take the default path.
                            bool skipLine = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 0x000000000000000EL ? 1 : 0));
                            if (!skipLine)
                            {
                                bool notControl = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                (*ctx).SetS32(2, 0x0000000A);
                                if (!notControl)
                                {
                                    skipLine = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                                    (*ctx).SetS32(2, -0x00000001);
                                }
                                else
                                {
                                    (*ctx).SetS32(2, 0x0000003B);
                                    skipLine = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                                    (*ctx).SetS32(2, 0x0000005B);
                                    if (!skipLine)
                                    {
                                        bool isSection = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                                        (*ctx).SetS32(2, -0x00000001);
                                        if (isSection)
                                        {
                                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                            (*ctx).SetU64(31, 0x00458550ul);
                                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                            // A nonzero register 2 from sub_00458650 raises
                                            // register 17 by one, -1 to 0 or 0 to 1, while zero
                                            // leaves it unchanged. The loop then restarts from the
                                            // cursor.
                                            sub_00458650(ctx, ram);
                                            (*ctx).SetS32(3, (*ctx).GetS32(17) + 0x00000001);
                                            if ((*ctx).GetU64(2) != 0ul)
                                            {
                                                (*ctx).SetU64(17, (*ctx).GetU64(3));
                                            }
                                            continue;
                                        }
                                    }
                                }
                            }

                            if (skipLine)
                            {
                                (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, 0x00458568ul);
                                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                // The callees reached from the cursor get the object in register 4
                                // and the cursor's address in register 5.
                                sub_00461DD8(ctx, ram);
                                continue;
                            }

                            // Register 2 holds -1 on each path that reaches this test, so it
                            // checks whether register 17 still has its starting value.
                            bool noSection = (*ctx).GetU64(17) == (*ctx).GetU64(2);
                            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                            if (noSection)
                            {
                                (*ctx).SetU64(31, 0x00458580ul);
                                (*ctx).SetS32(4, 0x00000014);
                                // sub_003C03B0 is called with 20 in register 4. The words at +4,
                                // +8 and +12 of its result are then zeroed, and the result is
                                // stored in frame slot 0x18.
                                sub_003C03B0(ctx, ram);
                                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0x00000004u, (*ctx).GetU32(0));
                                (*ctx).SetS32(2, (*ctx).GetS32(3) + 0x00000004);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0x00000008u, (*ctx).GetU32(0));
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0x00000004u, (*ctx).GetU32(0));
                                bool sectionNull = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x00000018u, (*ctx).GetU32(3));
                                // For a nonzero result the result's +0 word is zeroed and the
                                // object's +4 and +8 words are compared. Example: with +4 at
                                // 0x2000 and +8 at 0x2010, the result is stored at 0x2000 and +4
                                // becomes 0x2004. When +4 is not below +8, sub_004615D0 gets the
                                // object and the address of slot 0x18 instead. Register 17 then
                                // becomes 0.
                                if (!sectionNull)
                                {
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0x00000004u));
                                    (*ctx).SetS32(6, (*ctx).GetS32(29) + 0x00000018);
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0x00000008u));
                                    (*ctx).SetU64(2, (ulong)((*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1 : 0));
                                    bool full = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0x00000000u, (*ctx).GetU32(0));
                                    if (!full)
                                    {
                                        (*ctx).SetS32(2, (*ctx).GetS32(5) + 0x00000004);
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0x00000004u, (*ctx).GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0x00000000u, (*ctx).GetU32(3));
                                    }
                                    else
                                    {
                                        (*ctx).SetU64(31, 0x004585CCul);
                                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                        sub_004615D0(ctx, ram);
                                    }
                                    (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                }
                                (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                            }
                            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x004585E0ul);
                            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            // Each default-path byte ends here, with the object, the cursor's
                            // address and the current register 17 value.
                            sub_004587F8(ctx, ram);
                        }
                        (*ctx).SetU64(31, 0x00458618ul);
                        // Once a zero byte ends the scan, the first buffer goes with
                        // sub_003BD250's result to sub_003BFF60 and 1 is returned, while the
                        // second buffer stays referenced from +0x10 and +0x18.
                        sub_003BD250(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x00458624ul);
                        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                        sub_003BFF60(ctx, ram);
                        (*ctx).SetS32(2, 0x00000001);
                    }
                }
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000080u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000070u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000060u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000050u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000040u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x00000090);
            // Registers 16 to 21 and 31 were reloaded from their saved offsets on success and
            // failure alike before this return through the dispatcher.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
