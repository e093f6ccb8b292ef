/*
 * Sets up a guest-memory object whose address arrives in register 4, and returns that same address
 * in register 2. All work goes through the emulated register file in ctx and the byte array ram.
 * It clears the object's fields, calls sub_002E8568 on the region at +136, then builds five
 * 16-byte records at +40, +56, +72, +88 and +104, each staged on the guest stack and optionally
 * filled by sub_00463750. Next it fills +4 through +36 from nine global slots under base 4784128,
 * creating a slot's object when the slot holds zero, and feeds those pointers and records into a
 * long series of calls gated on the word at +0. It ends with calls into a second global area,
 * restores the saved registers and passes register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002EC128(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body is skipped, so none
        // of the stack, register or memory changes below happen and OnReturn is not reached from
        // here.
        if (RuntimeDispatcher.CheckEntry(3064104u, ctx, ram)) return;
        // Register 29 is the guest stack pointer: 112 bytes are reserved here and given back just
        // before OnReturn, with saved registers at +48 to +111 and scratch space at +0 to +47.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(3, 5046272);
        // Registers 17, 16, 18 and 31 are saved because this routine overwrites them; they are
        // reloaded from these same offsets at the end, so the save and restore offsets must change
        // together.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(3) + 25344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Register 17 takes the object address from register 4 (adding register 0, which reads as
        // zero, is a plain copy); every later field access is relative to it, and the code relies
        // on it keeping its value across the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) + 18976);
        // The words at +0 to +24 and selected words from +40 to +128 are zeroed; +28, +32 and +36
        // are not touched here, and all of +4 to +36 are overwritten from global slots later.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        ctx->SetS32(6, 9);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        ctx->SetS32(7, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetU32(0));
        // Register 31 is loaded with the guest address the callee returns to, the same role it
        // plays in this routine's own OnReturn; the word stored at +132 is the address formed in
        // register 3 from 5046272 plus 25344.
        ctx->SetU64(31, 3064240ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));
        // Arguments: register 4 points at +136 of the object, register 5 at 5046272 plus 18976,
        // register 6 is 9 and register 7 is 1.
        sub_002E8568(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3145728);
        ctx->SetS32(7, ctx->GetS32(2) + 18992);
        // The Left load at address+7 and the Right load at address+0 together move one 64-bit
        // value into register 4 without needing 8-byte alignment, and the matching store pair
        // copies it to stack +16; every 8-byte copy below uses the same pairing.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        // Register 16 keeps stack +16 as the source argument for the first, third, fourth and
        // fifth record builds, until it is repurposed further down.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        // Register 18 holds the value for the last word of the current record; each later block
        // loads the next one (3145728 plus -27088, -26968, -26848, -26728, -26608, so 120 apart)
        // only after the current value has been stored at stack +12.
        ctx->SetS32(18, ctx->GetS32(3) + -27088);
        // The record staged at stack +0..+15 has its first word from sub_00463750 or zero,
        // register 17 at +8 and register 18 at +12. When register 17 is zero the call is skipped
        // and the first word is cleared; otherwise register 4 points at stack +0, register 5 at
        // the staged 8 bytes, and register 6 is 8.
        bool b = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
        if (!b) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3064300ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // This store comes after both branches, so the record's last word is set the same way
        // whether or not sub_00463750 ran.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -26968);
        // Copies the 16-byte staged record (register 8 from stack +0, register 4 from stack +8)
        // into the object at +40..+55; the later records land at +56, +72, +88 and +104 the same
        // way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 48u);
        // The second record's source bytes are staged at stack +32 instead of +16, so register 5
        // is pointed there before the test.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 19000);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        bool d = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
        // Unlike the other record builds, this call path sets only register 4 and relies on
        // register 5 still holding stack +32 from above.
        if (!d) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3064404ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -26848);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 64u);
        // Third record: source bytes from 5046272 plus 19008, staged at stack +16, copied later to
        // +72.
        ctx->SetS32(2, ctx->GetS32(3) + 19008);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        bool f = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
        if (!f) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3064508ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -26728);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 80u);
        // Fourth record: source bytes from 5046272 plus 19016, copied later to +88.
        ctx->SetS32(5, ctx->GetS32(3) + 19016);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        bool h = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
        if (!h) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3064612ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3145728);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 96u);
        ctx->SetS32(18, ctx->GetS32(2) + -26608);
        // The fifth record's source comes from offset 18344, outside the 18992..19016 run used by
        // the first four records.
        ctx->SetS32(8, ctx->GetS32(3) + 18344);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        bool j = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
        if (!j) {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3064716ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        ctx->SetS32(2, 5046272);
        // Register 16 switches from the stack source pointer to the global base 4784128; each slot
        // is read as base plus offset, and the register is re-set to the same base after every
        // slot.
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 19024);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 112u);
        // Field +124 gets the address 5046272 plus 19024; it is passed as register 7 to most of
        // the later calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(2));
        // A nonzero word at base+10544 is used as is. Otherwise sub_003C03B0 is called with 16,
        // its register 2 result goes to sub_0027B220, and that result is stored in the slot and
        // read back. Either way the value ends in register 3 and then field +4, so the creation
        // runs only while the slot holds zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
            // Re-setting register 16 on both paths keeps the base valid whether or not the calls
            // ran.
            ctx->SetS32(16, 4784128);
        } else {
            ctx->SetU64(31, 3064800ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3064808ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
            ctx->SetS32(16, 4784128);
        }
        // The next slot is read and tested before field +4 is written; the same pattern fills +8
        // from base+10548 through sub_0027B500.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
        bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));
        if (!l) {
            ctx->SetU64(31, 3064840ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3064848ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
        ctx->SetS32(16, 4784128);
        // Remaining slots: base+10552 to +12 via sub_0027B8D8, base+12096 to +16 via sub_00280568,
        // base+10560 to +20 via sub_0027C2A8, base+12100 to +24 via sub_00280950 (all with 16),
        // base+10520 to +28 via sub_0027A020 with 20, base+10524 to +32 via sub_00272B68 with 32,
        // and base+10540 to +36 via sub_00273678 with 140.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
        bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        if (!m) {
            ctx->SetU64(31, 3064880ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3064888ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
        bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
        if (!n) {
            ctx->SetU64(31, 3064920ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3064928ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));
        if (!o) {
            ctx->SetU64(31, 3064960ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3064968ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
        bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
        if (!p) {
            ctx->SetU64(31, 3065000ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3065008ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
        bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(3));
        if (!q) {
            ctx->SetU64(31, 3065040ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3065048ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
        bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(3));
        if (!r) {
            ctx->SetU64(31, 3065080ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3065088ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
        bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(3));
        if (!s) {
            ctx->SetU64(31, 3065120ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3065128ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
        }
        // The last slot's value stays in register 4 and is written to +36 only after +0 is set.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
        // Field +0 becomes 1 here, replacing the earlier zero; every later gated block re-reads it
        // from memory rather than assuming it.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        // Register 4 ends up 1 when word +96 or word +88 is nonzero, and 0 when both are zero; +96
        // is checked first and +88 is read only if +96 is zero. Example: +96 = 0 and +88 = 5 gives
        // 1, and both 0 gives 0.
        ctx->SetS32(3, ctx->GetS32(17) + 88);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(4));
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool t = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, 1);
        }
        bool u = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        // When that flag is set, sub_002806D8 gets field +16, 75, the address +88 still held in
        // register 6 and field +124; register 2 is reloaded afterwards because the call may change
        // it.
        if (!u) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetS32(5, 75);
            ctx->SetU64(31, 3065208ul);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            sub_002806D8(ctx, ram);
            ctx->SetS32(2, 5046272);
        }
        // Each block below re-reads word +0 before calling, so a callee that clears it stops all
        // later gated calls. The first five call sub_0027B380 with field +4, the record at +40,
        // and an address from 5046272 plus 19040 through 19104 in steps of 16.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool v = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19040);
        if (!v) {
            // Register 4 is loaded inside the branch, after the test, so a zero +0 skips both the
            // load and the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 3065236ul);
            ctx->SetS32(6, ctx->GetS32(17) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool w = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19056);
        if (!w) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 3065264ul);
            ctx->SetS32(6, ctx->GetS32(17) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool x = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19072);
        if (!x) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 3065292ul);
            ctx->SetS32(6, ctx->GetS32(17) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool y = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19088);
        if (!y) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 3065320ul);
            ctx->SetS32(6, ctx->GetS32(17) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool z = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19104);
        if (!z) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 3065348ul);
            ctx->SetS32(6, ctx->GetS32(17) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool aa = ctx->GetU64(3) == ctx->GetU64(0);
        // Two calls to sub_0027B660 use field +8 with the record at +56, at offsets 19120 and
        // 19136.
        ctx->SetS32(5, ctx->GetS32(2) + 19120);
        if (!aa) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(31, 3065376ul);
            ctx->SetS32(6, ctx->GetS32(17) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool ab = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19136);
        if (!ab) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(31, 3065404ul);
            ctx->SetS32(6, ctx->GetS32(17) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool ac = ctx->GetU64(3) == ctx->GetU64(0);
        // Four calls to sub_0027BA38 use field +12 with the record at +72, at offsets 19152
        // through 19200.
        ctx->SetS32(5, ctx->GetS32(2) + 19152);
        if (!ac) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(31, 3065432ul);
            ctx->SetS32(6, ctx->GetS32(17) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool ad = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19168);
        if (!ad) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(31, 3065460ul);
            ctx->SetS32(6, ctx->GetS32(17) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool ae = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19184);
        if (!ae) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(31, 3065488ul);
            ctx->SetS32(6, ctx->GetS32(17) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool af = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19200);
        if (!af) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(31, 3065516ul);
            ctx->SetS32(6, ctx->GetS32(17) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The next three blocks need both +0 and field +28 nonzero. Each calls sub_0027A1D0 with
        // field +28, an address at 19216, 19232 or 19248, a 32-bit value in register 6 (high half
        // loaded first, then OR-ed with a low half), field +124 in register 7 and zero in register
        // 8.
        bool ag = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19216);
        if (!ag) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool ah = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 6 receives the high half even when the call is skipped; only the OR and the
            // call sit behind the +28 test.
            ctx->SetS32(6, 1101922304);
            if (!ah) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 28587ul);
                ctx->SetU64(31, 3065560ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool ai = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19232);
        // aj becomes true only when +0 was nonzero and field +28 was zero, so nothing was called.
        // Registers 2 and 3 then already hold the base and the +0 value, and the reload below is
        // skipped; in every other case it runs.
        bool aj = false;
        if (!ai) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            aj = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!aj) {
                ctx->SetS32(6, -1488060416);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 13181ul);
                ctx->SetU64(31, 3065608ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        if (!aj) {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        bool ak = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19248);
        if (!ak) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool al = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 184090624);
            if (!al) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 64844ul);
                ctx->SetU64(31, 3065652ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool am = ctx->GetU64(3) == ctx->GetU64(0);
        // The last three blocks test field +36, the object from the base+10540 slot, and call
        // sub_0027ADE8 with it, an address at 19264, 19280 or 19296, a two-half value in register
        // 6 and field +124 in register 7; register 8 is not set for these.
        ctx->SetS32(5, ctx->GetS32(2) + 19264);
        bool an = false;
        if (!am) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            an = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!an) {
                ctx->SetS32(6, 1276903424);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(31, 3065696ul);
                ctx->SetU64(6, ctx->GetU64(6) | 4611ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        if (!an) {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        bool ao = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19280);
        // ap only guards the reset of register 2; word +0 is re-read just below on every path.
        bool ap = false;
        if (!ao) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            ap = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!ap) {
                ctx->SetS32(6, -1819213824);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(31, 3065740ul);
                ctx->SetU64(6, ctx->GetU64(6) | 18569ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        if (!ap) {
            ctx->SetS32(2, 5046272);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool aq = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19296);
        if (!aq) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            bool ar = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 716111872);
            if (!ar) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(31, 3065780ul);
                ctx->SetU64(6, ctx->GetU64(6) | 62296ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        // After all gated calls, sub_002ECC90 is called with the object in register 4, zero in
        // register 5 and 1 in register 6.
        ctx->SetS32(6, 1);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3065796ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002ECC90(ctx, ram);
        // Register 16 now holds 5308416 plus 19760, a second global area; its word at +364 is
        // re-read for each of the next four calls.
        ctx->SetS32(16, 5308416);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        ctx->SetU64(31, 3065816ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
        // sub_00344D18 gets the word at +364 and field +124; its result is kept in field +148 and
        // then passed to three sub_00344DD8 calls, with 10, 39 and 40 in register 6.
        sub_00344D18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, 10);
        ctx->SetU64(31, 3065836ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
        sub_00344DD8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
        ctx->SetS32(6, 39);
        ctx->SetU64(31, 3065852ul);
        // Register 5 is reloaded from +148 for each later call rather than relying on it surviving
        // the previous one.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        sub_00344DD8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
        ctx->SetS32(6, 40);
        ctx->SetU64(31, 3065868ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        sub_00344DD8(ctx, ram);
        // The word at +496 of the same area goes to sub_00277070 together with 73.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
        ctx->SetU64(31, 3065880ul);
        ctx->SetS32(5, 73);
        sub_00277070(ctx, ram);
        // Register 2 returns the object address that came in through register 4.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // Saved registers come back from the offsets they were stored at before the stack pointer
        // gives back its 112 bytes; OnReturn then continues at the address restored into register
        // 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
