using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a record of type 0x17 from the object in a0, the 32-bit a1 and the low byte of a2. a1
    /// and a2 are copied into s1 and s2 first, because the three indirect calls may overwrite the
    /// argument registers. s0 to s2 and ra are saved in a 64-byte frame at offsets that are
    /// multiples of 16, so each 128-bit quad store lands on an aligned slot.
    /// </summary>
    public static unsafe void sub_00407FE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns before sp or any register is touched,
        // so nothing below has run and nothing needs unwinding.
        if (RuntimeDispatcher.CheckEntry(0x00407FE0u, ctx, ram)) return;
        // 00407FE0: addiu $sp, $sp, -0x40
        ctx->SetS32(29, (ctx->GetS32(29) + (-64)));
        // 00407FE4: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // 00407FE8: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // 00407FEC: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 00407FF0: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // 00407FF4: addu $s1, $a1, $zero
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 00407FF8: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // 00407FFC: addu $s2, $a2, $zero
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // 00408000: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 00408004: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 00408008: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 0040800C: lh $a0, 0x2c8($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 712u)))));
        // 00408010: lw $v0, 0x2cc($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 716u))));
        // 00408014: jalr $v0
        ctx->SetU64(31, (uint)(4227100u));
        // 00408018: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // Each table entry is a signed 16-bit offset followed four bytes later by a function
        // address. The offset is sign-extended and added to the object address to form a0, so a
        // stored 0xFFF0 becomes -16. The delay-slot add must come before CallIndirect because the
        // callee reads a0. The return address is the jalr address plus 8: 0x408014 + 8 = 0x40801C
        // = 4227100.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 0040801C: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408020: addiu $a1, $zero, 0x1
        ctx->SetS32(5, ((0 + 1)));
        // 00408024: lh $a0, 0x2c0($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 704u)))));
        // 00408028: lw $v0, 0x2c4($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 708u))));
        // 0040802C: jalr $v0
        ctx->SetU64(31, (uint)(4227124u));
        // 00408030: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The second entry (0x2c0/0x2c4) is called with a1 = 1 and leaves the record address in
        // v0. Every record store below is relative to that v0, so v0 must not be overwritten
        // before the last of them. The table pointer is reloaded from 0x60(s0) before each call
        // because v0 and v1 are not preserved across calls.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 00408034: addiu $v1, $zero, 0x17
        ctx->SetS32(3, ((0 + 23)));
        // 00408038: sw $s1, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 4u), ctx->GetU32(17));
        // 0040803C: sb $s2, 0x1($v0)
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 1u), ((byte)(ctx->GetU32(18))));
        // 00408040: sb $v1, 0x0($v0)
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), ((byte)(ctx->GetU32(3))));
        // 00408044: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408048: lh $a0, 0x2d0($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 720u)))));
        // 0040804C: lw $v1, 0x2d4($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 724u))));
        // 00408050: jalr $v1
        ctx->SetU64(31, (uint)(4227160u));
        // 00408054: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The third entry (0x2d0/0x2d4) gets only the adjusted object address. Its target goes in
        // v1 because v0 has just been reused to fetch the table. All record fields must be written
        // before this call.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 00408058: lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48u)));
        // 0040805C: lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32u)));
        // 00408060: lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16u)));
        // 00408064: ld $ra, 0x0($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0u))));
        // 00408068: jr $ra
        // 0040806C: addiu $sp, $sp, 0x40
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // sp is restored in the jr delay slot before OnReturn, so the caller sees the frame
        // already popped. The return address comes from the stack, not from what the indirect
        // calls left in register 31.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Same three-call sequence as sub_00407FE0, but the record holds only the type byte 0x1c (28).
    /// Only a0 is used, so just s0 and ra are saved, in a 32-byte frame.
    /// </summary>
    public static unsafe void sub_00408070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00408070u, ctx, ram)) return;
        // 00408070: addiu $sp, $sp, -0x20
        ctx->SetS32(29, (ctx->GetS32(29) + (-32)));
        // 00408074: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 00408078: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // 0040807C: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 00408080: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // 00408084: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 00408088: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 0040808C: lh $a0, 0x2c8($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 712u)))));
        // 00408090: lw $v1, 0x2cc($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 716u))));
        // 00408094: jalr $v1
        ctx->SetU64(31, (uint)(4227228u));
        // 00408098: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // a2 is reloaded with the table pointer right after this call, so the second entry sees a2
        // holding that pointer rather than zero.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 0040809C: lw $a2, 0x60($s0)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 004080A0: addiu $a1, $zero, 0x1
        ctx->SetS32(5, ((0 + 1)));
        // 004080A4: lh $a0, 0x2c0($a2)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(6) + 704u)))));
        // 004080A8: lw $v0, 0x2c4($a2)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 708u))));
        // 004080AC: jalr $v0
        ctx->SetU64(31, (uint)(4227252u));
        // 004080B0: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // Only byte 0 of the record is written here; no other byte of the record is set by this
        // routine.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 004080B4: addiu $v1, $zero, 0x1c
        ctx->SetS32(3, ((0 + 28)));
        // 004080B8: sb $v1, 0x0($v0)
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), ((byte)(ctx->GetU32(3))));
        // 004080BC: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 004080C0: lh $a0, 0x2d0($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 720u)))));
        // 004080C4: lw $v1, 0x2d4($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 724u))));
        // 004080C8: jalr $v1
        ctx->SetU64(31, (uint)(4227280u));
        // 004080CC: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 004080D0: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16u)));
        // 004080D4: ld $ra, 0x0($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0u))));
        // 004080D8: jr $ra
        // 004080DC: addiu $sp, $sp, 0x20
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Same shape as sub_00408070; only the type byte differs, 0x1d (29) instead of 0x1c (28).
    /// </summary>
    public static unsafe void sub_004080E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004080E0u, ctx, ram)) return;
        // 004080E0: addiu $sp, $sp, -0x20
        ctx->SetS32(29, (ctx->GetS32(29) + (-32)));
        // 004080E4: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 004080E8: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // 004080EC: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 004080F0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // 004080F4: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 004080F8: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 004080FC: lh $a0, 0x2c8($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 712u)))));
        // 00408100: lw $v1, 0x2cc($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 716u))));
        // 00408104: jalr $v1
        ctx->SetU64(31, (uint)(4227340u));
        // 00408108: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 0040810C: lw $a2, 0x60($s0)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408110: addiu $a1, $zero, 0x1
        ctx->SetS32(5, ((0 + 1)));
        // 00408114: lh $a0, 0x2c0($a2)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(6) + 704u)))));
        // 00408118: lw $v0, 0x2c4($a2)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(6) + 708u))));
        // 0040811C: jalr $v0
        ctx->SetU64(31, (uint)(4227364u));
        // 00408120: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 00408124: addiu $v1, $zero, 0x1d
        ctx->SetS32(3, ((0 + 29)));
        // 00408128: sb $v1, 0x0($v0)
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), ((byte)(ctx->GetU32(3))));
        // 0040812C: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408130: lh $a0, 0x2d0($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 720u)))));
        // 00408134: lw $v1, 0x2d4($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 724u))));
        // 00408138: jalr $v1
        ctx->SetU64(31, (uint)(4227392u));
        // 0040813C: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 00408140: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16u)));
        // 00408144: ld $ra, 0x0($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0u))));
        // 00408148: jr $ra
        // 0040814C: addiu $sp, $sp, 0x20
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Builds a type 0x18 record from the result of sub_00409550, called with a2 = 0xf8 (248) and
    /// with a0 and a1 as received. The frame is 80 bytes: ra at 0, then s3, s2, s1 and s0 at 16,
    /// 32, 48 and 64.
    /// </summary>
    public static unsafe void sub_00408150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00408150u, ctx, ram)) return;
        // 00408150: addiu $sp, $sp, -0x50
        ctx->SetS32(29, (ctx->GetS32(29) + (-80)));
        // 00408154: addiu $a2, $zero, 0xf8
        ctx->SetS32(6, ((0 + 248)));
        // 00408158: sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 64u), ctx->GetVec(16));
        // 0040815C: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 00408160: sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // 00408164: sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16u), ctx->GetVec(19));
        // 00408168: sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32u), ctx->GetVec(18));
        // 0040816C: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // 00408170: jal 0x409550
        ctx->SetU64(31, (uint)(4227448u));
        // 00408174: addu $s3, $zero, $zero
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        // s3 is cleared in the delay slot, so it is already zero when sub_00409550 runs. The
        // result comes back in v0 and is kept in s1 so it survives the indirect calls.
        sub_00409550(ctx, ram);
        // 00408178: addu $s1, $v0, $zero
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        // 0040817C: beq $s1, $zero, 0x408188
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
        // 00408180: lw $s3, 0xf0($s1)
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 240u))));
        }
        // 00408188: addu $s2, $zero, $zero
        bool pred_invert_beq_26 = ctx->GetU64(17) == ctx->GetU64(0);
        // The zero test on s1 is taken before s2 is cleared. When s1 is zero, s3 and s2 both stay
        // zero and neither 0xf0 nor 0xf4 is read through it.
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!pred_invert_beq_26)
        {
        // 0040818C: lw $s2, 0xf4($s1)
        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 244u))));
        }
        // 00408190: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408194: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 00408198: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 0040819C: lh $a0, 0x2c8($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 712u)))));
        // 004081A0: lw $v0, 0x2cc($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 716u))));
        // 004081A4: jalr $v0
        ctx->SetU64(31, (uint)(4227500u));
        // 004081A8: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 004081AC: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 004081B0: addiu $a1, $zero, 0x1
        ctx->SetS32(5, ((0 + 1)));
        // 004081B4: lh $a0, 0x2c0($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 704u)))));
        // 004081B8: lw $v0, 0x2c4($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 708u))));
        // 004081BC: jalr $v0
        ctx->SetU64(31, (uint)(4227524u));
        // 004081C0: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // Record layout: byte 0 = 0x18, byte 1 = low byte of the word at 0xf0, byte 2 = low byte
        // of the word at 0xf4, byte 3 = 0, word at +4 = the sub_00409550 result, which may be
        // zero. Only the low 8 bits of each byte field are kept, so 0x1FF is stored as 0xFF.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 004081C4: addiu $v1, $zero, 0x18
        ctx->SetS32(3, ((0 + 24)));
        // 004081C8: sw $s1, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 4u), ctx->GetU32(17));
        // 004081CC: sb $s3, 0x1($v0)
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 1u), ((byte)(ctx->GetU32(19))));
        // 004081D0: sb $s2, 0x2($v0)
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 2u), ((byte)(ctx->GetU32(18))));
        // 004081D4: sb $v1, 0x0($v0)
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), ((byte)(ctx->GetU32(3))));
        // 004081D8: sb $zero, 0x3($v0)
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 3u), ((byte)(ctx->GetU32(0))));
        // 004081DC: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 004081E0: lh $a0, 0x2d0($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 720u)))));
        // 004081E4: lw $v1, 0x2d4($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 724u))));
        // 004081E8: jalr $v1
        ctx->SetU64(31, (uint)(4227568u));
        // 004081EC: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 004081F0: lq $s0, 0x40($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 64u)));
        // 004081F4: lq $s1, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48u)));
        // 004081F8: lq $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32u)));
        // 004081FC: lq $s3, 0x10($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16u)));
        // 00408200: ld $ra, 0x0($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0u))));
        // 00408204: jr $ra
        // 00408208: addiu $sp, $sp, 0x50
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Type 0x23 (35) record whose word at +4 is the result of sub_00409550, called with a2 = 0x20
    /// (32). Unlike sub_00408150, the result is stored without a zero check, and nothing is read
    /// through it.
    /// </summary>
    public static unsafe void sub_00408210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00408210u, ctx, ram)) return;
        // 00408210: addiu $sp, $sp, -0x30
        ctx->SetS32(29, (ctx->GetS32(29) + (-48)));
        // 00408214: addiu $a2, $zero, 0x20
        ctx->SetS32(6, ((0 + 32)));
        // 00408218: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // 0040821C: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // 00408220: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // 00408224: jal 0x409550
        ctx->SetU64(31, (uint)(4227628u));
        // 00408228: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // s0 is set from a0 in the delay slot, so it holds the object before the call. a0 itself
        // reaches sub_00409550 unchanged.
        sub_00409550(ctx, ram);
        // 0040822C: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408230: addu $s1, $v0, $zero
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        // 00408234: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 00408238: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 0040823C: lh $a0, 0x2c8($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 712u)))));
        // 00408240: lw $v0, 0x2cc($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 716u))));
        // 00408244: jalr $v0
        ctx->SetU64(31, (uint)(4227660u));
        // 00408248: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 0040824C: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408250: addiu $a1, $zero, 0x1
        ctx->SetS32(5, ((0 + 1)));
        // 00408254: lh $a0, 0x2c0($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 704u)))));
        // 00408258: lw $v0, 0x2c4($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 708u))));
        // 0040825C: jalr $v0
        ctx->SetU64(31, (uint)(4227684u));
        // 00408260: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 00408264: addiu $v1, $zero, 0x23
        ctx->SetS32(3, ((0 + 35)));
        // 00408268: sw $s1, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 4u), ctx->GetU32(17));
        // 0040826C: sb $v1, 0x0($v0)
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), ((byte)(ctx->GetU32(3))));
        // 00408270: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408274: lh $a0, 0x2d0($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 720u)))));
        // 00408278: lw $v1, 0x2d4($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 724u))));
        // 0040827C: jalr $v1
        ctx->SetU64(31, (uint)(4227716u));
        // 00408280: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 00408284: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32u)));
        // 00408288: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16u)));
        // 0040828C: ld $ra, 0x0($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0u))));
        // 00408290: jr $ra
        // 00408294: addiu $sp, $sp, 0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// The body is a bare jr $ra: no frame and no register changes.
    /// </summary>
    public static unsafe void sub_00408298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00408298u, ctx, ram)) return;
        // 00408298: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// The body is a bare jr $ra: no frame and no register changes.
    /// </summary>
    public static unsafe void sub_004082A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004082A0u, ctx, ram)) return;
        // 004082A0: jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Type 0x27 (39) record holding the float argument from f12 and the low byte of a1. The float
    /// is moved to f20 so it survives the calls. Because of that, f20's previous bits are saved as
    /// a 32-bit word at sp+48 and reloaded before return, in a 64-byte frame with ra at 0, s1 at 16
    /// and s0 at 32.
    /// </summary>
    public static unsafe void sub_004082A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004082A8u, ctx, ram)) return;
        // 004082A8: addiu $sp, $sp, -0x40
        ctx->SetS32(29, (ctx->GetS32(29) + (-64)));
        // 004082AC: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 004082B0: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // 004082B4: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // 004082B8: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 004082BC: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ctx->GetU64(31)));
        // 004082C0: addu $s1, $a1, $zero
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 004082C4: swc1 $f20, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 48u), ctx->GetFpuBits(20));
        // 004082C8: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // 004082CC: mov.s $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // 004082D0: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 004082D4: lh $a0, 0x2c8($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 712u)))));
        // 004082D8: lw $v0, 0x2cc($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 716u))));
        // 004082DC: jalr $v0
        ctx->SetU64(31, (uint)(4227812u));
        // 004082E0: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 004082E4: lw $v1, 0x60($s0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 004082E8: addiu $a1, $zero, 0x1
        ctx->SetS32(5, ((0 + 1)));
        // 004082EC: lh $a0, 0x2c0($v1)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 704u)))));
        // 004082F0: lw $v0, 0x2c4($v1)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 708u))));
        // 004082F4: jalr $v0
        ctx->SetU64(31, (uint)(4227836u));
        // 004082F8: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The float goes to +4 as raw bits with no conversion. Byte 1 is the low byte of a1, so
        // 0x105 stores 0x05.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // 004082FC: addiu $v1, $zero, 0x27
        ctx->SetS32(3, ((0 + 39)));
        // 00408300: swc1 $f20, 0x4($v0)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(2) + 4u), ctx->GetFpuBits(20));
        // 00408304: sb $s1, 0x1($v0)
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 1u), ((byte)(ctx->GetU32(17))));
        // 00408308: sb $v1, 0x0($v0)
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2), ((byte)(ctx->GetU32(3))));
        // 0040830C: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 96u))));
        // 00408310: lh $a0, 0x2d0($v0)
        ctx->SetS32(4, ((short)(Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(2) + 720u)))));
        // 00408314: lw $v1, 0x2d4($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 724u))));
        // 00408318: jalr $v1
        ctx->SetU64(31, (uint)(4227872u));
        // 0040831C: addu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 00408320: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32u)));
        // 00408324: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16u)));
        // 00408328: ld $ra, 0x0($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0u))));
        // 0040832C: lwc1 $f20, 0x30($sp)
        ctx->SetFpuBits(20, (Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 48u))));
        // 00408330: jr $ra
        // 00408334: addiu $sp, $sp, 0x40
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // f20 is reloaded along with s0, s1 and ra before sp is popped. Without that reload, the
        // caller would find the float argument in f20 instead of its own value.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

}
