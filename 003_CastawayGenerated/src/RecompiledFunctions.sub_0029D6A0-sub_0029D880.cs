using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions from MIPS R5900
/// </summary>
public static partial class RecompiledFunctions
{
    /* Function: sub_0029D6A0 */
    /// <summary>
    /// sub_0029D6A0: 29D6A0h
    /// </summary>
    public static unsafe void sub_0029D6A0(CpuContext* ctx, byte* ram)
    {
        // Takes three samples and returns max(32.0, s1, s2, s3) + 64.0, capped at 320.0, in F0
        // (bit patterns 0x42000000, 0x42800000 and 0x43A00000). Samples 10, 200 and 50 give 200 +
        // 64 = 264. A peak of 300 gives 364, which is capped to 320. If every sample is below 32,
        // the result is 96. When CheckEntry returns true, none of the body runs.
        if (RuntimeDispatcher.CheckEntry(2741920u, ctx, ram))
        {
            return;
        }
/* 29D6A0h: lui $AT, 4420 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(17440)) << 16)));
/* 29D6A4h: mtc1 $AT, $F0 */
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
/* 29D6A8h: addiu $SP, $SP, FF20 */
        ctx->SetS32(29, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(-224)))));
/* 29D6ACh: lui $AT, 43F4 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(17396)) << 16)));
/* 29D6B0h: mtc1 $AT, $F1 */
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
/* 29D6B4h: swc1 $F0, 0020($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(32))), (uint)(ctx->GetFpuBits(0)));
/* 29D6B8h: swc1 $F1, 0024($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(36))), (uint)(ctx->GetFpuBits(1)));
/* 29D6BCh: sw $ZERO, 0010($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(16))), (uint)(ctx->GetU32(0)));
/* 29D6C0h: sw $ZERO, 0014($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(20))), (uint)(ctx->GetU32(0)));
/* 29D6C4h: lwc1 $F0, 0010($SP) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(16)))));
/* 29D6C8h: sqc2 $vf16, 00C0($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(192))), ctx->GetVec(16));
/* 29D6CCh: lwc1 $F1, 0014($SP) */
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(20)))));
/* 29D6D0h: daddu $S0, $A0, $ZERO */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
/* 29D6D4h: lwc1 $F2, 0020($SP) */
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(32)))));
/* 29D6D8h: addiu $A0, $S0, 0124 */
        ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(16))) + ((int)(292)))));
/* 29D6DCh: lwc1 $F3, 0024($SP) */
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(36)))));
/* 29D6E0h: sqc2 $vf17, 00B0($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(176))), ctx->GetVec(17));
/* 29D6E4h: sqc2 $vf18, 00A0($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(160))), ctx->GetVec(18));
/* 29D6E8h: addiu $S1, $SP, 0030 */
        ctx->SetS32(17, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(48)))));
/* 29D6ECh: swc1 $F21, 00D8($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(216))), (uint)(ctx->GetFpuBits(21)));
/* 29D6F0h: swc1 $F20, 00D0($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(208))), (uint)(ctx->GetFpuBits(20)));
/* 29D6F4h: swc1 $F0, 0040($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(64))), (uint)(ctx->GetFpuBits(0)));
/* 29D6F8h: sd $RA, 0090($SP) */
        Ps2Memory.Write64(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(144))), ctx->GetU64(31));
/* 29D6FCh: swc1 $F1, 0044($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(68))), (uint)(ctx->GetFpuBits(1)));
/* 29D700h: swc1 $F2, 0050($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(80))), (uint)(ctx->GetFpuBits(2)));
/* 29D704h: swc1 $F3, 0054($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(84))), (uint)(ctx->GetFpuBits(3)));
/* 29D708h: sw $ZERO, 0004($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(4))), (uint)(ctx->GetU32(0)));
/* 29D70Ch: jal 00261C50 */
        ctx->SetU64(31, 2742036ul);
        /* [DELAY SLOT] 29D710h: sw $ZERO, 0000($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(0))), (uint)(ctx->GetU32(0)));
        // The three samples use A0 = S0 + 0x124, + 0x128 and + 0x12C, which are consecutive 4-byte
        // words of the object passed in A0. As with every jal here, RA is set and the delay-slot
        // store runs before the callee is entered. V0 from this call becomes A2 for sub_0029D880.
        sub_00261C50(ctx, ram);
/* 29D714h: lui $AT, 4140 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(16704)) << 16)));
/* 29D718h: mtc1 $AT, $F21 */
        ctx->SetFpuBits(21, (uint)(ctx->GetU32(1)));
/* 29D71Ch: addiu $S2, $SP, 0040 */
        ctx->SetS32(18, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(64)))));
/* 29D720h: daddu $A2, $V0, $ZERO */
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
/* 29D724h: daddu $A0, $S1, $ZERO */
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
/* 29D728h: daddu $A1, $S0, $ZERO */
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
/* 29D72Ch: mov.s $F12, $F21 */
        ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(21)));
/* 29D730h: daddu $A3, $S2, $ZERO */
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
/* 29D734h: lui $AT, 4200 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(16896)) << 16)));
/* 29D738h: mtc1 $AT, $F20 */
        ctx->SetFpuBits(20, (uint)(ctx->GetU32(1)));
/* 29D73Ch: jal 0029D880 */
        ctx->SetU64(31, 2742084ul);
        /* [DELAY SLOT] 29D740h: addiu $T0, $SP, 0050 */
        ctx->SetS32(8, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(80)))));
        // Arguments are A0 = S1 (SP+0x30, which receives a two-float result), A1 = the original
        // A0, A2 = the V0 above, A3 = SP+0x40 holding (0, 0), T0 = SP+0x50 holding (640.0, 488.0),
        // and F12 = F21 = 12.0. sub_0029D880 saves F20 at its SP+0xD0 and restores it, so the
        // running maximum held in F20 survives the call.
        sub_0029D880(ctx, ram);
/* 29D744h: ldl $V0, 0007($S1) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(55))));
/* 29D748h: ldr $V0, 0000($S1) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(48))));
/* 29D74Ch: sdl $V0, 0007($SP) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(7))));
/* 29D750h: sdr $V0, 0000($SP) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(0))));
/* 29D754h: lwc1 $F0, 0000($SP) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(0)))));
/* 29D758h: nop */
/* 29D75Ch: c.lt.s $F20, $F0 */
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
/* 29D760h: bc1tl 29D768 */
        if (ctx->Cop1Condition)
        {
/* 29D764h: mov.s $F20, $F0 */
            ctx->SetFpuBits(20, (uint)(ctx->GetFpuBits(0)));
        }
/* 29D768h: lwc1 $F0, 0014($SP) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(20)))));
/* 29D76Ch: addiu $A0, $S0, 0128 */
        ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(16))) + ((int)(296)))));
/* 29D770h: lwc1 $F3, 0010($SP) */
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(16)))));
/* 29D774h: lwc1 $F1, 0020($SP) */
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(32)))));
/* 29D778h: lwc1 $F2, 0024($SP) */
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(36)))));
/* 29D77Ch: swc1 $F0, 0064($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(100))), (uint)(ctx->GetFpuBits(0)));
/* 29D780h: swc1 $F3, 0060($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(96))), (uint)(ctx->GetFpuBits(3)));
/* 29D784h: swc1 $F1, 0070($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(112))), (uint)(ctx->GetFpuBits(1)));
/* 29D788h: jal 00261C50 */
        ctx->SetU64(31, 2742160ul);
        /* [DELAY SLOT] 29D78Ch: swc1 $F2, 0074($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(116))), (uint)(ctx->GetFpuBits(2)));
        // For the second sample, the (0, 0) and (640.0, 488.0) pairs are reread from SP+0x10 and
        // SP+0x20 because sub_0029D880 and the compare above overwrite F0 and F1. They are placed
        // in fresh slots at SP+0x60 and SP+0x70.
        sub_00261C50(ctx, ram);
/* 29D790h: daddu $A2, $V0, $ZERO */
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
/* 29D794h: daddu $A0, $S1, $ZERO */
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
/* 29D798h: daddu $A1, $S0, $ZERO */
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
/* 29D79Ch: mov.s $F12, $F21 */
        ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(21)));
/* 29D7A0h: addiu $A3, $SP, 0060 */
        ctx->SetS32(7, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(96)))));
/* 29D7A4h: jal 0029D880 */
        ctx->SetU64(31, 2742188ul);
        /* [DELAY SLOT] 29D7A8h: addiu $T0, $SP, 0070 */
        ctx->SetS32(8, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(112)))));
        // F12 is reloaded from F21 for every call. F21 is read after the earlier calls, so those
        // calls must leave it unchanged.
        sub_0029D880(ctx, ram);
/* 29D7ACh: ldl $V0, 0007($S1) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(55))));
/* 29D7B0h: ldr $V0, 0000($S1) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(48))));
/* 29D7B4h: sdl $V0, 0007($SP) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(7))));
/* 29D7B8h: sdr $V0, 0000($SP) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(0))));
/* 29D7BCh: lwc1 $F0, 0000($SP) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(0)))));
/* 29D7C0h: nop */
/* 29D7C4h: c.lt.s $F20, $F0 */
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
/* 29D7C8h: bc1tl 29D7D0 */
        if (ctx->Cop1Condition)
        {
/* 29D7CCh: mov.s $F20, $F0 */
            ctx->SetFpuBits(20, (uint)(ctx->GetFpuBits(0)));
        }
/* 29D7D0h: lwc1 $F0, 0014($SP) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(20)))));
/* 29D7D4h: addiu $A0, $S0, 012C */
        ctx->SetS32(4, unchecked((int)(((int)(ctx->GetS32(16))) + ((int)(300)))));
/* 29D7D8h: lwc1 $F3, 0010($SP) */
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(16)))));
/* 29D7DCh: lwc1 $F1, 0020($SP) */
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(32)))));
/* 29D7E0h: lwc1 $F2, 0024($SP) */
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(36)))));
/* 29D7E4h: swc1 $F0, 0044($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(68))), (uint)(ctx->GetFpuBits(0)));
/* 29D7E8h: swc1 $F3, 0040($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(64))), (uint)(ctx->GetFpuBits(3)));
/* 29D7ECh: swc1 $F1, 0080($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(128))), (uint)(ctx->GetFpuBits(1)));
/* 29D7F0h: jal 00261C50 */
        ctx->SetU64(31, 2742264ul);
        /* [DELAY SLOT] 29D7F4h: swc1 $F2, 0084($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(132))), (uint)(ctx->GetFpuBits(2)));
        // The third sample rewrites SP+0x40 with (0, 0), reusing the first call's slot, and uses
        // SP+0x80 for (640.0, 488.0).
        sub_00261C50(ctx, ram);
/* 29D7F8h: daddu $A0, $S1, $ZERO */
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
/* 29D7FCh: daddu $A1, $S0, $ZERO */
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
/* 29D800h: daddu $A2, $V0, $ZERO */
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
/* 29D804h: mov.s $F12, $F21 */
        ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(21)));
/* 29D808h: daddu $A3, $S2, $ZERO */
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
/* 29D80Ch: jal 0029D880 */
        ctx->SetU64(31, 2742292ul);
        /* [DELAY SLOT] 29D810h: addiu $T0, $SP, 0080 */
        ctx->SetS32(8, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(128)))));
        // After each sub_0029D880 call, the 8 bytes at SP+0x30 are copied to SP+0 with left/right
        // load and store pairs, and only the first float is compared. A sample replaces F20 only
        // when F20 < sample, so a sample equal to the current maximum changes nothing.
        sub_0029D880(ctx, ram);
/* 29D814h: ldl $V0, 0007($S1) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(55))));
/* 29D818h: ldr $V0, 0000($S1) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(48))));
/* 29D81Ch: sdl $V0, 0007($SP) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(7))));
/* 29D820h: sdr $V0, 0000($SP) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(0))));
/* 29D824h: lwc1 $F0, 0000($SP) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(0)))));
/* 29D828h: nop */
/* 29D82Ch: c.lt.s $F20, $F0 */
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
/* 29D830h: bc1tl 29D838 */
        if (ctx->Cop1Condition)
        {
/* 29D834h: mov.s $F20, $F0 */
            ctx->SetFpuBits(20, (uint)(ctx->GetFpuBits(0)));
        }
/* 29D838h: lui $AT, 4280 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(17024)) << 16)));
/* 29D83Ch: mtc1 $AT, $F0 */
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
/* 29D840h: lui $AT, 43A0 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(17312)) << 16)));
/* 29D844h: mtc1 $AT, $F1 */
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
/* 29D848h: add.s $F20, $F20, $F0 */
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
/* 29D84Ch: c.lt.s $F1, $F20 */
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
/* 29D850h: bc1tl 29D858 */
        if (ctx->Cop1Condition)
        {
/* 29D854h: mov.s $F20, $F1 */
            ctx->SetFpuBits(20, (uint)(ctx->GetFpuBits(1)));
        }
/* 29D858h: mov.s $F0, $F20 */
        ctx->SetFpuBits(0, (uint)(ctx->GetFpuBits(20)));
/* 29D85Ch: lqc2 $vf16, 00C0($SP) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(192)))));
/* 29D860h: lqc2 $vf17, 00B0($SP) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(176)))));
/* 29D864h: lqc2 $vf18, 00A0($SP) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(160)))));
/* 29D868h: ld $RA, 0090($SP) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(144)))));
/* 29D86Ch: lwc1 $F21, 00D8($SP) */
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(216)))));
/* 29D870h: lwc1 $F20, 00D0($SP) */
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(208)))));
/* 29D874h: addiu $SP, $SP, 00E0 */
        ctx->SetS32(29, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(224)))));
/* 29D878h: jr $RA */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // F0 carries the result. F20 is copied to F0 before F20 and F21 are reloaded from the
        // frame.
        return;
/* 29D87Ch: nop */

    }

    /* Function: sub_0029D880 */
    /// <summary>
    /// sub_0029D880: 29D880h
    /// </summary>
    public static unsafe void sub_0029D880(CpuContext* ctx, byte* ram)
    {
        // Fills a work frame on the stack, calls sub_003045D8 with it, and writes two floats to
        // the address given in A0, which is also returned in V0. Inputs move to saved registers:
        // A0 to S2, A2 to S3 and then T1, A3 to S4 and then A1, T0 to S5 and then A2, and F12 to
        // F20 and then F12. When CheckEntry returns true, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(2742400u, ctx, ram))
        {
            return;
        }
/* 29D880h: addiu $SP, $SP, FF20 */
        ctx->SetS32(29, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(-224)))));
/* 29D884h: lui $AT, 3F00 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(16128)) << 16)));
/* 29D888h: mtc1 $AT, $F0 */
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
/* 29D88Ch: sqc2 $vf17, 00B0($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(176))), ctx->GetVec(17));
/* 29D890h: lui $S1, 004D */
        ctx->SetS32(17, unchecked((int)(((int)(0)) | ((int)(77)) << 16)));
/* 29D894h: sqc2 $vf16, 00C0($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(192))), ctx->GetVec(16));
/* 29D898h: addiu $S1, $S1, E5A0 */
        ctx->SetS32(17, unchecked((int)(((int)(ctx->GetS32(17))) + ((int)(-6752)))));
/* 29D89Ch: addiu $S0, $SP, 0040 */
        ctx->SetS32(16, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(64)))));
/* 29D8A0h: swc1 $F0, 0040($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(64))), (uint)(ctx->GetFpuBits(0)));
/* 29D8A4h: sqc2 $vf18, 00A0($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(160))), ctx->GetVec(18));
/* 29D8A8h: sqc2 $vf19, 0090($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(144))), ctx->GetVec(19));
/* 29D8ACh: daddu $S2, $A0, $ZERO */
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
/* 29D8B0h: sqc2 $vf20, 0080($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(128))), ctx->GetVec(20));
/* 29D8B4h: daddu $S3, $A2, $ZERO */
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
/* 29D8B8h: sqc2 $vf21, 0070($SP) */
        Ps2Memory.Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(112))), ctx->GetVec(21));
/* 29D8BCh: daddu $S4, $A3, $ZERO */
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
/* 29D8C0h: sd $RA, 0060($SP) */
        Ps2Memory.Write64(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(96))), ctx->GetU64(31));
/* 29D8C4h: daddu $S5, $T0, $ZERO */
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
/* 29D8C8h: swc1 $F20, 00D0($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(208))), (uint)(ctx->GetFpuBits(20)));
/* 29D8CCh: sw $S1, 0038($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(56))), (uint)(ctx->GetU32(17)));
/* 29D8D0h: sw $ZERO, 0000($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(0))), (uint)(ctx->GetU32(0)));
/* 29D8D4h: swc1 $F0, 0004($S0) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16))) + ((int)(4))), (uint)(ctx->GetFpuBits(0)));
/* 29D8D8h: ldl $V0, 0007($S0) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(16))) + ((int)(7))));
/* 29D8DCh: ldr $V0, 0000($S0) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(16))) + ((int)(0))));
/* 29D8E0h: sdl $V0, 000B($SP) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(11))));
/* 29D8E4h: sdr $V0, 0004($SP) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(4))));
/* 29D8E8h: sw $ZERO, 0040($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(64))), (uint)(ctx->GetU32(0)));
/* 29D8ECh: sw $ZERO, 0044($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(68))), (uint)(ctx->GetU32(0)));
/* 29D8F0h: ldl $V0, 0007($S0) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(16))) + ((int)(7))));
/* 29D8F4h: ldr $V0, 0000($S0) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(16))) + ((int)(0))));
/* 29D8F8h: sdl $V0, 0033($SP) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(51))));
/* 29D8FCh: sdr $V0, 002C($SP) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(((int)(ctx->GetU32(29))) + ((int)(44))));
/* 29D900h: jal 003BD250 */
        ctx->SetU64(31, 2742536ul);
        /* [DELAY SLOT] 29D904h: mov.s $F20, $F12 */
        ctx->SetFpuBits(20, (uint)(ctx->GetFpuBits(12)));
        // Frame before this call: [SP+0] = 0, SP+4..0xB = (0.5, 0.5) copied from SP+0x40, and
        // SP+0x2C..0x33 = (0, 0), copied after SP+0x40 was cleared. [SP+0x38] = S1 = 0x4D0000 +
        // sign-extended 0xE5A0 = 0x4D0000 - 0x1A60 = 0x4CE5A0. The copies use left/right pairs
        // because SP+4 and SP+0x2C are not 8-byte aligned. F12 moves to F20 in the delay slot so
        // it is kept across both calls.
        sub_003BD250(ctx, ram);
/* 29D908h: daddu $A0, $V0, $ZERO */
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
/* 29D90Ch: addiu $A1, $ZERO, 0010 */
        ctx->SetS32(5, unchecked((int)(((int)(0)) + ((int)(16)))));
/* 29D910h: addiu $A2, $ZERO, 0010 */
        ctx->SetS32(6, unchecked((int)(((int)(0)) + ((int)(16)))));
/* 29D914h: daddu $A3, $ZERO, $ZERO */
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
/* 29D918h: jal 003BFC60 */
        ctx->SetU64(31, 2742560ul);
        /* [DELAY SLOT] 29D91Ch: daddu $T0, $ZERO, $ZERO */
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Arguments are A0 = V0 of sub_003BD250, A1 = A2 = 16 and A3 = T0 = 0. The returned V0 is
        // stored at SP+0xC and handed to sub_003BFF60 at the end.
        sub_003BFC60(ctx, ram);
/* 29D920h: lui $AT, 3F80 */
        ctx->SetS32(1, unchecked((int)(((int)(0)) | ((int)(16256)) << 16)));
/* 29D924h: mtc1 $AT, $F0 */
        ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
/* 29D928h: mov.s $F12, $F20 */
        ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(20)));
/* 29D92Ch: sw $V0, 000C($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(12))), (uint)(ctx->GetU32(2)));
/* 29D930h: daddu $T1, $S3, $ZERO */
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
/* 29D934h: swc1 $F0, 0040($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(64))), (uint)(ctx->GetFpuBits(0)));
/* 29D938h: daddu $A2, $S5, $ZERO */
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
/* 29D93Ch: sw $ZERO, 0024($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(36))), (uint)(ctx->GetU32(0)));
/* 29D940h: daddu $A3, $S0, $ZERO */
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
/* 29D944h: daddu $A0, $SP, $ZERO */
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
/* 29D948h: daddu $A1, $S4, $ZERO */
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
/* 29D94Ch: daddu $T0, $ZERO, $ZERO */
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
/* 29D950h: swc1 $F0, 000C($S0) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16))) + ((int)(12))), (uint)(ctx->GetFpuBits(0)));
/* 29D954h: swc1 $F0, 0004($S0) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16))) + ((int)(4))), (uint)(ctx->GetFpuBits(0)));
/* 29D958h: jal 003045D8 */
        ctx->SetU64(31, 2742624ul);
        /* [DELAY SLOT] 29D95Ch: swc1 $F0, 0008($S0) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16))) + ((int)(8))), (uint)(ctx->GetFpuBits(0)));
        // SP+0x40..0x4F now holds four 1.0 floats (0x3F800000) and is passed in A3. [SP+0x24] is
        // cleared first, so if sub_003045D8 leaves it untouched, the first result is +0.0 rather
        // than old stack contents. The remaining arguments are A0 = SP, A1 = caller's A3, A2 =
        // caller's T0, T0 = 0, T1 = caller's A2 and F12 = caller's F12.
        sub_003045D8(ctx, ram);
/* 29D960h: lwc1 $F1, 0024($SP) */
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(36)))));
/* 29D964h: daddu $A0, $SP, $ZERO */
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
/* 29D968h: lwc1 $F0, 0030($SP) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(48)))));
/* 29D96Ch: sw $S1, 0038($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(56))), (uint)(ctx->GetU32(17)));
/* 29D970h: swc1 $F1, 0000($S2) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(18))) + ((int)(0))), (uint)(ctx->GetFpuBits(1)));
/* 29D974h: swc1 $F0, 0004($S2) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(18))) + ((int)(4))), (uint)(ctx->GetFpuBits(0)));
/* 29D978h: swc1 $F1, 0050($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(80))), (uint)(ctx->GetFpuBits(1)));
/* 29D97Ch: jal 003448A8 */
        ctx->SetU64(31, 2742660ul);
        /* [DELAY SLOT] 29D980h: swc1 $F0, 0054($SP) */
        Ps2Memory.Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(84))), (uint)(ctx->GetFpuBits(0)));
        // The result pair ([SP+0x24], [SP+0x30]) goes to [A0+0] and [A0+4] of the caller and to
        // SP+0x50/0x54. [SP+0x38] is stored again so that this call sees 0x4CE5A0 whatever
        // sub_003045D8 left there.
        sub_003448A8(ctx, ram);
/* 29D984h: jal 003BD250 */
        ctx->SetU64(31, 2742668ul);
        /* [DELAY SLOT] 29D988h: lw $S0, 000C($SP) */
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(12)))))));
        // The delay-slot load runs before sub_003BD250 and moves the value saved at SP+0xC into
        // S0, so that value lasts across the call.
        sub_003BD250(ctx, ram);
/* 29D98Ch: daddu $A0, $V0, $ZERO */
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
/* 29D990h: jal 003BFF60 */
        ctx->SetU64(31, 2742680ul);
        /* [DELAY SLOT] 29D994h: daddu $A1, $S0, $ZERO */
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Arguments are A0 = V0 of the second sub_003BD250 call and A1 = the value sub_003BFC60
        // returned.
        sub_003BFF60(ctx, ram);
/* 29D998h: daddu $V0, $S2, $ZERO */
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
/* 29D99Ch: lqc2 $vf16, 00C0($SP) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(192)))));
/* 29D9A0h: lqc2 $vf17, 00B0($SP) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(176)))));
/* 29D9A4h: lqc2 $vf18, 00A0($SP) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(160)))));
/* 29D9A8h: lqc2 $vf19, 0090($SP) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(144)))));
/* 29D9ACh: lqc2 $vf20, 0080($SP) */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(128)))));
/* 29D9B0h: lqc2 $vf21, 0070($SP) */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(112)))));
/* 29D9B4h: ld $RA, 0060($SP) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(96)))));
/* 29D9B8h: lwc1 $F20, 00D0($SP) */
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(((int)(ctx->GetU32(29))) + ((int)(208)))));
/* 29D9BCh: addiu $SP, $SP, 00E0 */
        ctx->SetS32(29, unchecked((int)(((int)(ctx->GetS32(29))) + ((int)(224)))));
/* 29D9C0h: jr $RA */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // V0 holds the result address taken from A0. The 224-byte frame is released only after the
        // vector slots, RA and F20 have been reloaded from it.
        return;
/* 29D9C4h: nop */

    }
}
