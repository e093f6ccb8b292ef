using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_002488C8 @ 0x002488C8
    public static void sub_002488C8(CpuContext* ctx, byte* ram)       // 0x002488C8
    {
        if (RuntimeDispatcher.CheckEntry(2394312, ctx, ram)) return;
        // The 16-byte frame holds only $ra, at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -16);                      // 0x002488C8: addiu $sp, $sp, -16
        ctx->SetS32(2, 4980736);                                      // 0x002488CC: lui $v0, 76
        ctx->SetS32(2, ctx->GetS32(2) + -14304);                     // 0x002488D0: addiu $v0, $v0, -14304
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x002488D4: sd $ra, 0($sp)
        // Field 12 is set to 0x004BC820 (0x004C0000 - 14304) before unlinking. sub_00248940 reads
        // this same field of each list entry as its table pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12U, ctx->GetU32(2)); // 0x002488D8: sw $v0, 12($a0)
        ctx->SetS32(3, 4784128);                                      // 0x002488DC: lui $v1, 73
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9384U)); // 0x002488E0: lw $v0, 9384($v1)
        var listEmpty = ctx->GetU64(2) == ctx->GetU64(0);            // 0x002488E4: beq $v0, $zero, 0x248930
        // a2 starts at the list head word (0x00490000 + 9384 = 0x004924A8). It always points at
        // the link slot that may hold a0.
        ctx->SetS32(6, ctx->GetS32(3) + 9384);                       // 0x002488E8: addiu $a2, $v1, 9384
        if (!listEmpty)
        {
        var keepLooping = true;
        while (keepLooping)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));// 0x002488EC: lw $v0, 0($a2)
        if (!(ctx->GetU64(2) == ctx->GetU64(4)))                     // 0x002488F0: bne $v0, $a0, 0x2488fc
        {
        // Entries keep their link in their first word, so an entry's address is also the address
        // of its link slot.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));             // 0x002488F4: addu $a2, $v0, $zero
        }
        else
        {
        // The removed entry's own link is read before the store, so its predecessor or the list
        // head is pointed past it in one write.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));// 0x002488F8: lw $v0, 0($a0)
        var branchTaken = 1;                                       // 0x002488FC: beq $zero, $zero, 0x248920
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2)); // 0x00248900: sw $v0, 0($a2)
        if (branchTaken != 0) { break; }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));// 0x00248920: lw $v0, 0($a2)
        // The walk stops at a null link. If a0 is never found, the list is left unchanged.
        keepLooping = !(ctx->GetU64(2) == ctx->GetU64(0));         // 0x00248924: bnel $v0, $zero, 0x2488ec
        }
        }
        // Only bit 0 of a1 decides whether sub_003C0480 runs, and a0 reaches it unchanged.
        ctx->SetU64(2, ctx->GetU64(5) & 1U);                         // 0x00248930: andi $v0, $a1, 1
        var skipFree = ctx->GetU64(2) == ctx->GetU64(0);             // 0x00248934: beq $v0, $zero, 0x24894c
        // $ra is reloaded on both paths. The call path reloads it again because the jal overwrote
        // it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00248938: ld $ra, 0($sp)
        if (!skipFree)
        {
        ctx->SetU64(31, 2394436U);                                    // 0x0024893C: jal 0x3c0480
        sub_003C0480(ctx, ram);                                        // 0x00248940
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00248944: ld $ra, 0($sp)
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);                       // 0x0024894C: addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248950: jr $ra
    }

    // sub_00248938 @ 0x00248938
    public static void sub_00248938(CpuContext* ctx, byte* ram)       // 0x00248938
    {
        if (RuntimeDispatcher.CheckEntry(2394424, ctx, ram)) return;
        // Returns 0 in v0 and changes nothing else.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));             // 0x00248938: daddu $v0, $zero, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x0024893C: jr $ra
    }

    // sub_00248940 @ 0x00248940
    public static void sub_00248940(CpuContext* ctx, byte* ram)       // 0x00248940
    {
        if (RuntimeDispatcher.CheckEntry(2394432, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);                      // 0x00248940: addiu $sp, $sp, -96
        ctx->SetS32(2, 4784128);                                      // 0x00248944: lui $v0, 73
        // The 96-byte frame saves s0..s4 as 128-bit values at offsets 80 down to 16 and $ra at 0.
        // They are restored from the same slots before return.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17)); // 0x00248948: sq $s1, 64($sp)
        // Shifting left and then arithmetically right by 16 sign-extends the low half of a0. For
        // example, 0x0001FFFF becomes -1 and 0x00007FFF stays 32767.
        ctx->SetS32(4, (int)checked(ctx->GetU32(4)) << 16);          // 0x0024894C: sll $a0, $a0, 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18)); // 0x00248950: sq $s2, 48($sp)
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));            // 0x00248954: addu $s1, $zero, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19)); // 0x00248958: sq $s3, 32($sp)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));            // 0x0024895C: daddu $s2, $a1, $zero
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9384U)); // 0x00248960: lw $a3, 9384($v0)
        ctx->SetS32(19, ctx->GetS32(4) >> 16);                       // 0x00248964: sra $s3, $a0, 16
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16)); // 0x00248968: sq $s0, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20)); // 0x0024896C: sq $s4, 16($sp)
        var listEmpty = ctx->GetU64(7) == ctx->GetU64(0);            // 0x00248970: beq $a3, $zero, 0x2489c0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00248974: sd $ra, 0($sp)
        if (!listEmpty)
        {
        ctx->SetS32(20, 1);                                          // 0x00248978: addiu $s4, $zero, 1
        var keepLooping = true;
        while (keepLooping)
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12U)); // 0x0024897C: lw $v1, 12($a3)
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));            // 0x00248980: daddu $a1, $s3, $zero
        // The next link is saved before the call, so the walk goes on from the saved link whatever
        // the callee does to this entry's first word.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))); // 0x00248984: lw $s0, 0($a3)
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));            // 0x00248988: daddu $a2, $s2, $zero
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));// 0x0024898C: lh $a0, 16($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U)); // 0x00248990: lw $v0, 20($v1)
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 2394528U);                                    // 0x00248998: link $ra
        // The callee gets the entry address plus the signed 16-bit offset from the entry's table,
        // not the entry itself. For example, entry 0x00500000 with offset -8 passes 0x004FFFF8.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));             // 0x0024899C: addu $a0, $a3, $a0
        RuntimeDispatcher.CallIndirect(target, ctx, ram);                                    // 0x002489A0: jalr $v0
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));            // 0x002489A8: daddu $a3, $s0, $zero
        keepLooping = !(ctx->GetU64(7) == ctx->GetU64(0));
        // Every entry is called. A nonzero return only sets the result to 1 and never ends the
        // walk early.
        if (ctx->GetU64(2) != 0U)
        {
        ctx->SetU64(17, ctx->GetU64(20));                            // 0x002489B0: addu $s1, $s4, $zero
        }
        }
        }
        // The result is 1 if any callback returned nonzero, otherwise 0, including when the list
        // is empty.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));            // 0x002489C0: daddu $v0, $s1, $zero
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U)); // 0x002489C4: lq $s0, 80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U)); // 0x002489C8: lq $s1, 64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U)); // 0x002489CC: lq $s2, 48($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // 0x002489D0: lq $s3, 32($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U)); // 0x002489D4: lq $s4, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x002489D8: ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 96);                       // 0x002489DC: addiu $sp, $sp, 96
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x002489E0: jr $ra
    }

    // sub_002489D0 @ 0x002489D0
    public static void sub_002489D0(CpuContext* ctx, byte* ram)       // 0x002489D0
    {
        if (RuntimeDispatcher.CheckEntry(2394576, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // 0x002489D0: lwc1 $f0, 0($a1)
        ctx->SetS32(6, 1);                        // 0x002489D4: addiu $a2, $zero, 1
        // The destination pointer a0 is returned in v0.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));             // 0x002489D8: daddu $v0, $a0, $zero
        // Only the low 8 bits of the converted integer are stored, so values outside -128..255
        // wrap. For example, 300.0 converts to 300 and stores 44 (0x2C).
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));                       // 0x002489DC: cvt.w.s $f1, $f0
        ctx->SetS32(3, (int)ctx->GetFpuBits(1));              // 0x002489E0: mfc1 $v1, $f1
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));        // 0x002489E4: sb $v1, 0($a0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U)); // 0x002489E8: lwc1 $f0, 4($a1)
        // Byte 2 is always set to 1, and the third float of a1 is never read.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2U, (byte)ctx->GetU32(6));   // 0x002489EC: sb $a2, 2($a0)
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));                       // 0x002489F0: cvt.w.s $f1, $f0
        ctx->SetS32(3, (int)ctx->GetFpuBits(1));              // 0x002489F4: mfc1 $v1, $f1
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, (byte)ctx->GetU32(3));// 0x002489F8: sb $v1, 1($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x002489FC: jr $ra
    }

    // sub_00248A00 @ 0x00248A00
    public static void sub_00248A00(CpuContext* ctx, byte* ram)       // 0x00248A00
    {
        if (RuntimeDispatcher.CheckEntry(2394624, ctx, ram)) return;
        // Three signed bytes become three floats at offsets 0, 4 and 8. For example, bytes 0xFE,
        // 0x05, 0x07 become -2.0, 5.0 and 7.0.
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2U)); // 0x00248A00: lb $a3, 2($a1)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));             // 0x00248A04: daddu $v0, $a0, $zero
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // 0x00248A08: lb $v1, 0($a1)
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U)); // 0x00248A0C: lb $a2, 1($a1)
        ctx->SetFpuBits(0, (uint)ctx->GetS32(7));                        // 0x00248A10: mtc1 $a3, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));                       // 0x00248A14: cvt.s.w $f0, $f0
        ctx->SetFpuBits(1, (uint)ctx->GetS32(3));                        // 0x00248A18: mtc1 $v1, $f1
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));                       // 0x00248A1C: cvt.s.w $f1, $f1
        ctx->SetFpuBits(2, (uint)ctx->GetS32(6));                        // 0x00248A20: mtc1 $a2, $f2
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));                       // 0x00248A24: cvt.s.w $f2, $f2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetFpuBits(0));             // 0x00248A28: swc1 $f0, 8($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));                  // 0x00248A2C: swc1 $f1, 0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetFpuBits(2));             // 0x00248A30: swc1 $f2, 4($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248A34: jr $ra
    }

    // sub_00248A48 @ 0x00248A48
    public static void sub_00248A48(CpuContext* ctx, byte* ram)       // 0x00248A48
    {
        if (RuntimeDispatcher.CheckEntry(2394696, ctx, ram)) return;
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2U)); // 0x00248A48: lb $a3, 2($a1)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));             // 0x00248A4C: daddu $v0, $a0, $zero
        // Unlike sub_00248A00, bytes 0 and 1 are swapped: byte 1 goes to offset 0 and byte 0 to
        // offset 4. For example, bytes (-2, 5, 7) become (5.0, -2.0, 7.0).
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U));// 0x00248A50: lb $v1, 1($a1)
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // 0x00248A54: lb $a2, 0($a1)
        ctx->SetFpuBits(0, (uint)ctx->GetS32(7));                        // 0x00248A58: mtc1 $a3, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));                       // 0x00248A5C: cvt.s.w $f0, $f0
        ctx->SetFpuBits(1, (uint)ctx->GetS32(3));                        // 0x00248A60: mtc1 $v1, $f1
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));                       // 0x00248A64: cvt.s.w $f1, $f1
        ctx->SetFpuBits(2, (uint)ctx->GetS32(6));                        // 0x00248A68: mtc1 $a2, $f2
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));                       // 0x00248A6C: cvt.s.w $f2, $f2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetFpuBits(0));             // 0x00248A70: swc1 $f0, 8($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));                  // 0x00248A74: swc1 $f1, 0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetFpuBits(2));             // 0x00248A78: swc1 $f2, 4($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248A7C: jr $ra
    }

    // sub_00248A90 @ 0x00248A90
    public static void sub_00248A90(CpuContext* ctx, byte* ram)       // 0x00248A90
    {
        if (RuntimeDispatcher.CheckEntry(2394768, ctx, ram)) return;
        // The load is signed, so 0xFF returns -1.0 in f0.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // 0x00248A90: lb $v0, 0($a0)
        ctx->SetFpuBits(0, (uint)ctx->GetS32(2));                        // 0x00248A94: mtc1 $v0, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));                       // 0x00248A98: cvt.s.w $f0, $f0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248A9C: jr $ra
    }

    // sub_00248AA8 @ 0x00248AA8
    public static void sub_00248AA8(CpuContext* ctx, byte* ram)       // 0x00248AA8
    {
        if (RuntimeDispatcher.CheckEntry(2394792, ctx, ram)) return;
        // This is the same as sub_00248A90 but reads byte 1.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1U)); // 0x00248AA8: lb $v0, 1($a0)
        ctx->SetFpuBits(0, (uint)ctx->GetS32(2));                        // 0x00248AAC: mtc1 $v0, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));                       // 0x00248AB0: cvt.s.w $f0, $f0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248AB4: jr $ra
    }

    // sub_00248AC0 @ 0x00248AC0
    public static void sub_00248AC0(CpuContext* ctx, byte* ram)       // 0x00248AC0
    {
        if (RuntimeDispatcher.CheckEntry(2394816, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));             // 0x00248AC0: daddu $v0, $a0, $zero
        // Only byte 2 is cleared, and bytes 0 and 1 are kept.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2U, checked((byte)ctx->GetU32(0)));   // 0x00248AC4: sb $zero, 2($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248AC8: jr $ra
    }

    // sub_00248AD0 @ 0x00248AD0
    public static void sub_00248AD0(CpuContext* ctx, byte* ram)       // 0x00248AD0
    {
        if (RuntimeDispatcher.CheckEntry(2394832, ctx, ram)) return;
        // Three bytes are copied from a1 to a0 unchanged, in order 0, 1, 2, and a0 is returned.
        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));        // 0x00248AD0: lbu $a2, 0($a1)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));             // 0x00248AD4: daddu $v0, $a0, $zero
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), checked((byte)ctx->GetU32(6)));        // 0x00248AD8: sb $a2, 0($a0)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U));// 0x00248ADC: lbu $v1, 1($a1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, (byte)ctx->GetU32(3));// 0x00248AE0: sb $v1, 1($a0)
        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2U)); // 0x00248AE4: lbu $a2, 2($a1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2U, (byte)ctx->GetU32(6));// 0x00248AE8: sb $a2, 2($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248AEC: jr $ra
    }

    // sub_00248AF0 @ 0x00248AF0
    public static void sub_00248AF0(CpuContext* ctx, byte* ram)       // 0x00248AF0
    {
        if (RuntimeDispatcher.CheckEntry(2394864, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // 0x00248AF0: lw $v1, 0($a1)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));             // 0x00248AF4: daddu $v0, $a0, $zero
        // The arithmetic shift drops the low 4 bits and keeps the sign. For example, 800 gives 50
        // and -32 gives -2 (0xFE). Only sources in -2048..2047 land in a signed byte without
        // wrapping.
        ctx->SetS32(3, ctx->GetS32(3) >> 4);                         // 0x00248AF8: sra $v1, $v1, 4
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));        // 0x00248AFC: sb $v1, 0($a0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U)); // 0x00248B00: lw $a3, 4($a1)
        // Byte 2 takes the low byte of a2 as passed, with no shift.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2U, (byte)ctx->GetU32(6));   // 0x00248B04: sb $a2, 2($a0)
        ctx->SetS32(7, ctx->GetS32(7) >> 4);                         // 0x00248B08: sra $a3, $a3, 4
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, (byte)ctx->GetU32(7));// 0x00248B0C: sb $a3, 1($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248B10: jr $ra
    }

    // sub_00248B20 @ 0x00248B20
    public static void sub_00248B20(CpuContext* ctx, byte* ram)       // 0x00248B20
    {
        if (RuntimeDispatcher.CheckEntry(2394912, ctx, ram)) return;
        // Shifting left and then arithmetically right by 24 sign-extends a1's low byte. The result
        // equals a1 only when a1 lies in -128..127.
        ctx->SetS32(2, (int)checked(ctx->GetU32(5)) << 24);          // 0x00248B20: sll $v0, $a1, 24
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(5));        // 0x00248B24: sb $a1, 0($a0)
        ctx->SetS32(2, ctx->GetS32(2) >> 24);                        // 0x00248B28: sra $v0, $v0, 24
        var firstFits = ctx->GetU64(2) == ctx->GetU64(5);            // 0x00248B2C: beq $v0, $a1, 0x248b38
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, (byte)ctx->GetU32(6));// 0x00248B30: sb $a2, 1($a0)
        if (!firstFits)
        {
        // A value that does not fit is stored as 0 rather than truncated. For example, 200
        // sign-extends to -56, differs, and byte 0 becomes 0, while -5 is kept.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), checked((byte)ctx->GetU32(0)));        // 0x00248B34: sb $zero, 0($a0)
        }
        // The second value is tested by reading the stored byte back as signed, which is the same
        // fit test as the shift pair.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1U)); // 0x00248B38: lb $v0, 1($a0)
        var secondFits = ctx->GetU64(2) == ctx->GetU64(6);           // 0x00248B3C: beq $v0, $a2, 0x248b48
        if (!secondFits)
        {
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, checked((byte)ctx->GetU32(0)));// 0x00248B40: sb $zero, 1($a0)
        }
        // Byte 2 takes a3's low byte with no range test.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2U, (byte)ctx->GetU32(7));// 0x00248B48: sb $a3, 2($a0)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));             // 0x00248B4C: daddu $v0, $a0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));            // 0x00248B50: jr $ra
    }

    // sub_00248B50 @ 0x00248B50
    public static void sub_00248B50(CpuContext* ctx, byte* ram)       // 0x00248B50
    {
        if (RuntimeDispatcher.CheckEntry(2394960, ctx, ram)) return;
        // f12 and f13 are converted to integers and get the same fit-or-zero test as in
        // sub_00248B20. f12 goes to byte 0 and f13 to byte 1.
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));                                           // 0x00248B50: cvt.w.s $f0, $f12
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));                  // 0x00248B54: mfc1 $v1, $f0
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[13]));                                           // 0x00248B58: cvt.w.s $f0, $f13
        ctx->SetS32(6, (int)ctx->GetFpuBits(0));                  // 0x00248B5C: mfc1 $a2, $f0
        ctx->SetS32(2, (int)checked(ctx->GetU32(3)) << 24);              // 0x00248B60: sll $v0, $v1, 24
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));            // 0x00248B64: sb $v1, 0($a0)
        ctx->SetS32(2, ctx->GetS32(2) >> 24);                            // 0x00248B68: sra $v0, $v0, 24
        var firstFits = ctx->GetU64(2) == ctx->GetU64(3);                // 0x00248B6C: beq $v0, $v1, 0x248b78
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, (byte)ctx->GetU32(6));  // 0x00248B70: sb $a2, 1($a0)
        if (!firstFits)
        {
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), checked((byte)ctx->GetU32(0)));            // 0x00248B74: sb $zero, 0($a0)
        }
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1U)); // 0x00248B78: lb $v0, 1($a0)
        var secondFits = ctx->GetU64(2) == ctx->GetU64(6);               // 0x00248B7C: beq $v0, $a2, 0x248b88
        if (!secondFits)
        {
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, checked((byte)ctx->GetU32(0)));  // 0x00248B80: sb $zero, 1($a0)
        }
        // Byte 2 is a1's low byte with no range test.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2U, (byte)ctx->GetU32(5));  // 0x00248B88: sb $a1, 2($a0)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));                 // 0x00248B8C: daddu $v0, $a0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                // 0x00248B90: jr $ra
    }

    // sub_00248B90 @ 0x00248B90
    public static void sub_00248B90(CpuContext* ctx, byte* ram)       // 0x00248B90
    {
        if (RuntimeDispatcher.CheckEntry(2395024, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);                          // 0x00248B90: addiu $sp, $sp, -48
        // a1 * 3 is built as (a1 << 1) + a1 because the table entries at 0x005107A0 are three
        // bytes long. For example, index 4 gives 0x005107AC.
        ctx->SetS32(3, (int)checked(ctx->GetU32(5)) << 1);           // 0x00248B94: sll $v1, $a1, 1
        // The 48-byte frame holds s0 at 32, s1 at 16 and $ra at 0, with the s registers saved as
        // full 128-bit values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16)); // 0x00248B98: sq $s0, 32($sp)
        ctx->SetS32(2, 5308416);                                     // 0x00248B9C: lui $v0, 81
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));            // 0x00248BA0: daddu $s0, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17)); // 0x00248BA4: sq $s1, 16($sp)
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));                      // 0x00248BA8: addu $v1, $v1, $a1
        ctx->SetS32(2, ctx->GetS32(2) + 1952);                       // 0x00248BAC: addiu $v0, $v0, 1952
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));            // 0x00248BB0: daddu $s1, $a2, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00248BB4: sd $ra, 0($sp)
        ctx->SetU64(31, 2395072U);                                    // 0x00248BB8: jal 0x248c08
        // This is set after $ra but before the call, so sub_00248C08 sees the table entry address
        // in a1.
        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));                      // 0x00248BBC: addu $a1, $v1, $v0
        sub_00248C08(ctx, ram);
        // After the copy, byte 2 is replaced by a2's low byte, kept in s1 across the call. s0
        // keeps a0 so it can be returned.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 2U, (byte)ctx->GetU32(17)); // 0x00248BCC: sb $s1, 2($s0)
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));            // 0x00248BD0: daddu $v0, $s0, $zero
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U)); // 0x00248BD4: lq $s0, 32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U)); // 0x00248BD8: lq $s1, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00248BDC: ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48);                        // 0x00248BE0: addiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));             // 0x00248BE4: jr $ra
    }

    // sub_00248BE0 @ 0x00248BE0
    public static void sub_00248BE0(CpuContext* ctx, byte* ram)       // 0x00248BE0
    {
        if (RuntimeDispatcher.CheckEntry(2395104, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);                       // 0x00248BE0: addiu $sp, $sp, -16
        // Only bit 0 of a1 decides whether sub_003C0480 runs. a0 reaches it unchanged, and v0 is
        // whatever it leaves.
        ctx->SetU64(5, ctx->GetU64(5) & 1U);                          // 0x00248BE4: andi $a1, $a1, 1
        var skipFree = ctx->GetU64(5) == ctx->GetU64(0);              // 0x00248BE8: beq $a1, $zero, 0x248c00
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x00248BEC: sd $ra, 0($sp)
        if (!skipFree)
        {
        ctx->SetU64(31, 2395128U);                                     // 0x00248BF0: jal 0x3c0480
        sub_003C0480(ctx, ram);                                        // 0x00248BF4
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x00248C00: ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16);                        // 0x00248C04: addiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));             // 0x00248C08: jr $ra
    }

    // sub_00248C08 @ 0x00248C08
    public static void sub_00248C08(CpuContext* ctx, byte* ram)       // 0x00248C08
    {
        if (RuntimeDispatcher.CheckEntry(2395144, ctx, ram)) return;
        // This is the same three-byte copy as sub_00248AD0.
        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));        // 0x00248C08: lbu $a2, 0($a1)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));              // 0x00248C0C: daddu $v0, $a0, $zero
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), checked((byte)ctx->GetU32(6)));        // 0x00248C10: sb $a2, 0($a0)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U));// 0x00248C14: lbu $v1, 1($a1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 1U, (byte)ctx->GetU32(3));// 0x00248C18: sb $v1, 1($a0)
        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 2U)); // 0x00248C1C: lbu $a2, 2($a1)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 2U, (byte)ctx->GetU32(6));// 0x00248C20: sb $a2, 2($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));             // 0x00248C24: jr $ra
    }

    // sub_00248C28 @ 0x00248C28
    public static void sub_00248C28(CpuContext* ctx, byte* ram)       // 0x00248C28
    {
        if (RuntimeDispatcher.CheckEntry(2395176, ctx, ram)) return;
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // 0x00248C28: lb $v1, 0($a1)
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // 0x00248C2C: lb $v0, 0($a0)
        // Only bytes 0 and 1 are compared, as signed values. Byte 2 never affects the result.
        var firstDiffers = !(ctx->GetU64(3) == ctx->GetU64(2));           // 0x00248C30: bne $v1, $v0, 0x248c40
        // The default result is 0, kept when byte 0 already differs.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));              // 0x00248C38: addu $a2, $zero, $zero
        if (!firstDiffers)
        {
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U)); // 0x00248C34: lb $v0, 1($a1)
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1U)); // 0x00248C3C: lb $v1, 1($a0)
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));               // 0x00248C40: xor $v0, $v0, $v1
        // The xor is zero exactly when the bytes match, and sltiu against 1 turns that into 1. For
        // example, 5 and 5 give 1, while 5 and 6 give 0.
        ctx->SetU64(6, ctx->GetU64(2) < 1 ? 1UL : 0UL);                // 0x00248C44: sltiu $a2, $v0, 1
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));              // 0x00248C48: or $v0, $a2, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));             // 0x00248C4C: jr $ra
    }

    // sub_00248C50 @ 0x00248C50
    public static void sub_00248C50(CpuContext* ctx, byte* ram)       // 0x00248C50
    {
        if (RuntimeDispatcher.CheckEntry(2395216, ctx, ram)) return;
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // 0x00248C50: lb $v1, 0($a1)
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // 0x00248C54: lb $v0, 0($a0)
        // This is the inverse of sub_00248C28. It returns 1 if byte 0 or byte 1 differs and 0 if
        // both match, and byte 2 is ignored.
        var bytesDiffer = !(ctx->GetU64(3) == ctx->GetU64(2));             // 0x00248C58: bne $v1, $v0, 0x248c70
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));               // 0x00248C60: addu $a2, $zero, $zero
        if (!bytesDiffer)
        {
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 1U)); // 0x00248C5C: lb $v1, 1($a1)
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1U)); // 0x00248C64: lb $v0, 1($a0)
        bytesDiffer = !(ctx->GetU64(3) == ctx->GetU64(2));                 // 0x00248C68: beql $v1, $v0, 0x248c7c
        }
        if (bytesDiffer)
        {
        ctx->SetS32(6, 1);                                                 // 0x00248C6C: addiu $a2, $zero, 1
        }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));               // 0x00248C70: or $v0, $a2, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));              // 0x00248C74: jr $ra
    }
}
