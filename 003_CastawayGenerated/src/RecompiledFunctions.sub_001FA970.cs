/*
 * Runs a guest routine on a CPU register context and RAM, working on a pointer-list object (first
 * argument, kept in r17), a second object (r18) and a number (r20) that is compared against 105
 * and 122. It first passes the list's element count through sub_001B71B8. When r20 is 105 or more,
 * it also passes a flag byte through sub_001DEF78. For each index it checks the word at r18+12: if
 * that word is nonzero, element i goes to two table-based indirect calls; if it is zero, a
 * selector byte picks an object size, and any object built is given one indirect call and appended
 * to the list. When r20 is 122 or more, a count and a word array at r17+28/r17+24 go through
 * sub_001B7348. Saved registers sit in a 208-byte frame and are restored before OnReturn.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
/// <summary>Auto-generated recompiled PS2 functions.</summary>
public static unsafe partial class RecompiledFunctions {
    /// <summary>sub_001FA970 — 0x001fa970</summary>
    public static void sub_001FA970(CpuContext* ctx, byte* ram) {
        // If the dispatcher reports that it handled this entry, the routine returns at once,
        // before any frame is built.
        if (RuntimeDispatcher.CheckEntry(0x001fa970u, ctx, ram)) return;
        // Reserves 208 bytes of stack. Offsets 48–207 hold saved registers. Offsets below 48 are
        // scratch: the count at 0, single bytes at 2, 3 and 32, an object pointer at 36, and words
        // at 40 and 44.
        ctx->SetS32(29, ctx->GetS32(29) - 208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        // r17, r18 and r20 take copies of the three arguments so they survive the calls below. The
        // register saves are interleaved with these moves, but all finish before the first call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        // Arguments for sub_001B71B8 are r18, the address of scratch slot 0, and 1.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        ctx->SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // The count is (end − begin) >> 2, using the words at r17+8 and r17+4, so the list holds
        // 4-byte entries. For example, begin 0x1000 and end 0x1010 give 4. Only the low 16 bits
        // are written to slot 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 2));
        // r31 is set to the guest return address before each direct or indirect call.
        ctx->SetU64(31, 2075084);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0, (ushort)ctx->GetU32(2));
        // After the call, the count is read back from slot 0 as a signed halfword. Whatever value
        // is left in that slot, not the computed one, drives the loop.
        sub_001B71B8(ctx, ram);
        // This comparison uses r20 before r2 is overwritten by the reload. r20 below 105 skips the
        // flag exchange.
        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < (long)105 ? 1 : 0));
        bool bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
        if (!bc0) {
            // The signed byte at r17+0 is placed in slot 2 and passed to sub_001DEF78 with r18 and
            // length 1. Slot 2 is then copied back to r17+0, so any change the callee makes to the
            // slot reaches the object.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) | (ulong)2);
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 2075120);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(2));
            sub_001DEF78(ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0, (byte)ctx->GetU32(2));
            // The count is reloaded because the call may change r2.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
        }
        // r19 is the loop index and starts at 0. r22 records whether r20 < 122, for the section
        // after the loop.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // A count of zero or less skips the loop. The halfword is signed, so slot values of 0x8000
        // and above count as negative.
        bool bc1 = ctx->GetS64(2) <= 0;
        ctx->SetU64(22, (ulong)(ctx->GetS64(20) < (long)122 ? 1 : 0));
        if (!bc1) {
            // These are loop-invariant values. r30 and r23 become the word at +4 of newly built
            // 20- and 32-byte objects, and r21 is the base of a halfword counter at r21+9616.
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, 4980736);
            ctx->SetS32(30, ctx->GetS32(3) + -19088);
            ctx->SetS32(21, 4784128);
            ctx->SetS32(23, ctx->GetS32(2) + -19920);
            // The word at r18+12 chooses the branch for each pass and is re-read at the end of
            // every pass.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
            while (true) {
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    // Element i is the pointer at begin + i*4; r16 keeps i*4 for the reload below.
                    // The element's word at +4 points to a table. The signed halfword at table+32
                    // is added to the element pointer to form the first argument, and the word at
                    // table+36 is the call target.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetS32(16, (int)(ctx->GetU32(19) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    uint target1 = ctx->GetU32(2);
                    ctx->SetU64(31, 2075572);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    // The low byte of the call's result goes into slot 32, which is passed to
                    // sub_001DEF78 with r18 and length 1.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32, (byte)ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    ctx->SetU64(31, 2075592);
                    ctx->SetS32(6, 1);
                    sub_001DEF78(ctx, ram);
                    // The element pointer is fetched again because the calls may change r2–r7. A
                    // second indirect call goes through table offsets +136/+140, with r18 and r20
                    // as the next two arguments.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140));
                    uint target2 = ctx->GetU32(2);
                    ctx->SetU64(31, 2075632);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                } else {
                    // Slot 36 is cleared first. A selector that matches no case below therefore
                    // leaves r7 null, and nothing is built or appended.
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 3);
                    ctx->SetU64(31, 2075196);
                    ctx->SetS32(6, 1);
                    sub_001DEF78(ctx, ram);
                    // The selector byte from slot 3 is sign-extended by shifting left and then
                    // arithmetic-right by 24. For example, 0xFF becomes −1, which falls through to
                    // the no-object case.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 3));
                    ctx->SetS32(3, 1);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)24));
                    ctx->SetS32(4, ctx->GetS32(2) >> (int)24);
                    bool bc3 = ctx->GetU64(4) == ctx->GetU64(3);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < (long)2 ? 1 : 0));
                    // Selector 1: sub_003C03B0 is called with 52 and its returned pointer is kept
                    // in r16 and passed to sub_0024F170. Words +36, +44 and +40 are then cleared,
                    // and +4 gets a constant address; r2 = r16+36 makes the +8 and +4 stores land
                    // at 44 and 40.
                    if (bc3) {
                        ctx->SetU64(31, 2075300);
                        ctx->SetS32(4, 52);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2075312);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0024F170(ctx, ram);
                        ctx->SetS32(2, 4980736);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
                        ctx->SetS32(2, ctx->GetS32(2) + -19632);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                        ctx->SetS32(2, ctx->GetS32(16) + 36);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                    } else if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(2, 2);
                        bool bc5 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, 3);
                        if (bc5) {
                            ctx->SetU64(31, 2075356);
                            ctx->SetS32(4, 20);
                            sub_003C03B0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0, (ushort)ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(30));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        } else {
                            bool bc6 = ctx->GetU64(4) == ctx->GetU64(2);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            if (bc6) {
                                ctx->SetU64(31, 2075380);
                                ctx->SetS32(4, 32);
                                sub_003C03B0(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0, (ushort)ctx->GetU32(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(23));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            }
                        }
                    } else {
                        // Reached for selector 0 or negative. Selector 0 calls sub_003C03B0 with
                        // 36, then sub_0024F170 on that pointer. Unlike selector 1, the value kept
                        // in slot 36 is sub_0024F170's return value, not the first pointer.
                        bool bc4 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        if (bc4) {
                            ctx->SetU64(31, 2075276);
                            ctx->SetS32(4, 36);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 2075284);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_0024F170(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        }
                    }
                    // A null object skips both the indirect call and the append.
                    bool bc7 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!bc7) {
                        // The new object gets the same +136/+140 table call as existing elements,
                        // with r18 and r20 as arguments.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
                        uint target0 = ctx->GetU32(3);
                        ctx->SetU64(31, 2075428);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetS32(4, ctx->GetS32(17) + 4);
                        } else {
                            // If the object's first halfword is zero, it takes the current value
                            // of the global halfword counter at r21+9616, and the counter is
                            // incremented. A nonzero halfword is kept. For example, a counter of 7
                            // and a halfword of 0 give the object 7 and leave the counter at 8.
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0));
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                ctx->SetS32(4, ctx->GetS32(17) + 4);
                            } else {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 9616));
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 9616));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0, (ushort)ctx->GetU32(3));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 9616, (ushort)ctx->GetU32(2));
                                ctx->SetS32(4, ctx->GetS32(17) + 4);
                            }
                        }
                        // r4 = r17+4 is the list header, laid out as begin, end, capacity. The
                        // object is appended in place only when end < capacity, compared unsigned.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                        bool bc8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(29) + 36);
                        if (!bc8) {
                            // The in-place append stores the pointer at the old end and then
                            // advances end by 4.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(4));
                        } else {
                            // When the list is full, sub_00240620 receives the header, the old end
                            // and the address of slot 36, which holds the new pointer.
                            ctx->SetU64(31, 2075532);
                            sub_00240620(ctx, ram);
                        }
                    }
                }
                // The loop test re-reads the count from slot 0 on every pass and compares signed.
                // A count of 3 runs passes for i = 0, 1 and 2.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
            }
        }
        // This section is skipped when r20 is below 122. r2 becomes 1 when the word at r18+12 is
        // zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        bool bc9 = !(ctx->GetU64(22) == ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)1 ? 1 : 0));
        if (!bc9) {
            bool bc10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, 1);
            if (!bc10) {
                // When the word at r18+12 is zero, a new count is obtained into slot 40 through
                // sub_001B7348 with length 1. It is then compared with the stored count at r17+28.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2075684);
                ctx->SetS32(5, ctx->GetS32(29) + 40);
                sub_001B7348(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                bool readTail;
                if (ctx->GetU64(6) != ctx->GetU64(2)) {
                    // If the counts differ, sub_0047C480 receives the buffer pointer at r17+24,
                    // zero, and the stored count times four as a byte size. The stored count at
                    // r17+28 is not rewritten anywhere in this routine.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                    ctx->SetU64(31, 2075716);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(6) ? 1 : 0));
                    // If the stored count is smaller than the new one, that many words go into the
                    // buffer and each remaining word goes into slot 44, overwriting it. For
                    // example, stored 4 and new 6 give one 4-word call, then loop passes with r16
                    // = 5 and 6.
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(31, 2075752);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001B7348(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            bool bc11;
                            do {
                                ctx->SetS32(5, ctx->GetS32(29) + 44);
                                ctx->SetS32(6, 1);
                                ctx->SetU64(31, 2075792);
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                sub_001B7348(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                                bc11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            } while (bc11);
                        }
                        // This path has already passed the buffer, so the tail call is skipped.
                        readTail = false;
                    } else {
                        // If the stored count is larger, the tail call uses the new count from
                        // slot 40, provided it is positive. For example, stored 6 and new 4 gives
                        // a 4-word call.
                        readTail = !(ctx->GetS64(6) <= 0);
                    }
                } else {
                    // If the counts are equal, the tail call uses that count unless it is zero.
                    readTail = !(ctx->GetU64(6) == ctx->GetU64(0));
                }
                // r16 was used as scratch, so it is reloaded from its save slot on each path, and
                // again after the tail call.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                if (readTail) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    ctx->SetU64(31, 2075852);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001B7348(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                }
            } else {
                // When the word at r18+12 is nonzero, the count goes through r17+28 directly with
                // length 1. If the result is nonzero, that many words then go through the buffer
                // at r17+24.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2075872);
                ctx->SetS32(5, ctx->GetS32(17) + 28);
                sub_001B7348(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                bool bc12 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                if (!bc12) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    ctx->SetU64(31, 2075896);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001B7348(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
                }
            }
        } else {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        }
        // This is the epilogue. It reloads the saved registers and r31 from the frame, releases
        // the 208 bytes and hands control back to the dispatcher at the address in r31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
