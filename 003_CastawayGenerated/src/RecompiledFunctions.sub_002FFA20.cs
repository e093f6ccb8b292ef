/*
 * Works on a guest CpuContext and RAM. It finds the part of the a1 string after its last byte 47
 * and clamps eight floats from two global four-float tables into 0..1 on the stack. When a2's
 * record holds five (x, y) pairs, it also takes their bounding rectangle and transforms both
 * corners through two matrices. It then compares the a0 string with five names through
 * sub_0047C808 and follows one route per match group, using indirect calls, a shared counter and
 * objects created on first use. With a2 zero, only the register save and restore happen before
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // TU 0x002A0000 function 0x002FFA20
    public static unsafe void sub_002FFA20(CpuContext* ctx, byte* ram)
    {
        // Returns at once, before the frame is built or any register changes, whenever
        // RuntimeDispatcher.CheckEntry reports true for this entry address; otherwise the body
        // runs and ends with RuntimeDispatcher.OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x002FFA20u, ctx, ram)) return;
        // 0x002FFA20: addiu sp,sp,-0x1B0
        ctx->SetS32(29, ctx->GetS32(29) + -432);
        // 0x002FFA24: sq s5,0x1A0(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
        // 0x002FFA28: sq s1,0x180(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(18));
        // 0x002FFA2C: addu s5,v1,a1
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x002FFA30: sq s0,0x170(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(19));
        // 0x002FFA34: addu s1,a2,a1
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x002FFA38: sq s3,0x190(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
        // 0x002FFA3C: addu s0,a0,a1
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x002FFA40: sq s7,0x160(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(20));
        // 0x002FFA44: sq s8,0x150(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(21));
        // 0x002FFA48: sq gp,0x140(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(22));
        // 0x002FFA4C: sq s2,0x130(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(23));
        // 0x002FFA50: sq fp,0x120(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(30));
        // 0x002FFA54: beq s1,zero,0x002ffc94
        bool t5r = ctx->GetU64(18) == ctx->GetU64(0);
        // 0x002FFA58: sd ra,0x110(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        // Everything below runs only when the a2 argument, copied into r18, is non-zero; with a2
        // zero control drops to L16 and restores the saved registers. The saves above store r16,
        // r18 and r19 before those registers are overwritten with a1, a2 and a0, so moving a copy
        // ahead of its save would lose the caller's value. Ra is saved as 64 bits at sp+272 and
        // read back at the end.
        if (!t5r)
        {
            // 0x002FFA5C: jal 0x0047ca6c
            ctx->SetU64(31, 0x002ffa64u);
            // a0 gets the a1 argument kept in r16, and ra holds the guest return address before
            // sub_0047CA6C runs. Its r2 result is used below as a byte count for the backward
            // scan.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // After the call, r23, r8 to r13 and r30 are loaded with the stack addresses sp+160 to
            // sp+188 in four-byte steps, where the eight clamped floats are stored. r6 and r7 get
            // the same global base used for the two float tables, r5 gets the byte value 47, and
            // r4 gets the returned count minus one, the starting index for the scan at L0.
            sub_0047CA6C(ctx, ram);
            // 0x002FFA60: addiu s7,sp,0xa0
            ctx->SetS32(23, ctx->GetS32(29) + 160);
            // 0x002FFA64: lui v0,0x0051
            ctx->SetS32(6, 5373952);
            // 0x002FFA68: addiu s8,sp,0xa4
            ctx->SetS32(8, ctx->GetS32(29) + 164);
            // 0x002FFA6C: addiu t1,sp,0xa8
            ctx->SetS32(9, ctx->GetS32(29) + 168);
            // 0x002FFA70: addiu t2,sp,0xac
            ctx->SetS32(10, ctx->GetS32(29) + 172);
            // 0x002FFA74: addiu fp,sp,0xb0
            ctx->SetS32(30, ctx->GetS32(29) + 176);
            // 0x002FFA78: lui v1,0x0051
            ctx->SetS32(7, 5373952);
            // 0x002FFA7C: addiu t3,sp,0xb4
            ctx->SetS32(11, ctx->GetS32(29) + 180);
            // 0x002FFA80: addiu t4,sp,0xb8
            ctx->SetS32(12, ctx->GetS32(29) + 184);
            // 0x002FFA84: addiu t5,sp,0xbc
            ctx->SetS32(13, ctx->GetS32(29) + 188);
            // 0x002FFA88: addiu a1,zero,0x2f
            ctx->SetS32(5, 47);
            // 0x002FFA8C: addu gp,s1,zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x002FFA90: addiu s4,s4,-0x1
            ctx->SetS32(4, ctx->GetS32(4) + -1);
// Scans the a1 string backwards for the byte 47. Each pass tests the byte at index r4-1 and stops
// when r4 is no longer positive or that byte is 47; otherwise r4 drops by one. For a five-byte
// string whose byte at index 2 is 47, r4 starts at 4, index 3 fails, r4 becomes 3, index 2
// matches, and the loop ends with r4 = 3. The byte at the last index is never tested.
L0:
            // 0x002FFA94: slt v0,s4,zero
            // 0x002FFA98: addu s6,s4,s5
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));
            // 0x002FFA9C: bne v0,zero,0x002ffadc
            if (ctx->GetS64(4) <= 0L) goto LbreakLoop0;
            // 0x002FFAA0: lb v1,-0x1(s6)
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967295u));
            // 0x002FFAA4: beq v1,a1,0x002ffadc
            if (ctx->GetU64(3) == ctx->GetU64(5)) goto LbreakLoop0;
            // 0x002FFAA8: addiu s4,s4,-0x1
            ctx->SetS32(4, ctx->GetS32(4) + -1);
            // 0x002FFAAC: j 0x002ffa94
            goto L0;
// r22 becomes r16 + r4, the address just past the last byte 47 found (index 3 in the example
// above), or the string start when none was found. It is passed later to sub_00272958,
// sub_0027A9E0 and sub_00280CD8. These steps also clear a global word (the offset wraps to minus
// 22856 in 32-bit arithmetic; L15 clears the same word again) and set r17 to a loaded pointer plus
// 480, the base of the matrix used in the corner transforms below.
LbreakLoop0:
            // 0x002FFAB4: lui v0,0x0051
            ctx->SetS32(2, ctx->GetS32(6) + 22552);
            // 0x002FFAB8: mtc1 zero,$f0
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // 0x002FFABC: lwc1 $f1,0x4(v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // 0x002FFAC0: addu s2,s4,gp
            ctx->SetS32(22, ctx->GetS32(16) + ctx->GetS32(4));
            // 0x002FFAC4: lui v0,0x0051
            ctx->SetS32(2, 5373952);
            // 0x002FFAC8: lw v1,0x574c(v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284u));
            // 0x002FFACC: c.le.s $f1,$f0
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            // 0x002FFAD0: lui v0,0x0050
            ctx->SetS32(2, 5308416);
            // 0x002FFAD4: sw zero,-0x200(v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944440u, ctx->GetU32(0));
            // 0x002FFAD8: addiu s3,v1,0x1e0
            ctx->SetS32(17, ctx->GetS32(3) + 480);
            // 0x002FFADC: bc1t 0x002ffaf8
            bool bc1tTaken9 = ctx->Cop1Condition;
            // Clamps F1 to the range 0 to 1. When 0 <= F1 is true, F0 becomes min(F1, 1.0), where
            // 1065353216 is the bit pattern of 1.0f; otherwise F0 keeps the 0.0 set above. For
            // example, 1.5 gives 1.0, 0.4 stays 0.4 and -0.2 gives 0.0. The same pattern repeats
            // for all eight table entries.
            if (bc1tTaken9)
            {
                // 0x002FFAE0: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFAE4: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFAE8: nop 
                // 0x002FFAF0: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
            }
            // 0x002FFAF8: lui v0,0x0051
            ctx->SetS32(2, ctx->GetS32(6) + 22552);
            // 0x002FFAFC: mtc1 zero,$f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // 0x002FFB00: lwc1 $f1,0x8(v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // 0x002FFB04: c.le.s $f2,$f1
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            // 0x002FFB08: nop 
            // 0x002FFB0C: swc1 $f0,0x0(s7)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetFpuBits(0));
            // 0x002FFB10: bc1t 0x002ffb34
            bool bc1tTaken14 = ctx->Cop1Condition;
            // Handles the second entry, at offset 8 of the first table. The previous entry's
            // clamped result is written to sp+160 through r23 only after this entry's comparison,
            // so each store lags one stage behind the value being tested. The else path reloads r2
            // and zeroes F2 so both paths reach the next stage with the same state.
            if (bc1tTaken14)
            {
                // 0x002FFB14: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFB18: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFB1C: nop 
                // 0x002FFB24: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                // 0x002FFB28: b 0x002ffb48
                goto Lafter_nop16;
            }
            // 0x002FFB2C: mov.s $f0,$f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
            // 0x002FFB30: lui v0,0x0051
            ctx->SetS32(2, ctx->GetS32(6) + 22552);
            // 0x002FFB34: mtc1 zero,$f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
// Reads the third entry, at offset 12. The second entry's result is stored through r8 at sp+164
// just after the comparison.
Lafter_nop16:
            // 0x002FFB38: lwc1 $f1,0xc(v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            // 0x002FFB3C: c.le.s $f2,$f1
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            // 0x002FFB40: swc1 $f0,0x4(s7)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(0));
            // 0x002FFB44: bc1t 0x002ffb68
            bool bc1tTaken19 = ctx->Cop1Condition;
            // Applies the same clamp to the third entry; the result waits in F0 until the next
            // stage stores it through r9.
            if (bc1tTaken19)
            {
                // 0x002FFB48: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFB4C: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFB50: nop 
                // 0x002FFB58: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                // 0x002FFB5C: b 0x002ffb78
                goto Lafter_nop21;
            }
            // 0x002FFB60: mov.s $f0,$f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
            // 0x002FFB64: nop 
Lafter_nop21:
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 22552u));
            // The fourth entry comes from offset 0 of the same table, so the table's words 1, 2, 3
            // and 0 land at sp+160, 164, 168 and 172 in that order. F2 is zeroed again because the
            // clamp below may fall back to it.
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // 0x002FFB74: c.le.s $f2,$f1
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            // 0x002FFB78: swc1 $f0,0x8(s7)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetFpuBits(0));
            // 0x002FFB7C: bc1t 0x002ffba8
            bool bc1tTaken24 = ctx->Cop1Condition;
            // Clamps the fourth entry. Its result is stored through r10 at sp+172 during the next
            // stage.
            if (bc1tTaken24)
            {
                // 0x002FFB80: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFB84: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFB88: nop 
                // 0x002FFB90: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                // 0x002FFB94: b 0x002ffbb0
                goto Lafter_nop27;
            }
            // 0x002FFB98: mov.s $f0,$f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
// The second table is addressed through r7 at base+22568, 16 bytes after the first, and is read in
// the same 1, 2, 3, 0 word order. Its clamped values go to sp+176, 180, 184 and 188 through r30,
// r11, r12 and r13.
Lafter_nop27:
            // 0x002FFB9C: lui v0,0x0051
            ctx->SetS32(2, ctx->GetS32(7) + 22568);
            // 0x002FFBA0: mtc1 zero,$f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // 0x002FFBA4: lwc1 $f1,0x4(v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // 0x002FFBA8: c.le.s $f2,$f1
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            // 0x002FFBAC: swc1 $f0,0x0(s8)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetFpuBits(0));
            // 0x002FFBB0: bc1t 0x002ffbd4
            bool bc1tTaken29 = ctx->Cop1Condition;
            // Handles the second table at offset 8. Both paths join at Lafter_nop33 with r2
            // pointing at the second table and F2 holding 0.0.
            if (bc1tTaken29)
            {
                // 0x002FFBB4: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFBB8: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFBBC: nop 
                // 0x002FFBC4: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                // 0x002FFBC8: b 0x002ffbe8
                goto Lafter_nop33;
            }
            // 0x002FFBCC: mov.s $f0,$f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
            // 0x002FFBD0: nop 
            // 0x002FFBD4: lui v0,0x0051
            ctx->SetS32(2, ctx->GetS32(7) + 22568);
            // 0x002FFBD8: mtc1 zero,$f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
// The first value of the second table has just been clamped into F0; the store through r30 writes
// it to sp+176.
Lafter_nop33:
            // 0x002FFBDC: lwc1 $f1,0x8(v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // 0x002FFBE0: c.le.s $f2,$f1
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            // 0x002FFBE4: swc1 $f0,0x0(fp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetFpuBits(0));
            // 0x002FFBE8: bc1t 0x002ffc0c
            bool bc1tTaken34 = ctx->Cop1Condition;
            // Clamps the offset-12 word of the second table. The offset-8 result is stored through
            // r11 at sp+180 after the next comparison.
            if (bc1tTaken34)
            {
                // 0x002FFBEC: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFBF0: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFBF4: nop 
                // 0x002FFBFC: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                // 0x002FFC00: b 0x002ffc20
                goto Lafter_nop38;
            }
            // 0x002FFC04: mov.s $f0,$f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
            // 0x002FFC08: nop 
Lafter_nop38:
            // 0x002FFC0C: lui v0,0x0051
            ctx->SetS32(2, ctx->GetS32(7) + 22568);
            // 0x002FFC10: mtc1 zero,$f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // 0x002FFC14: lwc1 $f1,0xc(v0)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            // 0x002FFC18: c.le.s $f2,$f1
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            // The condition is captured before the previous result is stored through r11. That
            // store does not touch the FPU condition, so the order of these two lines does not
            // change the outcome.
            bool bc1tTaken39 = ctx->Cop1Condition;
            // 0x002FFC20: swc1 $f0,0x0(t3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetFpuBits(0));
            // 0x002FFC1C: nop 
            if (bc1tTaken39)
            {
                // 0x002FFC24: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFC28: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFC2C: nop 
                // 0x002FFC34: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                // 0x002FFC38: b 0x002ffc58
                goto Lafter_nop44;
            }
            // 0x002FFC3C: mov.s $f0,$f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
            // 0x002FFC40: nop 
Lafter_nop44:
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 22568u));
            // 0x002FFC48: mtc1 zero,$f2
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // 0x002FFC50: c.le.s $f2,$f1
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
            // 0x002FFC54: swc1 $f0,0x2c(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12), ctx->GetFpuBits(0));
            // 0x002FFC58: bc1t 0x002ffc7c
            bool bc1tTaken49 = ctx->Cop1Condition;
            // Performs the last clamp, for the word at offset 0 of the second table. Its result is
            // written through r13 to sp+188 a few lines down, after r3 is loaded from a2's record.
            if (bc1tTaken49)
            {
                // 0x002FFC5C: lui v0,0x3f80
                ctx->SetS32(1, 1065353216);
                // 0x002FFC60: mtc1 v0,$f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // 0x002FFC64: nop 
                // 0x002FFC6C: min.s $f0,$f1,$f0
                ctx->F[0] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
                // 0x002FFC70: b 0x002ffc90
                goto Lafter_nop50;
            }
            // 0x002FFC74: mov.s $f0,$f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
            // 0x002FFC78: nop 
Lafter_nop50:
            // 0x002FFC7C: lw v1,0x4(s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // 0x002FFC80: addiu v0,zero,0x1
            ctx->SetS32(2, 1);
            // 0x002FFC84: bne v1,v0,0x002ffca4
            bool t1Taken50 = ctx->GetU64(3) == ctx->GetU64(2);
            // 0x002FFC88: swc1 $f0,0x30(sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13), ctx->GetFpuBits(0));
            // The bounding-rectangle block runs only when the word at a2+4 equals 1. The eighth
            // clamped value has already reached sp+188, so all eight clamp results are complete
            // whichever way this branch goes.
            if (t1Taken50)
            {
                // 0x002FFC94: lw t4,0x8(s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                // 0x002FFC98: addiu t0,zero,0x2
                ctx->SetS32(4, 2);
                // 0x002FFC9C: lw v0,0x0(s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // 0x002FFCA0: lw v1,0x4(s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // r2 now holds the word found at the address stored at a2+8, two loads deep. The
                // block continues only when the word at r2+4 equals 2, compared against r4, which
                // was set to 2 above.
                bool bneTaken54 = ctx->GetU64(3) != ctx->GetU64(4);
                // 0x002FFCA4: lui a1,0x0050
                ctx->SetS32(5, 5046272);
                // Takes the point list from the word at r2+8 and seeds the rectangle with its
                // first (x, y) pair. x and y go to sp+64 and sp+68 as the minimum corner, and an
                // eight-byte copy through the left/right load and store pair duplicates them at
                // sp+80 and sp+84 as the maximum corner. r3 = 4 sets the loop count, and r8 holds
                // the base of the matrix used afterwards.
                if (!bneTaken54)
                {
                    // 0x002FFCA8: lw t0,0x8(v0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    // 0x002FFCAC: lui a0,0x0050
                    ctx->SetS32(8, 5308416);
                    // 0x002FFCB0: addiu v1,zero,0x4
                    ctx->SetS32(3, 4);
                    // 0x002FFCB4: lwc1 $f0,0x0(v0)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // 0x002FFCB8: swc1 $f0,0x40(sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                    // 0x002FFCBC: lwc1 $f1,0x4(v0)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    // 0x002FFCC0: swc1 $f1,0x44(sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(1));
                    // 0x002FFCC4: lwl v1,0x47(sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 71u);
                    // 0x002FFCC8: lwr v1,0x40(sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
                    // 0x002FFCCC: swl v1,0x57(sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 87u);
                    // 0x002FFCD0: swr v1,0x50(sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 80u);
                    // F1 gets the first x again because the loop begins with its compare. The
                    // first pass therefore rechecks the seed point, which changes nothing.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // Visits five consecutive (x, y) pairs, eight bytes apart. r3 starts at 4, and
                    // the loop exits when the decrement makes it negative, after passes ending
                    // with r3 = 3, 2, 1, 0 and -1. r2 advances by 4 before y is read and by 4
                    // again afterwards, so it ends on the next pair's x, which is loaded at the
                    // bottom only when another pass follows.
                    while (true)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        bool lessMinX = ctx->Cop1Condition;
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        // A new minimum x is stored only when strictly smaller, so an equal value
                        // leaves sp+64 untouched. The y test against sp+68 and the two maximum
                        // tests against sp+80 and sp+84 follow the same strict rule.
                        if (lessMinX)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
                        }
                        // Example: with pairs (1,5), (3,-2), (0,4), (2,2) and (1,1), the rectangle
                        // ends as minimum (0,-2) in sp+64..68 and maximum (3,5) in sp+80..84.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(2));
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        if (ctx->GetS64(3) < 0L) break;
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    // Transforms the minimum corner as (x, y, 0, 1) by the 4x4 float matrix M at
                    // r8+6736. Each output is x times an element of row 0, plus y times the
                    // matching element of row 1, plus row 3; row 2 drops out because z is zero.
                    // The zero z is stored at sp+136, and its bit pattern is kept in F18 for the
                    // maximum corner.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->SetS32(2, ctx->GetS32(8) + 6736);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(3));
                    ctx->SetFpuBits(18, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                    ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 6736u));
                    ctx->SetFpuBits(19, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    // M's row elements are loaded into F10 to F19 and kept there; the
                    // maximum-corner transform further down reuses them without reading M again.
                    ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[13]);
                    ctx->SetFpuBits(17, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[11]);
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[19]);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[17]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
                    ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[12]);
                    ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                    // The sums come out as out0 = x*M00 + y*M10 + M30, out1 = x*M01 + y*M11 + M31
                    // and out2 = x*M02 + y*M12 + M32. For x = 2, y = 3 and an identity matrix with
                    // translation row (5, 6, 7), the result is (7, 9, 7).
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
                    ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[14]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[15]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[16]);
                    // The three results are spread across sp+192..200 and then moved to
                    // sp+128..136: the first eight bytes through the left/right load and store
                    // pair, the third word through r9.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 199u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 192u);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 135u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 128u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(9));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    // Applies the matrix R at r17 to (x, y, z) from sp+128..136 in full: out_j =
                    // x*R0j + y*R1j + z*R2j + R3j for j = 0..2, with rows 0 to 3 at offsets 0, 16,
                    // 32 and 48.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
                    ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[9]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                    // The doubly transformed minimum corner overwrites sp+128..136. Its x and y
                    // are then copied as eight bytes to sp+96 and sp+100, which the fourth-name
                    // route loads into F12 and F13.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 199u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 192u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 135u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 128u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(5));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 135u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 128u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 103u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 96u);
                    // The maximum corner repeats the same two transforms, staged at sp+144..152,
                    // with z again taken from the zero bits kept in F18.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetFpuBits(18));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(0));
                    // Uses the same formula as at the minimum corner, with the maximum x in F0 and
                    // the maximum y in F1 multiplying the M elements kept in F10 to F19.
                    ctx->F[10] = Ps2Float.Mul(ctx->F[0], ctx->F[10]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(1));
                    ctx->F[12] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
                    ctx->F[11] = Ps2Float.Mul(ctx->F[0], ctx->F[11]);
                    ctx->F[13] = Ps2Float.Mul(ctx->F[1], ctx->F[13]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[17]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[19]);
                    ctx->F[11] = Ps2Float.Add(ctx->F[11], ctx->F[13]);
                    ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[12]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[11] = Ps2Float.Add(ctx->F[11], ctx->F[14]);
                    ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[16]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[15]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(11));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(10));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 199u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 192u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 151u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 144u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(5));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                    // Transforms the maximum corner a second time by R at r17, with the same
                    // formula as for the minimum corner; R's elements are read again from memory
                    // here.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
                    ctx->F[7] = Ps2Float.Mul(ctx->F[8], ctx->F[7]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[8], ctx->F[6]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152u));
                    ctx->F[8] = Ps2Float.Mul(ctx->F[8], ctx->F[5]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                    ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                    ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[9]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[10]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 199u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 192u);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 151u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 144u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(9));
                    // Only x and y of the result are kept, copied as eight bytes to sp+112 and
                    // sp+116; the fourth-name route reads them into F14 and F15.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 151u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 144u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 119u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 112u);
                }
            }
            // 0x002FFF64: lui a1,0x0050
            ctx->SetS32(5, 5046272);
            // 0x002FFF68: daddu s5,zero,zero
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x002FFF6C: addiu a1,a1,0x6d50
            ctx->SetS32(5, ctx->GetS32(5) + 28016);
            // 0x002FFF70: daddu s4,zero,zero
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // For each string comparison, sub_0047C808 gets a0 = the original a0 kept in r19 and
            // a1 = one of five addresses built from the same base plus 28016, 28024, 28032, 28040
            // or 28048. r21 and r20 were cleared just above, so each flag stays 0 unless its own
            // comparison matched.
            ctx->SetU64(31, 0x002fff84u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            // The branch names treat a zero r2 result from sub_0047C808 as a match.
            bool firstNameMatch = ctx->GetU64(2) == ctx->GetU64(0);
            if (!firstNameMatch)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002fffa0u);
                ctx->SetS32(5, ctx->GetS32(5) + 28024);
                sub_0047C808(ctx, ram);
                // The second comparison runs only when the first did not match. r20 becomes 1 when
                // sub_0047C808 returns 0 and 0 otherwise, since the unsigned r2 < 1 test is true
                // only for zero.
                ctx->SetU64(20, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
            }
            else
            {
                // When the first comparison matched, r21 = 1 and the second comparison is skipped,
                // so r20 stays 0; at most one of the two flags is ever set.
                ctx->SetS32(21, 1);
            }
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002fffb4u);
            ctx->SetS32(5, ctx->GetS32(5) + 28032);
            // The third comparison always runs, whatever the first two gave.
            sub_0047C808(ctx, ram);
            bool thirdNameMatch = ctx->GetU64(2) == ctx->GetU64(0);
            // r16 now holds the base for the global object words at +10520, +10524 and +12100,
            // replacing the a1 string pointer, which is no longer read.
            ctx->SetS32(16, 4784128);
            // If the third name matched, or r21 or r20 is set, control reaches L9. Only when none
            // of the first three matched does it go to L14 to try the fourth and fifth names. r2
            // is loaded with the word at +10520 on each way into L9, and r5 gets the name base
            // before the L14 jump because L14 adds 28040 to it.
            if (!thirdNameMatch)
            {
                bool firstFlagSet = ctx->GetU64(21) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
                if (firstFlagSet) goto L9;
                bool secondFlagClear = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(5, 5046272);
                if (secondFlagClear) goto L14;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
L9:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
            // Creates the object at the global word +10520 on first use. When the word is zero,
            // sub_003C03B0 is called with 20, its r2 result is passed to sub_0027A020, and the r2
            // left after that call is stored in the global word. r4 is then reloaded, so it holds
            // the stored word whichever branch ran.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002fffe0u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x002fffe8u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0027A020(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520u));
            }
            // Passes the object in r4 and the name tail r22 to sub_00272958 and keeps the r2
            // result in r19, replacing the a0 string pointer. A zero result restores r16 from
            // sp+416 and jumps to L17, skipping both the clearing at L15 and the reload at L16.
            ctx->SetU64(31, 0x002ffff8u);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00272958(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            bool objectMissing = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            if (objectMissing) goto L17;
            // First-name route (r21 set). r18 holds the base of a counter word at that base minus
            // 22756 after 32-bit wraparound. r22 gets the base whose word at +23624 is the object
            // O used by every indirect call below, and r16 = sp+192 for use at L11.
            bool firstFlagClear = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(18, 4849664);
            if (!firstFlagClear)
            {
                ctx->SetS32(22, 5373952);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944540u));
                bool counterSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(29) + 192);
                // When the counter is zero, three setup calls run before the common one. Each
                // indirect call follows one pattern: read O from r22+23624, its table pointer from
                // O+96, then a signed 16-bit adjustment and a target address from a pair of table
                // words (here +488 and +492). a0 = O + adjustment, and
                // RuntimeDispatcher.CallIndirect runs the target. This first call passes a1 = 2,
                // a2 = 0 and a3 = 0.
                if (!counterSet)
                {
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624u));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492u));
                    uint target0 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00300040u);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target0, ctx, ram);
                    // Clears sp+192..204, then calls the table pair at +296/+300 with a1 = 0, a2 =
                    // 0 and a3 = O, which r7 still holds.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 204u, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 96u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 296u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 300u));
                    uint target1 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00300070u);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                    // Builds four two-float pairs for the call through the pair at +408/+412:
                    // sp+208 = (0, 0), sp+224 = (1.0, 1.0), sp+240 = (0, 1.0) and sp+256 = (1.0,
                    // 0). They are passed by address in a1, a2, a3 and r8, with r9 = sp+192 (the
                    // cleared block) and F12 = 0.0 read back from sp+260.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624u));
                    ctx->SetS32(3, ctx->GetS32(29) + 224);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(10, ctx->GetS32(29) + 240);
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(11) + 408u));
                    ctx->SetS32(5, ctx->GetS32(29) + 208);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU32(0));
                    ctx->SetS32(8, ctx->GetS32(29) + 256);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 412u));
                    uint target2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x003000d0u);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 260u));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                }
                // Runs on every first-name visit: the +488/+492 entry again, now with a1 = 2, a2 =
                // 0 and a3 = 1.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624u));
                ctx->SetS32(5, 2);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(7, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492u));
                uint target3 = ctx->GetU32(3);
                ctx->SetU64(31, 0x003000f4u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                // Re-reads the counter after the call and increments it. The three setup calls
                // therefore run only while the counter is zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294944540u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294944540u, ctx->GetU32(2));
                goto L11;
            }
            // Second-name route: the +488/+492 entry is called with a1 = 2, a2 = 0 and a3 = 0,
            // then the same counter word is decremented. r22 and r16 are given the same values as
            // on the first-name route before the jump to L11.
            bool secondFlagZero = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(3, 5373952);
            if (!secondFlagZero)
            {
                ctx->SetS32(5, 2);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 23624u));
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492u));
                uint target4 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00300134u);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                ctx->SetS32(4, 4849664);
                ctx->SetS32(16, ctx->GetS32(29) + 192);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944540u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294944540u, ctx->GetU32(2));
                goto L11;
            }
            // Third-name-only route: the +488/+492 entry is called with a1 = 1, a3 = 0, and a2 = 2
            // when the counter is non-zero or 0 when it is zero; the counter is read but not
            // changed. Both branches set r8 = O, r22 and r2 = O's table, so the shared lines after
            // them finish the call.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944540u));
            bool counterZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(3, 5373952);
            if (!counterZero)
            {
                ctx->SetS32(5, 1);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 23624u));
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(6, 2);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96u));
            }
            else
            {
                ctx->SetS32(5, 1);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 23624u));
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96u));
            }
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 488u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 492u));
            uint target5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x003001a0u);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target5, ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 192);
// The first three routes all end up here. sp+196, +200 and +204 are set to 1.0 and multiplied by
// the clamped values at sp+164..172, so the products equal those values. The first clamped vector
// (sp+160..172) is then written to sp+208..220, and its element-wise sum with the second
// (sp+176..188) to sp+192..204. Example: (0.2, 0.4, 0.6, 1.0) plus (0.5, 0.5, 0.5, 0) gives (0.7,
// 0.9, 1.1, 1.0); the sum is not clamped.
L11:
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 204u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
            ctx->F[1] = Ps2Float.Add(ctx->F[7], ctx->F[1]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 188u));
            ctx->F[2] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
            ctx->F[3] = Ps2Float.Add(ctx->F[5], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(7));
            ctx->F[0] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 204u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetFpuBits(6));
            // Chooses the object for the next indirect call: the word at r19+20 when non-zero,
            // otherwise the word at +20 of the object found at r19+24, otherwise 0. Its table
            // comes from +76 rather than +96, with the adjustment and target at +16 and +20; a1 =
            // O and a2 = 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
            bool ownerMissing = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624u));
            if (!ownerMissing)
            {
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
                bool parentMissing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!parentMissing)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            uint target6 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00300260u);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target6, ctx, ram);
            // The +472/+476 entry of O's table is called only when neither r21 nor r20 is set,
            // meaning the third name matched alone, with a1 = 0, a2 = 2, a3 = 0 and r8 = 0. F6 =
            // maximum x and F1 = minimum x are reloaded from the stack after that call and read
            // directly on the other paths.
            bool firstFlagNonZero = ctx->GetU64(21) != ctx->GetU64(0);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            if (!firstFlagNonZero)
            {
                bool secondFlagNonZero = ctx->GetU64(20) != ctx->GetU64(0);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                if (!secondFlagNonZero)
                {
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624u));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, 2);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 96u));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476u));
                    uint target7 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x00300298u);
                    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target7, ctx, ram);
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                }
            }
            else
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            }
            // Centres the x range in M at r8+6736. When minimum x equals minus maximum x, the
            // range is already centred and maximum x is the half-width, so nothing changes.
            // Otherwise half = (max - min) * 0.5 (1056964608 is the bit pattern of 0.5f) and
            // centre = max - half. half is stored at sp+80, and row 0 scaled by the centre is
            // added to row 3. Example: min 2, max 6 gives half 2 and centre 4, so row 3 gains 4
            // times row 0.
            ctx->F[0] = Ps2Float.Neg(ctx->F[6]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            bool symmetricX = ctx->Cop1Condition;
            ctx->SetS32(8, 5308416);
            if (!symmetricX)
            {
                ctx->F[1] = Ps2Float.Sub(ctx->F[6], ctx->F[1]);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 6736u));
                ctx->SetS32(2, ctx->GetS32(8) + 6736);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(3, ctx->GetS32(2) + 48);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[6], ctx->F[1]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(2));
                ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetFpuBits(4));
                ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(5));
                ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetFpuBits(3));
                ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetFpuBits(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(8));
            }
            // The y range gets the same treatment, adding row 1 (offsets 16..28) scaled by the
            // centre into row 3 and storing the half-height at sp+84. The scaled row values also
            // land at sp+208..220. Both branches end with F1 = sp+80, the half-width.
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->F[0] = Ps2Float.Neg(ctx->F[5]);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            }
            else
            {
                ctx->F[1] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(4, ctx->GetS32(8) + 6736);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                ctx->SetS32(2, ctx->GetS32(4) + 16);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(3, ctx->GetS32(4) + 48);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[1]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(4));
                ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetFpuBits(6));
                ctx->F[8] = Ps2Float.Add(ctx->F[8], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(2));
                ctx->F[9] = Ps2Float.Add(ctx->F[9], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetFpuBits(3));
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(5));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            }
            // Builds a rectangle block at sp: (-half-width, -half-height) at sp+0, (half-width,
            // half-height) at sp+8, then (0, 1.0, 1.0, 0) at sp+16..28. For half extents 2 and 3,
            // the first four words are (-2, -3, 2, 3). a1 = 1, a2 = sp and a3 = r16 (sp+192) for
            // the call further down.
            ctx->SetS32(2, ctx->GetS32(8) + 6736);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->F[2] = Ps2Float.Neg(ctx->F[1]);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Neg(ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            ctx->SetS32(5, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(0));
            // Fills sp+32..60 from the shifted M and from R at r17, using only R00 and R11 as
            // scales: sp+32 = M00*R00, sp+36 = M01*R11, sp+40 = M30*R00 + R30, sp+48 = M10*R00,
            // sp+52 = M11*R11 and sp+56 = M31*R11 + R31, with zeros at sp+44 and sp+60. F12 is
            // 0.0, read from sp+16.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 6736u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(5));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
            // Calls O's table pair at +432/+436 with the rectangle block and sp+192. It then sets
            // r5 to the base whose word at minus 22856 is cleared at L15.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 23624u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436u));
            uint target8 = ctx->GetU32(3);
            ctx->SetU64(31, 0x003004a0u);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target8, ctx, ram);
            ctx->SetS32(5, 5308416);
            goto L15;
// The fourth and fifth names are tried only when none of the first three matched; r5 still holds
// the name base set before the jump.
L14:
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003004b4u);
            ctx->SetS32(5, ctx->GetS32(5) + 28040);
            sub_0047C808(ctx, ram);
            bool fourthNameMatch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 5046272);
            if (fourthNameMatch)
            {
                // Fourth-name route: the object at the global word +10524 is created on first use,
                // as at L9, but with 32 passed to sub_003C03B0 and sub_00272B68 as the second
                // call. r4 holds the stored word afterwards.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
                bool managerExists = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
                if (!managerExists)
                {
                    ctx->SetU64(31, 0x003004d4u);
                    ctx->SetS32(4, 32);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x003004dcu);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00272B68(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524u));
                }
                // Passes the object and the name tail r22 to sub_0027A9E0. A zero result jumps to
                // L16, which skips the clearing at L15.
                ctx->SetU64(31, 0x003004ecu);
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                sub_0027A9E0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                bool entryMissing = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                if (entryMissing) goto L16;
                // With a non-zero result, the transformed corners go to sub_0034F8A8 in F12 to
                // F15: minimum x and y from sp+96 and sp+100, maximum x and y from sp+112 and
                // sp+116. The result and O then go to sub_0033D298. These stack slots are filled
                // only in the bounding-rectangle block.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                ctx->SetU64(31, 0x0030050cu);
                ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                sub_0034F8A8(ctx, ram);
                ctx->SetS32(2, 5373952);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0030051cu);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 23624u));
                sub_0033D298(ctx, ram);
                ctx->SetS32(5, 5308416);
                goto L15;
            }
            // Fifth-name test: a mismatch restores r16 from sp+416 and jumps to L17, skipping L15
            // and L16.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00300530u);
            ctx->SetS32(5, ctx->GetS32(5) + 28048);
            sub_0047C808(ctx, ram);
            bool fifthNameMismatch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
            if (fifthNameMismatch) goto L17;
            // Fifth-name route: the raw rectangle corners are transformed by M alone, as (x, y, 0,
            // 1), with the same formula as the first transform above. The results replace the
            // corners in place: the minimum corner's x and y at sp+64..68, the maximum's at
            // sp+80..84. sp+208..216 holds the input point with z = 0 while it is processed.
            ctx->SetS32(3, 5308416);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->SetS32(2, ctx->GetS32(3) + 6736);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(5, 5308416);
            ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(4, ctx->GetS32(29) + 80);
            ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            ctx->F[10] = Ps2Float.Mul(ctx->F[5], ctx->F[11]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[15]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[16]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 6736u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
            ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[6], ctx->F[3]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(0));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[10]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(5));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[13]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(6));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[14]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[12]);
            ctx->SetS32(2, ctx->GetS32(29) + 64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(1));
            ctx->SetS32(3, ctx->GetS32(5) + 5488);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(0));
            ctx->SetS32(16, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 199u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 192u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 64u);
            // Fills a four-word global block at base+5488 with stack addresses: sp+64 (minimum
            // corner), sp+80 (maximum corner), and the r23 and r30 values set at the start, sp+160
            // and sp+176, which point at the two clamped four-float vectors.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 5488u, ctx->GetU32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(0));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetFpuBits(1));
            ctx->F[9] = Ps2Float.Mul(ctx->F[1], ctx->F[9]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetFpuBits(5));
            ctx->F[11] = Ps2Float.Mul(ctx->F[1], ctx->F[11]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(4));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[15]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(23));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[16]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[11]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[12]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[14]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[13]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 199u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 192u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 80u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(30));
            // Creates the object at the global word +12100 on first use, passing 16 to
            // sub_003C03B0 and then its result to sub_00280950. It then calls sub_00280CD8 with
            // that object, O and the name tail r22.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
            bool rendererExists = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 5373952);
            if (!rendererExists)
            {
                ctx->SetU64(31, 0x00300660u);
                ctx->SetS32(4, 16);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x00300668u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00280950(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100u, ctx->GetU32(2));
                ctx->SetS32(2, 5373952);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 23624u));
            ctx->SetU64(31, 0x00300680u);
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00280CD8(ctx, ram);
            ctx->SetS32(5, 5308416);
// The routes that handled a name without an early exit end here: the global word cleared near the
// start, at the r5 base minus 22856, is cleared again. Routes jumping straight to L16 or L17 skip
// this.
L15:
            // 0x00300794: sw zero,-0x200(a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294944440u, ctx->GetU32(0));
        }
// Restores r16 from its slot at sp+416. Jumps to L17 have already reloaded it themselves, which is
// why they skip this line.
L16:
        // 0x00300798: lq s5,0x1a0(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
// Restores the other saved registers from the same slots the prologue used, reloads ra as 64 bits,
// releases the 432-byte frame and hands the return address to RuntimeDispatcher.OnReturn. Each
// restore offset must match its save offset, or a caller's register would come back with another
// register's value.
L17:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        // 0x00300804: lq s1,0x180(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        // 0x00300808: lq s0,0x170(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        // 0x0030080C: lq s3,0x190(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        // 0x00300810: lq s8,0x150(sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        // 0x00300814: lq gp,0x140(sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        // 0x00300818: lq s2,0x130(sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        // 0x0030081C: lq fp,0x120(sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        // 0x00300820: jr ra
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        // 0x00300824: addiu sp,sp,0x1b0
        ctx->SetS32(29, ctx->GetS32(29) + 432);
        // 0x00300828: nop 
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
