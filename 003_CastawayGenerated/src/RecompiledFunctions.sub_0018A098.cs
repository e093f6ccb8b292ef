/*
 * Updates a block at register 18 + 177520 from a descriptor at register 17 (incoming register 5)
 * and notifies objects through function-table calls. If bit value 4 of the descriptor word at +56
 * is set, it only calls the descriptor's function at +40 and returns. Otherwise it may store new
 * values at +172/+180 and +184 of the block and call slots of the object at +152. It then calls
 * the register-16 object's slot at 616/620 with f12 taken from the descriptor, and calls the +40
 * function again while the word at 4784128 + 8476 holds 1. Registers 16–18 and 31 are saved in a
 * 64-byte stack frame and restored on both exits.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0018A098(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry address itself, the body is skipped entirely, so no
        // frame is pushed and nothing is restored.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0018A098u, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // Registers 16–18 are saved as full 128-bit values and register 31 as 64 bits, at offsets
        // 48/32/16/0 of the new frame; the epilogue reads them back from the same offsets.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 56u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 4ul);
        // The flag is captured before register 18 is set on the next line.
        bool localBranch = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // With bit value 4 set, this path calls the descriptor's +40 function with register 4 =
        // block address (131072 | 46448 = 177520 added to register 18) and register 5 still equal
        // to register 17, then leaves.
        if (!localBranch)
        {
        (*ctx).SetS32(4, 131072);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40u));
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 46448ul);
        // The target is copied out before registers are changed for the call, and register 31 is
        // set to the address the callee returns to.
        uint r2_11 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 1614040ul);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(r2_11, ctx, ram);
        // The flag is always true, so the goto is unconditional; the restore of register 16
        // between them still runs first, because L8 restores only 17, 18 and 31.
        bool branchTaken_3 = true;
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        if (branchTaken_3) { goto L8; }
        }
        (*ctx).SetS32(2, 1638400);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 16928);
        // 1638400 + 16928 = 1655328 is compared with the descriptor word at +40; register 2 is
        // then reloaded for the second test, 1572864 + 12216 = 1585080.
        bool localBranch_2 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetS32(2, 1572864);
        if (!localBranch_2)
        {
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 12216);
        // A +40 word matching neither value goes straight to L0 using the descriptor word at +24;
        // a match reads +48 instead.
        if (!((*ctx).GetU64(3) == (*ctx).GetU64(2)))
        {
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 24u));
        goto L0;
        }
        }
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 48u));
        // A nonzero +48 word selects the L1 path; zero falls back to the +24 word and L0.
        bool localBranch_3 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 131072);
        if (localBranch_3) { goto L1; }
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 24u));
        // L0 stores the new value at block +172 only when it is nonzero and differs from the
        // current one, otherwise skipping to L5.
        L0:
        bool localBranch_5 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 131072);
        if (localBranch_5) { goto L5; }
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 46448ul);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 172u));
        bool localBranch_6 = (*ctx).GetU64(3) == (*ctx).GetU64(4);
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (localBranch_6) { goto L5; }
        // +180 is cleared when +172 is set, and L1 clears +172 when it sets +180, so at most one
        // of the two holds a new value after either path.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 180u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 172u, (*ctx).GetU32(4));
        (*ctx).SetS32(6, 1);
        (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 152u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
        // Register 6 is 1 on this path; the call at L3 uses the object at block +152, whose table
        // at +96 gives a signed 16-bit adjustment at +240 and a function at +244.
        bool branchTaken_8 = true;
        if (branchTaken_8) { goto L3; }
        // L1 splits register 4 into an address and a low bit: -65536 | 65534 sign-extends to -2,
        // so register 5 = register 4 with bit 0 cleared and register 3 = bit 0 alone. For example
        // 0x1001 gives 0x1000 and 1.
        L1:
        (*ctx).SetS32(3, -65536);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 46448ul);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 65534ul);
        (*ctx).SetS32(7, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetU64(5, (*ctx).GetU64(4) & (*ctx).GetU64(3));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 180u));
        (*ctx).SetU64(3, (*ctx).GetU64(4) & 1ul);
        // If the cleared address already equals block +180, nothing is stored or called.
        bool localBranch_7 = (*ctx).GetU64(2) == (*ctx).GetU64(5);
        if (localBranch_7) { goto L5; }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 172u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 180u, (*ctx).GetU32(5));
        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 44u));
        // The zero test uses the word at +44 before register 5 is overwritten with the word at +24
        // of the same address.
        bool localBranch_8 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 24u));
        if (!localBranch_8)
        {
        // A nonzero +44 pointer is replaced by the word at its +24; a zero pointer leaves register
        // 6 as zero.
        bool branchTaken_20 = true;
        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));
        if (branchTaken_20) { goto L2; }
        }
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        L2:
        bool localBranch_9 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 152u));
        // Bit 0 clear uses the table entry at 240/244 (L4); bit 0 set uses the entry at 224/228.
        if (localBranch_9) { goto L4; }
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 224u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 228u));
        // Each call passes the object pointer plus the signed halfword adjustment as register 4.
        L3:
        uint r3_21 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1614248ul);
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(r3_21, ctx, ram);
        bool branchTaken_26 = true;
        (*ctx).SetS32(2, 131072);
        if (branchTaken_26) { goto L6; }
        // L4 makes the same call as L3 but with the 240/244 entry and its own return address, then
        // falls into L5.
        L4:
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 96u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 240u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 244u));
        uint r3_24 = (*ctx).GetU32(3);
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
        (*ctx).SetU64(31, 1614276ul);
        Castaway.Core.RuntimeDispatcher.CallIndirect(r3_24, ctx, ram);
        // Every path reaching L6 has register 2 = 131072 so the block address can be rebuilt from
        // register 18.
        L5:
        (*ctx).SetS32(2, 131072);
        L6:
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 28u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 46448ul);
        (*ctx).SetS32(2, (*ctx).GetS32(18) + (*ctx).GetS32(2));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 184u));
        // As at +172, the word at block +184 is written and the object's 368/372 entry called only
        // when the descriptor's +28 value differs; register 5 passes that value.
        bool localBranch_10 = (*ctx).GetU64(3) == (*ctx).GetU64(4);
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (!localBranch_10)
        {
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 184u, (*ctx).GetU32(4));
        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 152u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 96u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 368u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 372u));
        uint r3_29 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1614332ul);
        (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(r3_29, ctx, ram);
        }
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 56u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 4ul);
        // Bit value 4 at +56 is read again rather than reused, since the calls above may have
        // changed it.
        bool localBranch_11 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
        // When set, f12 receives the raw bits of descriptor +36; otherwise it gets the word at +4
        // of the pointer stored at descriptor +32. Both call the 616/620 entry of the object in
        // register 16.
        if (!localBranch_11)
        {
        (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 36u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 616u));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 620u));
        bool branchTaken_37 = true;
        uint r3_34 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1614368ul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(r3_34, ctx, ram);
        (*ctx).SetS32(4, 131072);
        if (branchTaken_37) { goto L7; }
        }
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 616u));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 620u));
        (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
        uint r3_39 = (*ctx).GetU32(5);
        (*ctx).SetU64(31, 1614400ul);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(r3_39, ctx, ram);
        (*ctx).SetS32(4, 131072);
        // Register 16 is reused as the base 4784128 here, which is why it is reloaded from the
        // stack after this call.
        L7:
        (*ctx).SetS32(16, 4784128);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 46448ul);
        (*ctx).SetS32(2, 1);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 40u));
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        // The word at 4784128 + 8476 is set to 1 only for the duration of the +40 call and reset
        // to 0 after it returns.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8476u, (*ctx).GetU32(2));
        uint r3_50 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 1614436ul);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        Castaway.Core.RuntimeDispatcher.CallIndirect(r3_50, ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8476u, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // Shared epilogue: restores registers 17, 18 and 31, pops the 64-byte frame and reports
        // the return to the dispatcher with the restored register 31.
        L8:
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
