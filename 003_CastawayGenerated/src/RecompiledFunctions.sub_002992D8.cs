/*
 * Sets up an object whose address arrives in register 4, using an emulated MIPS register file
 * (ctx) and memory image (ram). It clears the object's fields and passes three inner regions to
 * helper routines. It then builds five 16-byte records at offsets 40 to 119 from constant data
 * staged on the stack, and fills offsets 4 to 36 with values from nine global slots, each filled
 * on first use. While the word at offset 0 is nonzero, it makes a long series of calls pairing
 * those values with constant addresses. It finishes with calls driven by two other global pointers
 * and by the second and third arguments, then returns the object pointer in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Follows the MIPS calling convention held in ctx: arguments in registers 4, 5 and 6, return
    /// address in register 31, stack pointer in register 29, and the result in register 2.
    /// Registers 16 to 20 belong to the caller, so they are saved on entry and restored before
    /// returning. Every memory access goes through Ps2Memory with a 32-bit address taken from a
    /// register.
    /// </summary>
    public static unsafe void sub_002992D8(CpuContext* ctx, byte* ram)
    {
        // PS2 entry 0x002992D8
        if (RuntimeDispatcher.CheckEntry(2724568u, ctx, ram))
                return;
        // Opens a 144-byte frame. Offsets 0 to 39 hold scratch records, offset 48 holds the return
        // address, and offsets 64 to 143 hold five 16-byte register saves. All of these are undone
        // in reverse at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(3, 5046272);
        // Saves the full 128-bit contents of registers 16 to 20, interleaved with other setup. The
        // exit path reloads them from the same offsets, 128, 112, 96, 80 and 64.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetS32(7, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // Adding register 0, which MIPS keeps at zero, turns this into a plain copy, so register
        // 16 holds the object pointer from the first argument. It survives every call below
        // because it is a saved register.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(3) + -7312);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        ctx->SetS32(7, ctx->GetS32(7) + -7288);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // Keeps the second argument in register 19 and, two lines down, the third in register 20;
        // both are only used at the very end.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        // Clears 21 words of the object: offsets 0 to 24 in steps of 4, the halves at 40 to 112
        // that the records below overwrite, and 120, 128 and 140. Offsets 28 to 36 are left alone
        // here because they are filled later from the global slots.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 212);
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
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        // Register 3 was built as 5046272 - 7312 = 5038960 and register 7 as 5046272 - 7288 =
        // 5038984. These two constant addresses go to offsets 136 and 132.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(3));
        // Before each call, register 31 gets the address that the callee returns to. Here 2724720
        // is the entry 2724568 plus 152. The same pattern repeats before every call below, each
        // time with a larger value.
        ctx->SetU64(31, 2724720ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(7));
        // Register 4 was set to the object plus 212 a few lines earlier. The next two calls get
        // the object plus 216 and the object plus 376, so three separate inner regions are handed
        // off in this order.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2724728ul);
        ctx->SetS32(4, ctx->GetS32(16) + 216);
        sub_00272230(ctx, ram);
        ctx->SetU64(31, 2724736ul);
        ctx->SetS32(4, ctx->GetS32(16) + 376);
        sub_0027CA40(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 2883584);
        ctx->SetS32(7, ctx->GetS32(2) + -24904);
        // A left/right load pair reads the eight bytes at 5046272 - 24904 = 5021368 into register
        // 4 without needing 8-byte alignment. The matching store pair puts them at stack offset
        // 16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        // Register 17 now points at the staged eight bytes (stack offset 16), and register 18 =
        // 2883584 - 23304 = 2860280 becomes the last word of the first record.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        ctx->SetS32(18, ctx->GetS32(3) + -23304);
        // This only tests whether the object pointer is zero. The field writes above have already
        // happened, so the test just chooses how the stack record at offsets 0 to 15 is filled.
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        // Offset 8 of the stack record gets the object pointer on both paths, so word 8 of every
        // record built here is the object address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!b)
        {
            // The call receives the stack record base in register 4, the staged bytes at stack
            // offset 16 in register 5, and 8 in register 6. What it leaves at stack offsets 0 to 7
            // becomes the first half of the record.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2724796ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            // The flag is the constant 1, so the jump to L0 always happens after the call. The two
            // writes after this block therefore run only when the object pointer is zero.
            int c = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
            if (c != 0)
            {
                goto L0;
            }
        }
        // Zero-pointer path: only the first word of the record is cleared, so stack offsets 4 to 7
        // keep whatever was there. Offset 12 still gets register 18, as on the other path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        // Both paths join here with a complete 16-byte record at stack offset 0: eight bytes from
        // the call or the clear, the object pointer, and the constant in register 18.
        L0: ;
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // Register 18 is loaded early for the next record: 2883584 - 23184 = 2860400, which is 120
        // above the previous value. Each record step below adds 120 again.
        ctx->SetS32(18, ctx->GetS32(2) + -23184);
        // Reads the record as two 8-byte values, stack offsets 0 to 7 into register 8 and 8 to 15
        // into register 4. The next four stores copy them to object offsets 40 to 55.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48u);
        // Register 5 is set to stack offset 32 before the zero test and is not reset inside the
        // branch. The second record's call therefore reads its eight bytes from offset 32, not 16.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        // Stages the eight bytes at 5046272 - 24896 = 5021376, which is 8 above the first source,
        // at stack offset 32.
        ctx->SetS32(6, ctx->GetS32(3) + -24896);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        bool d = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        // Same scheme as the first record: when the object pointer is nonzero, the call fills
        // stack offsets 0 to 7; either way, offset 12 gets 2860400.
        if (!d)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2724900ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            int e = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
            if (e != 0)
            {
                goto L1;
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L1: ;
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // Third record: register 18 becomes 2883584 - 23064 = 2860520. The record just finished is
        // copied to object offsets 56 to 71 through registers 7 and 8.
        ctx->SetS32(18, ctx->GetS32(2) + -23064);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64u);
        // Stages the eight bytes at 5046272 - 24888 = 5021384 at stack offset 16. Register 17
        // still points there, and the call below passes it again as the source.
        ctx->SetS32(2, ctx->GetS32(3) + -24888);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        bool f = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!f)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2725004ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            int g = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
            if (g != 0)
            {
                goto L2;
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L2: ;
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        // Fourth record: register 18 becomes 2883584 - 22944 = 2860640. The previous record lands
        // at object offsets 72 to 87.
        ctx->SetS32(18, ctx->GetS32(2) + -22944);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80u);
        // Source for the fourth record is 5046272 - 24880 = 5021392, again staged at stack offset
        // 16.
        ctx->SetS32(5, ctx->GetS32(3) + -24880);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        bool h = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!h)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2725108ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            int i = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
            if (i != 0)
            {
                goto L3;
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L3: ;
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 2883584);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 96u);
        // Fifth record: register 18 becomes 2883584 - 22824 = 2860760. The fourth record lands at
        // object offsets 88 to 103.
        ctx->SetS32(18, ctx->GetS32(2) + -22824);
        // The fifth source breaks the 8-byte step of the previous four: it is 5046272 - 28408 =
        // 5017864.
        ctx->SetS32(8, ctx->GetS32(3) + -28408);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        bool j = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!j)
        {
            // The argument registers are set in the opposite order here; this has no effect
            // because neither value depends on the other.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2725212ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            int k = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
            if (k != 0)
            {
                goto L4;
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L4: ;
        ctx->SetS32(2, 5046272);
        // Register 18 is repurposed as 5046272 - 24872 = 5021400. It is stored at object offset
        // 124 and later passed as the argument of the call on the line marked 379.
        ctx->SetS32(18, ctx->GetS32(2) + -24872);
        // Register 17 becomes the base 4784128 of a table of global word slots. It is reloaded
        // before each slot because the calls below may change it.
        ctx->SetS32(17, 4784128);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        // The fifth record is copied to object offsets 104 to 119, completing the five records at
        // 40, 56, 72, 88 and 104.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(18));
        // Lazy-fill pattern, repeated nine times: read a global slot (here 4784128 + 10544 =
        // 4794672); if it is zero, call sub_003C03B0 with a size-like number in register 4, pass
        // its register-2 result to a second routine, and store that routine's register-2 result
        // back into the slot. The slot is then read again so the object receives the stored value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        // The flag is true when the slot already holds a value; only a zero slot takes the branch,
        // so a filled slot is never refilled.
        bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 3 is read at the same time, so when the slot is already filled the value to
        // copy is ready without another read.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        if (!l)
        {
            ctx->SetU64(31, 2725296ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725304ul);
            // The first call's result is passed unchanged as the only argument of the second call.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            // What gets cached is whatever the second call leaves in register 2, not the first
            // call's result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        }
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The value of each slot is stored one step later, while the next slot is being tested.
        // Mapping: 10544 to offset 4, 10548 to 8, 10552 to 12, 12096 to 16, 10560 to 20, 12100 to
        // 24, 10520 to 28, 10524 to 32 and 10540 to 36.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        if (!m)
        {
            ctx->SetU64(31, 2725336ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725344ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        // Re-reads slot 10548 on both paths. When the branch was taken, this picks up the value it
        // just stored.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!n)
        {
            ctx->SetU64(31, 2725376ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725384ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        ctx->SetS32(17, 4784128);
        // The fourth slot, 4784128 + 12096 = 4796224, lies outside the run of 105xx offsets, as
        // does 12100 two slots later; both follow the same fill rule.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!o)
        {
            ctx->SetU64(31, 2725416ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725424ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!p)
        {
            ctx->SetU64(31, 2725456ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725464ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!q)
        {
            ctx->SetU64(31, 2725496ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725504ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if (!r)
        {
            ctx->SetU64(31, 2725536ul);
            // This slot passes 20 as the first call's argument instead of 16. The next two slots
            // pass 32 and 140.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725544ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!s)
        {
            ctx->SetU64(31, 2725576ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725584ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        bool t = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!t)
        {
            ctx->SetU64(31, 2725616ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2725624ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // Last slot in the run (4784128 + 10540). Its value reaches object offset 36 only
            // through the store next to the call on the line marked 379.
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        // Sets the word at object offset 0 to 1. Every call from here on is guarded by that word
        // being nonzero.
        ctx->SetS32(2, 1);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(31, 2725652ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
        // The only argument is register 4 = 5021400, the same constant stored at offset 124.
        // Register 2 still holds 1 going in, but the store at offset 148 below saves whatever this
        // call returns in register 2.
        sub_00279B18(ctx, ram);
        ctx->SetS32(3, 5046272);
        // First call group: each step loads the flag at offset 0, sets register 5 to a constant
        // address, and, if the flag is nonzero, calls sub_0027B380 with the offset-4 value, that
        // address, and the record at offset 40. The flag is re-read before each call, so a change
        // made during one call affects the next test.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Register 5 here is 5046272 - 24856 = 5021416. It is set whether or not the call runs,
        // and each later step overwrites it.
        ctx->SetS32(5, ctx->GetS32(3) + -24856);
        bool u = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(2));
        if (!u)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725684ul);
            // The third argument is the address of the first record (object plus 40), not a copy
            // of its contents.
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool v = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24840);
        if (!v)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725712ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool w = ctx->GetU64(3) == ctx->GetU64(0);
        // Most steps in these groups move register 5 up by 16; this one moves it by 24 (from
        // -24840 to -24816). Several later steps also use 24.
        ctx->SetS32(5, ctx->GetS32(2) + -24816);
        if (!w)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725740ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool x = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24800);
        if (!x)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725768ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool y = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24784);
        if (!y)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725796ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool z = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24768);
        if (!z)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725824ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aa = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24752);
        if (!aa)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725852ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ab = ctx->GetU64(3) == ctx->GetU64(0);
        // The constants keep climbing in 16-byte steps: here 5046272 - 24736 = 5021536.
        ctx->SetS32(5, ctx->GetS32(2) + -24736);
        if (!ab)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725880ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ac = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24720);
        if (!ac)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725908ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ad = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24704);
        if (!ad)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725936ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ae = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24688);
        if (!ae)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725964ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool af = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24672);
        if (!af)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2725992ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ag = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24656);
        if (!ag)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2726020ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ah = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24640);
        if (!ah)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2726048ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ai = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24624);
        if (!ai)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2726076ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aj = ctx->GetU64(3) == ctx->GetU64(0);
        // Last of the 16 sub_0027B380 calls; its address is 5046272 - 24608 = 5021664.
        ctx->SetS32(5, ctx->GetS32(2) + -24608);
        if (!aj)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2726104ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ak = ctx->GetU64(3) == ctx->GetU64(0);
        // Second group: three calls to sub_0027B660 using the value at offset 8 and the record at
        // offset 56, with register 5 continuing at 5046272 - 24592.
        ctx->SetS32(5, ctx->GetS32(2) + -24592);
        if (!ak)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2726132ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool al = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24576);
        if (!al)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2726160ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool am = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24560);
        if (!am)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2726188ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool an = ctx->GetU64(3) == ctx->GetU64(0);
        // Third group: nineteen calls to sub_0027BA38 using the value at offset 12 and the record
        // at offset 72. The flag at offset 0 is still checked before each one.
        ctx->SetS32(5, ctx->GetS32(2) + -24544);
        if (!an)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726216ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ao = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24528);
        if (!ao)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726244ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ap = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24512);
        if (!ap)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726272ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aq = ctx->GetU64(3) == ctx->GetU64(0);
        // The step to -24488 is 24; from -24352 on, every step in this group is 24, ending at
        // 5046272 - 24184 = 5022088.
        ctx->SetS32(5, ctx->GetS32(2) + -24488);
        if (!aq)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726300ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ar = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24472);
        if (!ar)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726328ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool @as = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24456);
        if (!@as)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726356ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool at = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24440);
        if (!at)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726384ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool au = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24424);
        if (!au)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726412ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool av = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24408);
        if (!av)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726440ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool aw = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24392);
        if (!aw)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726468ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ax = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24376);
        if (!ax)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726496ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ay = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24352);
        if (!ay)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726524ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool az = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24328);
        if (!az)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726552ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ba = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24304);
        if (!ba)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726580ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bb = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24280);
        if (!bb)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726608ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bc = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24256);
        if (!bc)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726636ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bd = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24232);
        if (!bd)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726664ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool be = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24208);
        if (!be)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726692ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bf = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24184);
        if (!bf)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2726720ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        // No argument is set up for this call. Its register-2 result chooses between two ways of
        // supplying the value passed in register 6 to the following sub_0027A1D0 calls.
        ctx->SetU64(31, 2726728ul);
        sub_002E8BA8(ctx, ram);
        // The result is tested before register 2 is overwritten with 5046272. Both paths rely on
        // that base when forming register 5.
        bool bg = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!bg)
        {
            // Nonzero-result path: one call, guarded by the flag at offset 0 and by the value at
            // offset 28 (the pointer from slot 10520), which goes in as register 4. If either is
            // zero, control skips to L7.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool bh = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + -24168);
            if (bh)
            {
                goto L7;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bi = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 6 is built in two steps: the upper half comes from the constant 1758986240,
            // whose low 16 bits are zero, and the next OR with 46299 fills those low bits.
            ctx->SetS32(6, 1758986240);
            if (bi)
            {
                goto L7;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(6, ctx->GetU64(6) | 46299ul);
            ctx->SetU64(31, 2726776ul);
            // Register 8 is cleared to zero for every sub_0027A1D0 call; register 7 is always the
            // constant from offset 124.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
            // The constant 1 makes this jump unconditional, so this path skips the three
            // table-driven calls and goes straight to L8.
            int bj = 1;
            ctx->SetS32(3, 5046272);
            if (bj != 0)
            {
                goto L8;
            }
        }
        // Zero-result path: three calls whose register-6 value is read from consecutive words of a
        // table, with register 17 kept as the 5046272 base.
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(5, ctx->GetS32(3) + -24168);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bk = ctx->GetU64(3) == ctx->GetU64(0);
        // The offset 4294961624 wraps around in 32-bit arithmetic to -5672, so this reads the word
        // at 5046272 - 5672 = 5040600. The next two steps read 5040604 and 5040608.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294961624u));
        if (!bk)
        {
            // Each call needs both the flag at offset 0 and a nonzero value at offset 28. When
            // either is zero, the call is skipped but the table walk continues.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bl = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (bl)
            {
                goto L5;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2726836ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        // Register 3 must be 5046272 at the label because the next step computes register 5 from
        // it. The skip branch has already loaded it.
        ctx->SetS32(3, 5046272);
        L5: ;
        // Register 2 becomes the table base 5040600, so the word read two lines down is at
        // 5040604.
        ctx->SetS32(2, ctx->GetS32(17) + -5672);
        ctx->SetS32(5, ctx->GetS32(3) + -24152);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bm = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        if (!bm)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bn = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (bn)
            {
                goto L6;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2726884ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, ctx->GetS32(17) + -5672);
        L6: ;
        // Third table step: register 5 = 5046272 - 24136, and register 6 is the word at 5040600 +
        // 8.
        ctx->SetS32(5, ctx->GetS32(3) + -24136);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bo = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        if (!bo)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bp = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (bp)
            {
                // When offset 28 is zero, this jumps to L8 and skips L7. Register 3 was already
                // set to 5046272 just above, which is what L7 would have done.
                goto L8;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2726932ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        L7: ;
        ctx->SetS32(3, 5046272);
        // Both paths meet here with register 3 at 5046272. What follows is six more sub_0027A1D0
        // calls, with register 6 taken from a second table.
        L8: ;
        ctx->SetS32(2, 5046272);
        ctx->SetS32(5, ctx->GetS32(3) + -24120);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bq = ctx->GetU64(3) == ctx->GetU64(0);
        // Wraps to 5046272 - 5584 = 5040688. The later steps read offsets 4, 8, 12, 16 and 20 of
        // this table, while register 5 rises by 16 from 5046272 - 24120.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294961712u));
        if (!bq)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool br = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (br)
            {
                goto L9;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2726984ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(3, 5046272);
        L9: ;
        // Register 2 is recomputed from register 17 rather than kept, because it is not preserved
        // across the preceding call.
        ctx->SetS32(2, ctx->GetS32(17) + -5584);
        ctx->SetS32(5, ctx->GetS32(3) + -24104);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bs = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        if (!bs)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bt = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (bt)
            {
                goto L10;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2727032ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, ctx->GetS32(17) + -5584);
        L10: ;
        ctx->SetS32(5, ctx->GetS32(3) + -24088);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bu = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        if (!bu)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bv = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (bv)
            {
                goto L11;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2727080ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(3, 5046272);
        L11: ;
        ctx->SetS32(2, ctx->GetS32(17) + -5584);
        ctx->SetS32(5, ctx->GetS32(3) + -24072);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool bw = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        if (!bw)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bx = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (bx)
            {
                goto L12;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2727128ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, ctx->GetS32(17) + -5584);
        L12: ;
        ctx->SetS32(5, ctx->GetS32(3) + -24056);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool by = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
        if (!by)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool bz = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5046272);
            if (bz)
            {
                goto L13;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2727176ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(3, 5046272);
        L13: ;
        ctx->SetS32(2, ctx->GetS32(17) + -5584);
        ctx->SetS32(5, ctx->GetS32(3) + -24040);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ca = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        if (!ca)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool cb = ctx->GetU64(4) == ctx->GetU64(0);
            // Unlike the earlier steps, this one reloads register 2 rather than register 3,
            // because the next section forms register 5 from register 2. On the skip path,
            // register 3 still holds the flag value read just above.
            ctx->SetS32(2, 5046272);
            if (cb)
            {
                goto L14;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2727224ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        L14: ;
        bool cc = ctx->GetU64(3) == ctx->GetU64(0);
        // Final group: up to three calls to sub_0027ADE8, guarded by the flag at offset 0 and the
        // value at offset 36 (from slot 10540), which goes in as register 4, with register 7 again
        // the constant at offset 124.
        ctx->SetS32(5, ctx->GetS32(2) + -24024);
        if (!cc)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            bool cd = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (cd)
            {
                goto L15;
            }
            // Register 6 again comes from a constant with clear low 16 bits, OR-ed with 18569. The
            // next two calls use 1993867264 with 7210 and 6553600 with 44053.
            ctx->SetS32(6, -1819213824);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2727268ul);
            ctx->SetU64(6, ctx->GetU64(6) | 18569ul);
            sub_0027ADE8(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        L15: ;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool ce = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -24000);
        if (!ce)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            bool cf = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (cf)
            {
                goto L16;
            }
            ctx->SetS32(6, 1993867264);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            ctx->SetU64(31, 2727312ul);
            ctx->SetU64(6, ctx->GetU64(6) | 7210ul);
            sub_0027ADE8(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        L16: ;
        bool cg = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -23984);
        if (!cg)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, 6553600);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2727356ul);
                ctx->SetU64(6, ctx->GetU64(6) | 44053ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        // -65536 has its low 16 bits clear, and OR-ing in 65535 sets them, so register 2 ends with
        // all 32 low bits set, the value -1 as a signed word, which goes to offset 144.
        ctx->SetS32(2, -65536);
        ctx->SetS32(3, 5308416);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        // Register 18 becomes 5308416 + 19760 = 5328176, the base of a second global block.
        // Offsets 372 and 496 are read from it below.
        ctx->SetS32(18, ctx->GetS32(3) + 19760);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 372u));
        bool ch = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 17 defaults to zero, so when the pointer at 5328548 is zero, the three calls
        // below are skipped as if the inner pointer were zero.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!ch)
        {
            // Follows the global pointer and reads the word 1424 bytes into what it points to.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
        }
        bool ci = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // When that inner value is nonzero, three calls each get the object in register 4 and the
        // value in register 5, in this fixed order. Register 4 is reset before each call because a
        // callee may change it.
        if (!ci)
        {
            ctx->SetU64(31, 2727408ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0029A9D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2727420ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002BA808(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2727432ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0029AA68(ctx, ram);
        }
        // The third argument, kept in register 20, decides only whether sub_00277070 runs. It
        // receives the word at 5328176 + 496 and the constant 39.
        bool cj = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        if (!cj)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496u));
            ctx->SetU64(31, 2727452ul);
            ctx->SetS32(5, 39);
            sub_00277070(ctx, ram);
            // Register 5 was replaced by 39 for that call, so the second argument is loaded into
            // it again. The last call must always see it, whichever branch ran.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2727468ul);
        // Final call: the object, the second argument and zero, in registers 4, 5 and 6.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0029A7F0(ctx, ram);
        // The result in register 2 is the object pointer that came in as the first argument.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores registers 16 to 20 and the return address from the offsets used on entry. The
        // restore has to happen before the frame is released on the next line but one.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Passes the restored register 31, the caller's return address saved at stack offset 48,
        // to the dispatcher, rather than returning to a C# caller directly.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
