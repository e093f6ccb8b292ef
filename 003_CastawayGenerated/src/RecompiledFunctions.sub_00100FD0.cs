/*
 * Resizes a three-word header in guest memory, addressed by register 4, that holds a buffer
 * pointer at +0, an element count at +4 and a capacity at +8, with each element 0x38 (56) bytes
 * long. The target count comes from register 5 and the target capacity from register 6, or from
 * the count when register 6 is zero. A zero target capacity hands the old buffer to sub_003BFF60
 * and zeroes the header; an unchanged capacity only rewrites the count; any other capacity gets a
 * new block from sub_003BFC60, fills and copies min(old, new) entries into it, passes the old
 * buffer to sub_003BFF60 and stores the new pointer, count and capacity. When the count grew,
 * entries from the old count up to the new count then receive one fixed default pattern. Registers
 * 16 to 22 and 31 are kept in a 0x90-byte frame below register 29 for the whole call and are
 * reloaded before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs are read only from registers 4, 5 and 6 of the shared CpuContext; results land in
        /// guest memory, and scratch registers such as 1 to 10 and 13, plus LO and HI, are left
        /// changed on return.
        /// </summary>
        public static unsafe void sub_00100FD0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for entry address 0x100FD0, the body
            // is skipped before any frame is built, so this method touches no registers and no
            // memory.
            if (RuntimeDispatcher.CheckEntry(0x100FD0, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0xFFFFFF70));
            // Frame layout after the 0x90-byte drop: registers 16 to 22 go to 128-bit slots from
            // 0x80 down to 0x20, register 31 to a 64-bit slot at 0x10, and offsets 0 to 7 serve as
            // a scratch doubleword for the fill loops. Each register is saved before its first
            // overwrite.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x70))), (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x60))), (*ctx).GetVec(18));
            (*ctx).SetU64(17, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // Register 17 now holds the header address and stays fixed until the epilogue; every
            // header read and write goes through it.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x40))), (*ctx).GetVec(20));
            (*ctx).SetU64(18, unchecked((*ctx).GetU64(5) + (*ctx).GetU64(0)));
            // Register 18 holds the requested count, and register 20 starts as a copy of it, so
            // that with no explicit capacity in register 6 the capacity equals the count.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x80))), (*ctx).GetVec(16));
            (*ctx).SetU64(20, unchecked((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x30))), (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x20))), (*ctx).GetVec(22));
            // Register 31 must be saved because it is overwritten before each call below and is
            // needed for OnReturn at exit.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x10))), (*ctx).GetU64(31));
            // Register 19 takes the stored count from header +4, and register 2 becomes 1 when the
            // requested count is smaller (a shrink), by signed 64-bit comparison.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x50))), (*ctx).GetVec(19));
            (*ctx).SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x4))))));
            (*ctx).SetU64(2, ((*ctx).GetS64(18) < (*ctx).GetS64(19)) ? 1UL : 0UL);

            // noShrink is taken before register 20 may be replaced, so a shrink is judged on the
            // two counts alone, whatever the capacity argument says.
            bool noShrink = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // A nonzero register 6 overrides the capacity, so register 20 is zero only when both
            // the requested count and register 6 are zero. Example: count 3 with register 6 = 8
            // gives capacity 8; count 3 with register 6 = 0 gives capacity 3.
            if ((*ctx).GetU64(6) != 0) { (*ctx).SetU64(20, unchecked((*ctx).GetU64(6))); }

            // On a shrink, register 3 starts at old - new - 1 and the loop counts it down to -1,
            // one pass per dropped entry; the passes read and write no memory, so the dropped
            // entries keep their bytes. Example: old 5, new 2 goes 2, 1, 0, -1 in three passes.
            if (!noShrink)
            {
                (*ctx).SetS32(3, unchecked((*ctx).GetS32(19) - (*ctx).GetS32(18)));
                (*ctx).SetS32(2, unchecked((int)0xFFFFFFFF));
                (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + unchecked((int)0xFFFFFFFF)));

                while (true)
                {
                    if (!((*ctx).GetU64(3) != (*ctx).GetU64(2))) { break; }
                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + unchecked((int)0xFFFFFFFF)));
                }
            }

            // A zero capacity takes the else branch, which passes the buffer to sub_003BFF60 and
            // clears the header; any nonzero capacity goes on to compare against the stored one.
            if (!((*ctx).GetU64(20) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x8))))));

                // Register 2 holds the stored capacity from +8; when it equals the target, no new
                // block is requested. Register 16 is loaded with the element size 0x38 for the
                // multiply below.
                bool sameCapacity = ((*ctx).GetU64(2) == (*ctx).GetU64(20));
                (*ctx).SetS32(16, unchecked((int)0x38));

                if (sameCapacity)
                {
                    // With the same capacity, only the count at +4 changes. Register 22 records
                    // whether the count grew (old < new), so the tail fill at the end can default
                    // the new entries in place.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(18));
                    (*ctx).SetU64(22, ((*ctx).GetS64(19) < (*ctx).GetS64(18)) ? 1UL : 0UL);
                }
                else
                {
                    (*ctx).SetU64(22, ((*ctx).GetS64(19) < (*ctx).GetS64(18)) ? 1UL : 0UL);

                    // The byte size is capacity × 0x38, computed in 64 bits. LO and HI receive the
                    // sign-extended low and high 32-bit halves, and register 16 keeps only the low
                    // 32 bits, zero-extended by the shift pair. Example: capacity 10 gives 560
                    // (0x230) bytes.
                    long product = (long)(*ctx).GetS32(20) * (long)(*ctx).GetS32(16);
                    (*ctx).LO = unchecked((ulong)(int)product);
                    (*ctx).HI = unchecked((ulong)(int)(product >> 32));
                    (*ctx).SetS32(16, unchecked((int)product));
                    (*ctx).SetU64(16, (*ctx).GetU64(16) << 32);
                    (*ctx).SetU64(31, 0x101090UL);
                    (*ctx).SetU64(16, (*ctx).GetU64(16) >> 32);
                    // The value that sub_003BD250 leaves in register 2 becomes the first argument
                    // to sub_003BFC60. The byte size, sign-extended from 32 bits, goes in register
                    // 5, 0x10 in register 6, and zero in registers 7 and 8. Register 31 is set
                    // before each call, matching how this method hands register 31 to OnReturn at
                    // its own exit.
                    sub_003BD250(ctx, ram);
                    (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(5, (*ctx).GetU64(16) << 32);
                    (*ctx).SetS64(5, (*ctx).GetS64(5) >> 32);
                    (*ctx).SetS32(6, unchecked((int)0x10));
                    (*ctx).SetU64(7, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 0x1010ACUL);
                    (*ctx).SetU64(8, unchecked((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    // The address returned in register 2 is kept in register 21 as the new block
                    // for the rest of the call.
                    sub_003BFC60(ctx, ram);
                    (*ctx).SetU64(21, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));

                    // If the new block address is zero, the header is not written at all, so its
                    // pointer, count and capacity stay as they were.
                    if (!((*ctx).GetU64(21) == (*ctx).GetU64(0)))
                    {
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));

                        // With no old buffer at +0 there is nothing to carry over, so the new
                        // block is stored directly and the fill, copy and hand-off below are
                        // skipped.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(21));
                        }
                        else
                        {
                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x4))))));
                            (*ctx).SetU64(2, ((*ctx).GetS64(3) < (*ctx).GetS64(18)) ? 1UL : 0UL);
                            (*ctx).SetU64(5, unchecked((*ctx).GetU64(3) + (*ctx).GetU64(0)));

                            // Register 5 becomes min(stored count, requested count) by signed
                            // comparison. Example: stored 7 and requested 4 gives 4; stored 2 and
                            // requested 4 gives 2. Both the fill and the copy below run exactly
                            // that many entries.
                            if ((*ctx).GetU64(2) == 0)
                            {
                                (*ctx).SetU64(5, (*ctx).GetU64(18));
                            }

                            // A zero minimum skips the fill. Register 3 becomes the countdown
                            // start, minimum - 1, in either case.
                            bool noEntries = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
                            (*ctx).SetS32(3, unchecked((*ctx).GetS32(5) + unchecked((int)0xFFFFFFFF)));
                            // Loop constants: register 4 = 0x18, 9 = 8, 8 = 0x44, 7 = 0x7F, and
                            // register 6 = -1 as the countdown's stop value. FPU register 0 holds
                            // the bit pattern 0x3F000000 for one 32-bit field, and register 2
                            // walks the new block from its start.
                            if (!noEntries)
                            {
                                (*ctx).SetS32(1, unchecked((int)0x3F000000));
                                (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(1)));
                                (*ctx).SetS32(9, unchecked((int)0x8));
                                (*ctx).SetS32(4, unchecked((int)0x18));
                                (*ctx).SetS32(8, unchecked((int)0x44));
                                (*ctx).SetS32(7, unchecked((int)0x7F));
                                (*ctx).SetS32(6, unchecked((int)0xFFFFFFFF));
                                (*ctx).SetU64(2, unchecked((*ctx).GetU64(21) + (*ctx).GetU64(0)));

                                bool moreInit;
                                // Register 2 advances by 0x38 at the top of each pass, so the
                                // negative offsets address the entry just passed (offset -0x38 is
                                // entry +0). Per entry: +0, +4, +8 and +0x14 are zero words, +0xC
                                // is halfword 8, +0xE byte 0x18, +0xF byte 0x44, +0x10 the FPU
                                // word, +0x18 byte 0x7F, +0x19 to +0x1D zero bytes, and +0x1E a
                                // zero halfword.
                                do
                                {
                                    (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + unchecked((int)0x38)));
                                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + unchecked((int)0xFFFFFFFF)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD6)), (byte)((*ctx).GetU32(4)));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFC8)), (*ctx).GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFCC)), (*ctx).GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD0)), (*ctx).GetU32(0));
                                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD4)), (ushort)((*ctx).GetU32(9)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD7)), (byte)((*ctx).GetU32(8)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE0)), (byte)((*ctx).GetU32(7)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE1)), (byte)((*ctx).GetU32(0)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE2)), (byte)((*ctx).GetU32(0)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE3)), (byte)((*ctx).GetU32(0)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE4)), (byte)((*ctx).GetU32(0)));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE5)), (byte)((*ctx).GetU32(0)));
                                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE6)), (ushort)((*ctx).GetU32(0)));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD8)), (*ctx).GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFDC)), (*ctx).GetU32(0));
                                    // Entry bytes +0x20 to +0x37 are zeroed as three doublewords.
                                    // The scratch doubleword at sp+0 is cleared, loaded into
                                    // register 10 with an unaligned left/right load pair, and
                                    // written with an unaligned left/right store pair, so no
                                    // 8-byte alignment of the entry is required.
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + (unchecked((uint)((int)0x7))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (*ctx).GetU32(29));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFEF)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE8)));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + (unchecked((uint)((int)0x7))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (*ctx).GetU32(29));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFF7)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFF0)));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + (unchecked((uint)((int)0x7))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (*ctx).GetU32(29));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFFF)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFF8)));
                                    // The countdown is compared with -1 after its decrement at the
                                    // top, giving exactly minimum passes. Example: minimum 1
                                    // starts at 0, drops to -1 and stops after one pass.
                                    moreInit = !((*ctx).GetU64(3) == (*ctx).GetU64(6));
                                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD6)), (byte)((*ctx).GetU32(4)));
                                } while (moreInit);
                            }

                            (*ctx).SetU64(4, unchecked((*ctx).GetU64(21) + (*ctx).GetU64(0)));
                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));

                            // Register 4 is the destination (the new block) and register 3 the
                            // source (the old buffer, re-read from +0); a zero minimum skips the
                            // copy.
                            bool noCopy = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
                            (*ctx).SetS32(2, unchecked((*ctx).GetS32(5) + unchecked((int)0xFFFFFFFF)));
                            if (!noCopy)
                            {
                                (*ctx).SetS32(5, unchecked((int)0xFFFFFFFF));

                                bool moreCopy;
                                // Each pass copies one 0x38-byte entry as seven doublewords
                                // through registers 6 to 9 with unaligned load and store pairs,
                                // then moves both pointers on by 0x38. Register 2 counts down from
                                // minimum - 1, and the loop ends when it reaches the -1 in
                                // register 5, so exactly minimum entries are copied over the
                                // defaults just written.
                                do
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(3) + (unchecked((uint)((int)0x7))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(3));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(3) + (unchecked((uint)((int)0xF))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(3) + (unchecked((uint)((int)0x8))));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(3) + (unchecked((uint)((int)0x17))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(3) + (unchecked((uint)((int)0x10))));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (*ctx).GetU32(3) + (unchecked((uint)((int)0x1F))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, (*ctx).GetU32(3) + (unchecked((uint)((int)0x18))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(4) + (unchecked((uint)((int)0x7))));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(4));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(4) + (unchecked((uint)((int)0xF))));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(4) + (unchecked((uint)((int)0x8))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(4) + (unchecked((uint)((int)0x17))));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(4) + (unchecked((uint)((int)0x10))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (*ctx).GetU32(4) + (unchecked((uint)((int)0x1F))));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, (*ctx).GetU32(4) + (unchecked((uint)((int)0x18))));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(3) + (unchecked((uint)((int)0x27))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(3) + (unchecked((uint)((int)0x20))));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(3) + (unchecked((uint)((int)0x2F))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(3) + (unchecked((uint)((int)0x28))));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(3) + (unchecked((uint)((int)0x37))));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(3) + (unchecked((uint)((int)0x30))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(4) + (unchecked((uint)((int)0x27))));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(4) + (unchecked((uint)((int)0x20))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(4) + (unchecked((uint)((int)0x2F))));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(4) + (unchecked((uint)((int)0x28))));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(4) + (unchecked((uint)((int)0x37))));
                                    (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + unchecked((int)0xFFFFFFFF)));
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(4) + (unchecked((uint)((int)0x30))));
                                    (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + unchecked((int)0x38)));
                                    moreCopy = !((*ctx).GetU64(2) == (*ctx).GetU64(5));
                                    (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + unchecked((int)0x38)));
                                } while (moreCopy);
                            }

                            (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x4))))));
                            (*ctx).SetS32(2, unchecked((int)0xFFFFFFFF));
                            (*ctx).SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + unchecked((int)0xFFFFFFFF)));

                            // Register 16 now holds the old buffer address from +0 for the
                            // hand-off below. This countdown starts at stored count - 1 and runs
                            // until it has passed -1, without reading or writing memory.
                            bool moreCount;
                            do
                            {
                                moreCount = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                                (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + unchecked((int)0xFFFFFFFF)));
                            } while (moreCount);

                            (*ctx).SetU64(31, 0x101258UL);
                            // The old buffer in register 16 goes to sub_003BFF60 as the second
                            // argument, with the result of sub_003BD250 as the first. Only
                            // afterwards is +0 repointed at the new block.
                            sub_003BD250(ctx, ram);
                            (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                            (*ctx).SetU64(31, 0x101264UL);
                            (*ctx).SetU64(5, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                            sub_003BFF60(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(21));
                        }

                        // Capacity and count are written only after a nonzero new block, on both
                        // the empty and the non-empty old-buffer paths.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x8))), (*ctx).GetU32(20));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(18));
                    }
                }
            }
            else
            {
                (*ctx).SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));
                (*ctx).SetU64(31, 0x10104CUL);
                (*ctx).SetU64(22, ((*ctx).GetS64(19) < (*ctx).GetS64(18)) ? 1UL : 0UL);
                // This is the zero-capacity path. The buffer at +0 was read into register 16 so
                // that sub_003BFF60 receives it. Because the requested count is zero here,
                // register 22 is set only if the stored count is negative.
                sub_003BD250(ctx, ram);
                (*ctx).SetU64(4, unchecked((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 0x101058UL);
                (*ctx).SetU64(5, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                sub_003BFF60(ctx, ram);
                // +0 is zeroed after the hand-off, then +8 and +4, so the header reads as empty
                // with no pointer left to the old buffer.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x8))), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(0));
            }

            // Register 22 selects the tail fill. Zero means the count did not grow, so only
            // register 16 is reloaded. Otherwise the entries from the stored count up to the
            // requested count are defaulted in whichever buffer +0 now points at.
            if ((*ctx).GetU64(22) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x80)))));
            }
            else
            {
                (*ctx).SetS32(2, unchecked((int)0x38));
                (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17))));

                // The first new entry lies at buffer + old count × 0x38 (old 3 gives 0xA8).
                // Register 5 counts down from new - old - 1 to the -1 in register 4, so new - old
                // entries are written. Example: new 5 and old 3 runs 1, 0, -1, which is two
                // entries.
                long offset = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(2);
                (*ctx).LO = unchecked((ulong)(int)offset);
                (*ctx).HI = unchecked((ulong)(int)(offset >> 32));
                (*ctx).SetS32(2, unchecked((int)offset));
                (*ctx).SetS32(5, unchecked((*ctx).GetS32(18) - (*ctx).GetS32(19)));
                (*ctx).SetS32(5, unchecked((*ctx).GetS32(5) + unchecked((int)0xFFFFFFFF)));
                (*ctx).SetS32(3, unchecked((int)0xFFFFFFFF));

                // noGrow holds when the requested count equals the stored count, leaving no entry
                // to fill.
                bool noGrow = ((*ctx).GetU64(5) == (*ctx).GetU64(3));
                (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + (*ctx).GetS32(4)));
                // The per-entry pattern is the same as in the earlier fill, with the constants in
                // other registers (3 = 0x18, 8 = 8, 7 = 0x44, 6 = 0x7F, 4 = -1) and the three zero
                // doublewords carried through registers 10, 9 and 13.
                if (!noGrow)
                {
                    (*ctx).SetS32(1, unchecked((int)0x3F000000));
                    (*ctx).SetFpuBits(0, unchecked((*ctx).GetU32(1)));
                    (*ctx).SetS32(8, unchecked((int)0x8));
                    (*ctx).SetS32(3, unchecked((int)0x18));
                    (*ctx).SetS32(7, unchecked((int)0x44));
                    (*ctx).SetS32(6, unchecked((int)0x7F));
                    (*ctx).SetS32(4, unchecked((int)0xFFFFFFFF));

                    bool moreGrow;
                    // Register 2 advances by 0x38 before the stores, so each pass writes the entry
                    // that ends at the updated register 2, as in the earlier fill.
                    do
                    {
                        (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + unchecked((int)0x38)));
                        (*ctx).SetS32(5, unchecked((*ctx).GetS32(5) + unchecked((int)0xFFFFFFFF)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD6)), (byte)((*ctx).GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFC8)), (*ctx).GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFCC)), (*ctx).GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD0)), (*ctx).GetU32(0));
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD4)), (ushort)((*ctx).GetU32(8)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD7)), (byte)((*ctx).GetU32(7)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE0)), (byte)((*ctx).GetU32(6)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE1)), (byte)((*ctx).GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE2)), (byte)((*ctx).GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE3)), (byte)((*ctx).GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE4)), (byte)((*ctx).GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE5)), (byte)((*ctx).GetU32(0)));
                        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE6)), (ushort)((*ctx).GetU32(0)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD8)), (*ctx).GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFDC)), (*ctx).GetU32(0));
                        // The scratch doubleword at sp+0 is cleared again before each move, so the
                        // stored value does not depend on what was left there.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (*ctx).GetU32(29) + (unchecked((uint)((int)0x7))));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (*ctx).GetU32(29));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFEF)));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFE8)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (*ctx).GetU32(29) + (unchecked((uint)((int)0x7))));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (*ctx).GetU32(29));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFF7)));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFF0)));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x4))), (*ctx).GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 13, (*ctx).GetU32(29) + (unchecked((uint)((int)0x7))));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 13, (*ctx).GetU32(29));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 13, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFFF)));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 13, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFF8)));
                        moreGrow = !((*ctx).GetU64(5) == (*ctx).GetU64(4));
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + unchecked((uint)((int)0xFFFFFFD6)), (byte)((*ctx).GetU32(3)));
                    } while (moreGrow);
                }

                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x80)))));
            }

            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x70)))));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x60)))));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x50)))));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x40)))));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x30)))));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x20)))));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (unchecked((uint)((int)0x10)))));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)0x90));
            // Registers 16 to 22 and 31 were reloaded and the 0x90-byte frame dropped just above,
            // so OnReturn receives register 31 as it was saved on entry.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
