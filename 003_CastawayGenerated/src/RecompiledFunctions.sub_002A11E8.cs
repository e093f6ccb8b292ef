/*
 * Sets up a large record whose address arrives in register 4 and passes that same address back in
 * register 2. It saves the callee-preserved registers in a 240-byte stack frame, then clears the
 * record's header and fills it in. It builds four sub-objects with sub_002E8568 and clears nine
 * 776-byte blocks entry by entry. Nine shared objects are kept in global words near 4784128; each
 * is built on first use and its pointer is copied into the record. Long runs of calls then pass
 * those objects, fixed addresses and the record's 16-byte slots, each gated on the word at offset
 * 0, before the registers are restored and control returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    // sub_002A11E8 @ 0x002A11E8
    // Callees: sub_002E8568@0x002E8568, sub_00272230@0x00272230, sub_00463750@0x00463750, sub_003C03B0@0x003C03B0, sub_0027B220@0x0027B220, sub_0027B500@0x0027B500, sub_0027B8D8@0x0027B8D8, sub_00280568@0x00280568, sub_0027C2A8@0x0027C2A8, sub_00280950@0x00280950, sub_0027A020@0x0027A020, sub_00272B68@0x00272B68, sub_00273678@0x00273678, sub_0027BD20@0x0027BD20, sub_0027B380@0x0027B380, sub_0027B660@0x0027B660, sub_0027BA38@0x0027BA38, sub_0027ADE8@0x0027ADE8, sub_00279B18@0x00279B18, sub_002A0A80@0x002A0A80, sub_002800F0@0x002800F0, sub_00280418@0x00280418, sub_002E8688@0x002E8688, sub_0027A1D0@0x0027A1D0, sub_00279D80@0x00279D80, sub_002A3798@0x002A3798, sub_002806D8@0x002806D8, sub_002BC028@0x002BC028
    public static unsafe void sub_002A11E8(CpuContext* ctx, byte* ram) {
        // CheckEntry receives this routine's own address (2757096 is 0x002A11E8). When it reports
        // true, the body is skipped entirely: no frame is reserved, no register is saved and the
        // record is left untouched, so callers cannot rely on the stores below having happened.
        if (RuntimeDispatcher.CheckEntry(2757096, ctx, ram)) return;
        // Register 29 acts as the stack pointer. 240 bytes are reserved here and given back just
        // before OnReturn, and every saved register and scratch slot used below lies inside that
        // frame, between sp+0 and sp+239.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 4980736);
        // Callee-preserved registers 16–23 and 30 are saved as full 128-bit values, and register
        // 31 is saved as 64 bits at sp+80. These stores are interleaved with unrelated setup, but
        // all of them come before the first call, because the body reuses every one of these
        // registers. The matching reads at the end use the same slots, and since the slots do not
        // overlap, their order does not matter.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        // Register 18 is register 4 plus register 0, which always reads as zero, so this is a
        // plain copy of the first argument. It stays the record's base address for the whole
        // routine and is what gets returned.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        // Pointers into the record are computed once and parked in stack slots so they survive
        // calls that reuse registers 4–7: sp+68 holds base+7332, sp+56 base+128, sp+60 base+148,
        // sp+64 base+164 and sp+48 base+348. Registers 16 and 17 also keep base+148 and base+164
        // until the sub-object setup below has used them.
        ctx->SetS32(4, ctx->GetS32(18) + 7332);
        ctx->SetS32(5, ctx->GetS32(18) + 128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(18) + 148);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        ctx->SetS32(17, ctx->GetS32(18) + 164);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        // The upper value 5046272 is paired with negative offsets throughout. Here 5046272 - 7656
        // = 5038616 ends up at record offset 136, and register 8 gets 5046272 - 7632 = 5038640,
        // which is written to offset 132 just before the first call.
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        // Register 22 starts at base+348, the first of the nine 776-byte blocks that the nested
        // loop walks through.
        ctx->SetS32(22, ctx->GetS32(18) + 348);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        ctx->SetS32(8, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(4));
        ctx->SetS32(3, ctx->GetS32(3) + -7656);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(5));
        ctx->SetS32(8, ctx->GetS32(8) + -7632);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        ctx->SetS32(5, ctx->GetS32(5) + -20496);
        // Register 31 is saved as 64 bits because the calls below overwrite it with their own
        // return addresses. It is restored from sp+80 just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(18) + 140);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132u, ctx->GetU32(2));
        // Registers 6 and 7 preset the third and fourth arguments (25 and 2) for the first
        // sub_002E8568 call. Register 30 keeps 4784128 as the base for the shared-object globals
        // read later. Register 21 keeps -1 as the end value both clearing loops compare against.
        ctx->SetS32(6, 25);
        // The header words at offsets 0 through 24 are zeroed, including the word at offset 0 that
        // gates every call run further down. It stays zero until all nine shared-object pointers
        // have been filled in, and only then is it set to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        ctx->SetS32(7, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
        ctx->SetS32(30, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
        ctx->SetS32(21, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(16));
        // The 16-byte slots at +40, +56, +72, +88 and +104, and offset 120, are partly pre-cleared
        // here. The slot copies made later overwrite all four words of each of those slots.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 120u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128u, ctx->GetU32(0));
        // Offset 136 receives 5038616. Offset 132 ends up holding 5038640, because the store from
        // register 8 is the last one to that word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136u, ctx->GetU32(3));
        // Before each call, register 31 is loaded with the guest address that the callee returns
        // to. The value grows with the position of each call site; for example, 2757328 is 2757096
        // + 232.
        ctx->SetU64(31, 2757328UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132u, ctx->GetU32(8));
        // First sub-object setup: sub_002E8568 gets base+140, the address 5046272 - 20496 =
        // 5025776, 25 and 2. The next three calls follow the same pattern for base+148, base+156
        // and base+164, using 4 and 2, 9 and 1, and 4 and 1 as the last two arguments.
        sub_002E8568(ctx, ram);
        ctx->SetS32(5, 5046272);
        // Register 16 still holds base+148 from the prologue, so it is copied into register 4
        // instead of being recomputed. The second address is 5046272 - 20480 = 5025792, just 16
        // bytes past the first call's 5025776.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -20480);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 2757352UL);
        ctx->SetS32(7, 2);
        sub_002E8568(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, ctx->GetS32(18) + 156);
        ctx->SetS32(5, ctx->GetS32(5) + -20456);
        ctx->SetS32(6, 9);
        ctx->SetU64(31, 2757376UL);
        ctx->SetS32(7, 1);
        sub_002E8568(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(6, 4);
        // Register 17 still holds base+164. The 4 placed in register 6 matches the four indices, 0
        // through 3, that are later passed to sub_002E8688 together with this same address; the
        // same holds for the base+148 call above.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -20440);
        ctx->SetU64(31, 2757400UL);
        ctx->SetS32(7, 1);
        sub_002E8568(ctx, ram);
        // Offsets 176 and 180 start at zero and offset 172 starts at 1. All three are overwritten
        // later by results from sub_0027BD20 and sub_00279B18; until then, any call in between
        // sees these starting values.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(18) + 184);
        ctx->SetU64(31, 2757424UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(2));
        // sub_00272230 receives base+184 as its first argument and runs before the large block
        // array is cleared.
        sub_00272230(ctx, ram);
        // sp+32 and sp+16 are 8-byte scratch buffers. sp+32 is remembered in slot sp+52, and
        // register 23 keeps sp+16. Both serve as the source argument for the sub_00463750 calls
        // that fill the 16-byte slots.
        ctx->SetS32(6, ctx->GetS32(29) + 32);
        ctx->SetS32(23, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(6));
        // Register 2 is the outer-loop counter. Offset 344 is zeroed just before the block array
        // that starts at base+348.
        ctx->SetS32(2, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 344u, ctx->GetU32(0));
        // Outer loop: register 2 takes the values 8, 7, …, 0 on entry to each pass and stops once
        // it becomes -1 (register 21), so the loop runs nine times. Each pass handles one 776-byte
        // block starting at register 22.
        do {
            ctx->SetS32(20, ctx->GetS32(2) + -1);
            ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
            // Inner loop: register 17 starts at 47 and is decremented before each call. The loop
            // ends after the pass that takes it from 0 to -1, which gives 48 calls to sub_002BC028
            // on consecutive 16-byte entries (48 × 16 = 768 bytes). Register 19 remembers where
            // the next block begins.
            ctx->SetS32(17, 47);
            ctx->SetS32(19, ctx->GetS32(22) + 776);
            do {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2757476UL);
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                sub_002BC028(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 16);
            } while(ctx->GetU64(17) != ctx->GetU64(21));
            // After the 768 bytes of entries, the block's last two words at +768 and +772 are
            // cleared, and register 22 moves to register 19, which is the block start + 776. Nine
            // blocks end at 348 + 9 × 776 = 7332, exactly the base+7332 saved at sp+68.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 772u, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 768u, ctx->GetU32(0));
            ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
        } while(ctx->GetU64(2) != ctx->GetU64(21));
        // Register 7 reloads base+7332, and register 2 starts 16 bytes past it. The loop writes
        // zero at +16, +12, +8 and +4 while register 3 counts 3, 2, 1, 0, and it stops once
        // register 3 drops below zero.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetS32(3, 3);
        ctx->SetS32(2, ctx->GetS32(7) + 16);
        do {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(2, ctx->GetS32(2) + -4);
        } while(ctx->GetS64(3) >= 0L);
        // The fifth word, at base+7332 itself, is cleared outside the loop, so base+7332 through
        // base+7351 end up zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(3) + -20416);
        // This is an 8-byte copy that works at any alignment. The left/right load pair reads the
        // doubleword at 5046272 - 20416 = 5025856 into register 4, and the left/right store pair
        // writes it to sp+16..sp+23.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        // Offset 7384 becomes 1, and the words at 7352–7364 and 7380 become 0. Register 16 is set
        // to 2883584 - 15888 = 2867696, which becomes the fourth word of the first 16-byte slot.
        ctx->SetS32(2, 1);
        ctx->SetS32(4, 2883584);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7384u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7352u, ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(4) + -15888);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7356u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7360u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7364u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7380u, ctx->GetU32(0));
        // Each 16-byte slot is built on the stack. sp+8 gets the record base, sp+0..7 come from
        // sub_00463750, and sp+12 gets the address in register 16. The whole 16 bytes are then
        // copied into the record. The same sequence repeats for offsets 40, 56, 72, 88 and 104.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
        // With a nonzero base, sub_00463750 is called with sp as its first argument, the 8 source
        // bytes at sp+16 as its second and 8 as its third. With a zero base, only the word at sp+0
        // is cleared.
        if(ctx->GetU64(18) != ctx->GetU64(0)) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 2757636UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // The fourth word is filled once the call has returned. Two doubleword loads then pick up
        // sp+0..15, and two stores place them at base+40..55.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
        ctx->SetS32(2, 2883584);
        ctx->SetS32(16, ctx->GetS32(2) + -15768);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 48u);
        // The second slot uses a different source: 8 bytes from 5046272 - 20408 = 5025864 go to
        // sp+32. The call below reaches that buffer through the pointer saved at sp+52, not
        // through register 23.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(4, ctx->GetS32(2) + -20408);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
        // sp+8 is refilled with the record base for every slot, so each copied slot carries the
        // base in its third word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
        if(ctx->GetU64(18) != ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2757740UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // The slot at +56 gets 2883584 - 15768 = 2867816 in its fourth word. These fourth-word
        // addresses step by 120 bytes from slot to slot: 2867696, 2867816, 2867936, 2868056,
        // 2868176.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
        ctx->SetS32(2, 2883584);
        ctx->SetS32(16, ctx->GetS32(2) + -15648);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        // The 16 bytes at sp+0..15 are copied into base+56..71 with the same unaligned-safe pairs
        // used for the first slot.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 64u);
        ctx->SetS32(2, 5046272);
        // The third slot's source bytes come from 5046272 - 20400 = 5025872, 8 bytes past the
        // first slot's source.
        ctx->SetS32(6, ctx->GetS32(2) + -20400);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
        if(ctx->GetU64(18) != ctx->GetU64(0)) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 2757844UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // The slot at +72 takes 2867936 as its fourth word. Register 16 then moves on to 2868056
        // for the next slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
        ctx->SetS32(2, 2883584);
        ctx->SetS32(16, ctx->GetS32(2) + -15528);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 80u);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(2) + -20392);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
        if(ctx->GetU64(18) != ctx->GetU64(0)) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 2757948UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // The slot at +88 takes 2868056. The fifth slot's source is 5046272 - 28408 = 5017864,
        // which breaks the 8-byte spacing of the earlier sources.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
        ctx->SetS32(2, 2883584);
        ctx->SetS32(16, ctx->GetS32(2) + -15408);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 96u);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(6, ctx->GetS32(2) + -28408);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(18));
        if(ctx->GetU64(18) != ctx->GetU64(0)) {
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2758052UL);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // The slot at +104 takes 2868176, the last value in the 120-byte sequence.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
        // Register 3 = 5046272 - 20384 = 5025888 is kept at offset 124. The same address is later
        // the argument of sub_00279B18, and offset 124 supplies the fourth argument of every
        // sub_0027ADE8, sub_0027A1D0 and sub_002806D8 call.
        ctx->SetS32(7, 5046272);
        ctx->SetS32(3, ctx->GetS32(7) + -20384);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 124u, ctx->GetU32(3));
        // This is the first of nine shared objects built on demand. The word at 4784128 + 10544 is
        // read. When it is zero, sub_003C03B0 is called with 16, its result is passed to
        // sub_0027B220, and that result is stored back into the global. On later runs the global
        // is nonzero and is reused as it stands. Either way the value ends up at record offset 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10544u));
        ctx->SetS32(7, 4784128);
        if(ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758132UL);
            ctx->SetS32(4, 16);
            // Register 2 from sub_003C03B0 becomes register 4 for the next callee, whose own
            // register 2 result is what gets cached.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758140UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // The global is written and then read back, so the value copied into the record is the
            // stored one in both the build path and the cached path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 10544u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 10544u));
            ctx->SetS32(7, 4784128);
        }
        // The next global is read before the previous value is stored into the record. The test
        // only looks at register 3, and register 2 reaches offset 4 before any call can replace
        // it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10548u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758172UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758180UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10548u, ctx->GetU32(2));
        }
        ctx->SetS32(4, 4784128);
        ctx->SetS32(5, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10548u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10552u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(2));
        // Global 4784128 + 10552 is built with sub_0027B8D8 from a 16-argument sub_003C03B0
        // result. It ends up at offset 12.
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758220UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758228UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            ctx->SetS32(6, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(7, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10552u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12096u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
        // Global 4784128 + 12096 is built with sub_00280568 and copied to offset 16.
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758268UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758276UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12096u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10560u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(2));
        // Global 4784128 + 10560 is built with sub_0027C2A8 and copied to offset 20.
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758316UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758324UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(4, 4784128);
        ctx->SetS32(5, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10560u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12100u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));
        // Global 4784128 + 12100 is built with sub_00280950 and copied to offset 24.
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758364UL);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758372UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            ctx->SetS32(6, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(7, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12100u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10520u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24u, ctx->GetU32(2));
        // Global 4784128 + 10520 uses 20 instead of 16 as the argument to sub_003C03B0 and is
        // built with sub_0027A020. Its pointer lands at offset 28, which gates the sub_0027A1D0
        // calls near the end.
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758412UL);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758420UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(6, 4784128);
        ctx->SetS32(7, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10520u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10524u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetU32(2));
        // Global 4784128 + 10524 uses 32 and sub_00272B68, and it lands at offset 32.
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758460UL);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758468UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(4, 4784128);
        ctx->SetS32(5, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10524u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10540u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(2));
        // Global 4784128 + 10540 uses 140 and sub_00273678. Its pointer lands at offset 36, which
        // gates the sub_0027ADE8 run.
        if(ctx->GetU64(3) == ctx->GetU64(0)) {
            ctx->SetU64(31, 2758508UL);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2758516UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            ctx->SetS32(6, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 10540u, ctx->GetU32(2));
        }
        ctx->SetS32(7, 4784128);
        // Register 1 receives a constant bit pattern that is moved unchanged into FPU register 0
        // and stored as raw bits at offset 7372. No floating-point arithmetic happens here.
        ctx->SetS32(1, 1142292480);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10540u));
        ctx->SetS32(16, 1);
        ctx->SetS32(4, 5046272);
        // Offset 0 becomes 1 only after all nine shared-object pointers sit at offsets 4–36. From
        // here on, every call run below executes only while this word reads nonzero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7376u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -20368);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(2));
        ctx->SetU64(31, 2758572UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 7372u, ctx->GetFpuBits(0));
        // sub_0027BD20 is called with address 5046272 - 20368 = 5025904, and its result replaces
        // the starting 1 at offset 172.
        sub_0027BD20(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(3));
        // The result is mapped into the global word at 4849664 - 26628 = 4823036 (the unsigned
        // offset wraps around). A result of 1 is stored as 1. A result of 2 is stored as 3, while
        // offset 172 keeps 2. Any other result, for example 0 or 5, sets both offset 172 and the
        // global to 1.
        if(ctx->GetU64(3) == ctx->GetU64(16)) {
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294940668u, ctx->GetU32(3));
        } else {
            // The signed compare against 2 separates values of at most 1, which here can no longer
            // be 1, from values of 2 or more. Only the latter are then checked for equality with
            // 2.
            ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
            bool belowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            bool isTwo = false;
            if(!belowTwo) {
                ctx->SetS32(2, 2);
                isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 1);
            }
            if(isTwo) {
                ctx->SetS32(2, 3);
                ctx->SetS32(3, 4849664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294940668u, ctx->GetU32(2));
            } else {
                ctx->SetS32(4, 4849664);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940668u, ctx->GetU32(2));
            }
        }
        // A second sub_0027BD20 call, with 5046272 - 20352 = 5025920, stores its result at offset
        // 176 without any remapping.
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, 2758668UL);
        ctx->SetS32(4, ctx->GetS32(4) + -20352);
        sub_0027BD20(ctx, ram);
        ctx->SetS32(3, 5046272);
        // Each entry in the runs below rereads offset 0 right before its call rather than testing
        // it once. A zero written there during any call therefore skips every remaining call.
        // Register 5 is loaded with the entry's fixed address whether or not the call happens.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(3) + -20336);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176u, ctx->GetU32(2));
        // sub_0027B380 gets the object at offset 4, a fixed address (here 5046272 - 20336 =
        // 5025936) and base+40, the first 16-byte slot. The following entries repeat this pattern
        // with addresses 16 or 24 bytes apart.
        if(ctx->GetU64(4) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758700UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20320);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758728UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20304);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758756UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20288);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758784UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20264);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758812UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20240);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758840UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20224);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758868UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20200);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758896UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20176);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758924UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20152);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758952UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20128);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2758980UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20104);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759008UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20088);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759036UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20064);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759064UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20040);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759092UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -20016);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759120UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19992);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759148UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19968);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759176UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19944);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759204UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19928);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759232UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19912);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759260UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19896);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759288UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19880);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759316UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19864);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759344UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19848);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759372UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19832);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759400UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19816);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759428UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19800);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759456UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19784);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetU64(31, 2759484UL);
            ctx->SetS32(6, ctx->GetS32(18) + 40);
            sub_0027B380(ctx, ram);
        }
        // The run switches to sub_0027B660, using the object at offset 8 and the slot at base+56.
        // The same gating on offset 0 applies, and the addresses continue from 5046272 - 19768.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19768);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759512UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19752);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759540UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19736);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759568UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19720);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759596UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19704);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759624UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19680);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759652UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19656);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759680UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19640);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759708UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19624);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759736UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19616);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759764UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19600);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759792UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19584);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759820UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19568);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759848UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19552);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759876UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19536);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759904UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19520);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759932UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19496);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759960UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19472);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(31, 2759988UL);
            ctx->SetS32(6, ctx->GetS32(18) + 56);
            sub_0027B660(ctx, ram);
        }
        // The next run calls sub_0027BA38 with the object at offset 12 and the slot at base+72,
        // starting at address 5046272 - 19448.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19448);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760016UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19432);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760044UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19416);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760072UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19400);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760100UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19384);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760128UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19360);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760156UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19344);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760184UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19328);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760212UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19304);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760240UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19280);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760268UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19256);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760296UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19232);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760324UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19216);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760352UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19200);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760380UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19184);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760408UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19168);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760436UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19152);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760464UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19136);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760492UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19120);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760520UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19104);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760548UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19088);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760576UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19072);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760604UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19056);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetU64(31, 2760632UL);
            ctx->SetS32(6, ctx->GetS32(18) + 72);
            sub_0027BA38(ctx, ram);
        }
        // The sub_0027ADE8 entries need two conditions: offset 0 nonzero and the object at offset
        // 36 nonzero. Register 6 is built as a 32-bit constant, with the first value supplying the
        // upper 16 bits and the OR filling the lower 16. Register 7 carries the address kept at
        // offset 124.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19040);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, -1819213824);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760676UL);
                ctx->SetU64(6, ctx->GetU64(6) | 18569UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19016);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                // This constant pair matches the one used two entries later, so the same third
                // argument goes out with different fixed addresses. The -1443233792 and 22524 pair
                // is likewise used twice.
                ctx->SetS32(6, 6553600);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760720UL);
                ctx->SetU64(6, ctx->GetU64(6) | 44053UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -19000);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, 927662080);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760764UL);
                ctx->SetU64(6, ctx->GetU64(6) | 56554UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -18984);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, 716111872);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760808UL);
                ctx->SetU64(6, ctx->GetU64(6) | 62296UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -18968);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, 1688076288);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760852UL);
                ctx->SetU64(6, ctx->GetU64(6) | 8438UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -18952);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, -1443233792);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760896UL);
                ctx->SetU64(6, ctx->GetU64(6) | 22524UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -18936);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, 6553600);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760940UL);
                ctx->SetU64(6, ctx->GetU64(6) | 44053UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -18920);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, -1443233792);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2760984UL);
                ctx->SetU64(6, ctx->GetU64(6) | 22524UL);
                sub_0027ADE8(ctx, ram);
            }
        }
        // Register 16 becomes 0 for the index loop below. sub_00279B18 gets the address 5025888,
        // the same value stored at offset 124, and its result goes to offset 180.
        ctx->SetS32(5, 5046272);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2761000UL);
        ctx->SetS32(4, ctx->GetS32(5) + -20384);
        sub_00279B18(ctx, ram);
        ctx->SetS32(3, 4849664);
        // sub_002A0A80 gets base+348, the nine-block array cleared earlier, through sp+48. Its
        // second argument is the word at 4849664 - 26632, which lies 4 bytes below the global
        // written by the remapping step.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940664u));
        ctx->SetU64(31, 2761020UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180u, ctx->GetU32(2));
        sub_002A0A80(ctx, ram);
        ctx->SetU64(31, 2761028UL);
        // sub_002800F0 is called without setting any argument. Its result becomes the first
        // argument of sub_00280418, together with base+128 from sp+56 and the address 5046272 -
        // 18904 = 5027368.
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2761048UL);
        ctx->SetS32(6, ctx->GetS32(6) + -18904);
        sub_00280418(ctx, ram);
        // Index loop: register 16 takes the values 0, 1, 2 and 3, and the unsigned compare with 4
        // ends the loop after four passes. Each pass asks sub_002E8688 for entry register 16 of
        // the object at base+148. That result becomes the second argument of sub_0027A1D0 when
        // offset 0 and the object at offset 28 are both nonzero. The index is advanced on every
        // path.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
        do {
            ctx->SetU64(31, 2761064UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E8688(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if(ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            } else {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
                if(ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                } else {
                    ctx->SetS32(6, -1617756160);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                    ctx->SetU64(6, ctx->GetU64(6) | 65396UL);
                    ctx->SetU64(31, 2761112UL);
                    // Register 8 is cleared so that sub_0027A1D0 receives 0 as its fifth argument.
                    // The calls to it further down clear it the same way.
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
            }
            ctx->SetU64(2, ctx->GetU64(16) < 4UL ? 1UL : 0UL);
            // Register 4 is reloaded with base+148 for every pass because the call path sets it to
            // the offset-28 object.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
        } while(ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetU64(31, 2761136UL);
        // The result of sub_00279D80 becomes the third argument of a sub_0027A1D0 call with
        // address 5046272 - 18880. The next two calls instead pass the constant built from
        // 2140930048 and 1521.
        sub_00279D80(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, 5046272);
        ctx->SetS32(5, ctx->GetS32(2) + -18880);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            ctx->SetS32(2, 5046272);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2761180UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -18864);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            ctx->SetS32(6, 2140930048);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 1521UL);
                ctx->SetU64(31, 2761224UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, ctx->GetS32(2) + -18848);
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, 2140930048);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 1521UL);
                ctx->SetU64(31, 2761272UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // This is a second index series over the object at base+164, written out for indices 0
        // through 3. Each sub_002E8688 result becomes the second argument. The third argument
        // comes from words of the table at 5046272 + 11080 = 5057352, at offsets 16, 0 and 12, and
        // for index 3 it is the constant also used in the loop.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, 2761284UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002E8688(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(6) + 11080);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2761332UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, 2761344UL);
        ctx->SetS32(5, 1);
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(7, 5046272);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Index 1 reads the table's first word, at 5057352 itself.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 11080u));
        if(ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2761388UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, 2761400UL);
        ctx->SetS32(5, 2);
        sub_002E8688(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(3) + 11080);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        if(ctx->GetU64(3) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(31, 2761448UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, 2761460UL);
        ctx->SetS32(5, 3);
        sub_002E8688(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if(ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 65396UL);
                ctx->SetU64(31, 2761508UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // sub_002A3798 receives the record base once all the call runs are finished.
        ctx->SetU64(31, 2761516UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_002A3798(ctx, ram);
        // Last call. With offset 0 nonzero, register 4 becomes 1 when the slot at base+88 has a
        // nonzero third word (+96) or, failing that, a nonzero first word (+88). Only then does
        // sub_002806D8 run, with the object at offset 16, 75, base+88 and the offset-124 address.
        // The earlier slot copy put the record base into +96.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(3, ctx->GetS32(18) + 88);
        if(ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if(!hasEntry) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u));
                hasEntry = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if(hasEntry) {
                ctx->SetS32(4, 1);
            }
            ctx->SetS32(5, 75);
            if(ctx->GetU64(4) != ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                ctx->SetU64(31, 2761580UL);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 124u));
                sub_002806D8(ctx, ram);
            }
        }
        // Register 2 returns the record base to the caller. The saved registers are then reloaded
        // from the same slots they were written to, the 240 bytes are released, and OnReturn
        // continues at the address restored into register 31.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
