/*
 * Inserts a copy of a 60-byte record into a growable array of such records at a given slot,
 * working entirely on emulated PS2 registers and RAM. Register 4 points at a three-word header
 * (start, end, end of storage), register 5 holds the insertion address and register 6 the source
 * record. When spare room exists, the records from the slot onward move up by one, the source is
 * written into the slot, and end grows by 60. When the array is full, a larger block is obtained
 * from sub_003C0748, the prefix, the new record and the suffix are copied into it, the old block
 * is handed to sub_003C0540 if there was one, and all three header words are rewritten.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx is the emulated register file and ram the base of emulated memory; every address below
    /// is a 32-bit emulated address resolved through Ps2Memory. Each shifting and copying loop
    /// stops only when a cursor equals a target address exactly. The insertion address must
    /// therefore lie between start and end on a 60-byte step from both.
    /// </summary>
    public static unsafe void sub_00190038(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before building its frame, so nothing
        // has been saved and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0019_0038, ctx, ram)) return;
        // Register 29 is the stack pointer. The 96-byte frame holds five 16-byte spills at offsets
        // 16 through 80 and the 8-byte return address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Adding register 0, which always reads as zero, is a plain move. The source address goes
        // into callee-saved register 16 so that it survives the allocator call on the growth path.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // The header address is kept in register 18 for the whole method, because the header is
        // read and rewritten after calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Offset 4 of the header is the end address and offset 8 the end of storage. When they are
        // equal, there is no spare slot and the growth branch runs.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        var isFull = ctx->GetU64(7) == ctx->GetU64(2);
        // Register 17 keeps the insertion address, which is needed by both branches.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isFull)
        {
            // The source record may itself lie inside the array. The shift below moves every
            // record from the insertion address up to end by 60 bytes, so the address read from
            // later, held in register 8, must follow the record if it moved.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
            var valueBeforePosition = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            // A source below the insertion address is not moved by the shift, so register 8 keeps
            // the source address unchanged.
            if (!valueBeforePosition)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(7) ? 1 : 0));
                // Example: with the slot at P, end at P+120 and the source at P+60, the source is
                // at or above P and below end. The shift moves it, so it is read from P+120. A
                // source at or past end is not moved and is read as given.
                ctx->SetS32(8, ctx->GetS32(16) + 60);
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(8, ctx->GetU64(16));
                }
            }

            // The record at end-60 is duplicated into the free slot at end, which creates the new
            // last element before the in-place shift. The three groups of three words at offsets
            // 0, 12 and 24 travel through FPU registers 0 to 2.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294967236u));
            ctx->SetS32(4, ctx->GetS32(7) + -60);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294967248u));
            ctx->SetS32(3, ctx->GetS32(7) + -48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
            ctx->SetS32(2, ctx->GetS32(7) + 12);
            ctx->SetS32(5, ctx->GetS32(7) + -36);
            ctx->SetS32(6, ctx->GetS32(7) + 24);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294967260u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(0));
            // The remaining six words at offsets 36 through 56 are copied through general
            // registers 2 and 3, alternating so that each load is stored before its register is
            // reused.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 36u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 40u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 44u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 48u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 52u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 56u, ctx->GetU32(3));
            // End is re-read from the header. Register 3 becomes the destination cursor at end and
            // register 2 the source cursor at end-60, the record that was just duplicated.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -60);
            // If end-60 already equals the insertion address, the slot was the last record. Its
            // contents now also sit in the duplicate, so nothing more is shifted. For example,
            // with end at P+60 and the slot at P, the loop is skipped.
            if (!(ctx->GetU64(2) == ctx->GetU64(17)))
            {
                // The loop walks downward, one record per pass. Each pass lowers both cursors by
                // 60 and copies the record at the source to the destination, so every record is
                // moved before the pass below overwrites it. The loop ends once the source cursor
                // reaches the insertion address.
                while (true)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -60);
                    ctx->SetS32(2, ctx->GetS32(2) + -60);
                    // Each left/right doubleword pair reads 8 bytes whatever the alignment. Bytes
                    // 0 to 31 move in four pairs, bytes 32 to 55 in three more, and the word at 56
                    // completes the 60-byte record.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 24u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 32u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 47u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 40u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 55u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 48u);
                    // The final word is loaded into register 7 before the second half is stored.
                    // All of the source record is read before its destination is written.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 32u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 47u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 40u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 55u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 48u);
                    // The exit test is taken before the last store, but the word at offset 56 is
                    // still written on every pass, including the final one.
                    var moreToShift = !(ctx->GetU64(2) == ctx->GetU64(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(7));
                    if (!moreToShift)
                    {
                        break;
                    }
                }
            }

            // Register 8 is the source address, adjusted above if the record moved. It is copied
            // into the now-vacant slot at the insertion address with the same 60-byte pair
            // pattern.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 31u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 24u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8) + 32u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 47u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8) + 40u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8) + 48u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 56u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 32u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 48u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(5));
            // End is read again and advanced by one record, 60 bytes, which records the inserted
            // element.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Growth path: the byte span end minus start is turned into the count used to size the
            // new block.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // Register 3 is assembled from an upper half and a lower half into one 32-bit
            // multiplier.
            ctx->SetS32(3, -286392320);
            ctx->SetU64(3, ctx->GetU64(3) | 61167UL);
            ctx->SetS32(20, 1);
            ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(2));
            // The signed 64-bit product is split into LO and HI as the hardware multiply does.
            // Only the low 32 bits feed the count.
            var product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            // Example: a span of 120 bytes gives 8 in the low word of the product. The arithmetic
            // shift right by 2 gives 2, and doubling gives 4. A span of 0 gives 0.
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            // The new count in register 20 starts at 1 and is replaced by twice the current count
            // when that count is non-zero. An empty array therefore grows to one record.
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(20, ctx->GetU64(3));
            }

            // With a zero count, the allocator is not called and the new block address in register
            // 19 is 0.
            var noCapacity = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(4, 60);
            if (!noCapacity)
            {
                // Register 4 receives count times 60 from LO as the byte size. Registers 5 and 8
                // get two fixed values built from 4915200 plus 6192 and 6200, registers 6 and 7
                // are zeroed, and register 9 gets 209. sub_003C0748 receives all of these as they
                // are.
                ctx->SetS32(5, 4915200);
                var allocSize = (long)ctx->GetS32(20) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)allocSize;
                ctx->HI = (ulong)(int)(allocSize >> 32);
                ctx->SetS32(8, 4915200);
                ctx->SetS32(5, ctx->GetS32(5) + 6192);
                ctx->SetS32(8, ctx->GetS32(8) + 6200);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->LO);
                // Register 31 is loaded with the address control returns to, as the callee expects
                // for its return.
                ctx->SetU64(31, 1639048UL);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                // The new block address from register 2 moves into callee-saved register 19, where
                // it stays until it is written into the header.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Register 6 walks the old array from its start, and register 7 walks the new block.
            // Registers 9 and 10 precompute source+12 and source+24 for copying the new record
            // after the prefix.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(9, ctx->GetS32(16) + 12);
            // An insertion at start has no prefix, so the copy loop is skipped and register 7
            // stays at the new block's start.
            var nothingBefore = ctx->GetU64(6) == ctx->GetU64(17);
            ctx->SetS32(10, ctx->GetS32(16) + 24);
            if (!nothingBefore)
            {
                ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                // Records in [start, insertion address) are copied one by one into the new block.
                // The blocks are separate, so forward order is fine. Both cursors advance by 60
                // until the old cursor equals the insertion address held in register 8.
                while (true)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(2, ctx->GetS32(6) + 12);
                    ctx->SetS32(3, ctx->GetS32(7) + 12);
                    ctx->SetS32(5, ctx->GetS32(6) + 24);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(0));
                    ctx->SetS32(4, ctx->GetS32(7) + 24);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 36u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 40u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 44u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 44u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 48u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 48u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 52u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 52u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 56u));
                    ctx->SetS32(6, ctx->GetS32(6) + 60);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 56u, ctx->GetU32(3));
                    var moreBefore = !(ctx->GetU64(6) == ctx->GetU64(8));
                    ctx->SetS32(7, ctx->GetS32(7) + 60);
                    if (!moreBefore)
                    {
                        break;
                    }
                }
            }

            // The source record is written into the slot right after the copied prefix. The old
            // block has not been released yet, so a source inside it is still intact and no
            // address adjustment is needed here.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(4) + 12);
            ctx->SetS32(3, ctx->GetS32(4) + 24);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
            // Register 7 becomes the old-array cursor at the insertion address for the suffix.
            // Register 8, set just below, is the new slot after the inserted record.
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // If the insertion address equals the old end, there is no suffix, and register 8 is
            // already the new end.
            var nothingAfter = ctx->GetU64(7) == ctx->GetU64(2);
            ctx->SetS32(8, ctx->GetS32(4) + 60);
            if (!nothingAfter)
            {
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                // Records in [insertion address, old end) follow the new record into the new
                // block. Register 8 finishes one past the last copied record, which is the new
                // end.
                while (true)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(2, ctx->GetS32(7) + 12);
                    ctx->SetS32(3, ctx->GetS32(8) + 12);
                    ctx->SetS32(5, ctx->GetS32(7) + 24);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(0));
                    ctx->SetS32(4, ctx->GetS32(8) + 24);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 24u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 36u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 40u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 44u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 44u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 48u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 48u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 52u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 52u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 56u));
                    ctx->SetS32(7, ctx->GetS32(7) + 60);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 56u, ctx->GetU32(3));
                    var moreAfter = !(ctx->GetU64(7) == ctx->GetU64(6));
                    ctx->SetS32(8, ctx->GetS32(8) + 60);
                    if (!moreAfter)
                    {
                        break;
                    }
                }
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // Register 16 no longer needs the source address and now carries the new end across
            // the release call.
            ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            var isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 keeps the old start as the argument for sub_003C0540.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 60);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                    var moreToDestroy = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 60);
                    if (!moreToDestroy)
                    {
                        break;
                    }
                }
            }

            // A zero old start means there was no previous block, and the release call is skipped.
            var noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 60);
            if (!noOldBuffer)
            {
                ctx->SetU64(31, 1639608UL);
                sub_003C0540(ctx, ram);
                // Register 2 is reloaded with 60 after the call, because the callee may change
                // register 2, and the value is needed for the capacity product.
                ctx->SetS32(2, 60);
            }

            // The header is rewritten as end = new end, start = new block, and end of storage =
            // new block + count × 60. With a count of 4, for example, the end of storage is 240
            // bytes past the new start.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(16));
            var capacityBytes = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)capacityBytes;
            ctx->HI = (ulong)(int)(capacityBytes >> 32);
            ctx->SetS32(3, (int)capacityBytes);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        }

        // Both branches join here. The saved registers 16 through 20 and the return address are
        // reloaded from the frame in the reverse of their save layout.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The 96-byte frame is released before control passes to RuntimeDispatcher.OnReturn with
        // the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
