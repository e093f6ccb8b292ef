/*
 * Three routines run against an emulated MIPS register file (CpuContext) and guest memory reached
 * through Ps2Memory. Each takes its arguments in r4-r6, saves the callee-saved registers and r31
 * in a frame below r29, and restores them before handing r31 to RuntimeDispatcher.OnReturn.
 * sub_001FB930 initialises a record at r4 and returns it in r2. sub_001FB760 works on a record at
 * r4 along one of two paths chosen by its halfword at +12; both paths repeat until two
 * sub_001249A0 checks on a stack buffer both return zero. sub_001FB9E8 reads fields of the record
 * at r4 through helper calls on r5, and the value in r6 decides which trailing fields it reads.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes the record pointer in r4 and keeps it in r17 for the whole body. The 112-byte frame
    /// holds r16-r20 as 128-bit values at offsets 96 down to 32, r31 at 16, and a scratch buffer at
    /// offset 0 that is passed as r4 to several callees.
    /// </summary>
    public static unsafe void sub_001FB760(CpuContext* ctx, byte* ram) {
        // When the dispatcher's entry check returns true, the body is skipped and nothing is saved
        // or changed here.
        if (RuntimeDispatcher.CheckEntry(0x1FB760, ctx, ram)) return;
        // addiu r29,r29,-112
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // sq r17,80(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 80U, ctx->GetVec(17));
        // sq r16,96(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 96U, ctx->GetVec(16));
        // daddu r17,r4,r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r18,64(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 64U, ctx->GetVec(18));
        // sq r19,48(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 48U, ctx->GetVec(19));
        // sq r20,32(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32U, ctx->GetVec(20));
        // sd r31,16(r29)
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // lh r5,12(r17)
        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(17) + 12U));
        // A zero signed halfword at record+12 selects the path at L3. Any other value selects the
        // lookup through sub_00251578 below.
        bool branch_r5_zero = ctx->GetU64(5) == ctx->GetU64(0);
        // lui r2,0x51
        ctx->SetS32(2, 5308416);
        if (branch_r5_zero) goto L3;
        // jal 0x251578
        ctx->SetU64(31, 2078612UL);
        // lw r4,-22868(r2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 4294944428U));
        // r4 holds the word at 0x510000 - 22868; the unsigned constant 4294944428 wraps to -22868
        // in 32-bit arithmetic. A zero result in r2 ends the function with no further effect.
        sub_00251578(ctx,ram);
        bool branch_r2_zero = ctx->GetU64(2) == ctx->GetU64(0);
        // lq r16,96(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 96U));
        // r16 has already been restored from the frame, so L1 only needs to restore the remaining
        // registers.
        if (branch_r2_zero) goto L1;
        // lw r19,24(r2)
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 24U));
        // If the word at result+24 is zero, r17 is restored here and control jumps to L2, which
        // skips L1's restore of r17.
        if (ctx->GetU64(19) == ctx->GetU64(0)) {
            // lq r17,80(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 80U));
            goto L2;
        }
        // lw r2,236(r19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(19) + 236U));
        // lw r18,188(r2)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 188U));
        bool branch_r18_zero = ctx->GetU64(18) == ctx->GetU64(0);
        // daddu r20,r0,r0
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // r20 is cleared before this test, so it starts at 0 whether or not the loop runs. It
        // records whether any pass of the loop got a nonzero answer.
        if (branch_r18_zero) goto L1;
        // lw r6,16(r17)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 16U));
        // Each pass calls sub_001447D0 with the stack buffer, r18 and the word at record+16 (r6).
        // It then asks sub_001249A0 about the buffer, first with r5 = 1 and then, only if that
        // returned zero, with r5 = 0. The loop ends on the first pass in which both calls return
        // zero.
        while (true) {
            // daddu r4,r29,r0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // daddu r5,r18,r0
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // jal 0x1447d0
            ctx->SetU64(31, 2078672UL);
            // r16 is cleared before the call and serves as the keep-looping flag. It is set to 1
            // only after one of the sub_001249A0 calls returns nonzero.
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001447D0(ctx,ram);
            // daddu r4,r29,r0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // jal 0x1249a0
            ctx->SetU64(31, 2078684UL);
            ctx->SetS32(5, 1);
            sub_001249A0(ctx,ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(20, 1);
            } else {
                // daddu r4,r29,r0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // jal 0x1249a0
                ctx->SetU64(31, 2078704UL);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001249A0(ctx,ram);
                // Both answers were zero: the jump to L0 leaves r16 at 0, so the loop exits.
                if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
                ctx->SetS32(20, 1);
            }
            // Reached after either nonzero answer. For example, answers 1 then 0 on the first pass
            // and 0, 0 on the second give two passes, with r20 = 1.
            ctx->SetS32(16, 1);
            L0:
            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
            // lw r6,16(r17)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 16U));
        }
        // With no nonzero answer at all, the function ends without writing anything.
        bool branch_r20_zero = ctx->GetU64(20) == ctx->GetU64(0);
        // lq r16,96(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 96U));
        if (branch_r20_zero) goto L1;
        // lw r3,20(r19)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(19) + 20U));
        bool branch_r3_zero = ctx->GetU64(3) == ctx->GetU64(0);
        // r2 = 1 is the value stored at +1952 of the object pointed to by the word at r19+20. That
        // store is skipped when the pointer is zero.
        ctx->SetS32(2, 1);
        if (branch_r3_zero) goto L1;
        // sw r2,1952(r3)
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(3) + 1952U, ctx->GetU32(2));
        goto L1;
        // This path handles a zero halfword at record+12. It passes the words at record+16 and
        // record+24 to sub_001371F8 and keeps the result in r16.
        L3:
        // lw r4,16(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 16U));
        // jal 0x1371f8
        ctx->SetU64(31, 2078768UL);
        // lw r5,24(r17)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 24U));
        sub_001371F8(ctx,ram);
        // daddu r16,r2,r0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // daddu r5,r17,r0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x137118
        ctx->SetU64(31, 2078784UL);
        // sub_00137118 receives the new object (r4) and the record (r5). The record pointer is
        // then stored at object+20.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00137118(ctx,ram);
        // sw r17,20(r16)
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 20U, ctx->GetU32(17));
        // lw r2,32(r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 32U));
        // r2 points to a table read from object+32, which is re-read after every pass. Each table
        // entry used here is a signed halfword offset followed by a target word. The offset is
        // added to r16 to form the first argument, and CallIndirect runs the target. r18 is
        // cleared each pass and becomes the keep-looping flag.
        while (true) {
            // daddu r18,r0,r0
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // daddu r4,r29,r0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // lh r5,536(r2)
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2) + 536U));
            // lw r3,540(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 540U));
            // jalr r3
            uint dispatch_target = ctx->GetU32(3);
            ctx->SetU64(31, 2078816UL);
            // For the first entry (+536/+540), the buffer stays in r4 and the adjusted object
            // pointer goes in r5.
            ctx->SetS32(5, (ctx->GetS32(16) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(dispatch_target, ctx, ram);
            bool branch_r16_zero = ctx->GetU64(16) == ctx->GetU64(0);
            // lw r3,32(r16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 32U));
            // The entry at +104/+108 is called only for a nonzero object. Its result in r2 is
            // compared with the word at record+16.
            if (!branch_r16_zero) {
                // lh r4,104(r3)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3) + 104U));
                // lw r2,108(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3) + 108U));
                // jalr r2
                uint dispatch_target2 = ctx->GetU32(2);
                ctx->SetU64(31, 2078840UL);
                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(dispatch_target2, ctx, ram);
                // lw r3,16(r17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 16U));
                // On a match, object bytes 24, 27, 28 and 29 are copied in that order into record
                // bytes 20 to 23.
                if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
                    // lw r3,32(r16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 32U));
                } else {
                    // lbu r2,24(r16)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(16) + 24U));
                    // sb r2,20(r17)
                    Ps2Memory.Write8(ctx,ram,ctx->GetU32(17) + 20U, (byte)ctx->GetU32(2));
                    // lbu r3,27(r16)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(16) + 27U));
                    // sb r3,21(r17)
                    Ps2Memory.Write8(ctx,ram,ctx->GetU32(17) + 21U, (byte)ctx->GetU32(3));
                    // lbu r2,28(r16)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(16) + 28U));
                    // sb r2,22(r17)
                    Ps2Memory.Write8(ctx,ram,ctx->GetU32(17) + 22U, (byte)ctx->GetU32(2));
                    // lbu r3,29(r16)
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx,ram,ctx->GetU32(16) + 29U));
                    // sb r3,23(r17)
                    Ps2Memory.Write8(ctx,ram,ctx->GetU32(17) + 23U, (byte)ctx->GetU32(3));
                    // lw r3,32(r16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 32U));
                }
            }
            // lh r4,480(r3)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3) + 480U));
            // lw r2,484(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3) + 484U));
            // jalr r2
            uint dispatch_target3 = ctx->GetU32(2);
            ctx->SetU64(31, 2078904UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            // The entry at +480/+484 runs on every pass. Its result is stored at record+8, and
            // record+28 is cleared.
            RuntimeDispatcher.CallIndirect(dispatch_target3, ctx, ram);
            // sw r0,28(r17)
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 28U, ctx->GetU32(0));
            // daddu r4,r29,r0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sw r2,8(r17)
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 8U, ctx->GetU32(2));
            // jal 0x1249a0
            ctx->SetU64(31, 2078924UL);
            ctx->SetS32(5, 1);
            // The stop rule matches the loop above: a nonzero answer from sub_001249A0 with r5 =
            // 1, or else with r5 = 0, sets r18 and repeats the pass.
            sub_001249A0(ctx,ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(18, 1);
            } else {
                // daddu r4,r29,r0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // jal 0x1249a0
                ctx->SetU64(31, 2078944UL);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001249A0(ctx,ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(18, 1);
                }
            }
            // The table pointer is reloaded from object+32 so the next pass sees any change made
            // by the callees.
            if (ctx->GetU64(18) == ctx->GetU64(0)) break;
            // lw r2,32(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 32U));
        }
        // r5 = 3 is set even when the object is zero. For a nonzero object, it is the second
        // argument to the entry at table+8/+12.
        bool branch_result_zero = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!branch_result_zero) {
            // lw r2,32(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16) + 32U));
            // lh r4,8(r2)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2) + 8U));
            // lw r3,12(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 12U));
            // jalr r3
            uint dispatch_target4 = ctx->GetU32(3);
            ctx->SetU64(31, 2078988UL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(dispatch_target4, ctx, ram);
        }
        // lq r16,96(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 96U));
        // L1 is also reached from the early exits, each of which has restored r16 just before
        // jumping.
        L1:
        // lq r17,80(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 80U));
        // L2 is shared with the path that restored r17 on its own.
        L2:
        // lq r18,64(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 64U));
        // lq r19,48(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 48U));
        // lq r20,32(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32U));
        // ld r31,16(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) + 16U));
        // addiu r29,r29,112
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // OnReturn receives the return address that was just reloaded from the frame at offset 16.
        return;
    }

    /// <summary>
    /// Initialises the record at r4 and returns it in r2; r5 is kept in r17. The constant fields
    /// are set first: byte 12 = 0xFF (from -1), word 4 = 0x4C0000 - 19360 = 4961376, and word 8 =
    /// r5. Halfwords 0, 14, 16 and 18 and words 20, 24 and 28 are zeroed.
    /// </summary>
    public static unsafe void sub_001FB930(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x1FB930, ctx, ram)) return;
        // addiu r29,r29,-80
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // addiu r2,r0,-1
        ctx->SetS32(2, -1);
        // sq r16,64(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 64U, ctx->GetVec(16));
        // lui r3,0x4c
        ctx->SetS32(3, 4980736);
        // sq r17,48(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 48U, ctx->GetVec(17));
        // daddu r16,r4,r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r18,32(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32U, ctx->GetVec(18));
        // daddu r17,r5,r0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sd r31,16(r29)
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // lui r18,0x51
        ctx->SetS32(18, 5308416);
        // sb r2,12(r16)
        Ps2Memory.Write8(ctx,ram,ctx->GetU32(16) + 12U, (byte)ctx->GetU32(2));
        // addiu r3,r3,-19360
        ctx->SetS32(3, ctx->GetS32(3) + -19360);
        // sw r3,4(r16)
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 4U, ctx->GetU32(3));
        // addiu r2,r16,20
        ctx->SetS32(2, ctx->GetS32(16) + 20);
        // lw r4,-22884(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18) + 4294944412U));
        // sh r0,0(r16)
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(16) + 0U, (ushort)ctx->GetU32(0));
        // sw r17,8(r16)
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 8U, ctx->GetU32(17));
        // sh r0,14(r16)
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(16) + 14U, (ushort)ctx->GetU32(0));
        // sh r0,16(r16)
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(16) + 16U, (ushort)ctx->GetU32(0));
        // sh r0,18(r16)
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(16) + 18U, (ushort)ctx->GetU32(0));
        // sw r0,20(r16)
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16) + 20U, ctx->GetU32(0));
        // sw r0,8(r2)
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(2) + 8U, ctx->GetU32(0));
        // Word 28 is cleared through r2 = record+20 with offset 8, and word 24 the same way with
        // offset 4. If the global word at 0x510000 - 22884 is zero, no lookup runs and halfword 14
        // stays 0.
        bool branch_r4_zero = ctx->GetU64(4) == ctx->GetU64(0);
        // sw r0,4(r2)
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(2) + 4U, ctx->GetU32(0));
        if (branch_r4_zero) goto L0;
        // jal 0x254590
        ctx->SetU64(31, 2079128UL);
        // r5 still holds the caller's second argument, so all three sub_00254590 calls receive the
        // same global in r4 and the same r5.
        sub_00254590(ctx,ram);
        bool branch_r2_zero = ctx->GetU64(2) == ctx->GetU64(0);
        // lw r4,-22884(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18) + 4294944412U));
        if (branch_r2_zero) goto L0;
        // jal 0x254590
        ctx->SetU64(31, 2079144UL);
        // The global is reloaded before each call, so each call sees its current value.
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00254590(ctx,ram);
        // lw r3,56(r2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 56U));
        bool branch_r3_zero = ctx->GetU64(3) == ctx->GetU64(0);
        // lw r4,-22884(r18)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18) + 4294944412U));
        if (branch_r3_zero) goto L0;
        // jal 0x254590
        ctx->SetU64(31, 2079164UL);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // Halfword 14 is set only after three calls: the first result is nonzero, the second
        // result has a nonzero word at +56, and the third result's word at +56 points to the
        // halfword at +36 that is copied.
        sub_00254590(ctx,ram);
        // lw r3,56(r2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 56U));
        // lhu r2,36(r3)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3) + 36U));
        // sh r2,14(r16)
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(16) + 14U, (ushort)ctx->GetU32(2));
        // Every path ends here with r2 = the record pointer, so callers get back the pointer they
        // passed in.
        L0:
        // daddu r2,r16,r0
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lq r17,48(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 48U));
        // lq r16,64(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 64U));
        // lq r18,32(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32U));
        // ld r31,16(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) + 16U));
        // jr r31
        // addiu r29,r29,80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The frame is released before OnReturn, which receives the reloaded r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Uses r4 as the record (r17), r5 as the object passed to every helper (r18) and r6 as a
    /// selector (r20). r19 is the element index and starts at 0. Each helper call passes r18 in r4,
    /// a destination address in r5 and, for the calls that set r6, the value 1.
    /// </summary>
    public static unsafe void sub_001FB9E8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x1FB9E8, ctx, ram)) return;
        // addiu r29,r29,-112
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // sq r17,80(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 80U, ctx->GetVec(17));
        // sq r18,64(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 64U, ctx->GetVec(18));
        // daddu r17,r4,r0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r20,32(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 32U, ctx->GetVec(20));
        // daddu r18,r5,r0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // daddu r20,r6,r0
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        // sq r19,48(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 48U, ctx->GetVec(19));
        // sq r16,96(r29)
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29) + 96U, ctx->GetVec(16));
        // daddu r4,r18,r0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sd r31,16(r29)
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // addiu r5,r17,8
        ctx->SetS32(5, (ctx->GetS32(17) + 8));
        // addiu r6,r0,1
        ctx->SetS32(6, 1);
        // jal 0x1b7348
        ctx->SetU64(31, 2079268UL);
        // r19 is cleared before sub_001B7348 runs, ready to serve as the loop index.
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_001B7348(ctx,ram);
        // daddu r4,r18,r0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // addiu r5,r17,12
        ctx->SetS32(5, (ctx->GetS32(17) + 12));
        // jal 0x1def78
        ctx->SetU64(31, 2079284UL);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx,ram);
        // lw r2,24(r17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 24U));
        // daddu r4,r18,r0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // lw r3,20(r17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 20U));
        // addiu r5,r29,0
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        // addiu r6,r0,1
        ctx->SetS32(6, 1);
        // subu r2,r2,r3
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        // srl r2,r2,1
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
        // jal 0x1b71b8
        ctx->SetU64(31, 2079320UL);
        // sh r2,0(r29)
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(29) + 0U, (ushort)ctx->GetU32(2));
        // The stack halfword at offset 0 starts as (word 24 - word 20) >> 1. For example, 0x1010 -
        // 0x1000 gives 8. The buffer address goes to sub_001B71B8, and the loop below uses the
        // halfword that is in the buffer after the call.
        sub_001B71B8(ctx,ram);
        // lh r2,0(r29)
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(29) + 0U));
        // The count is reread as a signed halfword, so zero or any value with bit 15 set skips the
        // loop.
        bool branch_count_empty = ctx->GetS64(2) <= 0;
        // slti r2,r20,109
        ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 109L) ? 1 : 0));
        // r2 already holds r20 < 109 for the check after the loop, and that value survives when
        // the loop is skipped.
        if (!branch_count_empty) {
            // lw r2,12(r18)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18) + 12U));
            while (true) {
                // The word at r18+12 selects the mode on each pass. If it is nonzero, element r19
                // of the array starting at record word 20 goes to sub_001B71B8 at address word20 +
                // 2*r19. If it is zero, a value goes into the stack halfword at offset 2 and is
                // then appended.
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    // lw r2,20(r17)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 20U));
                } else {
                    // addiu r16,r29,2
                    ctx->SetS32(16, (ctx->GetS32(29) + 2));
                    // daddu r4,r18,r0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // daddu r5,r16,r0
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // jal 0x1b71b8
                    ctx->SetU64(31, 2079364UL);
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx,ram);
                    // addiu r4,r17,20
                    ctx->SetS32(4, (ctx->GetS32(17) + 20));
                    // lw r5,4(r4)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 4U));
                    // lw r2,8(r4)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4) + 8U));
                    // sltu r2,r5,r2
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                    // The append writes in place only while the end pointer at record+24 is
                    // unsigned-below the limit at record+28. It then advances the end by 2 and
                    // stores the halfword at the old end.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        // lw r2,24(r17)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17) + 24U));
                        // lhu r4,2(r29)
                        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx,ram,ctx->GetU32(29) + 2U));
                        // daddu r3,r2,r0
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        // addiu r2,r2,2
                        ctx->SetS32(2, (ctx->GetS32(2) + 2));
                        // sw r2,24(r17)
                        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17) + 24U, ctx->GetU32(2));
                        // sh r4,0(r3)
                        Ps2Memory.Write16(ctx,ram,ctx->GetU32(3) + 0U, (ushort)ctx->GetU32(4));
                        // After the in-place append, L0 rereads the count from the stack.
                        goto L0;
                    }
                    // jal 0x173340
                    ctx->SetU64(31, 2079424UL);
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // When end is not below the limit, sub_00173340 receives r4 = record+20, r5 =
                    // the current end, and r6 = the address of the stack value.
                    sub_00173340(ctx,ram);
                    // lh r2,0(r29)
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(29) + 0U));
                    goto L1;
                }
                // sll r5,r19,1
                ctx->SetS32(5, ((int)ctx->GetU32(19) << 1));
                // daddu r4,r18,r0
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                // addiu r6,r0,1
                ctx->SetS32(6, 1);
                // jal 0x1b71b8
                ctx->SetU64(31, 2079452UL);
                // r2 is the array base from record+20, and r5 becomes base + 2*r19. With base
                // 0x1000 and r19 = 3, the address is 0x1006.
                ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(5)));
                sub_001B71B8(ctx,ram);
                L0:
                // lh r2,0(r29)
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(29) + 0U));
                // The count is reread from the stack on every pass, so the loop always compares
                // against the current stored halfword. For example, a count of 3 runs indices 0, 1
                // and 2.
                L1:
                // addiu r19,r19,1
                ctx->SetS32(19, (ctx->GetS32(19) + 1));
                // slt r2,r19,r2
                ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(2)) ? 1 : 0));
                // The comparison is signed; the loop stops once r19 is no longer below the count.
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // lw r2,12(r18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18) + 12U));
            }
            // slti r2,r20,109
            ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 109L) ? 1 : 0));
        }
        // r2 is recomputed after the loop because the loop overwrote it.
        bool branch_below_109 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // slti r2,r20,113
        ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 113L) ? 1 : 0));
        // When r20 >= 109, the fields at record+14 and record+16 are passed to sub_001B71B8.
        if (!branch_below_109) {
            // daddu r4,r18,r0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // addiu r5,r17,14
            ctx->SetS32(5, (ctx->GetS32(17) + 14));
            // jal 0x1b71b8
            ctx->SetU64(31, 2079500UL);
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx,ram);
            // daddu r4,r18,r0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // addiu r5,r17,16
            ctx->SetS32(5, (ctx->GetS32(17) + 16));
            // jal 0x1b71b8
            ctx->SetU64(31, 2079516UL);
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx,ram);
            // slti r2,r20,113
            ctx->SetU64(2, (ulong)((ctx->GetS64(20) < 113L) ? 1 : 0));
        }
        bool branch_not_below_113 = ctx->GetU64(2) == ctx->GetU64(0);
        // daddu r4,r18,r0
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        // When r20 >= 113, the field at record+18 is passed to sub_001B71B8. For example, r20 =
        // 120 reaches fields 14, 16 and 18, while r20 = 110 reaches 14 and 16.
        if (branch_not_below_113) goto L4;
        // jal 0x1b7058
        ctx->SetU64(31, 2079536UL);
        // When r20 < 113, sub_001B7058 gets r5 = r29 OR 4, which equals r29 + 4 only when bit 2 of
        // r29 is clear. Record+18 is then zeroed.
        ctx->SetU64(5, (ctx->GetU64(29) | 4UL));
        sub_001B7058(ctx,ram);
        // sh r0,18(r17)
        Ps2Memory.Write16(ctx,ram,ctx->GetU32(17) + 18U, (ushort)ctx->GetU32(0));
        goto L5;
        L4:
        // addiu r5,r17,18
        ctx->SetS32(5, (ctx->GetS32(17) + 18));
        // jal 0x1b71b8
        ctx->SetU64(31, 2079556UL);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx,ram);
        // Every path joins here to restore r16-r20 and r31 from the same offsets used in the
        // prologue.
        L5:
        // lq r16,96(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 96U));
        // lq r17,80(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 80U));
        // lq r18,64(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 64U));
        // lq r19,48(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 48U));
        // lq r20,32(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx,ram,ctx->GetU32(29) + 32U));
        // ld r31,16(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx,ram,ctx->GetU32(29) + 16U));
        // jr r31
        // addiu r29,r29,112
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // The frame is released before the return address is handed to the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
