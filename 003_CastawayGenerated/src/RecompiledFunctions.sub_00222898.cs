/*
 * Collects records from a linked chain into a growable array of 4-byte pointers held in its own
 * 160-byte frame, then uses that array to handle the items returned one by one from sub_0021B880.
 * The chain starts at offset 40 of the structure passed in register 4 and follows offset 184. A
 * record is kept only when the object at its offset 232 has a nonzero halfword at offset 84. For
 * each item whose object at offset 56 has halfword 7 at offset 18, the array is scanned for
 * records whose offset 236 field equals the item; later matches are erased, or sub_002215D0 is
 * called when no match recorded a nonzero value. At the end a non-null array buffer goes to
 * sub_003C0540, saved registers are restored and RuntimeDispatcher.OnReturn receives register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Reads its single input, a structure pointer, from register 4 and keeps it in register 19
        /// across calls; registers 16 to 21 and 31 are saved in the frame and restored before
        /// returning.
        /// </summary>
        public static unsafe void sub_00222898(CpuContext* ctx, byte* ram) {
            // When CheckEntry reports true, the body is skipped, so no frame is made and nothing
            // is restored.
            if (RuntimeDispatcher.CheckEntry(0x22_28_98, ctx, ram)) return;

                // Lowers register 29 by 160 to make the frame. Offsets 0, 4 and 8 hold the array's
                // begin, end and capacity, 32 holds the current chain node, 48 holds register 31,
                // and 64 to 159 hold six 128-bit registers.
                ctx->SetS32(29, ctx->GetS32(29) + -160);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
                // Register 21 is a base kept for the whole function; later loads add 4294944412u
                // to it, which wraps in 32-bit unsigned arithmetic to an address below the base.
                ctx->SetS32(21, 5308416);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
                // All three array pointers start at zero, so an empty array has begin equal to end
                // and a null begin.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                // A zero head pointer at offset 40 skips the collection loop and leaves the array
                // empty.
                bool bcond33 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                if (!bcond33) {
                    bool bcond53;
                    do {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232)));
                        ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 84)));
                        bool bcond40 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                        if (!bcond40) {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)));
                            // Unsigned compare of end against capacity. For example, end 0x1004
                            // and capacity 0x1008 leave room for one slot.
                            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? (ulong)1 : (ulong)0);
                            bool bcond45 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(6, ctx->GetS32(29) + 32);
                            if (bcond45) {
                                // When the array is full, sub_00243F40 gets the array's address,
                                // the old end, and the address of slot 32 holding the node.
                                ctx->SetU64(31, 2238740ul);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00243F40(ctx, ram);
                            } else {
                                // Writes the node at the old end, then advances end by one 4-byte
                                // slot.
                                ctx->SetS32(2, ctx->GetS32(5) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                            }
                        }
                        // Follows the link at offset 184; a zero link ends the walk.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 184)));
                        bcond53 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
                    } while (bcond53);
                }
                // Register 17 starts at zero, and each result of sub_0021B880 is fed back as the
                // next call's register 5; a zero result ends the loop. Register 20 holds the 7
                // that items are compared against.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(20, 7);
                // The flag says whether register 4 must be refetched from the base before the next
                // sub_0021B880 call; paths that have just refetched it clear the flag.
                bool reloadArgument = true;
                while (true) {
                    if (reloadArgument) {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944412u)));
                    }
                    ctx->SetU64(31, 2238928ul);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0021B880(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool bcond80 = !(ctx->GetU64(17) == ctx->GetU64(0));
                    if (!bcond80) break;
                    ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56)));
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 18)));
                    bool bcond58 = !(ctx->GetU64(2) == ctx->GetU64(20));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944412u)));
                    if (bcond58) {
                        reloadArgument = false;
                        continue;
                    }
                    // Repeats for one matching item until its object's offset 84 halfword is zero
                    // or a scan ends without an erase; each erase restarts the scan from begin.
                    while (true) {
                        ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 84)));
                        bool bcond59 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 4 now holds the array's end, which is the scan's stop value, so
                        // it must be refetched before sub_0021B880 runs again.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                        if (bcond59) {
                            reloadArgument = true;
                            break;
                        }
                        // Register 5 holds the offset 192 halfword of the latest record matching
                        // the item and is zeroed for each scan.
                        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        bool bcond63 = ctx->GetU64(16) == ctx->GetU64(4);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        bool restartScan = false;
                        if (!bcond63) {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            while (true) {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236)));
                                bool bcond65 = ctx->GetU64(2) == ctx->GetU64(17);
                                if (bcond65) {
                                    // The test sees register 5 from the previous match before
                                    // overwriting it. So the first match only records its
                                    // halfword, and a later match is erased when the earlier value
                                    // was nonzero. Example: records A then B both match and A's
                                    // halfword is 3; at B the test sees 3 and B is erased.
                                    bool bcond66 = ctx->GetU64(5) == ctx->GetU64(0);
                                    ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192)));
                                    if (!bcond66) {
                                        ctx->SetU64(31, 2238836ul);
                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                        // sub_00221E70 gets the structure from register 19 and the
                                        // current match's halfword.
                                        sub_00221E70(ctx, ram);
                                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                                        ctx->SetS32(5, ctx->GetS32(16) + 4);
                                        // The shift runs only when a slot follows the current one.
                                        // sub_00463750 gets destination register 16, source
                                        // register 16 plus 4, and end minus that source as the
                                        // count. For example, register 16 at 0x2000 and end 0x200C
                                        // give 8.
                                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? (ulong)1 : (ulong)0);
                                        bool bcond70 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        if (!bcond70) {
                                            ctx->SetU64(31, 2238864ul);
                                            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
                                            sub_00463750(ctx, ram);
                                        }
                                        // End drops by one slot even when the erased slot was
                                        // last; the scan then restarts because slots have moved.
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                                        ctx->SetS32(2, ctx->GetS32(2) + -4);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                                        restartScan = true;
                                        break;
                                    }
                                }
                                // Steps to the next slot; reaching end stops the scan.
                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                bool bcond76 = !(ctx->GetU64(16) == ctx->GetU64(4));
                                if (!bcond76) break;
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            }
                        }
                        if (restartScan) continue;
                        // If any match recorded a nonzero halfword, the item is left as is and the
                        // outer loop continues with register 4 already refetched here.
                        bool bcond78 = !(ctx->GetU64(5) == ctx->GetU64(0));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944412u)));
                        if (bcond78) {
                            reloadArgument = false;
                            break;
                        }
                        // Otherwise, including when the array is empty, sub_002215D0 gets the
                        // structure, the item and zero.
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2238916ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002215D0(ctx, ram);
                        reloadArgument = true;
                        break;
                    }
                }
                // Walks register 3 from begin in 4-byte steps until it is no longer below end,
                // without reading or writing memory. For example, begin 0x100 and end 0x108 stop
                // at 0x108 with register 2 zero.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? (ulong)1 : (ulong)0);
                bool bcond82 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!bcond82) {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? (ulong)1 : (ulong)0);
                    while (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? (ulong)1 : (ulong)0);
                    }
                }
                // A nonzero begin means the array has a buffer, which is passed to sub_003C0540; a
                // null begin skips that call.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                bool bcond86 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 16 is restored on both paths and again after the call, so the caller
                // gets the value saved at entry.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                if (!bcond86) {
                    ctx->SetU64(31, 2239012ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                }
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
                ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
                // The frame is released only after every saved value has been read back from it.
                ctx->SetS32(29, ctx->GetS32(29) + 160);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
