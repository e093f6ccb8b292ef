/*
 * Inserts a given number of copies of one 88-byte record into a growable array in emulated memory,
 * described by a three-word header: start at +0, end at +4 and limit at +8. Register a0 points at
 * the header, a1 is the insert position, a2 the count and a3 the source record. When the space
 * between end and limit is enough, records after the position are moved up and the gap is filled
 * from a stack copy of the source. Otherwise a new block is obtained from sub_001249B0, and the
 * prefix, the new copies and the suffix are copied into it. The old block then goes to
 * sub_003C0540 and the header is rewritten. Every record copy moves the first 16 bytes field by
 * field, then calls sub_00262B80 and sub_00262DC0 (construction) or sub_00262D98 (assignment) on
 * the part at offset 16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes its arguments in guest registers a0–a3 (r4–r7) and keeps them in callee-saved
    /// registers: r21 header, r23 position, r22 count, r20 source record. Registers r16–r23, r30
    /// and r31 are saved in the frame and restored before returning, so the caller sees them
    /// unchanged.
    /// </summary>
    public static unsafe void sub_0023EFC0(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled this entry address, the body is skipped
        // entirely and nothing is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x23EFC0u, ctx, ram)) return;
        // Builds a 272-byte frame. Offsets 0–87 hold a local record copy, 96 and 100 hold the new
        // length and new start in the grow path, and 112–271 hold the saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        // r18 is assembled from this upper value and the low bits OR-ed in below. It is used only
        // as the multiplier that turns byte distances between records into the counts compared
        // with a2.
        ctx->SetS32(18, -1171390464);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(18) | (ulong)35747);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
        // r21 keeps the header pointer for the whole call, because the header is re-read after
        // each helper call instead of being cached.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Loads the current end and limit, so the scaled byte gap between them can be tested
        // against the requested count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        {
            // Only the low 32 bits of the product are kept in r2; LO and HI are set as the guest
            // multiply would leave them.
            long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
            ctx->LO = (ulong)(int)_p;
            ctx->HI = (ulong)(int)(_p >> 32);
            ctx->SetS32(2, (int)_p);
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // Unsigned compare: r2 becomes 1 when the spare room is smaller than the count, which
        // selects the grow path. A count of 0 is never smaller, so it takes the in-place path and
        // then does nothing.
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(22) ? 1ul : 0ul);
        // r20 keeps the source record pointer; both paths read its 16 leading bytes and pass its
        // offset-16 part to the copy helpers.
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        // In-place path: the existing block already has room for all new records.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            // r17 is the offset-16 part of the stack copy at sp, reused as the helper argument in
            // the first call pair.
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            // With a zero count no record is touched, and control falls through to the register
            // restore.
            if (ctx->GetU64(22) != ctx->GetU64(0)) {
                // Copies the source's 16 leading bytes into the stack record at sp. The shift and
                // fill steps below read this copy instead of a3's record, so writes into the array
                // cannot change the value being inserted, even when a3 points inside it.
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 10u));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(5, ctx->GetS32(29) + 24);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 8u));
                // a0 is the stack record's +16 part, a1 its +24 address and a2 the value 64, the
                // same argument pattern used for every constructed record below.
                ctx->SetS32(6, 64);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                ctx->SetS32(16, ctx->GetS32(20) + 16);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 10u, (ushort)ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(8));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 8u, (ushort)ctx->GetU32(7));
                // r31 is set to the guest address following each call, so the callee sees the
                // return address the guest code would have.
                ctx->SetU64(31, 0x23F064ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x23F074ul);
                ctx->SetS32(6, -1);
                // Second helper call for a constructed record: a0 is the destination +16 part, a1
                // the source +16 part, a2 is −1.
                sub_00262DC0(ctx, ram);
                // The end is re-read from the header into r20 after the calls; it is the old end
                // for the rest of this path.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                // Scales the distance from position to end into r30, the number of records after
                // the insert position (the "tail").
                ctx->SetS32(2, ctx->GetS32(20) - ctx->GetS32(23));
                {
                    long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                    ctx->LO = (ulong)(int)_p;
                    ctx->HI = (ulong)(int)(_p >> 32);
                    ctx->SetS32(2, (int)_p);
                }
                ctx->SetS32(30, ctx->GetS32(2) >> 3);
                // r3 is 1 when the count is smaller than the tail, meaning the whole gap can be
                // opened inside the current records.
                ctx->SetU64(3, ctx->GetU64(22) < ctx->GetU64(30) ? 1ul : 0ul);
                ctx->SetS32(2, 88);
                if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                    // r30 now keeps the old end, the stop mark for the loop that constructs
                    // records past it.
                    ctx->SetU64(30, ctx->GetU64(20) + ctx->GetU64(0));
                    {
                        long _p = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)_p;
                        ctx->HI = (ulong)(int)(_p >> 32);
                        ctx->SetS32(2, (int)_p);
                    }
                    // r18 = old end − count × 88. Example: count 2 moves the last two records,
                    // starting 176 bytes before the end.
                    ctx->SetS32(18, ctx->GetS32(20) - ctx->GetS32(2));
                    ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
                    // The check is only false for a zero count, which cannot reach here.
                    if (!(ctx->GetU64(18) == ctx->GetU64(20))) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        // Constructs copies of the last count records into the uninitialised space
                        // beginning at the old end, one 88-byte step per pass for source r18 and
                        // destination r19.
                        do {
                            ctx->SetS32(16, ctx->GetS32(19) + 16);
                            ctx->SetS32(5, ctx->GetS32(19) + 24);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                            ctx->SetS32(6, 64);
                            ctx->SetS32(17, ctx->GetS32(18) + 16);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 8u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8u, (ushort)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 10u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 10u, (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                            // The source pointer advances before the helper calls, so the exit
                            // test below compares the already-advanced pointer against the old
                            // end.
                            ctx->SetS32(18, ctx->GetS32(18) + 88);
                            ctx->SetU64(31, 0x23F0E8ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(3));
                            sub_00262B80(ctx, ram);
                            ctx->SetS32(19, ctx->GetS32(19) + 88);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x23F0FCul);
                            ctx->SetS32(6, -1);
                            sub_00262DC0(ctx, ram);
                            // Stops once the source reaches the old end, after exactly count
                            // records.
                            if (ctx->GetU64(18) == ctx->GetU64(30)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        } while (true);
                    }
                    // The header end grows by count × 88 only after the new slots hold constructed
                    // records.
                    ctx->SetS32(2, 88);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    {
                        long _p = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)_p;
                        ctx->HI = (ulong)(int)(_p >> 32);
                        ctx->SetS32(2, (int)_p);
                    }
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // r16 = old end − count × 88 is one past the last record still to shift; r17
                    // starts at the old end as the destination limit.
                    ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(3));
                    // Skips the backward shift when no records lie between the position and the
                    // moved block.
                    if (!(ctx->GetU64(16) == ctx->GetU64(23))) {
                        // Shifts the remaining records up by count slots, last first. The source
                        // and destination ranges overlap, so going forward would overwrite records
                        // before they are read.
                        ctx->SetS32(16, ctx->GetS32(16) + -88);
                        bool more;
                        do {
                            ctx->SetS32(17, ctx->GetS32(17) + -88);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, ctx->GetS32(17) + 16);
                            ctx->SetS32(5, ctx->GetS32(16) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 8u, (ushort)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 10u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 10u, (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                            ctx->SetU64(31, 0x23F160ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
                            // Existing destination records are assigned through sub_00262D98
                            // rather than constructed, since they already hold live values.
                            sub_00262D98(ctx, ram);
                            // The test runs before the decrement, so the record at the position
                            // itself is shifted in the final pass.
                            more = !(ctx->GetU64(16) == ctx->GetU64(23));
                            ctx->SetS32(16, ctx->GetS32(16) + -88);
                        } while (more);
                    }
                    // Fills count slots from the position onward by assigning the stack copy; r18
                    // = position + count × 88 ends the loop.
                    ctx->SetS32(2, 88);
                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                    {
                        long _p = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)_p;
                        ctx->HI = (ulong)(int)(_p >> 32);
                        ctx->SetS32(3, (int)_p);
                    }
                    ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(23));
                    ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
                    if (!(ctx->GetU64(23) == ctx->GetU64(18))) {
                        // Field +4 of the stack copy is read before the loop and again after each
                        // call, because the call may change r2.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        do {
                            ctx->SetS32(4, ctx->GetS32(16) + 16);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(5, ctx->GetS32(17) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 10u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10u, (ushort)ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            ctx->SetU64(31, 0x23F1B8ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                            sub_00262D98(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 88);
                            if (ctx->GetU64(16) == ctx->GetU64(18)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        } while (true);
                    }
                } else {
                    // Count ≥ tail: r19 = count − tail records go past the old end first. Example:
                    // count 5, tail 2 gives 3 fresh copies, then 2 moved tail records, then 2
                    // assignments.
                    ctx->SetS32(19, ctx->GetS32(22) - ctx->GetS32(30));
                    ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                    // Skips the fresh copies when the count equals the tail.
                    if (ctx->GetU64(22) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        // Constructs copies of the stack record at the old end and after it, with
                        // r19 counting down to zero.
                        do {
                            ctx->SetS32(16, ctx->GetS32(17) + 16);
                            ctx->SetS32(5, ctx->GetS32(17) + 24);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                            ctx->SetS32(6, 64);
                            ctx->SetS32(19, ctx->GetS32(19) + -1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 8u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 8u, (ushort)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 10u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 10u, (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                            ctx->SetU64(31, 0x23F224ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
                            sub_00262B80(ctx, ram);
                            ctx->SetS32(17, ctx->GetS32(17) + 88);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(18) + 16);
                            ctx->SetU64(31, 0x23F238ul);
                            ctx->SetS32(6, -1);
                            sub_00262DC0(ctx, ram);
                            if (ctx->GetU64(19) == ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        } while (true);
                    }
                    // r22 now holds count − tail, so the end grows by that many records before the
                    // tail is moved.
                    ctx->SetS32(3, 88);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    {
                        long _p = (long)ctx->GetS32(22) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_p;
                        ctx->HI = (ulong)(int)(_p >> 32);
                        ctx->SetS32(3, (int)_p);
                    }
                    ctx->SetU64(19, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(22, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // r18 is the new end, where the first tail record is constructed.
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(2));
                    // Copies the tail records from [position, old end) into the slots after the
                    // fresh copies; this is skipped when the position equals the old end.
                    if (!(ctx->GetU64(23) == ctx->GetU64(20))) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        do {
                            ctx->SetS32(16, ctx->GetS32(18) + 16);
                            ctx->SetS32(5, ctx->GetS32(18) + 24);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                            ctx->SetS32(6, 64);
                            ctx->SetS32(17, ctx->GetS32(19) + 16);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 8u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 8u, (ushort)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 10u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 10u, (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                            // Source advances before the calls; the loop ends when it reaches the
                            // old end held in r22.
                            ctx->SetS32(19, ctx->GetS32(19) + 88);
                            ctx->SetU64(31, 0x23F2A8ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(3));
                            sub_00262B80(ctx, ram);
                            ctx->SetS32(18, ctx->GetS32(18) + 88);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x23F2BCul);
                            ctx->SetS32(6, -1);
                            sub_00262DC0(ctx, ram);
                            if (ctx->GetU64(19) == ctx->GetU64(22)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                        } while (true);
                    }
                    // The end grows again by tail × 88, covering the moved tail records.
                    ctx->SetS32(2, 88);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                    {
                        long _p = (long)ctx->GetS32(30) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)_p;
                        ctx->HI = (ulong)(int)(_p >> 32);
                        ctx->SetS32(2, (int)_p);
                    }
                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(3));
                    // Assigns the stack copy into the slots from the position to the old end,
                    // which still hold live records.
                    if (!(ctx->GetU64(23) == ctx->GetU64(20))) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        do {
                            ctx->SetS32(4, ctx->GetS32(16) + 16);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(5, ctx->GetS32(17) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 10u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10u, (ushort)ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            ctx->SetU64(31, 0x23F318ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                            sub_00262D98(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 88);
                            if (ctx->GetU64(16) == ctx->GetU64(20)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        } while (true);
                    }
                }
            }
        } else {
            // Grow path: r2 = end − start, scaled into the current size.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            {
                long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                ctx->LO = (ulong)(int)_p;
                ctx->HI = (ulong)(int)(_p >> 32);
                ctx->SetS32(2, (int)_p);
            }
            // The arithmetic shift gives the same value as the scaling in the other two places.
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // New length = 2 × size, or 1 when size is 0, raised to size + count when that is not
            // smaller. Example: size 3, count 2 gives 6; size 3, count 5 gives 8; size 0, count 4
            // gives 4.
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(22));
            if (ctx->GetU64(2) != 0ul) {
                ctx->SetU64(4, ctx->GetU64(5));
            }
            // Unsigned compare of size + count against the doubled value decides which one is
            // kept.
            ctx->SetU64(3, ctx->GetU64(6) < ctx->GetU64(4) ? 1ul : 0ul);
            if (ctx->GetU64(3) == 0ul) {
                ctx->SetU64(4, ctx->GetU64(6));
            }
            // The new length is stored at sp+96 because r4 is reused for the call arguments.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(4));
            // Only a non-zero length gets a new block; otherwise the new start stored at sp+100 is
            // zero.
            if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->SetS32(5, 88);
                ctx->SetS32(4, ctx->GetS32(21) + 12);
                ctx->SetS32(6, 4);
                {
                    // a1 = length × 88, taken from LO; a0 is header+12, a2 is 4 and a3 is 0 for
                    // sub_001249B0, whose return value in r2 becomes the new start.
                    long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)_p;
                    ctx->HI = (ulong)(int)(_p >> 32);
                    ctx->SetU64(5, ctx->LO);
                }
                ctx->SetU64(31, 0x23F37Cul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(2));
            } else {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(0));
            }
            // Copies the prefix [start, position) into the new block by construction; r18 ends at
            // the slot for the first new record.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(30, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
            // Skips the prefix copy when inserting at the start.
            if (!(ctx->GetU64(19) == ctx->GetU64(23))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                do {
                    ctx->SetS32(16, ctx->GetS32(18) + 16);
                    ctx->SetS32(5, ctx->GetS32(18) + 24);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                    ctx->SetS32(6, 64);
                    ctx->SetS32(17, ctx->GetS32(19) + 16);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 8u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 8u, (ushort)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 10u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 10u, (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                    ctx->SetS32(19, ctx->GetS32(19) + 88);
                    ctx->SetU64(31, 0x23F3E0ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(3));
                    sub_00262B80(ctx, ram);
                    ctx->SetS32(18, ctx->GetS32(18) + 88);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x23F3F4ul);
                    ctx->SetS32(6, -1);
                    sub_00262DC0(ctx, ram);
                    if (ctx->GetU64(19) == ctx->GetU64(30)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                } while (true);
            }
            // r19 keeps the slot for the first inserted record, and r18 counts the copies down.
            ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            // Constructs the count new records directly from a3's record. The old block is still
            // intact at this point, so no stack copy is made in this path.
            if (ctx->GetU64(22) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                do {
                    ctx->SetS32(16, ctx->GetS32(17) + 16);
                    ctx->SetS32(5, ctx->GetS32(17) + 24);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(6, 64);
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 8u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 8u, (ushort)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 10u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 10u, (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
                    ctx->SetU64(31, 0x23F44Cul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
                    sub_00262B80(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(17) + 88);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(20) + 16);
                    ctx->SetU64(31, 0x23F460ul);
                    ctx->SetS32(6, -1);
                    sub_00262DC0(ctx, ram);
                    if (ctx->GetU64(18) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                } while (true);
            }
            // r19 = first inserted slot + count × 88 is where the suffix starts in the new block.
            ctx->SetS32(2, 88);
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            {
                long _p = (long)ctx->GetS32(22) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)_p;
                ctx->HI = (ulong)(int)(_p >> 32);
                ctx->SetS32(3, (int)_p);
            }
            ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(3) + ctx->GetS32(19));
            // Copies the suffix [position, old end) after the new records; this is skipped when
            // inserting at the end.
            if (!(ctx->GetU64(18) == ctx->GetU64(20))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                do {
                    ctx->SetS32(16, ctx->GetS32(19) + 16);
                    ctx->SetS32(5, ctx->GetS32(19) + 24);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    ctx->SetS32(6, 64);
                    ctx->SetS32(17, ctx->GetS32(18) + 16);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 8u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 8u, (ushort)ctx->GetU32(3));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 10u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 10u, (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    ctx->SetS32(18, ctx->GetS32(18) + 88);
                    ctx->SetU64(31, 0x23F4C8ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetU32(3));
                    sub_00262B80(ctx, ram);
                    ctx->SetS32(19, ctx->GetS32(19) + 88);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x23F4DCul);
                    ctx->SetS32(6, -1);
                    sub_00262DC0(ctx, ram);
                    if (ctx->GetU64(18) == ctx->GetU64(20)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                } while (true);
            }
            // r16 keeps the new end and r4 keeps the old start for the release step.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(3, ctx->GetS32(3) + 88);
                bool more;
                do {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                    more = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 88);
                } while (more);
            }
            // The old block is passed to sub_003C0540 only when the old start is non-zero.
            if (ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetU64(31, 0x23F528ul);
                sub_003C0540(ctx, ram);
            }
            // The header is rewritten only after all copies are done: end here, then start and
            // limit.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(16));
            ctx->SetS32(2, 88);
            // LO is seeded with the new start, so the multiply-add with length and 88 leaves new
            // start + length × 88 in r2 as the new limit.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
            ctx->LO = ctx->GetU64(3);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
            Ps2Mmi.Madd(ctx, 2, 3, 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
            // Start at +0 and limit at +8 complete the header update for the new block.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(2));
        }
        // Restores the callee-saved registers and r31 from the frame in the same layout used at
        // entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        // Releases the 272-byte frame before handing control back.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        // Returns through the dispatcher using the restored r31, not by a direct C# return alone.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
