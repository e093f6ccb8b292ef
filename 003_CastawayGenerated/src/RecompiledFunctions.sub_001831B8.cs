/*
 * Fills the region starting at r4+80 of the structure whose address arrives in register 4, working
 * through the guest register file and RAM. When the pointer at r4+64 is non-null and bit 512 of
 * the word at its offset 8 is set, 248 bytes are copied into that region from a fixed offset in
 * the area whose base is stored at r4+928. A second copy follows when bit 32 is also set.
 * Otherwise the record is rebuilt: a 12-byte header and a list of 24-byte entries are copied from
 * a table in that area, sub_0018BB20 is called, and further entries are derived from item records
 * at r16+112. Scratch vectors, the saved r16 and the saved r31 live in an 80-byte frame below
 * register 29, which is restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 carries the structure address, and r4+928 holds a base address into a second
    /// area. r16 is set to r4+80, the record this method fills. Register 0 reads as zero, so
    /// comparisons against it are tests for zero.
    /// </summary>
    public static unsafe void sub_001831B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method exits at once, before any
        // frame is set up, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x001831B8, ctx, ram)) return;
        // Reserves an 80-byte frame. Offsets 0..43 hold float vectors used as scratch, 48 holds
        // the saved r31 and 64 holds the saved 128-bit r16. The epilogue releases the frame by
        // adding the same 80.
        ctx->SetS32(29, (int)(ctx->GetS32(29) - 80));
        // r16 is saved as a full 128-bit value because it is reused below as the record pointer
        // and must go back to the caller unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u)));
        // A null pointer at r4+64 sends control straight to the rebuild path, because copiedState
        // then stays 0.
        var cond = ctx->GetU64(6) == ctx->GetU64(0) ? 1 : 0;
        ctx->SetS32(16, (int)(ctx->GetS32(4) + 80));
        var copiedState = 0;
        if (cond == 0)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 512u));
            // Bit 512 of the word at offset 8 of that object chooses between copying and
            // rebuilding. If the bit is clear, copiedState stays 0 and the rebuild runs.
            var flagClear = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            // 131072 | 32768 gives 163840. The base plus 163840 plus 11288 is the copy source, and
            // the base plus 163840 plus 11512 is the loop end. The loop therefore moves 224 bytes,
            // seven 32-byte blocks, from base+175128 up to base+175352.
            ctx->SetS32(2, (int)(131072));
            if (flagClear == 0)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 928u)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 32768u));
                ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(5, (int)(ctx->GetS32(3) + 11288));
                // OR-ing source and destination and masking with 7 gives zero only when both are
                // 8-byte aligned. That case uses plain 64-bit moves; otherwise the left/right
                // pairs, which accept any alignment, are used. Both loops copy the same bytes.
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) | ctx->GetU64(7)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 7u));
                var aligned = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 11512));
                if (aligned == 0)
                {
                    int atEnd;
                    // The do-while runs at least once and stops only on exact equality with r3, so
                    // it relies on the 224-byte span being a multiple of 32.
                    do
                    {
                        // Each LoadDoubleLeft/LoadDoubleRight pair, addressed at the last and
                        // first byte of an 8-byte span, assembles one unaligned doubleword in a
                        // register. The store pairs write it back the same way.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 15u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 8u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 16u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + 31u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(5) + 24u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(7) + 15u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(7) + 8u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(7) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(7) + 16u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(7) + 31u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(7) + 24u);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                        // The end test uses the source pointer after its advance, and the
                        // destination advance follows. Both pointers move 32 bytes per pass.
                        atEnd = ctx->GetU64(5) == ctx->GetU64(3) ? 1 : 0;
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 32));
                    } while (atEnd == 0);
                }
                else
                {
                    int atEnd;
                    do
                    {
                        ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5))));
                        ctx->SetU64(8, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 8u)));
                        ctx->SetU64(9, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 16u)));
                        ctx->SetU64(10, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 24u)));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7), ctx->GetU64(2));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU64(8));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetU64(9));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU64(10));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                        atEnd = ctx->GetU64(5) == ctx->GetU64(3) ? 1 : 0;
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 32));
                    } while (atEnd == 0);
                }
                // After the seven blocks, three more doublewords (24 bytes) finish the copy, so
                // 248 bytes land at r4+80 through r4+327. This tail uses the alignment-tolerant
                // form whichever loop ran.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(7) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(7) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(7) + 16u);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 32u));
                // Bit 32 of the same flag word asks for a second copy. When it is clear, only the
                // first copy is made before the epilogue.
                var secondFlagClear = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(2, (int)(131072));
                if (secondFlagClear == 0)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 928u)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 32768u));
                    // The destination is r4+328, directly after the first copy, and the source
                    // span is recomputed the same way, so the same 248 bytes are written twice in
                    // a row. Register 4 is advanced in place here, and nothing after this branch
                    // reads it as the structure pointer.
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 328));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(5, (int)(ctx->GetS32(3) + 11288));
                    // The alignment test now combines the source with the advanced r4, the
                    // destination of this second copy.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) | ctx->GetU64(4)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 7u));
                    var secondAligned = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 11512));
                    if (secondAligned == 0)
                    {
                        int atEnd;
                        do
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(5) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(5));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 15u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 8u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 23u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 16u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 31u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 24u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 23u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 16u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 31u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 24u);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                            // Same exact-equality end test as the first copy: seven passes of 32
                            // bytes each.
                            atEnd = ctx->GetU64(5) == ctx->GetU64(3) ? 1 : 0;
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (atEnd == 0);
                    }
                    else
                    {
                        int atEnd;
                        do
                        {
                            ctx->SetU64(8, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5))));
                            ctx->SetU64(9, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 8u)));
                            ctx->SetU64(10, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 16u)));
                            ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + 24u)));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(8));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU64(9));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(10));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(2));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                            atEnd = ctx->GetU64(5) == ctx->GetU64(3) ? 1 : 0;
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 32));
                        } while (atEnd == 0);
                    }
                    // The 24-byte tail completes the second 248-byte copy, ending at r4+575.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 16u);
                }
                // This is set whether or not the second copy ran, so the rebuild below is skipped
                // whenever bit 512 was set.
                copiedState = 1;
            }
        }
        // Rebuild path, taken when the pointer at r4+64 is null or its bit 512 is clear.
        if (copiedState == 0)
        {
            // The floats at r4+28, r4+32 and r4+36 are copied to frame offsets 0, 4 and 8. This
            // frame vector is passed in r5 to sub_0018BB20, and the item loop measures distances
            // from it.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u));
            ctx->SetS32(2, (int)(ctx->GetS32(4) + 28));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 928u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            // r8 = base + 24628 addresses a table. Its word at 28 selects the header source, its
            // word at 160 is the entry count, and its 32-byte entries start at offset 32.
            ctx->SetS32(8, (int)(ctx->GetS32(3) + 24628));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 28u)));
            // When the word at r8+28 is zero, the 12-byte header at r16 is cleared by zeroing
            // frame 16..27 and copying it over. Otherwise the header is copied from the 12 bytes
            // at r8+16 (base+24644). On both paths the entry count at r16+240 starts at 0.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetU32(0));
            }
            else
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 24651u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 24644u);
                ctx->SetS32(10, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24652u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(10));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 160u)));
            // The table count is compared as a signed value, so zero or a negative count skips the
            // copy loop and leaves r16+240 at 0.
            var noEntries = ctx->GetS64(2) <= 0 ? 1 : 0;
            // r7 counts the entries copied and is compared each pass with a fresh read of r8+160.
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (noEntries == 0)
            {
                // Destination entries are 24 bytes long and start at r16+16. Source entries are 32
                // bytes long and start at r8+32.
                ctx->SetS32(6, (int)(ctx->GetS32(16) + 16));
                ctx->SetS32(5, (int)(ctx->GetS32(8) + 32));
                int lastEntry;
                do
                {
                    // Each entry's halves are swapped. The 12 bytes at source offset 16 become the
                    // first half of the destination entry, and the 12 bytes at source offset 0
                    // become the second half at +12.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 16u);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(3));
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 19u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 12u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(3));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 24));
                    // The count at r16+240 is incremented in memory on every pass, so after n
                    // passes it holds n. With a table count of 2, entries land at r16+16 and
                    // r16+40 and the count ends at 2.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240u)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 160u)));
                    ctx->SetU64(3, (ulong)(ctx->GetS64(7) < ctx->GetS64(3) ? 1 : 0));
                    lastEntry = ctx->GetU64(3) == ctx->GetU64(0) ? 1 : 0;
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 32));
                } while (lastEntry == 0);
            }
            // Arguments for sub_0018BB20: r4 is the base from r4+928, r5 the frame vector at
            // offset 0, r6 zero and r7 the record at r16. From here on r4 no longer holds the
            // structure pointer, so the record is reached only through r16.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 928u)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // r31 is overwritten with a link value for the call. The caller's value survives only
            // in the frame slot at 48, which the epilogue reloads.
            ctx->SetU64(31, (ulong)(1586320u));
            ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0018BB20(ctx, ram);
            // The word at r16+244 counts item records at r16+112, each 32 bytes: a position at
            // 0..11, a scalar at 12 and a vector at 16..27. r5 takes the entry count before the
            // test, so the final store to r16+240 writes it back unchanged when no items are
            // processed.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244u)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            var noItems = ctx->GetS64(2) <= 0 ? 1 : 0;
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240u)));
            if (noItems == 0)
            {
                // Entries are appended only while the count is below 4. Four 24-byte entries from
                // r16+16 end exactly at r16+112, where the item records begin, so this limit keeps
                // appended entries off the items.
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4 ? 1 : 0));
                var listFull = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                ctx->SetS32(2, (int)(24));
                if (listFull == 0)
                {
                    // F8 receives the bit pattern built from these two constants and acts as the
                    // minimum distance for normalising. F7 receives pattern 1065353216 and serves
                    // as both the dividend of the reciprocal and the cap on the scale.
                    ctx->SetS32(1, (int)(897974272));
                    ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 14269u));
                    ctx->SetFpuBits(8, ctx->GetU32(1));
                    // r3 = count * 24 through the multiply, which also sets LO and HI. r4 = r16 +
                    // count*24, so r4+16 is the next free entry. For a count of 2, r4 = r16+48 and
                    // the new entry starts at r16+64.
                    var product = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(2));
                    ctx->LO = (ulong)((int)(product));
                    ctx->HI = (ulong)((int)(product >> 32));
                    ctx->SetS32(3, (int)((product)));
                    ctx->SetS32(1, (int)(1065353216));
                    ctx->SetFpuBits(7, ctx->GetU32(1));
                    ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(16)));
                    // r3 points 16 bytes past the current item record. Offsets -16, -12 and -8
                    // read its position, -4 reads its scalar, and 0..8 read its vector; r3
                    // advances 32 bytes per item.
                    ctx->SetS32(3, (int)(ctx->GetS32(16) + 128));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280u));
                    while (true)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967284u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        // F6, F5 and F4 become the frame vector minus the item position and are
                        // stored at frame 16, 20 and 24. F0 ends as the square root of the sum of
                        // their squares, the distance between the two points.
                        ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967288u));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(6));
                        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        // F3 becomes F7 / distance only when F8 < distance. Otherwise F3 keeps the
                        // pattern loaded from the two constants just above, so a short or zero
                        // distance never reaches the division.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[8], ctx->F[0]);
                        ctx->SetS32(1, (int)(1232338944));
                        ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 9216u));
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        if (ctx->Cop1Condition)
                        {
                            ctx->F[3] = Ps2Float.Div(ctx->F[7], ctx->F[0]);
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                        // The difference vector is scaled by F3 and written back to frame 16..24.
                        // The item's scalar times F3 goes into F5.
                        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
                        ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
                        // If F7 < F5, F5 is reset to the same bit pattern as F7, which caps the
                        // scaled scalar at F7's value.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[5]);
                        var withinLimit = ctx->Cop1Condition ? 0 : 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(3));
                        if (withinLimit == 0)
                        {
                            ctx->SetS32(1, (int)(1065353216));
                            ctx->SetFpuBits(5, ctx->GetU32(1));
                        }
                        // The 12 bytes at frame 16..27 are written to r4+28..r4+39, the second
                        // half of the new entry.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 35u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 28u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(8));
                        // F5 is squared and multiplies the item's vector. The result goes through
                        // frame 32..43 into r4-8..r4+3 after r4 has advanced by 24, which is the
                        // first half of the same entry. With r4 = r16+48 before the advance, the
                        // halves land at r16+64 and r16+76.
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 24));
                        // r6 counts the items processed and r5 counts the entries; each is
                        // incremented once per pass.
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 4294967295u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 4294967288u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7));
                        // The item count is re-read from r16+244 on each pass. The loop stops when
                        // every item is processed or the entry count reaches 4, whichever comes
                        // first.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244u)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                        var allProcessed = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 32));
                        if (allProcessed != 0)
                        {
                            break;
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4 ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        // Loads the next item's first position component before looping again, as
                        // was done before the loop started.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280u));
                    }
                }
            }
            // r5 holds the final entry count and is stored to r16+240. r16+244 is cleared on every
            // path through the rebuild, even when no items were processed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 244u, ctx->GetU32(0));
        }
        // The epilogue runs on both the copy and rebuild paths: r16 and r31 come back from the
        // frame, the 80 bytes are released, and control returns through the restored r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    } // end of sub_001831B8
} // end of class RecompiledFunctions
