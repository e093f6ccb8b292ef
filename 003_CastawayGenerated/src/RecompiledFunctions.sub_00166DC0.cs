/*
 * Updates a game object whose address arrives in register 4 and stays in register 17 throughout,
 * with most decisions driven by the flag word at offset 496 of that object. It saves registers
 * 16–23, 31 and float registers 20–23 in a 240-byte frame, then stops early if the word at offset
 * 4 is zero. Otherwise it picks a path from the global word at 8332 and flag bits 1 and 16, scales
 * the floats at 52 and 56, and rebuilds the field at offset 8 through helpers. It may also search
 * a ring of candidate points, then acts on flag bits 32, 4096 and 64. Helpers take MIPS arguments
 * in registers 4–7 and float register 12, and every exit passes through LOOP_1555, which restores
 * the frame.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions. GENERATED — do not hand-edit.
/// </summary>
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Follows the MIPS convention: register 4 holds the object pointer and float register 12 holds
    /// a float argument, which is parked in float register 20 and handed back in register 12 before
    /// the calls to sub_0016E760.
    /// </summary>
    public static unsafe void sub_00166DC0(CpuContext* ctx, byte* ram) {
        // When the entry check returns true, the body is skipped before the stack pointer is
        // lowered, so this path has nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x166DC0, ctx, ram)) return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -240));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176, (*ctx).GetVec(17));
        // Float register 20 is saved before it is overwritten with the incoming float argument.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 208, (*ctx).GetFpuBits(20));
        (*ctx).SetU64(17, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(23));
        Ps2Memory.Write64 (ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 232, (*ctx).GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 224, (*ctx).GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 216, (*ctx).GetFpuBits(21));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
        bool cond_5 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));
        if (!cond_5)
        {
            (*ctx).SetU64(31, 1469968);
            (*ctx).SetS32(22, 4784128);
            // Register 31 is set before each call to the return address a MIPS jal would have
            // written. Register 4 still holds the object here, and registers 22 and 23 both get
            // one base value, used later with offsets 8332 and 8336.
            sub_00166CD8(ctx, ram);
            (*ctx).SetS32(7, ((*ctx).GetS32(17) + 420));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 420));
            (*ctx).SetS32(23, 4784128);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 4));
            (*ctx).SetS32(19, ((*ctx).GetS32(17) + 8));
            (*ctx).SetS32(21, ((*ctx).GetS32(17) + 32));
            (*ctx).SetU64(5, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1 : 0));
            // Registers 3 and 4 hold the words at 420 and 424. Register 6 is their difference,
            // taken before register 3 moves.
            bool cond_33 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(6, ((*ctx).GetS32(5) - (*ctx).GetS32(3)));
            // Steps register 3 up in 8-byte units while it is below the value in register 4; one
            // step is taken before the first test.
            if (!cond_33)
            {
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + 8));
                bool cond_54;
                do
                {
                    (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1 : 0));
                    cond_54 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(3, ((*ctx).GetS32(3) + 8));
                } while (cond_54);
            }
            (*ctx).SetS32(2, ((*ctx).GetS32(5) - (*ctx).GetS32(6)));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8332));
            // The global word at 8332 chooses one of three paths: nonzero; zero with flag bit 1 or
            // 16 set; or zero with neither set.
            bool cond_71 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            // Register 2 is register 5 minus register 6, that is end − (end − start) = start, so
            // the word at 424 becomes the word at 420. For example, 0x100 and 0x120 give 0x120 −
            // 0x20 = 0x100.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 4, (*ctx).GetU32(2));
            if (!cond_71)
            {
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 1470068);
                (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                sub_0017BA38(ctx, ram);
                // The left/right unaligned doubleword load, followed by a word load and the
                // matching stores, copies the 12 bytes at offsets 8–19 to offsets 20–31.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 8);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 27);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 20);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 28, (*ctx).GetU32(3));
                (*ctx).SetS32(2, 5963776);
                (*ctx).SetS32(4, 1);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 92));
                // The 32-bit address wraps around: 4294936920 is 2^32 − 30376, so the target is
                // 5963776 − 30376 = 5933400, and it receives the word at offset 92.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4294936920, (*ctx).GetU32(3));
                // Offset 568 is set to 1 on this path and on the flag path below; the third path
                // sets it from a float comparison.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 568, (*ctx).GetU32(4));
                goto LOOP_124;
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
            (*ctx).SetU64(2, ((*ctx).GetU64(2) & 17));
            // Mask 17 tests bits 1 and 16 together. The 1 loaded next is what offset 568 receives
            // if either bit is set.
            bool cond_129 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 1);
            if (!cond_129)
            {
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 1470144);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 568, (*ctx).GetU32(2));
                sub_0017BA78(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 72));
                // The word at offset 72 chooses between two helper sequences. Float register 12 is
                // first reloaded from register 20, so sub_0016E760 gets this function's float
                // argument.
                bool cond_152 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                if (cond_152)
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                    (*ctx).SetU64(31, 1470168);
                    (*ctx).SetU64(5, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                    sub_003455A0(ctx, ram);
                    (*ctx).SetU64(4, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 1470184);
                    (*ctx).SetU64(6, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                    // sub_00170010 and then sub_0017BB38 both receive the frame base (register 29)
                    // as an argument, along with the object and, for the first, the field at 8.
                    sub_00170010(ctx, ram);
                    (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 1470196);
                    (*ctx).SetU64(5, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                    sub_0017BB38(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                    // Both sub-paths reload the flag word into register 4 and jump to LOOP_224,
                    // skipping the reload at LOOP_124.
                    goto LOOP_224;
                }
                (*ctx).SetU64(31, 1470212);
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                sub_0016E760(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                goto LOOP_224;
            }
            (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
            (*ctx).SetU64(31, 1470232);
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_0016E760(ctx, ram);
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 120));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
            (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[1]);
            // Float register 0 holds zero, taken from register 0, so the condition is true when
            // the float at offset 120 is zero or greater.
            bool cond_259 = (*ctx).Cop1Condition;
            (*ctx).SetS32(2, 1);
            // Register 2 starts at 1 and is zeroed when the condition fails, so offset 568
            // receives 1 for a value at 120 that is not below zero, and 0 otherwise.
            if (!cond_259)
            {
                (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            }

            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 568, (*ctx).GetU32(2));
        LOOP_124:
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
        // Register 16 becomes a 0/1 argument: flag bit 2 gives 1; otherwise, if bit 1 or bit 16 is
        // set, bit 128 decides; if none of these is set, it is 1. So flags 0x81 give 1, 0x01 give
        // 0, and 0x00 give 1.
        LOOP_224:
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(2, ((*ctx).GetS32(4) >> 7));
            (*ctx).SetU64(3, ((*ctx).GetU64(4) & 1));
            bool cond_283 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            (*ctx).SetU64(16, ((*ctx).GetU64(2) & 1));
            if (!cond_283)
            {
                (*ctx).SetS32(2, ((*ctx).GetS32(4) >> 4));
                (*ctx).SetU64(2, ((*ctx).GetU64(2) & 1));
                if ((*ctx).GetU64(2) == 0UL)
                {
                    (*ctx).SetU64(16, (*ctx).GetU64(5));
                }
            }

            (*ctx).SetU64(2, ((*ctx).GetU64(4) & 2));
            (*ctx).SetU64(31, 1470316);
            if ((*ctx).GetU64(2) != 0UL)
            {
                (*ctx).SetU64(16, (*ctx).GetU64(5));
            }

            // sub_002800F0 gets the flag word in register 4. Its result in register 2 becomes the
            // first argument of sub_00280538, with register 16 as the second.
            sub_002800F0(ctx, ram);
            (*ctx).SetU64(4, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, 1470328);
            (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            sub_00280538(ctx, ram);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52));
            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[1]);
            // When the floats at 52 and 56 both equal zero, LOOP_400 clears flag bits 1024 and
            // 2048. Otherwise bit 1024 decides below.
            bool cond_348 = !(*ctx).Cop1Condition;
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
            if (!cond_348)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 56));
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[1]);
                if ((*ctx).Cop1Condition)
                {
                    goto LOOP_400;
                }
            }

            (*ctx).SetU64(2, ((*ctx).GetU64(3) & 1024));
            // If bit 1024 is set, only bit 2048 is cleared (−65536 | 63487 gives mask 0xFFFFF7FF).
            // If it is clear, OR with 3072 sets both 1024 and 2048.
            bool cond_379 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, ((*ctx).GetU64(3) | 3072));
            if (!cond_379)
            {
                (*ctx).SetS32(2, -65536);
                (*ctx).SetU64(2, ((*ctx).GetU64(2) | 63487));
                (*ctx).SetU64(2, ((*ctx).GetU64(3) & (*ctx).GetU64(2)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(2));
                goto LOOP_413;
            }

            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(2));
            goto LOOP_413;
        // −65536 | 62463 gives mask 0xFFFFF3FF, which clears bits 1024 and 2048 together.
        LOOP_400:
            (*ctx).SetS32(2, -65536);
            (*ctx).SetU64(2, ((*ctx).GetU64(2) | 62463));
            (*ctx).SetU64(3, ((*ctx).GetU64(3) & (*ctx).GetU64(2)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(3));
        // The constant written to float register 20 here replaces the saved float argument. Both
        // results of sub_0035D6E8 are compared against it.
        LOOP_413:
            (*ctx).SetS32(1, 1101004800);
            (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
            (*ctx).SetU64(31, 1470444);
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52));
            // sub_0035D6E8 is applied to the float at 52. When its result equals the constant, the
            // field is multiplied by a second constant assembled from an upper half and the low
            // bits 52429.
            sub_0035D6E8(ctx, ram);
            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[20]);
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52));
                (*ctx).SetS32(1, 1028390912);
                (*ctx).SetU64(1, ((*ctx).GetU64(1) | 52429));
                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 52, (*ctx).GetFpuBits(0));
            }

            (*ctx).SetU64(31, 1470496);
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 56));
            // The same test and scaling are repeated for the float at 56; both exits leave the
            // flag word in register 3 for LOOP_476.
            sub_0035D6E8(ctx, ram);
            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[20]);
            if (!(*ctx).Cop1Condition)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                goto LOOP_476;
            }

            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 56));
            (*ctx).SetS32(1, 1028390912);
            (*ctx).SetU64(1, ((*ctx).GetU64(1) | 52429));
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 56, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
        LOOP_476:
            (*ctx).SetU64(2, ((*ctx).GetU64(3) & 2));
            bool cond_491 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
            if (!cond_491)
            {
                (*ctx).SetU64(5, ((*ctx).GetU64(21) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 1470568);
                (*ctx).SetS32(6, 2);
                // With flag bit 2 set, sub_00152390 receives the fields at 8 and 32 and the value
                // 2 in register 6.
                sub_00152390(ctx, ram);
                // Copies the 12 bytes at offsets 32–43 to 396–407 and again to 408–419.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 32);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 403);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 396);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 404, (*ctx).GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 32);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 415);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 408);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 416, (*ctx).GetU32(3));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8332));
                // When the global word at 8332 is zero, no further call is made and the flag word
                // is only reloaded.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                }
                else
                {
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 52));
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
                    (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[1]);
                    // If either float at 52 or 56 is nonzero, sub_00152A80 gets the field at 8,
                    // the address of offset 52, the word at offset 4, and 2. Only when both are
                    // zero does it get a frame pair instead.
                    if (!(*ctx).Cop1Condition)
                    {
                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                    }
                    else
                    {
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 56));
                        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[1]);
                        bool cond_594 = !(*ctx).Cop1Condition;
                        (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                        if (!cond_594)
                        {
                            (*ctx).SetS32(1, 1065353216);
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                            (*ctx).SetU64(5, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
                            // The frame pair at offsets 0 and 4 holds zero bits (float register 1)
                            // and the constant in float register 0, and its address replaces
                            // offset 52 as argument 5.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetFpuBits(1));
                            (*ctx).SetS32(7, 2);
                            (*ctx).SetU64(31, 1470708);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetFpuBits(0));
                            sub_00152A80(ctx, ram);
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                            // Skips the shared call below, so sub_00152A80 runs only once on this
                            // path.
                            goto LOOP_614;
                        }

                        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                    }

                    (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(5, ((*ctx).GetS32(17) + 52));
                    (*ctx).SetU64(31, 1470736);
                    (*ctx).SetS32(7, 2);
                    sub_00152A80(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                }

            // −65536 | 65533 gives mask 0xFFFFFFFD, which clears flag bit 2 after this branch.
            LOOP_614:
                (*ctx).SetS32(2, -65536);
                (*ctx).SetU64(2, ((*ctx).GetU64(2) | 65533));
                (*ctx).SetU64(3, ((*ctx).GetU64(3) & (*ctx).GetU64(2)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(3));
                goto LOOP_891;
            }

            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8332));
            // With flag bit 2 clear, work happens only if the global word at 8332 is nonzero. Flag
            // bit 2048 then chooses between sub_00152A80 and the pair sub_0030DE78/sub_00152700.
            bool cond_838 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, ((*ctx).GetU64(3) & 2048));
            if (!cond_838)
            {
                bool cond_857 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, ((*ctx).GetS32(17) + 52));
                if (!cond_857)
                {
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                    (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(31, 1470796);
                    (*ctx).SetS32(7, 2);
                    sub_00152A80(ctx, ram);
                }
                else
                {
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                    (*ctx).SetU64(31, 1470816);
                    (*ctx).SetS32(16, ((*ctx).GetS32(17) + 52));
                    // sub_0030DE78 gets the word at offset 4. Its float result then becomes float
                    // argument 12 of sub_00152700, along with the field at 8, offset 52 (kept in
                    // register 16 across the call) and the word at 4.
                    sub_0030DE78(ctx, ram);
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4));
                    (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
                    (*ctx).SetU64(31, 1470836);
                    (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                    sub_00152700(ctx, ram);
                }
            }

        LOOP_891:
            (*ctx).SetU64(31, 1470844);
            (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
            sub_00152EA8(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
            (*ctx).SetU64(2, ((*ctx).GetU64(3) & 17));
            // If flag bit 1 or 16 is set, the floats at 8, 12 and 16 are copied to frame offsets
            // 16–27. Otherwise the field at 8 is rebuilt from 32, the copies at 396 and 408 are
            // refreshed, and control jumps to LOOP_1401.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
            }
            else
            {
                // Offset 508 is passed to sub_00169D18 later, so clearing it here affects that
                // call's second argument.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 508, (*ctx).GetU32(0));
                (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                (*ctx).SetU64(5, ((*ctx).GetU64(21) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 1470880);
                (*ctx).SetS32(6, 2);
                sub_00152390(ctx, ram);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 32);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 403);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 396);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 404, (*ctx).GetU32(3));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 32);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 415);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 408);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 416, (*ctx).GetU32(3));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8332));
                goto LOOP_1401;
            }

            (*ctx).SetU64(2, ((*ctx).GetU64(3) & 16));
            (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 4));
            (*ctx).SetS32(20, ((*ctx).GetS32(29) + 16));
            (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20, (*ctx).GetFpuBits(4));
            // When flag bit 16 is set, the ring search is skipped and the frame copy at 16 stays
            // unchanged.
            bool cond_966 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24, (*ctx).GetFpuBits(3));
            if (!cond_966)
            {
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 396));
                (*ctx).SetS32(2, ((*ctx).GetS32(17) + 396));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
                (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8));
                (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[4]);
                (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[3]);
                // The triple at 396 minus the triple at 8 is written to frame 32–40. Its length,
                // the square root of the sum of squares, goes to float register 21; a difference
                // of (3,4,0) gives 5.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetFpuBits(0));
                (*ctx).F[3] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[0]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36, (*ctx).GetFpuBits(1));
                (*ctx).F[4] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[1]);
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[2]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40, (*ctx).GetFpuBits(2));
                (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
                (*ctx).F[21] = Ps2Float.Add((*ctx).F[3], (*ctx).F[0]);
                (*ctx).F[21] = Ps2Float.Sqrt((*ctx).F[21]);
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                // Frame 32–40 is then zeroed. The search runs only when the constant in float
                // register 0 is less than the length in register 21.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40, (*ctx).GetU32(0));
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[21]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36, (*ctx).GetU32(0));
                bool cond_1104 = !(*ctx).Cop1Condition;
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU32(0));
                // Float register 22 starts from the global float at 4915200 + 1988 and holds the
                // smallest distance found so far. Register 16 is the step counter and register 18
                // is the field at 8.
                if (!cond_1104)
                {
                    (*ctx).SetS32(2, 4915200);
                    (*ctx).SetS32(1, 1015939072);
                    (*ctx).SetU64(1, ((*ctx).GetU64(1) | 64054));
                    (*ctx).SetFpuBits(23, (*ctx).GetU32(1));
                    (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1988));
                    (*ctx).SetU64(16, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetU64(18, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
                    // Register 16 takes the values 0, 45 … 315, eight passes in all, ending at
                    // 360. Scaled by float register 23, each value goes to sub_0035D600 and
                    // sub_0035D7F0, whose results times register 21 are added to the floats at 396
                    // and 400 to form a candidate at frame 32–36.
                    do
                    {
                        (*ctx).SetFpuBits(20, (*ctx).GetU32(16));
                        (*ctx).F[20] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(20));
                        (*ctx).F[20] = Ps2Float.Mul((*ctx).F[20], (*ctx).F[23]);
                        (*ctx).SetU64(31, 1471120);
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        sub_0035D600(ctx, ram);
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[21]);
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 396));
                        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
                        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                        (*ctx).SetU64(31, 1471144);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetFpuBits(1));
                        sub_0035D7F0(ctx, ram);
                        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[21]);
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 400));
                        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32));
                        (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[0]);
                        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40));
                        (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[1]);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36, (*ctx).GetFpuBits(3));
                        (*ctx).F[4] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[2]);
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8));
                        (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetFpuBits(2));
                        (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[5]);
                        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[0]);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52, (*ctx).GetFpuBits(0));
                        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[1]);
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 56, (*ctx).GetFpuBits(1));
                        (*ctx).F[4] = Ps2Float.Add((*ctx).F[4], (*ctx).F[3]);
                        (*ctx).F[4] = Ps2Float.Add((*ctx).F[4], (*ctx).F[2]);
                        (*ctx).F[4] = Ps2Float.Sqrt((*ctx).F[4]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[4], (*ctx).F[22]);
                        // The distance from the candidate (third value from frame 40) to the
                        // floats at 8, 12 and 16 is compared with the best so far; a smaller one
                        // replaces it.
                        bool cond_1313 = !(*ctx).Cop1Condition;
                        (*ctx).SetS32(16, ((*ctx).GetS32(16) + 45));
                        if (!cond_1313)
                        {
                            // The winning candidate's 12 bytes are copied over frame 16–27.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 39);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 32);
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24, (*ctx).GetU32(3));
                            (*ctx).SetFpuBits(22, (*ctx).GetFpuBits(4));
                        }

                        (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(16) < 360L) ? 1 : 0));
                    } while ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                }
            }

            (*ctx).SetU64(4, ((*ctx).GetU64(19) + (*ctx).GetU64(0)));
            (*ctx).SetU64(5, ((*ctx).GetU64(21) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, 1471308);
            (*ctx).SetS32(6, 2);
            // The field at 8, and then the frame copy at 16 (register 20), are each passed with
            // the field at 32 and the value 2 to sub_00152390; after that, sub_00166920 runs on
            // the object.
            sub_00152390(ctx, ram);
            (*ctx).SetU64(4, ((*ctx).GetU64(20) + (*ctx).GetU64(0)));
            (*ctx).SetU64(5, ((*ctx).GetU64(21) + (*ctx).GetU64(0)));
            (*ctx).SetU64(31, 1471324);
            (*ctx).SetS32(6, 2);
            sub_00152390(ctx, ram);
            (*ctx).SetU64(31, 1471332);
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_00166920(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8332));
        // The word at 8336 records the last seen value of 8332, since registers 22 and 23 share
        // one base. When the two match, neither helper is called.
        LOOP_1401:
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 8336));
            if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                goto LOOP_1421;
            }

            bool cond_1404 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            // On a change, a nonzero new value calls sub_0016D560 with the object and zero, and a
            // zero value calls sub_0016D6F8 with the object.
            if (!cond_1404)
            {
                (*ctx).SetU64(31, 1471364);
                (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                sub_0016D560(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8332));
                goto LOOP_1411;
            }

            (*ctx).SetU64(31, 1471380);
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_0016D6F8(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 8332));
        // Storing the current value makes the calls fire once per change: going from 0 to 5 calls
        // sub_0016D560, and a later call that still sees 5 skips both.
        LOOP_1411:
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(23) + 8336, (*ctx).GetU32(2));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
        // Flag bit 32 calls sub_00166778 with the object, and the flag word is reloaded after it.
        LOOP_1421:
            (*ctx).SetU64(2, ((*ctx).GetU64(2) & 32));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetU64(31, 1471412);
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                sub_00166778(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                goto LOOP_1441;
            }

            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
        LOOP_1441:
            (*ctx).SetU64(2, ((*ctx).GetU64(2) & 4096));
            bool cond_1446 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(4, 6553600);
            // Flag bit 4096 clears the whole flag word, then passes a constant built from 6553600
            // | 44053 to sub_002E90C0 and calls sub_00165B38 with the object and 5.
            if (!cond_1446)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 1471440);
                (*ctx).SetU64(4, ((*ctx).GetU64(4) | 44053));
                sub_002E90C0(ctx, ram);
                (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
                (*ctx).SetU64(31, 1471452);
                (*ctx).SetS32(5, 5);
                sub_00165B38(ctx, ram);
            }

            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 508));
            (*ctx).SetU64(31, 1471464);
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            // sub_00169D18 receives the object and the word at 508.
            sub_00169D18(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
            (*ctx).SetU64(2, ((*ctx).GetU64(4) & 64));
            bool cond_1472 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, ((*ctx).GetU64(4) & 17));
            // Flag bit 64 leads to one of two paths, chosen by bits 1 and 16 (mask 17).
            if (!cond_1472)
            {
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 104));
                }
                else
                {
                    (*ctx).SetS32(4, 716111872);
                    (*ctx).SetU64(31, 1471500);
                    (*ctx).SetU64(4, ((*ctx).GetU64(4) | 62296));
                    // With bit 1 or 16 set, sub_002E90C0 gets a constant built from 716111872 |
                    // 62296. Then mask 0xFFFFFFAA clears bits 1, 4, 16 and 64.
                    sub_002E90C0(ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 496));
                    (*ctx).SetS32(2, -65536);
                    (*ctx).SetU64(2, ((*ctx).GetU64(2) | 65450));
                    (*ctx).SetU64(4, ((*ctx).GetU64(3) & (*ctx).GetU64(2)));
                    (*ctx).SetU64(3, ((*ctx).GetU64(3) & 512));
                    // If bit 512 was clear, bit 8 is also cleared (mask 0xFFFFFFF7) and the word
                    // is stored again.
                    bool cond_1535 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(4));
                    if (cond_1535)
                    {
                        goto LOOP_1555;
                    }

                    (*ctx).SetS32(2, -65536);
                    (*ctx).SetU64(2, ((*ctx).GetU64(2) | 65527));
                    (*ctx).SetU64(2, ((*ctx).GetU64(4) & (*ctx).GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(2));
                    goto LOOP_1555;
                }

                (*ctx).SetS32(2, -65536);
                (*ctx).SetU64(2, ((*ctx).GetU64(2) | 65471));
                (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
                (*ctx).SetU64(2, ((*ctx).GetU64(4) & (*ctx).GetU64(2)));
                (*ctx).SetS32(5, 24);
                // With bits 1 and 16 clear, bit 64 is cleared (mask 0xFFFFFFBF). Float register 12
                // is set to zero and register 5 to 24 before the indirect call.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 496, (*ctx).GetU32(2));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 96));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 100));
                uint target_1588 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 1471588);
                (*ctx).SetS32(4, ((*ctx).GetS32(17) + (*ctx).GetS32(4)));
                // The target is the word at offset 100 of the record addressed by the word at
                // offset 104. Register 4 is the object plus the signed 16-bit value at offset 96
                // of that record.
                RuntimeDispatcher.CallIndirect(target_1588, ctx, ram);
            }
        }

    // Every path ends here: registers are reloaded from the slots they were saved to, the stack
    // pointer rises by 240, and OnReturn receives the restored return address.
    LOOP_1555:
        (*ctx).SetVec(16, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192)));
        (*ctx).SetVec(17, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176)));
        (*ctx).SetVec(18, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160)));
        (*ctx).SetVec(19, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144)));
        (*ctx).SetVec(20, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128)));
        (*ctx).SetVec(21, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112)));
        (*ctx).SetVec(22, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96)));
        (*ctx).SetVec(23, (Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64));
        (*ctx).SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 232));
        (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 224));
        (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 216));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 208));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 240));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
