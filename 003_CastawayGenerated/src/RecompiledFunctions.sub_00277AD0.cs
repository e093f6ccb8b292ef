/*
 * Initializes an object whose address arrives in register 4, and returns that same address in
 * register 2. It clears most of the object's words. It then fills five 16-byte slots from
 * object+0x28 to object+0x77, each copied from a stack record built from an 8-byte constant, the
 * object pointer and a per-slot value. Next it stores pointers to nine shared objects. Each is
 * cached in a global word near 0x490000 and created on first use through sub_003C03B0 and a
 * per-object routine. Finally it sets word 0 to 1, calls sub_0027B660, and calls sub_0027B380 only
 * if word 0 is still non-zero afterwards.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers map onto ctx by MIPS convention: register 4 carries the argument, 2 the result, 29
    /// the stack pointer and 31 the return address. Register 0 reads as zero, so adding it acts as
    /// a plain move. Registers 16 to 18 are saved in a 0x70-byte frame and restored before
    /// returning.
    /// </summary>
    public static unsafe void sub_00277AD0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry to this address, the whole body is
        // skipped, so no frame is built and no register or memory changes here.
        if (RuntimeDispatcher.CheckEntry(0x00277AD0, ctx, ram)) return;
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + ((int)-0x70)));
        (*ctx).SetS32(2, (int)0x4c0000);
        // Saves the full 128-bit contents of registers 16, 17 and 18 and the 64-bit return address
        // into the new frame. The epilogue reads them back from the same offsets, so the two sets
        // of offsets must stay in step.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x60U, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + ((int)-0x890)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x50U, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x40U, (*ctx).GetVec(18));
        (*ctx).SetS32(3, (int)0x4c0000);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x30U, (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)0x4c0000);
        // Field 0x84 receives 0x4BF770 (0x4C0000 - 0x890) here and 0x4C53B0 a few steps later.
        // Only the second value is left when the function returns.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x84U, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)((*ctx).GetS32(3) + ((int)0x53b0)));
        (*ctx).SetS32(2, (int)0x280000);
        (*ctx).SetS32(17, (int)((*ctx).GetS32(29) + ((int)0x10)));
        (*ctx).SetS32(18, (int)((*ctx).GetS32(2) + ((int)-0xd50)));
        (*ctx).SetS32(7, (int)((*ctx).GetS32(4) + ((int)0x8d0)));
        // A LoadDoubleLeft at address+7 paired with a LoadDoubleRight at address reads eight bytes
        // that need not be aligned. Here the eight bytes at 0x4C08D0 pass through register 2 to
        // sp+0x10, the source block for the first slot.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(7) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 0x17U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 0x10U);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x84U, (*ctx).GetU32(3));
        // Clears the header words 0x0 to 0x18 and the word pairs inside each slot. The slot words
        // from 0x28 to 0x70 are overwritten by the record copies below, the header words by the
        // global cache and the flag, while 0x78 and 0x80 stay zero.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x4U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x8U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0xcU, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x10U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x14U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x18U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x30U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x28U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x40U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x38U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x50U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x48U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x60U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x58U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x70U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x68U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x78U, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x80U, (*ctx).GetU32(0));
        // Builds the 16-byte record at sp: word 8 gets the object pointer, and word 0xC gets
        // register 18 after the branch. The first eight bytes come from sub_00463750 when the
        // object pointer is non-zero.
        bool cond_0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x8U, (*ctx).GetU32(16));
        if (!cond_0)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00277b88UL);
            (*ctx).SetS32(6, (int)0x8);
            // Called with the frame base in register 4, the staged 8-byte block at sp+0x10 in
            // register 5 and a length of 8 in register 6. Register 31 holds the address execution
            // continues at.
            sub_00463750(ctx, ram);
            // Register 18 holds this slot's value, 0x27F2B0 (0x280000 - 0xD50), and is written
            // only after the call, so the call cannot overwrite it in the record.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        else
        {
            // With a zero object pointer, sub_00463750 is not called; only the word at sp is
            // cleared, and the word at sp+4 keeps whatever the frame already held.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        (*ctx).SetS32(2, (int)0x280000);
        (*ctx).SetS32(3, (int)0x4c0000);
        (*ctx).SetS32(18, (int)((*ctx).GetS32(2) + ((int)-0xcd8)));
        // Copies the finished record from sp into the first slot at object+0x28 with two unaligned
        // 8-byte moves. Register 18 was already changed to 0x27F328 for the second slot, which
        // does not touch the record in the frame.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(16) + 0x2fU);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(16) + 0x28U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 0x37U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 0x30U);
        (*ctx).SetS32(5, (int)((*ctx).GetS32(29) + ((int)0x20)));
        (*ctx).SetS32(6, (int)((*ctx).GetS32(3) + ((int)0x8d8)));
        // Stages the second constant, from 0x4C08D8, at sp+0x20 instead of sp+0x10. Register 5
        // already equals sp+0x20, which is why this branch's call does not set it again.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(6) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 0x27U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 0x20U);
        bool cond_1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x8U, (*ctx).GetU32(16));
        if (!cond_1)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00277bf0UL);
            (*ctx).SetS32(6, (int)0x8);
            // Same call as for the first slot, except that the block argument left in register 5
            // is sp+0x20.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        (*ctx).SetS32(2, (int)0x280000);
        (*ctx).SetS32(3, (int)0x4c0000);
        (*ctx).SetS32(18, (int)((*ctx).GetS32(2) + ((int)-0xc60)));
        // Second record, carrying 0x27F328, goes to object+0x38. Register 18 now holds 0x27F3A0
        // (0x280000 - 0xC60) for the third.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(16) + 0x3fU);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(16) + 0x38U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(16) + 0x47U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(16) + 0x40U);
        (*ctx).SetS32(2, (int)((*ctx).GetS32(3) + ((int)-0x50)));
        // The third source block is read from 0x4BFFB0 (0x4C0000 - 0x50). The fourth and fifth
        // come from the next two 8-byte steps, 0x4BFFB8 and 0x4BFFC0, all staged at sp+0x10, which
        // register 17 still addresses.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(2) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 0x17U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + 0x10U);
        bool cond_2 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x8U, (*ctx).GetU32(16));
        if (!cond_2)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00277c58UL);
            (*ctx).SetS32(6, (int)0x8);
            // Register 5 was reset to register 17 (sp+0x10) just before, so this call reads the
            // block staged from 0x4BFFB0.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        (*ctx).SetS32(2, (int)0x280000);
        (*ctx).SetS32(3, (int)0x4c0000);
        (*ctx).SetS32(18, (int)((*ctx).GetS32(2) + ((int)-0xbe8)));
        // Third record, carrying 0x27F3A0, goes to object+0x48. Register 18 becomes 0x27F418 for
        // the fourth.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 0x4fU);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 0x48U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(16) + 0x57U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(16) + 0x50U);
        (*ctx).SetS32(5, (int)((*ctx).GetS32(3) + ((int)-0x48)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(5) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(29) + 0x17U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(29) + 0x10U);
        bool cond_3 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x8U, (*ctx).GetU32(16));
        if (!cond_3)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00277cc0UL);
            (*ctx).SetS32(6, (int)0x8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        (*ctx).SetS32(3, (int)0x4c0000);
        (*ctx).SetS32(2, (int)0x280000);
        // Fourth record, carrying 0x27F418, goes to object+0x58. Register 18 then becomes 0x27F490
        // (0x280000 - 0xB70) for the fifth.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(16) + 0x5fU);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(16) + 0x58U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(16) + 0x67U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(16) + 0x60U);
        (*ctx).SetS32(18, (int)((*ctx).GetS32(2) + ((int)-0xb70)));
        (*ctx).SetS32(8, (int)((*ctx).GetS32(3) + ((int)-0x40)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(8) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 0x17U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 0x10U);
        bool cond_4 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x8U, (*ctx).GetU32(16));
        if (!cond_4)
        {
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00277d28UL);
            (*ctx).SetS32(6, (int)0x8);
            // Register 5 is set before register 4 on this path, but both are ready before the
            // call, so the arguments match the earlier slots.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0xcU, (*ctx).GetU32(18));
        }
        (*ctx).SetS32(2, (int)0x4c0000);
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + ((int)0x8e0)));
        // Fifth and last record, carrying 0x27F490, goes to object+0x68. Register 17 now holds the
        // global base 0x490000, since the staged block at sp+0x10 is no longer needed.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 15U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 8U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(16) + 0x6fU);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(16) + 0x68U);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 0x77U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 0x70U);
        // Word 0x7C gets 0x4C08E0, eight bytes past the 0x4C08D8 block.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x7cU, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2930U));
        // Each shared object follows one pattern. Read its global word at 0x490000 + offset. If
        // that word is zero, call sub_003C03B0 with a byte count in register 4, pass its register
        // 2 result to a per-object routine, and store that routine's result back in the global so
        // later runs reuse it. For 0x2930 the count is 0x10 and the routine is sub_0027B220.
        if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)))
        {
            (*ctx).SetS32(17, (int)0x490000);
        }
        else
        {
            (*ctx).SetU64(31, 0x00277d7cUL);
            (*ctx).SetS32(4, (int)0x10);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277d84UL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_0027B220(ctx, ram);
            // Stores register 2 as sub_0027B220 left it, then rereads it so register 3 holds the
            // cached pointer on both paths.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x2930U, (*ctx).GetU32(2));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2930U));
            (*ctx).SetS32(17, (int)0x490000);
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2934U));
        bool cond_5 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        // The pointer from the previous global is stored into the object only after the next
        // global has been read. For 0x2930 this is object+0x4, and the same one-step stagger
        // repeats for each later entry.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x4U, (*ctx).GetU32(3));
        if (!cond_5)
        {
            (*ctx).SetU64(31, 0x00277da4UL);
            (*ctx).SetS32(4, (int)0x10);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277dacUL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x2934U, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2934U));
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2938U));
        bool cond_6 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        // The remaining entries map as 0x2934 to +0x8, 0x2938 to +0xC, 0x2F40 to +0x10, 0x2940 to
        // +0x14, 0x2F44 to +0x18, 0x2918 to +0x1C, 0x291C to +0x20 and 0x292C to +0x24.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x8U, (*ctx).GetU32(3));
        if (!cond_6)
        {
            (*ctx).SetU64(31, 0x00277dccUL);
            (*ctx).SetS32(4, (int)0x10);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277dd4UL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x2938U, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2938U));
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2f40U));
        bool cond_7 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0xcU, (*ctx).GetU32(3));
        if (!cond_7)
        {
            (*ctx).SetU64(31, 0x00277df4UL);
            (*ctx).SetS32(4, (int)0x10);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277dfcUL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x2f40U, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2f40U));
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2940U));
        bool cond_8 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x10U, (*ctx).GetU32(3));
        if (!cond_8)
        {
            (*ctx).SetU64(31, 0x00277e1cUL);
            (*ctx).SetS32(4, (int)0x10);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277e24UL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x2940U, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2940U));
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2f44U));
        bool cond_9 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x14U, (*ctx).GetU32(3));
        if (!cond_9)
        {
            (*ctx).SetU64(31, 0x00277e44UL);
            (*ctx).SetS32(4, (int)0x10);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277e4cUL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x2f44U, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2f44U));
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2918U));
        bool cond_10 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x18U, (*ctx).GetU32(3));
        if (!cond_10)
        {
            (*ctx).SetU64(31, 0x00277e6cUL);
            (*ctx).SetS32(4, (int)0x14);
            // These last three entries request 0x14, 0x20 and 0x8C bytes from sub_003C03B0 instead
            // of 0x10.
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277e74UL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x2918U, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x2918U));
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x291cU));
        bool cond_11 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x1cU, (*ctx).GetU32(3));
        if (!cond_11)
        {
            (*ctx).SetU64(31, 0x00277e94UL);
            (*ctx).SetS32(4, (int)0x20);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277e9cUL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x291cU, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x291cU));
        (*ctx).SetS32(17, (int)0x490000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x292cU));
        bool cond_12 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x20U, (*ctx).GetU32(3));
        if (!cond_12)
        {
            (*ctx).SetU64(31, 0x00277ebcUL);
            (*ctx).SetS32(4, (int)0x8c);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(31, 0x00277ec4UL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x292cU, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0x292cU));
        (*ctx).SetS32(3, 0x1);
        (*ctx).SetS32(5, (int)0x4c0000);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x8U));
        (*ctx).SetS32(5, (int)((*ctx).GetS32(5) + ((int)0x5e0)));
        // Word 0 is set to 1, and word 0x24 gets the 0x292C object. The call then receives the
        // 0x2934 object from object+0x8, the address 0x4C05E0 and the second slot at object+0x38.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x24U, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 0x00277eecUL);
        (*ctx).SetS32(6, (int)((*ctx).GetS32(16) + ((int)0x38)));
        sub_0027B660(ctx, ram);
        (*ctx).SetS32(3, (int)0x4c0000);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        // Word 0 is read back after sub_0027B660 returns, so the second call is skipped if that
        // call, or anything it reached, cleared the word.
        bool cond_13 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, (int)((*ctx).GetS32(3) + ((int)0x8f0)));
        if (!cond_13)
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x4U));
            (*ctx).SetU64(31, 0x00277f08UL);
            (*ctx).SetS32(6, (int)((*ctx).GetS32(16) + ((int)0x28)));
            // Passes the 0x2930 object from object+0x4, the address 0x4C08F0 and the first slot at
            // object+0x28.
            sub_0027B380(ctx, ram);
        }
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x50U));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x60U));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x40U));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x30U));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + ((int)0x70)));
        // The epilogue has restored registers 16 to 18, register 31 and the stack pointer before
        // this point. Register 2 holds the object pointer as the result, and the dispatcher is
        // given the restored return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
