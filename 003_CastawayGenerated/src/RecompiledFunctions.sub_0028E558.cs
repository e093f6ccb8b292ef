/*
 * Initializes the object whose address arrives in $a0 and stays in $s0. It writes two pointer
 * constants and the caller's $a2 into the object, zeroes a run of fields, and builds five 16-byte
 * records at offsets 40 to 119. It then copies nine pointers from global slots near 0x00490000
 * into offsets 4 to 36, filling any slot still zero through a pair of calls and storing the result
 * back into that slot. Next it sets the word at offset 0 to 1 and makes a long series of calls
 * that pass those fields and constant addresses; each call is skipped once that word reads zero.
 * It ends with fixed calls on offsets 144 and 136, with a path chosen by the caller's $a2, and
 * returns the object address in $v0. All state moves through ctx registers and ram, and
 * callee-saved $s0–$s7, $fp and $ra are saved in a 224-byte frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

#pragma warning disable CS8600, CS8601, CS8602, CS8603, CS8604, CS8619
#pragma warning disable CS8625, CS8629, CS0219
#pragma warning disable DN0001, DN1001

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_0028E558</summary>
    /// <remarks>Entry: 0x0028E558</remarks>
    public static void sub_0028E558(CpuContext* ctx, byte* ram)
    {
        // The dispatcher sees this entry address first. When it returns true the body is skipped,
        // so no frame is pushed and nothing here has touched ctx or ram.
        if (RuntimeDispatcher.CheckEntry(0x0028E558u, ctx, ram))
        {
            return;
        }

        // Opens a 224-byte stack frame ($sp is register 29). The +224 just before OnReturn
        // releases it, and every sp-relative offset used below (0 to 223) lies inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Upper half of a two-step address: 0x004C0000 here, minus 2192 a few lines down, gives
        // 0x004BF770. Register saves are interleaved with these lui/addiu pairs, so a register's
        // final value often appears several lines after its first write.
        ctx->SetS32(2, 4980736);
        // Saves $s0–$s7 and $fp as full 128-bit values, because the EE's general registers are 128
        // bits wide, and saves $ra as 64 bits at sp+64. The epilogue reads back exactly these
        // offsets, so a change to one side must be matched on the other.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetS32(3, 4915200);
        // $s0 receives a copy of the incoming $a0 (adding $zero is a register move). Every object
        // field below is addressed from $s0, nothing else in the function assigns it, and the same
        // value is returned in $v0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        // 0x004B0000 minus 3272 gives 0x004AF338, the first value written to offset 140.
        ctx->SetS32(3, ctx->GetS32(3) + -3272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        // $t0 and $a3 also start at 0x004C0000. $t0 stays a base for the 0x004C6E58 source
        // address, while $a3 becomes 0x004C7E88 after its addiu.
        ctx->SetS32(8, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        ctx->SetS32(7, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        // 0x004C0000 + 32288 = 0x004C7E20, the final value of offset 140.
        ctx->SetS32(4, ctx->GetS32(4) + 32288);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
        // 0x004C0000 + 32392 = 0x004C7E88, the final value of offset 132.
        ctx->SetS32(7, ctx->GetS32(7) + 32392);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // $s1 = sp+16, an 8-byte scratch slot. It is passed as $a1 to sub_00463750 in the first,
        // third, fourth and fifth record setups; the second record uses sp+32 instead.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        // Offsets 132 and 140 first receive 0x004BF770 and 0x004AF338. A few lines later, with no
        // call in between, they are overwritten with 0x004C7E88 and 0x004C7E20, so only the later
        // pair remains once the function moves on.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(3));
        // $v0 = 0x00290000. Adding 19736 gives 0x00294D18 in $s2, the value that becomes bytes
        // 12–15 of the first record. The five records use 0x00294D18, 0x00294D90, 0x00294E08,
        // 0x00294E80 and 0x00294EF8, each 120 (0x78) apart.
        ctx->SetS32(2, 2686976);
        // $t3 = 0x004C0000 + 28248 = 0x004C6E58, the source of the eight bytes copied into sp+16.
        ctx->SetS32(11, ctx->GetS32(8) + 28248);
        // The ldl/ldr pair (left at +7, right at +0) reads a whole doubleword without needing
        // 8-byte alignment, and sdl/sdr writes it the same way. Together they copy eight bytes
        // from 0x004C6E58 into sp+16..23.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(11) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(11));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
        // $s2 = 0x00294D18. It is stored at sp+12 on both paths below and so becomes the last word
        // of the first record.
        ctx->SetS32(18, ctx->GetS32(2) + 19736);
        // Keeps the caller's $a1 at sp+48 because $a1 is reused as an argument for many calls
        // below. It is reloaded into $a0 only for the final sub_00142C80 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(5));
        // Final values: offset 140 = 0x004C7E20, offset 132 = 0x004C7E88, and offset 152 = the
        // caller's $a2 unchanged. Offset 152 is tested near the end to choose between passing 21
        // or 19 to sub_00277070.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(6));
        // Zeroes offsets 0–24 in steps of 4, then selected words from 40 to 136. Offsets 0–24 and
        // 40–119 are written again later in this function, while offsets 120, 128 and 136 are not.
        // Offset 136 is passed as an address to sub_00142C80 at the end.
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
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
        // Tests $s0 for zero before the store to sp+8, which sits on both paths. sp+0..15 is then
        // assembled as a 16-byte record: bytes 0–7 come from sub_00463750 or a zeroed first word,
        // bytes 8–11 hold the object address, and bytes 12–15 hold $s2.
        bool d = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!d)
        {
            // Arguments are $a0 = sp, $a1 = sp+16 (the eight bytes just copied from 0x004C6E58)
            // and $a2 = 8. $ra is set to the address after the call, as a MIPS jal would do.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028E64C);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            // sp+12 is set to $s2 after the call on this path and with no call on the other, so it
            // holds $s2 on both paths when the record is copied out.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            // With a zero object address, sub_00463750 is not called and only the first word at sp
            // is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }

        // Constants for the second record are loaded before the first record is copied out. $s2
        // becomes 0x00294D90 for sp+12 in the next step.
        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + 19856);
        // Copies sp..sp+15 into s0+40..55 through $a0 and $a2 using unaligned doubleword pairs, so
        // neither the stack area nor the field needs 8-byte alignment. This is the first record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48u);
        // The second record differs from the rest: $a1 is sp+32 rather than $s1, and the eight
        // bytes from 0x004C6E60 (0x004C0000 + 28256) are staged at sp+32..39 before the call.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(2, ctx->GetS32(3) + 28256);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
        // Same zero test of $s0. Because $s0 is not reassigned, all five records take the same
        // branch.
        bool e = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!e)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Here $a1 is not set inside the branch; it keeps sp+32 from the setup above.
            ctx->SetU64(31, 0x0028E6B4);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }

        // Copies the second record from sp..15 into s0+56..71, then stages the third from
        // 0x004C6E68 into sp+16 with $s2 = 0x00294E08.
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 2686976);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 64u);
        ctx->SetS32(18, ctx->GetS32(2) + 19976);
        ctx->SetS32(11, ctx->GetS32(3) + 28264);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        bool g = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!g)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028E71C);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }

        // Copies the third record into s0+72..87, then stages the fourth from 0x004C6E70 with $s2
        // = 0x00294E80.
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 2686976);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80u);
        ctx->SetS32(18, ctx->GetS32(2) + 20096);
        ctx->SetS32(11, ctx->GetS32(3) + 28272);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        bool i = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!i)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028E784);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }

        // Copies the fourth record into s0+88..103, then stages the fifth from 0x004C6E78 with $s2
        // = 0x00294EF8. Inside the fourth record, offset 96 receives the object address from sp+8;
        // a test near the end of the function reads that word.
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 2686976);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 96u);
        ctx->SetS32(18, ctx->GetS32(2) + 20216);
        ctx->SetS32(11, ctx->GetS32(3) + 28280);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(11));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        bool j = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!j)
        {
            // Same arguments as the other records; only the order in which $a0 and $a1 are set
            // differs.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028E7EC);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }

        // $v0 becomes 0x004C6E80 for offset 124, and $s1 is reused as 0x00490000, the base of the
        // global slots read below (offsets 10520 to 12100).
        ctx->SetS32(2, 4980736);
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 28288);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        // Copies the fifth record into s0+104..119, completing five consecutive 16-byte records
        // from offset 40.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
        // Offset 124 holds 0x004C6E80. It is read back as $a3 for every sub_0027A1D0 call and for
        // sub_002806D8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // First of nine global slots, at 0x00492930. If it is nonzero it is used as is. If it is
        // zero, sub_003C03B0 is called with 16 in $a0, its $v0 is passed as $a0 to sub_0027B220,
        // and that $v0 is stored into the slot and read back. A later run then reuses the stored
        // value instead of calling again.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        // The nonzero path calls nothing. Setting $s1 to 0x00490000 on both paths means the next
        // slot read uses the same base either way.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(17, 4784128);
        }
        else
        {
            // $ra is set before each call to the address of the instruction after it, as jal would
            // leave it.
            ctx->SetU64(31, 0x0028E840);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E848);
            // $v0 from sub_003C03B0 becomes $a0 of sub_0027B220, and whatever sub_0027B220 leaves
            // in $v0 is what the slot receives.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // The result is written back and then re-read into $v1, so $v1 holds the slot's memory
            // contents on both paths when it is stored into the object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
            ctx->SetS32(17, 4784128);
        }

        // Second slot, 0x00492934, filled through sub_0027B500. The first slot's value is stored
        // into s0+4 before the branch, on both paths. This step repeats for each slot, and each
        // value lands in the next object field in turn.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        if (!l)
        {
            ctx->SetU64(31, 0x0028E868);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E870);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }

        // Like the first slot, the value is re-read from memory so that both paths store the same
        // thing, here into s0+8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        ctx->SetS32(17, 4784128);
        // Third slot, 0x00492938, filled through sub_0027B8D8 with 16 in $a0. Its value goes to
        // s0+12 and later serves as $a0 for every sub_0027BA38 call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!m)
        {
            ctx->SetU64(31, 0x0028E890);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E898);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        ctx->SetS32(17, 4784128);
        // Fourth slot, 0x00492F40 (0x00490000 + 12096), lies outside the 0x004929xx run. Its value
        // goes to s0+16 and later becomes $a0 of sub_002806D8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!n)
        {
            ctx->SetU64(31, 0x0028E8B8);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E8C0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        ctx->SetS32(17, 4784128);
        // Fifth slot, 0x00492940, filled through sub_0027C2A8; its value goes to s0+20.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!o)
        {
            ctx->SetU64(31, 0x0028E8E0);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E8E8);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        ctx->SetS32(17, 4784128);
        // Sixth slot, 0x00492F44 (12100), filled through sub_00280950; its value goes to s0+24.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!p)
        {
            ctx->SetU64(31, 0x0028E908);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E910);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        ctx->SetS32(17, 4784128);
        // Seventh slot, 0x00492918, filled through sub_0027A020. Its value goes to s0+28, and
        // every sub_0027A1D0 call below also requires that word to be nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if (!q)
        {
            ctx->SetU64(31, 0x0028E930);
            // This slot passes 20 to sub_003C03B0, where the six before it pass 16.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E938);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        ctx->SetS32(17, 4784128);
        // Eighth slot, 0x0049291C: 32 is passed to sub_003C03B0 and the result goes through
        // sub_00272B68. Its value lands in s0+32, which no later line in this function reads.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!r)
        {
            ctx->SetU64(31, 0x0028E958);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E960);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        ctx->SetS32(17, 4784128);
        // Ninth slot, 0x0049292C: 140 is passed to sub_003C03B0 and the result goes through
        // sub_00273678. Its value is stored at s0+36 a few lines down.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!s)
        {
            ctx->SetU64(31, 0x0028E980);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0028E988);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // Sets up the first sub_0027B660 call: $a0 = second slot value from s0+8, $a1 =
        // 0x004C6E98, $a2 = s0+56 (the second record). $s1 keeps s0+56 so later sub_0027B660 calls
        // can pass the same record after other calls.
        ctx->SetS32(6, ctx->GetS32(16) + 56);
        ctx->SetS32(2, 1);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(5, ctx->GetS32(5) + 28312);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028E9B4);
        // Offset 0 becomes 1 just before the first call. From here on, every call is preceded by a
        // fresh memory read of offset 0 and skipped when it reads zero, so a zero stored there
        // between calls stops all later gated calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_0027B660(ctx, ram);
        ctx->SetS32(3, 4980736);
        // Three sub_0027BA38 calls follow. Each takes $a0 = third slot value (s0+12) and $a2 =
        // s0+72 (the third record), with $a1 = 0x004C6EA8, 0x004C6EB8 and 0x004C6ED0 in turn.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool t = ctx->GetU64(2) == ctx->GetU64(0);
        // $a1 is loaded whatever the branch does; only the call depends on the flag.
        ctx->SetS32(5, ctx->GetS32(3) + 28328);
        if (!t)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028E9D0);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool u = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28344);
        if (!u)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028E9EC);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool v = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28368);
        if (!v)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EA08);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool w = ctx->GetU64(3) == ctx->GetU64(0);
        // $s7 = 0x004C6EE0. This constant and the six after it go into callee-saved registers
        // ($s7, $s6, $s5, $s4, $s3, $fp, $s2) because each is passed twice, first to sub_0027B380
        // here and later to sub_0027B660. Callee-saved registers survive the calls in between.
        ctx->SetS32(23, ctx->GetS32(2) + 28384);
        if (!w)
        {
            // sub_0027B380 receives $a0 = first slot value (s0+4), $a1 = the constant in $s7 and
            // $a2 = s0+40 (the first record).
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028EA28);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool x = ctx->GetU64(3) == ctx->GetU64(0);
        // $s6 = 0x004C6EF0 (0x004C0000 + 28400), for the second sub_0027B380 step.
        ctx->SetS32(22, ctx->GetS32(2) + 28400);
        if (!x)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028EA48);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool y = ctx->GetU64(3) == ctx->GetU64(0);
        // $s5 = 0x004C6F08.
        ctx->SetS32(21, ctx->GetS32(2) + 28424);
        if (!y)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028EA68);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool z = ctx->GetU64(3) == ctx->GetU64(0);
        // $s4 = 0x004C6F20.
        ctx->SetS32(20, ctx->GetS32(2) + 28448);
        if (!z)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028EA88);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aa = ctx->GetU64(3) == ctx->GetU64(0);
        // $s3 = 0x004C6F38.
        ctx->SetS32(19, ctx->GetS32(2) + 28472);
        if (!aa)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028EAA8);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ab = ctx->GetU64(3) == ctx->GetU64(0);
        // $fp = 0x004C6F48. It is not part of the nested chain below; it is passed again as $a1
        // only after 0x004C6F70.
        ctx->SetS32(30, ctx->GetS32(2) + 28488);
        if (!ab)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028EAC8);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ac = ctx->GetU64(3) == ctx->GetU64(0);
        // $s2 = 0x004C6F58, the last of the seven. Its earlier use as a record's last word ended
        // once the fifth record was copied.
        ctx->SetS32(18, ctx->GetS32(2) + 28504);
        if (!ac)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028EAE8);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
            // Nested chain: after each call the flag is re-read, and the next call runs only while
            // it stays nonzero, so one zero skips every remaining call in the chain. Each
            // sub_0027B660 call gets $a0 = second slot (s0+8), $a2 = $s1 (s0+56) and $a1 = $s7,
            // $s6, $s5, $s4, $s3, $s2 in that order.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool ad = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!ad)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028EB04);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027B660(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool ae = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!ae)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0028EB20);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0027B660(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    bool af = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 4980736);
                    if (!af)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0028EB3C);
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0027B660(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        bool ag = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 4980736);
                        if (!ag)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0028EB58);
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0027B660(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            bool ah = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, 4980736);
                            if (!ah)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x0028EB74);
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0027B660(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                bool ai = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, 4980736);
                                if (!ai)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x0028EB90);
                                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_0027B660(ctx, ram);
                                    // Wherever the chain stops, including the else branch, $v0 =
                                    // 0x004C0000 and $v1 = the flag just read from offset 0, which
                                    // is the pair the next test expects.
                                    ctx->SetS32(2, 4980736);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        // If the flag is set, sub_0027B660 is called with $a1 = 0x004C6F70 and the same $a0 and
        // $a2. One more call with $a1 = $fp (0x004C6F48) follows if the flag is still set.
        bool aj = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28528);
        if (!aj)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 0x0028EBAC);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B660(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool ak = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!ak)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028EBC8);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027B660(ctx, ram);
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        // A long run of identical sub_0027BA38 steps starts here, differing only in $a1. The
        // constants run from 0x004C6F80 to 0x004C7200, mostly 24 apart. Each step uses $a0 = s0+12
        // and $a2 = s0+72 and is skipped when the flag reads zero.
        bool al = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28544);
        if (!al)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EBE4);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool am = ctx->GetU64(3) == ctx->GetU64(0);
        // $a1 = 0x004C6F98, 24 above the previous step.
        ctx->SetS32(5, ctx->GetS32(2) + 28568);
        if (!am)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EC00);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool an = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28592);
        if (!an)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EC1C);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ao = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28616);
        if (!ao)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EC38);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ap = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28640);
        if (!ap)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EC54);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aq = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28664);
        if (!aq)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EC70);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ar = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28688);
        if (!ar)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EC8C);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool @as = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28712);
        if (!@as)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ECA8);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool at = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28736);
        if (!at)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ECC4);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool au = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28760);
        if (!au)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ECE0);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool av = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28784);
        if (!av)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ECFC);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aw = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28808);
        if (!aw)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ED18);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ax = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28832);
        if (!ax)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ED34);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ay = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28856);
        if (!ay)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ED50);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool az = ctx->GetU64(3) == ctx->GetU64(0);
        // $a1 = 0x004C70D0; the next step's 0x004C70E0 is the only gap of 16 rather than 24 in
        // this run.
        ctx->SetS32(5, ctx->GetS32(2) + 28880);
        if (!az)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ED6C);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ba = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28896);
        if (!ba)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028ED88);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bb = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28920);
        if (!bb)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EDA4);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bc = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28944);
        if (!bc)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EDC0);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bd = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28968);
        if (!bd)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EDDC);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool be = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 28992);
        if (!be)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EDF8);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bf = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29016);
        if (!bf)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EE14);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bg = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29040);
        if (!bg)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EE30);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bh = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29064);
        if (!bh)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EE4C);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bi = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29088);
        if (!bi)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EE68);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bj = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29112);
        if (!bj)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EE84);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bk = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29136);
        if (!bk)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EEA0);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bl = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29160);
        if (!bl)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EEBC);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bm = ctx->GetU64(3) == ctx->GetU64(0);
        // Last sub_0027BA38 step in the run, with $a1 = 0x004C7200.
        ctx->SetS32(5, ctx->GetS32(2) + 29184);
        if (!bm)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 0x0028EED8);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bn = ctx->GetU64(3) == ctx->GetU64(0);
        // The next five steps call sub_0027A1D0 and need both the flag and the seventh slot value
        // at s0+28 to be nonzero. $a0 is that slot value, and $a1 = 0x004C7218, 0x004C7230,
        // 0x004C7248, 0x004C7260 and 0x004C7278 in turn.
        ctx->SetS32(5, ctx->GetS32(2) + 29208);
        if (!bn)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bo = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!bo)
            {
                // $a2 is built by lui/ori: 0x9F930000 | 0xFF74 = 0x9F93FF74, held sign-extended in
                // 64 bits because the upper half is set with SetS32. $a3 = the word at s0+124, and
                // $t0 (register 8) = 0.
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                ctx->SetU64(31, 0x0028EF08);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        bool bp = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29232);
        if (!bp)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bq = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!bq)
            {
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                ctx->SetU64(31, 0x0028EF38);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                // On this path $v1 is not reloaded inside the branch. It is re-read from offset 0
                // just after the if/else, which gives the same value.
                ctx->SetS32(2, 4980736);
            }
        }
        else
        {
            ctx->SetS32(2, 4980736);
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool br = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29256);
        if (!br)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bs = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!bs)
            {
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                ctx->SetU64(31, 0x0028EF68);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        bool bt = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29280);
        if (!bt)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bu = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!bu)
            {
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                ctx->SetU64(31, 0x0028EF98);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
        }
        else
        {
            ctx->SetS32(2, 4980736);
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bv = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 29304);
        if (!bv)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            // On both sides $v0 ends up holding the flag, whether or not sub_0027A1D0 ran, for the
            // test below.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                ctx->SetU64(31, 0x0028EFC8);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }

            bool bw = ctx->GetU64(2) == ctx->GetU64(0);
            // $v1 = s0+88, the fourth record. sub_002806D8 runs only if the flag is set and either
            // the record's first word (offset 88) or its third word (offset 96) is nonzero. Offset
            // 96 received the object address during the record copy.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            if (!bw)
            {
                // $a0 starts at 0 and is set to 1 when either word test passes. It is only a
                // yes/no value here and is replaced by the fourth slot value before the call.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                bool bx = !(ctx->GetU64(2) == ctx->GetU64(0));
                // $a2 = s0+88 is set before the tests so that it is already in place as the record
                // argument when the call happens.
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                if (!bx)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, 1);
                    }
                }
                else
                {
                    ctx->SetS32(4, 1);
                }

                bool by = ctx->GetU64(4) == ctx->GetU64(0);
                // Arguments for sub_002806D8: $a0 = fourth slot value (s0+16), $a1 = 75, $a2 =
                // s0+88 and $a3 = the word at s0+124.
                ctx->SetS32(5, 75);
                if (!by)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->SetU64(31, 0x0028F008);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    sub_002806D8(ctx, ram);
                }
            }
        }

        // Runs on every path: sub_0047C480 receives $a0 = s0+144, $a1 = 0 and $a2 = 5.
        ctx->SetS32(4, ctx->GetS32(16) + 144);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028F018);
        ctx->SetS32(6, 5);
        sub_0047C480(ctx, ram);
        // $s1 = the word at 0x00514F20 (0x00510000 + 20256). It is the $a0 of sub_00277070 on both
        // paths, and as a callee-saved register it survives the sub_0027A1D0 call.
        ctx->SetS32(3, 5308416);
        // Offset 152 holds the caller's $a2, stored on entry. Nonzero selects the path that passes
        // 21 to sub_00277070; zero selects the path that passes 19.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
        bool bz = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20256u));
        if (!bz)
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool ca = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 29328);
            if (!ca)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                bool cb = ctx->GetU64(4) == ctx->GetU64(0);
                // $a2 = 0x6CCC0000 | 0x0246 = 0x6CCC0246, with $a1 = 0x004C7290. The sub_0027A1D0
                // call is skipped when the flag or s0+28 is zero, but sub_00277070 still runs.
                ctx->SetS32(6, 1825308672);
                if (!cb)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    ctx->SetU64(6, ctx->GetU64(6) | 582ul);
                    ctx->SetU64(31, 0x0028F054);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028F060);
            ctx->SetS32(5, 21);
            sub_00277070(ctx, ram);
            // Reloads the caller's $a1 from sp+48 as $a0 for sub_00142C80; both branches do this.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool cd = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + 29344);
            if (!cd)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // $a2 = 0xA4EC0000 | 0x73D5 = 0xA4EC73D5 (sign-extended), with $a1 =
                    // 0x004C72A0. The same flag and s0+28 gating applies.
                    ctx->SetS32(6, -1528037376);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                    ctx->SetU64(6, ctx->GetU64(6) | 29653ul);
                    ctx->SetU64(31, 0x0028F098);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0028F0A4);
            ctx->SetS32(5, 19);
            sub_00277070(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        }

        // sub_00142C80 receives $a0 = the caller's $a1 and $a1 = s0+136, a word zeroed on entry
        // and not written since by this function.
        ctx->SetU64(31, 0x0028F0B0);
        ctx->SetS32(5, ctx->GetS32(16) + 136);
        sub_00142C80(ctx, ram);
        // $v0 = the object address, which is the function's result.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores every register saved on entry from its own slot. The order differs from the
        // save order, but each register reads back exactly what it stored.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        // Releases the 224-byte frame, so $sp again matches its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Returns through the dispatcher with the restored $ra, the return address the caller left
        // before entering this function.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
