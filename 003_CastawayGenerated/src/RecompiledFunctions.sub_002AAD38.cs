/*
 * Initializes a large object whose address arrives in register 4 and returns that same address in
 * register 2. It works only through the CpuContext registers and the ram image via Ps2Memory. It
 * first clears a set of fields and builds five 16-byte records in its stack frame, copying them
 * into the object at offsets 40 through 119. Next it fills nine pointer fields from global slots,
 * creating a slot's value through a pair of calls when the slot reads zero. It then makes calls
 * gated on the flag at offset 0, fills six 8-entry arrays in a loop, and ends with three calls.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs and outputs travel in registers rather than C# parameters: register 4 holds the
        /// object address on entry, and that address is placed in register 2 before returning.
        /// Registers 16 to 23, 30 and 31 are saved on entry and restored at the end, so the caller
        /// gets them back unchanged. Other registers keep whatever the last step or call wrote into
        /// them.
        /// </summary>
        public static unsafe void sub_002AAD38(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, none of the body runs, not even
            // the frame setup, so no stack or object memory is touched.
            if (CheckEntry(0x002AAD38u, ctx, ram))
                return;
            // Register 29 serves as the stack pointer. The frame is 208 bytes: the saved registers
            // sit between offsets 48 and 207, and offsets 0 to 39 are scratch space for the
            // records. The same 208 is added back just before OnReturn, so a change to the frame
            // size must be made in both places.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -208)));
            // Register 3 is built in two steps, 5046272 here and then plus -7376, giving 5038896.
            // That value is stored at object offset 132 just before the first call.
            ctx->SetS32(3, unchecked((int)5046272));
            // Each 128-bit register gets its own 16-byte slot, running from offset 192 down to 64.
            // The epilogue reads the same slots back, so each register's slot must stay in step
            // with the restore sequence.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(16));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -7376)));
            // Copies the incoming object address from register 4 into register 16. Register 16
            // then stays the base for every object field access in the rest of the method, while
            // register 4 is reused for call arguments.
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(18));
            // Prepares the argument for the first call: sub_0027CA40 receives the address of
            // object offset 368.
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 368)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(30));
            // Register 31 is saved as a 64-bit value because it is overwritten with a return
            // address before each call below, and its entry value is needed again for OnReturn.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
            // Clears 32-bit fields by writing register 0, which the code treats as zero. The
            // cleared offsets are 0 to 24, every 8 bytes from 40 to 120, 128, 136, 140, 144, 352
            // and 356. Offsets 28, 32, 36 and 124 are not cleared because later steps store into
            // them on every path.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 112), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 104), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 120), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 128), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 352), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 356), ctx->GetU32(0));
            // Before each call, register 31 is loaded with the return address the callee sees in
            // that register, so the register state matches what the callee reads.
            ctx->SetU64(31, 2797020ul);
            // Stores the 5038896 held in register 3 at offset 132, between the cleared words at
            // 128 and 136.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(3));
            // Called with register 4 pointing at object offset 368. Registers 2 and 3 are set
            // again right afterwards, so nothing below depends on what the call leaves in them.
            sub_0027CA40(ctx, ram);
            // Register 18 holds the value written into the fourth word of each stack record.
            // Across the five records it is 2883584 plus -7400, -7280, -7160, -7040 and -6920,
            // rising by 120 each time.
            ctx->SetS32(2, unchecked((int)2883584));
            ctx->SetS32(3, unchecked((int)5046272));
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(2) + -7400)));
            // Sets offset 396 to 1, apart from the clearing above.
            ctx->SetS32(4, unchecked((int)1));
            // Register 7 points at the 8 bytes that are staged at stack offset 16 for the first
            // record.
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(3) + -14296)));
            // The Left/Right pair moves one 8-byte value between memory and a register without
            // needing 8-byte alignment. The Left access gets the address of the value's last byte
            // (base plus 7) and the Right access gets the base, and together they cover all eight
            // bytes. Every 8-byte copy in this method uses this pattern.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(7) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(7));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 16));
            // Register 17 keeps the address of the staging area at stack offset 16. It is passed
            // as register 5 for records one, three, four and five; record two uses stack offset 32
            // instead.
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(29) + 16)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 396), ctx->GetU32(4));
            // The third word of the record, at stack offset 8, is the object address itself. It is
            // written before the null check so that both branches produce it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
            // Register 16 is compared as a full 64-bit value, so only an object address of exactly
            // zero takes the else branch, which skips sub_00463750.
            if (unchecked(ctx->GetU64(16) != ctx->GetU64(0)))
            {
                // sub_00463750 receives the record base (stack offset 0) in register 4, the staged
                // bytes in register 5 and the count 8 in register 6.
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 2797088ul);
                ctx->SetS32(6, unchecked((int)8));
                sub_00463750(ctx, ram);
                // In both branches, stack offset 12 receives register 18 after the call decision.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            else
            {
                // Without an object, the first word of the record is simply set to zero instead of
                // calling sub_00463750.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            // Registers 2 and 3 are rebuilt because register 2 was overwritten by the staging
            // load. Register 18 advances to 2883584 - 7280 for the next record.
            ctx->SetS32(2, unchecked((int)2883584));
            ctx->SetS32(3, unchecked((int)5046272));
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(2) + -7280)));
            // Copies the first finished record, stack offsets 0 to 15, into object offsets 40 to
            // 55, using registers 8 and 4 as the two 8-byte carriers. The block at offset 40 is
            // later passed to sub_0027B380 as register 6.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 47));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 55));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 48));
            // Record two stages its 8 source bytes, read from 5046272 - 14288, at stack offset 32
            // instead of 16, and register 5 is pointed there directly.
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 32)));
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(3) + -14288)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(6) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(6));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 32));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
            if (unchecked(ctx->GetU64(16) != ctx->GetU64(0)))
            {
                // This call branch leaves register 5 as it is, because it already holds stack
                // offset 32 where record two's bytes were staged.
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2797192ul);
                ctx->SetS32(6, unchecked((int)8));
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            // Third round: register 18 becomes 2883584 - 7160.
            ctx->SetS32(2, unchecked((int)2883584));
            ctx->SetS32(3, unchecked((int)5046272));
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(2) + -7160)));
            // Copies the second record into object offsets 56 to 71, the block later passed to
            // sub_0027B660.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 63));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 71));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 64));
            // Stages the third record's source bytes, read from 5046272 - 14280, at stack offset
            // 16, replacing the bytes left there by the first record.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + -14280)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(2) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(2));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
            if (unchecked(ctx->GetU64(16) != ctx->GetU64(0)))
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 2797296ul);
                ctx->SetS32(6, unchecked((int)8));
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            ctx->SetS32(2, unchecked((int)2883584));
            ctx->SetS32(3, unchecked((int)5046272));
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(2) + -7040)));
            // Copies the third record into object offsets 72 to 87, the block later passed to
            // sub_0027BA38.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 79));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 72));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 87));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 80));
            // Register 5 serves only as the source address for the fourth record's bytes (5046272
            // - 14272). The call branch below resets it to stack offset 16.
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(3) + -14272)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
            if (unchecked(ctx->GetU64(16) != ctx->GetU64(0)))
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 2797400ul);
                ctx->SetS32(6, unchecked((int)8));
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            ctx->SetS32(3, unchecked((int)5046272));
            ctx->SetS32(2, unchecked((int)2883584));
            // Copies the fourth record into object offsets 88 to 103. The words at 88 and 96 are
            // tested later to decide whether sub_002806D8 runs.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 95));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 88));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 103));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 96));
            // Register 18 becomes 2883584 - 6920 for the fifth record. Its source bytes come from
            // 5046272 - 28408, much further below the base than the other four sources, which lie
            // 8 bytes apart.
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(2) + -6920)));
            ctx->SetS32(8, unchecked((int)(ctx->GetS32(3) + -28408)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(8) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
            if (unchecked(ctx->GetU64(16) != ctx->GetU64(0)))
            {
                // These two register moves come in a different order than for the earlier records,
                // but they set the same arguments.
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2797504ul);
                ctx->SetS32(6, unchecked((int)8));
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
            }
            // Register 17 changes role here, from the stack staging address to the base 4784128 of
            // a block of global slots. It is set to the same base again after each slot read.
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(17, unchecked((int)4784128));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -14264)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8));
            // Copies the fifth record into object offsets 104 to 119.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 111));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 104));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 119));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 112));
            // Offset 124 receives 5046272 - 14264. It is read back later as register 7 for
            // sub_002806D8 and for every sub_0027A1D0 call.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124), ctx->GetU32(2));
            // Every global slot is handled the same way. If the word read is zero, sub_003C03B0 is
            // called with a constant in register 4 (16, 20, 32 or 140 depending on the slot). Its
            // register 2 result is passed as register 4 to a second routine, whose register 2
            // result is stored into the slot. A slot that is already nonzero is reused without any
            // calls.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544))));
            // The slot at base plus 10544 is already set, so register 3 keeps its value for object
            // offset 4.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(17, unchecked((int)4784128));
            }
            else
            {
                ctx->SetU64(31, 2797588ul);
                ctx->SetS32(4, unchecked((int)16));
                // Register 4 is 16 for this slot, and the result in register 2 becomes the
                // argument of sub_0027B220.
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797596ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027B220(ctx, ram);
                // Writes back what sub_0027B220 left in register 2, then rereads the slot so
                // register 3 holds its current content.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10544), ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544))));
                ctx->SetS32(17, unchecked((int)4784128));
            }
            // Handles the slot at base plus 10548. Both branches first store the previous slot's
            // value, held in register 3, at object offset 4, so that store happens whether or not
            // this slot needs creating.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
                ctx->SetU64(31, 2797628ul);
                ctx->SetS32(4, unchecked((int)16));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797636ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // sub_0027B500 receives the result of sub_003C03B0, and its own register 2 result
                // fills the slot.
                sub_0027B500(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10548), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
            }
            // The remaining slots follow the same staggered pattern, with each slot's value stored
            // into the object one step later. Slots map to fields as follows: 10544 to 4, 10548 to
            // 8, 10552 to 12, 12096 to 16, 10560 to 20, 12100 to 24, 10520 to 28, 10524 to 32 and
            // 10540 to 36.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548))));
            ctx->SetS32(17, unchecked((int)4784128));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
                ctx->SetU64(31, 2797668ul);
                ctx->SetS32(4, unchecked((int)16));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797676ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // sub_0027B8D8 is the creating routine for the slot at base plus 10552.
                sub_0027B8D8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10552), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552))));
            ctx->SetS32(17, unchecked((int)4784128));
            // The slot offsets are not checked in ascending order: 12096 comes between 10552 and
            // 10560, and 12100 comes after 10560.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(3));
                ctx->SetU64(31, 2797708ul);
                ctx->SetS32(4, unchecked((int)16));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797716ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // sub_00280568 is the creating routine for the slot at base plus 12096.
                sub_00280568(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12096), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(3));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096))));
            ctx->SetS32(17, unchecked((int)4784128));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(3));
                ctx->SetU64(31, 2797748ul);
                ctx->SetS32(4, unchecked((int)16));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797756ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // sub_0027C2A8 is the creating routine for the slot at base plus 10560.
                sub_0027C2A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10560), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(3));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560))));
            ctx->SetS32(17, unchecked((int)4784128));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(3));
                ctx->SetU64(31, 2797788ul);
                ctx->SetS32(4, unchecked((int)16));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797796ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // sub_00280950 is the creating routine for the slot at base plus 12100.
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12100), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(3));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100))));
            ctx->SetS32(17, unchecked((int)4784128));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(3));
                ctx->SetU64(31, 2797828ul);
                // This slot passes 20 instead of 16 to sub_003C03B0, and sub_0027A020 then runs on
                // the result.
                ctx->SetS32(4, unchecked((int)20));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797836ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10520), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(3));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520))));
            ctx->SetS32(17, unchecked((int)4784128));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(3));
                ctx->SetU64(31, 2797868ul);
                // This slot passes 32 to sub_003C03B0, and sub_00272B68 then runs on the result.
                ctx->SetS32(4, unchecked((int)32));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797876ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00272B68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10524), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(3));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524))));
            ctx->SetS32(17, unchecked((int)4784128));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540))));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(3));
                ctx->SetU64(31, 2797908ul);
                // This slot passes 140 to sub_003C03B0, and sub_00273678 then runs on the result.
                ctx->SetS32(4, unchecked((int)140));
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2797916ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10540), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(3));
            }
            // The last slot's value goes straight to offset 36; no further slot follows it.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540))));
            ctx->SetS32(2, unchecked((int)1));
            // Offset 0 becomes 1 here. Every later sub_0027B380, sub_0027B660, sub_0027BA38 and
            // sub_0027A1D0 call runs only while the word at offset 0 is nonzero. That word is read
            // again after each call before the next test, so a callee that clears it stops the
            // remaining calls.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(16) + 88)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(4));
            // Register 6 keeps the address of the fourth record, at offset 88, as an argument for
            // sub_002806D8.
            ctx->SetU64(6, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
            // Register 4 becomes 1 when the word at offset 96 or the word at offset 88 is nonzero,
            // and stays 0 otherwise. Offset 96 is checked first, and offset 88 only when 96 is
            // zero.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8))));
            ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88))));
            }
            if (unchecked(ctx->GetU64(2) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)1));
            }
            ctx->SetS32(2, unchecked((int)5046272));
            // sub_002806D8 receives the field at offset 16 in register 4, 75 in register 5, offset
            // 88's address in register 6 and the offset 124 value in register 7.
            if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16))));
                ctx->SetS32(5, unchecked((int)75));
                ctx->SetU64(31, 2797996ul);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                sub_002806D8(ctx, ram);
                ctx->SetS32(2, unchecked((int)5046272));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            // Register 5 carries a different constant for each gated call, formed from 5046272
            // plus offsets from -14248 up to -13928. The first four calls go to sub_0027B380, with
            // the field at offset 4 in register 4 and the record at offset 40 in register 6.
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14248)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetU64(31, 2798024ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 40)));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14232)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetU64(31, 2798052ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 40)));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14208)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetU64(31, 2798080ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 40)));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14184)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                ctx->SetU64(31, 2798108ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 40)));
                sub_0027B380(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14168)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                // Five sub_0027B660 calls follow, with the field at offset 8 and the record at
                // offset 56. Register 5 takes the offsets -14168, -14144, -14120, -14096 and
                // -14072.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetU64(31, 2798136ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 56)));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14144)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetU64(31, 2798164ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 56)));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14120)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetU64(31, 2798192ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 56)));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14096)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetU64(31, 2798220ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 56)));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14072)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetU64(31, 2798248ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 56)));
                sub_0027B660(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14056)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                // A single sub_0027BA38 call uses the field at offset 12 and the record at offset
                // 72.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
                ctx->SetU64(31, 2798276ul);
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(16) + 72)));
                sub_0027BA38(ctx, ram);
            }
            ctx->SetS32(2, unchecked((int)5046272));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14040)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                // The last eight calls, to sub_0027A1D0, add a second condition: the field at
                // offset 28, filled from the slot at base plus 10520, must also be nonzero. Each
                // passes the same register 6 constant, the offset 124 value in register 7 and zero
                // in register 8.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, unchecked((int)5046272));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    // Register 6 is built from a 32-bit upper value and then ORed with 47723 as a
                    // 64-bit operation. The same two steps are repeated before each sub_0027A1D0
                    // call.
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798324ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)5046272));
                    // Some blocks reread offset 0 inside the call branch and others after the
                    // branches close. On every path the word is read after the call and before the
                    // next test.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5046272));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            }
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14024)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, unchecked((int)5046272));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798372ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)5046272));
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5046272));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -14008)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, unchecked((int)5046272));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798420ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)5046272));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5046272));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            }
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -13992)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, unchecked((int)5046272));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798468ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)5046272));
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5046272));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -13976)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, unchecked((int)5046272));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798516ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)5046272));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5046272));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            }
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -13960)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, unchecked((int)5046272));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798564ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)5046272));
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5046272));
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -13944)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                ctx->SetS32(2, unchecked((int)5046272));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798612ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)5046272));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
                }
            }
            else
            {
                ctx->SetS32(2, unchecked((int)5046272));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            }
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + -13928)));
            if (unchecked(ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28))));
                // Register 2 is set to 1 here, and again after the branch, ready for the store to
                // offset 364.
                ctx->SetS32(2, unchecked((int)1));
                if (unchecked(ctx->GetU64(4) != ctx->GetU64(0)))
                {
                    ctx->SetS32(6, unchecked((int)-1795424256));
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(6) | 47723));
                    ctx->SetU64(31, 2798660ul);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetS32(2, unchecked((int)1));
            // Clears offsets 148, 152, 156 and 360 and sets offset 364 to 1. These stores are
            // mixed in with the loop setup but do not depend on it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 156), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 364), ctx->GetU32(2));
            // Register 23 is the loop index, starting at 0.
            ctx->SetU64(23, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 152), ctx->GetU32(0));
            // Register 30 holds 22, the value written to every entry of the array at offset 224.
            ctx->SetS32(30, unchecked((int)22));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 148), ctx->GetU32(0));
            // Registers 17 to 22 become cursors into six consecutive arrays of eight words, at
            // offsets 160, 192, 224, 256, 288 and 320. Each cursor advances by 4 per pass, so the
            // last pass writes offsets 188, 220, 252, 284, 316 and 348.
            ctx->SetS32(22, unchecked((int)(ctx->GetS32(16) + 288)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 360), ctx->GetU32(0));
            ctx->SetS32(21, unchecked((int)(ctx->GetS32(16) + 320)));
            ctx->SetS32(20, unchecked((int)(ctx->GetS32(16) + 224)));
            ctx->SetS32(19, unchecked((int)(ctx->GetS32(16) + 256)));
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(16) + 192)));
            ctx->SetS32(17, unchecked((int)(ctx->GetS32(16) + 160)));
            // Runs exactly eight passes, for index 0 to 7. On each pass, sub_002BE7A0 gets the
            // object in register 4 and the index in register 5, and its register 2 result is
            // stored in both the offset 160 and offset 192 arrays. The offset 256, 288 and 320
            // arrays get zero, and the offset 224 array gets 22.
            do
            {
                ctx->SetU64(5, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetU64(31, 2798732ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002BE7A0(ctx, ram);
                // The index is incremented before the comparison, so the test sees the next index.
                // After the pass for index 7, register 23 is 8, 8 < 8 is false, register 3 becomes
                // 0 and the loop ends.
                ctx->SetS32(23, unchecked((int)(ctx->GetS32(23) + 1)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(2));
                ctx->SetU64(3, unchecked((ulong)(ctx->GetS64(23) < 8 ? 1 : 0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(2));
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19)), ctx->GetU32(0));
                ctx->SetS32(18, unchecked((int)(ctx->GetS32(18) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20)), ctx->GetU32(30));
                ctx->SetS32(19, unchecked((int)(ctx->GetS32(19) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21)), ctx->GetU32(0));
                ctx->SetS32(20, unchecked((int)(ctx->GetS32(20) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22)), ctx->GetU32(0));
                ctx->SetS32(21, unchecked((int)(ctx->GetS32(21) + 4)));
                ctx->SetS32(22, unchecked((int)(ctx->GetS32(22) + 4)));
            }
            while (unchecked(ctx->GetU64(3) != ctx->GetU64(0)));
            // Register 2 becomes 5308416 + 19760 = 5328176. The word 496 bytes past it is passed
            // to sub_00277070 in register 4, with 59 in register 5.
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(5, unchecked((int)59));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 19760)));
            ctx->SetU64(31, 2798812ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 496))));
            sub_00277070(ctx, ram);
            ctx->SetU64(31, 2798820ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_002BE9E8 receives the object, and its register 2 result is stored at offset 392.
            sub_002BE9E8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 392), ctx->GetU32(2));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2798836ul);
            ctx->SetS32(5, unchecked((int)1));
            // sub_002ABBE0 is called with the object and 1 as the last step before the frame is
            // released.
            sub_002ABBE0(ctx, ram);
            // Sets register 2, the return value, to the object address that came in through
            // register 4.
            ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // Restores the saved registers from the same slots the prologue used.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            // Releases the 208-byte frame, matching the subtraction at entry.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 208)));
            // Returns control through OnReturn, using the restored register 31 value as the return
            // address.
            OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
