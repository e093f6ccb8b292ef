/*
 * Initializes a structure whose address arrives in register 4, working only through CpuContext
 * registers and the ram buffer under MIPS register conventions. It opens a 112-byte stack frame
 * and saves registers 16 to 18 and 31. It clears the structure, builds five 16-byte records at
 * offsets 40 to 104, and copies nine shared objects from a global table based at 4784128 into
 * offsets 4 to 36, creating any slot that still reads zero. It then runs groups of calls that pass
 * those objects, fixed addresses and the records, each group gated on the word at offset 0. Last,
 * it attaches one more object at offset 188, restores the frame, returns the structure address in
 * register 2 and leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The body follows MIPS conventions: register 29 is the stack pointer, 31 the return address,
    /// 4 to 8 carry arguments, 2 carries results and 0 always reads as zero. The caller passes the
    /// structure in register 4 and a value in register 5 that ends up at offset 176.
    /// </summary>
    public static unsafe void sub_00296958(CpuContext* ctx, byte* ram)
    {
        // 2713944 is the decimal form of the hex address in the method name (0x296958). When
        // CheckEntry reports true, the method returns before touching any register or memory.
        if (RuntimeDispatcher.CheckEntry(2713944u, ctx, ram)) {
            return;
        }
        // The frame is 112 bytes and the same amount is added back just before leaving, so every
        // path must keep register 29 balanced. Layout: 128-bit saves of registers 16, 17 and 18 at
        // +96, +80 and +64, the return address at +48, and scratch space from +0 to +39.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        // Register 3 ends up as 5046272 - 6880 = 5039392, which is stored at structure offset 132
        // just before the first call.
        ctx->SetS32(3, ctx->GetS32(3) + -6880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 16 keeps the structure address for the whole method. It was saved above, so
        // under the convention it survives every call below and serves as the base for all
        // structure offsets.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // -1 is kept in register 2 and written to offset 164 just before sub_0027CA40 runs.
        ctx->SetS32(2, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The first argument to sub_0027CA40 is the address 192 bytes into the structure. Register
        // 5 still holds the caller's second argument at that call, and that value is also stored
        // at offset 176.
        ctx->SetS32(4, ctx->GetS32(16) + 192);
        // Clears individual words of the structure, including offsets 0 to 24, which later receive
        // the flag and cached object pointers. Offsets 132, 164 and 176 get their own values after
        // this run, so their order relative to the clearing matters.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 112u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 104u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 120u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 128u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 148u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 152u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 156u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 176u), ctx->GetU32(5));
        // Register 31 is set to 2714104, 160 bytes past the entry address, so that the callee
        // returns into this method. Every call below follows this pattern with its own return
        // point.
        ctx->SetU64(31, 2714104ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 164u), ctx->GetU32(2));
        sub_0027CA40(ctx, ram);
        // Each of the five record blocks works the same way. It copies 8 bytes from a fixed
        // address into stack scratch, sets register 18 to a fixed value, builds a 16-byte record
        // at sp+0, and the next block copies that record into the structure. Here the source is
        // 5046272 - 26488 = 5019784 and register 18 becomes 2883584 - 28208 = 2855376.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 2883584);
        ctx->SetS32(7, ctx->GetS32(2) + -26488);
        // A LoadDoubleLeft/LoadDoubleRight pair at addr+7 and addr moves one 8-byte value that
        // need not be 8-aligned, and the StoreDouble pair mirrors this for the write. Both halves
        // are required, because either one alone leaves part of the register or memory unchanged.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(7) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 16u));
        // Register 17 points at the 8 bytes just staged at sp+16 and is the second argument when
        // the record is built.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        ctx->SetS32(18, ctx->GetS32(3) + -28208);
        // The zero test on the structure address is taken before sp+8 is written. Whichever branch
        // runs, the record's word at +8 is the structure address and the word at +12 is register
        // 18.
        bool b = ctx->GetU64(16) == 0;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!b) {
            // With a nonzero structure, sub_00463750 is given sp in register 4, sp+16 in register
            // 5 and 8 in register 6. Register 18 is saved across the call, so it can still be
            // written to sp+12 afterwards.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2714164ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        } else {
            // With a zero structure address the call is skipped. Only the word at sp+0 is cleared
            // before register 18 goes to sp+12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -28088);
        // Copies the finished record from sp+0..15 into structure offsets 40..55: bytes 0..7
        // through register 8 and bytes 8..15 through register 4. The same step at the start of
        // each later block places the next records at 56, 72, 88 and 104.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 47u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 55u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 48u));
        // The second record's source, 5046272 - 26480 = 5019792, is staged at sp+32 rather than
        // sp+16. Register 5 already points there, which is why this block's call sets only
        // register 4 and register 6.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + -26480);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(6) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 39u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 32u));
        bool d = ctx->GetU64(16) == 0;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!d) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2714268ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // Third record: register 18 = 2883584 - 27968 = 2855616 and the source is 5046272 - 26472
        // = 5019800, staged again at sp+16 so register 17 supplies register 5.
        ctx->SetS32(18, ctx->GetS32(2) + -27968);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 63u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 71u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 64u));
        ctx->SetS32(2, ctx->GetS32(3) + -26472);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(2) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16u));
        bool f = ctx->GetU64(16) == 0;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!f) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2714372ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // Fourth record: register 18 = 2883584 - 27848 = 2855736 and the source is 5046272 - 26464
        // = 5019808. This record is the one later copied to offset 88 and tested before
        // sub_002806D8.
        ctx->SetS32(18, ctx->GetS32(2) + -27848);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 79u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 72u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 87u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 80u));
        ctx->SetS32(5, ctx->GetS32(3) + -26464);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(5) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 16u));
        bool h = ctx->GetU64(16) == 0;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!h) {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2714476ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 2883584);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 95u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 88u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 103u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 96u));
        // Fifth record: register 18 = 2883584 - 27728 = 2855856 and the source is 5046272 - 28408
        // = 5017864. It lands at offset 104, while the fourth, copied just above, sits at 88.
        ctx->SetS32(18, ctx->GetS32(2) + -27728);
        ctx->SetS32(8, ctx->GetS32(3) + -28408);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(8) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16u));
        bool j = ctx->GetU64(16) == 0;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!j) {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2714580ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        // 5046272 - 26456 = 5019816 is stored at offset 124 and later passed as a fourth argument.
        // From here on, register 17 holds the base 4784128 of a global table instead of a stack
        // address.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + -26456);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 111u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 104u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 119u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 112u));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124u), ctx->GetU32(2));
        // Nine lazy slots follow one rule. Read a global word; if it is zero, call sub_003C03B0
        // with a constant in register 4, pass its register 2 result to a slot-specific routine,
        // and store that routine's result in the slot. Either way, reread the slot and copy it
        // into the structure. Here slot +10544 uses 16 and sub_0027B220 and goes to offset 4. A
        // nonzero slot is reused without any call, so creation repeats only while the slot still
        // reads zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544u)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
            ctx->SetS32(17, 4784128);
        } else {
            // 16 goes to register 4 for sub_003C03B0. Its result in register 2 is then moved into
            // register 4 as the only argument of sub_0027B220.
            ctx->SetU64(31, 2714664ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714672ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10544u), ctx->GetU32(2));
            // Rereading the slot after the store leaves register 3 holding the slot value on both
            // paths, so the shared write to offset 4 serves both.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544u)));
            ctx->SetS32(17, 4784128);
        }

        // Slot +10548 uses 16 and sub_0027B500 when zero and is copied to offset 8. Its load
        // happens before the previous value is written to offset 4, and because the two addresses
        // differ, the order does not change the result.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548u)));
        bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(3));
        if (!l) {
            ctx->SetU64(31, 2714704ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714712ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10548u), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548u)));
        // Register 17 is set back to 4784128 before each slot so the table base is in place. Slot
        // +10552 uses 16 and sub_0027B8D8 and goes to offset 12.
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552u)));
        bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(3));
        if (!m) {
            ctx->SetU64(31, 2714744ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714752ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10552u), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552u)));
        ctx->SetS32(17, 4784128);
        // Slot +12096 uses 16 and sub_00280568 and goes to offset 16. That object later becomes
        // the first argument of sub_002806D8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096u)));
        bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(3));
        if (!n) {
            ctx->SetU64(31, 2714784ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714792ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12096u), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096u)));
        ctx->SetS32(17, 4784128);
        // Slot +10560 uses 16 and sub_0027C2A8 and goes to offset 20.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560u)));
        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(3));
        if (!o) {
            ctx->SetU64(31, 2714824ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714832ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10560u), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560u)));
        ctx->SetS32(17, 4784128);
        // Slot +12100 uses 16 and sub_00280950 and goes to offset 24.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100u)));
        bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), ctx->GetU32(3));
        if (!p) {
            ctx->SetU64(31, 2714864ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714872ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12100u), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100u)));
        ctx->SetS32(17, 4784128);
        // Slot +10520 passes 20 to sub_003C03B0 and uses sub_0027A020, then goes to offset 28. A
        // nonzero word at offset 28 is also required by each of the five sub_0027A1D0 calls
        // further down.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520u)));
        bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24u), ctx->GetU32(3));
        if (!q) {
            ctx->SetU64(31, 2714904ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714912ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10520u), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520u)));
        ctx->SetS32(17, 4784128);
        // Slot +10524 passes 32 to sub_003C03B0 and uses sub_00272B68, then goes to offset 32.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524u)));
        bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28u), ctx->GetU32(3));
        if (!r) {
            ctx->SetU64(31, 2714944ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714952ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10524u), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524u)));
        ctx->SetS32(17, 4784128);
        // Slot +10540 passes 140 to sub_003C03B0 and uses sub_00273678. Its value is read into
        // register 4 rather than 3 and stored at offset 36.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540u)));
        bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), ctx->GetU32(3));
        if (!s) {
            ctx->SetU64(31, 2714984ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2714992ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10540u), ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540u)));
        // Offset 0, cleared at the start, becomes 1 here. Every later call block rereads it and
        // skips its call if it reads zero, so a callee that clears it stops all remaining gated
        // calls.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2));
        // Decides whether sub_002806D8 runs, using the fourth record at offset 88. Register 4
        // becomes 1 when the word at offset 96 is nonzero, or, if that word is zero, when the word
        // at offset 88 is nonzero. Example: +96 = 0 and +88 = 0 leave register 4 at 0 and skip the
        // call. Register 6 keeps the record address as the third argument.
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), ctx->GetU32(4));
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
        bool t = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88u)));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, 1);
        }
        bool u = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!u) {
            // Arguments: register 4 is the object at offset 16 (slot +12096), register 5 is 75,
            // register 6 is the record at offset 88, and register 7 is the value at offset 124.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
            ctx->SetS32(5, 75);
            ctx->SetU64(31, 2715072ul);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
            sub_002806D8(ctx, ram);
            ctx->SetS32(2, 5046272);
        }

        // The offset-0 flag gates sub_0027B380, which gets the object at offset 4, the address
        // 5046272 - 26448 = 5019824, and the first record at offset 40. Register 5 is set even
        // when the call is skipped, and the next block overwrites it before any use.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool v = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26448);
        if (!v) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            ctx->SetU64(31, 2715100ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        // Eight blocks call sub_0027B660 with the object at offset 8 and the second record at
        // offset 56. They differ only in register 5: 5046272 minus 26432, 26408, 26384, 26368,
        // 26344, 26320, 26296 or 26272. Each block rereads offset 0 first, because the previous
        // call may have changed it.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool w = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26432);
        if (!w) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715128ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool x = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26408);
        if (!x) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715156ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool y = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26384);
        if (!y) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715184ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool z = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26368);
        if (!z) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715212ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aa = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26344);
        if (!aa) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715240ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ab = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26320);
        if (!ab) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715268ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ac = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26296);
        if (!ac) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715296ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ad = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26272);
        if (!ad) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2715324ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        // Four blocks call sub_0027BA38 with the object at offset 12 and the third record at
        // offset 72. Register 5 is 5046272 minus 26248, 26232, 26216 or 26200.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ae = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26248);
        if (!ae) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2715352ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool af = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26232);
        if (!af) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2715380ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ag = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26216);
        if (!ag) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2715408ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ah = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26200);
        if (!ah) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2715436ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        // Five blocks call sub_0027A1D0, each needing both the offset-0 flag and the offset-28
        // object to be nonzero. Register 5 is 5046272 minus 26176, 26160, 26144, 26120 or 26096.
        // Register 6 is a per-call 32-bit constant formed from a preloaded upper value ORed with a
        // 16-bit low part. Register 7 is the offset-124 value and register 8 is zero.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ai = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26176);
        bool aj = false;
        if (!ai) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
            aj = ctx->GetU64(4) == 0;
            ctx->SetS32(2, 5046272);
            if (!aj) {
                ctx->SetS32(6, -1617756160);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                ctx->SetU64(31, 2715484ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // The reread is skipped only when the call was skipped because offset 28 was zero. In that
        // case register 3 still holds the nonzero flag read just above and register 2 was already
        // reset, so the next test sees the same values on every path.
        if (!aj) {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        // This block needs no skip variable, because the block after it always rereads offset 0
        // itself.
        bool ak = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26160);
        if (!ak) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
            bool al = ctx->GetU64(4) == 0;
            ctx->SetS32(2, 5046272);
            if (!al) {
                ctx->SetS32(6, -769654784);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
                ctx->SetU64(6, ctx->GetU64(6) | 20885ul);
                ctx->SetU64(31, 2715532ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool am = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26144);
        bool an = false;
        if (!am) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
            an = ctx->GetU64(4) == 0;
            ctx->SetS32(2, 5046272);
            if (!an) {
                ctx->SetS32(6, -1065091072);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
                ctx->SetU64(6, ctx->GetU64(6) | 10261ul);
                ctx->SetU64(31, 2715580ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // As in the first sub_0027A1D0 block, the reread is skipped only when offset 28 read zero
        // and register 3 already holds the flag.
        if (!an) {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        bool ao = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26120);
        if (!ao) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
            bool ap = ctx->GetU64(4) == 0;
            ctx->SetS32(2, 5046272);
            if (!ap) {
                ctx->SetS32(6, -1315176448);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
                ctx->SetU64(6, ctx->GetU64(6) | 53217ul);
                ctx->SetU64(31, 2715628ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aq = ctx->GetU64(3) == 0;
        ctx->SetS32(5, ctx->GetS32(2) + -26096);
        if (!aq) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
            bool ar = ctx->GetU64(4) == 0;
            // Here register 6's upper value is loaded before the offset-28 test. It matters only
            // when the call runs.
            ctx->SetS32(6, 526778368);
            if (!ar) {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124u)));
                ctx->SetU64(6, ctx->GetU64(6) | 51605ul);
                ctx->SetU64(31, 2715672ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // From here on nothing is gated. sub_00277070 gets the word at 5308416 + 20256 = 5328672
        // in register 4 and 46 in register 5.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 46);
        ctx->SetU64(31, 2715688ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20256u)));
        sub_00277070(ctx, ram);
        ctx->SetU64(31, 2715696ul);
        // As with the lazy slots, 196 goes to sub_003C03B0 and its result feeds sub_0029ABA8. This
        // result is not cached globally; it is stored in the structure at offset 188.
        ctx->SetS32(4, 196);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2715704ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0029ABA8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 188u), ctx->GetU32(2));
        // The structure address becomes the return value in register 2. Offsets 172, 180 and 184
        // are cleared only after the last call, so they read zero on return whatever the callees
        // wrote there.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 172u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 180u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 184u), ctx->GetU32(0));
        // Registers 16 to 18 are restored only after the final structure stores, because register
        // 16 is still the base address for those stores.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));

        // The return address is restored from +48 before the 112 bytes are released, which brings
        // register 29 back to its value at entry.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);

        // Leaves by handing the restored register 31 to OnReturn instead of only returning from
        // the C# method.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
