/*
 * Inserts the run of 32-bit values lying between two caller-held pointers into a growable slot
 * array at a given position, keeping the array's size, capacity and trailing zero slot in step.
 * The array header comes through the first argument (size at offset 0, capacity at 4, slot pointer
 * at 8), the run bounds through the words the second and third arguments point at, and the insert
 * position through a three-word record the fourth argument points at. Apart from zero-filling
 * fresh storage, each slot write goes through one store sequence that passes the old nonzero value
 * to sub_00399D98 and possibly sub_00399DA8, and the new nonzero value to sub_00399D88. When the
 * new size would not stay below the capacity, the storage is regrown and the method calls itself
 * with a rebuilt position record, so the insert is retried against the larger capacity.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 7 and call results come back in register 2, with register
    /// 29 as stack pointer and register 31 as return address, following the MIPS calling convention
    /// the context models; registers 16 to 23 and 30 must hold their entry values again on return.
    /// </summary>
    public static unsafe void sub_0039A5C8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, nothing below runs: no frame is
        // built and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x39A5C8u, ctx, ram)) return;
        // Reserves a 304-byte frame; every frame offset below is relative to this new stack
        // pointer, and the closing add of 304 must match it exactly or the caller's stack pointer
        // is left wrong.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        // Callee-saved registers 16 to 23 and 30 are spilled in full 128-bit width, and the return
        // address as 64 bits, before any of them is reused; the epilogue reloads them from the
        // same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        // Register 20 keeps the array header pointer for the whole call; adding register 0, which
        // always reads zero, is a plain register copy, a pattern used throughout.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // The second and third argument pointers are parked at offsets 128 and 132 because
        // registers 5 and 6 are overwritten before the run bounds are read again, after a tail
        // shift and before the recursive call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(6));
        // Register 4 gets the run's start pointer and register 21 its end pointer; register 21
        // stays the loop bound of the append copy.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // Run length in slots is the byte distance shifted right by 2, so a 12-byte distance gives
        // 3; a zero length skips every path and goes straight to the epilogue, leaving the array
        // untouched.
        ctx->SetS32(2, ctx->GetS32(21) - ctx->GetS32(4));
        ctx->SetS32(5, ctx->GetS32(2) >> 2);
        bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 22 keeps the pointer to the insert-position record, whose first word is the
        // slot pointer where insertion starts.
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        if (!isEmpty)
        {
            // New size is the current size plus the run length; it is saved at offset 136 because
            // register 2 is reused many times before the header is updated.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(2));
            // Only a new size strictly below the capacity takes the in-place paths, so at least
            // one slot past the last element always exists for the trailing zero written at index
            // new size.
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
            bool isBelow = ctx->GetU64(2) != ctx->GetU64(0);
            // Byte offset of the current end, combined with the slot pointer on the next lines to
            // form the end pointer.
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            if (isBelow)
            {
                // Register 7 is the slot pointer, register 3 the insert position and register 6
                // the end pointer, slot pointer plus size times 4.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(7));
                // Fills frame records at offsets 16 and 0 with the slot pointer and end pointer in
                // the same three-word layout as the position record; the offset-16 word is later
                // reused as a zero source.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(7));
                // An insert position equal to the current end means the run is appended; any other
                // position needs the tail shifted toward the end first.
                bool isSame = ctx->GetU64(3) == ctx->GetU64(6);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                if (isSame)
                {
                    // Register 23 becomes the new size in bytes for locating the trailing slot,
                    // and register 30 the address of frame offset 16, compared against that slot
                    // below.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(30, ctx->GetS32(29) + 16);
                    // Run start equal to run end skips the copy loop; the loop test is at the
                    // bottom, so this entry check keeps it from running past the end.
                    bool atEnd = ctx->GetU64(17) == ctx->GetU64(21);
                    ctx->SetS32(23, (int)ctx->GetU32(3) << 2);
                    if (!atEnd)
                    {
                        // Destination starts at the old end; each pass copies one source slot into
                        // it, then advances both pointers by 4 until the source pointer reaches
                        // the run end. Example: size 3 and a 2-slot run fill slots 3 and 4.
                        ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                        do
                        {
                            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                            // A source slot that is also its destination is skipped, so a value is
                            // never passed out through the old-value calls and back in as the new
                            // value in one store.
                            bool sameSlot = ctx->GetU64(18) == ctx->GetU64(16);
                            ctx->SetS32(19, ctx->GetS32(16) + 4);
                            if (!sameSlot)
                            {
                                // Slot-store sequence: a nonzero old value goes to sub_00399D98
                                // with the value in register 4; if that returns zero in register
                                // 2, the old value is reloaded and also passed to sub_00399DA8.
                                // Then the source value is written and, if nonzero, passed to
                                // sub_00399D88.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                }
                                else
                                {
                                    // Each nested call is preceded by loading register 31 with a
                                    // resume address, matching how this method hands its own
                                    // register 31 to RuntimeDispatcher.OnReturn at the end.
                                    ctx->SetU64(31, 0x39A69CUL);
                                    sub_00399D98(ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x39A6ACUL);
                                        // Register 4 is reloaded from the slot before this call
                                        // and from the source after it, since the earlier call may
                                        // have changed register 4.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        sub_00399DA8(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    }
                                }
                                // A zero stored value ends the sequence; only a nonzero one is
                                // passed to sub_00399D88 after the store.
                                bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                                if (!isNull)
                                {
                                    ctx->SetU64(31, 0x39A6C0UL);
                                    sub_00399D88(ctx, ram);
                                }
                            }
                            // Destination moves to the slot after the one just written, using the
                            // value computed before the store sequence because the nested calls
                            // may change other temporaries.
                            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                        } while (ctx->GetU64(17) != ctx->GetU64(21));
                    }
                    // Trailing slot sits at index new size; with size 3 plus 2 appended that is
                    // slot 5, which exists because capacity is above 5.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(2));
                    // Frame offset 16 is set to zero and used as the source, so the trailing slot
                    // receives zero through the same store sequence that first hands over whatever
                    // it held; the address comparison skips the store only if that slot were this
                    // frame word itself.
                    bool sameTarget = ctx->GetU64(30) == ctx->GetU64(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                    if (!sameTarget)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x39A6ECUL);
                            sub_00399D98(ctx, ram);
                            bool isShared = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            if (!isShared)
                            {
                                ctx->SetU64(31, 0x39A6FCUL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                sub_00399DA8(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            }
                        }
                        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                        if (!isNull)
                        {
                            ctx->SetU64(31, 0x39A710UL);
                            sub_00399D88(ctx, ram);
                        }
                    }
                    // The zero temporary at offset 16 then passes through the old-value half of
                    // the sequence, which does nothing for zero; register 7 is loaded with the new
                    // size on either branch for the header write.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    bool tempNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    if (!tempNull)
                    {
                        ctx->SetU64(31, 0x39A724UL);
                        sub_00399D98(ctx, ram);
                        bool isShared = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                        if (!isShared)
                        {
                            ctx->SetU64(31, 0x39A734UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            sub_00399DA8(ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                        }
                    }
                }
                else
                {
                    // Copies the 12-byte position record into the frame at offset 16: the left and
                    // right doubleword pair moves the first eight bytes regardless of alignment,
                    // and one word move copies the last four.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(22));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(8));
                    // Tail shift setup: register 5 becomes the run length in bytes, register 18
                    // the number of slots from the position to the old end, and register 16 the
                    // last destination, old end plus run bytes minus 4. Example: size 3, inserting
                    // 2 at index 1 gives tail 2 and first destination index 4.
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(7));
                    ctx->SetS32(4, ctx->GetS32(6) + -4);
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    // Offset 32 holds the current source pointer, starting at the last element,
                    // end minus 4; it is stepped down with the destination.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
                    // Tail count is the byte distance from the position to the old end divided by
                    // 4.
                    ctx->SetS32(18, ctx->GetS32(3) >> 2);
                    ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(6));
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(7));
                    // The loop counter starts at tail minus 1 and the loop stops once it reaches
                    // -1, so the body runs exactly tail times.
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(6));
                    ctx->SetS32(2, -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(7));
                    ctx->SetS32(23, (int)ctx->GetU32(3) << 2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(7));
                    ctx->SetS32(30, ctx->GetS32(29) + 16);
                    // A tail count of zero, counter already at -1, skips the shift.
                    bool noneLeft = ctx->GetU64(18) == ctx->GetU64(2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(6));
                    if (!noneLeft)
                    {
                        ctx->SetS32(19, -1);
                        // Moves from the highest slot downward so each source is read before an
                        // overlapping destination is overwritten; in the example slot 2 goes to
                        // slot 4, then slot 1 to slot 3.
                        do
                        {
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            bool sameSlot = ctx->GetU64(17) == ctx->GetU64(16);
                            // The source pointer is kept in register 2 and re-read after any store
                            // sequence, because the nested calls may change register 2 before it
                            // is decremented and written back.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            if (!sameSlot)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x39A7E8UL);
                                    sub_00399D98(ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x39A7F8UL);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        sub_00399DA8(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                }
                                bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                                if (!isNull)
                                {
                                    ctx->SetU64(31, 0x39A80CUL);
                                    sub_00399D88(ctx, ram);
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            }
                            // Destination, counter and source pointer all step back together, the
                            // source being stored back to offset 32 for the next pass.
                            ctx->SetS32(16, ctx->GetS32(16) + -4);
                            ctx->SetS32(18, ctx->GetS32(18) + -1);
                            ctx->SetS32(2, ctx->GetS32(2) + -4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        } while (ctx->GetU64(18) != ctx->GetU64(19));
                    }
                    // Reloads the run bounds through the saved argument pointers and takes a fresh
                    // copy of the position record at offset 32; its first word is the insert
                    // position, now the start of the opening left by the shift.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(22));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(7));
                    // An empty run skips the copy; both branches leave register 2 holding the slot
                    // pointer read from the header.
                    if (ctx->GetU64(17) == ctx->GetU64(19))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    }
                    else
                    {
                        // Each pass snapshots the record at offset 32 twice through the frame,
                        // takes its current pointer as the destination, advances the stored
                        // pointer by 4, and stores one source slot into the destination until the
                        // source reaches the run end.
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(3));
                            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112u);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(7));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                            // Source and destination pointers are compared as in the append copy,
                            // skipping the store sequence when they coincide.
                            bool sameSlot = ctx->GetU64(18) == ctx->GetU64(16);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                            if (!sameSlot)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x39A8B8UL);
                                    sub_00399D98(ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x39A8C8UL);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        sub_00399DA8(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    }
                                }
                                bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                                if (!isNull)
                                {
                                    ctx->SetU64(31, 0x39A8DCUL);
                                    sub_00399D88(ctx, ram);
                                }
                            }
                        } while (ctx->GetU64(17) != ctx->GetU64(19));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    }
                    // The advanced record goes back to offset 16 before that word is overwritten
                    // with zero as the source for the trailing slot.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(4));
                    // Clears the slot at index new size exactly as on the append path.
                    ctx->SetS32(16, ctx->GetS32(23) + ctx->GetS32(2));
                    bool sameTarget = ctx->GetU64(30) == ctx->GetU64(16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                    if (!sameTarget)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x39A920UL);
                            sub_00399D98(ctx, ram);
                            bool isShared = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            if (!isShared)
                            {
                                ctx->SetU64(31, 0x39A930UL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                sub_00399DA8(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            }
                        }
                        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                        if (!isNull)
                        {
                            ctx->SetU64(31, 0x39A944UL);
                            sub_00399D88(ctx, ram);
                        }
                    }
                    // The zero temporary passes through the old-value half of the sequence, and
                    // register 7 again carries the new size.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    bool tempNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    if (!tempNull)
                    {
                        ctx->SetU64(31, 0x39A958UL);
                        sub_00399D98(ctx, ram);
                        bool isShared = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                        if (!isShared)
                        {
                            ctx->SetU64(31, 0x39A968UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            sub_00399DA8(ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                        }
                    }
                }
                // Both in-place paths end by writing the new size, held in register 7, to the
                // header's size field.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(7));
            }
            else
            {
                // Growth path: the capacity is converted to float, doubled and converted back to
                // an integer, so capacity 5 proposes 10.
                ctx->SetFpuBits(0, ctx->GetU32(6));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // The insert index, position minus slot pointer divided by 4, is kept in register
                // 23 so the position can be rebuilt against new storage.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(23, ctx->GetS32(2) >> 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(18, (int)ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                // The proposal is raised to the new size when doubling falls short, so capacity 0
                // with new size 3 proposes 3.
                ctx->SetU64(3, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(18, ctx->GetU64(2));
                }
                // Growth only happens when the current capacity is below the proposal; otherwise
                // control goes straight to the recursive call.
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(18) ? 1UL : 0UL);
                bool fits = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
                if (!fits)
                {
                    // A proposal below 2 only updates the capacity field. Traced: capacity 0, size
                    // 0, inserting one slot proposes 1, stores capacity 1 and recurses; there 1 is
                    // not below 1, so the proposal becomes 2 and storage for 3 slots is requested.
                    ctx->SetU64(2, ctx->GetS64(18) < 2L ? 1UL : 0UL);
                    bool isSmall = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(18) + 1);
                    if (isSmall)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                    }
                    else
                    {
                        // Requests proposal times 4 plus 20 bytes from sub_00363998: a 16-byte
                        // header plus one slot beyond the capacity for the trailing zero, so
                        // capacity 4 asks for 36 bytes. Register 22 now holds the header address
                        // plus 12 for a later comparison.
                        ctx->SetS32(22, ctx->GetS32(20) + 12);
                        ctx->SetS32(4, (int)ctx->GetU32(16) << 2);
                        ctx->SetU64(31, 0x39A9ECUL);
                        ctx->SetS32(4, ctx->GetS32(4) + 16);
                        sub_00363998(ctx, ram);
                        // Slots start 16 bytes into the returned block, and its first word records
                        // the slot count, capacity plus 1, which the old-storage loop below reads
                        // back from 16 bytes before a slot pointer.
                        ctx->SetS32(21, ctx->GetS32(2) + 16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(2, -1);
                        bool noSlots = ctx->GetU64(18) == ctx->GetU64(2);
                        ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                        // Zero-fills all capacity-plus-1 new slots directly; the counter runs from
                        // the proposal down to -1.
                        if (!noSlots)
                        {
                            do
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                                ctx->SetS32(4, ctx->GetS32(4) + -1);
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                            } while (ctx->GetU64(4) != ctx->GetU64(2));
                        }
                        // Builds records from the old storage: offset 0 walks from the old slot
                        // pointer, and offset 16 holds the old end as the stop value.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                        bool nothingToMove = ctx->GetU64(3) == ctx->GetU64(2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                        // Old slot pointer equal to old end, an empty array, skips the copy.
                        if (!nothingToMove)
                        {
                            // Each pass takes the current source from the record at offset 0
                            // through two frame snapshots, advances that record by 4, and stores
                            // the value into the next new slot; the loop ends when the advanced
                            // source equals the old end at offset 16.
                            do
                            {
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 103u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 96u);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(4));
                                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(2, ctx->GetS32(2) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 87u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 80u);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(8));
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                bool sameSlot = ctx->GetU64(17) == ctx->GetU64(16);
                                ctx->SetS32(19, ctx->GetS32(16) + 4);
                                if (!sameSlot)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    if (ctx->GetU64(4) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x39AAC0UL);
                                        sub_00399D98(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        }
                                        else
                                        {
                                            ctx->SetU64(31, 0x39AAD0UL);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            sub_00399DA8(ctx, ram);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        }
                                    }
                                    bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                                    if (!isNull)
                                    {
                                        ctx->SetU64(31, 0x39AAE4UL);
                                        sub_00399D88(ctx, ram);
                                    }
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            } while (ctx->GetU64(3) != ctx->GetU64(2));
                        }
                        // The old storage is released only when the slot pointer differs from the
                        // address 12 bytes into the header; the new capacity is written first
                        // either way.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        bool isInline = ctx->GetU64(17) == ctx->GetU64(22);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetU32(18));
                        if (!isInline)
                        {
                            if (ctx->GetU64(17) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x39AB10UL);
                                ctx->SetS32(4, 16);
                                sub_00363998(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            }
                            else
                            {
                                // For a block with a header, the slot count sits 16 bytes before
                                // the slot pointer; register 16 starts one past the last slot and
                                // register 18 at the block start that is later passed to
                                // sub_003639D0.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFFFF0u));
                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
                                bool noOld = ctx->GetU64(17) == ctx->GetU64(16);
                                ctx->SetS32(18, ctx->GetS32(17) + -16);
                                if (!noOld)
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                                    bool more;
                                    // Walks from the last old slot down to the first, passing each
                                    // nonzero value through the old-value half of the store
                                    // sequence; the old slots themselves are left as they are.
                                    do
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        if (ctx->GetU64(4) != ctx->GetU64(0))
                                        {
                                            ctx->SetU64(31, 0x39AB44UL);
                                            sub_00399D98(ctx, ram);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetU64(31, 0x39AB54UL);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                                sub_00399DA8(ctx, ram);
                                            }
                                        }
                                        // The loop test uses the pointer before it steps back, so
                                        // the first slot is still handled in the final pass.
                                        more = ctx->GetU64(17) != ctx->GetU64(16);
                                        ctx->SetS32(16, ctx->GetS32(16) + -4);
                                    } while (more);
                                }
                                ctx->SetU64(31, 0x39AB64UL);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_003639D0(ctx, ram);
                            }
                        }
                        // Installs the new slot pointer, then stores zero into the slot at index
                        // size through the frame word at offset 0, as the in-place paths do for
                        // the trailing slot.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetU32(21));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(21));
                        bool sameTarget = ctx->GetU64(29) == ctx->GetU64(16);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        if (!sameTarget)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x39AB94UL);
                                sub_00399D98(ctx, ram);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x39ABA4UL);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    sub_00399DA8(ctx, ram);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                }
                            }
                            bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                            if (!isNull)
                            {
                                ctx->SetU64(31, 0x39ABB8UL);
                                sub_00399D88(ctx, ram);
                            }
                        }
                        // The zero temporary then passes through the old-value half of the
                        // sequence, which calls nothing for zero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x39ABCCUL);
                            sub_00399D98(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x39ABDCUL);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                sub_00399DA8(ctx, ram);
                            }
                        }
                    }
                }
                // Rebuilds the position record at offset 0 against the current storage as slot
                // pointer plus index times 4, slot pointer, and slot pointer plus size times 4,
                // and reloads the original run bounds into registers 5 and 6.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                ctx->SetS32(3, (int)ctx->GetU32(23) << 2);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(8));
                ctx->SetU64(31, 0x39AC28UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                // The recursive call receives the same request with the enlarged capacity and
                // finishes the insert, growing again when needed as in the capacity-1 trace; the
                // size field is written inside that call.
                sub_0039A5C8(ctx, ram);
            }
        }
        // Restores the callee-saved registers and return address from the offsets they were
        // spilled to, releases the frame and hands control back through the dispatcher at the
        // restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
