/*
 * Walks an array of up to eight 24-byte slots that starts 16 bytes into the object passed in
 * register 4. The walk stops at the first slot whose first word is zero. Each slot's object is
 * driven through handlers found in a table that the object's word at offset 12 points to.
 * sub_001ECED0 gathers distinct 32-bit values from those handlers into a caller-supplied
 * begin/end/limit list; sub_001ED078 builds such a list in its own frame, fills it through
 * sub_001ECED0 and returns one element or 0; sub_001ED188 asks slot after slot for a count until
 * one covers what is left of a requested amount, and that slot's fill handler then serves it.
 * Following the MIPS convention, arguments arrive in registers 4 to 7, register 2 carries results,
 * register 29 is the stack pointer, register 0 reads as zero, and register 31 is the value handed
 * to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the slot-owning object in register 4 and a list descriptor in register 5 whose words
    /// at offsets 0, 4 and 8 are the begin, end and limit pointers; registers 20 and 18 keep these
    /// two across calls, and register 19 is the slot index, starting at 0.
    /// </summary>
    public static unsafe void sub_001ECED0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the whole body is
        // skipped, including the frame setup and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x001ECED0u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)ctx->GetS32(29) + -144);
        // Registers 16 to 22 are saved at frame offsets 128, 112, 96, 80, 64, 48 and 32, and
        // register 31 at 16; the epilogue reads back the same offsets, so both lists must change
        // together, and offset 0 stays free for the candidate value.
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        (*ctx).SetU64(18, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        (*ctx).SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        (*ctx).SetU64(20, (ulong)((ulong)ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        (*ctx).SetS32(2, (int)(int)Read32(ctx, ram, ctx->GetU32(20) + 16u));
        // An empty first slot, a zero word at object+16, skips every slot and leaves the list
        // unchanged.
        bool listEmpty = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        (*ctx).SetS32(4, (int)ctx->GetS32(20) + 16);
        if (!listEmpty) {
            (*ctx).SetS32(22, 24);
            // Slot i sits at object + 16 + i*24, with register 22 holding the stride 24; LO and HI
            // receive the low and high 32 bits of the product as well.
            long firstProduct = (long)(int)ctx->GetS32(19) * (long)ctx->GetS32(22);
            (*ctx).LO = (ulong)(int)firstProduct;
            (*ctx).HI = (ulong)(int)(firstProduct >> 32);
            (*ctx).SetS32(2, (int)firstProduct);
            bool hasNext;
            // Runs once per occupied slot; the bottom test is reached only while the next index is
            // below 8.
            do {
                (*ctx).SetS32(17, (int)ctx->GetS32(2) + (int)ctx->GetS32(4));
                (*ctx).SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17)));
                (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 12u));
                (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 104u));
                (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 108u));
                // The signed 16-bit value at table+104 is added to the object pointer to form the
                // handler's register 4, and the word at table+108 is the handler address called
                // through the dispatcher.
                uint handler = (uint)ctx->GetU32(2);
                (*ctx).SetU64(31, 2019124ul);
                (*ctx).SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(4));
                // Before each call, register 31 is loaded with a distinct constant, the value the
                // callee passes on to RuntimeDispatcher.OnReturn; this handler's register 2 result
                // becomes the slot's count in register 16.
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
                (*ctx).SetU64(31, 2019136ul);
                (*ctx).SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // A nonzero sub_001DF9F8 result for the slot object clears the count, so the inner
                // loop is skipped for this slot; a second sub_001DF9F8 call on the same object
                // supplies the value passed with the owning object to sub_001DFA00.
                sub_001DF9F8(ctx, ram);
                if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))) {
                    (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
                    (*ctx).SetU64(31, 2019156ul);
                    (*ctx).SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_001DF9F8(ctx, ram);
                    (*ctx).SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    (*ctx).SetU64(31, 2019168ul);
                    (*ctx).SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                    sub_001DFA00(ctx, ram);
                }
                // Register 21 keeps the next slot index across the inner loop's calls.
                bool countZero = (ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0);
                (*ctx).SetS32(21, (int)ctx->GetS32(19) + 1);
                long entryProduct;
                // Register 5 takes the counter before it is decremented, so a count of 3 calls the
                // second handler with 3, then 2, then 1.
                if (!countZero) {
                    (*ctx).SetS32(2, 24);
                    (*ctx).SetS32(3, (int)ctx->GetS32(20) + 16);
                    entryProduct = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(2);
                    (*ctx).LO = (ulong)(int)entryProduct;
                    (*ctx).HI = (ulong)(int)(entryProduct >> 32);
                    (*ctx).SetS32(2, (int)entryProduct);
                    (*ctx).SetS32(17, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                    (*ctx).SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17)));
                    // Each pass asks the slot for one value through the handler at table offsets
                    // 112 and 116, and it adds that value to the list unless an equal word is
                    // already there.
                    while (true) {
                        (*ctx).SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        (*ctx).SetS32(16, (int)ctx->GetS32(16) + -1);
                        (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 12u));
                        (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 112u));
                        (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 116u));
                        uint innerHandler = (uint)ctx->GetU32(2);
                        (*ctx).SetU64(31, 2019228ul);
                        (*ctx).SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(innerHandler, ctx, ram);
                        (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18)));
                        (*ctx).SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                        // Register 6 is the found flag, cleared just before this test; an empty
                        // list, where begin equals end, leaves it clear.
                        bool vectorEmpty = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(3);
                        // The candidate is parked in the frame's first word so that sub_0011CBC0
                        // can be given its address.
                        Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(2));
                        if (!vectorEmpty) {
                            (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                            (*ctx).SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            // The search is linear over 4-byte words from begin up to, but not
                            // including, end; the first word is compared here and the rest in the
                            // loop below.
                            if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(5)) {
                                (*ctx).SetS32(6, 1);
                            } else {
                                (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                bool matched = false;
                                // Advances the cursor by 4 before each comparison, stopping at end
                                // without a match or at the first equal word.
                                while (true) {
                                    (*ctx).SetS32(4, (int)ctx->GetS32(4) + 4);
                                    if ((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(2)) {
                                        break;
                                    }
                                    (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                                    if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(5)) {
                                        matched = true;
                                        break;
                                    }
                                    (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                                }
                                if (matched) {
                                    (*ctx).SetS32(6, 1);
                                }
                            }
                        }
                        // Register 2 is loaded with the counter shifted left 16 here and again
                        // after an insert, because the insert path overwrites register 2.
                        bool alreadyPresent = !((ulong)ctx->GetU64(6) == (ulong)ctx->GetU64(0));
                        (*ctx).SetS32(2, (int)ctx->GetU32(16) << 16);
                        if (!alreadyPresent) {
                            (*ctx).SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
                            (*ctx).SetU64(2, (ulong)((ulong)ctx->GetU64(5) < (ulong)ctx->GetU64(2) ? 1 : 0));
                            // Room remains while end is below the limit word: with begin 256, end
                            // 264 and limit 272, the value is written at 264 and end becomes 268.
                            bool atCapacity = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                            (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
                            if (!atCapacity) {
                                (*ctx).SetS32(2, (int)ctx->GetS32(5) + 4);
                                // End is advanced by 4 first, and the value then goes to the old
                                // end held in register 5.
                                Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(2));
                                Write32(ctx, ram, ctx->GetU32(5), (uint)ctx->GetU32(3));
                            } else {
                                (*ctx).SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                                (*ctx).SetU64(31, 2019356ul);
                                (*ctx).SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                                // With no room left, sub_0011CBC0 receives the descriptor, the
                                // current end and the address of the parked value.
                                sub_0011CBC0(ctx, ram);
                            }
                            (*ctx).SetS32(2, (int)ctx->GetU32(16) << 16);
                        }
                        (*ctx).SetS32(16, (int)ctx->GetS32(2) >> 16);
                        // The counter is kept as a signed 16-bit number: shifting it left 16 and
                        // then arithmetically right 16 sign-extends its low half, and the loop
                        // ends once that reaches 0.
                        if ((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0)) {
                            break;
                        }
                        (*ctx).SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17)));
                    }
                }
                (*ctx).SetU64(19, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                (*ctx).SetU64(2, (ulong)((long)ctx->GetS64(19) < 8L ? 1 : 0));
                // The walk stops once the next index reaches 8; below that, it continues only
                // while the next slot's first word is nonzero.
                bool done = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                long nextProduct = (long)(int)ctx->GetS32(19) * (long)ctx->GetS32(22);
                (*ctx).LO = (ulong)(int)nextProduct;
                (*ctx).HI = (ulong)(int)(nextProduct >> 32);
                (*ctx).SetS32(2, (int)nextProduct);
                if (done) {
                    break;
                }
                (*ctx).SetS32(4, (int)ctx->GetS32(20) + 16);
                (*ctx).SetS32(2, (int)ctx->GetS32(4) + (int)ctx->GetS32(2));
                (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                hasNext = !((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0));
                long loopProduct = (long)(int)ctx->GetS32(19) * (long)ctx->GetS32(22);
                (*ctx).LO = (ulong)(int)loopProduct;
                (*ctx).HI = (ulong)(int)(loopProduct >> 32);
                (*ctx).SetS32(2, (int)loopProduct);
            } while (hasNext);
        }
        (*ctx).SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        (*ctx).SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        (*ctx).SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        (*ctx).SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        (*ctx).SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        (*ctx).SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        (*ctx).SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        (*ctx).SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        (*ctx).SetS32(29, (int)ctx->GetS32(29) + 144);
        // Leaves through RuntimeDispatcher.OnReturn with the restored register 31; the filled list
        // in the caller's descriptor is what sub_001ED078 reads afterwards.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 one collected value, picked by a 1-based position taken from the low
    /// 16 bits of register 5, sign-extended; it returns 0 when that position is 0, negative or past
    /// the end.
    /// </summary>
    public static unsafe void sub_001ED078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001ED078u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)ctx->GetS32(29) + -80);
        (*ctx).SetS32(5, (int)ctx->GetU32(5) << 16);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        (*ctx).SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        (*ctx).SetS32(17, (int)ctx->GetS32(5) >> 16);
        // The 80-byte frame holds the list descriptor at offsets 0, 4 and 8, registers 16 and 17
        // at 64 and 48, and register 31 at 32.
        Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        (*ctx).SetU64(31, 2019484ul);
        (*ctx).SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_001DFA00 is called on the object with 0 before anything is collected.
        sub_001DFA00(ctx, ram);
        (*ctx).SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // All three descriptor words start at zero, so the list begins empty with no storage, and
        // a zero begin afterwards skips the sub_003C0540 call.
        Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)ctx->GetU32(0));
        (*ctx).SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        (*ctx).SetU64(31, 2019508ul);
        Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(0));
        // Fills the list in place, with register 5 pointing at the descriptor in this frame.
        sub_001ECED0(ctx, ram);
        bool noIndex = (long)ctx->GetS64(17) <= 0L;
        (*ctx).SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 4u));
        bool elementTaken = false;
        if (!noIndex) {
            (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
            (*ctx).SetS32(2, (int)ctx->GetS32(5) - (int)ctx->GetS32(3));
            (*ctx).SetS32(2, (int)ctx->GetS32(2) >> 2);
            (*ctx).SetU64(2, (ulong)((long)ctx->GetS64(2) < (long)ctx->GetS64(17) ? 1 : 0));
            // The count is (end - begin) / 4: begin 256 and end 268 give 3, so position 3 reads
            // begin+8, while position 4 is out of range and yields 0.
            bool indexOutOfRange = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            (*ctx).SetU64(2, (ulong)((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5) ? 1 : 0));
            // The element address is begin + (position - 1) * 4, and the element is read into
            // register 16, which carries it past the sub_003C0540 call.
            if (!indexOutOfRange) {
                (*ctx).SetS32(2, (int)ctx->GetS32(17) + -1);
                (*ctx).SetU64(6, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                (*ctx).SetS32(2, (int)(int)ctx->GetU32(2) << 2);
                (*ctx).SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                (*ctx).SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                (*ctx).SetU64(3, (ulong)((ulong)ctx->GetU64(6) < (ulong)ctx->GetU64(5) ? 1 : 0));
                bool atEnd = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                (*ctx).SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2)));
                // Steps register 6 from begin to end in 4-byte steps, reading and writing nothing.
                if (!atEnd) {
                    (*ctx).SetS32(6, (int)ctx->GetS32(6) + 4);
                    while (true) {
                        (*ctx).SetU64(2, (ulong)((ulong)ctx->GetU64(6) < (ulong)ctx->GetU64(5) ? 1 : 0));
                        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) {
                            break;
                        }
                        (*ctx).SetS32(6, (int)ctx->GetS32(6) + 4);
                    }
                }
                (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
                // A nonzero begin pointer goes to sub_003C0540 in register 4 after the element has
                // been read; the element is returned either way.
                bool noBuffer = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0);
                (*ctx).SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (!noBuffer) {
                    (*ctx).SetU64(31, 2019620ul);
                    sub_003C0540(ctx, ram);
                    (*ctx).SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                }
                elementTaken = true;
            }
        } else {
            (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
            (*ctx).SetU64(2, (ulong)((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5) ? 1 : 0));
        }
        // Reached for a position of 0 or less, or one beyond the count; register 3 holds begin,
        // and register 2 holds the begin-below-end flag from whichever branch ran.
        if (!elementTaken) {
            bool reachedEnd = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            (*ctx).SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!reachedEnd) {
                (*ctx).SetS32(3, (int)ctx->GetS32(3) + 4);
                while (true) {
                    (*ctx).SetU64(2, (ulong)((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(5) ? 1 : 0));
                    if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) {
                        break;
                    }
                    (*ctx).SetS32(3, (int)ctx->GetS32(3) + 4);
                }
            }
            (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
            // Any storage is still passed to sub_003C0540, and 0 is returned.
            bool bufferMissing = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0);
            (*ctx).SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bufferMissing) {
                (*ctx).SetU64(31, 2019692ul);
                sub_003C0540(ctx, ram);
                (*ctx).SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        (*ctx).SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        (*ctx).SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        (*ctx).SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32u));
        (*ctx).SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4, a value in register 5 passed unchanged to each slot's
    /// handlers, a requested amount whose low 16 bits go sign-extended into register 18, and a
    /// value in register 7 kept in register 23 for the fill handler; returns that handler's result,
    /// or 0 when no slot reached it.
    /// </summary>
    public static unsafe void sub_001ED188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001ED188u, ctx, ram)) return;
        (*ctx).SetS32(29, (int)ctx->GetS32(29) + -144);
        (*ctx).SetS32(6, (int)ctx->GetU32(6) << 16);
        // Registers 16 to 23 are saved at offsets 128 down to 16 in steps of 16, and register 31
        // at offset 0; the epilogue restores from the same offsets.
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        (*ctx).SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        (*ctx).SetU64(20, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        (*ctx).SetS32(18, (int)ctx->GetS32(6) >> 16);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        (*ctx).SetU64(23, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        (*ctx).SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        (*ctx).SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Register 22, the result, and register 21, the count of slots visited, both start at 0.
        Write64(ctx, ram, ctx->GetU32(29), (ulong)ctx->GetU64(31));
        (*ctx).SetU64(31, 2019796ul);
        (*ctx).SetU64(21, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_001DFA00 is called on the object with 0 and then with -98 before any slot is
        // visited.
        sub_001DFA00(ctx, ram);
        (*ctx).SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        (*ctx).SetU64(31, 2019808ul);
        (*ctx).SetS32(5, -98);
        sub_001DFA00(ctx, ram);
        (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 16u));
        bool listEmpty = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        (*ctx).SetS32(16, (int)ctx->GetS32(19) + 16);
        // Register 16 points at the current slot, starting at object+16 and moving 24 bytes per
        // slot; register 18 holds what remains of the request.
        if (!listEmpty) {
            (*ctx).SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));
            while (true) {
                (*ctx).SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 12u));
                (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 120u));
                (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 124u));
                // The count handler comes from the slot object's table at offsets 120, a signed
                // adjustment added to the object pointer, and 124, the address; it is called with
                // the caller's register 5, and its result goes to register 17.
                uint countHandler = (uint)ctx->GetU32(2);
                (*ctx).SetU64(31, 2019848ul);
                (*ctx).SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(countHandler, ctx, ram);
                (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                (*ctx).SetU64(31, 2019860ul);
                (*ctx).SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // A nonzero sub_001DF9F8 result for the slot ends the walk at once, with no fill
                // call for this slot.
                sub_001DF9F8(ctx, ram);
                bool lookupEmpty = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                (*ctx).SetU64(2, (ulong)((long)ctx->GetS64(17) < (long)ctx->GetS64(18) ? 1 : 0));
                bool continueSearch = false;
                if (!lookupEmpty) {
                    (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                } else {
                    // With a zero result, a count below the remainder moves on to the next slot
                    // with the shortfall: for a request of 10, slot 0 reporting 4 leaves 6, and
                    // slot 1 reporting 7 then serves it with 6.
                    bool belowRequested = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    (*ctx).SetS32(2, (int)ctx->GetS32(18) - (int)ctx->GetS32(17));
                    continueSearch = belowRequested;
                    // The fill handler, at table offsets 144 and 148, gets the caller's register 5
                    // value, the remainder in register 6 and the caller's register 7 value; its
                    // result becomes the return value.
                    if (!belowRequested) {
                        (*ctx).SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(16)));
                        (*ctx).SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                        (*ctx).SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        (*ctx).SetU64(7, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                        (*ctx).SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(8) + 12u));
                        (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 144u));
                        (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 148u));
                        uint fillHandler = (uint)ctx->GetU32(2);
                        (*ctx).SetU64(31, 2019920ul);
                        (*ctx).SetS32(4, (int)ctx->GetS32(8) + (int)ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(fillHandler, ctx, ram);
                        (*ctx).SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                        (*ctx).SetU64(22, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                }
                // Both ending paths pass the current slot's sub_001DF9F8 value, together with the
                // object, to sub_001DFA00 before leaving the loop.
                if (!continueSearch) {
                    (*ctx).SetU64(31, 2019936ul);
                    sub_001DF9F8(ctx, ram);
                    (*ctx).SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    (*ctx).SetU64(31, 2019948ul);
                    (*ctx).SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_001DFA00(ctx, ram);
                    break;
                }
                (*ctx).SetS32(2, (int)ctx->GetU32(2) << 16);
                (*ctx).SetS32(18, (int)ctx->GetS32(2) >> 16);
                // The remainder is truncated to a signed 16-bit value, and a result of 0 or less
                // ends the walk without a fill call.
                bool noneRemaining = (long)ctx->GetS64(18) <= 0L;
                (*ctx).SetS32(21, (int)ctx->GetS32(21) + 1);
                if (noneRemaining) {
                    break;
                }
                (*ctx).SetU64(2, (ulong)((long)ctx->GetS64(21) < 8L ? 1 : 0));
                // At most eight slots are visited, and the walk also stops at a slot whose first
                // word is zero; these exits leave register 22 at 0.
                bool slotsExhausted = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                (*ctx).SetS32(16, (int)ctx->GetS32(16) + 24);
                if (slotsExhausted) {
                    break;
                }
                (*ctx).SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
                if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) {
                    break;
                }
                (*ctx).SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // A nonzero result triggers one more sub_001DFA00 call on the object with 0.
        bool noResult = (ulong)ctx->GetU64(22) == (ulong)ctx->GetU64(0);
        (*ctx).SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        if (!noResult) {
            (*ctx).SetU64(31, 2020012ul);
            (*ctx).SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001DFA00(ctx, ram);
        }
        (*ctx).SetU64(2, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        (*ctx).SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        (*ctx).SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        (*ctx).SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        (*ctx).SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        (*ctx).SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        (*ctx).SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        (*ctx).SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        (*ctx).SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        (*ctx).SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        (*ctx).SetS32(29, (int)ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
