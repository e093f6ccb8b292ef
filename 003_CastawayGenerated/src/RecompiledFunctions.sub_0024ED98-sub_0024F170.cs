/*
 * These routines work on one record reached through a0: a 16-bit id at +8, a 16-bit count at +10
 * and, at +16, a pointer to a 36-byte table entry whose 16-bit key at +12 equals the id.
 * sub_0024ED98 and sub_0024EEC0 fill the record and find that pointer by a linear search of a
 * table header returned by sub_00455030, storing 0 when nothing matches. sub_0024EF88 spends one
 * unit of the count to build an object through a fixed chain of calls. The short readers from
 * sub_0024F070 to sub_0024F150 each report one flag bit from the entry, returning 0 when its
 * pointer is null. Registers follow the MIPS convention held in CpuContext: GPR 29 is the stack
 * pointer, 31 the return address, 4 to 6 carry arguments, 2 holds the result and 0 always reads
 * zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Initialises the record at a0. It clears the halfword at +0, stores a fixed address at +4,
    /// and stores the sign-extended low 16 bits of a1 as the id at +8 and the low 16 bits of a2 as
    /// the count at +10. It then resolves the entry pointer at +16 and returns the record in v0.
    /// </summary>
    public static unsafe void sub_0024ED98(CpuContext* ctx, byte* ram) {
        // If the dispatcher claims this entry address, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x24ED98, ctx, ram)) return;
        // Opens a 48-byte frame. s0 and s1 are saved as full 128-bit values at sp+32 and sp+16, ra
        // at sp+0, and the epilogue restores them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Shifting left and then arithmetically right by 16 keeps the low halfword of a1,
        // sign-extended; for a1 = 0x1FFFF the id becomes -1.
        ctx->SetS32(5, ctx->GetS32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        // The fixed address stored at +4 is built in two steps: an upper part here and a signed
        // offset added below.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // s0 keeps the record pointer for the whole routine, because a0 is reused for call
        // arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(17, ctx->GetS32(5) >> 16);
        ctx->SetS32(2, ctx->GetS32(2) + -19088);
        // The count is stored truncated to 16 bits; further down it is read back signed and
        // clamped.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10U, (ushort)(ctx->GetU32(6)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4U, ctx->GetU32(2));
        // The halfword at +0 is cleared by storing GPR 0.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)(ctx->GetU32(0)));
        // An id of 0 skips the lookup entirely and leaves the entry pointer 0.
        bool rcBool0 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8U, (ushort)(ctx->GetU32(17)));
        bool rcMatched = false;
        if (!rcBool0) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 4980736);
            // Loads a pointer from a global slot; the word at its +1736 becomes the first argument
            // to sub_00455030.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412U));
            ctx->SetS32(5, ctx->GetS32(5) + -27976);
            ctx->SetU64(31, 0x24EDE8);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736));
            // sub_00455030 returns in v0 a table header or 0; the header's word at +12 is the
            // entry count and its word at +4 is the base of the entries.
            sub_00455030(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                bool rcBool1 = ctx->GetU64(3) == ctx->GetU64(0);
                // a1 counts the entries examined so far.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!rcBool1) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // v1 walks the 16-bit key at offset 12 of each entry while a0 walks the entry
                    // starts; both advance 36 bytes per step.
                    ctx->SetS32(3, ctx->GetS32(2) + 12);
                    do {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        bool rcBool2 = ctx->GetU64(2) == ctx->GetU64(17);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        if (rcBool2) {
                            // On a hit, v1 takes the current entry start. With a matching key in
                            // the second of three entries, it becomes base+36 and a1 has reached
                            // 2.
                            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                            rcMatched = true;
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 36);
                        // Unsigned comparison of the examined count against the table count; the
                        // loop ends after that many entries without a hit.
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1U : 0U);
                        ctx->SetS32(4, ctx->GetS32(4) + 36);
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
            }
        }
        // A null table, an empty table, a zero id and a search without a hit all end here with a
        // null entry pointer.
        if (!rcMatched) {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 10U));
        // Counts of 1000 or more are clamped to 999, while negative values pass unchanged. For
        // example, a2 = 1500 reads back as 1500 and becomes 999, but a2 = 40000 reads back as
        // -25536 and is kept.
        ctx->SetU64(2, ctx->GetS64(2) < 1000L ? 1U : 0U);
        bool rcBool3 = ctx->GetU64(2) == ctx->GetU64(0);
        // The entry pointer, or 0, goes to +16; the clamp that follows touches only the count
        // field.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16U, ctx->GetU32(3));
        if (rcBool3) {
            ctx->SetS32(2, 999);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10U, (ushort)(ctx->GetU32(2)));
        }
        // The record pointer is returned in v0.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Given a record in a0, returns 0 unless its entry pointer is set and bit value 4 of the
    /// entry's word at +4 is set. In that case it passes the record to sub_0024F688, then hands
    /// that result and the signed halfword at entry+14 to sub_0024F898, whose v0 becomes the
    /// result.
    /// </summary>
    public static unsafe void sub_0024EE68(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24EE68, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // s0 keeps the record, because the entry pointer must be fetched from it again after the
        // first call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
            ctx->SetU64(2, ctx->GetU64(2) & 4U);
            bool rcBool0 = ctx->GetU64(2) == ctx->GetU64(0);
            // v0 is zeroed as the result for the flag-clear path; on the other path the calls
            // replace it.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!rcBool0) {
                ctx->SetU64(31, 0x24EE9C);
                // a0 still holds the record passed in.
                sub_0024F688(ctx, ram);
                // Under the MIPS convention v1 is not preserved across calls, so the entry pointer
                // is read from the record again.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x24EEAC);
                ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 14));
                sub_0024F898(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the record at a0 from the source in a1 by calling sub_001B71B8 twice, for the fields
    /// at +8 and +10, each with a2 = 1. It then resolves the entry pointer from the id at +8 as
    /// sub_0024ED98 does, stores it at +16 and returns it in v0. Unlike sub_0024ED98, it does not
    /// clamp the count and returns the entry rather than the record.
    /// </summary>
    public static unsafe void sub_0024EEC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24EEC0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // s0 holds the source and s1 the record, so both survive the calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x24EEE8);
        ctx->SetS32(5, ctx->GetS32(17) + 8);
        sub_001B71B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 10);
        ctx->SetU64(31, 0x24EEF8);
        // a2 is an argument register and is not preserved across the first call, so it is set to 1
        // again.
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        // The id is read only after both calls, so whatever they leave at +8 is what gets searched
        // for; an id of 0 yields a null entry.
        ctx->SetS32(16, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8U));
        bool rcBool0 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!rcBool0) {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412U));
            ctx->SetS32(5, ctx->GetS32(5) + -27976);
            ctx->SetU64(31, 0x24EF1C);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736));
            sub_00455030(ctx, ram);
            bool rcMatched = false;
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                bool rcBool1 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!rcBool1) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(2) + 12);
                    do {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        // Same 36-byte walk as in sub_0024ED98, but the matching entry lands in v0
                        // instead of v1.
                        bool rcBool2 = ctx->GetU64(2) == ctx->GetU64(16);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        if (rcBool2) {
                            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                            rcMatched = true;
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 36);
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1U : 0U);
                        ctx->SetS32(4, ctx->GetS32(4) + 36);
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }
            }
            if (!rcMatched) {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // The entry pointer, or 0 after any failure, is stored in the record and also returned.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16U, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Spends one unit of the record's count at +10 to produce an object. It returns 0 and changes
    /// nothing unless the entry pointer is set, the count is positive, bit value 16 of the entry's
    /// word at +4 is set and the entry's word at +0 is non-zero.
    /// </summary>
    public static unsafe void sub_0024EF88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24EF88, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        // Opens a 64-byte frame that saves s0 to s2 as 128-bit values plus ra; s2 keeps the record
        // for the final decrement.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
        bool rcBool0 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!rcBool0) {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 10U));
            bool rcBool1 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!rcBool1) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                ctx->SetU64(2, ctx->GetU64(2) & 16U);
                // The masked value is either 0 or 16, so this signed test is a zero test.
                bool rcBool2 = ctx->GetS64(2) <= 0L;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!rcBool2) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    bool rcBool3 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (!rcBool3) {
                        // s0 keeps the upper part of the global slot addresses, so the slot below
                        // can be reloaded after each call.
                        ctx->SetS32(16, 5308416);
                        ctx->SetU64(31, 0x24EFE0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412U));
                        // sub_00254590 gets the global from the first slot and the entry's word at
                        // +0 in a1. Its result feeds sub_002215D0, whose result feeds
                        // sub_00255750; both take the global from a second slot in a0.
                        sub_00254590(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944388U));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x24EFF0);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_002215D0(ctx, ram);
                        // a0 is reloaded from the same slot because argument registers are not
                        // preserved across calls.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944388U));
                        ctx->SetU64(31, 0x24EFFC);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00255750(ctx, ram);
                        // s1 keeps the object returned by sub_00255750, which is also this
                        // routine's result.
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, 41);
                        // The three sub_00215D90 calls act on s1+132 with the (a1, a2) pairs (41,
                        // 1), (15, 0) and (39, 0), in that order.
                        ctx->SetS32(16, ctx->GetS32(17) + 132);
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 0x24F014);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00215D90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 15);
                        ctx->SetU64(31, 0x24F024);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00215D90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 39);
                        ctx->SetU64(31, 0x24F034);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00215D90(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x24F040);
                        ctx->SetS32(5, 1);
                        // sub_00253C98 is called on the object itself with a1 = 1.
                        sub_00253C98(ctx, ram);
                        // The count was positive when checked above. If nothing changed it in
                        // between, a count of 1 becomes 0 here, and the next call stops at the
                        // count test and returns 0.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 10U));
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 10U, (ushort)(ctx->GetU32(3)));
                    } else {
                        // A zero word at entry+0 returns 0 before any call is made.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf reader with no stack frame. It returns 0 when the entry pointer at +16 of the record is
    /// null; otherwise it returns 1 if bit value 4 of the entry's word at +4 is set, else 0.
    /// </summary>
    public static unsafe void sub_0024F070(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F070, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) & 4U);
        // The unsigned 0 < x comparison turns the masked value 4 or 0 into 1 or 0.
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1U : 0U);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the top bit of the entry's byte at +4 as 0 or 1, or 0 for a null entry pointer.
    /// </summary>
    public static unsafe void sub_0024F090(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F090, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The byte is zero-extended, so shifting right by 7 leaves only its bit 7; 0x80 gives 1
        // and 0x7F gives 0.
        ctx->SetU64(2, ctx->GetU64(2) >> 7);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit value 1 of the entry's word at +4. The mask already yields 0 or 1, so no
    /// comparison follows.
    /// </summary>
    public static unsafe void sub_0024F0B0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F0B0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) & 1U);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 if bit value 32 of the entry's word at +4 is set, otherwise 0, and 0 for a null
    /// entry pointer.
    /// </summary>
    public static unsafe void sub_0024F0D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F0D0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) & 32U);
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1U : 0U);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 if bit value 2 of the entry's word at +4 is set, otherwise 0, and 0 for a null
    /// entry pointer.
    /// </summary>
    public static unsafe void sub_0024F0F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F0F0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) & 2U);
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1U : 0U);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 if bit value 1024 of the entry's word at +4 is set, otherwise 0, and 0 for a null
    /// entry pointer.
    /// </summary>
    public static unsafe void sub_0024F110(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F110, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) & 1024U);
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1U : 0U);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns bit 0 of the entry's byte at +5 as 0 or 1, or 0 for a null entry pointer.
    /// </summary>
    public static unsafe void sub_0024F130(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F130, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 5U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) & 1U);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 if bit value 16384 of the entry's word at +4 is set, otherwise 0, and 0 for a null
    /// entry pointer.
    /// </summary>
    public static unsafe void sub_0024F150(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F150, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
        } else {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(2) & 16384U);
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1U : 0U);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed address at +4 of the record in a0, sets v1 to -1 and a1 to a0+20, then passes
    /// control to sub_0024F184 with those registers. It has no OnReturn of its own and finishes
    /// when sub_0024F184 does.
    /// </summary>
    public static unsafe void sub_0024F170(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x24F170, ctx, ram)) return;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -19360);
        ctx->SetS32(5, ctx->GetS32(4) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetU32(2));
        sub_0024F184(ctx, ram);
    }
}
