/*
 * Runs a MIPS routine on the registers in ctx and the ram buffer, keeping r16 as the object
 * pointer passed in r4 throughout. It builds two three-float result vectors on a 208-byte stack
 * frame, starting from zeros. It then either calls sub_003D9448 with that frame when the word at
 * offset 216 is nonzero, or fills the vectors from two floats at fixed addresses. Next it walks
 * three components, probing each with a scratch vector whose single nonzero entry is first f23 and
 * then f22, and copies the float at offset 176+4i into the second or first vector when the result
 * of sub_0035D8E0 clears a threshold. The vectors are then written to the object at offsets 84 and
 * 96 or passed to sub_00186D88, and two sub_0035D600 results are stored at offsets 220 and 224.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0017E208 @ 0x0017e208
    public static unsafe void sub_0017E208(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, so no frame is
        // built and no register is saved or changed by this routine.
        if (RuntimeDispatcher.CheckEntry(0x17E208u, ctx, ram)) return;
        // Frame layout: bytes 0..23 hold the two 12-byte result vectors, 32..43 the scratch
        // vector, 48 the return address, 64..175 the saved r16–r22 and 176..203 the saved f20–f23;
        // the epilogue reads them back from the same offsets.
        ctx->SetS32(29, (int)(unchecked(ctx->GetS32(29)) + unchecked((int)0xFFFFFF30))); // addiu r29,r29,-208
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 160u), ctx->GetVec(16)); // sq r16,160(r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 144u), ctx->GetVec(17)); // sq r17,144(r29)
        // Every later field access (offsets 28 and 176 to 224) is relative to r16, so nothing
        // below may reassign it.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // addu r16,r4,r0
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 128u), ctx->GetVec(18)); // sq r18,128(r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 112u), ctx->GetVec(19)); // sq r19,112(r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 96u), ctx->GetVec(20)); // sq r20,96(r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 80u), ctx->GetVec(21)); // sq r21,80(r29)
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 64u), ctx->GetVec(22)); // sq r22,64(r29)
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 48u), ctx->GetU64(31)); // sd r31,48(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 200u), ctx->GetFpuBits(23)); // swc1 $f23,200(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 192u), ctx->GetFpuBits(22)); // swc1 $f22,192(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 184u), ctx->GetFpuBits(21)); // swc1 $f21,184(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 176u), ctx->GetFpuBits(20)); // swc1 $f20,176(r29)
        // Zeroes the scratch vector at sp+32..43; the unaligned ldl/ldr and sdl/sdr pairs that
        // follow copy it, 8 bytes plus a 4-byte word, into sp+12 and then sp+0, so both result
        // vectors start as three zero words.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 40u), ctx->GetU32(0)); // sw r0,40(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 36u), ctx->GetU32(0)); // sw r0,36(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 32u), ctx->GetU32(0)); // sw r0,32(r29)
        // r2 is only tested at the branch below, and the loads and stores in between leave r2
        // alone.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 216u)))); // lw r2,216(r16)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 39u)); // ldl r3,39(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 32u)); // ldr r3,32(r29)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 40u)))); // lw r4,40(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 19u)); // sdl r3,19(r29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 12u)); // sdr r3,12(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 20u), ctx->GetU32(4)); // sw r4,20(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 19u)); // ldl r3,19(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 12u)); // ldr r3,12(r29)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 20u)))); // lw r4,20(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 7u)); // sdl r3,7(r29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((uint)(ctx->GetU32(29)) + 0u)); // sdr r3,0(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 8u), ctx->GetU32(4)); // sw r4,8(r29)
        // The condition is captured before the delay-slot instruction runs, and that slot sets r17
        // to sp+32 on both paths, which is why loc_0017E3A0 can copy r17 into r19 whichever way it
        // was reached.
        bool branchCond0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, unchecked((int)(unchecked(ctx->GetS32(29)) + unchecked((int)0))+32)); // slot delay
        if (!branchCond0) {
            // Nonzero word at offset 216: sub_003D9448 gets f12 from offset 204, r4 pointing at
            // the result vectors at sp and r5 at the object's offset 176; r5 is set after r31, as
            // in the delay slot, but both are ready when the call runs.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 204u))); // lwc1 $f12,204(r16)
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // addu r4,r29,r0
            ctx->SetU64(31, 0x17E298u); //  jal 0x003d9448
            ctx->SetS32(5, unchecked((int)(unchecked(ctx->GetS32(16)) + unchecked((int)176)))); // addiu r5,r16,176
            sub_003D9448(ctx, ram);
            bool lbCond0 = true;
            // lbCond0 is always true, so this path always jumps to loc_0017E3A0 with r20 = r16+188
            // and skips the fixed-address fill.
            ctx->SetS32(20, unchecked((int)(unchecked(ctx->GetS32(16)) + unchecked((int)188)))); // addiu r20,r16,188 (slot)
            if (lbCond0)
                goto loc_0017E3A0;
        }
        // Zero word at offset 216: f0 is written to all three words of the scratch vector and
        // copied to sp+0, then f1 the same way into sp+12, so each result vector holds three
        // copies of one float.
        ctx->SetS32(2, 4915200); // lui r2,4915200
        ctx->SetS32(3, unchecked((int)(unchecked(ctx->GetS32(2)) + unchecked((int)0)))); // addiu r3,r2,0
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)) + 6716u))); // lwc1 $f0,6716(r2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)) + 6720u))); // lwc1 $f1,6720(r3)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17)) + 8u), ctx->GetFpuBits(0)); // swc1 $f0,8(r17)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17)) + 4u), ctx->GetFpuBits(0)); // swc1 $f0,4(r17)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 32u), ctx->GetFpuBits(0)); // swc1 $f0,32(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29)) + 39u)); // ldl r2,39(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29)) + 32u)); // ldr r2,32(r29)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 40u)))); // lw r3,40(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29)) + 7u)); // sdl r2,7(r29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29)) + 0u)); // sdr r2,0(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 8u), ctx->GetU32(3)); // sw r3,8(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17)) + 8u), ctx->GetFpuBits(1)); // swc1 $f1,8(r17)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(17)) + 4u), ctx->GetFpuBits(1)); // swc1 $f1,4(r17)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 32u), ctx->GetFpuBits(1)); // swc1 $f1,32(r29)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)(ctx->GetU32(29)) + 39u)); // ldl r6,39(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)(ctx->GetU32(29)) + 32u)); // ldr r6,32(r29)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 40u)))); // lw r2,40(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)(ctx->GetU32(29)) + 19u)); // sdl r6,19(r29)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)(ctx->GetU32(29)) + 12u)); // sdr r6,12(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 20u), ctx->GetU32(2)); // sw r2,20(r29)
        // Sets the same r20 as the other path, so loc_0017E3A0 always starts with r20 = r16+188
        // and r17 = sp+32.
        ctx->SetS32(20, unchecked((int)(unchecked(ctx->GetS32(16)) + unchecked((int)0))+188)); // slot delay
    loc_0017E3A0:
        ;
        // Loop setup: r19 walks the scratch vector, r18 the result vectors from sp+0, and r17 the
        // source floats from offset 176. r21 and r20 both point at the three floats at offset 188.
        // f20 and f21 build the threshold, while f23 and f22 are the two probe values.
        ctx->SetU64(19, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // addu r19,r17,r0
        ctx->SetS32(1, 1070137344); // lui r1,1070137344
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 4060u)); // ori r1,r1,4060
        ctx->SetFpuBits(21, ctx->GetU32(1)); // mtc1 r1,$f21
        ctx->SetU64(21, unchecked(ctx->GetU64(20) + ctx->GetU64(0))); // addu r21,r20,r0
        ctx->SetS32(1, 1056964608); // lui r1,1056964608
        ctx->SetFpuBits(20, ctx->GetU32(1)); // mtc1 r1,$f20
        ctx->SetU64(18, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // addu r18,r29,r0
        ctx->SetS32(1, 1065353216); // lui r1,1065353216
        ctx->SetFpuBits(23, ctx->GetU32(1)); // mtc1 r1,$f23
        ctx->SetS32(17, unchecked((int)(unchecked(ctx->GetS32(16)) + unchecked((int)176)))); // addiu r17,r16,176
        ctx->SetS32(1, -1082130432); // lui r1,3212836864
        ctx->SetFpuBits(22, ctx->GetU32(1)); // mtc1 r1,$f22
        // r22 counts down from 2 and the loop repeats while it is still >= 0 after decrementing,
        // so the body runs exactly three times, once per component i = 0, 1, 2.
        ctx->SetS32(22, unchecked((int)2)); // addiu r22,r0,2
    loc_0017E430:
        ;
        // Each pass clears the scratch vector and then sets only component i (r19 = sp+32+4i) to
        // f23; on the second pass, for example, it becomes (0, f23, 0).
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 40u), ctx->GetU32(0)); // sw r0,40(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 36u), ctx->GetU32(0)); // sw r0,36(r29)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 32u), ctx->GetU32(0)); // sw r0,32(r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(23)); // swc1 $f23,0(r19)
        // Forms the dot product of the scratch vector with the floats at offsets 188, 192 and 196
        // into f12; with one nonzero entry this reduces to f23 times the float at 188+4i.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 188u))); // lwc1 $f0,188(r16)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 32u))); // lwc1 $f1,32(r29)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 36u))); // lwc1 $f2,36(r29)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21)) + 4u))); // lwc1 $f3,4(r21)
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); // mul.s $f1,$f1,$f0
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 40u))); // lwc1 $f12,40(r29)
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]); // mul.s $f2,$f2,$f3
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21)) + 8u))); // lwc1 $f0,8(r21)
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]); // mul.s $f12,$f12,$f0
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]); // add.s $f1,$f1,$f2
        // The last add.s sits in the delay slot after r31 is set, so f12 is complete when
        // sub_0035D8E0 is called.
        ctx->SetU64(31, 0x17E378u); //  jal 0x0035d8e0
        ctx->F[12] = Ps2Float.Add(ctx->F[1], ctx->F[12]); // add.s $f12,$f1,$f12
        sub_0035D8E0(ctx, ram);
        // The threshold is the float at offset 212 times f20 plus f21; c.le.s sets Cop1Condition
        // when threshold <= f0, the value sub_0035D8E0 leaves in f0.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 212u))); // lwc1 $f1,212(r16)
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]); // mul.s $f1,$f1,$f20
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[21]); // add.s $f1,$f1,$f21
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]); // c.le.s $f1,$f0
        {
            bool branchCond1 = ctx->Cop1Condition;
            if (!branchCond1) {
                // Threshold above the result: component i is rewritten to f22 and the same test is
                // repeated at loc_0017E550.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(22)); // swc1 $f22,0(r19)
                goto loc_0017E550;
            }
        }
        // Passed with f23: the source float at offset 176+4i goes into the second result vector at
        // sp+12+4i, which is r18+12.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)) + 0u))); // lwc1 $f0,0(r17)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18)) + 12u), ctx->GetFpuBits(0)); // swc1 $f0,12(r18)
        goto loc_0017E640;
    loc_0017E550:
        ;
        // Second probe with f22 in component i, using the same dot product through r20 (equal to
        // r21) and the same threshold.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 188u))); // lwc1 $f0,188(r16)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 32u))); // lwc1 $f1,32(r29)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 36u))); // lwc1 $f2,36(r29)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)) + 4u))); // lwc1 $f3,4(r20)
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]); // mul.s $f1,$f1,$f0
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 40u))); // lwc1 $f12,40(r29)
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]); // mul.s $f2,$f2,$f3
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(20)) + 8u))); // lwc1 $f0,8(r20)
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]); // mul.s $f12,$f12,$f0
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]); // add.s $f1,$f1,$f2
        ctx->SetU64(31, 0x17E3D0u); //  jal 0x0035d8e0
        ctx->F[12] = Ps2Float.Add(ctx->F[1], ctx->F[12]); // add.s $f12,$f1,$f12
        sub_0035D8E0(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 212u))); // lwc1 $f1,212(r16)
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]); // mul.s $f1,$f1,$f20
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[21]); // add.s $f1,$f1,$f21
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]); // c.le.s $f1,$f0
        {
            bool branchCond2 = ctx->Cop1Condition;
            if (!branchCond2) {
                // Neither probe passed, so component i of both result vectors keeps its earlier
                // value; r18 is advanced here because loc_0017E640 is skipped.
                ctx->SetS32(18, unchecked((int)(unchecked(ctx->GetS32(18)) + unchecked((int)4)))); // addiu r18,r18,4
                goto loc_0017E644;
            }
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17)) + 0u))); // lwc1 $f0,0(r17)
        // Passed with f22: the source float goes into the first result vector at sp+4i.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18)) + 0u), ctx->GetFpuBits(0)); // swc1 $f0,0(r18)
    loc_0017E640:
        ;
        // r18 advances by exactly 4 per pass on every route, keeping it in step with r17 and r19.
        ctx->SetS32(18, unchecked((int)(unchecked(ctx->GetS32(18)) + unchecked((int)4)))); // addiu r18,r18,4
    loc_0017E644:
        ;
        ctx->SetS32(17, unchecked((int)(unchecked(ctx->GetS32(17)) + unchecked((int)4)))); // addiu r17,r17,4
        ctx->SetS32(22, unchecked((int)(unchecked(ctx->GetS32(22)) + unchecked((int)-1)))); // addiu r22,r22,-1
        {
            // The condition is read before r19 advances in the delay slot; after the third pass
            // r19 reaches sp+44 but is not read again.
            bool branchCond3 = ctx->GetS64(22) >= 0L;
            ctx->SetS32(19, unchecked((int)(unchecked(ctx->GetS32(19)) + unchecked((int)4)))); // addiu r19,r19,4 (slot)
            if (branchCond3) {
                goto loc_0017E430;
            }
        }
        // Nonzero word at offset 28: sub_00186D88 gets it in r4, the object in r5 (set before the
        // branch) and the result vectors in r6, and offsets 84..107 are not written here.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 28u)))); // lw r4,28(r16)
        bool branchCond4 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // addu r5,r16,r0
        if (!branchCond4) {
            ctx->SetU64(31, 0x17E41Cu); //  jal 0x00186d88
            ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // addu r6,r29,r0
            sub_00186D88(ctx, ram);
            bool lbCond4 = true;
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 208u))); // lwc1 $f12,208(r16)
            if (lbCond4)
                goto loc_0017E6BC;
        }
        // Zero word at offset 28: the first result vector is copied to offsets 84..95 and the
        // second to 96..107, each as an unaligned 8-byte pair plus a 4-byte word.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)(ctx->GetU32(29)) + 7u)); // ldl r5,7(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)(ctx->GetU32(29)) + 0u)); // ldr r5,0(r29)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 8u)))); // lw r6,8(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)(ctx->GetU32(16)) + 91u)); // sdl r5,91(r16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)(ctx->GetU32(16)) + 84u)); // sdr r5,84(r16)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 92u), ctx->GetU32(6)); // sw r6,92(r16)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(29)) + 19u)); // ldl r4,19(r29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(29)) + 12u)); // ldr r4,12(r29)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 20u)))); // lw r5,20(r29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)(ctx->GetU32(16)) + 103u)); // sdl r4,103(r16)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)(ctx->GetU32(16)) + 96u)); // sdr r4,96(r16)
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 104u), ctx->GetU32(5)); // sw r5,104(r16)
        // Both paths load the float at offset 208 into f12 before reaching loc_0017E6BC.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 208u))); // lwc1 $f12,208(r16)
    loc_0017E6BC:
        ;
        // f20 is set again to the constant used in the threshold and scales first offset 208 and
        // then offset 212 before each sub_0035D600 call.
        ctx->SetS32(1, 1056964608); // lui r1,1056964608
        ctx->SetFpuBits(20, ctx->GetU32(1)); // mtc1 r1,$f20
        ctx->SetU64(31, 0x17E468u); //  jal 0x0035d600
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]); // mul.s $f12,$f12,$f20
        sub_0035D600(ctx, ram);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 212u))); // lwc1 $f12,212(r16)
        // Stores the first f0 result after f12 is reloaded but before the second call replaces f0.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 220u), ctx->GetFpuBits(0)); // swc1 $f0,220(r16)
        ctx->SetU64(31, 0x17E478u); //  jal 0x0035d600
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]); // mul.s $f12,$f12,$f20
        sub_0035D600(ctx, ram);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16)) + 224u), ctx->GetFpuBits(0)); // swc1 $f0,224(r16)
        // Restores r16–r22, r31 and f20–f23 from the offsets the prologue used, then releases the
        // 208 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 160u))); // lq r16,160(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 144u))); // lq r17,144(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 128u))); // lq r18,128(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 112u))); // lq r19,112(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 96u))); // lq r20,96(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 80u))); // lq r21,80(r29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 64u))); // lq r22,64(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 48u))); // ld r31,48(r29)
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 200u))); // lwc1 $f23,200(r29)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 192u))); // lwc1 $f22,192(r29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 184u))); // lwc1 $f21,184(r29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29)) + 176u))); // lwc1 $f20,176(r29)
        ctx->SetS32(29, unchecked((int)(unchecked(ctx->GetS32(29)) + unchecked((int)208)))); // addiu r29,r29,208
        // Control leaves through RuntimeDispatcher.OnReturn with the restored r31 as the target.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr r31
    }
}
