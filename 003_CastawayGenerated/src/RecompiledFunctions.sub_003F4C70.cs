/*
 * Searches a linked list for the first entry whose object has bit 0x04000000 set in its flag word,
 * and acts on that object if one is found. The list head is the word at offset 156 of the second
 * argument. Each node holds its object at +28 and the next node at +16. Objects keep flags at +56.
 * For a match, the code either calls sub_003EFA58 or an indirect handler, calls sub_003F49E0 when
 * bit 0x20000000 differs between the match and the second argument, and ends with sub_003EF548.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The first two arguments arrive in registers 4 and 5 and are copied to registers 17 and
        /// 18 for the whole body. Register 16 holds the matched object, or zero.
        /// </summary>
        public static unsafe void sub_003F4C70(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // 003F4C70
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003F4C70u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);  // addiu
            // The 80-byte frame keeps 128-bit saves of registers 16–18 at +64, +48 and +32, and
            // the return address at +16. Offsets 0, 4 and 8 are filled later as an argument block.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16)); // sqc2
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17)); // sqc2
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));  // daddu
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18)); // sqc2
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));  // daddu
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31)); // sd
            (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));  // daddu
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 156u)); // lw
            while (true) {
                // A null node ends the walk. The mask in register 3 is loaded before the exit
                // test, so it is set both inside the loop and after it.
                bool atEnd = (*ctx).GetU64(5) == (*ctx).GetU64(0);  // beq
                (*ctx).SetS32(3, 67108864);  // lui
                if (atEnd) break;
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 28u)); // lw
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 56u)); // lw
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));  // and
                // Example: flags 0x04000010 masked with 0x04000000 give a nonzero result, so this
                // object is taken. Flags 0x00000010 give zero, and the walk moves to the next node
                // at +16.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {  // bnel
                    (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));  // daddu
                    break;
                }
                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 16u)); // lw
            }
            // Register 2 is loaded before this test but is only used inside the found branch. When
            // nothing matched, the method goes straight to the epilogue.
            bool found = (*ctx).GetU64(16) != (*ctx).GetU64(0);  // beq
            (*ctx).SetS32(2, 5767168);  // lui
            if (found) {
                (*ctx).SetS32(3, 5767168);  // lui
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -2480);  // addiu
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 7856);  // addiu
                // These stores fill a three-word block at sp+0, sp+4 and sp+8. The stack pointer
                // is later passed as an argument in register 6, and the word at sp+0 is reloaded
                // as argument 5 for sub_003F49E0.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2)); // sw
                (*ctx).SetS32(4, 268435456);  // lui
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(3)); // sw
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(0)); // sw
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 56u)); // lw
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));  // and
                // If the match has bit 0x10000000 set, handler selection is skipped entirely.
                // Register 2 then takes the second argument's flags for the bit comparison below.
                if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) {  // bne
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 56u)); // lw
                } else {
                    bool skipIndirect = false;
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196u)); // lw
                    (*ctx).SetS32(2, 1);  // addiu
                    // Only a value of exactly 1 at +196 leads to the float check. Any other value
                    // selects the handler pointer at +44.
                    if ((*ctx).GetU64(3) != (*ctx).GetU64(2)) {  // bne
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44u)); // lw
                    } else {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 140u)); // lw
                        // If the word at +140 is zero, the code falls back to the handler pointer
                        // at +44, as in the other case.
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {  // beq
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44u)); // lw
                        } else {
                            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));  // lwc1
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(0));  // mtc1
                            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);  // c.lt.s
                            // F0 holds zero bits, so the condition is true when the float at +96
                            // compares greater than 0.0. For example, 1.5 takes the sub_003EFA58
                            // path, while 0.0 or -2.0 load the handler at +44.
                            bool less = (*ctx).Cop1Condition;  // bc1fl
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));  // daddu
                            if (less) {
                                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));  // daddu
                                (*ctx).SetU64(31, 0x003F4D30u);  // jal - return address
                                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));  // daddu
                                sub_003EFA58(ctx, ram);  // jal
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 56u)); // lw
                                (*ctx).SetS32(3, 33554432);  // lui
                                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));  // and
                                // Register 5 is reloaded from sp+0 after sub_003EFA58 was given
                                // the stack pointer. It therefore carries whatever word is there
                                // after that call.
                                bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);  // beq
                                (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw
                                if (!flagClear) {
                                    (*ctx).SetU64(31, 0x003F4D4Cu);  // jal - return address
                                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));  // daddu
                                    sub_003F49E0(ctx, ram);  // jal
                                }
                                // The sub_003EFA58 path never runs the indirect handler. It goes
                                // straight to reloading the second argument's flags.
                                skipIndirect = true;
                            } else {
                                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44u)); // lw
                            }
                        }
                    }
                    if (!skipIndirect) {
                        // A zero handler pointer skips the call. Register 5 is still set to the
                        // match because that step comes before the test.
                        bool noHandler = (*ctx).GetU64(2) == (*ctx).GetU64(0);  // beq
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));  // daddu
                        if (!noHandler) {
                            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 52u)); // lw
                            (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 44u)); // lw
                            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));  // daddu
                            (*ctx).SetU64(31, 0x003F4D74u);  // jal - return address
                            (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u)); // lw
                            { var _fp = (*ctx).GetU32(2); Castaway.Core.RuntimeDispatcher.CallIndirect(_fp, ctx, ram); }  // jal indirect
                        }
                    }
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 56u)); // lw
                }
                (*ctx).SetS32(3, 536870912);  // lui
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));  // and
                // Both paths arrive here with register 2 holding the second argument's flags. Bit
                // 0x20000000 of those flags is compared with the same bit of the match.
                bool parentClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);  // beq
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 56u)); // lw
                if (!parentClear) {
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));  // and
                    bool ownSet = (*ctx).GetU64(2) != (*ctx).GetU64(0);  // bne
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));  // daddu
                    // sub_003F49E0 runs only when the two bits differ. If the second argument has
                    // the bit set and the match does not, it is called. If both have it set, it is
                    // not.
                    if (!ownSet) {
                        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw
                        (*ctx).SetU64(31, 0x003F4DA0u);  // jal - return address
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));  // daddu
                        sub_003F49E0(ctx, ram);  // jal
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));  // daddu
                    }
                } else {
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));  // and
                    bool ownClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);  // beql
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw
                    // This covers the mirror case: the second argument's bit is clear and the
                    // match's bit is set. Register 5 again comes from sp+0.
                    if (!ownClear) {
                        (*ctx).SetU64(31, 0x003F4DBCu);  // jal - return address
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));  // daddu
                        sub_003F49E0(ctx, ram);  // jal
                    }
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));  // daddu
                }
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));  // daddu
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));  // daddu
                (*ctx).SetU64(31, 0x003F4DD0u);  // jal - return address
                (*ctx).SetS32(7, (*ctx).GetS32(4) + 12);  // addiu
                // sub_003EF548 receives the first argument, the match, the stack block, and the
                // first argument's address plus 12.
                sub_003EF548(ctx, ram);  // jal
            }
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u)); // lqc2
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // lqc2
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // lqc2
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u)); // ld
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);  // addiu
            // The return address restored from the frame is handed to the dispatcher rather than
            // used as a direct return.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
