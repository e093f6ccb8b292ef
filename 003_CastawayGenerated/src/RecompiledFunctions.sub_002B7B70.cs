/*
 * Fills in a record whose base address arrives in r4, caching global objects in it and running
 * setup calls on it. It clears the record's fields and builds five 16-byte entries at +40..+119
 * from 8-byte patterns with help from sub_00463750. It then fills nine global pointer slots at
 * 0x490000 when they are zero and copies each slot into the record. Next it makes a series of
 * calls that run only while record+0 is non-zero, and uses the r5 index to read four tables. It
 * also sets a float at +0xa8, increments a global counter and returns the record base in r2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// AOT-recompiled PS2 functions.  Each function translates MIPS code
/// directly to C#.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in r4, r5 and r6. r4 is the base of the record being filled and is
    /// kept in r17 throughout. r5 is an index used later to pick words from three tables and an
    /// entry from a table with a 12-byte stride. r6 is only stored at record+0x9c. On return, r2
    /// holds the record base.
    /// </summary>
    public static unsafe void sub_002B7B70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, none of the guest body below runs, so no register, stack
        // or memory effect of this function happens and the C# method returns at once.
        if (RuntimeDispatcher.CheckEntry(0x2B7B70u, ctx, ram)) return;

        // Opens a 192-byte stack frame. Bytes 0..15 are a working buffer and bytes 16..23 and
        // 32..39 hold the copied 8-byte patterns. Byte 48 holds the return address, and bytes
        // 64..191 hold the saved 128-bit registers r16..r23, which are restored before the frame
        // is released.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
        // r3 becomes 0x4D0000, and the signed add of -7568 two lines on yields 0x4CE270. That
        // value is stored at record+0x84 after the zeroing. Every 0x4D0000-based address below is
        // formed the same way, from an upper half plus a signed offset.
        ctx->SetS32(3, (int)5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));  // sq r17, 0xa0(r29)
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -7568));
        // Adding r0, which always reads as zero, is a plain register move. r17 keeps the record
        // base for the whole function because r16..r23 are saved and restored, while r2..r15 are
        // treated as changed by calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));  // sq r16, 0xb0(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));  // sq r18, 0x90(r29)
        // r16 briefly holds the third argument until it is stored at record+0x9c. r22 holds the
        // index argument until the table lookups near the end.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));  // sq r19, 0x80(r29)
        // r4 = record+160 is prepared now as the first sub_00261588 argument, because none of the
        // stores in between touch r4.
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 160));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));  // sq r22, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));  // sq r20, 0x70(r29)
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));  // sq r21, 0x60(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));  // sq r23, 0x40(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));  // sd r31, 0x30(r29)
        // Clears the record's fields before they are filled. For the five 16-byte entries at
        // +40..+119, only the first and third words are cleared here, for example +0x28 and +0x30.
        // The later copies overwrite all 16 bytes of each entry. Fields +0x1c..+0x24 are not
        // cleared here but are set from the global slots further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(0));  // sw r0, 0x0(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));  // sw r0, 0x4(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));  // sw r0, 0x8(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));  // sw r0, 0xc(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));  // sw r0, 0x10(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));  // sw r0, 0x14(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));  // sw r0, 0x18(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(0));  // sw r0, 0x30(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));  // sw r0, 0x28(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(0));  // sw r0, 0x40(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(0));  // sw r0, 0x38(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(0));  // sw r0, 0x50(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(0));  // sw r0, 0x48(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));  // sw r0, 0x60(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(0));  // sw r0, 0x58(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112u, ctx->GetU32(0));  // sw r0, 0x70(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(0));  // sw r0, 0x68(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120u, ctx->GetU32(0));  // sw r0, 0x78(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetU32(0));  // sw r0, 0x80(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(0));  // sw r0, 0x88(r17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));  // sw r0, 0x8c(r17)
        // Before each call, r31 is loaded with the guest address that follows the call, so a
        // callee sees the same return address a MIPS jal would have left.
        ctx->SetU64(31, (ulong)(int)0x002B7C0C);
        // 0x4CE270 goes into record+0x84, which is not among the cleared words.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(3));  // sw r3, 0x84(r17)
        // sub_00261588 runs twice, first with record+160 and then with record+164. These are the
        // same two addresses later passed to sub_00261738.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, (ulong)(int)0x002B7C14);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 164));
        sub_00261588(ctx, ram);
        // r7 = 0x4D0000 - 8304 = 0x4CDF90. The LoadDoubleLeft/Right pair at +7 and +0 reads one
        // 64-bit doubleword that need not be 8-byte aligned, and the Store pair writes it to
        // sp+16..23 the same way.
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)2883584);
        ctx->SetS32(7, (int)(ctx->GetS32(2) + -8304));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // r18 = sp+16 points at the copied pattern. It is passed as r5 to sub_00463750 in the
        // first, third, fourth and fifth blocks.
        ctx->SetS32(18, (int)(ctx->GetS32(29) + 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(16));  // sw r16, 0x9c(r17)
        // r19 = 0x2C0000 + 3128 = 0x2C0C38 is the word the first block stores at sp+12. The later
        // blocks use r16 holding 0x2C0CB0, 0x2C0D28, 0x2C0DA0 and 0x2C0E18, each 0x78 beyond the
        // last.
        ctx->SetS32(19, (int)(ctx->GetS32(3) + 3128));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(22));  // sw r22, 0x98(r17)
        // This is the first of five blocks that each build 16 bytes at sp+0..15 and then copy them
        // into the record. sp+8 receives the record base before the branch. The branch only
        // decides whether sp+0..7 is produced by sub_00463750, called with r4 = sp, the pattern
        // address in r5 and r6 = 8, or whether just the word at sp+0 is cleared.
        bool isZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));  // sw r17, 0x8(r29)
        if (!isZero)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x002B7C58);
            ctx->SetS32(6, (int)8);
            sub_00463750(ctx, ram);
            // Both paths store the same word at sp+12, so the two sides differ only in how the
            // first eight bytes were produced.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(19));  // sw r19, 0xc(r29)
        }
        else
        {
            // A zero record base skips sub_00463750; only the word at sp+0 is cleared before sp+12
            // is written.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));  // sw r0, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(19));  // sw r19, 0xc(r29)
        }
        ctx->SetS32(2, (int)2883584);
        ctx->SetS32(3, (int)5046272);
        // r16 is loaded with 0x2C0CB0 ahead of time for the next block's sp+12 word. The loads and
        // stores below move the first block's finished 16 bytes into record+40..55.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 3248));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 48);
        // The second block's pattern comes from 0x4D0000 - 8296 = 0x4CDF98 and is placed at sp+32
        // rather than sp+16. r5 is set to sp+32 before the branch, and the branch does not change
        // it, so sub_00463750 receives sp+32 here.
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        ctx->SetS32(6, (int)(ctx->GetS32(3) + -8296));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        isZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));  // sw r17, 0x8(r29)
        // Unlike the other four blocks, this one does not reload r5 from r18, which is why the
        // sp+32 pattern is the one used.
        if (!isZero)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x002B7CC0);
            ctx->SetS32(6, (int)8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));  // sw r0, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        // r16 now holds 0x2C0D28 for the third block. The copy below places the second block's 16
        // bytes at record+56..71.
        ctx->SetS32(2, (int)2883584);
        ctx->SetS32(3, (int)5046272);
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 3368));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 64);
        // The third pattern comes from 0x4D0000 - 8288 = 0x4CDFA0 and is written over the first
        // pattern at sp+16. r18 therefore still points at the right bytes.
        ctx->SetS32(2, (int)(ctx->GetS32(3) + -8288));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        isZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));  // sw r17, 0x8(r29)
        if (!isZero)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x002B7D28);
            ctx->SetS32(6, (int)8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));  // sw r0, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        // r16 now holds 0x2C0DA0. The third block's result goes to record+72..87, and the fourth
        // pattern comes from 0x4D0000 - 8280 = 0x4CDFA8.
        ctx->SetS32(2, (int)2883584);
        ctx->SetS32(3, (int)5046272);
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 3488));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 80);
        ctx->SetS32(5, (int)(ctx->GetS32(3) + -8280));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        isZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));  // sw r17, 0x8(r29)
        if (!isZero)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x002B7D90);
            ctx->SetS32(6, (int)8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));  // sw r0, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        // The fourth block's result goes to record+88..103, and r16 is set to 0x2C0E18 for the
        // fifth block.
        ctx->SetS32(3, (int)5046272);
        ctx->SetS32(2, (int)2883584);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 96);
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 3608));
        // The fifth pattern comes from 0x4D0000 - 28408 = 0x4C9108, away from the run
        // 0x4CDF90..0x4CDFA8 used by the first four.
        ctx->SetS32(8, (int)(ctx->GetS32(3) + -28408));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        isZero = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));  // sw r17, 0x8(r29)
        if (!isZero)
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)(int)0x002B7DF8);
            ctx->SetS32(6, (int)8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));  // sw r0, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));  // sw r16, 0xc(r29)
        }
        ctx->SetS32(2, (int)5046272);
        // r18 is no longer needed as the pattern pointer and now holds 0x4D0000 - 8272 = 0x4CDFB0.
        // That value is stored at record+0x7c (record+124) and later passed to sub_00279B18. The
        // word at record+124 is also the last argument to sub_002806D8, sub_0027A1D0 and
        // sub_00272CE8.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -8272));
        // r16 = 0x490000 is the base for the global pointer slots at offsets 0x2918 to 0x2F44 used
        // below.
        ctx->SetS32(16, (int)4784128);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        // The fifth block's 16 bytes are copied to record+104..119, which completes the five
        // entries.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124u, ctx->GetU32(18));  // sw r18, 0x7c(r17)
        // Slot 0x2930 is read twice: into r2 for the zero test and into r3 as the value to copy.
        // If the slot is zero, sub_003C03B0 is called with r4 = 16 and its r2 result is passed as
        // r4 to sub_0027B220. The value that call returns is stored in the slot and read back into
        // r3. A non-zero slot is left unchanged, so later runs reuse the same pointer.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7E4C);
            ctx->SetS32(4, (int)16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7E54);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544u, ctx->GetU32(2));  // sw r2, 0x2930(r16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
        }
        ctx->SetS32(16, (int)4784128);
        // Slot 0x2934 follows the same pattern with sub_0027B500. Here the slot is read again
        // after the branch on both paths, so r3 holds the stored value whether or not the slot was
        // just filled.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // Each slot's value is written into the record while the next slot is being tested. In
        // order, record+4 through +0x24 receive slots 0x2930, 0x2934, 0x2938, 0x2F40, 0x2940,
        // 0x2F44, 0x2918, 0x291C and 0x292C.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(3));  // sw r3, 0x4(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7E74);
            ctx->SetS32(4, (int)16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7E7C);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548u, ctx->GetU32(2));  // sw r2, 0x2934(r16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
        ctx->SetS32(16, (int)4784128);
        // The remaining slots pair with sub_0027B8D8 (0x2938), sub_00280568 (0x2F40), sub_0027C2A8
        // (0x2940), sub_00280950 (0x2F44), sub_0027A020 (0x2918), sub_00272B68 (0x291C) and
        // sub_00273678 (0x292C).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));  // sw r3, 0x8(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7E9C);
            ctx->SetS32(4, (int)16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7EA4);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552u, ctx->GetU32(2));  // sw r2, 0x2938(r16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
        ctx->SetS32(16, (int)4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));  // sw r3, 0xc(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7EC4);
            ctx->SetS32(4, (int)16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7ECC);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096u, ctx->GetU32(2));  // sw r2, 0x2f40(r16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
        ctx->SetS32(16, (int)4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));  // sw r3, 0x10(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7EEC);
            ctx->SetS32(4, (int)16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7EF4);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560u, ctx->GetU32(2));  // sw r2, 0x2940(r16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
        ctx->SetS32(16, (int)4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));  // sw r3, 0x14(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7F14);
            ctx->SetS32(4, (int)16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7F1C);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100u, ctx->GetU32(2));  // sw r2, 0x2f44(r16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
        ctx->SetS32(16, (int)4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(3));  // sw r3, 0x18(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7F3C);
            // The last three slots pass 20, 32 and 140 instead of 16 as r4 to sub_003C03B0.
            ctx->SetS32(4, (int)20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7F44);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520u, ctx->GetU32(2));  // sw r2, 0x2918(r16)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
        ctx->SetS32(16, (int)4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(3));  // sw r3, 0x1c(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7F64);
            ctx->SetS32(4, (int)32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7F6C);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524u, ctx->GetU32(2));  // sw r2, 0x291c(r16)
        }
        ctx->SetS32(3, (int)4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10540u));
        // r21 keeps 0x490000 in a saved register so that slot 0x292C can be checked and refilled
        // again near the end without rebuilding the address.
        ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
        isZero = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(2));  // sw r2, 0x20(r17)
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B7F90);
            ctx->SetS32(4, (int)140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B7F98);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10540u, ctx->GetU32(2));  // sw r2, 0x292c(r21)
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10540u));
        ctx->SetS32(3, (int)1);
        // record+0x90 is cleared before sub_00279B18 runs, and record+0 is set to 1. Every
        // conditional call below reads record+0 back from memory and is skipped while it is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(0));  // sw r0, 0x90(r17)
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(3));  // sw r3, 0x0(r17)
        ctx->SetU64(31, (ulong)(int)0x002B7FB8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(2));  // sw r2, 0x24(r17)
        // sub_00279B18 receives r4 = 0x4CDFB0. Its r2 result is stored at record+0x90 and then
        // passed as r4 to sub_00279AE8, along with r5 = 7.
        sub_00279B18(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(2));  // sw r2, 0x90(r17)
        ctx->SetU64(31, (ulong)(int)0x002B7FC8);
        ctx->SetS32(5, (int)7);
        sub_00279AE8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 88));
        // When record+0 is non-zero, r4 starts at 0 and becomes 1 if the word at record+96 (r3+8,
        // with r3 = record+88) is non-zero. Only when that word is zero is record+88 read and
        // tested instead. If either test passes, sub_002806D8 is called with the slot at
        // record+0x10, r5 = 75, r6 = record+88 and the word at record+124.
        if (!isZero)
        {
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            if (!isSet)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u));
                isSet = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (isSet)
                ctx->SetS32(4, (int)1);
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5046272);
            if (!innerZero)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetS32(5, (int)75);
                ctx->SetU64(31, (ulong)(int)0x002B800C);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                sub_002806D8(ctx, ram);
            }
        }
        // The next six calls share one shape. r5 = 0x4D0000 plus a negative offset is set whether
        // or not the call runs, and the call happens only while record+0 is non-zero. sub_0027B380
        // gets slot +4 with record+40. The three sub_0027B660 calls get slot +8 with record+56,
        // and the two sub_0027BA38 calls get slot +12 with record+72.
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        // The r5 addresses for these six calls are 0x4CDFC0, 0x4CDFD0, 0x4CDFE8, 0x4CDFF8,
        // 0x4CE008 and 0x4CE018, from offsets -8256 down to -8168.
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8256));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, (ulong)(int)0x002B8028);
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 40));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8240));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(31, (ulong)(int)0x002B8044);
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8216));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(31, (ulong)(int)0x002B8060);
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8200));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetU64(31, (ulong)(int)0x002B807C);
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 56));
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8184));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(31, (ulong)(int)0x002B8098);
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 72));
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8168));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetU64(31, (ulong)(int)0x002B80B4);
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 72));
            sub_0027BA38(ctx, ram);
        }
        // Seven sub_0027A1D0 calls follow, each requiring both record+0 and the slot at
        // record+0x1c to be non-zero. In turn they pass r5 = 0x4D0000 plus -8152, -8144, -8128,
        // -8112, -8096, -8080 and -8064, along with r7 = the word at record+124 and r8 = 0.
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8152));
        // skipReload handles the case where record+0 is non-zero but slot +0x1c is zero. No call
        // was made, so r2 still holds 0x4D0000 and r3 still holds the non-zero record+0, and the
        // next block uses them as they are. After a call those registers may hold other values, so
        // they are read again.
        bool skipReload = false;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5046272);
            if (innerZero)
            {
                skipReload = true;
            }
            else
            {
                // r6 is a 32-bit constant built in two steps: the upper 16 bits come from the
                // sign-extended SetS32 value and the low 16 bits are ORed in. Across the seven
                // calls, the r6 values follow the pattern A, B, C, D, B, C, D.
                ctx->SetS32(6, (int)-1374552064);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 0x0000E3C2ul);
                ctx->SetU64(31, (ulong)(int)0x002B80E4);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        if (!skipReload)
        {
            ctx->SetS32(2, (int)5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        }
        // Blocks that set no skip flag need none, because the block after them reloads r2 and r3
        // unconditionally.
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8144));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            // The upper half of r6 is loaded before the slot test. When the slot is zero, that
            // value is not used.
            ctx->SetS32(6, (int)1266352128);
            if (!innerZero)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 0x00000C9Cul);
                ctx->SetU64(31, (ulong)(int)0x002B8110);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8128));
        skipReload = false;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5046272);
            if (innerZero)
            {
                skipReload = true;
            }
            else
            {
                ctx->SetS32(6, (int)-1458438144);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 0x0000C11Bul);
                ctx->SetU64(31, (ulong)(int)0x002B8140);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        if (!skipReload)
        {
            ctx->SetS32(2, (int)5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        }
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8112));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, (int)893714432);
            if (!innerZero)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 0x00007F32ul);
                ctx->SetU64(31, (ulong)(int)0x002B816C);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8096));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, (int)1266352128);
            if (!innerZero)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 0x00000C9Cul);
                ctx->SetU64(31, (ulong)(int)0x002B8198);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8080));
        skipReload = false;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5046272);
            if (innerZero)
            {
                skipReload = true;
            }
            else
            {
                ctx->SetS32(6, (int)-1458438144);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 0x0000C11Bul);
                ctx->SetU64(31, (ulong)(int)0x002B81C8);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        if (!skipReload)
        {
            ctx->SetS32(2, (int)5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        }
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -8064));
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, (int)893714432);
            if (!innerZero)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 0x00007F32ul);
                ctx->SetU64(31, (ulong)(int)0x002B81F4);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        // The index from r22 is scaled by 4 into r18 to select a word in the table at 0x4D0000 -
        // 2416 = 0x4CF690. For index 3, r18 = 12 and the word at 0x4CF69C becomes r5 for
        // sub_0034A810.
        ctx->SetS32(2, (int)5046272);
        ctx->SetS32(18, (int)(ctx->GetU32(22) << 2));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2416));
        ctx->SetS32(3, (int)5308416);
        ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(2)));
        // r19 = 0x510000 + 19760 = 0x514D30 is the first argument to both sub_0034A810 calls. r23
        // keeps 0x510000 so that this address can be rebuilt after the calls.
        ctx->SetS32(19, (int)(ctx->GetS32(3) + 19760));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(int)0x002B8220);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 160));
        // A zero r2 from sub_0034A810 leaves r5 at zero; otherwise r5 is the word that r2 points
        // at. sub_00261738 is then called with record+160 and that r5 either way.
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isZero)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(int)0x002B823C);
        // r20 keeps the scaled index across the calls for the final lookup in the table at
        // 0x499920.
        ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 164));
        ctx->SetS32(2, (int)5046272);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The second lookup uses the same scaled index in the table at 0x4D0000 - 2328 = 0x4CF6E8,
        // and its outcome goes to sub_00261738 with record+164.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2328));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(2)));
        ctx->SetU64(31, (ulong)(int)0x002B825C);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        sub_0034A810(ctx, ram);
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isZero)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        ctx->SetU64(31, (ulong)(int)0x002B8270);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(4, (int)12);
        ctx->SetS32(3, (int)5046272);
        // The product of the index and 12 is computed in 64 bits and split into LO and HI,
        // matching the MIPS mult result; only its low 32 bits are used afterwards. For index 2 the
        // offset is 24, so the entry starts at 0x499950.
        long product = (long)ctx->GetS32(22) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(4, (int)product);
        ctx->SetS32(2, (int)4849664);
        // 0x4A0000 - 26312 = 0x499938 is the base of a table of 12-byte entries. The entry's three
        // words are loaded into r3, r7 and r8.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -26312));
        ctx->SetS32(10, (int)(ctx->GetS32(3) + -8048));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetS32(5, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        isZero = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // sub_00272CE8 runs only if record+0 and the slot at record+0x20 are both non-zero. It
        // receives that slot in r4, r5 = 0x4D0000 - 8048 = 0x4CE090, and the three entry words in
        // r6, r7 and r8. It also receives the word at record+124 in r9 and r10 = 0.
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            bool innerZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(10) + ctx->GetU64(0));
            if (!innerZero)
            {
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)(int)0x002B82C4);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00272CE8(ctx, ram);
            }
        }
        // f0 gets the bit pattern 0x42700001, one unit in the last place above 60.0f under IEEE
        // 754, and it is stored as the float at record+0xa8.
        ctx->SetS32(1, (int)1114636288);
        ctx->SetU64(1, ctx->GetU64(1) | 0x00000001ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, (int)(ctx->GetS32(23) + 19760));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetFpuBits(0));  // swc1 f0, 0xa8(r17)
        // If the word at 0x514D30 + 896 = 0x5150B0 is non-zero, record+0xa8 is replaced with
        // 0x3F800000, which is 1.0f.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 896u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)4849664);
        if (!isZero)
        {
            ctx->SetS32(1, (int)1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetFpuBits(0));  // swc1 f0, 0xa8(r17)
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172u, ctx->GetU32(0));  // sw r0, 0xac(r17)
        // r3 = 0x4A0000, and the offset 4294940652 wraps to -0x6814, so this reads the counter
        // word at 0x4997EC. When the counter is zero, the pointer at 0x510000 - 0x5980 = 0x50A680
        // is read. If that pointer is non-zero, the word at its +0x98 is cleared and bit 0 of its
        // 16-bit field at +0x5a is set.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940652u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        skipReload = false;
        if (isZero)
        {
            ctx->SetS32(2, (int)5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
            bool innerZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294940652u));
            if (innerZero)
            {
                skipReload = true;
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 90u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 152u, ctx->GetU32(0));  // sw r0, 0x98(r3)
                ctx->SetU64(2, ctx->GetU64(2) | 1ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 90u, (ushort)ctx->GetU32(2));  // sh r2, 0x5a(r3)
            }
        }
        // On the path that set bit 0, r2 was overwritten by the 16-bit field value, so the counter
        // has to be read again. On the other paths r2 already holds the counter.
        if (!skipReload)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294940652u));
        ctx->SetS32(3, (int)1);
        ctx->SetS32(6, (int)(ctx->GetS32(23) + 19760));
        ctx->SetS32(5, (int)66);
        // The counter is incremented and stored back; a counter found at 0 therefore becomes 1.
        // record+0x94 is set to 1 in the same step.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294940652u, ctx->GetU32(2));  // sw r2, -0x6814(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(3));  // sw r3, 0x94(r17)
        ctx->SetU64(31, (ulong)(int)0x002B8348);
        // sub_00277070 receives the word at 0x514D30 + 496 = 0x514F20 in r4, r5 = 66 and r6 =
        // 0x514D30.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 496u));
        sub_00277070(ctx, ram);
        ctx->SetU64(31, (ulong)(int)0x002B8350);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_002B86C0 and then sub_002C1078 each receive only the record base in r4.
        sub_002B86C0(ctx, ram);
        ctx->SetU64(31, (ulong)(int)0x002B8358);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002C1078(ctx, ram);
        // Slot 0x292C is read again through r21. If it is zero at this point, it is filled by the
        // same sub_003C03B0(140) and sub_00273678 pair used earlier, before being passed to
        // sub_002737C8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10540u));
        isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)4849664);
        if (isZero)
        {
            ctx->SetU64(31, (ulong)(int)0x002B836C);
            ctx->SetS32(4, (int)140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(int)0x002B8374);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10540u, ctx->GetU32(2));  // sw r2, 0x292c(r21)
            ctx->SetS32(2, (int)4849664);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10540u));
        // r20 still holds the index times 4, so r5 becomes the word at 0x4A0000 - 26336 = 0x499920
        // plus that offset. For index 3, that word is at 0x49992C.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -26336));
        ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
        ctx->SetU64(31, (ulong)(int)0x002B8390);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        sub_002737C8(ctx, ram);
        // The record base is returned in r2. The saved registers and r31 are restored from the
        // frame, the 192-byte frame is released, and OnReturn receives the restored return
        // address.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));  // lq r16, 0xb0(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));  // lq r17, 0xa0(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));  // lq r18, 0x90(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));  // lq r19, 0x80(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));  // lq r20, 0x70(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // lq r21, 0x60(r29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // lq r22, 0x50(r29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lq r23, 0x40(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));  // ld r31, 0x30(r29)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
