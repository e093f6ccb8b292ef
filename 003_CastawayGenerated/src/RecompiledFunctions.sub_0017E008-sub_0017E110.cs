using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled function sub_0017E008 at 0x0017e008 (424 instructions)</summary>
    public static unsafe void sub_0017E008(CpuContext* ctx, byte* ram)
    {
        // When this returns true, the body does not run at all. No frame has been built yet, so
        // there is nothing to unwind.
        if (RuntimeDispatcher.CheckEntry(0x0017E008, ctx, ram)) return;

        // L_0017E008: 0017e008 addiu $sp, $sp, -0x50
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        // L_0017E00C: 0017e00c sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        // L_0017E010: 0017e010 sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // L_0017E014: 0017e014 daddu $s0, $v1, $v0
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // L_0017E018: 0017e018 sd $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        // L_0017E01C: 0017e01c jal 0x17c730
        ctx->SetU64(31, 0x17E024UL);
        // Register 17 holds the object base for offsets 176 to 216 for the whole routine. It is
        // saved at entry so it survives every call, and it must be set before the call just as the
        // delay slot sets it.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0017C730(ctx, ram);
        // L_0017E024: 0017e024 daddu $a0, $s0, $v0
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // L_0017E028: 0017e028 addiu $a1, $s1, 0xbc
        ctx->SetU64(31, 0x17E030UL);
        // The first chained call gets the base plus 188. Its result in register 2 becomes the
        // first argument of the next call.
        ctx->SetS32(5, (ctx->GetS32(17) + 188));
        // L_0017E02C: 0017e02c jal 0x3de298
        sub_003DE298(ctx, ram);
        // L_0017E030: 0017e030 daddu $a0, $v0, $zero
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        // L_0017E034: 0017e034 addiu $a1, $s1, 0xb0
        ctx->SetU64(31, 0x17E03CUL);
        // The second call gets the base plus 176. Its result becomes register 16, the object whose
        // word at +24 is reread before every write.
        ctx->SetS32(5, (ctx->GetS32(17) + 176));
        // L_0017E038: 0017e038 jal 0x3de298
        sub_003DE298(ctx, ram);
        // L_0017E03C: 0017e03c daddu $s0, $v0, $zero
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // L_0017E040: 0017e040 lwc1 $f0, 0xc8($s1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200u)));
        // L_0017E044: 0017e044 lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E048: 0017e048 addiu $a1, $sp, 0x10
        ctx->SetS32(5, (ctx->GetS32(29) + 16));
        // L_0017E04C: 0017e04c swc1 $f0, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(0));
        // L_0017E050: 0017e050 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E054: 0017e054 lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)));
        // L_0017E058: 0017e058 lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
        // L_0017E060: 0017e060 daddu $a0, $s0, $a0
        uint ra0 = ctx->GetU32(2);
        // L_0017E064: 0017e064 jal 0x376d48
        ctx->SetU64(31, 0x17E064UL);
        // The adjusted pointer is the signed halfword at +56 added to register 16, so a halfword
        // of -8 with register 16 at 0x1000 gives 0xFF8. It must be set before the call because the
        // callee reads it as its first argument.
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The call target is the word at +60 of the table that register 16 points to at +24. Each
        // save call gets a 4-byte length in register 6 and a stack slot in register 5, so the
        // callee reads the copy on the stack.
        RuntimeDispatcher.CallIndirect(ra0, ctx, ram);
        // L_0017E06C: 0017e06c lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E070: 0017e070 addiu $a1, $sp, 0x14
        ctx->SetS32(5, (ctx->GetS32(29) + 20));
        // L_0017E074: 0017e074 lwc1 $f0, 0xcc($s1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 204u)));
        // L_0017E078: 0017e078 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E07C: 0017e07c lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)));
        // L_0017E080: 0017e080 lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
        // L_0017E084: 0017e084 swc1 $f0, 0x14($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetFpuBits(0));
        // L_0017E088: 0017e088 daddu $a0, $s0, $a0
        uint ra1 = ctx->GetU32(2);
        // L_0017E08C: 0017e08c jal 0x376d48
        ctx->SetU64(31, 0x17E088UL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The table is read again through register 16 because the callee may change registers 3
        // and 4. Register 16 is the only one kept across the call.
        RuntimeDispatcher.CallIndirect(ra1, ctx, ram);
        // L_0017E094: 0017e094 lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E098: 0017e098 addiu $a1, $sp, 0x18
        ctx->SetS32(5, (ctx->GetS32(29) + 24));
        // L_0017E09C: 0017e09c lwc1 $f0, 0xd0($s1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 208u)));
        // L_0017E0A0: 0017e0a0 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E0A4: 0017e0a4 lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)));
        // L_0017E0A8: 0017e0a8 lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
        // L_0017E0AC: 0017e0ac swc1 $f0, 0x18($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), ctx->GetFpuBits(0));
        // L_0017E0B0: 0017e0b0 daddu $a0, $s0, $a0
        uint ra2 = ctx->GetU32(2);
        // L_0017E0B4: 0017e0b4 jal 0x376d48
        ctx->SetU64(31, 0x17E0ACUL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // This is the third value, copied from +208 to stack slot +24.
        RuntimeDispatcher.CallIndirect(ra2, ctx, ram);
        // L_0017E0BC: 0017e0bc lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E0C0: 0017e0c0 addiu $a1, $sp, 0x1c
        ctx->SetS32(5, (ctx->GetS32(29) + 28));
        // L_0017E0C4: 0017e0c4 lwc1 $f0, 0xd4($s1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 212u)));
        // L_0017E0C8: 0017e0c8 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E0CC: 0017e0cc lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 56u)));
        // L_0017E0D0: 0017e0d0 lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60u)));
        // L_0017E0D4: 0017e0d4 daddu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The target is captured in a local before the call because register 2 can be overwritten
        // by what the callee returns.
        uint ra3 = ctx->GetU32(2);
        // L_0017E0D8: 0017e0d8 swc1 $f0, 0x1c($sp)
        ctx->SetU64(31, 0x17E0D0UL);
        // The fourth value has to be in its stack slot at +28 before the call, because register 5
        // already points there.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28u), ctx->GetFpuBits(0));
        // L_0017E0E0: 0017e0e0 jal 0x36fef0
        RuntimeDispatcher.CallIndirect(ra3, ctx, ram);
        // L_0017E0E4: 0017e0e4 lbu $v1, 0xd8($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 216u)));
        // L_0017E0E8: 0017e0e8 daddu $a1, $sp, $zero
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        // L_0017E0EC: 0017e0ec addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // L_0017E0F0: 0017e0f0 sltu $v1, $zero, $v1
        ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
        // L_0017E0F4: 0017e0f4 sb $v1, 0x0($sp)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29)), (byte)(ctx->GetU32(3)));
        // L_0017E0F8: 0017e0f8 lw $v1, 0x18($s0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E0FC: 0017e0fc lh $a0, 0x38($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 56u)));
        // L_0017E100: 0017e100 lw $v0, 0x3c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 60u)));
        // L_0017E104: 0017e104 daddu $a0, $s0, $a0
        uint ra4 = ctx->GetU32(2);
        // L_0017E108: 0017e108 jal 0x36fef0
        ctx->SetU64(31, 0x17E0F8UL);
        // The flag goes out as a single byte from stack slot 0, written just above as 0 or 1.
        // Register 7 holds the table pointer here, so registers 3 and 4 are left free for the flag
        // and the pointer.
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ra4, ctx, ram);
        // L_0017E110: 0017e110 lq $s1, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        // L_0017E114: 0017e114 lq $s0, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        // L_0017E118: 0017e118 ld $ra, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        // OPTIMIZED: addiu $sp, $sp, 0x50
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        // This runs only after the stack pointer is back to its entry value, using the return
        // address reloaded from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled function sub_0017E110 at 0x0017e110 (145 instructions)</summary>
    public static unsafe void sub_0017E110(CpuContext* ctx, byte* ram)
    {
        // When this returns true, the body does not run at all, and no frame is left half-built.
        if (RuntimeDispatcher.CheckEntry(0x0017E110, ctx, ram)) return;

        // L_0017E110: 0017e110 addiu $sp, $sp, -0x40
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        // L_0017E114: 0017e114 sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // L_0017E118: 0017e118 sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // L_0017E11C: 0017e11c daddu $s0, $v1, $v0
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // L_0017E120: 0017e120 sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // L_0017E124: 0017e124 jal 0x17c828
        ctx->SetU64(31, 0x17E12CUL);
        // Register 17 becomes the object base before the call and stays valid for every field
        // offset below.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // The busy check comes after this call, so this call runs even when the load itself is
        // skipped.
        sub_0017C828(ctx, ram);
        // L_0017E128: 0017e128 lui $v0, 0x5b00
        ctx->SetS32(2, 5963776);
        // L_0017E12C: 0017e12c lhu $v1, 0x7f7e($v0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 32638u)));
        // L_0017E130: 0017e130 bnez $v1, 0x17e2c8
        if (!((ctx->GetU64(3) == ctx->GetU64(0))))
        {
            // OPTIMIZED: bnez delay slot
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        }
        else
        {
        
        // L_0017E134: 0017e134 daddu $a0, $s0, $v0
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // L_0017E138: 0017e138 addiu $a1, $s1, 0xbc
        ctx->SetU64(31, 0x17E148UL);
        // This branch runs only when the halfword read just above is zero. Any nonzero value skips
        // every read and the flag update, so the object's fields keep their old values.
        ctx->SetS32(5, (ctx->GetS32(17) + 188));
        // L_0017E13C: 0017e13c jal 0x3de338
        sub_003DE338(ctx, ram);
        // L_0017E140: 0017e140 daddu $a0, $v0, $zero
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        // L_0017E144: 0017e144 addiu $a1, $s1, 0xb0
        ctx->SetU64(31, 0x17E154UL);
        // The result of the second chained call becomes register 16 and is used for every table
        // lookup below.
        ctx->SetS32(5, (ctx->GetS32(17) + 176));
        // L_0017E148: 0017e148 jal 0x3de338
        sub_003DE338(ctx, ram);
        // L_0017E14C: 0017e14c daddu $s0, $v0, $zero
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // L_0017E150: 0017e150 addiu $a1, $s1, 0xc8
        ctx->SetS32(5, (ctx->GetS32(17) + 200));
        // L_0017E154: 0017e154 lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E158: 0017e158 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E15C: 0017e15c lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
        // L_0017E160: 0017e160 lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
        // L_0017E164: 0017e164 daddu $a0, $s0, $a0
        uint ra0 = ctx->GetU32(2);
        // L_0017E168: 0017e168 jal 0x376cf0
        ctx->SetU64(31, 0x17E174UL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The load path takes its target from +52 and its pointer adjustment from +48 of the same
        // table. Register 5 points straight at the object field at +200, so the callee writes that
        // field in place and no stack copy is needed.
        RuntimeDispatcher.CallIndirect(ra0, ctx, ram);
        // L_0017E170: 0017e170 lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E174: 0017e174 addiu $a1, $s1, 0xcc
        ctx->SetS32(5, (ctx->GetS32(17) + 204));
        // L_0017E178: 0017e178 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E17C: 0017e17c lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
        // L_0017E180: 0017e180 lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
        // L_0017E184: 0017e184 daddu $a0, $s0, $a0
        uint ra1 = ctx->GetU32(2);
        // L_0017E188: 0017e188 jal 0x376cf0
        ctx->SetU64(31, 0x17E190UL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // This reads 4 bytes straight into the object field at +204.
        RuntimeDispatcher.CallIndirect(ra1, ctx, ram);
        // L_0017E190: 0017e190 lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E194: 0017e194 addiu $a1, $s1, 0xd0
        ctx->SetS32(5, (ctx->GetS32(17) + 208));
        // L_0017E198: 0017e198 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E19C: 0017e19c lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
        // L_0017E1A0: 0017e1a0 lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
        // L_0017E1A4: 0017e1a4 daddu $a0, $s0, $a0
        uint ra2 = ctx->GetU32(2);
        // L_0017E1A8: 0017e1a8 jal 0x376cf0
        ctx->SetU64(31, 0x17E1ACUL);
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // This reads 4 bytes straight into the object field at +208.
        RuntimeDispatcher.CallIndirect(ra2, ctx, ram);
        // L_0017E1B0: 0017e1b0 lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E1B4: 0017e1b4 addiu $a1, $s1, 0xd4
        ctx->SetS32(5, (ctx->GetS32(17) + 212));
        // L_0017E1B8: 0017e1b8 addiu $a2, $zero, 0x4
        ctx->SetS32(6, 4);
        // L_0017E1BC: 0017e1bc lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
        // L_0017E1C0: 0017e1c0 lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
        // L_0017E1C4: 0017e1c4 daddu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        uint ra3 = ctx->GetU32(2);
        // L_0017E1C8: 0017e1c8 jal 0x36f1c8
        ctx->SetU64(31, 0x17E1C8UL);
        // This reads 4 bytes straight into the object field at +212. The target was captured
        // before register 2 could be overwritten.
        RuntimeDispatcher.CallIndirect(ra3, ctx, ram);
        // L_0017E1D0: 0017e1d0 lw $v1, 0x18($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
        // L_0017E1D4: 0017e1d4 daddu $a1, $sp, $zero
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        // L_0017E1D8: 0017e1d8 addiu $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // L_0017E1DC: 0017e1dc lh $a0, 0x30($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
        // L_0017E1E0: 0017e1e0 lw $v0, 0x34($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
        // L_0017E1E4: 0017e1e4 daddu $a0, $s0, $a0
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
        // The target is taken from register 2 before the call replaces it.
        uint ra4 = ctx->GetU32(2);
        // L_0017E1E8: 0017e1e8 jal 0x36f1c8
        ctx->SetU64(31, 0x17E1E4UL);
        // One byte is read into stack slot 0. Any nonzero byte becomes 1 before it is stored as a
        // 32-bit word at +216, so 0x7F is stored as 1 and 0 stays 0.
        RuntimeDispatcher.CallIndirect(ra4, ctx, ram);
        // L_0017E1F0: 0017e1f0 lbu $v1, 0x0($sp)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29))));
        // L_0017E1F4: 0017e1f4 sltu $v1, $zero, $v1
        ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
        // L_0017E1F8: 0017e1f8 sw $v1, 0xd8($s1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 216u), (uint)(ctx->GetU32(3)));
        // L_0017E1FC: 0017e1fc lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        }
        // L_0017E200: 0017e200 lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // L_0017E204: 0017e204 ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        // OPTIMIZED: addiu $sp, $sp, 0x40
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        // Both paths end here with the saved registers and the stack pointer restored before
        // returning.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
