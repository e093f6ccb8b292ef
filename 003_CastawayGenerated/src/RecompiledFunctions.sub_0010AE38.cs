using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Updates the status word at 0x6AC of the object in $a0, picks an engine code through one of
    /// two jump tables, and calls the engine routines with it. It then sets a floating-point rate
    /// in $f12 and passes it to sub_00403F40, or skips that step on early exit. The 0x50-byte frame
    /// holds $s0–$s2 and $ra, plus three scratch words at sp+0, sp+4 and sp+8.
    /// </summary>
    public static unsafe void sub_0010AE38(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, return before the prologue, so neither
        // $sp nor the frame is touched.
        if (RuntimeDispatcher.CheckEntry(0x10AE38, ctx, ram)) return;
        // 0x0010AE38: addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -80));
        // 0x0010AE3C: addiu $v1, $zero, -1
        (*ctx).SetS32(3, -1);
        // 0x0010AE40: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // 0x0010AE44: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // 0x0010AE48: addu $s0, $a0, $zero
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // 0x0010AE4C: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // 0x0010AE50: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // 0x0010AE54: lw $v0, 0x94($s0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
        // 0x0010AE58: addiu $a0, $v0, 0x39c
        (*ctx).SetS32(4, ((*ctx).GetS32(2) + 924));
        // 0x0010AE5C: lw $a1, 8($a0)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
        // 0x0010AE60: beq $a1, $v1, 0x10AE7C
        bool bcond = ((*ctx).GetU64(5) == (*ctx).GetU64(3));
        // 0x0010AE64: addiu $v0, $zero, 0xd0
        (*ctx).SetS32(2, 208);
        // The delay-slot write of 208 to $v0 runs before this test on both paths. An index of -1
        // in the word at +8 means no entry, and $v0 becomes 0. Otherwise the flag word is read at
        // base(+0x4C) + index*208 + 0x38. For index 3 that is base + 624 + 56 = base + 680.
        if (!bcond)
        {
            // 0x0010AE68: lw $v1, 0x4c($a0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u));
            // 0x0010AE6C: mult $v0, $a1, $v0
            long multTmp = ((long)(*ctx).GetS32(5) * (long)(*ctx).GetS32(2));
            (*ctx).LO = (ulong)(int)(multTmp);
            (*ctx).HI = (ulong)(int)(multTmp >> 32);
            (*ctx).SetS32(2, (int)multTmp);
            // 0x0010AE70: addu $v0, $v0, $v1
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(3)));
            // 0x0010AE74: beq $zero, $zero, 0x10AE80
            bool bcond2 = (true);
            // 0x0010AE78: lw $v0, 0x38($v0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u));
            if (bcond2) goto L0;
        }
        // 0x0010AE7C: addu $v0, $zero, $zero
        (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // $v0 now holds the entry's flag word, or 0 when there is no entry. Only bits 0x4 and 0x8
        // are tested.
        L0:
        // 0x0010AE80: andi $v0, $v0, 0xc
        (*ctx).SetU64(2, ((*ctx).GetU64(2) & 12ul));
        // 0x0010AE84: bnel $v0, $zero, 0x10AEA4
        bool bcond3 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // With bnel, the delay-slot load only runs when the branch is taken, so the load is
        // repeated in both arms. When bits 0xC are both clear, bit 0x10 of the word at 0x6AC is
        // cleared first. The mask is 0xFFFF0000 | 0xFFEF = 0xFFFFFFEF.
        if (!bcond3)
        {
            // 0x0010AE88: lw $v0, 0x6ac($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708u));
        }
        else
        {
            // 0x0010AE8C: lw $v1, 0x6ac($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708u));
            // 0x0010AE90: lui $v0, 0xffff
            (*ctx).SetS32(2, -65536);
            // 0x0010AE94: ori $v0, $v0, 0xffef
            (*ctx).SetU64(2, ((*ctx).GetU64(2) | 65519ul));
            // 0x0010AE98: and $v1, $v1, $v0
            (*ctx).SetU64(3, ((*ctx).GetU64(3) & (*ctx).GetU64(2)));
            // 0x0010AE9C: sw $v1, 0x6ac($s0)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708u, (*ctx).GetU32(3));
            // 0x0010AEA0: lw $v0, 0x6ac($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708u));
        }
        // 0x0010AEA4: andi $v0, $v0, 0x10
        (*ctx).SetU64(2, ((*ctx).GetU64(2) & 16ul));
        // 0x0010AEA8: bnel $v0, $zero, 0x10B334
        bool bcond4 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
        // If bit 0x10 is still set, exit at once. $s0 is reloaded here because the bnel slot runs
        // only on this path, so the jump goes to L33 and skips L34.
        if (bcond4)
        {
            // 0x0010AEAC: lq $s0, 0x40($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            goto L33;
        }
        // 0x0010AEB0: lb $v1, 0x664($s0)
        (*ctx).SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 1636u));
        // 0x0010AEB4: addiu $v0, $zero, 2
        (*ctx).SetS32(2, 2);
        // 0x0010AEB8: beq $v1, $v0, 0x10B330
        bool bcond5 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
        // 0x0010AEBC: addiu $a2, $zero, 1
        (*ctx).SetS32(6, 1);
        // A byte value of 2 at 0x664 exits through the full restore. $a2 = 1 is set on both paths;
        // it is the value 1 compared against the word at 0xA4 further down.
        if (bcond5) goto L34;
        // 0x0010AEC0: bnel $v1, $a2, 0x10AEDC
        bool bcond6 = !((*ctx).GetU64(3) == (*ctx).GetU64(6));
        // Only when the byte is 1 does a word at 0xC4 equal to 3 end the routine early.
        if (bcond6)
        {
            // 0x0010AEC4: lw $a0, 0xa4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164u));
        }
        else
        {
            // 0x0010AEC8: lw $v1, 0xc4($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196u));
            // 0x0010AECC: addiu $v0, $zero, 3
            (*ctx).SetS32(2, 3);
            // 0x0010AED0: beql $v1, $v0, 0x10B334
            bool bcond7 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
            if (bcond7)
            {
                // 0x0010AED4: lq $s0, 0x40($sp)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
                goto L33;
            }
            // 0x0010AED8: lw $a0, 0xa4($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164u));
        }
        // 0x0010AEDC: addu $s1, $sp, $zero
        (*ctx).SetU64(17, ((*ctx).GetU64(29) + (*ctx).GetU64(0)));
        // 0x0010AEE0: lw $v1, 0x1c4($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 452u));
        // 0x0010AEE4: addiu $a1, $sp, 4
        (*ctx).SetS32(5, ((*ctx).GetS32(29) + 4));
        // 0x0010AEE8: addiu $s2, $sp, 8
        (*ctx).SetS32(18, ((*ctx).GetS32(29) + 8));
        // 0x0010AEEC: sw $zero, 4($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(0));
        // 0x0010AEF0: beq $a0, $a2, 0x10AF18
        bool bcond8 = ((*ctx).GetU64(4) == (*ctx).GetU64(6));
        // 0x0010AEF4: sw $zero, 8($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
        // The first table (L1) is used when the word at 0xA4 is 1 or 8, or when the word at 0xC4
        // is 9..14. All other cases use the second table (L10). In every case the index is the
        // word at 0x1C4 plus 5. The range test subtracts 9 and does an unsigned compare against 6,
        // so a value of 8 becomes -1, wraps to a huge number and fails.
        if (!bcond8)
        {
            // 0x0010AEF8: addiu $v0, $zero, 8
            (*ctx).SetS32(2, 8);
            // 0x0010AEFC: beql $a0, $v0, 0x10AF1C
            bool bcond9 = ((*ctx).GetU64(4) == (*ctx).GetU64(2));
            if (bcond9)
            {
                // 0x0010AF00: addiu $v1, $v1, 5
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + 5));
                goto L1;
            }
            // 0x0010AF04: lw $v0, 0xc4($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196u));
            // 0x0010AF08: addiu $v0, $v0, -9
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + -9));
            // 0x0010AF0C: sltiu $v0, $v0, 6
            (*ctx).SetU64(2, ((*ctx).GetU64(2) < 6ul ? 1ul : 0ul));
            // 0x0010AF10: beql $v0, $zero, 0x10AF90
            bool bcond10 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            if (bcond10)
            {
                // 0x0010AF14: addiu $v1, $v1, 5
                (*ctx).SetS32(3, ((*ctx).GetS32(3) + 5));
                goto L10;
            }
        }
        // 0x0010AF18: addiu $v1, $v1, 5
        (*ctx).SetS32(3, ((*ctx).GetS32(3) + 5));
        // Index = word at 0x1C4 + 5, accepted only when it is below 11 unsigned. So raw values
        // -5..5 map to entries 0..10. Entry n is read from 0x4A0000 + 0x7520 + 4n; for example,
        // raw 2 gives entry 7 at 0x4A753C.
        L1:
        // 0x0010AF1C: sltiu $v0, $v1, 0xb
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < 11ul ? 1ul : 0ul));
        // 0x0010AF20: beq $v0, $zero, 0x10B04C
        bool bcond11 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0x0010AF24: lui $v0, 0x4a
        (*ctx).SetS32(2, 4849664);
        // An out-of-range index skips both engine calls and goes straight to the rate setup at
        // L22.
        if (bcond11) goto L22;
        // 0x0010AF28: sll $v1, $v1, 2
        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
        // 0x0010AF2C: addiu $v0, $v0, 0x7520
        (*ctx).SetS32(2, ((*ctx).GetS32(2) + 29984));
        // 0x0010AF30: addu $v1, $v1, $v0
        (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
        // 0x0010AF34: lw $a0, 0($v1)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        // 0x0010AF38: jr $a0
        uint jumpTarget = (*ctx).GetU32(4);
        // 0x0010AF3C: nop
        switch (jumpTarget)
        {
            // Each pair of labels works the same way. The first label stores 1 into the word at
            // sp+4 through $a1, which still points there, then falls into the second label. The
            // second label only loads the engine code into $a1. So a table entry pointing at the
            // first label also raises the sp+4 flag.
            case 0x10AF40u: goto L2;
            case 0x10AF48u: goto L3;
            case 0x10AF54u: goto L4;
            case 0x10AF5Cu: goto L5;
            case 0x10AF68u: goto L6;
            case 0x10AF70u: goto L7;
            case 0x10AF7Cu: goto L8;
            case 0x10AF84u: goto L9;
            case 0x10B04Cu: goto L22;
            // A target not listed here is handed to the dispatcher, and control leaves without
            // running the L33 restore sequence in this routine.
            default:
                RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                return;
        }
        // The 1 written to sp+4 is read after sub_00403EC8. A nonzero value there ORs 0x20000000
        // into the word at s1+56.
        L2:
        // 0x0010AF40: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AF44: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L3:
        // 0x0010AF48: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AF4C: beq $zero, $zero, 0x10B000
        bool bcond12 = (true);
        // 0x0010AF50: addiu $a1, $zero, 0x1d
        (*ctx).SetS32(5, 29);
        // The code 29 is loaded into $a1 before the jump because it sat in the branch's delay
        // slot. L19 relies on $a1 already holding it.
        if (bcond12) goto L19;
        L4:
        // 0x0010AF54: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AF58: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L5:
        // 0x0010AF5C: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AF60: beq $zero, $zero, 0x10B000
        bool bcond13 = (true);
        // 0x0010AF64: addiu $a1, $zero, 0x1f
        (*ctx).SetS32(5, 31);
        if (bcond13) goto L19;
        L6:
        // 0x0010AF68: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AF6C: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L7:
        // 0x0010AF70: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AF74: beq $zero, $zero, 0x10B000
        bool bcond14 = (true);
        // 0x0010AF78: addiu $a1, $zero, 0x21
        (*ctx).SetS32(5, 33);
        if (bcond14) goto L19;
        L8:
        // 0x0010AF7C: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AF80: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L9:
        // 0x0010AF84: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AF88: beq $zero, $zero, 0x10B000
        bool bcond15 = (true);
        // 0x0010AF8C: addiu $a1, $zero, 0x23
        (*ctx).SetS32(5, 35);
        if (bcond15) goto L19;
        // The second table works like the first: same index range 0..10, based at 0x4A0000 +
        // 0x7550.
        L10:
        // 0x0010AF90: sltiu $v0, $v1, 0xb
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < 11ul ? 1ul : 0ul));
        // 0x0010AF94: beq $v0, $zero, 0x10B04C
        bool bcond16 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0x0010AF98: lui $v0, 0x4a
        (*ctx).SetS32(2, 4849664);
        if (bcond16) goto L22;
        // 0x0010AF9C: sll $v1, $v1, 2
        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2));
        // 0x0010AFA0: addiu $v0, $v0, 0x7550
        (*ctx).SetS32(2, ((*ctx).GetS32(2) + 30032));
        // 0x0010AFA4: addu $v1, $v1, $v0
        (*ctx).SetS32(3, ((*ctx).GetS32(3) + (*ctx).GetS32(2)));
        // 0x0010AFA8: lw $a0, 0($v1)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        // 0x0010AFAC: jr $a0
        uint jumpTarget2 = (*ctx).GetU32(4);
        // 0x0010AFB0: nop
        switch (jumpTarget2)
        {
            case 0x10AFB4u: goto L11;
            case 0x10AFBCu: goto L12;
            case 0x10AFC8u: goto L13;
            case 0x10AFD0u: goto L14;
            case 0x10AFDCu: goto L15;
            case 0x10AFE4u: goto L16;
            case 0x10AFF0u: goto L17;
            case 0x10AFF8u: goto L18;
            // These two targets do not use L19. L20/L21 call the same two routines with the fixed
            // code 4, then fall into L22.
            case 0x10B024u: goto L20;
            case 0x10B02Cu: goto L21;
            case 0x10B04Cu: goto L22;
            default:
                RuntimeDispatcher.JumpIndirect(jumpTarget2, ctx, ram);
                return;
        }
        L11:
        // 0x0010AFB4: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AFB8: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L12:
        // 0x0010AFBC: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AFC0: beq $zero, $zero, 0x10B000
        bool bcond17 = (true);
        // 0x0010AFC4: addiu $a1, $zero, 0xe
        (*ctx).SetS32(5, 14);
        if (bcond17) goto L19;
        L13:
        // 0x0010AFC8: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AFCC: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L14:
        // 0x0010AFD0: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AFD4: beq $zero, $zero, 0x10B000
        bool bcond18 = (true);
        // 0x0010AFD8: addiu $a1, $zero, 8
        (*ctx).SetS32(5, 8);
        if (bcond18) goto L19;
        L15:
        // 0x0010AFDC: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AFE0: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L16:
        // 0x0010AFE4: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AFE8: beq $zero, $zero, 0x10B000
        bool bcond19 = (true);
        // 0x0010AFEC: addiu $a1, $zero, 6
        (*ctx).SetS32(5, 6);
        if (bcond19) goto L19;
        L17:
        // 0x0010AFF0: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010AFF4: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L18:
        // 0x0010AFF8: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010AFFC: addiu $a1, $zero, 0x11
        (*ctx).SetS32(5, 17);
        // sub_001210E8 gets the object in $a0 and the code in $a1. Its result in $v0 becomes $a1
        // for sub_001C0238, together with the word at 0x90, $s1 = sp (the slot at sp+0) and $s2 =
        // sp+8 (zeroed earlier, along with sp+4).
        L19:
        // 0x0010B000: jal 0x1210E8
        (*ctx).SetU64(31, 0x10B008ul);
        // 0x0010B004: nop
        sub_001210E8(ctx, ram);
        // 0x0010B008: lw $a0, 0x90($s0)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
        // 0x0010B00C: addu $a1, $v0, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // 0x0010B010: addu $a2, $s1, $zero
        (*ctx).SetU64(6, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        // 0x0010B014: jal 0x1C0238
        (*ctx).SetU64(31, 0x10B01Cul);
        // 0x0010B018: addu $a3, $s2, $zero
        (*ctx).SetU64(7, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
        // $a3 is set before the call because it was in the jal delay slot.
        sub_001C0238(ctx, ram);
        // 0x0010B01C: beq $zero, $zero, 0x10B050
        bool bcond20 = (true);
        // 0x0010B020: lw $v1, 0xc4($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196u));
        // The delay-slot load of the word at 0xC4 into $v1 runs before the jump, so L23 can use
        // $v1 without reloading it.
        if (bcond20) goto L23;
        L20:
        // 0x0010B024: addiu $v0, $zero, 1
        (*ctx).SetS32(2, 1);
        // 0x0010B028: sw $v0, 0($a1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        L21:
        // 0x0010B02C: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010B030: jal 0x1210E8
        (*ctx).SetU64(31, 0x10B038ul);
        // 0x0010B034: addiu $a1, $zero, 4
        (*ctx).SetS32(5, 4);
        sub_001210E8(ctx, ram);
        // 0x0010B038: lw $a0, 0x90($s0)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
        // 0x0010B03C: addu $a1, $v0, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // 0x0010B040: addu $a2, $s1, $zero
        (*ctx).SetU64(6, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        // 0x0010B044: jal 0x1C0238
        (*ctx).SetU64(31, 0x10B04Cul);
        // 0x0010B048: addu $a3, $s2, $zero
        (*ctx).SetU64(7, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
        sub_001C0238(ctx, ram);
        // This path skipped the calls, so $v1 is loaded here instead.
        L22:
        // 0x0010B04C: lw $v1, 0xc4($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196u));
        // This block chooses the bit mask in $a1 that is tested against the entry flags at L28.
        // The default is 0, set in the delay slot before the first test. A word at 0xC4 of 2 or 17
        // gives mask 4. A value of 3 or 15 gives mask 8.
        L23:
        // 0x0010B050: addiu $v0, $zero, 2
        (*ctx).SetS32(2, 2);
        // 0x0010B054: beq $v1, $v0, 0x10B068
        bool bcond21 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
        // 0x0010B058: addu $a1, $zero, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        if (!bcond21)
        {
            // 0x0010B05C: addiu $v0, $zero, 0x11
            (*ctx).SetS32(2, 17);
            // 0x0010B060: bne $v1, $v0, 0x10B070
            bool bcond22 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
            // 0x0010B064: addiu $v0, $zero, 3
            (*ctx).SetS32(2, 3);
            if (bcond22) goto L24;
        }
        // 0x0010B068: beq $zero, $zero, 0x10B0E8
        bool bcond23 = (true);
        // 0x0010B06C: addiu $a1, $zero, 4
        (*ctx).SetS32(5, 4);
        // $a1 = 4 comes from this branch's delay slot.
        if (bcond23) goto L27;
        L24:
        // 0x0010B070: beq $v1, $v0, 0x10B080
        bool bcond24 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
        // 0x0010B074: addiu $v0, $zero, 0xf
        (*ctx).SetS32(2, 15);
        if (!bcond24)
        {
            // 0x0010B078: bne $v1, $v0, 0x10B0A0
            bool bcond25 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
            // 0x0010B07C: addiu $v0, $v1, -9
            (*ctx).SetS32(2, ((*ctx).GetS32(3) + -9));
            if (bcond25) goto L25;
        }
        // 0x0010B080: andi $v0, $v1, 3
        (*ctx).SetU64(2, ((*ctx).GetU64(3) & 3ul));
        // 0x0010B084: beq $v0, $zero, 0x10B0E8
        bool bcond26 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0x0010B088: addiu $a1, $zero, 8
        (*ctx).SetS32(5, 8);
        // The word at 0xC4 can only be 3 or 15 here, and both have low bits 3. So this branch is
        // never taken, and bit 0x10000000 of the word at 0x6AC is always set on this path, with
        // mask 8.
        if (bcond26) goto L27;
        // 0x0010B08C: lw $v0, 0x6ac($s0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708u));
        // 0x0010B090: lui $v1, 0x1000
        (*ctx).SetS32(3, 268435456);
        // 0x0010B094: or $v0, $v0, $v1
        (*ctx).SetU64(2, ((*ctx).GetU64(2) | (*ctx).GetU64(3)));
        // 0x0010B098: beq $zero, $zero, 0x10B0E8
        bool bcond27 = (true);
        // 0x0010B09C: sw $v0, 0x6ac($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708u, (*ctx).GetU32(2));
        if (bcond27) goto L27;
        L25:
        // 0x0010B0A0: sltiu $v0, $v0, 6
        (*ctx).SetU64(2, ((*ctx).GetU64(2) < 6ul ? 1ul : 0ul));
        // 0x0010B0A4: beq $v0, $zero, 0x10B0E8
        bool bcond28 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0x0010B0A8: addiu $v1, $zero, -1
        (*ctx).SetS32(3, -1);
        // For a word at 0xC4 of 9..14, the mask is 8 when the entry's flag bit 0x2 is set, else 4.
        // Values outside every listed case keep mask 0.
        if (!bcond28)
        {
            // 0x0010B0AC: lw $v0, 0x94($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
            // 0x0010B0B0: addiu $a0, $v0, 0x39c
            (*ctx).SetS32(4, ((*ctx).GetS32(2) + 924));
            // 0x0010B0B4: lw $a1, 8($a0)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
            // 0x0010B0B8: beq $a1, $v1, 0x10B0D4
            bool bcond29 = ((*ctx).GetU64(5) == (*ctx).GetU64(3));
            // 0x0010B0BC: addiu $v0, $zero, 0xd0
            (*ctx).SetS32(2, 208);
            if (!bcond29)
            {
                // 0x0010B0C0: lw $v1, 0x4c($a0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u));
                // 0x0010B0C4: mult $v0, $a1, $v0
                long multTmp2 = ((long)(*ctx).GetS32(5) * (long)(*ctx).GetS32(2));
                (*ctx).LO = (ulong)(int)(multTmp2);
                (*ctx).HI = (ulong)(int)(multTmp2 >> 32);
                (*ctx).SetS32(2, (int)multTmp2);
                // 0x0010B0C8: addu $v0, $v0, $v1
                (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(3)));
                // 0x0010B0CC: beq $zero, $zero, 0x10B0D8
                bool bcond30 = (true);
                // 0x0010B0D0: lw $v0, 0x38($v0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u));
                if (bcond30) goto L26;
            }
            // 0x0010B0D4: addu $v0, $zero, $zero
            (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            L26:
            // 0x0010B0D8: andi $v1, $v0, 2
            (*ctx).SetU64(3, ((*ctx).GetU64(2) & 2ul));
            // 0x0010B0DC: addiu $a1, $zero, 4
            (*ctx).SetS32(5, 4);
            // 0x0010B0E0: addiu $v0, $zero, 8
            (*ctx).SetS32(2, 8);
            // 0x0010B0E4: movn $a1, $v0, $v1
            if ((*ctx).GetU64(3) != 0ul) (*ctx).SetU64(5, (*ctx).GetU64(2));
        }
        // The entry lookup is repeated because the earlier $v0 result has been overwritten.
        L27:
        // 0x0010B0E8: lw $v0, 0x94($s0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
        // 0x0010B0EC: addiu $v1, $zero, -1
        (*ctx).SetS32(3, -1);
        // 0x0010B0F0: addiu $a0, $v0, 0x39c
        (*ctx).SetS32(4, ((*ctx).GetS32(2) + 924));
        // 0x0010B0F4: lw $a2, 8($a0)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
        // 0x0010B0F8: beq $a2, $v1, 0x10B114
        bool bcond31 = ((*ctx).GetU64(6) == (*ctx).GetU64(3));
        // 0x0010B0FC: addiu $v0, $zero, 0xd0
        (*ctx).SetS32(2, 208);
        if (!bcond31)
        {
            // 0x0010B100: lw $v1, 0x4c($a0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 76u));
            // 0x0010B104: mult $v0, $a2, $v0
            long multTmp3 = ((long)(*ctx).GetS32(6) * (long)(*ctx).GetS32(2));
            (*ctx).LO = (ulong)(int)(multTmp3);
            (*ctx).HI = (ulong)(int)(multTmp3 >> 32);
            (*ctx).SetS32(2, (int)multTmp3);
            // 0x0010B108: addu $v0, $v0, $v1
            (*ctx).SetS32(2, ((*ctx).GetS32(2) + (*ctx).GetS32(3)));
            // 0x0010B10C: beq $zero, $zero, 0x10B118
            bool bcond32 = (true);
            // 0x0010B110: lw $v0, 0x38($v0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 56u));
            if (bcond32) goto L28;
        }
        // 0x0010B114: addu $v0, $zero, $zero
        (*ctx).SetU64(2, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        L28:
        // 0x0010B118: and $v0, $v0, $a1
        (*ctx).SetU64(2, ((*ctx).GetU64(2) & (*ctx).GetU64(5)));
        // 0x0010B11C: beq $v0, $zero, 0x10B12C
        bool bcond33 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0x0010B120: lui $v0, 0x4a
        (*ctx).SetS32(2, 4849664);
        // A nonzero AND loads $f12 from 0x4A78BC. Zero, which is always the case with mask 0,
        // loads $f12 from 0x4A78C0.
        if (!bcond33)
        {
            // 0x0010B124: beq $zero, $zero, 0x10B134
            bool bcond34 = (true);
            // 0x0010B128: lwc1 $f12, 0x78bc($v0)
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 30908u));
            if (bcond34) goto L29;
        }
        // 0x0010B12C: lui $v0, 0x4a
        (*ctx).SetS32(2, 4849664);
        // 0x0010B130: lwc1 $f12, 0x78c0($v0)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 30912u));
        // Sets bit 0x10000 in the word at 0x6AC and zeroes the words at 0x174 and 0x17C. It copies
        // the word at sp+0, filled by sub_001C0238, into 0x180, then dereferences it to get $a2.
        // $a3 = -1 and $t0 = 0 are also arguments.
        L29:
        // 0x0010B134: lw $v0, 0x6ac($s0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708u));
        // 0x0010B138: lui $v1, 1
        (*ctx).SetS32(3, 65536);
        // 0x0010B13C: lw $t1, 0($sp)
        (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // 0x0010B140: addiu $a3, $zero, -1
        (*ctx).SetS32(7, -1);
        // 0x0010B144: or $v0, $v0, $v1
        (*ctx).SetU64(2, ((*ctx).GetU64(2) | (*ctx).GetU64(3)));
        // 0x0010B148: sw $zero, 0x174($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 372u, (*ctx).GetU32(0));
        // 0x0010B14C: sw $t1, 0x180($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 384u, (*ctx).GetU32(9));
        // 0x0010B150: addu $t0, $zero, $zero
        (*ctx).SetU64(8, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // 0x0010B154: sw $v0, 0x6ac($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708u, (*ctx).GetU32(2));
        // 0x0010B158: sw $zero, 0x17c($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 380u, (*ctx).GetU32(0));
        // 0x0010B15C: lw $a0, 0x94($s0)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
        // 0x0010B160: lw $a2, 0($t1)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9)));
        // 0x0010B164: jal 0x3F19B0
        (*ctx).SetU64(31, 0x10B16Cul);
        // 0x0010B168: addiu $a0, $a0, 0x39c
        (*ctx).SetS32(4, ((*ctx).GetS32(4) + 924));
        // The returned pointer is kept in $s1, replacing the sp copy, because this register
        // survives calls. Every later call and the writes at s1+17 and s1+56 use it.
        sub_003F19B0(ctx, ram);
        // 0x0010B16C: addu $s1, $v0, $zero
        (*ctx).SetU64(17, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // 0x0010B170: lw $a2, 8($sp)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
        // 0x0010B174: addu $a0, $s0, $zero
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // 0x0010B178: jal 0x120F60
        (*ctx).SetU64(31, 0x10B180ul);
        // 0x0010B17C: addu $a1, $s1, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        // The word at sp+8, filled by sub_001C0238, is passed as $a2 along with the object and the
        // new pointer.
        sub_00120F60(ctx, ram);
        // 0x0010B180: lw $v0, 0x6ac($s0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708u));
        // 0x0010B184: lui $v1, 0x1000
        (*ctx).SetS32(3, 268435456);
        // 0x0010B188: and $v0, $v0, $v1
        (*ctx).SetU64(2, ((*ctx).GetU64(2) & (*ctx).GetU64(3)));
        // 0x0010B18C: beq $v0, $zero, 0x10B1B0
        bool bcond35 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0x0010B190: lui $a2, 0x12
        (*ctx).SetS32(6, 1179648);
        // When bit 0x10000000 of the word at 0x6AC is set, sub_004044D0 runs with $a2 = 0x120000 +
        // 0xF90 = 0x120F90, $a3 = the object, and $t0 = 1.
        if (!bcond35)
        {
            // 0x0010B194: lw $a0, 0x94($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
            // 0x0010B198: addiu $a2, $a2, 0xf90
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + 3984));
            // 0x0010B19C: addu $a1, $s1, $zero
            (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            // 0x0010B1A0: addiu $a0, $a0, 0x39c
            (*ctx).SetS32(4, ((*ctx).GetS32(4) + 924));
            // 0x0010B1A4: addu $a3, $s0, $zero
            (*ctx).SetU64(7, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // 0x0010B1A8: jal 0x4044D0
            (*ctx).SetU64(31, 0x10B1B0ul);
            // 0x0010B1AC: addiu $t0, $zero, 1
            (*ctx).SetS32(8, 1);
            sub_004044D0(ctx, ram);
        }
        // 0x0010B1B0: lw $a0, 0x94($s0)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
        // 0x0010B1B4: addu $a1, $s1, $zero
        (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        // 0x0010B1B8: mtc1 $zero, $f12
        (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
        // 0x0010B1BC: addiu $a2, $zero, 1
        (*ctx).SetS32(6, 1);
        // 0x0010B1C0: jal 0x403EC8
        (*ctx).SetU64(31, 0x10B1C8ul);
        // 0x0010B1C4: addiu $a0, $a0, 0x39c
        (*ctx).SetS32(4, ((*ctx).GetS32(4) + 924));
        // $f12 is set to the bit pattern 0 and $a2 = 1 for this call.
        sub_00403EC8(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        // A nonzero sp+4 flag means a table entry took one of the store-1 labels.
        bool bcond36 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(3, 536870912);
        if (!bcond36)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 56u));
            (*ctx).SetU64(2, ((*ctx).GetU64(2) | (*ctx).GetU64(3)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 56u, (*ctx).GetU32(2));
        }
        (*ctx).SetS32(3, 1);
        (*ctx).SetS32(4, 12);
        // The byte at s1+17 is set to 1 on every path that reaches here.
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 17u, (byte)(*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 196u));
        (*ctx).SetU64(2, ((*ctx).GetU64(2) | 16ul));
        // Bit 0x10 is set before the next branch, and it is the bit tested at the start. A later
        // call therefore exits early unless the entry flags have bits 0xC clear, which clears the
        // bit first.
        bool bcond37 = !((*ctx).GetU64(3) == (*ctx).GetU64(4));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708u, (*ctx).GetU32(2));
        // When the word at 0xC4 is 12, the rate is word(0x1A8) * word(0x1B0) * (constant at
        // 0x4A78DC / word(0x13C)), passed to sub_00403F40 together with $s1.
        if (!bcond37)
        {
            (*ctx).SetS32(2, 4849664);
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 30940u));
            (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 432u));
            (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[1]);
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 424u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
            (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[2]);
            (*ctx).SetS32(4, ((*ctx).GetS32(4) + 924));
            (*ctx).SetU64(31, 0x10B238ul);
            (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[0]);
            // The multiplies run in this order: 0x1A8 times 0x1B0 first, then the quotient.
            // Regrouping can change float rounding.
            sub_00403F40(ctx, ram);
            bool bcond38 = (true);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            // $s0 is restored here, so the jump targets L33, not L34.
            if (bcond38) goto L33;
        }
        (*ctx).SetU64(31, 0x10B248ul);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
        // A nonzero result from sub_001DD450 leads to an indirect call. The target is the word at
        // +532 of the pointer stored at offset 0 of the object. The signed halfword at +528 is
        // added to the object address to form $a0.
        sub_001DD450(ctx, ram);
        bool bcond39 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
        if (!bcond39)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 528u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 532u));
            uint callTarget = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x10B264ul);
            (*ctx).SetS32(4, ((*ctx).GetS32(16) + (*ctx).GetS32(4)));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            (*ctx).SetS32(1, 1081147392);
            (*ctx).SetU64(1, ((*ctx).GetU64(1) | 17979ul));
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            // A nonzero result from the indirect call keeps the first constant in $f1. A zero
            // result, together with a word at 0xA4 equal to 1, loads the second constant. Either
            // constant is then divided by the word at 0x13C.
            bool bcond40 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
            if (!bcond40)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164u));
                (*ctx).SetS32(2, 1);
                if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                {
                    (*ctx).SetS32(1, 1093926912);
                    (*ctx).SetU64(1, ((*ctx).GetU64(1) | 62636ul));
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                }
            }
            (*ctx).F[1] = Ps2Float.Div((*ctx).F[1], (*ctx).F[0]);
            bool bcond41 = (true);
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 432u));
            if (bcond41) goto L32;
        }
        (*ctx).SetU64(31, 0x10B2B0ul);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
        // If sub_001DD520 or sub_001DD478 returns nonzero, the third constant is used. If both
        // return zero, L30 divides the fourth constant by the word at 0x13C.
        sub_001DD520(ctx, ram);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetU64(31, 0x10B2C0ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144u));
            sub_001DD478(ctx, ram);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
                goto L30;
            }
        }
        (*ctx).SetS32(1, 1078001664);
        (*ctx).SetU64(1, ((*ctx).GetU64(1) | 1276ul));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).SetS32(3, 1);
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164u));
        (*ctx).F[1] = Ps2Float.Div((*ctx).F[0], (*ctx).F[2]);
        // The quotient is only kept when the word at 0xA4 is 1. Otherwise $f1 is overwritten with
        // the raw word at 0x13C.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(3)))
        {
            (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2));
            goto L31;
        }
        bool bcond42 = (true);
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 432u));
        if (bcond42) goto L32;
        L30:
        (*ctx).SetS32(1, 1088225280);
        (*ctx).SetU64(1, ((*ctx).GetU64(1) | 11019ul));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).F[1] = Ps2Float.Div((*ctx).F[0], (*ctx).F[1]);
        L31:
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 432u));
        // Shared tail: the rate is word(0x1A8) * $f0 (the word at 0x1B0) * $f1, multiplied in that
        // order, then passed to sub_00403F40 with $s1.
        L32:
        (*ctx).SetU64(5, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 424u));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148u));
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[0]);
        (*ctx).SetS32(4, ((*ctx).GetS32(4) + 924));
        (*ctx).SetU64(31, 0x10B330ul);
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[12], (*ctx).F[1]);
        sub_00403F40(ctx, ram);
        // Exits that have not yet restored $s0 enter here. Exits that already reloaded it in a
        // delay slot jump to L33 instead.
        L34:
        // 0x0010B330: lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        L33:
        // 0x0010B334: lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 0x0010B338: lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 0x0010B33C: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 0x0010B340: jr $ra
        // 0x0010B344: addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 80));
        // $ra has been reloaded from the frame, so the dispatcher receives the caller's return
        // address, not one set by an inner call.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

}
