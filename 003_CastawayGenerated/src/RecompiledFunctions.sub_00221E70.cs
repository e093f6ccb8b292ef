/*
 * Looks up an object from the pointer in a0 and the sign-extended low 16 bits of a1 through
 * sub_00255750, and when one is found runs a fixed sequence of updates on it, following the MIPS
 * register convention with all values held in the CpuContext registers and the emulated stack in
 * ram. It sets bit 0 of halfword slot 8 on the object and, on one path, on every object of a
 * linked chain, then walks each such object's indexed entries and calls either two virtual methods
 * or sub_00253818 on each. It then makes one more virtual call on the object and, depending on
 * words in the a0 structure and in global records, calls sub_00317F78, sub_001C96A0, sub_00196A80
 * and always sub_00221A30. Before returning it may walk a global list, calling each node with 142
 * and the value read from slot 29. Registers 16 to 23, 30 and the return address are spilled to a
 * 176-byte frame on entry and reloaded on both exit paths.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 (a base pointer, kept in register 22) and 5 (a key of which
    /// only the low 16 bits count); register 29 is the stack pointer and 31 the return address.
    /// </summary>
    public static unsafe void sub_00221E70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped and no frame is pushed or restored.
        if (RuntimeDispatcher.CheckEntry(0x00221E70, ctx, ram)) return;
        // Reserves a 176-byte frame; the add before OnReturn must use the same size or the
        // caller's stack pointer ends up wrong.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Together with the arithmetic shift right below this sign-extends the low 16 bits of a1:
        // 0x0001FFFF becomes 0xFFFF0000 and then -1, while 0x00000005 stays 5. The result sits in
        // register 30 so it survives the calls.
        ctx->SetS32(5, (int)((uint)(ctx->GetU32(5)) << 16));
        // Callee-saved registers are saved as full 128-bit values via GetVec, each in its own
        // 16-byte slot; the exit code reads back the same offsets.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(30));
        // Adding register 0, which always reads zero, is a plain register move; a0 is kept in
        // register 22 for use after the calls.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(30, ctx->GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(23));
        // Only 64 bits of the return address are saved, at offset 16; offset 0 is left free and
        // later holds a flag.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Register 31 is loaded with the address after the call site before every call, matching
        // the jump-and-link convention.
        ctx->SetU64(31, 0x00221eb0);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        // A zero result in register 2 skips all work and goes straight to the register restore.
        sub_00255750(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool t0 = ctx->GetU64(20) == ctx->GetU64(0);
        // Register 16 points 132 bytes into the object; it is the container passed to sub_00215868
        // and sub_00215D90 together with slot numbers 8, 7 and 29.
        ctx->SetS32(16, ctx->GetS32(20) + 132);
        // Reads slot 8 through the address sub_00215868 returns, sets bit 0 and passes the value
        // with slot 8 to sub_00215D90; a stored 0x0004 is passed as 0x0005.
        if (!t0) { ctx->SetS32(5, 8);
            ctx->SetU64(31, 0x00221ec8);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00215868(ctx, ram);
            ctx->SetS32(6, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 8);
            ctx->SetU64(31, 0x00221edc);
            ctx->SetU64(6, ctx->GetU64(6) | 1);
            sub_00215D90(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00221ee8);
            ctx->SetS32(5, 7);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 29);
            // SLTU against register 0 turns slot 7 into a flag: 1 for any nonzero halfword,
            // negative ones included, 0 otherwise. It is parked at stack offset 0 and read back
            // only near the end.
            ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(3) ? (ulong)1 : (ulong)0);
            ctx->SetU64(31, 0x00221f00);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3));
            sub_00215868(ctx, ram);
            // Slot 29's sign-extended halfword goes into callee-saved register 23 so it is still
            // intact when passed as a2 in the final list walk.
            ctx->SetS32(23, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
            // The word at +232 points to a record whose halfword at +20 chooses between walking a
            // chain of objects and walking only this object's own entries.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 232))));
            ctx->SetS32(3, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 20))));
            // The word at +80 is a method table: an entry holds a signed halfword added to the
            // object pointer to form a0, and four bytes later the function address called through
            // the dispatcher.
            if (ctx->GetU64(3) != ctx->GetU64(0)) { ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 80))));
                ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28))));
                uint target0 = (ctx->GetU32(2));
                ctx->SetU64(31, 0x00221f28);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                // The returned object starts the chain, unless its word at +320 is nonzero, in
                // which case that word becomes the first object.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 320))));
                if (ctx->GetU64(2) != 0) { ctx->SetU64(17, ctx->GetU64(2)); }
                ctx->SetS32(16, ctx->GetS32(17) + 132);
                // Outer walk over the chain: each object gets bit 0 of its slot 8 set and its
                // entries processed, then the word at +316 gives the next object, and zero ends
                // the walk.
                while (true) {
                    ctx->SetS32(5, 8);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00221f48);
                    // Register 18 is the entry index and restarts at zero for every object in the
                    // chain.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00215868(ctx, ram);
                    ctx->SetS32(6, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x00221f5c);
                    ctx->SetU64(6, ctx->GetU64(6) | 1);
                    sub_00215D90(ctx, ram);
                    // The entry range is given by the words at +240 and +244; their difference is
                    // multiplied by the constant built in register 3, the low 32 bits are kept,
                    // then shifted right by 2 and reduced by one to give the index bound.
                    ctx->SetS32(4, ctx->GetS32(17) + 240);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 240))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4))));
                    ctx->SetS32(3, 954400768);
                    ctx->SetU64(3, ctx->GetU64(3) | 36409);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                    // The multiply also fills LO and HI to mirror the machine multiply, although
                    // only the low word is used afterwards.
                    long _mult0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)_mult0;
                    ctx->HI = (ulong)(int)(_mult0 >> 32);
                    ctx->SetS32(2, (int)(_mult0));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    // A bound of zero or less skips the entries; otherwise the body runs at least
                    // once, because the continue test sits at the end of the loop.
                    bool t1 = ctx->GetS64(2) <= 0;
                    ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                    if (!t1) { ctx->SetS32(19, 954400768);
                        ctx->SetU64(19, ctx->GetU64(19) | 36409);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        while (true) {
                            ctx->SetU64(31, 0x00221fa0);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            // sub_002537D0 gets the object and index; a nonzero result supplies a
                            // signed halfword at +4 that, with the object, goes to sub_002457B0 to
                            // yield the entry object in register 16.
                            sub_002537D0(ctx, ram);
                            bool t2 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!t2) { ctx->SetS32(5, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 4))));
                                ctx->SetU64(31, 0x00221fb4);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_002457B0(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            // With no entry object only the end word at +244 is reread, so the
                            // bound can be recomputed.
                            if (ctx->GetU64(16) == ctx->GetU64(0)) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4))));
                            } else { ctx->SetU64(31, 0x00221fc8);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                // A nonzero result from sub_00254090 selects the pair of virtual
                                // calls on the entry; zero hands the entry to sub_00253818
                                // instead.
                                sub_00254090(ctx, ram);
                                if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 80))));
                                    ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16))));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
                                    uint target1 = (ctx->GetU32(2));
                                    ctx->SetU64(31, 0x00221fe4);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                                    // The object returned by the first virtual call is dispatched
                                    // again through its own table entry at +224 and +228, with a1
                                    // cleared to zero.
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 80))));
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 224))));
                                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 228))));
                                    uint target2 = (ctx->GetU32(6));
                                    ctx->SetU64(31, 0x00221ffc);
                                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                                } else { ctx->SetU64(31, 0x0022200c);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00253818(ctx, ram);
                                }
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4))));
                            }
                            // The bound is recomputed from the current +240 and +244 words after
                            // every entry rather than cached, so if the calls change the range the
                            // loop follows the new size.
                            ctx->SetS32(18, ctx->GetS32(18) + 1);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 240))));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            long _mult1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)(int)_mult1;
                            ctx->HI = (ulong)(int)(_mult1 >> 32);
                            ctx->SetS32(2, (int)(_mult1));
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            // SLT on the sign-extended index and bound: the loop continues while
                            // index is less than bound, so a bound of 3 visits indices 0, 1 and 2.
                            ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? (ulong)1 : (ulong)0);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        }
                    }
                    // The word at +316 is the next object; the range pointer in register 21 is set
                    // again for it at the start of the next pass.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 316))));
                    if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                    ctx->SetS32(16, ctx->GetS32(17) + 132);
                }
            } else { ctx->SetS32(4, ctx->GetS32(20) + 240);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 240))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4))));
                ctx->SetS32(3, 954400768);
                ctx->SetU64(3, ctx->GetU64(3) | 36409);
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                long _mult2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_mult2;
                ctx->HI = (ulong)(int)(_mult2 >> 32);
                ctx->SetS32(2, (int)(_mult2));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool t3 = ctx->GetS64(2) <= 0;
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (!t3) { ctx->SetS32(18, 954400768);
                    ctx->SetU64(18, ctx->GetU64(18) | 36409);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    while (true) {
                        ctx->SetU64(31, 0x00222088);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002537D0(ctx, ram);
                        bool t4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!t4) { ctx->SetS32(5, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 4))));
                            ctx->SetU64(31, 0x0022209c);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_002457B0(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        // Same handling as in the chain walk: the virtual call pair when
                        // sub_00254090 returns nonzero, sub_00253818 otherwise, then the end word
                        // is reread.
                        if (ctx->GetU64(16) == ctx->GetU64(0)) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4))));
                        } else { ctx->SetU64(31, 0x002220b0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00254090(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 80))));
                                ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
                                uint target3 = (ctx->GetU32(2));
                                ctx->SetU64(31, 0x002220cc);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 80))));
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 224))));
                                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 228))));
                                uint target4 = (ctx->GetU32(6));
                                ctx->SetU64(31, 0x002220e4);
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                            } else { ctx->SetU64(31, 0x002220f4);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00253818(ctx, ram);
                            }
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4))));
                        }
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 240))));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        long _mult3 = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                        ctx->LO = (ulong)(int)_mult3;
                        ctx->HI = (ulong)(int)(_mult3 >> 32);
                        ctx->SetS32(2, (int)(_mult3));
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? (ulong)1 : (ulong)0);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    }
                }
            }
            // After the entries, one more virtual call is made on the looked-up object through the
            // table entry at +296 and +300.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 80))));
            ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 296))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 300))));
            uint target5 = (ctx->GetU32(3));
            ctx->SetU64(31, 0x00222130);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target5, ctx, ram);
            // When the word at +8324 of the a0 structure is zero and the masked halfword below is
            // nonzero, sub_00317F78 is called with the word 20136 bytes past the 0x00510000 base,
            // but only if that word is nonzero.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 8324))));
            if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 232))));
                // SetZ32 zero-extends this halfword, unlike the sign-extending reads elsewhere,
                // and the mask with 6 keeps only bits 1 and 2.
                ctx->SetZ32(2, (Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 182))));
                ctx->SetU64(2, ctx->GetU64(2) & 6);
                bool t5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 0x00510000);
                if (!t5) { ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20136))));
                    if (ctx->GetU64(4) != ctx->GetU64(0)) { ctx->SetU64(31, 0x00222164);
                        sub_00317F78(ctx, ram);
                    }
                }
            }
            // Only when the word at +8408 of the a0 structure is zero is the record 19760 bytes
            // past the 0x00510000 base examined.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 8408))));
            bool t6 = ctx->GetU64(2) != ctx->GetU64(0);
            // a1 is set to the sign-extended key here for sub_00221A30, because the block below
            // may overwrite register 5 first.
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            // Register 16 keeps the 0x00510000 base across sub_001C96A0 since it is callee-saved,
            // so the 19760 offset can be applied again afterwards.
            if (!t6) { ctx->SetS32(2, 0x00510000);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 19760);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 376))));
                bool t7 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(3, 8);
                // The halfword at +18 of the +232 record selects the path: the two calls below run
                // only for the values 8, 14 and 5; any other value leaves t10 true and skips them.
                if (!t7) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 232))));
                    ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 18))));
                    bool t8 = ctx->GetU64(4) == ctx->GetU64(3);
                    ctx->SetS32(2, 14);
                    bool t10 = false;
                    if (!t8) { bool t9 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, 5);
                        if (!t9) { t10 = !(ctx->GetU64(4) == ctx->GetU64(2));
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        }
                    }
                    if (!t10) { ctx->SetS32(2, 0x00510000);
                        ctx->SetU64(31, 0x002221b4);
                        // The unsigned offset wraps in 32-bit address arithmetic, so this reads
                        // the word 22880 bytes below the 0x00510000 base.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944416u))));
                        sub_001C96A0(ctx, ram);
                        ctx->SetS32(3, ctx->GetS32(16) + 19760);
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        // sub_00196A80 receives the word at +28 of the object named by the +376
                        // word, with the looked-up object as a1.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 376))));
                        ctx->SetU64(31, 0x002221c8);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 28))));
                        sub_00196A80(ctx, ram);
                        // Puts the key back in a1, since the previous call needed the object
                        // there.
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    }
                }
            }
            // sub_00221A30 runs on every found-object path, with the original a0, the
            // sign-extended key and a2 of zero.
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002221d8);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00221A30(ctx, ram);
            // The slot 7 flag saved at stack offset 0 and, again, a zero word at +8324 are both
            // needed before the global list walk runs.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            bool t11 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is reloaded before the branch because the list walk reuses it for next
            // pointers; it is reloaded again after the walk.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
            if (!t11) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 8324))));
                if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, 0x00490000);
                    // Head of a list in global memory, 9384 bytes past the 0x00490000 base; a zero
                    // head skips the walk.
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 9384))));
                    if (ctx->GetU64(7) != ctx->GetU64(0)) { ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12))));
                        // For each node the next pointer at +0 is held in callee-saved register 16
                        // across the call, and the node's table at +12 supplies the adjustment and
                        // function; a1 is 142 and a2 the slot 29 value.
                        while (true) {
                            ctx->SetS32(5, 142);
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
                            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16))));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
                            uint target6 = (ctx->GetU32(2));
                            ctx->SetU64(31, 0x00222224);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                            // A zero next pointer ends the walk.
                            if (ctx->GetU64(7) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 12))));
                        }
                        // Reloads register 16, which the walk used for next pointers.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
                    }
                }
            }
        } else { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        }
            // Shared restore for both exits; when no object was found only register 16 had been
            // reloaded, and the rest come back from the same offsets used on entry, then the
            // return address.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
            // Releases the same 176 bytes and hands the restored return address to the dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
