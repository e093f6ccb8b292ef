/*
 * Takes a pair of values from registers 5 and 6 and checks it against two results queried for the
 * object whose pointer is the word at 0x50A6A0; when both match, nothing else is called. Otherwise
 * the pair goes to sub_002226E8 and sub_001C4790. Only if sub_001C4790 returns non-zero does a
 * fixed series of calls follow. Last, every node of a list whose head word is at 0x4924A8 gets a
 * call with argument 151. Registers 16 to 18 and 31 live in a 64-byte frame and are restored on
 * every path.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_001F4DB0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x001f4db0u, ctx, ram)) return;

            (*ctx).SetS32(29, (*ctx).GetS32(29) + (-64));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
            (*ctx).SetS32(18, 5308416);
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294944416u));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
            (*ctx).SetU64(31, 2051544ul);
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0x510000 + 4294944416 wraps to 0x50A6A0. Registers 17 and 16 keep the register 5 and
            // register 6 arguments across this call.
            RecompiledFunctions.sub_001E4378(ctx, ram);

            bool unchanged = false;
            // The second query runs only when the first result in register 2 equals register 17.
            // unchanged is true only when both results match, so results (4, 7) against arguments
            // (4, 9) still go on.
            bool differs = (*ctx).GetU64(17) != (*ctx).GetU64(2);
            (*ctx).SetS32(2, 5308416);
            if (!differs) {
                (*ctx).SetU64(31, 2051560ul);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294944416u));
                RecompiledFunctions.sub_001E4380(ctx, ram);
                unchanged = (*ctx).GetU64(16) == (*ctx).GetU64(2);
                (*ctx).SetS32(2, 5308416);
            }

            if (!unchanged) {
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944388u));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2051592u);
                (*ctx).SetU64(8, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // sub_002226E8 gets the word at 0x50A684 in register 4, zeros in registers 5 and
                // 6, and the argument pair in registers 7 and 8.
                RecompiledFunctions.sub_002226E8(ctx, ram);

                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294944416u));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2051612ul);
                (*ctx).SetS32(7, 1);
                RecompiledFunctions.sub_001C4790(ctx, ram);

                // A zero result from sub_001C4790, called with the 0x50A6A0 word, the pair and 1
                // in register 7, ends the function with no further calls.
                bool failed = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(16, 5308416);
                if (!failed) {
                    (*ctx).SetU64(31, 2051628ul);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294944408u));
                    // The words at 0x50A698 and 0x50A6A0 are reread before each call rather than
                    // kept in a register.
                    RecompiledFunctions.sub_001DFE08(ctx, ram);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4294944416u));
                    (*ctx).SetU64(31, 2051640ul);
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    RecompiledFunctions.sub_001C64E8(ctx, ram);
                    (*ctx).SetU64(31, 2051648ul);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4294944408u));
                    RecompiledFunctions.sub_001B8DC8(ctx, ram);
                    (*ctx).SetS32(4, 5308416);
                    (*ctx).SetU64(31, 2051660ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 19760);
                    // Register 4 is the address 0x510000 + 19760 = 0x514D30 itself, not a word
                    // loaded from it.
                    RecompiledFunctions.sub_0034B0D8(ctx, ram);
                    (*ctx).SetS32(2, 5308416);
                    (*ctx).SetU64(31, 2051672ul);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944436u));
                    // The argument is the word at 0x510000 + 4294944436, which wraps to 0x50A6B4;
                    // next, 0x490000 + 9384 gives the list head word at 0x4924A8.
                    RecompiledFunctions.sub_001F5058(ctx, ram);
                    (*ctx).SetS32(2, 4784128);
                    (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 9384u));
                    bool empty = (*ctx).GetU64(7) == (*ctx).GetU64(0);
                    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
                    if (!empty) {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 12u));
                        // Each node's word at +0 is the next node, read into register 16 before
                        // the call, so the walk follows the link as it was before the target ran.
                        // The node's word at +12 is its table, with the displacement halfword at
                        // +16 and the target at +20. Registers 5 and 6 are 151 and 0.
                        while (true) {
                            (*ctx).SetS32(5, 151);
                            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 0u));
                            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                            uint return_address = (uint)((*ctx).GetU32(2));
                            (*ctx).SetU64(31, 2051724u);
                            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                            RuntimeDispatcher.CallIndirect(return_address, ctx, ram);
                            (*ctx).SetU64(7, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // A zero next pointer ends the walk; a zero head skips the loop
                            // entirely.
                            if ((*ctx).GetU64(7) == (*ctx).GetU64(0)) {
                                break;
                            }
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 12u));
                        }
                    }
                }
            }

            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);

            // Register 16 served as the list cursor, so it is reloaded from slot 48 like the other
            // saved registers before returning.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
