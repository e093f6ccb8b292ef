/*
 * Updates an object whose address arrives in register 4, using a 224-byte stack frame that saves
 * and later restores registers 16 to 21, 31 and f20. When the words at +468 and +400 are both
 * non-zero, it scales the two integers at +424 by 1/16, passes them to two helpers, copies a
 * 12-byte result to +8 and counts +472 down. Otherwise it checks a global block's word at +8332
 * against a remembered copy at +8336, then either runs a float-vector step on +8 or adds the
 * vector at +452 to +8. Both paths meet in a tail. When +400 is set, the tail builds four
 * fixed-point bounds from indirect calls and clamps the floats at +8 and +12 against limits from
 * sub_001E4378 and sub_001E4380. It then eases +16 toward +440 when +448 is non-zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in register 4 (the object) and f12 (a float), following the emulated MIPS
    /// convention. Register 17 keeps the object for the whole body. Register 19 holds the entry
    /// value of +400 until the bounds step reuses it. Register 21 holds the entry value of +492.
    /// Register 0 reads as zero, so every "x + register 0" is a plain copy.
    /// </summary>
    public static unsafe void sub_0015A5A8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher claims this entry address, the method returns before the frame is
        // built, so no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x15A5A8u, ctx, ram)) return;
        // Allocates 224 bytes. Offsets 96 to 223 hold the saved registers, and everything below 96
        // is scratch for the staging buffers used later.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetFpuBits(20));
        // Register 17 is callee-saved, so the object pointer survives every call below. Register 4
        // itself is overwritten with each call's first argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        // Keeps the incoming f12 float in f20 so the +8332-zero branch can pass it again as f12 to
        // sub_0016E760. The other branch of that path overwrites f20 with 20.0.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        // Three fields are read before +492 is cleared. The old +492 value survives in register 21
        // and later gates the block at l10__00179738, so the flag takes effect once per set.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 492));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 468));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400));
        bool cond0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 492, ctx->GetU32(0));
        // Either a zero +468 or a zero +400 sends control to the global-block path. Register 6 is
        // set to sp+16 on the way, whichever way the branch goes.
        if (cond0) goto l0__00177be8;
        bool cond1 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        if (cond1) goto l0__00177be8;
        // A LoadDoubleLeft/Right pair at address+7 and address reads 8 bytes that need not be
        // aligned. The matching Store pair writes them to sp+32 the same way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 431);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 424);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        // 1031798784 is the bit pattern of the float 0.0625, used to scale both integers by 1/16.
        ctx->SetS32(1, 1031798784);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // The order swaps here. The word from +428 (sp+36) lands at sp+48 and the word from +424
        // lands at sp+52. For integers 32 and 48 at +424/+428, sp+48 gets 3.0 and sp+52 gets 2.0,
        // and sp+56 is zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetFpuBits(0));
        // Copies the 12 bytes at sp+48..59 into sp+16..27, the buffer register 6 points at. The
        // call receives sp+48 in register 4, the object in register 5 and that buffer in register
        // 6.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(8));
        // Register 31 is loaded with a return address before every call. The callee leaves through
        // it, and the dispatcher uses the saved copy at the end of this method.
        ctx->SetU64(31, 1418832u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00170010(ctx, ram);
        // The second helper gets the object and a copy of the first 8 bytes at sp+48 as they stand
        // after sub_00170010 returned. Those bytes are copied to sp+0 and passed by address in
        // register 5.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0);
        ctx->SetU64(31, 1418860u);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0017BB38(ctx, ram);
        // Copies the 12 bytes at sp+16..27 (the buffer given to sub_00170010) into the object at
        // +8..+19.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 16);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(4));
        // The counter at +472 is decremented and stored before the test. For 3 it becomes 2 and
        // the branch skips ahead. For 1 or 0 it becomes 0 or -1 and the +4 check below runs.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 472));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool cond2 = ctx->GetS64(2) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 472, ctx->GetU32(2));
        if (cond2) goto l3__001797e8;
        // Follows the object's +4 pointer to the word at +1884. When that word is zero, +468 is
        // cleared, so this path is not taken again until +468 is set.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1884));
        bool cond3 = ctx->GetU64(3) == ctx->GetU64(0);
        if (cond3) Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 468, ctx->GetU32(0));
        goto l3__001797e8;
        // Global-block path. The words at base+8332 and base+8336 are compared, and the update
        // block only runs when they differ. Register 16 and register 18 both keep the base for
        // later use.
        l0__00177be8:
        ctx->SetS32(4, 4784128);
        ctx->SetS32(5, 4784128);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8332));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8336));
        bool cond4 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (cond4) goto l0__00177c08;
        ctx->SetS32(2, 5308416);
        // When the global word at 5308416+19456 is non-zero, sub_002E1BC0 is called with it and 0.
        // The +8332 word is then reread, because the call may change it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19456));
        bool cond5 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332));
        if (cond5) goto l0__00177c88;
        ctx->SetU64(31, 1418976u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002E1BC0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332));
        // Depending on whether +8332 is zero, either sub_0016D560(object, 0) runs, or the three
        // calls at l0__00177cc0 run. Each path rereads +8332 afterwards.
        l0__00177c88:
        bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (cond6) goto l0__00177cc0;
        ctx->SetU64(31, 1418996u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0016D560(ctx, ram);
        bool bt0 = true; // unconditional
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332));
        if (bt0) goto l0__00177ce8;
        // Used when +8332 is zero. It calls sub_0016D6F8, sub_0017BBC0 and sub_0015AEA8 in that
        // order, each with the object as its only argument.
        l0__00177cc0:
        ctx->SetU64(31, 1419012u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0016D6F8(ctx, ram);
        ctx->SetU64(31, 1419020u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0017BBC0(ctx, ram);
        ctx->SetU64(31, 1419028u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0015AEA8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332));
        l0__00177ce8:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8336, ctx->GetU32(2));
        l0__00177c08:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332));
        bool cond7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond7) goto l0__00177bf0;
        // Copies the 12 bytes at +8..+19 to +20..+31 before +8 is changed by the helpers below.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 8);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 27);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(8));
        ctx->SetS32(2, 5963776);
        ctx->SetS32(3, ctx->GetS32(17) + 8);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92));
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(1, 1101004800);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // The uint sum wraps modulo 2^32, so 5963776 + 4294936920 addresses 5963776 - 30376 =
        // 5933400. The word at object+92 is stored there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294936920, ctx->GetU32(4));
        ctx->SetU64(31, 1419108u);
        // f20 becomes 20.0 (bit pattern 1101004800). The float at +52 goes to sub_0035D6E8 in f12,
        // and its f0 result is compared with 20.0.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
        sub_0035D6E8(ctx, ram);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
        if (!ctx->Cop1Condition) goto l184__001782b8;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
        ctx->SetS32(16, 1);
        // 1028390912 OR 52429 forms the bit pattern of 0.05f. When the helper returned exactly
        // 20.0, the stored float is multiplied by it. For example, 40.0 becomes 2.0.
        ctx->SetS32(1, 1028390912);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetFpuBits(0));
        l184__001782b8:
        ctx->SetU64(31, 1419164u);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
        sub_0035D6E8(ctx, ram);
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
        if (!ctx->Cop1Condition) goto l186__00178350;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
        ctx->SetS32(16, 1);
        ctx->SetS32(1, 1028390912);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetFpuBits(0));
        l186__00178350:
        bool cond8 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(17) + 52);
        if (cond8) goto l189__001783b0;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1419236u);
        ctx->SetS32(7, 1);
        sub_00152A80(ctx, ram);
        bool bt1 = true; // unconditional
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (bt1) goto l190__001783f0;
        l189__001783b0:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(31, 1419256u);
        ctx->SetS32(16, ctx->GetS32(17) + 52);
        sub_0030DE78(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        ctx->SetU64(31, 1419276u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00152700(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        l190__001783f0:
        ctx->SetU64(31, 1419288u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0017BA38(ctx, ram);
        ctx->SetU64(31, 1419296u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00152EA8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 32);
        ctx->SetU64(31, 1419312u);
        ctx->SetS32(6, 1);
        sub_00152390(ctx, ram);
        goto l3__001797e8;
        // Taken when +8332 reads zero. It calls sub_003457E8 with the +4 pointer and 2, then
        // sub_0017BA78 with the object. f12 is restored from f20 before each later call.
        l0__00177bf0:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(31, 1419332u);
        ctx->SetS32(5, 2);
        sub_003457E8(ctx, ram);
        ctx->SetU64(31, 1419340u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0017BA78(ctx, ram);
        // With +400 set, a zero word at +72 calls sub_0015B010. Otherwise, sub_00178D88 runs only
        // when +68 equals 1 and +488 is zero.
        bool cond9 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        if (cond9) goto l2__00178170;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));
        bool cond10 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond10) goto l2__001781a0;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68));
        goto l191__00178190;
        l2__001781a0:
        ctx->SetU64(31, 1419368u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0015B010(ctx, ram);
        bool bt2 = true; // unconditional
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        if (bt2) goto l2__00178170;
        l191__00178190:
        ctx->SetS32(2, 1);
        bool cond11 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        if (cond11) goto l2__00178170;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 488));
        bool cond12 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cond12) goto l2__00178170;
        ctx->SetU64(31, 1419408u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00178D88(ctx, ram);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        l2__00178170:
        ctx->SetU64(31, 1419420u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0016E760(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(2, ctx->GetS32(17) + 8);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 452));
        ctx->SetS32(3, ctx->GetS32(17) + 452);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(2));
        // +488 is cleared after each pass through this branch, so the sub_00178D88 condition needs
        // it set again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 488, ctx->GetU32(0));
        l3__001797e8:
        bool cond13 = ctx->GetU64(19) == ctx->GetU64(0);
        if (cond13) goto l7__001797e0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232));
        // A zero signed halfword at +20 of the record at +400's +232 skips the bounds build.
        // Control goes to the simple clamp at l5__00179078 with +12 already in f0.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20));
        bool cond14 = ctx->GetU64(3) == ctx->GetU64(0);
        if (cond14)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            goto l5__00179078;
        }
        // Each indirect call reads a table entry: a signed 16-bit offset at +24 (or +416) that is
        // added to the object pointer passed in register 4, and a target address at +28 (or +420).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint fp0 = ctx->GetU32(2);
        ctx->SetU64(31, 1419524u);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fp0, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // The second indirect call gets the first call's result, adjusted, plus the out-addresses
        // sp+80 and sp+84. The two words read back below come from those slots.
        ctx->SetS32(5, ctx->GetS32(29) + 80);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetS32(6, ctx->GetS32(29) + 84);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 416));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 420));
        uint fp1 = ctx->GetU32(3);
        ctx->SetU64(31, 1419556u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fp1, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
        ctx->SetS32(8, -8);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(4, ctx->GetS32(16) + 132);
        // Splits the halfword at +22. Bits 8..15 become a signed value in register 2 (shift left
        // 16, arithmetic shift right 24), and bits 0..7 become an unsigned value in register 3.
        // For 0xFB02, register 2 is -5 and register 3 is 2.
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 22));
        ctx->SetS32(5, 1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(8));
        ctx->SetU64(3, ctx->GetU64(3) & 255);
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(3));
        ctx->SetS32(7, ctx->GetS32(7) - ctx->GetS32(2));
        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
        ctx->SetS32(7, (int)ctx->GetU32(7) << 4);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
        // Each value is multiplied by 16 and then offset by -8. With [sp+80]=10 and a high byte of
        // 3, the result is (10-3)*16-8 = 104, and the later +8 and >>4 give back 7. The negated
        // byte gives -3*16-8 = -56, which returns to -3.
        ctx->SetS32(3, ctx->GetS32(3) + -8);
        ctx->SetS32(2, ctx->GetS32(2) + -8);
        ctx->SetS32(7, ctx->GetS32(7) + -8);
        ctx->SetS32(6, ctx->GetS32(6) + -8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(6));
        ctx->SetU64(31, 1419672u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(8));
        // sub_00215868 receives r16+132, 1, the two adjusted values and -8, and writes ±8 into
        // sp+16/20. Its returned pointer's first signed halfword selects how the four words at
        // sp+0..12 are rearranged.
        sub_00215868(ctx, ram);
        // Values 2, 4 and 6 pick a rearrangement. Every other value, including anything below 2,
        // keeps sp+0..12 unchanged and only loads +12 into f2.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetS32(2, 2);
        bool cond15 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1UL : 0UL);
        if (cond15) goto l192__00178a38;
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto l192__00178cb8;
        ctx->SetS32(2, 4);
        bool cond16 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 6);
        if (cond16) goto l4__00178c48;
        bool cond17 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        if (cond17) goto l5__00178ad8;
        bool bt3 = true; // unconditional
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        if (bt3) goto l192__00178d18;
        // Value 2: with words A, B, C, D at sp+0, 4, 8, 12, the new order is (B, -C, D, -A).
        l192__00178a38:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        bool bt4 = true; // unconditional
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(5));
        if (bt4) goto l192__00178cb8;
        // Value 4: the new order is (-C, -D, -A, -B).
        l4__00178c48:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(4, ctx->GetS32(0) - ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
        ctx->SetS32(5, ctx->GetS32(0) - ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
        bool bt5 = true; // unconditional
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(5));
        if (bt5) goto l192__00178cb8;
        // Value 6: register 3 already holds D from the slot load before the branch, and the new
        // order is (-D, A, -B, C).
        l5__00178ad8:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
        l192__00178cb8:
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        // Converts +12 and +8 to integers. Each bound is (word+8)>>4 plus that integer: registers
        // 6 and 16 use +12, and registers 18 and 19 use +8. The +8-adjusted words and two 8s are
        // stored back for sub_00175800.
        l192__00178d18:
        ctx->SetS32(9, 8);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[2]));
        ctx->SetS32(7, (int)ctx->GetFpuBits(1));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(8, (int)ctx->GetFpuBits(1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetS32(6, ctx->GetS32(5) >> 4);
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        ctx->SetS32(16, ctx->GetS32(3) >> 4);
        ctx->SetS32(18, ctx->GetS32(4) >> 4);
        ctx->SetS32(19, ctx->GetS32(2) >> 4);
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(9));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(7));
        ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(9));
        ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        // If the register 6 bound is 0 or less, +12 is shifted so the bound becomes 1. With
        // +12=3.0 and a word of -88, -80>>4 = -5 gives -2, and +12 becomes 3-(-2)+1 = 6.0.
        bool cond18 = ctx->GetS64(6) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        if (cond18) goto l253__00178ed0;
        ctx->SetFpuBits(0, ctx->GetU32(6));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetFpuBits(0));
        l253__00178ed0:
        ctx->SetS32(20, 5308416);
        ctx->SetU64(31, 1420020u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416));
        sub_001E4378(ctx, ram);
        // If limit-1 is below the register 16 bound, +12 is reduced by the excess. With a limit of
        // 448 and a bound of 450, +12 drops by 450-448+1 = 3. A second call fetches the same limit
        // for the float math.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto l254__00178f70;
        ctx->SetU64(31, 1420044u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416));
        sub_001E4378(ctx, ram);
        ctx->SetFpuBits(3, ctx->GetU32(16));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetFpuBits(0));
        l254__00178f70:
        if (ctx->GetS64(18) > 0L) goto l255__00178fa8;
        ctx->SetFpuBits(0, (uint)ctx->GetU32(18));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(1));
        l255__00178fa8:
        ctx->SetU64(31, 1420148u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416));
        sub_001E4380(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(19) ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto l256__00179058;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        goto l12__001795c8;
        l256__00179058:
        ctx->SetU64(31, 1420172u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416));
        sub_001E4380(ctx, ram);
        ctx->SetFpuBits(3, ctx->GetU32(19));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        bool bt6 = true; // unconditional
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        if (bt6) goto l252__001793f8;
        // Simple clamp used without bounds: +12 below 1.0 is set to 1.0. Otherwise, a value of at
        // least limit-1 is set to limit-2; with a limit of 448, 447.5 becomes 446.0.
        l5__00179078:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool cond19 = !ctx->Cop1Condition;
        ctx->SetS32(16, 5308416);
        if (cond19) goto l253__00179118;
        bool bt7 = true; // unconditional
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetFpuBits(1));
        if (bt7) goto l3__00179148;
        // The comparison is CompareLe between the float of limit-1 and the field, so a field
        // exactly equal to limit-1 is also pulled down to limit-2.
        l253__00179118:
        ctx->SetU64(31, 1420268u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416));
        sub_001E4378(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition) goto l4__00179178;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        goto l3__001791c8;
        l4__00179178:
        ctx->SetU64(31, 1420312u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416));
        sub_001E4378(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetFpuBits(0));
        l3__00179148:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Repeats the same clamp for +8 against 1.0 and against sub_001E4380's limit. Register 16
        // holds the base 5308416 because register 20 was not set on this path.
        l3__001791c8:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition) goto l4__001791f8;
        ctx->SetS32(16, 5308416);
        goto l252__001792f8;
        l4__001791f8:
        bool bt8 = true; // unconditional
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(1));
        if (bt8) goto l4__00179228;
        l252__001792f8:
        ctx->SetU64(31, 1420380u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416));
        sub_001E4380(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition) goto l5__00179368;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        goto l12__001795c8;
        l5__00179368:
        ctx->SetU64(31, 1420424u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416));
        sub_001E4380(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        l252__001793f8:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(0));
        l4__00179228:
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        // Both float fields are truncated to integers and passed, +12 as register 5 and +8 as
        // register 6, to sub_00175800 together with the scratch buffer at sp+0.
        l12__001795c8:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(1));
        ctx->SetU64(31, 1420476u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00175800(ctx, ram);
        // When +468 is set, the integers at +424/+428 are scaled by 1/16 again. This time the
        // first one goes to sp+20 and the second to sp+16, with sp+24 zeroed, which differs from
        // the order used at the start.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 468));
        bool cond20 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(17) + 476);
        if (cond20) goto l6__00179660;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 431);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 424);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
        ctx->SetS32(1, 1031798784);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(17) + 476);
        l6__00179660:
        ctx->SetU64(31, 1420568ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0011D130(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto l10__00179738;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 448));
        goto l191__00179888;
        // This block only runs when +492 was non-zero on entry. It first copies 8 bytes from sp+0
        // into +476..+483.
        l10__00179738:
        bool cond21 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        if (cond21) goto l7__001797e0;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 483);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 476);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1420632u);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_00248AF0 fills sp+16 from sp+0. Register 19 is zeroed here and becomes the flag
        // passed to sub_0015E498 and sub_00280538.
        sub_00248AF0(ctx, ram);
        // Register 16 becomes 0 only when both signed bytes are strictly between 0 and the limit
        // minus 1. The first byte is checked against the word at global+16, the second against
        // global+20. For example, with a limit of 10, a byte of 9 fails and 8 passes.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16));
        bool cond22 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (cond22) goto l254__001796e0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
        bool cond23 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 17));
        if (cond23) goto l254__001796e0;
        bool cond24 = ctx->GetS64(3) <= 0L;
        ctx->SetS32(16, 1);
        if (cond24) goto l7__001796b0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
        bool cond25 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (cond25) goto l7__001796b0;
        l254__001796e0:
        ctx->SetS32(16, 1);
        // After the XOR, register 16 is 1 for bytes in range and 0 otherwise. It is then passed to
        // sub_00248BE0 with 2 before deciding which branch to take.
        l7__001796b0:
        ctx->SetU64(16, ctx->GetU64(16) ^ 1);
        ctx->SetU64(31, 1420708u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        bool cond26 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(17) + 400);
        if (cond26) goto l252__001797a8;
        // In-range branch. It zeroes the 12-byte record at sp+64. If sub_00253730 returns zero for
        // the +400 value, it sets sp+72 to 1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64, (ushort)ctx->GetU32(0));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
        ctx->SetU64(31, 1420744u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
        sub_00253730(ctx, ram);
        bool cond27 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 64);
        if (!cond27) goto l255__00179770;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(2));
        l255__00179770:
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1420776ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00179970(ctx, ram);
        // Register 19 becomes 1 when sub_00179970 returns a non-zero value, because an unsigned 0
        // < x holds for any x other than 0.
        ctx->SetU64(19, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1420796ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0015D5E8(ctx, ram);
        bool bt9 = true; // unconditional
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (bt9) goto l254__00179800;
        // Out-of-range branch. The record at sp+64 is zeroed, sub_001798D0 runs, and register 19
        // stays 0 from before.
        l252__001797a8:
        ctx->SetS32(16, ctx->GetS32(17) + 400);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64, (ushort)ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
        ctx->SetU64(31, 1420836ul);
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001798D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 1420852ul);
        ctx->SetS32(6, ctx->GetS32(29) + 64);
        sub_0015D5E8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Both branches end with sub_0015E498(object+400, flag). Then sub_002800F0's result is
        // passed with the flag to sub_00280538.
        l254__00179800:
        ctx->SetU64(31, 1420864ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0015E498(ctx, ram);
        ctx->SetU64(31, 1420872ul);
        sub_002800F0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1420884ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00280538(ctx, ram);
        // When +448 is non-zero, +16 moves toward +440 by the factor at global 5308416+14728. With
        // +16=0, +440=10 and a factor of 0.25, +16 becomes 2.5.
        l7__001797e0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 448));
        l191__00179888:
        bool cond28 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (cond28) goto l253__001798d0;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 440));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 14728));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetFpuBits(1));
        l253__001798d0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Control returns to the dispatcher with the caller's return address reloaded into
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
