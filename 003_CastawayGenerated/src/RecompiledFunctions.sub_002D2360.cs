/*
 * Initializes an object in guest memory whose address arrives in r4, working directly on emulated
 * MIPS registers in ctx and on guest memory in ram. It clears the object's header and record slots
 * and hands two embedded parts to sub-initializers. It then fills five 16-byte records at offsets
 * 40 to 119 from constant 8-byte templates. Nine fields are pointed at shared objects that are
 * created on first use and cached in a fixed table. A long chain of calls follows that pass those
 * cached objects and constant addresses, each gated on the word at offset 0, which is set to 1
 * first. r16, r17, r18 and r31 are kept on a 112-byte stack frame and restored before the object's
 * address is returned in r2.
 */
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Uses the guest calling convention throughout: arguments go in r4 to r8 and results come back
    /// in r2. r29 is the stack pointer, r31 the return address, and r0 always reads as zero, so
    /// adding r0 is a plain register copy.
    /// </summary>
    public static void sub_002D2360(Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped,
        // including the frame setup, so nothing below runs.
        if (Core.RuntimeDispatcher.CheckEntry(2958176u, ctx, ram)) return;
        // Reserves a 112-byte frame. The matching +112 at the end must stay in step, as must every
        // sp-relative offset below: scratch at 0 to 39, saved r31 at 48, and saved vector
        // registers at 64, 80 and 96.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // r3 is built in two steps, a high base and then +13600. The result is stored at
        // object+132 once the header is cleared.
        ctx->SetS32(3, 5046272);
        // r16 is saved in full 128 bits before it is overwritten with the object address. Moving
        // this save after that copy would lose the caller's value.
        Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(3, ctx->GetS32(3) + 13600);
        // From here on r16 holds the object address for the whole function.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // r17 and r18 are saved because they are reused below, first as the template pointer and
        // the record tail word, later as the cache-table base.
        Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // r4 = object+136 is the argument for sub_0027CA40, so the embedded part at 136 is handed
        // over only after the header words are cleared.
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        // r31 is saved because every call below overwrites it. It is restored from this slot at
        // the end.
        Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Clears the words at offsets 0 to 24 and alternate slots in 40 to 128. Offsets 28 to 36
        // are not cleared here, but all of them are written later from the shared-object cache.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
        // r31 is loaded with the guest address that follows the call, as a jal would, so the
        // callee returns here. Every call below repeats this step.
        ctx->SetU64(31, 2958296ul);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        sub_0027CA40(ctx, ram);
        // After the first sub-call, words 160 to 172, 184 and 188 are cleared. r4 = object+196
        // then goes to sub_002E9378.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 196);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 184u, ctx->GetU32(0));
        ctx->SetU64(31, 2958328ul);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
        sub_002E9378(ctx, ram);
        // Starts five near-identical blocks. Each builds a 16-byte record on the stack at sp+0..15
        // and copies it into the object at 40, 56, 72, 88 and 104 in turn.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3014656);
        ctx->SetS32(7, ctx->GetS32(2) + 6128);
        // Each LoadDoubleLeft/LoadDoubleRight pair at +7 and +0 reads one 64-bit value that may be
        // unaligned. Here the 8 bytes at base+6128 are staged at sp+16 through r4.
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        // r17 = sp+16 serves as the template source pointer for every block except the second,
        // which stages its template at sp+32 and passes it in r5.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        ctx->SetS32(18, ctx->GetS32(3) + 24880);
        // The null test on r16 happens before sp+8 is written. sp+8 receives the low word of the
        // object address on both paths.
        bool test2959160 = ctx->GetU64(16) == ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // With a nonzero object, sub_00463750 gets r4 = sp, r5 = the staged template and r6 = 8.
        // With a zero object, only the word at sp is zeroed. Either way r18, here 3014656+24880,
        // goes to sp+12.
        if (!test2959160)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2958388ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        // r18 is set here for the next record. The copy just below still moves the previous
        // record, whose sp+12 already holds 3014656+24880.
        ctx->SetS32(18, ctx->GetS32(2) + 25000);
        // Reads sp+0..15 as two 64-bit values and writes them to object+40..55. The later blocks
        // copy to 56, 72, 88 and 104, carrying r18 tails of 25000, 25120, 25240 and 25360.
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 47u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 40u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48u);
        // The second template comes from base+6136 and is staged at sp+32. r5 already points
        // there, and the branch below does not set r5 again.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 6136);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        // Same gate as in the first block: sub_00463750 runs only for a nonzero object address.
        bool test2959452 = ctx->GetU64(16) == ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!test2959452)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2958492ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + 25120);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64u);
        // Third template, from base+6144, staged at sp+16 again so that r17 still points at it.
        ctx->SetS32(2, ctx->GetS32(3) + 6144);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        bool test2959744 = ctx->GetU64(16) == ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!test2959744)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2958596ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + 25240);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80u);
        // Fourth template, from base+6152.
        ctx->SetS32(5, ctx->GetS32(3) + 6152);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        bool test2960036 = ctx->GetU64(16) == ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!test2960036)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2958700ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3014656);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 95u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 88u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 103u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 96u);
        ctx->SetS32(18, ctx->GetS32(2) + 25360);
        // Fifth template, read from 5046272-1416, a negative offset from the same base used for
        // the other templates.
        ctx->SetS32(8, ctx->GetS32(3) + -1416);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        bool test2960328 = ctx->GetU64(16) == ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!test2960328)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2958804ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 5046272);
        // r17 switches role to the base of a table of cached object pointers at 4784128. Its value
        // as the template pointer is not needed after the fifth block.
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 6160);
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
        Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
        Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
        // object+124 gets base+6160. This word is later passed as r7 to sub_002806D8, sub_0027A1D0
        // and sub_0027ADE8.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // Starts nine lazy-init blocks. Each reads a cache slot; if it is zero, sub_003C03B0 is
        // called with a small constant in r4, its r2 goes to a per-slot routine in r4, and that
        // routine's r2 is stored in the slot. Slots 10544, 10548, 10552, 12096, 10560, 12100,
        // 10520, 10524 and 10540 feed object fields 4, 8, 12, 16, 20, 24, 28, 32 and 36, in that
        // order.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(17, 4784128);
        }
        else
        {
            ctx->SetU64(31, 2958888ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2958896ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // The slot is written and then re-read, so r3 holds the cached value on both paths. A
            // later run that finds the slot nonzero reuses it and skips creation.
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
            ctx->SetS32(17, 4784128);
        }
        // The next slot is read before the previous value is stored at object+4. That store still
        // happens before any creation call for the next slot runs, and this interleaving repeats
        // in each block.
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        bool test2960508 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        if (!test2960508)
        {
            ctx->SetU64(31, 2958928ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2958936ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        bool test2960552 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!test2960552)
        {
            ctx->SetU64(31, 2958968ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2958976ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        ctx->SetS32(17, 4784128);
        // Slot 12096 lies apart from the 105xx slots but follows the same pattern, and it feeds
        // object+16.
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        bool test2960596 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!test2960596)
        {
            ctx->SetU64(31, 2959008ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2959016ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        bool test2960600 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!test2960600)
        {
            ctx->SetU64(31, 2959048ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2959056ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        bool test2960644 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!test2960644)
        {
            ctx->SetU64(31, 2959088ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2959096ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        bool test2960688 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if (!test2960688)
        {
            ctx->SetU64(31, 2959128ul);
            // This slot passes 20 to sub_003C03B0 rather than 16. The next two pass 32 and 140.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2959136ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        bool test2960720 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!test2960720)
        {
            ctx->SetU64(31, 2959168ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2959176ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        bool test2960768 = ctx->GetU64(2) != ctx->GetU64(0);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!test2960768)
        {
            ctx->SetU64(31, 2959208ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2959216ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        // The last cached value is loaded into r4 rather than r3, and is stored at object+36 after
        // the flag is set.
        ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // Setting the word at object+0 to 1 enables every gated call below. Each gate reads this
        // word again before testing it, so a callee that clears it also stops the gated calls that
        // follow.
        ctx->SetS32(2, 1);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(4));
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        // r4 becomes 1 if the word at object+96 is nonzero, or failing that the word at object+88,
        // and stays 0 when both are zero. For example, 96 = 0 and 88 = 5 gives r4 = 1. Both words
        // lie in the record copied to 88.
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool test2960852 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!test2960852)
        {
            ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            test2960852 = ctx->GetU64(2) != ctx->GetU64(0);
        }
        if (test2960852) ctx->SetS32(4, 1);
        // The reload of r2 runs before the branch, so r2 holds the 5046272 base on both paths when
        // r5 is formed next.
        bool test2960864 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!test2960864)
        {
            // When either word is set, sub_002806D8 is called with: field 16's cached object in
            // r4, 75 in r5, object+88 in r6 (already set above), and field 124 in r7.
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(5, 75);
            ctx->SetU64(31, 2959296ul);
            ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_002806D8(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        // Starts six gated calls to sub_0027B380. Each passes field 4's object in r4, a constant
        // address from base+6176 to base+6280 in r5, and object+40 in r6.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2960888 = ctx->GetU64(3) == ctx->GetU64(0);
        // r5 is set outside the gate but is only consumed when the gate passes.
        ctx->SetS32(5, ctx->GetS32(2) + 6176);
        if (!test2960888)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2959324ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        // Both r2 and the flag in r3 are reloaded before every gate, because the preceding call
        // may have changed those registers.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2960908 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6192);
        if (!test2960908)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2959352ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2960928 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6216);
        if (!test2960928)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2959380ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2960948 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6232);
        if (!test2960948)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2959408ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2960968 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6256);
        if (!test2960968)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2959436ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2960988 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6280);
        if (!test2960988)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2959464ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961008 = ctx->GetU64(3) == ctx->GetU64(0);
        // Starts ten gated calls to sub_0027B660. They use field 8's object and object+56, with
        // addresses from base+6304 to base+6456.
        ctx->SetS32(5, ctx->GetS32(2) + 6304);
        if (!test2961008)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959492ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961028 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6320);
        if (!test2961028)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959520ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961048 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6336);
        if (!test2961048)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959548ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961068 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6360);
        if (!test2961068)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959576ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961088 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6384);
        if (!test2961088)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959604ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961108 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6400);
        if (!test2961108)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959632ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961128 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6416);
        if (!test2961128)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959660ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961148 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6432);
        if (!test2961148)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959688ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961168 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6448);
        if (!test2961168)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959716ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961188 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6456);
        if (!test2961188)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2959744ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961208 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6472);
        // Two gated calls to sub_0027BA38 follow, using field 12's object and object+72.
        if (!test2961208)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2959772ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961228 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6488);
        if (!test2961228)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2959800ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961248 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6504);
        if (!test2961248)
        {
            // Besides the flag at object+0, each of these three calls also needs field 28's cached
            // object to be nonzero. They pass a 32-bit constant in r6, field 124 in r7 and zero in
            // r8.
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool test2960080 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 2038759424);
            if (!test2960080)
            {
                ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // The OR fills the low 16 bits of r6, which SetS32 left zero. The high part came
                // from the constant above.
                ctx->SetU64(6, ctx->GetU64(6) | 38038u);
                ctx->SetU64(31, 2959844ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // r3 still holds the flag from the previous gate's read only when its inner call did not
        // run. That is why this block reloads r3 itself.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961272 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6520);
        if (!test2961272)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool test2960892 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!test2960892)
            {
                // A negative high part such as this one sign-extends into the upper 32 bits of r6,
                // and the OR leaves those bits set.
                ctx->SetS32(6, -1393950720);
                ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 9240u);
                ctx->SetU64(31, 2959892ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
                ctx->SetS32(2, 5046272);
                // r3 is re-read on this path and in the else branch, so the next gate tests a
                // fresh flag. When field 28 is zero, r3 keeps the flag that was just read.
                ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // The gate is tested on whichever r3 value the previous block left behind.
        bool test2961296 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6544);
        if (!test2961296)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool test2960912 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!test2960912)
            {
                ctx->SetS32(6, -1288241152);
                ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 22456u);
                ctx->SetU64(31, 2959940ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961320 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6568);
        if (!test2961320)
        {
            // Starts four gated calls to sub_0027ADE8. Each also requires field 36's cached object
            // to be nonzero, and passes a 32-bit constant in r6 and field 124 in r7, with no r8.
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            bool test2960936 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!test2960936)
            {
                ctx->SetS32(6, 927662080);
                ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2959984ul);
                ctx->SetU64(6, ctx->GetU64(6) | 56554u);
                sub_0027ADE8(ctx, ram);
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // The same register-reload pattern as in the field 28 calls keeps r3 valid for this gate
        // on every path.
        bool test2961344 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6592);
        if (!test2961344)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            bool test2960956 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!test2960956)
            {
                ctx->SetS32(6, -852230144);
                ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2960028ul);
                ctx->SetU64(6, ctx->GetU64(6) | 43996u);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool test2961368 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6608);
        if (!test2961368)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            bool test2960976 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!test2960976)
            {
                ctx->SetS32(6, 6553600);
                ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2960072ul);
                ctx->SetU64(6, ctx->GetU64(6) | 44053u);
                sub_0027ADE8(ctx, ram);
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        bool test2961392 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 6624);
        if (!test2961392)
        {
            ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            bool test2960996 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!test2960996)
            {
                ctx->SetS32(6, 939786240);
                ctx->SetS32(7, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2960116ul);
                ctx->SetU64(6, ctx->GetU64(6) | 8607u);
                sub_0027ADE8(ctx, ram);
            }
        }
        // Reads a word at 5308416+20256 into r4 and calls sub_00277070 with 70 in r5. This call
        // and the ones after it run without any gate.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 70);
        ctx->SetU64(31, 2960132ul);
        ctx->SetS32(4, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        sub_00277070(ctx, ram);
        ctx->SetU64(31, 2960140ul);
        // The object address goes in r4 to sub_002E67B8, and then again, with r5 = 0, to
        // sub_002D33A8.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002E67B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2960152ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002D33A8(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetU64(31, 2960164ul);
        // The offset 4294941804 wraps around 32 bits, so this clears the word 25492 bytes below
        // 4849664, at 4824172.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294941804u, ctx->GetU32(0));
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        // sub_002800F0's r2 result becomes r4 for sub_00280418, along with object+128 in r5 and
        // base+6640 in r6.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 128);
        ctx->SetU64(31, 2960184ul);
        ctx->SetS32(6, ctx->GetS32(6) + 6640);
        sub_00280418(ctx, ram);
        // The object address is copied into r2 as the return value before r16 is restored.
        // Reversing these steps would return the caller's r16 instead.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // Restores r31 from the slot written at entry. The vector registers come back from the
        // same offsets, and then the frame is popped.
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control goes back through the dispatcher to the restored return address, instead of a
        // native C# return path continuing the caller.
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
