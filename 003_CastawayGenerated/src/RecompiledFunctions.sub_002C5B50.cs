/*
 * Sets up the structure whose address arrives in register 4, then returns that same address in
 * register 2. It clears the structure's fields and fills five 16-byte records at offsets 40 to
 * 119. It stores nine shared pointers at offsets 4 to 36, then runs a chain of setup calls on the
 * structure. Registers live in ctx and guest memory in ram; each call passes arguments in
 * registers 4 to 7, sets register 31 to the resume address and reads its result from register 2.
 * The shared pointers come from global slots at 4784128 plus an offset, filled on first use, so
 * later runs reuse the same values.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Register 4 must hold the structure address on entry, and register 29 must be a stack pointer
    /// with at least 112 bytes usable below it.
    /// </summary>
    public static unsafe void sub_002C5B50(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the method ends
        // before the frame exists, so nothing below runs and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(2906960u, ctx, ram)) return;
        // Opens a 112-byte frame. sp+96, sp+80 and sp+64 hold the 128-bit registers 16 to 18 and
        // sp+48 holds register 31, while sp+0 to sp+47 serve as scratch for the records. The end
        // of the method restores all of these in reverse.
        ctx->SetS32(29, (ctx->GetS32(29)+-112));
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(16));
        // Register 2 becomes 4980736 - 2192 = 4978544, the first value stored at offset 132.
        ctx->SetS32(2, (ctx->GetS32(2)+-2192));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(17));
        // Register 16 keeps the structure address for the whole method, because registers 4 to 7
        // are overwritten by every call's arguments; it is also the value returned.
        ctx->SetU64(16, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(18));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+48, ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+132, ctx->GetU32(2));
        ctx->SetS32(3, (ctx->GetS32(3)+14952));
        ctx->SetS32(2, 3014656);
        // Register 17 = sp+16 is the 8-byte source buffer that the first, third, fourth and fifth
        // record blocks pass to sub_00463750. Register 18 holds the word each record stores at its
        // offset 12.
        ctx->SetS32(17, (ctx->GetS32(29)+16));
        // 3014656 + 4160 = 3018816 for the first record; later records add 4280, 4400, 4520 and
        // 4640, so each step grows by 120.
        ctx->SetS32(18, (ctx->GetS32(2)+4160));
        ctx->SetS32(7, (ctx->GetS32(4)+-216));
        // The left/right load pair reads 8 bytes from 5046272 - 216 into register 2 without
        // needing 8-byte alignment, and the store pair writes them to sp+16 for the first record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29)+23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)+16);
        // This replaces the earlier word at offset 132, so it is left holding 5046272 + 14952 =
        // 5061224.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+132, ctx->GetU32(3));
        // These offsets are cleared before anything else is stored here. Most are overwritten
        // later with records, shared pointers or flags, while offsets 120, 128 and 140 keep the
        // zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+96, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+112, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+128, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+140, ctx->GetU32(0));
        // Every record block follows one pattern. sp+8 always takes the structure address. A zero
        // address writes zero at sp+0; otherwise sp, the source buffer and the count 8 go to
        // sub_00463750 instead. sp+12 then takes register 18 on both paths.
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(16));
        if (!b) {
            ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
            // Register 31 is the resume address for the call, the same register this method passes
            // to RuntimeDispatcher.OnReturn when it finishes.
            ctx->SetU64(31, 2907148ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, (ctx->GetS32(2)+4280));
        // Copies the finished record sp+0 to sp+15 into offsets 40 to 55 through registers 8 and
        // 4. This must happen before the next block rewrites sp+8, or the next record would
        // clobber this one.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29)+15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29)+8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16)+47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16)+40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16)+55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16)+48);
        // Register 5 = sp+32 becomes the second record's source buffer, filled from 5046272 - 208.
        // The call below does not reload register 5 from register 17 as the other blocks do.
        ctx->SetS32(5, (ctx->GetS32(29)+32));
        ctx->SetS32(6, (ctx->GetS32(3)+-208));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29)+39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29)+32);
        bool d = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(16));
        if (!d) {
            ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetU64(31, 2907252ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, (ctx->GetS32(2)+4400));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29)+15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29)+8);
        // The second record goes to offsets 56 to 71. The sources for records three to five are
        // then read from 5046272 - 200, -192 and -1416 into sp+16.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16)+63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16)+56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16)+71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16)+64);
        ctx->SetS32(2, (ctx->GetS32(3)+-200));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29)+23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29)+16);
        bool f = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(16));
        if (!f) {
            ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetU64(31, 2907356ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        }
        ctx->SetS32(2, 3014656);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, (ctx->GetS32(2)+4520));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29)+15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29)+8);
        // The third record lands at offsets 72 to 87.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16)+79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16)+72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16)+87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16)+80);
        ctx->SetS32(5, (ctx->GetS32(3)+-192));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29)+23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29)+16);
        bool h = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(16));
        if (!h) {
            ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetU64(31, 2907460ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3014656);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29)+15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29)+8);
        // The fourth record lands at offsets 88 to 103. Its words at offset 88 and offset 96 (the
        // structure address taken from sp+8) decide later whether sub_002806D8 runs.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16)+95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16)+88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16)+103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16)+96);
        ctx->SetS32(18, (ctx->GetS32(2)+4640));
        ctx->SetS32(8, (ctx->GetS32(3)+-1416));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29)+23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29)+16);
        bool j = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+8, ctx->GetU32(16));
        if (!j) {
            ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0));
            ctx->SetU64(31, 2907564ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+12, ctx->GetU32(18));
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (ctx->GetS32(2)+-184));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29)+7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29)+15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29)+8);
        // The fifth and last record lands at offsets 104 to 119.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16)+111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16)+104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16)+119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16)+112);
        // Offset 124 = 5046272 - 184 = 5045088; it is read back later as register 7 for
        // sub_002806D8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+124, ctx->GetU32(2));
        // Each global slot is filled once. A zero slot calls sub_003C03B0 with register 4 = 16,
        // then passes that result to sub_0027B220 and writes the outcome into the slot. A non-zero
        // slot is used as it stands.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10544));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
            ctx->SetS32(17, 4784128);
        } else {
            ctx->SetU64(31, 2907648ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907656ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+10544, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10544));
            ctx->SetS32(17, 4784128);
        }
        // The remaining slots follow the same pattern in order: 10548 to offset 8, 10552 to 12,
        // 12096 to 16, 10560 to 20, 12100 to 24, 10520 to 28, 10524 to 32 and 10540 to 36.
        // sub_003C03B0 gets register 4 = 16, 16, 16, 16, 16, 20, 32 and 140 for them.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10548));
        bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The previous slot's value, already in register 3, is stored into the structure on both
        // paths before the next slot's result is used.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+4, ctx->GetU32(3));
        if (!l) {
            ctx->SetU64(31, 2907688ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907696ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+10548, ctx->GetU32(2));
        }
        // Reading the slot again after the branch picks up the value just created when the slot
        // was empty.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10548));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10552));
        bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(3));
        if (!m) {
            ctx->SetU64(31, 2907728ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907736ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+10552, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10552));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+12096));
        bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+12, ctx->GetU32(3));
        if (!n) {
            ctx->SetU64(31, 2907768ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907776ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+12096, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+12096));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10560));
        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+16, ctx->GetU32(3));
        if (!o) {
            ctx->SetU64(31, 2907808ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907816ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+10560, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10560));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+12100));
        bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+20, ctx->GetU32(3));
        if (!p) {
            ctx->SetU64(31, 2907848ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907856ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+12100, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+12100));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10520));
        bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+24, ctx->GetU32(3));
        if (!q) {
            ctx->SetU64(31, 2907888ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907896ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+10520, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10520));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10524));
        bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+28, ctx->GetU32(3));
        if (!r) {
            ctx->SetU64(31, 2907928ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907936ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+10524, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10524));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10540));
        bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(3));
        if (!s) {
            ctx->SetU64(31, 2907968ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2907976ul);
            ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+10540, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+10540));
        // Register 2 = 1 is written to offsets 136 and 0. Offset 0 was cleared at the start and is
        // set only after all nine shared pointers are in place.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+136, ctx->GetU32(2));
        // Registers 4 and 6 both point at the fourth record (offset 88); register 6 is the third
        // argument to sub_002806D8 if it runs.
        ctx->SetS32(4, (ctx->GetS32(16)+88));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(4)+ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // Offsets 144 and 146 are 16-bit fields; 148 to 168 are 32-bit and all cleared.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16)+144, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16)+146, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+160, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+148, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+152, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+156, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+164, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+168, ctx->GetU32(0));
        // Register 3 becomes 1 when the word at offset 96 is non-zero, or when it is zero but the
        // word at offset 88 is not. For example, offset 96 = 0 and offset 88 = 5 takes the second
        // read and yields 1; both zero leave register 3 at 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+8));
        bool t = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0)+ctx->GetU64(0));
        if (!t) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+88));
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(3, 1);
        }
        bool u = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 5 = 75 is set on both paths but used only by sub_002806D8. That call also
        // receives offset 16's shared pointer in register 4 and offset 124's value in register 7.
        ctx->SetS32(5, 75);
        if (!u) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+16));
            ctx->SetU64(31, 2908088ul);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+124));
            sub_002806D8(ctx, ram);
        }
        // sub_002C67D0 and then sub_002E1298 each get the structure in register 4; offset 188 is
        // cleared between them.
        ctx->SetU64(31, 2908096ul);
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
        sub_002C67D0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+188, ctx->GetU32(0));
        ctx->SetU64(31, 2908108ul);
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
        sub_002E1298(ctx, ram);
        // Register 18 = 5308416 + 19760 = 5328176 keeps the argument for both sub_0034A280 calls.
        // Register 17 = 5832704 - 19960 = 5812744 is the first argument to both sub_00412A50 and
        // sub_004127D8.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(18, (ctx->GetS32(2)+19760));
        ctx->SetU64(31, 2908124ul);
        ctx->SetU64(4, ctx->GetU64(18)+ctx->GetU64(0));
        sub_0034A280(ctx, ram);
        ctx->SetS32(3, 5832704);
        // The result of the first sub_0034A280 call becomes sub_00412A50's second argument.
        ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17, (ctx->GetS32(3)+-19960));
        ctx->SetU64(31, 2908144ul);
        ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
        sub_00412A50(ctx, ram);
        // A zero result from sub_00412A50 skips the second pair of calls; either way offset 172
        // ends up cleared.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+172, ctx->GetU32(0));
        } else {
            ctx->SetU64(31, 2908160ul);
            ctx->SetU64(4, ctx->GetU64(18)+ctx->GetU64(0));
            sub_0034A280(ctx, ram);
            // sub_004127D8 receives register 17, the fresh sub_0034A280 result, and zeros in
            // registers 6 and 7.
            ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0)+ctx->GetU64(0));
            ctx->SetU64(31, 2908180ul);
            ctx->SetU64(7, ctx->GetU64(0)+ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            ctx->SetS32(3, 4849664);
            // Adding 4294941080 to a 32-bit address wraps modulo 2^32, so this store lands at
            // 4849664 - 26216 = 4823448.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+4294941080u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+172, ctx->GetU32(0));
        }
        // Offsets 176, 180 and 184 are cleared before sub_002C68E0 runs with the structure in
        // register 4.
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+176, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+180, ctx->GetU32(0));
        ctx->SetU64(31, 2908212ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+184, ctx->GetU32(0));
        sub_002C68E0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+192, ctx->GetU32(0));
        // sub_003C03B0 runs with register 4 = 604, then sub_0029E740 on its result. That value is
        // stored both at offset 200 and in the global word at 5308416 + 19460 = 5327876.
        ctx->SetS32(4, 604);
        ctx->SetU64(31, 2908228ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+196, ctx->GetU32(0));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2908236ul);
        ctx->SetU64(4, ctx->GetU64(2)+ctx->GetU64(0));
        sub_0029E740(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+200, ctx->GetU32(2));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+19460, ctx->GetU32(2));
        ctx->SetS32(6, 1);
        // Offset 192 is cleared again after the calls above, so sub_002E16A0 finds it zero
        // whatever those calls did. Offset 172 is set to 1 just before that final call, which gets
        // 1 in registers 5 and 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+192, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+172, ctx->GetU32(6));
        ctx->SetU64(31, 2908272ul);
        ctx->SetS32(5, 1);
        sub_002E16A0(ctx, ram);
        // The structure address goes in register 2 as the result. The saved registers are then
        // reloaded from the frame before register 29 moves back up by 112.
        ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+48));
        ctx->SetS32(29, (ctx->GetS32(29)+112));
        // Control leaves through RuntimeDispatcher.OnReturn with the restored register 31, the
        // value the caller set before entering.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
