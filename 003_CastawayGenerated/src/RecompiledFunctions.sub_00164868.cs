/*
 * Runs one guest routine against the emulated CPU registers and RAM. It saves r16–r21 and r31 in a
 * 192-byte stack frame, then reads the word at offset 372 of the global block at 0x510000 + 19760.
 * When that word is nonzero, the routine branches on the second argument (r5): selectors 0, 1, 4,
 * 18 and 20 each get their own handling. Each path works on the first argument (r4, kept in r18)
 * and on that global word (kept in r17), calling other routines directly or through
 * RuntimeDispatcher.CallIndirect. Apart from the entry check, every path leaves through the shared
 * epilogue, which reloads the saved registers, frees the frame and hands r31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00164868(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled entry to this address, return at once, before
        // any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x164868, ctx, ram)) return;
        // Allocate a 192-byte frame on the guest stack (r29). The saves below use offsets 80 to
        // 176, the low bytes serve as scratch for the selector paths, and the same 192 is added
        // back before returning.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -192);
        // r2 takes the upper half of a global address; r19 and r20 are derived from it below.
        ctx->SetS32(2, (int)0x510000U);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(18));
        // r16 = second argument (r5), the selector tested further down. Adding r0, which always
        // reads zero, is a plain register move.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(19));
        // r18 keeps the first argument (r4); its fields at offsets 48, 404, 568 and 572 are
        // written by the selector paths.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(20));
        // r19 = 0x510000 + 19760, the global block whose words at offsets 372 and 996 are tested.
        ctx->SetS32(19, (int)ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(17));
        // r17 = word at offset 372 of that block. When it is zero, the whole branch below is
        // skipped and the function only restores and returns.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 372U));
        var ra0000164900 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        if(!ra0000164900)
        {
            // Selector zero passes r17 to sub_001DD450. A zero result, or a nonzero word at global
            // offset 996, stores 1 at offset 48 of the first argument and returns. A nonzero
            // result with a zero word there jumps to the comparison chain with r2 = 1; since 0
            // matches none of the later selectors, it returns without a store.
            var ra0000164910 = !(ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if(!ra0000164910)
            {
                // r31 is set to the return address the callee sees, here and before each direct
                // call below.
                ctx->SetU64(31, 0x1648B4);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001DD450(ctx, ram);
                var ra0000164934 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if(!ra0000164934)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 996U));
                    var ra0000164948 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if(ra0000164948)
                    {
        goto ra0000164CEC;
                    }
                }
                // The store of 1 into offset 48 of the first argument happens before the
                // unconditional jump to the epilogue.
                var ra0000164A8C = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48U, ctx->GetU32(2));
                if(ra0000164A8C) goto ra0000164ACC;
            }
            // Reached with r2 = 1. Each test below loads the next selector constant into r2 (20,
            // then 18, then 4) after comparing the previous one.
            ra0000164CEC:;
            var ra0000164A1C = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetS32(2, 20);
            // Selector 1: write the selector itself (1) to offset 404 of the first argument and
            // return.
            if(!ra0000164A1C)
            {
                var ra0000164A2C = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 404U, ctx->GetU32(16));
                if(ra0000164A2C) goto ra0000164ACC;
            }
            var ra0000164A60 = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetS32(2, 18);
            // Selector 20 does nothing when the word at 0x510000 + 19376 + 100 is nonzero.
            // Otherwise it builds a 20-byte record on the stack, may register it in a slot of a
            // cached object, then runs the notifications further down.
            if(!ra0000164A60)
            {
                ctx->SetS32(2, (int)0x510000U);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)ctx->GetS32(2) + 19376);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100U));
                var ra0000164A9C = !(ctx->GetU64(3) == ctx->GetU64(0));
                // r16 is reloaded from its save slot before the branch, so the jump to the final
                // label can skip the usual reload; on fall-through r16 is then reused as a
                // pointer.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
                if(ra0000164A9C) goto ra0000165334;
                ctx->SetS32(3, (int)0x4B0000U);
                // Stack scratch record: offsets 0, 8 and 12 are zeroed. Offset 4 takes the first
                // word of the first argument, later used as the slot index, and offset 16 takes
                // 0x4B0000 + 5848.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(16, (int)0x490000U);
                ctx->SetS32(3, (int)ctx->GetS32(3) + 5848);
                // r4 = the cached object pointer kept at 0x490000 + 8156.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(0));
                var ra0000164B70 = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
                // If nothing is cached yet, call sub_003C03B0 with 0x50 and pass its result to
                // sub_0014FD60. That routine's r2 result is stored as the cached pointer, so later
                // calls reuse it.
                if(!ra0000164B70)
                {
                    ctx->SetU64(31, 0x164938);
                    ctx->SetS32(4, (int)0x50);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x164940);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0014FD60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8156U, ctx->GetU32(2));
                }
                // r18 now holds the cached object, replacing the first argument for the rest of
                // this path, and r19 points at the stack record.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156U));
                ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                var ra0000164BD4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                // r2 ends as 1 only when the object's first word is nonzero and the index r16
                // satisfies 0 <= r16 < word at offset 4 and r16 < 8. A negative index jumps with
                // r2 already 0, and every other case falls to the line that clears r2. With limit
                // 5, index 3 gives 1 and index 6 gives 0.
                if(!ra0000164BD4)
                {
                    var ra0000164BEC = ctx->GetS64(16) < 0L;
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if(ra0000164BEC) goto ra0000164CD4;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                    var ra0000164C04 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(16) < 8L ? 1UL : 0UL);
                    if(!ra0000164C04)
                    {
                        var ra0000164C18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if(ra0000164C18)
                        {
        goto ra0000164CD4;
                        }
                    }
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ra0000164CD4:;
                var ra0000164CDC = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                // For a valid index, bit r16 of the byte at offset 60 marks the slot as filled;
                // index 3 gives mask 1 << 3 = 8. A bit that is already set skips straight to the
                // notifications.
                if(!ra0000164CDC)
                {
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 60U));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << (int)((int)ctx->GetU32(16) & 31));
                    ctx->SetU64(2, ctx->GetU64(2) & 255UL);
                    ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                    if(!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)ctx->GetS32(21) + 19376);
        goto ra0000164C98;
                    }
                    // The slot is marked as taken before sub_003C03B0 is called with 20; its r2
                    // result is used as the new block for the record.
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    ctx->SetS32(4, 20);
                    ctx->SetU64(31, 0x1649AC);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 60U, (byte)ctx->GetU32(2));
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(3, (int)ctx->GetS32(20) + 5848);
                    // r5 = index * 8, the byte offset of the slot in the table whose address is at
                    // offset 44 of the object; index 3 gives 24.
                    ctx->SetS32(5, (int)ctx->GetU32(16) << 3);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16U, ctx->GetU32(3));
                    // Copy the 20-byte stack record into the new block: two 8-byte halves through
                    // the left/right load and store pairs, which accept any alignment, plus the
                    // word at offset 16.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 15U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 8U);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16U));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8U);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16U, ctx->GetU32(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16U, ctx->GetU32(3));
                    // Build an 8-byte pair on the stack at offset 48, holding the block's first
                    // word and the block pointer, then copy it into the table slot at table base +
                    // index * 8.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(4));
                    ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52U, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68U, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                }
                // Both the insert path and the already-filled path arrive at the next label with
                // r2 = 0x510000 + 19376.
                ctx->SetS32(2, (int)ctx->GetS32(21) + 19376);
                ra0000164C98:;
                // If the word at offset 80 of that block is nonzero, it is passed to sub_002E1BC0
                // with a zero second argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80U));
                var ra0000164CA8 = !(ctx->GetU64(4) == ctx->GetU64(0));
                if(ra0000164CA8)
                {
                    ctx->SetU64(31, 0x164A2C);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002E1BC0(ctx, ram);
                }
                // With r17 nonzero, sub_001DD450 is asked first. Only on a zero result is
                // sub_001DD3F8 asked, and its result picks sub_001DCAB8 (nonzero) or sub_001AEA10
                // (zero), each given r17.
                var ra0000164CB8 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetS32(20) + 5848);
                if(!ra0000164CB8)
                {
                    ctx->SetU64(31, 0x164A3C);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001DD450(ctx, ram);
                    var ra0000164CC8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)ctx->GetS32(20) + 5848);
                    if(!ra0000164CC8)
                    {
                        ctx->SetU64(31, 0x164A4C);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001DD3F8(ctx, ram);
                        var ra0000164CFC = !(ctx->GetU64(2) == ctx->GetU64(0));
                        if(ra0000164CFC)
                        {
                            ctx->SetU64(31, 0x164A5C);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001DCAB8(ctx, ram);
                            var ra0000164D50 = true;
                            ctx->SetS32(2, (int)ctx->GetS32(20) + 5848);
                            if(ra0000164D50) goto ra0000164D5C;
                        }
                        ctx->SetU64(31, 0x164A6C);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001AEA10(ctx, ram);
                        ctx->SetS32(2, (int)ctx->GetS32(20) + 5848);
                    }
                }
                // Every route here has r2 = r20 + 5848, that is 0x4B0000 + 5848, which is stored
                // to the stack record on the way to the epilogue.
                ra0000164D5C:;
                var ra0000164D94 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(2));
                if(ra0000164D94) goto ra0000164ACC;
            }
            var ra0000164D68 = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetS32(2, 4);
            // Selector 18: r17 starts as 1. It is cleared only when the object pointer at global
            // offset 464 is nonzero, that object's word at 688 is nonzero and not 8, and its word
            // at 684 is zero. When the word at 684 is nonzero, sub_0030ED20 is called instead with
            // r4 still pointing at the object.
            if(!ra0000164D68)
            {
                ctx->SetS32(2, (int)ctx->GetS32(20) + 19760);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464U));
                var ra0000164D88 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(17, 1);
                if(!ra0000164D88)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688U));
                    var ra0000164DA4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if(!ra0000164DA4)
                    {
                        // XOR with 8 gives zero exactly when the word equals 8, so r3 becomes 1
                        // for any nonzero value other than 8 and stays 0 for 0 or 8.
                        ctx->SetU64(2, ctx->GetU64(2) ^ 0x8UL);
                        ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                        if(ctx->GetU64(2) == 0) {
                            ctx->SetU64(3, ctx->GetU64(0));
                        }
                    }
                    var ra0000164D9C = !(ctx->GetU64(3) == ctx->GetU64(0));
                    if(ra0000164D9C)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 684U));
                        var ra0000164DD4 = ctx->GetU64(2) == ctx->GetU64(0);
                        if(ra0000164DD4)
                        {
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x164AC4);
                            sub_0030ED20(ctx, ram);
                        }
                    }
                }
                // A cleared r17 returns at once.
                var ra0000164DC4 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, (int)0x510000U);
                if(ra0000164DC4) goto ra0000164ACC;
                // Return when the word at 0x510000 + 19376 + 84 is zero, or when offset 568 of the
                // first argument is already nonzero.
                ctx->SetS32(4, (int)ctx->GetS32(2) + 19376);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84U));
                var ra0000164DF8 = !(ctx->GetU64(3) == ctx->GetU64(0));
                if(!ra0000164DF8)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
                    goto ra0000165334;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 568U));
                var ra0000164E00 = ctx->GetU64(2) == ctx->GetU64(0);
                if(!ra0000164E00)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
                    goto ra0000165334;
                }
                ctx->SetS32(2, 18);
                var ra0000164E08 = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(16, (int)ctx->GetS32(20) + 19760);
                // Set offset 572 of the first argument to 30 and offset 568 to 1, so the 568 test
                // above makes later selector-18 calls return early while it stays nonzero. Then
                // pass the word at offset 84 to sub_002BBCB0.
                if(!ra0000164E08)
                {
                    ctx->SetS32(3, 1);
                    ctx->SetS32(2, 30);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 572U, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 568U, ctx->GetU32(3));
                    ctx->SetU64(31, 0x164B0C);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84U));
                    sub_002BBCB0(ctx, ram);
                    var ra0000164E68 = true;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
                    if(ra0000164E68) goto ra0000165334;
                }
                ctx->SetU64(31, 0x164B1C);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034ABC8(ctx, ram);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372U));
                var ra0000164E84 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if(ra0000164E84) goto ra0000164ACC;
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200U));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(1, 1031798784);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 104U));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196U));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204U));
                var ra0000164F30 = ctx->GetU32(2);
                ctx->SetU64(31, 0x164B68);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ra0000164F30, ctx, ram);
                var ra0000164F60 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
                if(ra0000164F60) goto ra0000165334;
            }
            // Selector 4 continues below; any other value returns here.
            var ra0000164EA0 = !(ctx->GetU64(16) == ctx->GetU64(2));
            if(ra0000164EA0)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
                goto ra0000165334;
            }
            // Selector 4 calls sub_002E8BA8 with the original arguments still in r4 and r5. A
            // nonzero result together with a zero word at global offset 996 returns without the
            // call below.
            ctx->SetU64(31, 0x164B80);
            sub_002E8BA8(ctx, ram);
            var ra0000164EC4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetS32(20) + 19760);
            if(!ra0000164EC4)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 996U));
                var ra0000164EE0 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
                if(ra0000164EE0)
                {
        goto ra0000165334;
                }
            }
            // Dispatch through r17's table. The pointer at offset 80 of r17 locates an entry whose
            // signed 16-bit value at 456 is added to r17 to form the r4 argument, and whose word
            // at 460 is the call target; an adjustment of -8 passes r17 - 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 456U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 460U));
            var ra0000164F08 = ctx->GetU32(2);
            ctx->SetU64(31, 0x164BA8);
            ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra0000164F08, ctx, ram);
        }
        // Common epilogue: this label reloads r16, while paths that have already reloaded it jump
        // to the next label.
        ra0000164ACC:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        ra0000165334:;
        // Restore r17–r21 and r31 from the same frame offsets used at entry.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
        // Release the 192-byte frame, then let the dispatcher continue at the address in r31.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
