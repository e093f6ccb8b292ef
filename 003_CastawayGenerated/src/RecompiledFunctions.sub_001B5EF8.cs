/*
 * Walks an array of element pointers whose begin and end words sit at offsets 8288 and 8292 of the
 * structure addressed by register 4. For each element it reads float slot n-1 of that element's
 * own float array, where n is the sign-extended low 16 bits of register 5. That array keeps its
 * begin, end and capacity end at element offsets 348, 352 and 356. When the value, or 0.0 if the
 * array is shorter than n, is at least zero and at most a fixed constant, the array is padded with
 * a second constant up to n entries and slot n-1 is set to that constant. Appends write in place
 * while space remains and otherwise go through sub_0019BAB0.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers 4 and 5, and the result is only the memory changes
        /// described above. Registers 16 to 23, 30, 31 and FPU registers 20 and 21 are saved and
        /// restored, so callers see them unchanged.
        /// </summary>
        public static unsafe void sub_001B5EF8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, including the frame setup,
            // so nothing is pushed or popped.
            if (RuntimeDispatcher.CheckEntry(0x001B5EF8u, ctx, ram))
            {
                return;
            }

            (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
            (*ctx).SetS32(5, (int)(*ctx).GetU32(5) << 16);
            // The shifts around these stores sign-extend the low 16 bits of register 5 into
            // register 19. For example, 0x0001FFFF becomes -1 and 0x00000003 becomes 3.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22));
            (*ctx).SetS32(19, (*ctx).GetS32(5) >> 16);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(23));
            (*ctx).SetU64(22, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(30));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
            // FPU registers 20 and 21 are saved as raw 32-bit words because both are overwritten
            // with the fill constant below.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 184u, (*ctx).GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetFpuBits(20));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8292u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8288u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
            (*ctx).SetS32(23, (*ctx).GetS32(2) >> 2);
            // The element count is (end - begin) >> 2. For example, begin 0x1000 and end 0x100C
            // give 3. A count of zero or less jumps straight to the register restore.
            var noEntries = (*ctx).GetS64(23) <= 0L;
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!noEntries)
            {
                (*ctx).SetU64(3, (*ctx).GetU64(19) & 65535ul);
                (*ctx).SetS32(2, (*ctx).GetS32(19) + -1);
                // n & 0xFFFF is cached at stack offset 4 and reloaded for each element's unsigned
                // size test. Register 30 holds (n-1)*4, the byte offset of the target slot.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
                (*ctx).SetS32(30, (int)(*ctx).GetU32(2) << 2);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8288u));

                while (true)
                {
                    (*ctx).SetS32(3, (int)(*ctx).GetU32(4) << 2);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                    // When n is zero or negative the slot read is skipped and the value falls back
                    // to 0.0.
                    var noSlot = (*ctx).GetS64(19) <= 0L;
                    (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    var valueLoaded = false;
                    if (!noSlot)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 352u));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 348u));
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                        (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(5) ? 1UL : 0UL);
                        // The slot counts as present only when the array size is at least n,
                        // compared unsigned. With size 2 and n 3, 2 < 3 sets the flag, so the slot
                        // is treated as missing.
                        var slotPresent = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(30));
                        if (slotPresent)
                        {
                            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                            valueLoaded = true;
                        }
                    }

                    // A missing slot reads as 0.0 (register 0's bits), and 0.0 passes the lower
                    // bound test that follows.
                    if (!valueLoaded)
                    {
                        (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
                    }

                    (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                    (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[1]);
                    // If 0.0 <= value fails, the element is left untouched and the loop moves on.
                    var belowMinimum = !(*ctx).Cop1Condition;
                    (*ctx).SetS32(21, (*ctx).GetS32(4) + 1);
                    if (!belowMinimum)
                    {
                        (*ctx).SetS32(1, 1149829120);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 32768ul);
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[1], (*ctx).F[0]);
                        // The upper bound is built from two immediate halves in register 1. A
                        // value above it also leaves the element untouched.
                        var aboveMaximum = !(*ctx).Cop1Condition;
                        (*ctx).SetS32(2, (*ctx).GetS32(16) + 348);
                        if (!aboveMaximum)
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 348u));
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                            (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                            (*ctx).SetS32(1, 1176240128);
                            (*ctx).SetU64(1, (*ctx).GetU64(1) | 17408ul);
                            (*ctx).SetFpuBits(21, (*ctx).GetU32(1));
                            (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(4));
                            (*ctx).SetS32(3, (*ctx).GetS32(3) >> 2);
                            (*ctx).SetU64(3, (*ctx).GetU64(3) < (*ctx).GetU64(19) ? 1UL : 0UL);
                            // Register 18 holds the address of the begin/end/capacity triple and
                            // register 20 holds n-1, the index written after any padding.
                            var listLongEnough = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                            (*ctx).SetS32(20, (*ctx).GetS32(19) + -1);
                            if (!listLongEnough)
                            {
                                (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(21));
                                (*ctx).SetU64(17, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                bool needsMore;
                                do
                                {
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
                                    (*ctx).SetU64(2, (*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1UL : 0UL);
                                    // There is no room when end is not below the capacity end at
                                    // triple offset 8.
                                    var capacityFull = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                    // The fill value is written to stack offset 0 on every pass,
                                    // so the slow path can receive its address in register 6.
                                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(20));
                                    if (!capacityFull)
                                    {
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 352u));
                                        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4);
                                        // The fast path raises end by 4 first, then stores the
                                        // fill value at the old end.
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 352u, (*ctx).GetU32(2));
                                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetFpuBits(20));
                                    }
                                    else
                                    {
                                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                                        (*ctx).SetU64(31, 1794128ul);
                                        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                                        // The slow path passes the triple address in register 4
                                        // and the stack copy's address in register 6, and loads
                                        // the link register as a call would.
                                        sub_0019BAB0(ctx, ram);
                                    }

                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 348u));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u));
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                                    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                                    (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(19) ? 1UL : 0UL);
                                    // Begin and end are re-read from memory after each append. The
                                    // loop stops once the size reaches n. Register 5 is left
                                    // holding begin for the final store.
                                    needsMore = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                                    (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                                }
                                while (needsMore);
                            }

                            (*ctx).SetS32(2, (int)(*ctx).GetU32(20) << 2);
                            (*ctx).SetS32(2, (*ctx).GetS32(5) + (*ctx).GetS32(2));
                            // The fill constant is stored at begin + (n-1)*4. When no padding ran,
                            // register 5 still holds the begin read before the size test.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetFpuBits(21));
                        }
                    }

                    (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                    (*ctx).SetU64(2, (*ctx).GetS64(4) < (*ctx).GetS64(23) ? 1UL : 0UL);
                    // The next index is compared signed against the element count, and the loop
                    // exits after the last element. Otherwise the outer array's begin is re-read
                    // from memory before the next pass.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        break;
                    }

                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8288u));
                }
            }

            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 184u));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 176u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
            // After the saved registers and the 192-byte frame are restored, control goes back
            // through the dispatcher with register 31 rather than by a plain return.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }

    }
}
