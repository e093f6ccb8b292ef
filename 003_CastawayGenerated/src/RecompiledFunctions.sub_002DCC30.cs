/*
 * Sets up an object whose address arrives in register 4 and is kept in register 16. It reserves a
 * 112-byte stack frame, zeroes a run of the object's 32-bit fields, and fills five 16-byte entries
 * at offsets 40, 56, 72, 88 and 104, each built on the stack from an 8-byte value, the object
 * address and a constant. It then fills the pointer fields at offsets 4 through 36 from nine
 * global slots based at 4784128. Any slot that is still zero is created by passing a size to
 * sub_003C03B0 and its result to a per-slot routine, and the outcome is cached in the slot. Offset
 * 0 is set to 1 and is tested before the sub_0027B660, sub_0027ADE8 and sub_002806D8 calls.
 * Unconditional calls close the method, which returns the object address in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects ctx to hold the object address in register 4 and the caller's return address in
    /// register 31; every Ps2Memory call addresses ram through 32-bit register values.
    /// </summary>
    public static void sub_002DCC30(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the method returns at once, before the
        // frame is reserved or any register or memory is changed, so nothing needs undoing on that
        // path.
        if (RuntimeDispatcher.CheckEntry(0x002DCC30, ctx, ram)) return;
        // Reserves 112 bytes below register 29, the stack pointer. The saves at sp+96, +80 and +64
        // (128-bit copies of registers 16, 17 and 18) and at sp+48 (register 31) lie inside this
        // frame, and the restores and the +112 at the end must use the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Constants are built as a base plus a signed offset: 4980736 + (-2192) = 4978544, which
        // goes to offset 132 and is replaced there by 5059400 a few lines later.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Adding register 0, which is always zero, copies the object address from register 4 into
        // register 16, the base for every field write in the rest of the method.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Worked values: register 3 = 5046272 + 14504 = 5060776 goes to offset 136; register 4 =
        // 5046272 + 13128 = 5059400 goes to offset 132; register 8 = 5058144 is the source of the
        // first 8-byte value; register 18 = 3080192 - 22168 = 3058024 becomes the +12 word of the
        // first stack entry.
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        ctx->SetS32(5, 5046272);
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, ctx->GetS32(3) + 14504);
        ctx->SetS32(18, ctx->GetS32(2) + -22168);
        ctx->SetS32(4, ctx->GetS32(4) + 13128);
        ctx->SetS32(8, ctx->GetS32(5) + 11872);
        // LoadDoubleLeft at +7 paired with LoadDoubleRight at +0 reads 8 bytes that need not be
        // 8-aligned into register 2. The Store pair writes them to sp+16, and register 17 then
        // points there as the source for the first helper call.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(4));
        // Zeroes 23 words: offsets 0 to 24 in steps of 4, every 8 bytes from 40 to 112, then 120,
        // 128 and 140 through 152. Offsets 28, 32, 36 and 124 are filled later, and the 40–119
        // range is overwritten by the five entries.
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
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        // The zero test on the object address comes before the store to sp+8, and the same test
        // repeats for each of the five entries. Each stack entry holds the first 8 bytes at sp+0
        // (left by sub_00463750, or only the word at sp+0 cleared when the test is true), the
        // object address at sp+8 and the register 18 constant at sp+12.
        bool selfIsNull1 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!selfIsNull1)
        {
            // sub_00463750 gets register 4 = sp, register 5 = sp+16 (through register 17) and
            // register 6 = 8. Register 31 carries 3001604, which is 212 bytes past this method's
            // entry at 0x002DCC30 = 3001392.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3001604UL);
            ctx->SetS32(6, 8);
            RecompiledFunctions.sub_00463750(ctx, ram);
            // Register 18 is stored at sp+12 here, so the first entry keeps 3058024. The reload of
            // register 18 on the next lines only affects the following entry.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Register 18 becomes 3080192 - 22048 = 3058144 for the second entry; each later entry
        // adds 120, giving 3058264, 3058384 and 3058504.
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -22048);
        // The 16 bytes at sp..sp+15 are read as two unaligned doublewords into registers 4 and 6
        // and written to object offsets 40–55. Both loads finish before any store, and register 4
        // is then free for the next call.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48u);
        // Register 5 is pointed at sp+32, and the 8 bytes at 5046272 + 11880 = 5058152 are copied
        // there.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(7, ctx->GetS32(3) + 11880);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        bool selfIsNull2 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!selfIsNull2)
        {
            // Register 5 still holds sp+32 from above, because only registers 4, 6 and 31 are set
            // here. The other four entries reload register 5 from register 17 (sp+16).
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3001708UL);
            ctx->SetS32(6, 8);
            RecompiledFunctions.sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // The third step copies the stack entry into offsets 56–71, then loads 8 bytes from
        // 5046272 + 11888 = 5058160 into sp+16 for the next call.
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -21928);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 64u);
        ctx->SetS32(4, ctx->GetS32(3) + 11888);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
        bool selfIsNull3 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!selfIsNull3)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3001812UL);
            ctx->SetS32(6, 8);
            RecompiledFunctions.sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // The stack entry goes to offsets 72–87; the next 8-byte source is 5046272 + 11896 =
        // 5058168.
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -21808);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 80u);
        ctx->SetS32(6, ctx->GetS32(3) + 11896);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
        bool selfIsNull4 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!selfIsNull4)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3001916UL);
            ctx->SetS32(6, 8);
            RecompiledFunctions.sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // The stack entry goes to offsets 88–103; the last 8-byte source is 5046272 - 1416 =
        // 5044856, below the base unlike the others.
        ctx->SetS32(2, 3080192);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, ctx->GetS32(2) + -21688);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 96u);
        ctx->SetS32(2, ctx->GetS32(3) + -1416);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        bool selfIsNull5 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!selfIsNull5)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3002020UL);
            ctx->SetS32(6, 8);
            RecompiledFunctions.sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        }
        // Register 18 now takes 5046272 and register 17 the slot base 4784128. The final entry
        // lands at offsets 104–119, and offset 124 gets 5046272 + 11904 = 5058176, the same value
        // later passed to sub_00279B18 as register 18 + 11904.
        ctx->SetS32(2, 5046272);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 4784128);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112u);
        ctx->SetS32(2, ctx->GetS32(2) + 11904);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // Reads the first cached slot at 4784128 + 10544 = 4794672; a nonzero value is used as it
        // stands. On zero, sub_003C03B0 gets 16 in register 4, its register-2 result goes in
        // register 4 to sub_0027B220, and that call's register 2 is written back to the slot and
        // reread. Later runs reuse the slot unless that value was zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Register 17 is reset to 4784128 on both paths, so the following slot reads don't
            // depend on what the calls left in it.
            ctx->SetS32(17, 4784128);
        }
        else
        {
            ctx->SetU64(31, 3002108UL);
            ctx->SetS32(4, 16);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002116UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544u));
            ctx->SetS32(17, 4784128);
        }
        // Each remaining slot repeats this pattern. The previous slot's value, held in register 3,
        // is stored into the object (here offset 4) before the branch, ahead of the creation calls
        // on the zero path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        bool exists1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        if (!exists1)
        {
            ctx->SetU64(31, 3002148UL);
            ctx->SetS32(4, 16);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002156UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        // Slot offsets map to object offsets as 10544→4, 10548→8, 10552→12, 12096→16, 10560→20,
        // 12100→24, 10520→28, 10524→32 and 10540→36.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        bool exists2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if (!exists2)
        {
            ctx->SetU64(31, 3002188UL);
            ctx->SetS32(4, 16);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002196UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        bool exists3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if (!exists3)
        {
            ctx->SetU64(31, 3002228UL);
            ctx->SetS32(4, 16);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002236UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        bool exists4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if (!exists4)
        {
            ctx->SetU64(31, 3002268UL);
            ctx->SetS32(4, 16);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002276UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        bool exists5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if (!exists5)
        {
            ctx->SetU64(31, 3002308UL);
            ctx->SetS32(4, 16);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002316UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        bool exists6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        // The size passed to sub_003C03B0 is 16 for the first six slots, then 20 here, 32 for
        // 10524 and 140 for 10540.
        if (!exists6)
        {
            ctx->SetU64(31, 3002348UL);
            ctx->SetS32(4, 20);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002356UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        bool exists7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if (!exists7)
        {
            ctx->SetU64(31, 3002388UL);
            ctx->SetS32(4, 32);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002396UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524u));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        bool exists8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if (!exists8)
        {
            ctx->SetU64(31, 3002428UL);
            ctx->SetS32(4, 140);
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3002436UL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        // The last slot goes straight to offset 36 without a further branch. Offset 0 is set to 1
        // before any of the calls that test it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
        ctx->SetS32(3, 1);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, ctx->GetS32(5) + 11920);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2));
        // sub_0027B380 receives register 4 = the slot object from offset 4, register 5 = 5046272 +
        // 11920 = 5058192 and register 6 = object+40, the first stack-built entry.
        ctx->SetU64(31, 3002476UL);
        ctx->SetS32(6, ctx->GetS32(16) + 40);
        RecompiledFunctions.sub_0027B380(ctx, ram);
        ctx->SetS32(3, 5046272);
        // Each of the next six blocks rereads offset 0 instead of keeping it in a register, so a
        // call that clears it stops the remaining calls. Register 5 is set before the test, so it
        // changes even when a call is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 11936);
        if (!inactive1)
        {
            // Each sub_0027B660 call gets register 4 = the slot object from offset 8 and register
            // 6 = object+56. Register 5 is 5058208, 5058224, 5058232, 5058248, 5058264 or 5058280
            // in turn (base plus 11936, 11952, 11960, 11976, 11992, 12008).
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3002504UL);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            RecompiledFunctions.sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive2 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 11952);
        if (!inactive2)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3002532UL);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            RecompiledFunctions.sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive3 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 11960);
        if (!inactive3)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3002560UL);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            RecompiledFunctions.sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive4 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 11976);
        if (!inactive4)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3002588UL);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            RecompiledFunctions.sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive5 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 11992);
        if (!inactive5)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3002616UL);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            RecompiledFunctions.sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive6 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 12008);
        if (!inactive6)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 3002644UL);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            RecompiledFunctions.sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive7 = ctx->GetU64(3) == ctx->GetU64(0);
        // The 32-bit add wraps: 4294946696 is 2^32 - 20600, so register 5 is read from 5046272 -
        // 20600 = 5025672. This read happens before the offset-0 test.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946696u));
        if (!inactive7)
        {
            // sub_0027ADE8 runs only when both offset 0 and offset 36 (the slot created with size
            // 140) are nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                // -1434255360 is a multiple of 65536, so its low 16 bits are zero and the OR
                // places 2694 there. Register 7 gets the value stored at offset 124.
                ctx->SetS32(6, -1434255360);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 3002688UL);
                ctx->SetU64(6, ctx->GetU64(6) | 2694UL);
                RecompiledFunctions.sub_0027ADE8(ctx, ram);
            }
        }
        // sub_00279B18 is called unconditionally with register 4 = 5058176. Its register-2 result
        // is written to offset 140 after offset 0 has been read into register 3.
        ctx->SetU64(31, 3002696UL);
        ctx->SetS32(4, ctx->GetS32(18) + 11904);
        RecompiledFunctions.sub_00279B18(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool inactive8 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
        if (!inactive8)
        {
            // Register 4 becomes 1 if the word at object+96 is nonzero or, failing that, the word
            // at object+88; for example, +96 = 0 and +88 = 7 still give 1. Register 6 = object+88
            // is set on both paths.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!hasEntry)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            bool nothingToAdd = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, 75);
            if (!nothingToAdd)
            {
                // sub_002806D8 gets register 4 = the slot object from offset 16, register 5 = 75,
                // register 6 = object+88 and register 7 = the value at offset 124.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetU64(31, 3002764UL);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                RecompiledFunctions.sub_002806D8(ctx, ram);
            }
        }
        // sub_002DD410 is called with the object address. sub_00277070 follows with register 4
        // read from 5308416 + 20256 = 5328672 and register 5 = 26.
        ctx->SetU64(31, 3002772UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_002DD410(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 26);
        ctx->SetU64(31, 3002788UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));
        RecompiledFunctions.sub_00277070(ctx, ram);
        // The object address is copied into register 2 as the result before register 16 is
        // restored from sp+96. Registers 17, 18 and 31 come back from sp+80, +64 and +48.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releases the frame and passes control to RuntimeDispatcher.OnReturn with the register 31
        // value saved on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
