/*
 * Initializes a structure whose address arrives in register 4, working on the emulated CPU
 * registers in ctx and the guest memory in ram. It clears most of the structure's words and fills
 * five 16-byte records at offsets 40–119 from a staging area on the stack. It then stores pointers
 * from nine global slots based at 4784128 into offsets 4–36, creating any slot that still reads
 * zero through sub_003C03B0 followed by a slot-specific routine. Last, it sets the word at offset
 * 0 to 1 and calls sub_0027B380 up to five times on the record block at offset 40, going on only
 * while that word stays nonzero. Registers 16–18 and 31 are saved in a 112-byte frame and restored
 * before returning the structure's address in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Follows the MIPS register convention: arguments arrive in registers 4–6, results come back
    /// in register 2, register 29 is the stack pointer and register 31 holds the return address.
    /// </summary>
    public static unsafe void sub_00277F28(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method returns before it touches the
        // stack pointer or any register, so none of the work below happens.
        if (RuntimeDispatcher.CheckEntry(2588456u, ctx, ram)) return;
        // Makes a 112-byte frame. Offsets 48–111 hold the saved registers, 0–15 hold the staging
        // record, and 16 and 32 hold 8-byte source copies. The +112 at the end undoes this.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 4980736);
        // Registers 16, 17 and 18 are saved as full 128-bit values and register 31 as 64 bits,
        // because they are reused below as the structure pointer, a base address and the
        // per-record constant.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 0 always reads zero, so adding it is a plain move. Register 16 now holds the
        // incoming structure address that every later store writes into.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(4, 4980736);
        // Offset 132 is written twice, first with 4980736 - 2192 = 4978544 and then below with
        // 4980736 + 21360 = 5002096. The second value is the one that remains.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + 21360);
        ctx->SetS32(2, 2621440);
        // Register 17 points at stack offset 16, the 8-byte source handed to sub_00463750 in most
        // record blocks.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        // The constant for word 3 of the first staging record is 2621440 - 2016 = 2619424. Each
        // later record's constant is 120 higher (offsets -1896, -1776, -1656, -1536).
        ctx->SetS32(18, ctx->GetS32(2) + -2016);
        ctx->SetS32(7, ctx->GetS32(4) + 2312);
        // Each Left/Right load pair, and each store pair, moves one 8-byte value at any alignment,
        // with the left half addressed at +7 as in MIPS LDL/LDR and SDL/SDR. Here the 8 bytes at
        // 4980736 + 2312 = 4983048 go to stack offset 16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        // Clears the words at 0–24, the first and third word of each 16-byte record at 40–119, and
        // the words at 120 and 128. Offsets 28, 32, 36 and 124 are not cleared here; they get
        // their values further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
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
        // The zero test on register 16 comes before the store to stack offset 8, so word 2 of the
        // staging record holds the structure address on both paths.
        bool bc0_117 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!bc0_117)
        {
            // Non-null path: register 4 is stack offset 0, register 5 is the 8-byte source at
            // stack 16, and register 6 is 8. After the call, stack 0–7 become the record's first
            // half.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 31 gets the guest address execution continues at after the call; each call
            // site sets its own.
            ctx->SetU64(31, 2588640ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            // Word 3 of the staging record is the current register 18 constant, written after the
            // call returns.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // Null path: only the word at stack 0 is set to zero. Bytes 4–7 keep whatever they
            // held before, and words 2 and 3 are still filled.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Register 18 is loaded with the next constant (2621440 - 1896 = 2619544) before the
        // finished record is copied. The copy still carries the previous constant, because it
        // reads stack offset 12, not register 18.
        ctx->SetS32(2, 2621440);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + -1896);
        // Copies staging record 1 (stack 0–15) into the structure at 40–55. Each later block
        // copies its predecessor the same way, to 56, 72 and 88, and the last one goes to 104.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48u);
        // This record's 8 bytes come from 4980736 + 232 = 4980968 and are staged at stack 32.
        // Register 5 keeps pointing there because this non-null path does not reset it to register
        // 17.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 232);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        bool bc0_172 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!bc0_172)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2588744ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Builds record 3 after record 2 is copied to 56–71. Its constant is 2621440 - 1776 =
        // 2619664 and its 8 bytes come from 4980736 - 80 = 4980656, staged back at stack 16.
        ctx->SetS32(2, 2621440);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + -1776);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64u);
        ctx->SetS32(2, ctx->GetS32(3) + -80);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        bool bc0_227 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!bc0_227)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2588848ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 2621440);
        ctx->SetS32(3, 4980736);
        // Builds record 4 after record 3 goes to 72–87. Its constant is 2621440 - 1656 = 2619784
        // and its source is 4980736 - 72 = 4980664.
        ctx->SetS32(18, ctx->GetS32(2) + -1656);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80u);
        ctx->SetS32(5, ctx->GetS32(3) + -72);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        bool bc0_282 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!bc0_282)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2588952ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Builds record 5 after record 4 goes to 88–103. Its constant (2621440 - 1536 = 2619904)
        // is set further down, and its source is 4980736 - 64 = 4980672.
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 2621440);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 96u);
        ctx->SetS32(18, ctx->GetS32(2) + -1536);
        ctx->SetS32(8, ctx->GetS32(3) + -64);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        bool bc0_332 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!bc0_332)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2589056ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Record 5 goes to 104–119, and offset 124 receives 4980736 + 2320 = 4983056. Register 17
        // stops pointing at the stack and becomes 4784128, the base for the slots read below.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 2320);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // The slot at 4784128 + 10544 = 4794672 is used as is when nonzero. When it is zero,
        // sub_003C03B0 is called with register 4 = 16, its result is passed as register 4 to
        // sub_0027B220, and that result is stored in the slot, so a nonzero result is reused on
        // later runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // Register 17 is set back to 4784128 on both paths, so the next slot read uses that
            // base whatever the two calls leave in it.
            ctx->SetS32(17, 4784128);
        }
        else
        {
            ctx->SetU64(31, 2589140ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589148ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            // The slot is read again after the store, so register 3 holds its current value on
            // both paths.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
            ctx->SetS32(17, 4784128);
        }
        // Each step overlaps two slots: read the next slot, store the previous slot's pointer into
        // the structure, then create the next slot if it was zero. The order is 10544→4, 10548→8,
        // 10552→12, 12096→16, 10560→20, 12100→24, 10520→28, 10524→32 and 10540→36.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        bool bc1_415 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        if (!bc1_415)
        {
            ctx->SetU64(31, 2589180ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589188ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        // The same re-read as above keeps register 3 current whether or not the slot was just
        // created.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        bool bc1_431 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!bc1_431)
        {
            ctx->SetU64(31, 2589220ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589228ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        bool bc1_447 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!bc1_447)
        {
            ctx->SetU64(31, 2589260ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589268ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        bool bc1_463 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!bc1_463)
        {
            ctx->SetU64(31, 2589300ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589308ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        bool bc1_479 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!bc1_479)
        {
            ctx->SetU64(31, 2589340ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589348ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        bool bc1_495 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if (!bc1_495)
        {
            ctx->SetU64(31, 2589380ul);
            // The count passed in register 4 is 16 for the first six slots, 20 for slot 10520, 32
            // for slot 10524 and 140 for slot 10540.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589388ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        bool bc1_511 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!bc1_511)
        {
            ctx->SetU64(31, 2589420ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589428ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        bool bc1_527 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!bc1_527)
        {
            ctx->SetU64(31, 2589460ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2589468ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        // The last slot's pointer lands at offset 36. The word at offset 0 is set to 1 and serves
        // as the continue flag for the calls below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        ctx->SetS32(3, 1);
        ctx->SetS32(18, ctx->GetS32(16) + 40);
        ctx->SetS32(5, 4980736);
        // The first sub_0027B380 call always runs, with register 4 = the pointer at offset 4,
        // register 5 = 4980736 + 2336 = 4983072 and register 6 = the record block at offset 40.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, ctx->GetS32(5) + 2336);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2));
        ctx->SetU64(31, 2589516ul);
        // Registers 17 and 18 both hold the block address (structure + 40) for the later calls.
        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, 4980736);
        // Each later call runs only while offset 0 reads nonzero. Once it reads zero, every
        // remaining call is skipped, though register 5 is still set. The later calls pass 4983088,
        // 4983104, 4983120 and 4983136, rising by 16 each time.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bc2_561 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 2352);
        if (!bc2_561)
        {
            // Register 4 is read from offset 4 again before each call rather than kept in a
            // register.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2589544ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bc2_573 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2368);
        if (!bc2_573)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2589572ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bc2_585 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2384);
        if (!bc2_585)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2589600ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bc2_597 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2400);
        if (!bc2_597)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2589628ul);
            // This call takes the block address from register 18 instead of register 17; both were
            // set to structure + 40 before the first call.
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        // Register 2 returns the structure's address to the caller.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores the saved registers from the frame before releasing its 112 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Hands control to the return address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
