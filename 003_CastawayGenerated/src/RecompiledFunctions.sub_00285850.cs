/*
 * Sets up a large record whose address arrives in register 4, and returns that same address in
 * register 2. It clears dozens of fields in the record and passes several embedded slots to helper
 * routines. It builds five 16-byte entries in stack scratch space and copies them into the record.
 * It also fills nine pointer words from global slots, creating each slot's object on first use.
 * All state moves through ctx registers and the ram image: register 29 acts as the stack pointer
 * for a 240-byte frame, and register 23 keeps the record address across every call. Register 31 is
 * loaded before each call and finally handed to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ENTRY 0x285850
    /// </summary>
    public static unsafe void sub_00285850(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped: no frame is pushed, no field is
        // written and OnReturn is not called here.
        if (RuntimeDispatcher.CheckEntry(0x00285850u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + (-240));
        ctx->SetS32(2, 4980736);
        // Saves the full 128-bit contents of registers 16–23 and 30, plus the 64-bit register 31
        // at sp+80. The body overwrites all of them, and the epilogue reloads them from these same
        // slots.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        ctx->SetS32(3, 5046272);
        // Register 23 now holds the record address, the first argument. Every obj+N in these
        // comments is an offset from it, and the code relies on it being unchanged after each
        // call.
        ctx->SetU64(23, ctx->GetU64(4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 32720);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        ctx->SetS32(3, ctx->GetS32(3) + (-32712));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetS32(6, ctx->GetS32(23) + 168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        ctx->SetS32(16, ctx->GetS32(23) + 212);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        ctx->SetS32(7, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        // Registers 18–21 hold obj+256, obj+264, obj+268 and obj+272. They are computed once so
        // that each later helper call only copies one of them into register 4.
        ctx->SetS32(18, ctx->GetS32(23) + 256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        ctx->SetU64(4, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetU64(30, ctx->GetU64(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 140u, ctx->GetU32(2));
        ctx->SetS32(19, ctx->GetS32(23) + 264);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 132u, ctx->GetU32(3));
        ctx->SetS32(2, 5046272);
        // Register 0 is the zero source, so every Write32 of GetU32(0) clears a 32-bit field. The
        // clears are interleaved with register setup, and their relative order has no effect on
        // the result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + (-6512));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetU32(0));
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetU32(0));
        ctx->SetS32(20, ctx->GetS32(23) + 268);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 12u, ctx->GetU32(0));
        ctx->SetS32(21, ctx->GetS32(23) + 272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 16u, ctx->GetU32(0));
        ctx->SetS32(22, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 120u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 128u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 136u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 144u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 156u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 160u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 184u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 188u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 192u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 196u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 200u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 204u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 212u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(7));
        ctx->SetU64(31, 2644364ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2644372ul);
        ctx->SetS32(4, ctx->GetS32(23) + 260);
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2644380ul);
        ctx->SetU64(4, ctx->GetU64(19));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2644388ul);
        ctx->SetU64(4, ctx->GetU64(20));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2644396ul);
        ctx->SetU64(4, ctx->GetU64(21));
        sub_00261588(ctx, ram);
        // Finishes clearing the obj+212 sub-block: 16-bit fields at obj+302 and obj+300, and words
        // obj+276 through obj+296.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 90u, (ushort)ctx->GetU32(0));
        ctx->SetS32(17, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        // Register 17 = 4980736 + 22904 = 5003640, passed in register 5 to each of the four
        // sub_00261738 calls.
        ctx->SetS32(17, ctx->GetS32(17) + 22904);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 88u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 312u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 304u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 328u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 320u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 344u, ctx->GetU32(0));
        ctx->SetU64(31, 2644472ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 336u, ctx->GetU32(0));
        // sub_00261738 runs on obj+256, obj+264, obj+268 and obj+272 in turn. Register 5 is
        // reloaded from register 17 before every call instead of being trusted to survive the
        // previous one.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17));
        ctx->SetU64(31, 2644484ul);
        ctx->SetU64(4, ctx->GetU64(19));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17));
        ctx->SetU64(31, 2644496ul);
        ctx->SetU64(4, ctx->GetU64(20));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17));
        ctx->SetU64(31, 2644508ul);
        ctx->SetU64(4, ctx->GetU64(21));
        sub_00261738(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 360u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(23) + 372);
        ctx->SetS32(6, 256);
        ctx->SetU64(31, 2644528ul);
        ctx->SetS32(4, ctx->GetS32(23) + 364);
        // sub_002631B0 receives obj+364, obj+372 and 256 in registers 4 to 6.
        sub_002631B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 888u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(23) + 892);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 892u, ctx->GetU32(0));
        ctx->SetS32(3, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        ctx->SetS32(5, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 10180u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 908u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 912u, ctx->GetU32(0));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 916u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 920u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 924u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 928u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(23) + 978u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 1040u, ctx->GetU32(0));
        ctx->SetU64(31, 2644604ul);
        // Stores 2 at 5308416 + 20272 = 5328688, and this store completes before sub_003C0418
        // runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20272u, ctx->GetU32(3));
        sub_003C0418(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2));
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 2644624ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 188u, ctx->GetU32(2));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 10180u));
        ctx->SetU64(31, 2644636ul);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        sub_003C0418(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2));
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 2644656ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 192u, ctx->GetU32(2));
        sub_0047C480(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 196u));
        ctx->SetS32(3, 2686976);
        ctx->SetS32(4, 4980736);
        // Register 16 = 2686976 + 14352 = 2701328; this becomes the word at sp+44 of the first
        // entry.
        ctx->SetS32(16, ctx->GetS32(3) + 14352);
        ctx->SetS32(7, ctx->GetS32(4) + 24336);
        // The LoadDoubleLeft/Right pair followed by StoreDoubleLeft/Right copies 8 bytes whatever
        // their alignment, here from 4980736 + 24336 = 5005072 to sp+48.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 48u);
        ctx->SetU64(2, ctx->GetU64(2) | 3072ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 196u, ctx->GetU32(2));
        ctx->SetS32(17, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 208u, ctx->GetU32(0));
        // Five blocks follow, each assembling a 16-byte entry at sp+32..47 and copying it into the
        // record. The test is whether the record address is zero. sp+40 receives the record
        // address on both paths because the store precedes the branch.
        bool _cond_0 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(23));
        if (!_cond_0)
        {
            // For a nonzero record, sub_00463750 is called with sp+32, sp+48 (holding the 8 bytes
            // just copied) and 8.
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(5, ctx->GetU64(17));
            ctx->SetU64(31, 2644732ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(16));
        }
        else
        {
            // For a zero record only the word at sp+32 is cleared. sp+44 gets the block's constant
            // on either path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(16));
        }
        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        // 2686976 + 14472 = 2701448 is the sp+44 word of the second entry. Later blocks use 14592,
        // 14712 and 14832, each 120 higher.
        ctx->SetS32(18, ctx->GetS32(2) + 14472);
        // Copies the finished entry at sp+32..47 to obj+40..55 as two 8-byte moves. Later blocks
        // target obj+56, obj+72, obj+88 and obj+104, so the five entries sit 16 bytes apart and
        // end at obj+119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(23) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(23) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 48u);
        // The second source, 4980736 + 24344, goes to sp+64. Register 5 still holds sp+64 for the
        // second call. Blocks three to five reuse sp+48 through register 17, with sources at
        // +24352, +24360 and +24368.
        ctx->SetS32(5, ctx->GetS32(29) + 64);
        ctx->SetS32(6, ctx->GetS32(3) + 24344);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64u);
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        bool _cond_1 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(23));
        if (!_cond_1)
        {
            ctx->SetU64(4, ctx->GetU64(16));
            ctx->SetU64(31, 2644840ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + 14592);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(23) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(23) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(23) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(23) + 64u);
        ctx->SetS32(2, ctx->GetS32(3) + 24352);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
        bool _cond_2 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(23));
        if (!_cond_2)
        {
            ctx->SetU64(4, ctx->GetU64(16));
            ctx->SetU64(5, ctx->GetU64(17));
            ctx->SetU64(31, 2644944ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + 14712);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(23) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(23) + 80u);
        ctx->SetS32(5, ctx->GetS32(3) + 24360);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 48u);
        bool _cond_3 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(23));
        if (!_cond_3)
        {
            ctx->SetU64(4, ctx->GetU64(16));
            ctx->SetU64(5, ctx->GetU64(17));
            ctx->SetU64(31, 2645048ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 2686976);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(23) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(23) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(23) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(23) + 96u);
        ctx->SetS32(18, ctx->GetS32(2) + 14832);
        ctx->SetS32(8, ctx->GetS32(3) + 24368);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u);
        bool _cond_4 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(23));
        if (!_cond_4)
        {
            ctx->SetU64(4, ctx->GetU64(16));
            ctx->SetU64(5, ctx->GetU64(17));
            ctx->SetU64(31, 2645152ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(18));
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(16, 4784128);
        // 4980736 + 24376 = 5005112 is stored at obj+124 and later passed to sub_002806D8 in
        // register 7.
        ctx->SetS32(2, ctx->GetS32(2) + 24376);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(23) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(23) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(23) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(23) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 124u, ctx->GetU32(2));
        // Nine blocks share one pattern. Each reads a global slot at 4784128 + offset. If the slot
        // is zero, it gets a block from sub_003C03B0 (16 bytes here; 20, 32 or 140 later), passes
        // it to an init routine, and stores the register 2 value left afterwards into the slot.
        // The slot's value then goes to obj+4 through obj+36, so later runs reuse the same object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Both paths leave register 16 at 4784128, the slot base for the next read.
            ctx->SetS32(16, 4784128);
        }
        else
        {
            ctx->SetU64(31, 2645236ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645244ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544u));
            ctx->SetS32(16, 4784128);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
        bool _cond_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // obj+4 receives the +10544 slot object while the +10548 slot is being tested. The store
        // precedes the branch, so it happens on both paths.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetU32(3));
        if (!_cond_5)
        {
            ctx->SetU64(31, 2645276ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645284ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
        bool _cond_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8u, ctx->GetU32(3));
        if (!_cond_6)
        {
            ctx->SetU64(31, 2645316ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645324ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
        bool _cond_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 12u, ctx->GetU32(3));
        if (!_cond_7)
        {
            ctx->SetU64(31, 2645356ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645364ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
        bool _cond_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 16u, ctx->GetU32(3));
        if (!_cond_8)
        {
            ctx->SetU64(31, 2645396ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645404ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
        bool _cond_9 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 20u, ctx->GetU32(3));
        if (!_cond_9)
        {
            ctx->SetU64(31, 2645436ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645444ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
        ctx->SetS32(16, 4784128);
        // Slot +10520 uses a 20-byte block and sub_0027A020, and its object lands in obj+28.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
        bool _cond_10 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 24u, ctx->GetU32(3));
        if (!_cond_10)
        {
            ctx->SetU64(31, 2645476ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645484ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
        ctx->SetS32(16, 4784128);
        // Slot +10524 uses a 32-byte block and sub_00272B68, and its object lands in obj+32.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
        bool _cond_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 28u, ctx->GetU32(3));
        if (!_cond_11)
        {
            ctx->SetU64(31, 2645516ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645524ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
        bool _cond_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32u, ctx->GetU32(3));
        if (!_cond_12)
        {
            ctx->SetU64(31, 2645556ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2645564ul);
            ctx->SetU64(4, ctx->GetU64(2));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(23) + 88);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 36u, ctx->GetU32(4));
        ctx->SetU64(6, ctx->GetU64(3));
        // The flag in register 4 becomes 1 when the word at obj+96 is nonzero, or, only if that
        // word is zero, when obj+88 is nonzero. Both words belong to the fourth entry. If both are
        // 0, the flag stays 0 and sub_002806D8 is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool _cond_13 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0));
        if (!_cond_13)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 88u));
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 1);
        }
        bool _cond_14 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, 75);
        if (!_cond_14)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 16u));
            ctx->SetU64(31, 2645640ul);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 124u));
            sub_002806D8(ctx, ram);
        }
        ctx->SetU64(31, 2645648ul);
        ctx->SetU64(4, ctx->GetU64(23));
        // sub_0028AB98 receives the record address and runs before obj+0 is tested.
        sub_0028AB98(ctx, ram);
        ctx->SetS32(2, 4980736);
        // obj+0 was set to 1, so this branch runs unless sub_0028AB98 cleared it. The call
        // receives the obj+8 object, 4980736 + 24392 = 5005128, and obj+56.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        bool _cond_15 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 24392);
        if (!_cond_15)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u));
            ctx->SetU64(31, 2645676ul);
            ctx->SetS32(6, ctx->GetS32(23) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(23));
        ctx->SetS32(5, ctx->GetS32(23) + 980);
        ctx->SetU64(31, 2645692ul);
        ctx->SetU64(6, ctx->GetU64(0));
        // sub_00294240 receives the record, obj+980 and 0.
        sub_00294240(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 196u));
        ctx->SetS32(3, -1024);
        ctx->SetU64(5, ctx->GetU64(30));
        ctx->SetU64(4, ctx->GetU64(23));
        // AND-ing with −1024 clears bits 0–9 and keeps bit 10 and up. For example, 3077 (3072 + 5)
        // becomes 3072.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(31, 2645720ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 196u, ctx->GetU32(2));
        sub_00286328(ctx, ram);
        // Register 2 receives the record address as the result seen by the caller.
        ctx->SetU64(2, ctx->GetU64(23));
        // Reloads registers 16–23, 30 and 31 from the slots written at the start. Only then is the
        // frame popped, so OnReturn sees the caller's link in register 31.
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
        // RuntimeDispatcher.OnReturn receives the restored register 31 value as the point to
        // resume at.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
