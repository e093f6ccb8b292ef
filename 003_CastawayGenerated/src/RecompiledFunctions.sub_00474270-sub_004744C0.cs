using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Statically recompiled PS2 functions.</summary>
public static partial class RecompiledFunctions
{
    // sub_00474270 @ 0x00474270
    public static unsafe void sub_00474270(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call before any guest register is read or
        // written.
        if (RuntimeDispatcher.CheckEntry(0x00474270u, ctx, ram)) return;
        // 0x00474274: lw $t6,0($a0)
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)0)));
        // 0x00474278: lw $a1,$0014($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)20)));
        // 0x0047427C: lw $a2,$0018($a0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)24)));
        // 0x00474280: lw $t4,$0010($a0)
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)16)));
        // 0x00474284: lw $t5,$0004($a0)
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)4)));
        // 0x00474288: pnor $t9,$zero,$zero
        ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
        // 0x0047428C: psrlh $t9,$t9,15
        ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), (int)15));
        // 0x00474290: psllh $t9,$t9,1
        ctx->SetVec(25, Ps2Mmi.Psllh(ctx->GetVec(25), (int)1));
        // 0x00474294: addiu $t8,$zero,$0001
        ctx->SetS32(24, unchecked((int)((uint)(int)0 + (uint)(int)(1))));
        // 0x00474298: addiu $t3,$zero,$0001
        ctx->SetS32(11, unchecked((int)((uint)(int)0 + (uint)(int)(1))));
        // t9 is 2 in every halfword (0xFFFF>>15 = 1, then <<1 = 2), which is the rounding term for
        // the divide by 4. a2's doubleword is placed above a1's before the t5-byte shift, so bytes
        // past the end of a1's doubleword come from a2's. t8 = 1 makes the second qfsrv shift one
        // byte further, which gives each pixel its right-hand neighbour. Bit 0 of t3 marks the
        // first of the two halves.
        while (true)  // LOOP_BACK @ 0x0047429C
        {
            // 0x0047429C: lw $a3,$0008($a0)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)8)));
            // 0x004742A0: ld $t0,0($a1)
            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
            // 0x004742A4: ld $t1,0($a2)
            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
            // 0x004742A8: pcpyld $t0,$t1,$t0
            ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
            // 0x004742AC: xor $at,$t5,$zero
            ctx->SA = ((uint)((ctx->GetU32(13) ^ (uint)(int)0) & (int)15) * 8u);
            // 0x004742B0: qfsrv $t0,$t0,$t0
            ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
            // 0x004742B4: pextlb $t1,$zero,$t0
            ctx->SetVec(9, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
            // 0x004742B8: addu $a1,$a1,$t4
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(12)));
            // 0x004742BC: ori $t3,$t3,$8000
            ctx->SetU64(11, ctx->GetU64(11) | (ulong)32768);
            // 0x004742C0: xor $at,$t8,$zero
            ctx->SA = ((uint)((ctx->GetU32(24) ^ (uint)(int)0) & (int)15) * 8u);
            // 0x004742C4: qfsrv $t2,$zero,$t0
            ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(0), ctx->GetVec(8), ctx->SA));
            // 0x004742C8: pextlb $t0,$zero,$t2
            ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
            // 0x004742CC: beq $a3,$zero,$0047432C
            if (ctx->GetU64(7) == ctx->GetU64(0))
            {
                // 0x004742D0: paddh $t7,$t1,$t0
                ctx->SetVec(15, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(8)));
                // A zero first count skips the row loop. The paddh appears on both paths because
                // it sits in the delay slot, so t7 still holds the first row's pair sum for the
                // pass that uses offset 12.
                goto L_0047432C_copy;
            }
            // 0x004742D0: paddh $t7,$t1,$t0
            ctx->SetVec(15, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(8)));
            // Each pass adds the new row's horizontal pair sum to the previous pair sum kept in
            // t7, then rounds as (a+b+c+d+2)>>2. For 10, 11, 12 and 13 that is (46+2)>>2 = 12. t7
            // then takes the new pair sum, so each source row feeds two output rows.
            L_004742D4_copy: // LOOP @ 0x004742D4
            // 0x004742D4: addu $a2,$a2,$t4
            ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(12)));
            // 0x004742D8: ld $t0,0($a1)
            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
            // 0x004742DC: ld $t1,0($a2)
            ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
            // 0x004742E0: pcpyld $t0,$t1,$t0
            ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
            // 0x004742E4: xor $at,$t5,$zero
            ctx->SA = ((uint)((ctx->GetU32(13) ^ (uint)(int)0) & (int)15) * 8u);
            // 0x004742E8: qfsrv $t0,$t0,$t0
            ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
            // 0x004742EC: pextlb $t1,$zero,$t0
            ctx->SetVec(9, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
            // 0x004742F0: addiu $a3,$a3,-1
            ctx->SetS32(7, unchecked(ctx->GetS32(7) + (int)(-1)));
            // 0x004742F4: addu $a1,$a1,$t4
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(12)));
            // 0x004742F8: xor $at,$t8,$zero
            ctx->SA = ((uint)((ctx->GetU32(24) ^ (uint)(int)0) & (int)15) * 8u);
            // 0x004742FC: qfsrv $t2,$zero,$t0
            ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(0), ctx->GetVec(8), ctx->SA));
            // 0x00474300: pextlb $t0,$zero,$t2
            ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
            // 0x00474304: paddh $t2,$t1,$t0
            ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(8)));
            // 0x00474308: paddh $t1,$t2,$t7
            ctx->SetVec(9, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(15)));
            // 0x0047430C: por $t7,$t2,$zero
            ctx->SetVec(15, ctx->GetVec(10) | ctx->GetVec(0));
            // 0x00474310: paddh $t2,$t1,$t9
            ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(25)));
            // 0x00474314: sll $t0,$t4,1
            ctx->SetS32(8, unchecked((int)((uint)ctx->GetU32(12) << 1)));
            // 0x00474318: psrlh $t2,$t2,2
            ctx->SetVec(10, Ps2Mmi.Psrlh(ctx->GetVec(10), (int)2));
            // 0x0047431C: sq $t2,0($t6)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(10));
            // 0x00474320: bgtz $a3,$004742D4
            {
                // 0x00474324: addu $t6,$t6,$t0
                ctx->SetS32(14, (int)((uint)ctx->GetS32(14) + (uint)ctx->GetS32(8)));
                // The dest step sits in the delay slot, so it runs before the test, including on
                // the exiting pass. It is twice the source stride because each 8-byte row widens
                // to 16 bytes; a stride of 16 moves dest by 32. The test is at the bottom, so
                // every entry into the loop writes at least one row.
                if (ctx->GetS64(7) > 0L) goto L_004742D4_copy;
            }
            // psrah fills the low halfword of t2 with bit 15 of t3, so the AND below can be
            // nonzero only while bit 15 is set and the count at offset 12 is nonzero. Bit 15 is
            // set by the ori at the top of each half. The andi in the delay slot clears it on both
            // paths, so each half gets at most one extra pass.
            L_0047432C_copy: // L_0047432C @ 0x0047432C
            // 0x0047432C: psrah $t2,$t3,15
            ctx->SetVec(10, Ps2Mmi.Psrah(ctx->GetVec(11), (int)15));
            // 0x00474330: addiu $a1,$a1,$0140
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) + (uint)(int)320)));
            // 0x00474334: lw $a3,$000C($a0)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)12)));
            // 0x00474338: addiu $a2,$a2,$0140
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) + (uint)(int)320)));
            // 0x0047433C: and $t2,$t2,$a3
            ctx->SetU64(10, ctx->GetU64(10) & ctx->GetU64(7));
            // 0x00474340: bne $t2,$zero,$004742D4
            if (ctx->GetU64(10) != ctx->GetU64(0))
            {
                // 0x00474344: andi $t3,$t3,$7fff
                ctx->SetU64(11, ctx->GetU64(11) & (ulong)32767);
                // t7 still holds the last row's pair sum, so the first row read after the 320-byte
                // skip is averaged with the last row read before it.
                goto L_004742D4_copy;
            }
            // 0x00474344: andi $t3,$t3,$7fff
            ctx->SetU64(11, ctx->GetU64(11) & (ulong)32767);
            // 0x00474348: lw $t6,0($a0)
            ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)0)));
            // 0x0047434C: lw $a1,$0014($a0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)20)));
            // 0x00474350: lw $a2,$0018($a0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)24)));
            // 0x00474354: addiu $t6,$t6,0x0080
            ctx->SetS32(14, unchecked((int)((uint)ctx->GetS32(14) + (uint)(int)128)));
            // 0x00474358: addiu $a1,$a1,0x0040
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) + (uint)(int)64)));
            // 0x0047435C: addiu $a2,$a2,0x0040
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) + (uint)(int)64)));
            // 0x00474360: andi $t2,$t3,1
            ctx->SetU64(10, ctx->GetU64(11) & (ulong)1);
            // 0x00474364: bne $t2,$zero,$0047429C
            if (ctx->GetU64(10) != ctx->GetU64(0))
            {
                // 0x00474368: andi $t3,$t3,$fffe
                ctx->SetU64(11, ctx->GetU64(11) & (ulong)65534);
                // t3 starts at 1, and bit 0 is cleared in the delay slot on both paths. The outer
                // loop therefore runs exactly twice, and the second half writes 128 bytes further
                // into dest and reads 64 bytes further into both sources.
                continue;
            }
            // 0x00474368: andi $t3,$t3,$fffe
            ctx->SetU64(11, ctx->GetU64(11) & (ulong)65534);
            // Both halves are done here.
            break;  // fallthrough
        }
        // 0x0047436C: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    // sub_00474370 @ 0x00474370
    public static unsafe void sub_00474370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00474370u, ctx, ram)) return;
        // 0x00474374: lw $t6,0($a0)
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)0)));
        // 0x00474378: lw $a1,$0014($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)20)));
        // 0x0047437C: lw $a2,$0018($a0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)24)));
        // 0x00474380: lw $t1,$0010($a0)
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)16)));
        // 0x00474384: lw $t5,$0004($a0)
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)4)));
        // 0x00474388: lw $a3,$0008($a0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)8)));
        // 0x0047438C: sll $t0,$t1,1
        ctx->SetS32(8, unchecked((int)((uint)ctx->GetU32(9) << 1)));
        // 0x00474390: addiu $t3,$zero,$ffff
        ctx->SetS32(11, unchecked((int)((uint)(int)0 + (uint)(int)(-1))));
        // 0x00474394: xor $at,$t5,$zero
        ctx->SA = ((uint)((ctx->GetU32(13) ^ (uint)(int)0) & (int)15) * 8u);
        // SA is set once before the loop, and nothing inside the loop writes it, so every row uses
        // the same t5-byte shift. The 16 shifted bytes of each row widen to 16 halfwords and are
        // averaged with the existing 32-byte dest block as (dest+src+1)>>1. With 100 and 51 that
        // gives 76.
        while (true)  // LOOP_DECISION @ 0x00474398
        {
            // 0x00474398: lq $t2,0($a1)
            ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
            // 0x0047439C: lq $t7,0($a2)
            ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
            // 0x004743A0: qfsrv $v0,$t7,$t2
            ctx->SetVec(2, Ps2Mmi.Qfsrv(ctx->GetVec(15), ctx->GetVec(10), ctx->SA));
            // 0x004743A4: pextlb $t2,$zero,$v0
            ctx->SetVec(10, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(2)));
            // 0x004743A8: pextub $t7,$zero,$v0
            ctx->SetVec(15, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(2)));
            // 0x004743AC: lq $v0,0($t6)
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(14)));
            // 0x004743B0: lq $v1,$0010($t6)
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(14) + (uint)(int)16)));
            // 0x004743B4: paddh $v0,$v0,$t2
            ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(2), ctx->GetVec(10)));
            // 0x004743B8: paddh $v1,$v1,$t7
            ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(3), ctx->GetVec(15)));
            // 0x004743BC: pnor $t9,$zero,$zero
            ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
            // 0x004743C0: psrlh $t9,$t9,15
            ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), (int)15));
            // 0x004743C4: paddh $t2,$v0,$t9
            ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(2), ctx->GetVec(25)));
            // 0x004743C8: psrlh $v0,$t2,1
            ctx->SetVec(2, Ps2Mmi.Psrlh(ctx->GetVec(10), (int)1));
            // 0x004743CC: paddh $t2,$v1,$t9
            ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(3), ctx->GetVec(25)));
            // 0x004743D0: psrlh $v1,$t2,1
            ctx->SetVec(3, Ps2Mmi.Psrlh(ctx->GetVec(10), (int)1));
            // 0x004743D4: sq $v0,0($t6)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(2));
            // 0x004743D8: sq $v1,$0010($t6)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(14) + (uint)(int)16), ctx->GetVec(3));
            // 0x004743DC: addiu $a3,$a3,-1
            ctx->SetS32(7, unchecked(ctx->GetS32(7) + (int)(-1)));
            // 0x004743E0: addu $a1,$a1,$t1
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(9)));
            // 0x004743E4: addu $t6,$t6,$t0
            ctx->SetS32(14, (int)((uint)ctx->GetS32(14) + (uint)ctx->GetS32(8)));
            // 0x004743E8: bgtz $a3,$00474398
            {
                // 0x004743EC: addu $a2,$a2,$t1
                ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(9)));
                // The a2 step is in the delay slot, so it runs before the test and on the exiting
                // pass too, which keeps a1 and a2 in step.
                if (ctx->GetS64(7) > 0L) continue;
            }
            // 0x004743F0: addiu $a1,$a1,0x0080
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) + (uint)(int)128)));
            // 0x004743F4: lw $a3,$000C($a0)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)12)));
            // 0x004743F8: addiu $a2,$a2,0x0080
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) + (uint)(int)128)));
            // 0x004743FC: and $t4,$t3,$a3
            ctx->SetU64(12, ctx->GetU64(11) & ctx->GetU64(7));
            // 0x00474400: bne $t4,$zero,$00474398
            {
                // 0x00474404: daddu $t3,$zero,$zero
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                // t3 is -1 on the first visit and is cleared in the delay slot, so at most one
                // extra pass runs. That pass uses the count at offset 12 and sources moved 128
                // bytes, and dest continues where the first pass stopped.
                if (ctx->GetU64(12) != ctx->GetU64(0)) continue;
            }
            // This is reached on the second visit, or on the first visit when the AND is zero.
            break;  // fallthrough
        }
        // 0x00474408: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    // sub_00474410 @ 0x00474410
    public static unsafe void sub_00474410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00474410u, ctx, ram)) return;
        // 0x00474414: lw $t6,0($a0)
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)0)));
        // 0x00474418: lw $a1,$0014($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)20)));
        // 0x0047441C: lw $a2,$0018($a0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)24)));
        // 0x00474420: lw $v1,$0010($a0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)16)));
        // 0x00474424: lw $t5,$0004($a0)
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)4)));
        // 0x00474428: addiu $t4,$zero,$ffff
        ctx->SetS32(12, unchecked((int)((uint)(int)0 + (uint)(int)(-1))));
        // 0x0047442C: sll $v0,$v1,1
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(3) << 1)));
        // 0x00474430: xor $at,$t5,$zero
        ctx->SA = ((uint)((ctx->GetU32(13) ^ (uint)(int)0) & (int)15) * 8u);
        // Each outer pass reloads the count from offset 8 and resets t3 to -1, so each half gets
        // its own chance at the pass that uses offset 12.
        while (true)  // LOOP_OUTER @ 0x00474434
        {
            // 0x00474434: lw $a3,$0008($a0)
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)8)));
            // 0x00474438: addiu $t3,$zero,$ffff
            ctx->SetS32(11, unchecked((int)((uint)(int)0 + (uint)(int)(-1))));
            // Each row's 8 shifted bytes widen to 8 halfwords and are averaged with the 16-byte
            // dest block. The +1 is added only where the 16-bit sum is positive as a signed value
            // (pcgth against zero). So 3+4 = 7 gives (7+1)>>1 = 4, while sums of 0x8000 and above
            // are halved without rounding.
            while (true)  // LOOP_INNER @ 0x0047443C
            {
                // 0x0047443C: ld $t0,0($a1)
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5)));
                // 0x00474440: ld $t1,0($a2)
                ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
                // 0x00474444: pcpyld $t0,$t1,$t0
                ctx->SetVec(8, Ps2Mmi.Pcpyld(ctx->GetVec(9), ctx->GetVec(8)));
                // 0x00474448: qfsrv $t0,$t0,$t0
                ctx->SetVec(8, Ps2Mmi.Qfsrv(ctx->GetVec(8), ctx->GetVec(8), ctx->SA));
                // 0x0047444C: pextlb $t1,$zero,$t0
                ctx->SetVec(9, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(8)));
                // 0x00474450: addiu $a3,$a3,-1
                ctx->SetS32(7, unchecked(ctx->GetS32(7) + (int)(-1)));
                // 0x00474454: addu $a1,$a1,$v1
                ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(3)));
                // 0x00474458: addu $a2,$a2,$v1
                ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(3)));
                // 0x0047445C: lq $t0,0($t6)
                ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(14)));
                // 0x00474460: paddh $t2,$t1,$t0
                ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(8)));
                // 0x00474464: pcgth $t1,$t2,$zero
                ctx->SetVec(9, Ps2Mmi.Pcgth(ctx->GetVec(10), ctx->GetVec(0)));
                // 0x00474468: psrlh $t1,$t1,15
                ctx->SetVec(9, Ps2Mmi.Psrlh(ctx->GetVec(9), (int)15));
                // 0x0047446C: paddh $t2,$t2,$t1
                ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(10), ctx->GetVec(9)));
                // 0x00474470: psrlh $t2,$t2,1
                ctx->SetVec(10, Ps2Mmi.Psrlh(ctx->GetVec(10), (int)1));
                // 0x00474474: sq $t2,0($t6)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(10));
                // 0x00474478: bgtz $a3,$0047443C
                {
                    // 0x0047447C: addu $t6,$t6,$v0
                    ctx->SetS32(14, (int)((uint)ctx->GetS32(14) + (uint)ctx->GetS32(2)));
                    // The dest step runs in the delay slot before the test. It is twice the source
                    // stride because each 8-byte row widens to 16 bytes.
                    if (ctx->GetS64(7) > 0L) continue;
                }
                // 0x00474480: addiu $a1,$a1,0x0140
                ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) + (uint)(int)320)));
                // 0x00474484: lw $a3,$000C($a0)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)12)));
                // 0x00474488: addiu $a2,$a2,0x0140
                ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) + (uint)(int)320)));
                // 0x0047448C: and $t2,$t3,$a3
                ctx->SetU64(10, ctx->GetU64(11) & ctx->GetU64(7));
                // 0x00474490: bne $t2,$zero,$0047443C
                {
                    // 0x00474494: daddu $t3,$zero,$zero
                    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                    // This restarts the inner loop with the offset-12 count still in a3, rather
                    // than reloading offset 8. t3 is zeroed in the delay slot, so this happens at
                    // most once per half.
                    if (ctx->GetU64(10) != ctx->GetU64(0)) continue;
                }
                // One half ends here.
                break;  // fallthrough
            }
            // 0x00474498: lw $t6,0($a0)
            ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)0)));
            // 0x0047449C: lw $a1,$0014($a0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)20)));
            // 0x004744A0: lw $a2,$0018($a0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)24)));
            // 0x004744A4: addiu $t6,$t6,0x0080
            ctx->SetS32(14, unchecked((int)((uint)ctx->GetS32(14) + (uint)(int)128)));
            // 0x004744A8: addiu $a1,$a1,0x0040
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) + (uint)(int)64)));
            // 0x004744AC: addiu $a2,$a2,0x0040
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) + (uint)(int)64)));
            // 0x004744B0: bne $t4,$zero,$00474434
            bool outerTaken = ctx->GetU64(12) != ctx->GetU64(0);
            // 0x004744B4: daddu $t4,$zero,$zero
            ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
            // outerTaken is read before t4 is zeroed because the zeroing sits in the branch delay
            // slot and must run on both paths. Testing t4 after it would stop after the first
            // half. t4 starts at -1, so exactly two halves run: one at the base addresses, then
            // one with dest +128 and both sources +64.
            if (outerTaken) continue;
            // Both halves are done.
            break;  // fallthrough
        }
        // 0x004744B8: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    // sub_004744C0 @ 0x004744C0
    public static unsafe void sub_004744C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004744C0u, ctx, ram)) return;
        // 0x004744C4: lw $t6,0($a0)
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)0)));
        // 0x004744C8: lw $a1,$0014($a0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)20)));
        // 0x004744CC: lw $a2,$0018($a0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)24)));
        // 0x004744D0: lw $t4,$0010($a0)
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)16)));
        // 0x004744D4: lw $t5,$0004($a0)
        ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)4)));
        // 0x004744D8: lw $a3,$0008($a0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)8)));
        // 0x004744DC: pnor $t9,$zero,$zero
        ctx->SetVec(25, ~(ctx->GetVec(0) | ctx->GetVec(0)));
        // 0x004744E0: psrlh $t9,$t9,15
        ctx->SetVec(25, Ps2Mmi.Psrlh(ctx->GetVec(25), (int)15));
        // 0x004744E4: lq $t0,0($a1)
        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        // 0x004744E8: lq $t1,0($a2)
        ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
        // 0x004744EC: xor $at,$t5,$zero
        ctx->SA = ((uint)((ctx->GetU32(13) ^ (uint)(int)0) & (int)15) * 8u);
        // 0x004744F0: qfsrv $t2,$t1,$t0
        ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(9), ctx->GetVec(8), ctx->SA));
        // 0x004744F4: sll $t8,$t4,1
        ctx->SetS32(24, unchecked((int)((uint)ctx->GetU32(12) << 1)));
        // 0x004744F8: pextlb $t0,$zero,$t2
        ctx->SetVec(8, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(10)));
        // 0x004744FC: addiu $t3,$zero,$ffff
        ctx->SetS32(11, unchecked((int)((uint)(int)0 + (uint)(int)(-1))));
        // 0x00474500: beq $a3,$zero,$00474588
        if (ctx->GetU64(7) == ctx->GetU64(0))
        {
            // 0x00474504: pextub $t1,$zero,$t2
            ctx->SetVec(9, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(10)));
            // A zero first count skips the row loop with t0 and t1 holding the first row widened.
            // The pass that uses offset 12 then pairs that row with the first row it reads.
            goto L_00474540_copy;
        }
        // 0x00474504: pextub $t1,$zero,$t2
        ctx->SetVec(9, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(10)));
        // Each pass averages the new row with the previous row kept in t0/t1 as (a+b+1)>>1, then
        // averages that result with the 32-byte dest block. Rows of 10 and 13 give 12, and with
        // dest 20 the result is (20+12+1)>>1 = 16. The low eight halfwords always add 1 before the
        // final shift; the high eight add it only where the signed sum is positive.
        L_00474508_copy: // LOOP @ 0x00474508
        // 0x00474508: addu $a1,$a1,$t4
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(12)));
        // 0x0047450C: addu $a2,$a2,$t4
        ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(12)));
        // 0x00474510: lq $t2,0($a1)
        ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        // 0x00474514: lq $t7,0($a2)
        ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
        // 0x00474518: qfsrv $v0,$t7,$t2
        ctx->SetVec(2, Ps2Mmi.Qfsrv(ctx->GetVec(15), ctx->GetVec(10), ctx->SA));
        // 0x0047451C: pextlb $t2,$zero,$v0
        ctx->SetVec(10, Ps2Mmi.Pextlb(ctx->GetVec(0), ctx->GetVec(2)));
        // 0x00474520: addiu $a3,$a3,-1
        ctx->SetS32(7, unchecked(ctx->GetS32(7) + (int)(-1)));
        // 0x00474524: pextub $t7,$zero,$v0
        ctx->SetVec(15, Ps2Mmi.Pextub(ctx->GetVec(0), ctx->GetVec(2)));
        // 0x00474528: paddh $v0,$t0,$t2
        ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(8), ctx->GetVec(10)));
        // 0x0047452C: paddh $v1,$t1,$t7
        ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(9), ctx->GetVec(15)));
        // 0x00474530: por $t0,$t2,$zero
        ctx->SetVec(8, ctx->GetVec(10) | ctx->GetVec(0));
        // 0x00474534: por $t1,$t7,$zero
        ctx->SetVec(9, ctx->GetVec(15) | ctx->GetVec(0));
        // 0x00474538: paddh $v0,$v0,$t9
        ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(2), ctx->GetVec(25)));
        // 0x0047453C: paddh $v1,$v1,$t9
        ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(3), ctx->GetVec(25)));
        // 0x00474548: psrlh $v0,$v0,1
        ctx->SetVec(2, Ps2Mmi.Psrlh(ctx->GetVec(2), (int)1));
        // 0x0047454C: lq $t2,0($t6)
        ctx->SetVec(10, Ps2Memory.Read128(ctx, ram, ctx->GetU32(14)));
        // 0x00474550: psrlh $v1,$v1,1
        ctx->SetVec(3, Ps2Mmi.Psrlh(ctx->GetVec(3), (int)1));
        // 0x00474554: lq $t7,$0010($t6)
        ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(14) + (uint)(int)16)));
        // 0x00474558: paddh $v0,$v0,$t2
        ctx->SetVec(2, Ps2Mmi.Paddh(ctx->GetVec(2), ctx->GetVec(10)));
        // 0x0047455C: paddh $v1,$v1,$t7
        ctx->SetVec(3, Ps2Mmi.Paddh(ctx->GetVec(3), ctx->GetVec(15)));
        // 0x00474560: paddh $t2,$v0,$t9
        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(2), ctx->GetVec(25)));
        // 0x00474564: psrlh $v0,$t2,1
        ctx->SetVec(2, Ps2Mmi.Psrlh(ctx->GetVec(10), (int)1));
        // 0x00474568: pcgth $t2,$v1,$zero
        ctx->SetVec(10, Ps2Mmi.Pcgth(ctx->GetVec(3), ctx->GetVec(0)));
        // 0x0047456C: psrlh $t2,$t2,15
        ctx->SetVec(10, Ps2Mmi.Psrlh(ctx->GetVec(10), (int)15));
        // 0x00474570: paddh $t2,$v1,$t2
        ctx->SetVec(10, Ps2Mmi.Paddh(ctx->GetVec(3), ctx->GetVec(10)));
        // 0x00474574: psrlh $v1,$t2,1
        ctx->SetVec(3, Ps2Mmi.Psrlh(ctx->GetVec(10), (int)1));
        // 0x00474578: sq $v0,0($t6)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(2));
        // 0x0047457C: sq $v1,$0010($t6)
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(14) + (uint)(int)16), ctx->GetVec(3));
        // 0x00474580: bgtz $a3,$00474508
        {
            // 0x00474584: addu $t6,$t6,$t8
            ctx->SetS32(14, (int)((uint)ctx->GetS32(14) + (uint)ctx->GetS32(24)));
            // dest advances by t8 = 2*t4 in the delay slot, before the test and also on the
            // exiting pass.
            if (ctx->GetS64(7) > 0L) goto L_00474508_copy;
        }
        // The loop adds the stride before reading. After the 128-byte skip, the next row read is
        // therefore 128 bytes plus one stride past the last one, and it is paired with the row
        // still held in t0/t1.
        L_00474540_copy: // L_00474588 @ 0x00474588
        // 0x00474588: addiu $a1,$a1,0x0080
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) + (uint)(int)128)));
        // 0x0047458C: lw $a3,$000C($a0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + (uint)(int)12)));
        // 0x00474590: addiu $a2,$a2,0x0080
        ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) + (uint)(int)128)));
        // 0x00474594: and $t2,$t3,$a3
        ctx->SetU64(10, ctx->GetU64(11) & ctx->GetU64(7));
        // 0x00474598: bne $t2,$zero,$00474508
        if (ctx->GetU64(10) != ctx->GetU64(0))
        {
            // 0x0047459C: daddu $t3,$zero,$zero
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            // t3 starts at -1 and is cleared in the delay slot on both paths, so the pass that
            // uses offset 12 runs at most once.
            goto L_00474508_copy;
        }
        // 0x0047459C: daddu $t3,$zero,$zero
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x004745A0: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
