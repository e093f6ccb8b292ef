/*
 * Inserts one 28-byte record, read through the pointer in $6, at the position in $5 of a growable
 * array whose descriptor in $4 holds begin, end and capacity-end pointers at offsets 0, 4 and 8.
 * Each record starts with a 12-byte header and carries at +12 its own begin/end/capacity triple
 * over 2-byte units, which is given a fresh buffer by sub_001249B0 and filled by sub_00463750
 * whenever a record is built. When end is below capacity-end, the last record is duplicated into
 * the free slot, the records from position onward move back one slot, and the value is written at
 * position. Otherwise a buffer for max(1, twice the old count) records comes from sub_003C0748,
 * the prefix, the new value and the suffix are built into it, the old inner buffers and the old
 * array go to sub_003C0540, and the descriptor is repointed. $16-$23, $30 and $31 are kept in a
 * 176-byte frame across all calls.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// Unknown function: 0x002424C0
    public static unsafe void sub_002424C0(CpuContext* ctx, byte* ram) {
        // RuntimeDispatcher.CheckEntry gets this routine's own address in decimal; when it returns
        // true the body is skipped entirely, before any frame is pushed, so nothing needs
        // restoring.
        if (RuntimeDispatcher.CheckEntry(2368704u, ctx, ram)) {return;}
        // The 176-byte frame holds 128-bit saves of $16-$23 and $30 at sp+32..sp+175 and $31 at
        // sp+16; sp+0, sp+4 and sp+8 are scratch words used only by the grow path.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(22));
        // $21 keeps the pointer to the value being inserted until the grow path reuses it near the
        // end for the old end pointer.
        ctx->SetU64(21, ctx->GetU64(6) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $21, $6, $0
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 160), ctx->GetVec(16));
        // $23 keeps the descriptor; every later access to begin (+0), end (+4) and capacity end
        // (+8) goes through it.
        ctx->SetU64(23, ctx->GetU64(4) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $23, $4, $0
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31));
        // $4 = end and $2 = capacity end; equal values mean no free slot and select the grow
        // branch.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(23) + 8)));
        // $22 keeps the insertion position, a record address inside the array.
        ctx->SetU64(22, ctx->GetU64(5) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $22, $5, $0
        if (ctx->GetU64(4) != ctx->GetU64(2)) {
            // If the value pointer lies inside [position, end), the shift below moves the record
            // it points at one slot further, so $19 becomes value+28; otherwise $19 stays the
            // value pointer. Example: position = begin and value = begin+28 give $19 = begin+56,
            // where that record sits after the shift.
            ctx->SetU64(2, ((ulong)((long)(ctx->GetU64(21) < ctx->GetU64(22) ? 1 : 0)))); // sltu $2, $21, $22
            ctx->SetU64(19, ctx->GetU64(21) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $19, $21, $0
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(2, ((ulong)((long)(ctx->GetU64(21) < ctx->GetU64(4) ? 1 : 0)))); // sltu $2, $21, $4
                ctx->SetS32(19, ctx->GetS32(21) + 28);
                if (ctx->GetU64(2) == 0) {
                    // Value at or past end: the +28 set just above is undone.
                    ctx->SetU64(19, ctx->GetU64(21)); // addu $19, $21, $0
                }
            }
            // Duplicates the last record (end-28) into the free slot at end. The 8-byte head moves
            // with the unaligned left/right pair because with a 28-byte stride a record start can
            // be only 4-byte aligned (28 mod 8 = 4).
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(4) + -21));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(4) + -28));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + -20)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(4) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
            // The word at +8 completes the 12-byte header.
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8), ctx->GetU32(3));
            // $18 = end-16 is the inner triple of the last record; the triple of the new slot ($17
            // = end+12) is built from it below.
            ctx->SetS32(18, (int)ctx->GetS32(4) + -16);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + -16)));
            // Inner length in 2-byte units is (end-begin) >> 1, shifted back to bytes by the sll;
            // e.g. 0x1006-0x1000 = 6 bytes gives 3 units and 6 bytes again.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(17, ctx->GetS32(4) + 12);
            // An empty source triple allocates nothing; the new triple becomes three null
            // pointers.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // sub_001249B0 receives a0 = slot+24, a1 = byte length, a2 = 2, a3 = 0, and its $2
                // is taken as the new inner begin.
                ctx->SetS32(16, ((int)((uint)ctx->GetU32(2) << 1))); // sll $16, $2, 1
                ctx->SetS32(4, ctx->GetS32(4) + 24);
                ctx->SetU64(5, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $5, $16, $0
                ctx->SetS32(6, 2);
                // $31 is loaded with the address a jal would leave, before each direct call.
                ctx->SetU64(31, 2368872u);
                ctx->SetU64(7, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $7, $0, $0
                sub_001249B0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $2, $0
            } else {
                // Zero $3 and $16 make begin, end and capacity end all null.
                ctx->SetU64(3, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $0, $0
                ctx->SetU64(16, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $16, $0, $0
            }
            // Capacity end = begin + byte length; end starts at begin and is advanced after the
            // fill call.
            ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(3) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $4, $3, $0
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), ctx->GetU32(3));
            // $16 is recomputed as the source byte length and passed with the source begin in $5
            // and the new begin in $4.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 4)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5));
            ctx->SetU64(31, 2368928u);
            ctx->SetU64(6, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $6, $16, $0
            // sub_00463750's $2 plus the byte length becomes the new inner end.
            sub_00463750(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), ctx->GetU32(2));
            // End is still the old value here; it is bumped only after every move. $16 walks
            // source records backward from end-28 and $17 trails one slot higher.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4)));
            ctx->SetS32(16, (int)ctx->GetS32(2) + -28);
            ctx->SetU64(17, ctx->GetU64(2) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $17, $2, $0
            // Expects position before end: the loop stops only when $16 lands exactly on position,
            // stepping by 28. With three records and position = begin, record 1 goes to slot 2,
            // then record 0 to slot 1, then it stops; record 2 was already copied to slot 3 above.
            if (ctx->GetU64(16) != ctx->GetU64(22)) {
                ctx->SetS32(17, ctx->GetS32(17) + -28);
                do {
                    ctx->SetS32(16, ctx->GetS32(16) + -28);
                    if (ctx->GetU64(17) != ctx->GetU64(16)) {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(17) + 7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), ctx->GetU32(3));
                        ctx->SetS32(4, ctx->GetS32(17) + 12);
                        ctx->SetU64(31, 2369008u);
                        ctx->SetS32(5, ctx->GetS32(16) + 12);
                        // After the header, sub_00242310 gets the destination triple in a0 and the
                        // source triple in a1; the destination already holds a built triple at
                        // this point.
                        sub_00242310(ctx, ram);
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + -28);
                } while (ctx->GetU64(16) != ctx->GetU64(22));
            }
            // $5 is the source triple, of the value or of its shifted copy; the write into
            // position is skipped when $19 already equals position.
            ctx->SetS32(5, ctx->GetS32(19) + 12);
            if (ctx->GetU64(22) != ctx->GetU64(19)) {
                // The header moves through $6 here, with the same unaligned pair as the other
                // record copies.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(19) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 8)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)ctx->GetU32(22) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(22) + 8), ctx->GetU32(2));
                ctx->SetU64(31, 2369056u);
                ctx->SetS32(4, ctx->GetS32(22) + 12);
                sub_00242310(ctx, ram);
            }
            // End grows by one record, 28 bytes, only after all moves are done.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4)));
            ctx->SetS32(2, (int)ctx->GetS32(2) + 28);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4), ctx->GetU32(2));
        } else {
            // $2 = end - begin in bytes, with end still in $4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            // The low 32 bits of bytes × 0xB6DB6DB7, then >>2, give the record count for any
            // multiple of 28: 84 bytes yields low word 12, then 3 records.
            ctx->SetS32(3, unchecked((int)-1227161600)); // lui $3, 0xb6db
            ctx->SetU64(3, ctx->GetU64(3) | (ulong)28087); // ori $3, $3, 0x6db7
            ctx->SetS32(5, 1);
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            { long mult_result = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)mult_result; ctx->HI = (ulong)(mult_result >> 32); ctx->SetS32(2, (int)mult_result); } // mult $2, $3
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // New capacity is twice the count, or 1 for an empty array: 3 gives 6 and 0 gives 1;
            // it is parked at sp+0.
            ctx->SetS32(3, ((int)((uint)ctx->GetU32(2) << 1))); // sll $3, $2, 1
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(5, ctx->GetU64(3)); // addu $5, $3, $0
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            // A zero capacity leaves the new buffer pointer at sp+4 null.
            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // The byte size, capacity × 28 from the mult (6 gives 168), reaches sub_003C0748
                // in $4 through LO, with fixed values in $5-$9.
                ctx->SetS32(4, 28);
                ctx->SetS32(5, 4980736);
                ctx->SetS32(8, 4980736);
                { long mult_result = (long)ctx->GetS32(2) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)mult_result; ctx->HI = (ulong)(mult_result >> 32); } // mult $2, $4
                ctx->SetS32(5, ctx->GetS32(5) + -30096);
                ctx->SetS32(8, ctx->GetS32(8) + -30088);
                ctx->SetU64(6, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $6, $0, $0
                ctx->SetU64(7, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $7, $0, $0
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(31, 2369164u);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                // The returned $2 is the new array base, kept at sp+4.
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetU32(2));
            } else {
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetU32(0));
            }
            // $17 walks old records from begin and $19 the new buffer; $30 = value+12 is the
            // value's triple, and sp+8 keeps position because $2 is reused inside the loop.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            ctx->SetS32(30, (int)ctx->GetS32(21) + 12);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8), ctx->GetU32(22));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4)));
            // Copies the prefix [begin, position): each record gets its header plus a freshly
            // allocated and filled inner triple, the same sequence as the single copy in the other
            // branch. The loop is skipped when position is begin.
            if (ctx->GetU64(17) != ctx->GetU64(22)) {
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(17) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(19) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19));
                    ctx->SetS32(20, (int)ctx->GetS32(17) + 12);
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(19) + 8), ctx->GetU32(4));
                    // $3 and $2 are the source triple's begin and end; their difference sets the
                    // allocation size.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 12)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 4)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    ctx->SetS32(18, (int)ctx->GetS32(19) + 12);
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(16, ((int)((uint)ctx->GetU32(2) << 1))); // sll $16, $2, 1
                        ctx->SetS32(4, ctx->GetS32(19) + 24);
                        ctx->SetU64(5, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $5, $16, $0
                        ctx->SetS32(6, 2);
                        ctx->SetU64(31, 2369276u);
                        ctx->SetU64(7, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $7, $0, $0
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $2, $0
                    } else {
                        ctx->SetU64(3, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $0, $0
                        ctx->SetU64(16, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $16, $0, $0
                    }
                    ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8), ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(3) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $4, $3, $0
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 4), ctx->GetU32(3));
                    // Both cursors advance one record before the fill call, so the stores after it
                    // use $18, still the current slot.
                    ctx->SetS32(17, (int)ctx->GetS32(17) + 28);
                    ctx->SetS32(19, (int)ctx->GetS32(19) + 28);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 4)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5));
                    ctx->SetU64(31, 2369340u);
                    ctx->SetU64(6, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $6, $16, $0
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 4), ctx->GetU32(2));
                    // The loop bound is reloaded from sp+8 each pass.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8)));
                } while (ctx->GetU64(17) != ctx->GetU64(2));
            }
            // $19 now points at the slot for the new value, built from the record at $21 and its
            // triple at $30.
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $4, $19, $0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(21) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(21));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(21) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(4) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8), ctx->GetU32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(21) + 12)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 4)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(17, ctx->GetS32(4) + 12);
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(16, ((int)((uint)ctx->GetU32(2) << 1))); // sll $16, $2, 1
                ctx->SetS32(4, ctx->GetS32(4) + 24);
                ctx->SetU64(5, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $5, $16, $0
                ctx->SetS32(6, 2);
                ctx->SetU64(31, 2369436u);
                ctx->SetU64(7, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $7, $0, $0
                sub_001249B0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $2, $0
            } else {
                ctx->SetU64(3, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $0, $0
                ctx->SetU64(16, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $16, $0, $0
            }
            ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(3) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $4, $3, $0
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), ctx->GetU32(3));
            // $18 walks [position, old end) and $20 the new slots after the inserted record; $21
            // then receives the old end as the bound.
            ctx->SetU64(18, ctx->GetU64(22) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $18, $22, $0
            ctx->SetS32(20, (int)ctx->GetS32(19) + 28);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(30) + 4)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5));
            ctx->SetU64(31, 2369500u);
            ctx->SetU64(6, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $6, $16, $0
            sub_00463750(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), ctx->GetU32(2));
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4)));
            // Copies the suffix; the loop is skipped when position equals end.
            if (ctx->GetU64(18) != ctx->GetU64(21)) {
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(18) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)ctx->GetU32(20) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(20));
                    ctx->SetS32(19, (int)ctx->GetS32(18) + 12);
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(20) + 8), ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 12)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 4)));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    ctx->SetS32(17, (int)ctx->GetS32(20) + 12);
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(16, ((int)((uint)ctx->GetU32(2) << 1))); // sll $16, $2, 1
                        ctx->SetS32(4, ctx->GetS32(20) + 24);
                        ctx->SetU64(5, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $5, $16, $0
                        ctx->SetS32(6, 2);
                        ctx->SetU64(31, 2369596u);
                        ctx->SetU64(7, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $7, $0, $0
                        sub_001249B0(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $2, $0
                    } else {
                        ctx->SetU64(3, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $3, $0, $0
                        ctx->SetU64(16, ctx->GetU64(0) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $16, $0, $0
                    }
                    ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 8), ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(3) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $4, $3, $0
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), ctx->GetU32(3));
                    ctx->SetS32(18, (int)ctx->GetS32(18) + 28);
                    ctx->SetS32(20, (int)ctx->GetS32(20) + 28);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 4)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5));
                    ctx->SetU64(31, 2369660u);
                    ctx->SetU64(6, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $6, $16, $0
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4), ctx->GetU32(2));
                } while (ctx->GetU64(18) != ctx->GetU64(21));
                // Both exits load the old begin into $5 for the release pass.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            } else {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            }
            // $18 = one past the last built record, the new end.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4)));
            ctx->SetU64(2, ((ulong)((long)(ctx->GetU64(5) < ctx->GetU64(17) ? 1 : 0)))); // sltu $2, $5, $17
            ctx->SetU64(18, ctx->GetU64(20) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $18, $20, $0
            // Release pass over each old record while $5 < old end: a non-null inner begin is
            // passed to sub_003C0540.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(4, ctx->GetS32(5) + 12);
                do {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 12)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 4)));
                    ctx->SetU64(2, ((ulong)((long)(ctx->GetU64(3) < ctx->GetU64(6) ? 1 : 0)))); // sltu $2, $3, $6
                    ctx->SetS32(16, ctx->GetS32(5) + 28);
                    // $3 advances in 2-byte steps from the inner begin up to the inner end without
                    // touching memory.
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(3, (int)ctx->GetS32(3) + 2);
                        while (true) {
                            ctx->SetU64(2, ((ulong)((long)(ctx->GetU64(3) < ctx->GetU64(6) ? 1 : 0)))); // sltu $2, $3, $6
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)ctx->GetS32(3) + 2);
                        }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $5, $16, $0
                    if (ctx->GetU64(4) != ctx->GetU64(0)) {
                        ctx->SetU64(31, 2369764u);
                        sub_003C0540(ctx, ram);
                        // $5 is reset from $16, the next record, because the call may change $5
                        // while $16 is callee-saved under the MIPS convention.
                        ctx->SetU64(5, ctx->GetU64(16) + (ulong)((long)((int)ctx->GetU64(0)))); // addu $5, $16, $0
                    }
                    ctx->SetU64(2, ((ulong)((long)(ctx->GetU64(5) < ctx->GetU64(17) ? 1 : 0)))); // sltu $2, $5, $17
                    ctx->SetS32(4, ctx->GetS32(5) + 12);
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // A non-null old array begin goes to sub_003C0540 before the descriptor is
            // overwritten; an empty array skips the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4), ctx->GetU32(18));
            } else {
                ctx->SetU64(31, 2369800u);
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(23) + 4), ctx->GetU32(18));
            }
            // Capacity end comes from Madd: LO = new buffer, then $2 = LO + capacity × 28; buffer
            // 0x100000 with capacity 6 gives 0x1000A8.
            ctx->SetS32(2, 28);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4)));
            ctx->LO = ctx->GetU64(3); // mtlo $3
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Begin is set to the new buffer; end was stored just above.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(4));
            Ps2Mmi.Madd(ctx, 2, 3, 2);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(23) + 8), ctx->GetU32(2));
        }
        // Restores saved registers and drops the frame, a path shared by both branches.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 160)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control leaves through RuntimeDispatcher.OnReturn with the restored $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
