/*
 * Sets up an object whose address arrives in r4: it calls sub_003C03B0 with 28, links the returned
 * block at object offset 80, hands the byte sequences at offsets 1380 and 1112 to the sub_00262xxx
 * helpers, and turns each '/' in both into '\\'. It then walks a 256-slot table of chained entries
 * at offset 84, passing each entry through sub_001D9E90 and then to sub_0021D548 with the object.
 * Last, it calls each node of a global list through an address taken from the node. Guest
 * registers live in ctx and follow MIPS use: r29 is the stack pointer, r31 the return address,
 * r4–r7 arguments, r2 results, and r0 reads as zero, so x + r0 is a plain copy. Three-word
 * iterators (table base, slot index, current entry) sit in stack slots at sp+0, sp+16 and sp+32.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0021BB20(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, prologue
        // included.
        if (RuntimeDispatcher.CheckEntry(0x0021BB20, ctx, ram)) return;

        // Prologue: reserve the stack frame and save callee-saved registers.
        ctx->SetS32(29, ctx->GetS32(29) - 208);
        // Each callee-saved register is saved as a full 128-bit value, and the epilogue reads it
        // back from the same offset, so offsets here and there must stay paired.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        // r23 keeps the r4 argument, r19 keeps r5 and r18 keeps r6 for the whole body, because the
        // argument registers are reused for every call below.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        // The value 28 is the only argument set for sub_003C03B0, and its r2 result is the block
        // address used next.
        ctx->SetS32(4, 28);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(23) + 1112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        // r21 starts at 0 as the byte index of the first replacement loop.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Before each call r31 gets the guest address that follows it, as a MIPS jal would.
        ctx->SetU64(31, 2210668ul);
        ctx->SetS32(22, ctx->GetS32(23) + 1380);
        sub_003C03B0(ctx, ram);

        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, 16);
        ctx->SetS32(17, ctx->GetS32(16) + 4);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2210696ul);
        // Byte 0 of the block is zeroed, then sub_0047C480 is called with block+4, 0 and 16.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
        sub_0047C480(ctx, ram);

        // The block address goes to object offset 80 and the saved r6 value to offset 1648.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 80u, ctx->GetU32(16));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 1648u, ctx->GetU32(18));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // Words at block+4 and block+8 both get block+4, and word 12, byte 16 and word 20 are
        // zeroed. These stores come after sub_0047C480, so they are the values the block keeps.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 16u, (byte)ctx->GetU32(0));
        ctx->SetU64(31, 2210736ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        // sub_00262CE8 gets object+1380 and the original r5 argument.
        sub_00262CE8(ctx, ram);

        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 2210748ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // sub_00262D98 gets object+1112 then object+1380, in that order.
        sub_00262D98(ctx, ram);

        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // r5 becomes 4980736 - 24152 = 4956584 and is passed with -1 in r6 to sub_00262BE0 for
        // object+1112.
        ctx->SetS32(5, ctx->GetS32(5) - 24152);
        ctx->SetU64(31, 2210768ul);
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);

        ctx->SetU64(31, 2210776ul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // sub_00262BB0 on object+1380 returns the count that bounds the first loop. It is read
        // once, so a count of zero or less skips the loop.
        sub_00262BB0(ctx, ram);

        // Replace every '/' with '\\' in the first string.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool firstEmpty = ctx->GetS64(16) <= 0L;
        // r30 = sp+32 is used after both loops, to address sp+36 while building the end iterator.
        ctx->SetS32(30, ctx->GetS32(29) + 32);
        if (!firstEmpty)
        {
            ctx->SetS32(18, 47);
            ctx->SetS32(17, 92);
            do
            {
                ctx->SetU64(31, 2210808ul);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                // The base address is fetched again from sub_00262CE0 for every byte, and again
                // before the write, instead of being kept across calls.
                sub_00262CE0(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                // 47 and 92 are the ASCII codes of '/' and '\\'. Both branches advance the index
                // by one, so for a count of 3 over "a/b" only index 1 is rewritten, and the loop
                // stops when r21 reaches 3.
                if (ctx->GetU64(3) != ctx->GetU64(18))
                {
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                }
                else
                {
                    ctx->SetU64(31, 2210832ul);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_00262CE0(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(17));
                    ctx->SetS32(21, ctx->GetS32(21) + 1);
                }
                ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(16) ? 1ul : 0ul);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }

        // Same replacement in the second string.
        ctx->SetS32(17, ctx->GetS32(23) + 1112);
        // r16 becomes the index for the second loop, and r21 is reused to hold object+84, the
        // table base for the walk below.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2210876ul);
        ctx->SetS32(21, ctx->GetS32(23) + 84);
        sub_00262BB0(ctx, ram);
        // The count for object+1112 is read once and bounds the second loop the same way.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool secondEmpty = ctx->GetS64(18) <= 0L;
        ctx->SetS32(20, 47);
        if (!secondEmpty)
        {
            ctx->SetS32(19, 92);
            do
            {
                ctx->SetU64(31, 2210904ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00262CE0(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(3) != ctx->GetU64(20))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                else
                {
                    ctx->SetU64(31, 2210928ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00262CE0(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(19));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1ul : 0ul);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }

        ctx->SetU64(31, 2210960ul);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // sub_0021CD50 gets the object. sub_001BFF68 is then called with no argument registers set
        // here.
        sub_0021CD50(ctx, ram);
        ctx->SetU64(31, 2210968ul);
        sub_001BFF68(ctx, ram);

        // Find the first used slot of the table.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 84u));
        // Begin iterator at sp+16: base object+84 in word 16, index 0 in word 20, entry 0 in word
        // 24. Slot 0 is already loaded in r2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        while (true)
        {
            // Each slot is the word at base + index*4, and the first nonzero slot becomes the
            // entry. The incremented index is stored before the bound check, so an all-empty table
            // leaves index 256 and entry 0.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetS32(3, ctx->GetS32(2) + 1);
            ctx->SetU64(2, ctx->GetS64(3) < 256L ? 1ul : 0ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }

        // The unaligned doubleword load/store pair copies base and index from sp+16 to sp+0, and
        // the next word copies the entry, giving the working iterator at sp+0..8.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        // r17 = 256 is the end index, and r16 = 1 is the "equal" result of the comparison below.
        ctx->SetS32(17, 256);
        ctx->SetS32(16, 1);

        // Walk the entries until the iterator reaches the end position.
        while (true)
        {
            // End iterator at sp+32 holds base object+84, index 256 (written through r30+4 =
            // sp+36) and entry 0. It is then copied to sp+16, overwriting the begin copy.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 4u, ctx->GetU32(17));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            // r4 ends as 1 only when index, entry and base all match the end iterator, compared in
            // that order. Otherwise it stays 0.
            bool indexDiffers = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!indexDiffers)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                bool entryDiffers = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
                if (!entryDiffers)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
                    if (ctx->GetU64(3) != 0ul)
                    {
                        ctx->SetU64(4, ctx->GetU64(0));
                    }
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) ^ 1ul);
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            // r2 gets 4784128 here because the loop only exits through this break. The list code
            // after the loop reads its head from that value plus 9384.
            ctx->SetS32(2, 4784128);
            if (!more) break;

            ctx->SetU64(31, 2211080ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // sub_001D9E90 gets the current entry, and its r2 result goes with the object to
            // sub_0021D548.
            sub_001D9E90(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2211092ul);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            sub_0021D548(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!noEntry)
            {
                // The entry's word at offset 212 links to the next entry in the same slot. When
                // that word is zero the index is bumped first, so an entry in slot 5 with no link
                // moves the scan to slot 6.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212u));
                bool hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                if (!hasNext)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            }
            // This runs when the chain has ended, and scans from the stored index (through r4 =
            // sp) for the next nonzero slot. If none remains, the index ends at 256 and the entry
            // stays 0, which equals the end iterator and ends the walk.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Advance to the next used slot.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                while (true)
                {
                    ctx->SetU64(2, ctx->GetS64(3) < 256L ? 1ul : 0ul);
                    bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    if (pastEnd) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetS32(3, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
                }
            }
        }

        // Invoke every registered handler in the list.
        ctx->SetS32(3, 1);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9384u));
        bool listEmpty = ctx->GetU64(7) == ctx->GetU64(0);
        // Object offset 76 is set to 1 whether or not the list is empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 76u, ctx->GetU32(3));
        if (!listEmpty)
        {
            // Each node's word 12 points at a record. The record's signed halfword at +16 is added
            // to the node address to form r4, and its word at +20 is the call target; r5 = 137 and
            // r6 = 0 go with it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
            while (true)
            {
                ctx->SetS32(5, 137);
                // The node's first word, the next node, is saved in r16 before the call, so the
                // walk continues from that saved value. A zero next node ends the loop.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 2211348ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                if (ctx->GetU64(7) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
            }
        }

        // Epilogue: restore saved registers and return.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // r29 gets back its entry value before OnReturn receives the restored r31.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
