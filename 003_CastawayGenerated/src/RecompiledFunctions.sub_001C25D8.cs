#pragma warning disable CS0219, CS0162, CS0164

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // func_001C25D8 @ 0x001C25D8 (120 instr)
        public static unsafe void sub_001C25D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry as handled, return before the stack frame is
            // built, so nothing needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x001C25D8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -144);  // addiu r29,r29,-144
            ctx->SetS32(7, (int)ctx->GetU32(7) << (int)(16 & 31));  // sll r7,r7,16
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));  // sq r20,64(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));  // sq r16,128(r29)
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));  // move r20,r4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));  // sq r17,112(r29)
            ctx->SetS32(16, ctx->GetS32(20) + 32);  // addiu r16,r20,32
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));  // sq r18,96(r29)
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move r4,r16
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));  // sq r19,80(r29)
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // move r17,r5
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));  // sd r31,48(r29)
            // Together with the shift by 16 above, this sign-extends the low halfword of r7. For
            // example, 0x0001FFFF gives -1, so r19 holds a signed 16-bit index.
            ctx->SetS32(19, (int)ctx->GetS32(7) >> (int)(16 & 31));  // sra r19,r7,16
            ctx->SetU64(31, 0x001C2614);  // jal $1C2614
            // This is the jal delay slot, so it runs before the call. r6 is copied into
            // callee-saved r18 while it still holds the caller's value.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));  // move r18,r6
            sub_001E3A88(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // move r4,r16
            ctx->SetU64(31, 0x001C2620);  // jal $1C2620
            // This delay slot runs before sub_001E3A50, so that call receives the previous result
            // minus one. For example, r2 = 5 gives r5 = 4.
            ctx->SetS32(5, ctx->GetS32(2) + -1);  // addiu r5,r2,-1
            sub_001E3A50(ctx, ram);
            // The branch condition is captured first because the delay-slot move below must run on
            // both paths.
            bool branch__1376 = !(ctx->GetU64(17) == ctx->GetU64(0));  // bne r17,r0 (0x001C2620) -> 0x001C263C
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // move r16,r2
            if (!branch__1376)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));  // lw r17,16(r16)
                if (
                    /* bnel r17,r0 (0x001C262C) -> 0x001C2640 */ ctx->GetU64(17) != ctx->GetU64(0)
                ) {
                    // Under bnel the delay slot runs only when the branch is taken. Slot 32 is
                    // zeroed before its address goes to sub_00246318 in r6.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));  // sw r0,32(r29)
                    goto L_001C2640;
                }
                // Both r17 and the word at r16+16 are zero, so the function returns 0 without any
                // further calls.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
                goto L_001C2798;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));  // sw r0,32(r29)
            L_001C2640:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move r4,r17
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // move r5,r19
            ctx->SetS32(6, ctx->GetS32(29) + 32);  // addiu r6,r29,32
            ctx->SetU64(31, 0x001C2654);  // jal $1C2654
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // move r7,r0
            sub_00246318(ctx, ram);
            if (
                /* bnel r2,r0 (0x001C2654) -> 0x001C2684 */ ctx->GetU64(2) != ctx->GetU64(0)
            ) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(17));  // sw r17,16(r29)
            } else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r5,32(r29)
                // The move below is a delay slot and runs whether or not the branch is taken. A
                // zero slot 32 returns 0 here.
                bool branch__1377 = ctx->GetU64(5) == ctx->GetU64(0);  // beq r5,r0 (0x001C2660) -> 0x001C2798
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
                    if (branch__1377) goto L_001C2798;
                }
                // Indirect call through the object at slot 32. The halfword at +24 is
                // sign-extended and added to the object pointer to form r4. The word at +28 is the
                // call target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw r3,0(r5)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh r4,24(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // lw r2,28(r3)
                uint jr_target__1379 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001C267C);  // jal $1C267C
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu r4,r5,r4
                RuntimeDispatcher.CallIndirect(jr_target__1379, ctx, ram);
                // The indirect call may overwrite r2, so the return value 0 is set after it.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
                goto L_001C2798;
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // move r5,r19
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));  // sw r0,8(r29)
            ctx->SetU64(31, 0x001C2694);  // jal $1C2694
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // move r4,r29
            sub_001E3AC0(ctx, ram);
            // If r16 is zero, the halfword at frame offset 4 is cleared instead of being read
            // through r16.
            if (
                /* beql r16,r0 (0x001C2694) -> 0x001C26A4 */ ctx->GetU64(16) == ctx->GetU64(0)
            ) {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, (ushort)(ctx->GetU32(0)));  // sh r0,4(r29)
            }
            else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4));  // lhu r2,4(r16)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4, (ushort)(ctx->GetU32(2)));  // sh r2,4(r29)
            }
            // If r18 is zero, the word at r20+68 is used in its place.
            if (
                /* beql r18,r0 (0x001C26A4) -> 0x001C26AC */ ctx->GetU64(18) == ctx->GetU64(0)
            ) {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 68));  // lw r18,68(r20)
            }
            ctx->SetU64(31, 0x001C26B4);  // jal $1C26B4
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r4,32(r29)
            sub_0025BF38(ctx, ram);
            // Only a result of exactly 4 takes the clamping path. Any other result leaves index 0
            // in slot 2.
            ctx->SetS32(3, 4);  // addiu r3,r0,4
            if (
                /* bnel r2,r3 (0x001C26B8) -> 0x001C26F8 */ ctx->GetU64(2) != ctx->GetU64(3)
            ) {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)(ctx->GetU32(0)));  // sh r0,2(r29)
            } else
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));  // lhu r2,0(r18)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r4,32(r29)
                ctx->SetU64(31, 0x001C26D0);  // jal $1C26D0
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)(ctx->GetU32(2)));  // sh r2,2(r29)
                sub_0025BF28(ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2));  // lhu r3,2(r29)
                // These two shifts sign-extend the stored halfword before the signed compare.
                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(16 & 31));  // sll r3,r3,16
                ctx->SetS32(3, (int)ctx->GetS32(3) >> (int)(16 & 31));  // sra r3,r3,16
                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));  // slt r3,r3,r2
                // If the index is below the count from sub_0025BF28, it is kept. Otherwise slot 2
                // becomes count-1. For example, a count of 3 and an index of 5 give 2.
                bool branch__1378 = !(ctx->GetU64(3) == ctx->GetU64(0));  // bne r3,r0 (0x001C26E0) -> 0x001C26FC
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2));  // lhu r2,2(r29)
                    if (branch__1378) goto L_001C26FC;
                }
                ctx->SetU64(31, 0x001C26F0);  // jal $1C26F0
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r4,32(r29)
                sub_0025BF28(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu r2,r2,-1
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)(ctx->GetU32(2)));  // sh r2,2(r29)
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2));  // lhu r2,2(r29)
            L_001C26FC:
            ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(16 & 31));  // sll r2,r2,16
            bool branch__1380 = ctx->GetS64(2) < 0L;  // bltz r2 (0x001C2700) -> 0x001C2728
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r5,32(r29)
            if (!branch__1380)
            {
                ctx->SetU64(31, 0x001C2710);  // jal $1C2710
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r4,32(r29)
                sub_0025BF28(ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2));  // lhu r3,2(r29)
                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)(16 & 31));  // sll r3,r3,16
                ctx->SetS32(3, (int)ctx->GetS32(3) >> (int)(16 & 31));  // sra r3,r3,16
                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));  // slt r3,r3,r2
                // The success path at L_001C274C is reached only when the index is non-negative
                // and below the count.
                bool branch__1384 = !(ctx->GetU64(3) == ctx->GetU64(0));  // bne r3,r0 (0x001C2720) -> 0x001C274C
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r5,32(r29)
                    if (branch__1384) goto L_001C274C;
                }
            }
            // On failure, a nonzero slot 32 still gets its handler called, and the function
            // returns 0.
            bool branch__1381 = ctx->GetU64(5) == ctx->GetU64(0);  // beq r5,r0 (0x001C2728) -> 0x001C2798
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
                if (branch__1381) goto L_001C2798;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw r3,0(r5)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh r4,24(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // lw r2,28(r3)
            uint jr_target__1382 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001C2744);  // jal $1C2744
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu r4,r5,r4
            RuntimeDispatcher.CallIndirect(jr_target__1382, ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // move r2,r0
            goto L_001C2798;
            L_001C274C:
            ctx->SetU64(31, 0x001C2754);  // jal $1C2754
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r4,32(r29)
            sub_0025BFA0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r4,32(r29)
            ctx->SetU64(31, 0x001C2760);  // jal $1C2760
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6, (byte)(ctx->GetU32(2)));  // sb r2,6(r29)
            sub_0025BF50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move r5,r29
            ctx->SetS32(4, ctx->GetS32(20) + 32);  // addiu r4,r20,32
            // Bytes 6 and 7 of the frame hold the two call results. The frame base is then passed
            // as r5 to sub_001C34D8.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7, (byte)(ctx->GetU32(2)));  // sb r2,7(r29)
            ctx->SetU64(31, 0x001C2774);  // jal $1C2774
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));  // move r6,r18
            sub_001C34D8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));  // lw r5,32(r29)
            bool branch__1385 = ctx->GetU64(5) == ctx->GetU64(0);  // beq r5,r0 (0x001C2778) -> 0x001C2798
            // This is set in the delay slot, so the function returns 1 even when slot 32 is zero.
            ctx->SetS32(2, 1);  // addiu r2,r0,1
            if (!branch__1385)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw r3,0(r5)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));  // lh r4,24(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));  // lw r2,28(r3)
                uint jr_target__1383 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001C2794);  // jal $1C2794
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));  // addu r4,r5,r4
                RuntimeDispatcher.CallIndirect(jr_target__1383, ctx, ram);
                // This is restored after the indirect call, which may overwrite r2.
                ctx->SetS32(2, 1);  // addiu r2,r0,1
            }
            // The 144-byte frame holds locals at 0–32, r31 at 48, and the 128-bit saved registers
            // at 64–128.
            L_001C2798:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));  // lq r16,128(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));  // lq r17,112(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));  // lq r18,96(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));  // lq r19,80(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));  // lq r20,64(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));  // ld r31,48(r29)
            // r29 is restored last because every load above addresses the frame through it.
            ctx->SetS32(29, ctx->GetS32(29) + 144);  // addiu r29,r29,144
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr r31
        }
    } // class RecompiledFunctions
} // namespace
