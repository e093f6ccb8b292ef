/*
 * Builds an object whose address arrives in register 4, working on an emulated register file (ctx)
 * and a memory image (ram) through the Ps2Memory helpers. It saves the registers it will use in a
 * 224-byte stack frame, fills a few fixed header fields and zeroes many others, then runs
 * sub_0027F270 over thirty 12-byte entries starting at offset 188. Five 16-byte records are then
 * assembled on the stack and copied to offsets 40 to 119. Nine pointers at offsets 4 to 36 are
 * taken from global slots that are created on first use. Finally it sets the word at offset 0 to
 * 1, returns the object address in register 2, restores the frame and hands control back through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
#pragma warning disable CS0649 // Field is never assigned to
#pragma warning disable CS8981 // The type name only contains lower-cased ascii characters

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// r16 holds the object for the whole routine. r17 to r20 and the base registers r21, r22,
        /// r23 and r30 are read again after calls, so they must come back unchanged. r4 to r6 are
        /// set again before each use.
        /// </summary>
        public static unsafe void sub_00278BF0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check for 2591728 returns true, the method ends here,
            // before the stack pointer or any register is touched.
            if (RuntimeDispatcher.CheckEntry(2591728u, ctx, ram)) return;
            // Opens a 224-byte frame. Offsets 208 down to 80 hold the nine saved 128-bit registers
            // and 64 holds r31. Offsets 0 to 39 are scratch space for the records, and 48 holds a
            // pointer to offset 32. The closing adjustment releases exactly 224, so both numbers
            // must change together.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            ctx->SetS32(2, 640);
            Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            ctx->SetS32(3, 4980736);
            // r16 = the object address from r4; every field write below is relative to it, and it
            // is also the value returned in r2.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            // r3 = 4980736 + 21272 = 5002008, which becomes the word at object offset 132.
            ctx->SetS32(3, ctx->GetS32(3) + 21272);
            Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            ctx->SetS32(4, 448);
            Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            // r17 walks the entry table: it starts at object+188 and grows by 12 after each pass.
            ctx->SetS32(17, ctx->GetS32(16) + 188);
            Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
            // r18 counts passes against r19 = -1. Because it is decremented before each test,
            // starting at 29 gives 30 passes (28 down to -1).
            ctx->SetS32(18, 29);
            Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
            // r20 = sp+16, the 8-byte staging buffer passed to sub_00463750 for the first, third,
            // fourth and fifth records.
            ctx->SetS32(20, ctx->GetS32(29) + 16);
            Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
            // r21, r22, r23 and r30 all get the global base 4784128, so the slots at base+10544,
            // +10548, +10552 and +12096 can still be addressed after the intervening calls.
            ctx->SetS32(21, 4784128);
            Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
            ctx->SetS32(22, 4784128);
            Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            ctx->SetS32(23, 4784128);
            // Fixed header values: offset 160 = 640, offset 132 = 5002008, offset 168 = 448.
            Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(2));
            ctx->SetS32(30, 4784128);
            Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
            // sp+48 is given the address sp+32; the second record reads it back as its source
            // pointer.
            ctx->SetS32(2, ctx->GetS32(29) + 32);
            Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(4));
            ctx->SetS32(19, -1);
            // The words at 0 to 24 and 40 to 112 zeroed here are all overwritten again before
            // return. Offsets 120, 128, 136 to 156, 164, 172, 180 and 184 keep the zero.
            Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 180u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
            bool again;
            do
            {
                // Each pass gives sub_0027F270 the current entry address in r4, with r31 set to
                // 2591972 before the call.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2591972ul);
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                sub_0027F270(ctx, ram);
                // The stop test reads r18 and r19 after the call, and r17 is advanced after it.
                // The last entry starts at 188 + 29*12 = 536, so the table ends at byte 548.
                again = !(ctx->GetU64(18) == ctx->GetU64(19));
                ctx->SetS32(17, ctx->GetS32(17) + 12);
            } while (again);
            // First record: eight bytes at 4980736 + 1960 = 4982696 are moved to sp+16 with a
            // left/right load and store pair, so neither address needs 8-byte alignment.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(6, ctx->GetS32(2) + 1960);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
            ctx->SetS32(3, 2621440);
            // sp+8 gets the object address. sp+12 gets r17 in both branches, here 2621440 - 408 =
            // 2621032, forming the second half of the record.
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            ctx->SetS32(17, ctx->GetS32(3) + -408);
            // With a non-zero object, sub_00463750 gets sp in r4, the staged bytes' address in r5
            // and 8 in r6. With a zero object the call is skipped and only sp+0 is zeroed, so sp+4
            // keeps whatever it held.
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 2592040ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            // r17 for the second record = 2621440 - 288 = 2621152. It is set before the copy so
            // the next branch stores it at sp+12.
            ctx->SetS32(2, 2621440);
            ctx->SetS32(17, ctx->GetS32(2) + -288);
            // Copies the 16-byte record at sp+0..15 to object offsets 40..55 as two 8-byte
            // left/right moves.
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 47u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 40u);
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 55u);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 48u);
            // Second record: eight bytes from 4980736 + 232 are staged at sp+32 instead of sp+16.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(5, ctx->GetS32(2) + 232);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5));
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // The source pointer for this call comes from the sp+48 slot (sp+32) rather than
                // from r20.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2592144ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            // Third record's r17 = 2621440 - 168 = 2621272; the second record lands at offsets
            // 56..71.
            ctx->SetS32(2, 2621440);
            ctx->SetS32(17, ctx->GetS32(2) + -168);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0u);
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8u);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 63u);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 56u);
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 71u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 64u);
            // Source 4980736 - 80 = 4980656, staged at sp+16 like the first record.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(4, ctx->GetS32(2) + -80);
            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7u);
            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4));
            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 2592248ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(2, 2621440);
            // Fourth record's r17 = 2621440 - 48 = 2621392; the third record lands at offsets
            // 72..87.
            ctx->SetS32(17, ctx->GetS32(2) + -48);
            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0u);
            LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
            LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 79u);
            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 72u);
            StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 87u);
            StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 80u);
            // Source 4980736 - 72 = 4980664, eight bytes after the previous source.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, ctx->GetS32(2) + -72);
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3));
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 2592352ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(2, 2621440);
            // Fifth record's r17 = 2621440 + 72 = 2621512; the fourth record lands at offsets
            // 88..103.
            ctx->SetS32(17, ctx->GetS32(2) + 72);
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0u);
            LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
            LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 95u);
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 88u);
            StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 103u);
            StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 96u);
            // Source 4980736 - 64 = 4980672, the next eight bytes again.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(6, ctx->GetS32(2) + -64);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // Same arguments as the other sp+16 records; only the order of setting r5 and r4
                // differs.
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2592456ul);
                ctx->SetS32(6, 8);
                sub_00463750(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            else
            {
                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
            }
            ctx->SetS32(2, 4980736);
            // After the fifth record is copied to 104..119, offset 124 gets 4980736 + 2424 =
            // 4983160.
            ctx->SetS32(2, ctx->GetS32(2) + 2424);
            LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0u);
            LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
            LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
            StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
            StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
            StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
            StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
            Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
            // Each of nine global slots follows one pattern. If the slot is zero, sub_003C03B0 is
            // called with a constant in r4 (16 for the first six, then 20, 32, 140). Its r2 result
            // goes to a slot-specific routine, whose own r2 result is stored in the slot. The slot
            // is then copied into the object. A non-zero slot is reused as is, so every object
            // built here gets the same nine pointers.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(21) + 10544u));
            // r2 is read up front for the case where the slot is already set; the creation branch
            // reads it again after storing.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 10544u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592536ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592544ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B220(ctx, ram);
                // The value kept is what sub_0027B220 returns in r2, not sub_003C03B0's result
                // directly.
                Write32(ctx, ram, ctx->GetU32(21) + 10544u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(21) + 10544u));
            }
            // Slot base+10548 feeds offset 8. The store of the previous slot to offset 4 sits
            // between this read and its test.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(22) + 10548u));
            Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592572ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592580ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B500(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(22) + 10548u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 10548u));
            // Slot base+10552 feeds offset 12.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(23) + 10552u));
            Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592608ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592616ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027B8D8(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(23) + 10552u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23) + 10552u));
            // Slot base+12096 feeds offset 16.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(30) + 12096u));
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592644ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592652ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280568(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(30) + 12096u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(30) + 12096u));
            // From here r4, r5 and r6 are loaded with the base each time instead of being kept,
            // since r4 also carries the constant to sub_003C03B0.
            ctx->SetS32(4, 4784128);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 10560u));
            Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592684ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592692ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027C2A8(ctx, ram);
                ctx->SetS32(5, 4784128);
                Write32(ctx, ram, ctx->GetU32(5) + 10560u, ctx->GetU32(2));
            }
            ctx->SetS32(6, 4784128);
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 10560u));
            // Slot base+12100 feeds offset 24, while the just-read base+10560 value goes to offset
            // 20.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 12100u));
            Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592732ul);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592740ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                ctx->SetS32(5, 4784128);
                Write32(ctx, ram, ctx->GetU32(5) + 12100u, ctx->GetU32(2));
            }
            ctx->SetS32(6, 4784128);
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 12100u));
            // Slot base+10520 is created with 20 in r4 and feeds offset 28.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 10520u));
            Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592780ul);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592788ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                ctx->SetS32(5, 4784128);
                Write32(ctx, ram, ctx->GetU32(5) + 10520u, ctx->GetU32(2));
            }
            ctx->SetS32(6, 4784128);
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 10520u));
            // Slot base+10524, created with 32, feeds offset 32.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 10524u));
            Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592828ul);
                ctx->SetS32(4, 32);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592836ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00272B68(ctx, ram);
                ctx->SetS32(5, 4784128);
                Write32(ctx, ram, ctx->GetU32(5) + 10524u, ctx->GetU32(2));
            }
            ctx->SetS32(6, 4784128);
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6) + 10524u));
            // Slot base+10540, created with 140, feeds offset 36.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 10540u));
            Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2592876ul);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2592884ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                ctx->SetS32(5, 4784128);
                Write32(ctx, ram, ctx->GetU32(5) + 10540u, ctx->GetU32(2));
            }
            ctx->SetS32(6, 4784128);
            // Offset 0 becomes 1 only after every other field is filled; it held zero during
            // construction.
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(6) + 10540u));
            Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            // The object address is returned in r2.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
            // Reloads the saved registers from the same frame offsets they were stored to, undoing
            // the use of r16 to r23 and r30 as working registers.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 64u));
            // Releases the 224-byte frame and continues at the caller's r31 through the
            // dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
