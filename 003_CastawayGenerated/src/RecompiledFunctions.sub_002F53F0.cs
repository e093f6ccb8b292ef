/*
 * Initializes the object whose address arrives in r4 and returns that same address in r2, using
 * the MIPS register convention on the emulated CPU context. It first sets fixed header words and
 * clears most fields. It then builds five 16-byte records at offsets 40, 56, 72, 88 and 104 from a
 * scratch area on the stack. Next it fills nine global pointer slots on first use and copies them
 * into offsets 4 through 36. It then runs a series of calls that use those pointers, and may
 * attach a new 16-byte block at offset 120. It ends with a call to sub_00277070 and restores the
 * saved registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated recompiled PS2 functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // Auto-generated from MIPS at 0x002F53F0
        public static unsafe void sub_002F53F0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, including the stack frame
            // setup and the final OnReturn, so the dispatcher is left to handle this entry.
            if (RuntimeDispatcher.CheckEntry(0x002F53F0, ctx, ram)) return;
            // Opens a 128-byte frame. Offsets 48..127 hold the saved return address and r16–r19,
            // and offsets 0..47 are scratch space for the records built below. Example: with r29 =
            // 0x01000000 the frame spans 0x00FFFF80..0x00FFFFFF.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            ctx->SetS32(2, 4980736);
            // r16–r19 are saved as full 128-bit values so the epilogue can put back every lane
            // before the caller sees them again.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            // r2 becomes 4980736 - 2192 = 4978544. It is written to r16+132 and then replaced by a
            // later store to the same field.
            ctx->SetS32(2, ctx->GetS32(2) + -2192);
            // r0 always reads as zero, so adding it is a plain move. r16 keeps the object address
            // for the whole function and is returned in r2 at the end.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            ctx->SetS32(3, 5046272);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            ctx->SetS32(5, 5046272);
            // Only the low 64 bits of r31 are saved, and the epilogue reads the same 8 bytes back
            // before OnReturn uses them.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetS32(7, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
            // r3 = 5046272 + 25080 = 5071352. This is the value that finally stays in the word at
            // r16+132.
            ctx->SetS32(3, ctx->GetS32(3) + 25080);
            ctx->SetS32(11, ctx->GetS32(5) + 22824);
            // The LoadDoubleLeft/Right pair reads 8 bytes at r11 = 5046272 + 22824 even when the
            // address is not 8-aligned, and the matching store pair writes them to r29+16..23.
            // That stack copy is what r19 points at in the first record call.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
            // Setting r4 to 1 only feeds the store to r16+160, because r4 is replaced by r29
            // before any call. r6 = 8 stays in place as the length argument for the first
            // sub_00463750 call.
            ctx->SetS32(4, 1);
            ctx->SetS32(6, 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(4));
            ctx->SetS32(2, 3145728);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(6));
            ctx->SetS32(17, ctx->GetS32(2) + -20640);
            // r7 is -1 from earlier, so r16+176 and later r16+172 both end up holding 0xFFFFFFFF.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetU32(7));
            // r19 = r29 + 16 lives in a callee-saved register. It stays valid across every call
            // below and is reused as the r5 argument each time the 8-byte stack copy is passed.
            ctx->SetS32(19, ctx->GetS32(29) + 16);
            // These stores clear the header words, the nine pointer slots at 4..36, and the word
            // ranges the five records will overwrite. They also clear r16+120 and several later
            // fields, so any field that no step below sets reads as zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(7));
            // The test is only whether r16 is zero. The store to r29+8 follows it, so each
            // record's third word holds the object address in either case.
            bool bne399 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            // With a non-zero object, sub_00463750 gets r4 = r29, r5 = r29+16 and r6 = 8. With a
            // zero object, only the word at r29+0 is cleared and the call is skipped. Either way
            // the fourth word at r29+12 receives r17.
            if (!bne399)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // r31 is loaded with an address inside this routine before each call, in the way a
                // MIPS jump-and-link sets the return address.
                ctx->SetU64(31, 3101908UL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                // r17 here is 3145728 - 20640 = 3125088. Each of the five records gets its own
                // r17, with the values 120 apart: 3125088, 3125208, 3125328, 3125448 and 3125568.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            // r17 is loaded again because the called routine may have changed the caller-visible
            // registers, and the next record needs 3145728 - 20520 = 3125208.
            ctx->SetS32(2, 3145728);
            ctx->SetS32(3, 5046272);
            ctx->SetS32(17, ctx->GetS32(2) + -20520);
            // Copies the 16-byte scratch record at r29+0..15 into the object at r16+40..55, using
            // two unaligned 8-byte load/store pairs through r4 and r6.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48u);
            // The second record passes its own 8-byte copy at r29+32, taken from 5046272 + 22832,
            // instead of the buffer that r19 points at.
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(2, ctx->GetS32(3) + 22832);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
            bool bne401 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (!bne401)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 3102012UL);
                // r6 has to be set to 8 again here because it was used as a temporary for the
                // 16-byte copy into r16+40 just above.
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 3145728);
            // Copies the second record into r16+56..71, using r4 and r5 as temporaries. That is
            // why later record calls set r5 from r19 again.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 63u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 64u);
            ctx->SetS32(17, ctx->GetS32(2) + -20400);
            // The third, fourth and fifth records reload r29+16 from 5046272 + 22840, + 22848 and
            // + 18344 in turn. The r19 buffer therefore holds different bytes for each call even
            // though its address stays the same.
            ctx->SetS32(11, ctx->GetS32(3) + 22840);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
            bool bne403 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (!bne403)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // r5 has to be restored from r19 because the previous record copy overwrote it.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 3102116UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 3145728);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
            // The third record goes to r16+72..87, the fourth to r16+88..103 and the fifth to
            // r16+104..119. Each is 16 bytes laid out like the one at r29.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80u);
            ctx->SetS32(17, ctx->GetS32(2) + -20280);
            ctx->SetS32(11, ctx->GetS32(3) + 22848);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
            bool bne405 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (!bne405)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 3102220UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, 3145728);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 95u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 88u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 103u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 96u);
            ctx->SetS32(17, ctx->GetS32(2) + -20160);
            ctx->SetS32(11, ctx->GetS32(3) + 18344);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
            bool bne407 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (!bne407)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 3102324UL);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            // r17 now holds the base 4784128 of the table of cached pointer slots read below. Slot
            // offsets like 10544 and 12096 are added to it.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, ctx->GetS32(2) + 22856);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
            // r16+124 gets 5046272 + 22856 = 5069128. This word is later passed as r7 to
            // sub_002806D8, sub_0027A1D0 and sub_00280AA8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
            // Each slot follows the same rule. If the word in the slot is non-zero it is used as
            // is. If it is zero, sub_003C03B0 is called with a size in r4, its r2 result goes to a
            // second routine, and that routine's r2 is written back to the slot. This only runs
            // again while the slot stays zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 3102408UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102416UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B220(ctx, ram);
                // The slot is read back after the store rather than taken from r2, so r3 always
                // matches what is in memory.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
                // r17 is set to 4784128 again after the calls, because the following slots are
                // addressed from it.
                ctx->SetS32(17, 4784128);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
            bool bne409 = ctx->GetU64(2) != ctx->GetU64(0);
            // The first cached value is copied to r16+4. This store runs whether or not the slot
            // had to be filled, so r16+4 holds the old value when the slot was already set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
            if (!bne409)
            {
                ctx->SetU64(31, 3102448UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102456UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
            bool bne410 = ctx->GetU64(2) != ctx->GetU64(0);
            // Each store to the object uses the value read back from the slot handled just before.
            // Slots 10548, 10552, 12096, 10560 and 12100 go to offsets 8, 12, 16, 20 and 24.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            if (!bne410)
            {
                ctx->SetU64(31, 3102488UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102496UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
            bool bne411 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
            if (!bne411)
            {
                ctx->SetU64(31, 3102528UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102536UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
            bool bne412 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
            if (!bne412)
            {
                ctx->SetU64(31, 3102568UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102576UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
            bool bne413 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
            if (!bne413)
            {
                ctx->SetU64(31, 3102608UL);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102616UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
            bool bne414 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
            if (!bne414)
            {
                ctx->SetU64(31, 3102648UL);
                // This slot at 10520 uses 20 as the r4 size for sub_003C03B0 instead of 16. The
                // next two use 32 and 140. The results land at r16+28, r16+32 and r16+36.
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102656UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
            bool bne415 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
            if (!bne415)
            {
                ctx->SetU64(31, 3102688UL);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102696UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
            ctx->SetS32(17, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
            bool bne416 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
            if (!bne416)
            {
                ctx->SetU64(31, 3102728UL);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3102736UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
            }
            // The last slot, at 10540, is read into r4 and written to r16+36 two lines later.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
            ctx->SetS32(2, 1);
            // r16+0 is set to 1. The calls below are guarded by re-reading this word each time, so
            // a callee that clears it stops the remaining guarded calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(4));
            // r6 = r16 + 88, the address of the fourth record. It becomes the third argument if
            // sub_002806D8 is called.
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
            // r4 ends up as 1 when the word at r16+96 is non-zero, or, if that word is zero, when
            // the word at r16+88 is non-zero. Otherwise r4 stays 0. The word at r16+96 is the copy
            // of r16 placed there by the fourth record.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool bne417 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bne417)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0)) ctx->SetS32(4, 1);
            bool beq418 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            // sub_002806D8 gets r4 = the pointer at r16+16, r5 = 75, r6 = r16+88 and r7 = the word
            // at r16+124.
            if (!beq418)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(5, 75);
                ctx->SetU64(31, 3102820UL);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                sub_002806D8(ctx, ram);
                // r2 is reloaded because the call may have changed it, and the next step derives
                // r5 from it.
                ctx->SetS32(2, 5046272);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool beq419 = ctx->GetU64(3) == ctx->GetU64(0);
            // Five calls to sub_0027B380 follow. Each passes r4 = the pointer at r16+4, r6 =
            // r16+40 (the first record), and r5 = 5046272 plus 22872, 22888, 22904, 22912 or 22928
            // in turn. Each one is skipped if r16+0 is zero at that moment.
            ctx->SetS32(5, ctx->GetS32(2) + 22872);
            if (!beq419)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 3102848UL);
                ctx->SetS32(6, ctx->GetS32(16) + 40);
                sub_0027B380(ctx, ram);
            }
            // r2 is set again before each guarded call because sub_0027B380 may have changed it.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool beq420 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 22888);
            if (!beq420)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 3102876UL);
                ctx->SetS32(6, ctx->GetS32(16) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool beq421 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 22904);
            if (!beq421)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 3102904UL);
                ctx->SetS32(6, ctx->GetS32(16) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool beq422 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 22912);
            if (!beq422)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 3102932UL);
                ctx->SetS32(6, ctx->GetS32(16) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool beq423 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 22928);
            if (!beq423)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(31, 3102960UL);
                ctx->SetS32(6, ctx->GetS32(16) + 40);
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            bool beq424 = ctx->GetU64(3) == ctx->GetU64(0);
            // This last guarded call differs from the five before it. It passes the pointer at
            // r16+12 and the third record at r16+72 to sub_0027BA38, with r5 = 5046272 + 22944.
            ctx->SetS32(5, ctx->GetS32(2) + 22944);
            if (!beq424)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetU64(31, 3102988UL);
                ctx->SetS32(6, ctx->GetS32(16) + 72);
                sub_0027BA38(ctx, ram);
            }
            ctx->SetU64(31, 3102996UL);
            // sub_00279D80 is called with no arguments set here, and its r2 result is kept in r6
            // for the optional sub_0027A1D0 call below.
            sub_00279D80(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(2, 5046272);
            bool beq425 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 22968);
            // This whole branch is skipped when r16+0 is zero. Otherwise r5 = 5046272 + 22968 is
            // prepared for sub_0027A1D0.
            if (!beq425)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                // When the pointer at r16+28 is zero, sub_0027A1D0 is skipped and r2 takes the
                // current r16+0 straight away. Either path leaves r2 holding r16+0 for the next
                // test.
                if (ctx->GetU64(4) == ctx->GetU64(0)) ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)); else
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    ctx->SetU64(31, 3103040UL);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // Arguments are r4 = the pointer at r16+28, r5 and r6 as prepared above, r7 =
                    // the word at r16+124, and r8 = 0.
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                bool beq426 = ctx->GetU64(2) == ctx->GetU64(0);
                // r2 = 5308416 only lasts past this point when the inner branch is skipped. Inside
                // the branch it is replaced by sub_003C03B0's result.
                ctx->SetS32(2, 5308416);
                if (!beq426)
                {
                    ctx->SetU64(31, 3103060UL);
                    ctx->SetS32(4, 16);
                    // Asks sub_003C03B0 for 16 bytes. The returned address in r2 is kept in the
                    // callee-saved r17 so it survives the calls that follow.
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(4, 5046272);
                    ctx->SetS32(3, 3145728);
                    // Loads the 8 bytes at 5046272 + 22992 into the r19 buffer at r29+16 for the
                    // record call below.
                    ctx->SetS32(10, ctx->GetS32(4) + 22992);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(10) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(10));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    // Only the words at +0 and +8 of the new block are cleared here. All 16 bytes
                    // are overwritten from the stack record before sub_00280AA8 runs.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                    // r18 = 3145728 - 20040 = 3125688 becomes this record's fourth word, following
                    // the 120-apart series used by the earlier records.
                    ctx->SetS32(18, ctx->GetS32(3) + -20040);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(0));
                    // The new block's address is stored at r16+120 and then passed as r6 to
                    // sub_00280AA8.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(2));
                    bool bne427 = ctx->GetU64(16) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
                    // This builds the same kind of 16-byte record as before, with the zero-object
                    // case handled the same way. r5 and r4 are set in the opposite order, which
                    // has no effect because nothing in between reads them.
                    if (!bne427)
                    {
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 3103132UL);
                        ctx->SetS32(6, 8);
                        sub_00463750(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
                    }
                    ctx->SetS32(5, 5046272);
                    // Arguments for sub_00280AA8 are r4 = the pointer at r16+24, r5 = 5046272 +
                    // 23000, r6 = the new block and r7 = the word at r16+124.
                    ctx->SetS32(5, ctx->GetS32(5) + 23000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    // Copies the stack record into the new block at r17+0..15. r2 is used as a
                    // temporary here, which is safe because r2 is loaded again before its next
                    // use.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(17) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(17) + 0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 15u);
                    ctx->SetU64(31, 3103204UL);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 8u);
                    sub_00280AA8(ctx, ram);
                }
            }
            // Runs on every path. r4 is the word at 5308416 + 20256 = 5328672, and r5 = 58, for
            // sub_00277070.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 58);
            ctx->SetU64(31, 3103220UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
            sub_00277070(ctx, ram);
            // r2 is set to the object address last, so the function returns it no matter what
            // sub_00277070 left in r2.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Restores r16–r19 from the same frame offsets they were saved to, and r31 from
            // r29+48. The frame has to be popped after these reads, because they address memory
            // through r29.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            // Control leaves through the dispatcher with the restored return address, not through
            // a C# return value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
