/*
 * Two routines work on an emulated register file (CpuContext) and RAM through Ps2Memory.
 * Throughout, r0 is read as zero, arguments travel in r4 and r5, results come back in r2, and r31
 * holds the continuation. sub_004281C8 reserves a span, sized in multiples of 128 bytes, in a
 * region described by words at 4849664 plus 16240 to 16252. It restarts at the region start when
 * the span would reach the limit, and it spins while the word at +16252 lies in its way.
 * sub_004282F0 bumps a counter on an object and, if the object's list is non-empty, writes records
 * for that list into a span reserved by sub_004281C8. It then fills a node, passes it to
 * sub_00428078, and may call three more routines on the word at +84.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a byte count in r5 and returns the span start in r2. On return, +16248 holds the
        /// span end and the counter at +16240 is one higher.
        /// </summary>
        public static unsafe void sub_004281C8(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the method returns at once: none of
            // the body runs, including the OnReturn call at the end.
            if (RuntimeDispatcher.CheckEntry(4358600, ctx, ram)) return;
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(2) + 16244));
            (*ctx).SetU64(12, (((*ctx).GetU64(3) + (*ctx).GetU64(0))));
            (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(3) + 16248));
            (*ctx).SetS32(5, (((*ctx).GetS32(5) + 127)));
            (*ctx).SetS32(2, -128);
            (*ctx).SetS32(6, 4849664);
            (*ctx).SetU64(9, (((*ctx).GetU64(5) & (*ctx).GetU64(2))));
            (*ctx).SetS32(3, 65536);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(6) + 16240));
            (*ctx).SetU64(3, (((*ctx).GetU64(3) | 57344)));
            (*ctx).SetS32(4, (((*ctx).GetS32(10) + (*ctx).GetS32(9))));
            (*ctx).SetS32(3, (((*ctx).GetS32(7) + (*ctx).GetS32(3))));
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetU64(4, (((*ctx).GetU64(4) < (*ctx).GetU64(3)) ? 1UL : 0UL));
            (*ctx).SetS32(5, (((*ctx).GetS32(5) + 1)));
            (*ctx).SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(12) + 16248));
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(2) + 16252));
            // The unnumbered lines above do the setup. They round r5 up to a multiple of 128 ((n +
            // 127) & -128, so 200 gives 256 and 0 gives 0). They load the region start S from
            // +16244 into r7 and the position P from +16248 into r10 and r11. r4 is set to whether
            // P plus the rounded size is below S + 122880 (65536 | 57344). If it is not below,
            // including when exactly equal, the span restarts at S: with P = S + 122800 and size
            // 128, r10 becomes S.
            if (((*ctx).GetU64(4) == 0))
            {
                (*ctx).SetU64(10, (*ctx).GetU64(7));
            }
            // r8 holds the watched word W from +16252. r11 keeps the position R from before any
            // restart, and the case tests below compare against it.
            bool cond102 = (((*ctx).GetU64(11) != (*ctx).GetU64(8)));
            // The incremented counter is stored back on every path, before any waiting happens.
            Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(6) + 16240, (*ctx).GetU32(5));
            // This case table leaves r2 nonzero when the span must wait; every branch sets r5 to
            // the span end E = r10 + size. W equal to R never waits. W below R waits only after a
            // restart (r10 below R) and when E is not below W. W above R always waits after a
            // restart, and otherwise waits when E is not below W.
            if (!cond102)
            {
                (*ctx).SetS32(5, (((*ctx).GetS32(10) + (*ctx).GetS32(9))));
                (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            }
            else
            {
                (*ctx).SetU64(2, (((*ctx).GetU64(8) < (*ctx).GetU64(11)) ? 1UL : 0UL));
                // Taken when W is below R; r2 is then reused for the restart test r10 < R.
                bool cond130 = (((*ctx).GetU64(2) != (*ctx).GetU64(0)));
                (*ctx).SetU64(2, (((*ctx).GetU64(10) < (*ctx).GetU64(11)) ? 1UL : 0UL));
                if (cond130)
                {
                    (*ctx).SetS32(5, (((*ctx).GetS32(10) + (*ctx).GetS32(9))));
                    bool cond143 = (((*ctx).GetU64(2) == (*ctx).GetU64(0)));
                    (*ctx).SetU64(3, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    // After a restart, r3 becomes 1 exactly when E is not below W, because the xor
                    // inverts the less-than result. Without a restart, r3 stays 0 and no wait
                    // follows.
                    if (!cond143)
                    {
                        (*ctx).SetU64(2, (((*ctx).GetU64(5) < (*ctx).GetU64(8)) ? 1UL : 0UL));
                        (*ctx).SetU64(3, (((*ctx).GetU64(2) ^ 1)));
                    }
                    (*ctx).SetU64(2, ((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                }
                else
                {
                    (*ctx).SetS32(5, (((*ctx).GetS32(10) + (*ctx).GetS32(9))));
                    // Here W is above R; cond172 records whether the span restarted.
                    bool cond172 = (((*ctx).GetU64(2) != (*ctx).GetU64(0)));
                    (*ctx).SetU64(3, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    bool cond183 = false;
                    // Without a restart, cond183 is true only when E lies below W. That is the one
                    // case in this branch that needs no wait, and r2 is zeroed for it.
                    if (!cond172)
                    {
                        (*ctx).SetU64(2, (((*ctx).GetU64(5) < (*ctx).GetU64(8)) ? 1UL : 0UL));
                        cond183 = (((*ctx).GetU64(2) != (*ctx).GetU64(0)));
                        (*ctx).SetU64(2, ((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                    }
                    // Every other case in this branch, every restart included, sets r2 to 1 so the
                    // wait loop runs.
                    if (!cond183)
                    {
                        (*ctx).SetS32(3, 1);
                        (*ctx).SetU64(2, ((*ctx).GetU64(3) + (*ctx).GetU64(0)));
                    }
                }
            }
            // The decision is captured before r2 is overwritten with the base address, so it
            // survives the reload.
            bool cond216 = (((*ctx).GetU64(2) == (*ctx).GetU64(0)));
            (*ctx).SetS32(2, 4849664);
            // The wait loop keeps r8 = E and r9 = 1. It sets r6 to a fresh read of the position
            // word and r7 to the restart flag (r10 below that position). Each pass then re-applies
            // the same case table to a new read of +16252.
            if (!cond216)
            {
                (*ctx).SetS32(11, 4849664);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(2) + 16248));
                (*ctx).SetU64(8, (((*ctx).GetU64(5) + (*ctx).GetU64(0))));
                (*ctx).SetS32(9, 1);
                (*ctx).SetU64(7, (((*ctx).GetU64(10) < (*ctx).GetU64(6)) ? 1UL : 0UL));
                // Nothing inside the loop stores to +16252. The exit therefore depends on the
                // value read there changing or already passing the tests.
                do
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(11) + 16252));
                    // A watched word equal to the position ends the loop with r2 = 0.
                    bool cond288 = (((*ctx).GetU64(6) == (*ctx).GetU64(3)));
                    (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    if (!cond288)
                    {
                        (*ctx).SetU64(2, (((*ctx).GetU64(3) < (*ctx).GetU64(6)) ? 1UL : 0UL));
                        // W below the position: after a restart, r4 ends as 1 (keep waiting)
                        // unless E is below W; without a restart, r4 stays 0.
                        if (((*ctx).GetU64(2) != 0))
                        {
                            bool cond308 = (((*ctx).GetU64(7) == (*ctx).GetU64(0)));
                            (*ctx).SetU64(4, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                            if (!cond308)
                            {
                                (*ctx).SetU64(2, (((*ctx).GetU64(8) < (*ctx).GetU64(3)) ? 1UL : 0UL));
                                (*ctx).SetU64(4, (((*ctx).GetU64(9) + (*ctx).GetU64(0))));
                                if (((*ctx).GetU64(2) != 0))
                                {
                                    (*ctx).SetU64(4, (*ctx).GetU64(0));
                                }
                            }
                        }
                        else
                        {
                            // W above the position: after a restart, the r4 = 1 below always keeps
                            // the loop going.
                            bool cond333 = (((*ctx).GetU64(7) != (*ctx).GetU64(0)));
                            (*ctx).SetU64(4, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                            if (!cond333)
                            {
                                (*ctx).SetU64(2, (((*ctx).GetU64(8) < (*ctx).GetU64(3)) ? 1UL : 0UL));
                                bool cond344 = (((*ctx).GetU64(2) != (*ctx).GetU64(0)));
                                (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                                if (cond344)
                                {
                                    // r2 was just set from r4, which is 0 here. This continue
                                    // therefore goes straight to the while test and ends the loop:
                                    // no restart, and E is below W.
                                    continue;
                                }
                            }
                            (*ctx).SetS32(4, 1);
                        }
                        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                    }
                } while ((*ctx).GetU64(2) != (*ctx).GetU64(0));
            }
            // The span end E becomes the new position at +16248 only after any waiting, and r2
            // returns the span start r10.
            Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(12) + 16248, (*ctx).GetU32(5));
            (*ctx).SetU64(2, ((*ctx).GetU64(10) + (*ctx).GetU64(0)));
// Returns through the dispatcher to the address in r31, which the caller loads before the call.
RuntimeDispatcher.OnReturn(ctx,((uint)(*ctx).GetU32(31)));
        }

        /// <summary>
        /// Takes an object pointer in r4, keeps it in r16, and works through the object's fields at
        /// +80, +84, +136, +156 and +160.
        /// </summary>
        public static unsafe void sub_004282F0(CpuContext* ctx, byte* ram)
        {
            // As in sub_004281C8, a true result from CheckEntry skips the whole body, frame
            // handling included.
            if (RuntimeDispatcher.CheckEntry(4358896, ctx, ram)) return;
            (*ctx).SetS32(29, (((*ctx).GetS32(29) + -64)));
            // A 64-byte frame stores the full 128-bit r16, r17 and r18 at +48, +32 and +16, and
            // r31 at +0. All are restored before the final OnReturn, because this method
            // overwrites them, and r31 is overwritten at every call.
            Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (((*ctx).GetU64(4) + (*ctx).GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)(*ctx).GetU32(29) + 16, (*ctx).GetVec(18));
            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetU64(2, (Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetU32(16) + 136)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(16) + 156));
            (*ctx).SetS64(2, ((*ctx).GetS64(2) + 1L));
            // The 64-bit counter at +136 is incremented and stored even when the list head at +156
            // is zero. In that case nothing else happens beyond restoring the saved registers.
            bool cond18 = (((*ctx).GetU64(3) != (*ctx).GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(16) + 136, (*ctx).GetU64(2));
            // The requested size is the word at +160 times 128, plus 48. A value of 2 gives 256 |
            // 48 = 304, which sub_004281C8 rounds up to 384. The 48 equals the six doublewords of
            // the trailer written after the records.
            if (cond18)
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(16) + 160));
                (*ctx).SetS32(5, (((*ctx).GetS32(5) << 7)));
                (*ctx).SetU64(31, 4358956);
                (*ctx).SetU64(5, (((*ctx).GetU64(5) | 48)));
                // r31 is set to a continuation value first, because sub_004281C8 ends by passing
                // r31 to RuntimeDispatcher.OnReturn. The span start comes back in r2 and is kept
                // in r18.
                sub_004281C8(ctx, ram);
                (*ctx).SetU64(18, (((*ctx).GetU64(2) + (*ctx).GetU64(0))));
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(16) + 156));
                (*ctx).SetS32(2, 805306368);
                (*ctx).SetS32(25, 5832704);
                // r8 walks the list starting from the head at +156. r7 is the output cursor: the
                // span start ORed with 805306368, a value also placed in r9.
                bool cond61 = (((*ctx).GetU64(8) == (*ctx).GetU64(0)));
                (*ctx).SetU64(7, (((*ctx).GetU64(18) | (*ctx).GetU64(2))));
                // Each record's constant slots come from registers filled once here. r24 goes to
                // offset 0, r17 to 16, r15 = 14 to 24, r14 = 80 to 40, r13 = 81 to 56, r12 = 82 to
                // 72 and r11 = 83 to 88. r10 (32768 shifted left 44) and r9 are ORed into the
                // words at 96 and 112.
                if (!cond61)
                {
                    (*ctx).SetS32(24, 268435456);
                    (*ctx).SetU64(24, (((*ctx).GetU64(24) | 6)));
                    (*ctx).SetU64(17, (((*ctx).GetU64(0) | 32768)));
                    (*ctx).SetU64(17, ((((ulong)((*ctx).GetU64(17)) << (((int)(45) & 63))))& 0xFFFFFFFFFFFFFFFF));
                    (*ctx).SetU64(17, (((*ctx).GetU64(17) | 4)));
                    (*ctx).SetS32(15, 14);
                    (*ctx).SetS32(14, 80);
                    (*ctx).SetS32(13, 81);
                    (*ctx).SetS32(12, 82);
                    (*ctx).SetS32(11, 83);
                    (*ctx).SetU64(10, (((*ctx).GetU64(0) | 32768)));
                    (*ctx).SetU64(10, ((((ulong)((*ctx).GetU64(10)) << (((int)(44) & 63))))& 0xFFFFFFFFFFFFFFFF));
                    (*ctx).SetS32(9, 805306368);
                    (*ctx).SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetU32(8) + 95));
                    // Each node can emit up to two 128-byte records. The walk follows the next
                    // pointer at +100, and r2 carries the current node's byte at +95 into the test
                    // at the top.
                    while (true)
                    {
                        bool cond196 = (((*ctx).GetU64(2) == (*ctx).GetU64(0)));
                        (*ctx).SetS32(5, (((*ctx).GetS32(8) + 116)));
                        // The first record is emitted only when the byte at +95 is nonzero. Its
                        // fields come from the node's block at +116 (r5) and the words at +68 and
                        // +128.
                        if (!cond196)
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(8) + 68));
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(8) + 128));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU64(24));
                            (*ctx).SetU64(4, ((((ulong)((*ctx).GetU64(4)) << (((int)(32) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            // Offsets 8, 48, 80, 104 and 120 of every record are stored as zero
                            // from r0.
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 8, (*ctx).GetU64(0));
                            (*ctx).SetU64(6, ((((ulong)((*ctx).GetU64(6)) << (((int)(32) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 16, (*ctx).GetU64(17));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 24, (*ctx).GetU64(15));
                            (*ctx).SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetU32(5) + 6));
                            (*ctx).SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetU32(5) + 7));
                            (*ctx).SetU64(2, ((((ulong)((*ctx).GetU64(2)) << (((int)(48) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 40, (*ctx).GetU64(14));
                            (*ctx).SetU64(4, (((*ctx).GetU64(4) | (*ctx).GetU64(2))));
                            (*ctx).SetU64(3, ((((ulong)((*ctx).GetU64(3)) << (((int)(56) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            (*ctx).SetU64(4, (((*ctx).GetU64(4) | (*ctx).GetU64(3))));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 48, (*ctx).GetU64(0));
                            // Offset 32 merges, by OR, the word from +68 shifted left 32 with the
                            // bytes at r5+6 and r5+7 shifted left 48 and 56.
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 32, (*ctx).GetU64(4));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 56, (*ctx).GetU64(13));
                            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(5) + 4));
                            (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(5) + 2));
                            (*ctx).SetU64(2, ((((ulong)((*ctx).GetU64(2)) << (((int)(32) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 72, (*ctx).GetU64(12));
                            (*ctx).SetU64(3, (((*ctx).GetU64(3) | (*ctx).GetU64(2))));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 80, (*ctx).GetU64(0));
                            // Offset 64 holds the halfword at r5+2 in its low bits and the
                            // halfword at r5+4 shifted left 32.
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 64, (*ctx).GetU64(3));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 88, (*ctx).GetU64(11));
                            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(8) + 116));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 104, (*ctx).GetU64(0));
                            (*ctx).SetU64(2, (((*ctx).GetU64(2) | 32768)));
                            (*ctx).SetU64(2, (((*ctx).GetU64(2) | (*ctx).GetU64(10))));
                            // Offset 96 is the halfword at the block start with 32768 and r10 ORed
                            // in.
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 96, (*ctx).GetU64(2));
                            (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(8) + 116));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 120, (*ctx).GetU64(0));
                            (*ctx).SetU64(3, (((*ctx).GetU64(3) | (*ctx).GetU64(9))));
                            (*ctx).SetU64(6, (((*ctx).GetU64(6) | (*ctx).GetU64(3))));
                            // Offset 112 is the word from +128 shifted left 32, ORed with that
                            // same halfword and r9. The cursor then moves on by 128.
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 112, (*ctx).GetU64(6));
                            (*ctx).SetS32(7, (((*ctx).GetS32(7) + 128)));
                        }
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(8) + 40));
                        bool cond579 = (((*ctx).GetU64(6) == (*ctx).GetU64(0)));
                        (*ctx).SetS32(5, (((*ctx).GetS32(8) + 108)));
                        // The second record is gated by the word at +40, which also supplies its
                        // offset-112 high word. Its fields come from the block at +108 and the
                        // word at +64, in the same layout as the first record.
                        if (!cond579)
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(8) + 64));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU64(24));
                            (*ctx).SetU64(6, ((((ulong)((*ctx).GetU64(6)) << (((int)(32) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 8, (*ctx).GetU64(0));
                            (*ctx).SetU64(4, ((((ulong)((*ctx).GetU64(4)) << (((int)(32) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 16, (*ctx).GetU64(17));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 24, (*ctx).GetU64(15));
                            (*ctx).SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetU32(5) + 6));
                            (*ctx).SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetU32(5) + 7));
                            (*ctx).SetU64(2, ((((ulong)((*ctx).GetU64(2)) << (((int)(48) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 40, (*ctx).GetU64(14));
                            (*ctx).SetU64(4, (((*ctx).GetU64(4) | (*ctx).GetU64(2))));
                            (*ctx).SetU64(3, ((((ulong)((*ctx).GetU64(3)) << (((int)(56) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            (*ctx).SetU64(4, (((*ctx).GetU64(4) | (*ctx).GetU64(3))));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 48, (*ctx).GetU64(0));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 32, (*ctx).GetU64(4));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 56, (*ctx).GetU64(13));
                            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(5) + 4));
                            (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(5) + 2));
                            (*ctx).SetU64(2, ((((ulong)((*ctx).GetU64(2)) << (((int)(32) & 63))))& 0xFFFFFFFFFFFFFFFF));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 72, (*ctx).GetU64(12));
                            (*ctx).SetU64(3, (((*ctx).GetU64(3) | (*ctx).GetU64(2))));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 80, (*ctx).GetU64(0));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 64, (*ctx).GetU64(3));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 88, (*ctx).GetU64(11));
                            (*ctx).SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(8) + 108));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 104, (*ctx).GetU64(0));
                            (*ctx).SetU64(2, (((*ctx).GetU64(2) | 32768)));
                            (*ctx).SetU64(2, (((*ctx).GetU64(2) | (*ctx).GetU64(10))));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 96, (*ctx).GetU64(2));
                            (*ctx).SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(*ctx).GetU32(8) + 108));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 120, (*ctx).GetU64(0));
                            (*ctx).SetU64(3, (((*ctx).GetU64(3) | (*ctx).GetU64(9))));
                            (*ctx).SetU64(6, (((*ctx).GetU64(6) | (*ctx).GetU64(3))));
                            Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 112, (*ctx).GetU64(6));
                            (*ctx).SetS32(7, (((*ctx).GetS32(7) + 128)));
                        }
                        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(8) + 100));
                        // A zero next pointer ends the walk. Otherwise the next node's byte at +95
                        // is loaded for the test at the top.
                        if (((*ctx).GetU64(8) == (*ctx).GetU64(0)))
                        {
                            break;
                        }
                        (*ctx).SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(*ctx).GetU32(8) + 95));
                    }
                }
                // The list head at +156 and the size word at +160 are cleared, so a later call
                // finds both zero and only bumps the counter.
                Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(16) + 156, (*ctx).GetU32(0));
                (*ctx).SetS32(2, 1879048192);
                (*ctx).SetU64(2, (((*ctx).GetU64(2) | 2)));
                Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(16) + 160, (*ctx).GetU32(0));
                (*ctx).SetU64(3, (((*ctx).GetU64(0) | 32768)));
                (*ctx).SetU64(3, ((((ulong)((*ctx).GetU64(3)) << (((int)(45) & 63))))& 0xFFFFFFFFFFFFFFFF));
                (*ctx).SetU64(3, (((*ctx).GetU64(3) | 32769)));
                // The trailer follows the last record as six doublewords: 1879048192 | 2, 0,
                // (32768 << 45) | 32769, 14, 0 and 63. The cursor is not advanced past its last
                // two.
                Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU64(2));
                (*ctx).SetS32(4, 14);
                (*ctx).SetS32(7, (((*ctx).GetS32(7) + 8)));
                (*ctx).SetS32(2, 63);
                Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU64(0));
                (*ctx).SetS32(5, 65536);
                (*ctx).SetS32(7, (((*ctx).GetS32(7) + 8)));
                Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU64(3));
                (*ctx).SetS32(7, (((*ctx).GetS32(7) + 8)));
                Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU64(4));
                (*ctx).SetS32(7, (((*ctx).GetS32(7) + 8)));
                Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7) + 8, (*ctx).GetU64(2));
                Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU64(0));
                bool cond638;
                // Bit 16 of Cop0[12] (mask 65536; the And constant is its complement) is cleared
                // and read back until it shows clear. It stays clear across the node handling and
                // sub_00428078, and is set again right after. r6 ends with the last read of the
                // free-list head at r25 + 28168.
                do
                {
                    (*ctx).Cop0[12] = (uint)(((uint)((*ctx).Cop0[12]) & 4294901759L)); // And
                    (*ctx).SetS32(2, (int)(*ctx).Cop0[12]);
                    (*ctx).SetU64(2, ((*ctx).GetU64(2) & (*ctx).GetU64(5)));
                    cond638 = (((*ctx).GetU64(2) != (*ctx).GetU64(0)));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(25) + 28168));
                } while (cond638);
                bool cond650 = (((*ctx).GetU64(6) == (*ctx).GetU64(0)));
                (*ctx).SetS32(4, (((*ctx).GetS32(25) + 28168)));
                // A nonzero head is popped by storing the word it points to back as the new head.
                if (!cond650)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(25) + 28168, (*ctx).GetU32(2));
                }
                else
                {
                    (*ctx).SetU64(31, 4359500);
                    // With the free list empty, sub_003DA970 is called with r4 = the head's
                    // address, and its r2 result becomes the node.
                    sub_003DA970(ctx, ram);
                    (*ctx).SetU64(6, ((((ulong)((*ctx).GetU64(2)) << (((int)(0) & 63))))& 0xFFFFFFFFFFFFFFFF));
                }
                (*ctx).SetS32(2, 3);
                // The node receives the span start at +8 and 3 at +4. It then gets the current
                // word at 4849664 + 16248 (last set by sub_004281C8 to the span end) at +16, and
                // the counter from +136 at +24.
                Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(6) + 8, (*ctx).GetU32(18));
                Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(6) + 4, (*ctx).GetU32(2));
                (*ctx).SetU64(5, (((*ctx).GetU64(6) + (*ctx).GetU64(0))));
                (*ctx).SetS32(2, 4849664);
                (*ctx).SetU64(4, (((*ctx).GetU64(16) + (*ctx).GetU64(0))));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(2) + 16248));
                (*ctx).SetU64(2, (Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetU32(16) + 136)));
                Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(6) + 16, (*ctx).GetU32(3));
                (*ctx).SetU64(31, 4359548);
                Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(6) + 24, (*ctx).GetU64(2));
                // sub_00428078 receives the object in r4 and the filled node in r5.
                sub_00428078(ctx, ram);
                (*ctx).Cop0[12] = (uint)(((uint)((*ctx).Cop0[12]) | 65536)); // Or
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(16) + 80));
                bool cond712 = (((*ctx).GetU64(2) == (*ctx).GetU64(0)));
                // When the word at +80 is zero, only r16 needs restoring here; the rest of the
                // epilogue is shared by all paths.
                if (cond712)
                {
                    (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetU32(29) + 48)));
                }
                else
                {
                    (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(16) + 84));
                    // Otherwise +80 is cleared first. The word from +84, held in r17, is then
                    // passed in r4 to sub_003E2080 and sub_003E2090 in that order.
                    Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(16) + 80, (*ctx).GetU32(0));
                    (*ctx).SetU64(31, 4359580);
                    (*ctx).SetU64(4, (((*ctx).GetU64(17) + (*ctx).GetU64(0))));
                    sub_003E2080(ctx, ram);
                    (*ctx).SetU64(16, ((((ulong)((*ctx).GetU64(2)) << (((int)(0) & 63))))& 0xFFFFFFFFFFFFFFFF));
                    (*ctx).SetU64(31, 4359592);
                    (*ctx).SetU64(4, (((*ctx).GetU64(17) + (*ctx).GetU64(0))));
                    sub_003E2090(ctx, ram);
                    (*ctx).SetU64(16, (((*ctx).GetS64(16) < (*ctx).GetS64(2)) ? 1UL : 0UL));
                    // If the first result is below the second as signed 64-bit values,
                    // sub_003E1F98 is called with the same argument.
                    bool cond855 = (((*ctx).GetU64(16) == (*ctx).GetU64(0)));
                    (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetU32(29) + 48)));
                    // r16 is reloaded from the frame on both sides of this test, because it held
                    // the first result rather than the object pointer. It is reloaded once more
                    // after sub_003E1F98.
                    if (!cond855)
                    {
                        (*ctx).SetU64(31, 4359612);
                        (*ctx).SetU64(4, (((*ctx).GetU64(17) + (*ctx).GetU64(0))));
                        sub_003E1F98(ctx, ram);
                        (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetU32(29) + 48)));
                    }
                }
            }
            else
            {
                (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetU32(29) + 48)));
            }
            (*ctx).SetVec(17, (Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetU32(29) + 32)));
            (*ctx).SetVec(18, (Ps2Memory.Read128(ctx, ram, (uint)(*ctx).GetU32(29) + 16)));
            (*ctx).SetU64(31, (Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetU32(29))));
            (*ctx).SetS32(29, (((*ctx).GetS32(29) + 64)));
// The restored r31 returns control to the caller's continuation through the dispatcher, with the
// stack pointer back where it was on entry.
RuntimeDispatcher.OnReturn(ctx,((uint)(*ctx).GetU32(31)));
        }
    }
}
