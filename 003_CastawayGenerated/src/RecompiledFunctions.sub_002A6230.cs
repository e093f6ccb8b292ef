/*
 * Initialises the memory block whose address arrives in register 4 and returns that same address
 * in register 2. It first builds a 208-byte stack frame holding the registers it changes. It then
 * clears and seeds fields, passes sub-block addresses to helper routines, and builds eight 16-byte
 * records on the stack, copying each into the block. Next it fills nine pointer fields from global
 * slots at 4784128 plus an offset; an empty slot is given a value on first use. Setting the word
 * at offset 0 to 1 enables many later calls, which reread it first. A status from sub_0027BD20
 * then sets flag words and picks a branch from an 11-entry table; the method ends with calls over
 * the word array at offsets 332 to 364 and restores the saved registers.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through ctx for registers and through Ps2Memory on ram for memory, so all inputs
    /// and results pass through those two. Register 4 holds the block address on entry, register 2
    /// holds it on exit, and the values at the top of the frame must match the reads at the end.
    /// </summary>
    public static unsafe void sub_002A6230(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry value, the method returns
        // at once. No stack frame is built and no register or block field is touched.
        if (RuntimeDispatcher.CheckEntry(2777648u, ctx, ram)) return;
        // Register 29 is the stack pointer. The frame is 208 bytes and is given back by the
        // matching add of 208 before OnReturn. The 128-bit saves use offsets 64 to 192 and
        // register 31 goes to offset 48. The lower offsets 0 to 39 are scratch space for the
        // records built later.
        ctx->SetS32(29, ctx->GetS32(29) + (-208));
        // Register 2 ends as 4980736 - 2192 = 4978544 and is stored at offset 132. That word is
        // written again further down with 5046272 - 7176.
        ctx->SetS32(2, 4980736);
        // Each save writes a fixed frame slot that is read back by the matching restore at the
        // end. Moving a slot on one side only would restore the wrong register.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        ctx->SetS32(2, ctx->GetS32(2) + (-2192));
        // Register 22 keeps the incoming block address for the whole method. Adding register 0,
        // which always reads as zero, makes this a plain copy. Every field access below is
        // relative to register 22, and it becomes the return value.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        // Register 3 becomes 5046272 - 6512 = 5039760. It is written at register 16 + 144, which
        // is block offset 136 + 144 = 280; offset 280 is replaced later with 5046272 - 7224.
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        // Register 16 points at block offset 136. Every register 16 + n write below lands at block
        // offset 136 + n.
        ctx->SetS32(16, ctx->GetS32(22) + 136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        ctx->SetS32(3, ctx->GetS32(3) + (-6512));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        // Register 5 = -1 is held until it is stored at register 16 + 24, block offset 160.
        ctx->SetS32(5, (-1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        // Registers 18 to 21 hold block offsets 180, 188, 192 and 196. Together with 184, these
        // form the five consecutive words each given to sub_00261588, and four of them go to
        // sub_00261738 afterwards.
        ctx->SetS32(18, ctx->GetS32(22) + 180);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        // Register 4 gets offset 180 early, so the first sub_00261588 call finds its argument
        // ready.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        ctx->SetS32(19, ctx->GetS32(22) + 188);
        // Register 31 is saved as 64 bits because each call below overwrites it. The final
        // OnReturn needs the value held on entry.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(20, ctx->GetS32(22) + 192);
        // Offset 132 gets 4978544 here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132, ctx->GetU32(2));
        ctx->SetS32(21, ctx->GetS32(22) + 196);
        // The word at offset 0 starts at 0. It is set to 1 only after the nine slot values are
        // copied into offsets 4 to 36. The guarded calls further down reread it, so this order
        // decides whether they run.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
        // Register 2 = 1 is kept until it is stored at register 16 + 20, block offset 156. That
        // word is zeroed again further down.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(0));
        // Register 17 becomes 5046272 - 28464 = 5017808. This is the second argument for every
        // sub_00261738 call, and the same value is rebuilt for sub_00261A70 near the end.
        ctx->SetS32(17, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(17) + (-28464));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(0));
        // Register 23 points at offset 336, the first of eight words walked by the loop after the
        // sub-block calls.
        ctx->SetS32(23, ctx->GetS32(22) + 336);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(0));
        // Register 30 = 7 is the counter for that walk. It is decremented before each call and the
        // loop stops when it reaches -1, which gives eight calls.
        ctx->SetS32(30, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(0));
        // Most of these clears hit the first and third words of the 16-byte records at offsets 40,
        // 56, 72, 88 and 104, for example 40 and 48. Those records are later overwritten whole by
        // copies from the stack.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 96, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 112, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 128, ctx->GetU32(0));
        // Block offset 280 (136 + 144) gets 5039760 here, before its later overwrite.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 136, ctx->GetU32(0));
        // Through register 16 these clear block offsets 140 to 152 and 164 to 176.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        // Block offset 160 gets -1, and offset 156 gets 1 next.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(5));
        // Before every call, register 31 is set to a fixed value unique to that call site. The
        // copy saved on the stack, not this value, is what the method returns through.
        ctx->SetU64(31, 2777892UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2));
        // The five sub_00261588 calls receive register 4 = block offsets 180, 184, 188, 192 and
        // 196, in that order.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2777900UL);
        // The argument is set after register 31 but before the call, so the call sees offset 184.
        ctx->SetS32(4, ctx->GetS32(22) + 184);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2777908UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2777916UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2777924UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // With register 16 still at offset 136, these writes clear offsets 200 to 223 as words and
        // offsets 224 and 226 as halfwords. Meanwhile registers 4 and 5 are set to offset 180 and
        // 5017808 for the first sub_00261738 call.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90, (ushort)ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88, (ushort)ctx->GetU32(0));
        // Offsets 228 to 271 are cleared in the same first-and-third-word pattern. The records at
        // 228, 244 and 260 are replaced later by stack copies.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 236, ctx->GetU32(0));
        // Register 16 = -1 is the stop value that the offset-336 loop compares its counter
        // against.
        ctx->SetS32(16, (-1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 228, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 252, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 244, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 268, ctx->GetU32(0));
        ctx->SetU64(31, 2777996UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 260, ctx->GetU32(0));
        // sub_00261738 runs for offsets 180, 188 and 192, then 196, always with register 5 =
        // 5017808. Register 5 is reloaded from register 17 before each call because a call need
        // not preserve argument registers.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2778008UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2778020UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Register 20 = 5308416 is kept for the lookups near the end, which read 5308416 + 19760
        // and 5308416 - 22912.
        ctx->SetS32(20, 5308416);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2778036UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // Offset 280 now gets 5046272 - 7224 = 5039048 and offset 132 gets 5046272 - 7176 =
        // 5039096. These replace the values stored at the start.
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(3) + (-7224));
        ctx->SetS32(2, ctx->GetS32(2) + (-7176));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 280, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(22) + 284);
        ctx->SetU64(31, 2778068UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 132, ctx->GetU32(2));
        // sub_002B8D88 receives block offset 284 in register 4. Offsets 292 and 296 are zeroed
        // around it; offset 296 is the word the table branches near the end set.
        sub_002B8D88(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 292, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(22) + 304);
        ctx->SetU64(31, 2778084UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296, ctx->GetU32(0));
        // sub_0027CA40 receives offset 304. Then offset 328 is zeroed and sub_00261588 is given
        // offset 332.
        sub_0027CA40(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 328, ctx->GetU32(0));
        ctx->SetU64(31, 2778096UL);
        ctx->SetS32(4, ctx->GetS32(22) + 332);
        sub_00261588(ctx, ram);
        // Registers 17 and 18 now point at stack offsets 16 and 32. These are the 8-byte scratch
        // copies whose addresses go to sub_00463750, and their earlier values are no longer
        // needed.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        ctx->SetS32(18, ctx->GetS32(29) + 32);
        bool moreEntries;
        do
        {
            // Each pass hands one word address, offset 336 + 4i for i = 0 to 7, to sub_00261588.
            // The counter is decremented before the call, so the compare against register 16 (-1)
            // sees 6, 5, down to 0, then -1, and the eighth pass ends the loop.
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 2778116UL);
            ctx->SetS32(30, ctx->GetS32(30) + (-1));
            sub_00261588(ctx, ram);
            moreEntries = ctx->GetU64(30) != ctx->GetU64(16);
            ctx->SetS32(23, ctx->GetS32(23) + 4);
        } while (moreEntries);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, -1);
        ctx->SetS32(7, ctx->GetS32(3) + (-16968));
        // A LoadDoubleLeft/LoadDoubleRight pair at address + 7 and address reads 8 bytes at any
        // alignment, and the matching store pair writes them. Here 8 bytes from 5046272 - 16968 go
        // to stack offset 16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // Offset 408 gets -1 and offsets 412 to 448 are cleared, except 424, which this method
        // never writes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 408, ctx->GetU32(2));
        ctx->SetS32(3, 2883584);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 412, ctx->GetU32(0));
        // Register 16 = 2883584 - 11720 = 2871864 becomes the fourth word of the first stack
        // record.
        ctx->SetS32(16, ctx->GetS32(3) + (-11720));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 416, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 420, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 428, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 432, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 436, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 440, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 444, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 448, ctx->GetU32(0));
        // A 16-byte record is built at stack offsets 0 to 15. Word 2 is the block address and word
        // 3 is register 16. Word 0 is cleared when the block address is zero; otherwise
        // sub_00463750 is called with the stack base in register 4, the 8-byte scratch copy in
        // register 5 and 8 in register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        // The call is skipped for a zero block address. In that case only the record's first word
        // is written, with 0.
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2778228UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        // Register 16 = 2883584 - 11600 = 2871984 is prepared as the next record's fourth word.
        // That record's 8-byte source, from 5046272 - 16960, goes to stack offset 32.
        ctx->SetS32(2, 2883584);
        ctx->SetS32(16, ctx->GetS32(2) + (-11600));
        // The record is moved as two 8-byte halves into block offsets 40 to 55, replacing the
        // zeros written there earlier.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(22) + 48);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(8, ctx->GetS32(2) + (-16960));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32);
        // This is the same record build, but register 18 (stack offset 32) is the scratch pointer.
        // The result lands at offsets 56 to 71.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2778332UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        ctx->SetS32(2, 2883584);
        // Register 16 = 2872104 is the fourth word of the record for offsets 72 to 87, whose
        // 8-byte source is 5046272 - 16952.
        ctx->SetS32(16, ctx->GetS32(2) + (-11480));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(22) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 64);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(2) + (-16952));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2778436UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        ctx->SetS32(4, 2883584);
        // Register 16 = 2872224 is the fourth word of the record for offsets 88 to 103, whose
        // 8-byte source is 5046272 - 16944.
        ctx->SetS32(16, ctx->GetS32(4) + (-11360));
        ctx->SetS32(2, 5046272);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(22) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(22) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 80);
        ctx->SetS32(6, ctx->GetS32(2) + (-16944));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2778540UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        ctx->SetS32(2, 2883584);
        // Register 16 = 2872344 is the fourth word of the record for offsets 104 to 119, whose
        // 8-byte source is 5046272 - 28408.
        ctx->SetS32(16, ctx->GetS32(2) + (-11240));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 96);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(7, ctx->GetS32(2) + (-28408));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2778644UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        ctx->SetS32(8, 5046272);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(3, ctx->GetS32(8) + (-16936));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(22) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 112);
        // Offset 124 gets 5046272 - 16936 = 5029336. The same value goes to offset 276 later, and
        // offset 124 is passed in register 7 to sub_0027A1D0, sub_0027ADE8 and sub_002806D8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 124, ctx->GetU32(3));
        // Nine global slots are handled in turn, at 4784128 plus 10544, 10548, 10552, 12096,
        // 10560, 12100, 10520, 10524 and 10540. For a zero slot, sub_003C03B0 is called with 16 in
        // register 4 for the first six slots and 20, 32 and 140 for the last three. Its register-2
        // result goes in register 4 to a per-slot routine, whose register-2 result is stored in
        // the slot. Once a slot is nonzero, both calls are skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10544));
        ctx->SetS32(3, 4784128);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2778728UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2778736UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            ctx->SetS32(8, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 10544, ctx->GetU32(2));
            // Register 3 is set back to the slot base because the two calls may have changed it,
            // and the read below needs it.
            ctx->SetS32(3, 4784128);
        }
        ctx->SetS32(4, 4784128);
        // The slot's value, fresh or kept, is copied to block offset 4. The next slot is read in
        // the same step to decide whether it needs filling; the following groups repeat this for
        // offsets 8 to 36.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10544));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10548));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2778776UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2778784UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10548, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10548));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10552));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2778824UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2778832UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            ctx->SetS32(8, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 10552, ctx->GetU32(2));
        }
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10552));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12096));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2778872UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2778880UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12096, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12096));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10560));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 16, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2778920UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2778928UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            ctx->SetS32(8, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 10560, ctx->GetU32(2));
        }
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10560));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12100));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2778968UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2778976UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12100, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12100));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10520));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // The seventh slot (10520) uses 20 and sub_0027A020, and its value goes to offset 28.
            ctx->SetU64(31, 2779016UL);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2779024UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            ctx->SetS32(8, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 10520, ctx->GetU32(2));
        }
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10520));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10524));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 28, ctx->GetU32(2));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2779064UL);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2779072UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10524, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10524));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10540));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 32, ctx->GetU32(2));
        // The last slot (10540) uses 140 and sub_00273678, and its value goes to offset 36 next to
        // the flag write.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 2779112UL);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2779120UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            ctx->SetS32(8, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(2, 4784128);
        // Register 5 = 1 is written to offset 0 only after offsets 4 to 36 hold the slot values.
        ctx->SetS32(5, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10540));
        ctx->SetS32(2, 5046272);
        ctx->SetS32(8, ctx->GetS32(2) + (-16920));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16);
        ctx->SetS32(3, 2883584);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 36, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(5));
        // Register 16 = 2883584 - 11120 = 2872464 is the fourth word of the record copied to
        // offsets 228 to 243, whose 8-byte source is 5046272 - 16920.
        ctx->SetS32(16, ctx->GetS32(3) + (-11120));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2779204UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        ctx->SetS32(2, 2883584);
        // Register 16 = 2872224 is the fourth word of the record for offsets 244 to 259, whose
        // source is 5046272 - 16912.
        ctx->SetS32(16, ctx->GetS32(2) + (-11360));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(22) + 235);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 228);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(22) + 243);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(22) + 236);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(4, ctx->GetS32(2) + (-16912));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2779308UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        ctx->SetS32(5, 2883584);
        // Register 16 = 2872224 again, now for the record at offsets 260 to 275, whose source is
        // 5046272 - 16904.
        ctx->SetS32(16, ctx->GetS32(5) + (-11360));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(22) + 251);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(22) + 244);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(22) + 259);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(22) + 252);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(6, ctx->GetS32(2) + (-16904));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(22));
        if (ctx->GetU64(22) != ctx->GetU64(0))
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2779412UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(16));
        ctx->SetS32(2, 5046272);
        ctx->SetS32(7, 5046272);
        ctx->SetS32(5, ctx->GetS32(2) + (-16896));
        ctx->SetS32(3, ctx->GetS32(7) + (-16936));
        ctx->SetS32(4, 3);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(22) + 267);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(22) + 260);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(22) + 275);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(22) + 268);
        // Offset 276 gets 5029336, the same value as offset 124.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 276, ctx->GetU32(3));
        // Register 2 rereads the flag at offset 0 for the first guarded call. Offset 144 gets 3,
        // and offsets 152 and 156 are cleared; 156 held 1 from the start.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 144, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 156, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 152, ctx->GetU32(0));
        // Seven sub_0027B380 calls follow, each with register 4 = the pointer at offset 4 and
        // register 6 = offset 40. Register 5 is 5046272 minus 16896, 16880, 16864, 16840, 16816,
        // 16792 and 16768, in turn. The flag at offset 0 is reread before each call, so if a call
        // clears it, the rest are skipped.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(31, 2779516UL);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16880));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(31, 2779544UL);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16864));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(31, 2779572UL);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16840));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(31, 2779600UL);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16816));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(31, 2779628UL);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16792));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(31, 2779656UL);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        // The seventh value, 5046272 - 16768, is kept in register 16 because the first
        // sub_0027BA38 call reuses it.
        ctx->SetS32(16, ctx->GetS32(2) + (-16768));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2779688UL);
            ctx->SetS32(6, ctx->GetS32(22) + 40);
            sub_0027B380(ctx, ram);
        }
        // Six sub_0027B660 calls use the pointer at offset 8 and offset 56 in register 6. Register
        // 5 is 5046272 minus 16752, 16736, 16720, 16704, 16688 and 16664.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16752));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
            ctx->SetU64(31, 2779716UL);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16736));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
            ctx->SetU64(31, 2779744UL);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16720));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
            ctx->SetU64(31, 2779772UL);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16704));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
            ctx->SetU64(31, 2779800UL);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16688));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
            ctx->SetU64(31, 2779828UL);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16664));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
            ctx->SetU64(31, 2779856UL);
            ctx->SetS32(6, ctx->GetS32(22) + 56);
            sub_0027B660(ctx, ram);
            // The first sub_0027BA38 call is nested in this branch. When the sixth sub_0027B660
            // call is skipped, the else branch only reloads registers 2 and 3, so the checks that
            // follow start from the same registers either way.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(2, 5046272);
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // Nine sub_0027BA38 calls use the pointer at offset 12 and offset 72 in register
                // 6. Register 5 is 5046272 - 16768 first, then 5046272 minus 16640, 16624, 16608,
                // 16592, 16576, 16560, 16544 and 16528.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2779884UL);
                ctx->SetS32(6, ctx->GetS32(22) + 72);
                sub_0027BA38(ctx, ram);
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            }
        }
        else
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + (-16640));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2779912UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16624));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2779940UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16608));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2779968UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16592));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2779996UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16576));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2780024UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16560));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2780052UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16544));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2780080UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16528));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetU64(31, 2780108UL);
            ctx->SetS32(6, ctx->GetS32(22) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16512));
        // sub_0027A1D0 runs only when the flag and the pointer at offset 28 are both nonzero.
        // Register 5 is 5046272 - 16512, register 7 is the word at offset 124 and register 8 is 0.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
            ctx->SetS32(16, ctx->GetS32(22) + 284);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // Register 6 is a 32-bit constant built from its upper part and then ORed with its
                // low 16 bits; it is passed unchanged.
                ctx->SetS32(6, (-1617756160));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 65396UL);
                ctx->SetU64(31, 2780156UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // Registers 16, 18 and 19 are repointed to offsets 284, 332 and 128 for the calls that
        // follow.
        ctx->SetS32(16, ctx->GetS32(22) + 284);
        ctx->SetS32(18, ctx->GetS32(22) + 332);
        ctx->SetS32(19, ctx->GetS32(22) + 128);
        // Eight words are cleared, from offset 396 down to 368, with the pointer stepping by -4.
        // The counter runs from 7 to -1 and the loop stops once it is negative.
        ctx->SetS32(3, 7);
        ctx->SetS32(2, ctx->GetS32(22) + 396);
        bool moreSlots;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + (-1));
            moreSlots = ctx->GetS64(3) >= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + (-4));
        } while (moreSlots);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16496));
        // Three sub_0027ADE8 calls use the pointer at offset 36 and register 7 = the word at
        // offset 124. Register 5 is 5046272 minus 16496, 16472 and 16448, and each call gets its
        // own built constant in register 6. Each call needs both the flag and that pointer to be
        // nonzero.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
            ctx->SetS32(2, 5046272);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, 6553600);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                ctx->SetU64(31, 2780244UL);
                ctx->SetU64(6, ctx->GetU64(6) | 44053UL);
                sub_0027ADE8(ctx, ram);
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            }
        }
        else
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        }
        ctx->SetS32(5, ctx->GetS32(2) + (-16472));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
            ctx->SetS32(2, 5046272);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(6, 927662080);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                ctx->SetU64(31, 2780288UL);
                ctx->SetU64(6, ctx->GetU64(6) | 56554UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(5, ctx->GetS32(2) + (-16448));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
            ctx->SetS32(6, 76152832);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                ctx->SetU64(31, 2780328UL);
                ctx->SetU64(6, ctx->GetU64(6) | 59727UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        // 255 goes to offset 284 and, through register 16 = offset 284, to offset 288 as well.
        ctx->SetS32(2, 255);
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 284, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(4) + (-16424));
        ctx->SetU64(31, 2780352UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        // sub_0027BD20 is called with 5046272 - 16424 in register 4. Its register-2 result is kept
        // in register 17 and drives both the flag words and the table branch below.
        sub_0027BD20(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // Offsets 452 and 456 are cleared first. Offset 452 becomes 1 only for a result of 2, and
        // 456 becomes 1 for 8 or 10; for example, a result of 10 leaves 452 at 0 and sets 456 to
        // 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 452, ctx->GetU32(0));
        ctx->SetS32(2, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 456, ctx->GetU32(0));
        if (ctx->GetU64(17) == ctx->GetU64(2))
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 452, ctx->GetU32(2));
        }
        ctx->SetS32(2, 8);
        // The compares use full 64-bit register values, so only those exact results match.
        bool isEight = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetS32(2, 10);
        if (isEight || ctx->GetU64(17) == ctx->GetU64(2))
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 456, ctx->GetU32(2));
        }
        ctx->SetU64(31, 2780416UL);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // sub_002BDC50 receives the block address and sub_002800F0 runs next. Its register-2
        // result becomes register 4 for sub_00280418, along with offset 128 and 5046272 - 16408.
        sub_002BDC50(ctx, ram);
        ctx->SetU64(31, 2780424UL);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2780444UL);
        ctx->SetS32(6, ctx->GetS32(6) + (-16408));
        sub_00280418(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetS32(3, ctx->GetS32(22) + 88);
        // When the flag is set, sub_002806D8 runs if the word at offset 96 is nonzero or, when it
        // is zero, if the word at offset 88 is. It gets the pointer at offset 16, register 5 = 75,
        // register 6 = offset 88 and register 7 = the word at offset 124.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 88));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            ctx->SetS32(5, 75);
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16));
                ctx->SetU64(31, 2780508UL);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 124));
                sub_002806D8(ctx, ram);
            }
        }
        // Register 16 is loaded from 5308416 + 19760 + 496 = 5328672 and passed with 55 to
        // sub_0027EDB8. When that returns 0, sub_00277070 gets the same two arguments.
        ctx->SetS32(2, ctx->GetS32(20) + 19760);
        ctx->SetS32(5, 55);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 496));
        ctx->SetU64(31, 2780528UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027EDB8(ctx, ram);
        bool found = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is recomputed as (result < 11) after each call because a call's return value
        // overwrites it. The test is unsigned, so a negative sub_0027BD20 result counts as out of
        // range and skips the table.
        ctx->SetU64(2, ctx->GetU64(17) < 11UL ? 1UL : 0UL);
        if (!found)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2780548UL);
            ctx->SetS32(5, 55);
            sub_00277070(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17) < 11UL ? 1UL : 0UL);
        }
        bool inTable = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (inTable)
        {
            // A result from 0 to 10 selects a word from the table at 5046272 - 16368 = 5029904, at
            // index times 4; a result of 3 reads 5029916. The entry is matched against the branch
            // values below.
            ctx->SetS32(3, (int)ctx->GetU32(17) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + (-16368));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
                // This branch sets offset 296 to 0 and offset 436 to 1.
                case 2780584:
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 436, ctx->GetU32(2));
                    break;
                case 2780600:
                    // This branch sets offset 296 to 16 and offset 416 to 1.
                    ctx->SetS32(2, 16);
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 416, ctx->GetU32(3));
                    break;
                case 2780620:
                    // This branch sets offset 296 to 12 and passes the block address to
                    // sub_002A8210.
                    ctx->SetS32(2, 12);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 2780636UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296, ctx->GetU32(2));
                    sub_002A8210(ctx, ram);
                    break;
                case 2780644:
                    // Register 17 becomes 1 in any of three cases: sub_0034ABB8 returns nonzero
                    // for 5308416 + 19760 with 0 in register 5; it returns nonzero with 1; or the
                    // word at 5308416 - 22912 = 5285504 is nonzero and the signed halfword at that
                    // address + 104 is nonzero. Otherwise register 17 stays 0.
                    ctx->SetS32(16, ctx->GetS32(20) + 19760);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2780664UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034ABB8(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(17, 1);
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2780684UL);
                        ctx->SetS32(5, 1);
                        sub_0034ABB8(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(17, 1);
                        }
                        else
                        {
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22912));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(17, 1);
                                }
                            }
                        }
                    }
                    // If sub_0034B3A8 returns nonzero and register 17 is still 0, offset 296
                    // becomes 12 and sub_002A8310 runs. Otherwise offset 296 becomes 13 and
                    // sub_002A8410 runs; both get the block address in register 4.
                    ctx->SetU64(31, 2780728UL);
                    ctx->SetS32(4, ctx->GetS32(20) + 19760);
                    sub_0034B3A8(ctx, ram);
                    bool ready = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 13);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    if (ready && ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 12);
                        ctx->SetU64(31, 2780756UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296, ctx->GetU32(2));
                        sub_002A8310(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(31, 2780776UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 296, ctx->GetU32(2));
                        sub_002A8410(ctx, ram);
                    }
                    break;
                // This entry leaves offset 296 unchanged.
                case 2780776:
                    break;
                default:
                    // Any other table entry is passed to RuntimeDispatcher.JumpIndirect and the
                    // method returns at once. That skips the offset-300 copy, the final calls and
                    // the register restore below.
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        // Offset 300 gets whatever value offset 296 now holds, whichever branch set it, if any.
        // sub_0027BD98 then runs with 5046272 - 16384 and 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 296));
        ctx->SetS32(4, 5046272);
        ctx->SetS32(4, ctx->GetS32(4) + (-16384));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 300, ctx->GetU32(2));
        ctx->SetU64(31, 2780804UL);
        ctx->SetS32(16, ctx->GetS32(22) + 336);
        sub_0027BD98(ctx, ram);
        // sub_00261A70 gets offset 332 and 5017808. The loop then calls sub_0025EB10 eight times,
        // with register 4 = offsets 336, 340, up to 364, and register 5 = offset 332, stopping
        // once the counter drops below 0.
        ctx->SetS32(17, 7);
        ctx->SetS32(8, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2780824UL);
        ctx->SetS32(5, ctx->GetS32(8) + (-28464));
        sub_00261A70(ctx, ram);
        bool moreCopies;
        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2780836UL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(17) + (-1));
            moreCopies = ctx->GetS64(17) >= 0L;
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (moreCopies);
        // The block address is returned in register 2. The vector registers, register 31 and the
        // stack pointer are restored from the same slots the start used, before OnReturn receives
        // the restored return address.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
