/*
 * Runs a guest routine over MIPS-style registers kept in ctx and over guest memory in ram.
 * Argument registers 4 to 6 carry an object pointer, a 16-bit value and an optional output
 * pointer, and register 2 carries the result. It first resolves an id for the object. When bit 0
 * of the sub_00245680 flags is set, the id comes from sub_00334348; otherwise it is the word at
 * offset 8 of the sub_00334530 result. The id is then reconciled with the pending id at object
 * offset 1492 through calls that all take one fixed table address. Next it removes the first
 * 4-byte entry of the array bounded by offsets 1476 and 1480, returning 0 when an entry is handed
 * to a non-null output pointer; otherwise it returns 1 after calling sub_002543E0 with 8, or 2
 * while the id is still pending.
 */
using Castaway.Core;
namespace Castaway.Generated {
    // sub_00332840
    public static partial class RecompiledFunctions {
        public static unsafe void sub_00332840(CpuContext* ctx, byte* ram) {
            // CheckEntry receives this routine's own address (3352640 is 0x00332840); when it
            // returns true the method leaves before the frame is allocated or any register
            // changes.
            if (RuntimeDispatcher.CheckEntry(3352640u, ctx, ram)) return;
            // Registers 29 (stack pointer), 31 (return address) and 0 (zero, so adding it is a
            // plain copy) follow the MIPS convention; this 112-byte frame must be released by the
            // matching +112 in the epilogue.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            // Together with the arithmetic right shift into register 20 below, this sign-extends
            // the low 16 bits of argument 5, e.g. 0x0000FFFF becomes -1; register 20 is later
            // passed to sub_00334530 and sub_00215D90.
            ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            // Register 18 keeps the output pointer from argument 6 across calls; zero later means
            // the removed entry's halfword is not stored.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            // Register 19 holds 0x4A0000; adding 4294946268u wraps to subtracting 21028 in 32-bit
            // arithmetic, so the word is read from 0x49ADDC and passed as the third argument.
            ctx->SetS32(19, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            // Register 17 keeps the object pointer for the whole routine; offsets 912 and 1456 to
            // 1492 below are words inside that object.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(20, ctx->GetS32(5) >> 16);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294946268u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Each call is preceded by loading register 31 with the guest address after the call
            // site, as a MIPS jump-and-link would, and the callee hands that value to OnReturn.
            ctx->SetU64(31, 3352704ul);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // sub_00334530 gets the object, the sign-extended value and the 0x49ADDC word; its
            // result stays in register 16 for the case where flag bit 0 is clear.
            sub_00334530(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3352720ul);
            ctx->SetS32(5, 56);
            // sub_00245680 is called with the word at object offset 912 and 56; only bit 0 of its
            // result is tested here, bit 1 near the end.
            sub_00245680(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 35);
            // With bit 0 set, sub_00215868 (offset-912 word plus 132, and the 35 loaded above)
            // returns a pointer whose signed halfword becomes the second argument of sub_00334348.
            if (!flagClear) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
                ctx->SetU64(31, 3352744ul);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                sub_00215868(ctx, ram);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3352760ul);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294946268u));
                sub_00334348(ctx, ram);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            } else {
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            }

            // done marks paths that have already put the final result in register 2; both later
            // blocks test it so those paths fall straight to the epilogue.
            bool done = false;
            // Offset 1492 is the pending id. If it is zero, register 2 takes offset 1460. If it
            // differs from the new id, the old one goes to sub_0040DE70 with 1 and offsets 1492
            // and 1460 are cleared. If it is equal, sub_0040D9C0 is asked about it.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1492u));
            if (ctx->GetU64(5) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460u));
            } else {
                bool sameEntry = ctx->GetU64(21) == ctx->GetU64(5);
                ctx->SetS32(4, 5767168);
                if (!sameEntry) {
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 3352804ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 21856);
                    sub_0040DE70(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1492u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1460u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460u));
                } else {
                    ctx->SetS32(2, 5767168);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(2) + 21856);
                    ctx->SetU64(31, 3352836ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0040D9C0(ctx, ram);
                    // A zero from sub_0040D9C0 keeps the id pending: 1492 stays set and the
                    // routine returns 2. A non-zero result calls sub_0040DD78 with the pending id
                    // and 1, then clears 1492.
                    bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (notFound) {
                        ctx->SetS32(2, 2);
                        done = true;
                    } else {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1492u));
                        ctx->SetU64(31, 3352856ul);
                        ctx->SetS32(6, 1);
                        sub_0040DD78(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1492u, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460u));
                    }
                }
            }

            if (!done) {
                // Offsets 1464 and 1468 are cleared on every path that gets here. When the 1460
                // word in register 2 is zero, 1456 is reset to 0 and 1460 set to 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1464u, ctx->GetU32(0));
                bool hasValue = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1468u, ctx->GetU32(0));
                if (!hasValue) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
                    ctx->SetU64(31, 3352888ul);
                    ctx->SetS32(5, 56);
                    sub_00245680(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 2 is set to 1 on both branches because the optional call may
                    // overwrite it, and this 1 is what goes to offset 1460.
                    ctx->SetS32(2, 1);
                    if (!flagSet) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3352920ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                        // Called only when flag bit 0 is clear, with the offset-912 word plus 132,
                        // zero and the sign-extended value.
                        sub_00215D90(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1456u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1460u, ctx->GetU32(2));
                }

                bool noOutput = ctx->GetU64(18) == ctx->GetU64(0);
                // Offsets 1476 and 1480 hold begin and end pointers of an array of 4-byte entries;
                // register 20 holds the address of the begin field, so end is read at +4.
                ctx->SetS32(20, ctx->GetS32(17) + 1476);
                if (!noOutput) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1476u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    // The byte span shifted right by 2 is the entry count, e.g. begin 0x1000 and
                    // end 0x100C give 3.
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, -1);
                    if (!listEmpty) {
                        // The low halfword of the first entry is stored at the output pointer
                        // before that entry is removed.
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), unchecked((ushort)ctx->GetU32(2)));
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1476u));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(18, ctx->GetS32(19) + 4);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3353004ul);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_00463750 gets destination begin, source begin+4 and byte count
                        // end-(begin+4), so later entries shift down one slot; with 3 entries that
                        // is 8 bytes.
                        sub_00463750(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        } else {
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            bool below;
                            do {
                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                                below = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                            } while (below);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        }
                        // End is lowered by begin+4 minus begin, i.e. 4 bytes, which drops one
                        // entry from the count.
                        ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(19));
                        ctx->SetS32(4, 1);
                        ctx->SetS32(5, 8);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(2));
                        // Offset 1472 is set to 1 and sub_002543E0 is called with the offset-912
                        // word, 8 and 0; the routine then returns 0 without the final checks.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1472u, ctx->GetU32(4));
                        ctx->SetU64(31, 3353096ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
                        sub_002543E0(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        done = true;
                    } else {
                        // An empty array stores 0xFFFF (the low half of -1) at the output pointer,
                        // and the routine continues to the final checks.
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), unchecked((ushort)ctx->GetU32(2)));
                    }
                } else {
                    // Without an output pointer the first entry is still removed the same way, but
                    // offset 1472 is not set and there is no early return.
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1476u));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(19));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(19) + 4);
                    if (!listEmpty) {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3353156ul);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
                        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(3) ? 1ul : 0ul);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        } else {
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            while (true) {
                                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(3) ? 1ul : 0ul);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    break;
                                }
                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        }
                        ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(19));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(2));
                    }
                }
            }

            if (!done) {
                // Offset 1472 is cleared here; then either bit 1 of the sub_00245680 flags or a
                // zero id sends the routine straight to release.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1472u, ctx->GetU32(0));
                ctx->SetS32(5, 56);
                ctx->SetU64(31, 3353240ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
                sub_00245680(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(2) & 2ul);
                bool release;
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    release = true;
                } else {
                    bool noEntry = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetS32(2, 5767168);
                    if (noEntry) {
                        release = true;
                    } else {
                        release = false;
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(2) + 21856);
                        ctx->SetU64(31, 3353276ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0040D9C0(ctx, ram);
                        // A zero from sub_0040D9C0 makes the id pending: it is stored in offset
                        // 1492, passed to sub_004128A0 with the table address, and 2 is returned.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1492u, ctx->GetU32(21));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3353324ul);
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_004128A0(ctx, ram);
                            ctx->SetS32(2, 2);
                        } else {
                            // Otherwise the signed word at offset 20 of the returned pointer is
                            // compared with offset 1456. While 1456 is smaller the routine returns
                            // 2; e.g. 1456 = 0 against 3 gives 2. Once 1456 is greater or equal,
                            // it releases.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1456u));
                            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1ul : 0ul);
                            bool notLess = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 2);
                            if (notLess) {
                                release = true;
                            }
                        }
                    }
                }
                // Release clears offset 1460, calls sub_002543E0 with the offset-912 word, 8 and
                // 0, and returns 1.
                if (release) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 912u));
                    ctx->SetS32(5, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1460u, ctx->GetU32(0));
                    ctx->SetU64(31, 3353352ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002543E0(ctx, ram);
                    ctx->SetS32(2, 1);
                }
            }

            // Registers 16 to 21 and 31 are reloaded from the slots they were saved to, the frame
            // is freed, and the saved return address goes to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
