namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

/// <summary>
/// Each routine works on the emulated registers in ctx by number, following the MIPS convention: 29
/// is the stack pointer, 31 the return address, 2 the return value and 4 to 7 the arguments. Memory
/// is reached through Ps2Memory.
/// </summary>
public static partial class RecompiledFunctions
{
    // Method begins at RVA 0x1ee898
    // VA: 0x1ee898
    public static unsafe void sub_001EE898(CpuContext* ctx, byte* ram)
    {
        // Resets the object whose address is in register 4. Register 6 supplies the value for
        // +0x18 and register 5 the word stored at +0x44. When the dispatcher returns true, the
        // routine leaves before reserving its 0x90-byte frame, so neither the stack pointer nor
        // any field changes.
        if (RuntimeDispatcher.CheckEntry(0x1EE898, ctx, ram)) return;
        // Block 0 @ 0x1ee898
        // 0x001ee898: addiu $sp, $sp, -0x90
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + (uint)-144)));
        // 0x001ee89c: sq $s4, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        // 0x001ee8a0: sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(21));
        // 0x001ee8a4: daddu $s4, $a0, $zero
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x001ee8a8: sq $s6, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(22));
        // 0x001ee8ac: daddu $s6, $sp, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee8b0: sq $s0, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        // 0x001ee8b4: daddu $s5, $a2, $zero
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x001ee8b8: sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        // 0x001ee8bc: daddu $s2, $a1, $zero
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x001ee8c0: sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        // 0x001ee8c4: addiu $s0, $s4, 0x30
        ctx->SetS32(16, unchecked((int)((uint)ctx->GetS32(20) + (uint)48)));
        // 0x001ee8c8: sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        // 0x001ee8cc: addiu $s1, $s4, 0x34
        ctx->SetS32(17, unchecked((int)((uint)ctx->GetS32(20) + (uint)52)));
        // 0x001ee8d0: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // 0x001ee8d4: lui $a1, 0x1ef
        ctx->SetU64(31, 2025692UL);
        // 0x001ee8d8: addiu $s2, $s4, 0x38
        ctx->SetS32(18, unchecked((int)((uint)ctx->GetS32(20) + (uint)56)));
        // 0x001ee8dc: jal 0x261588
        sub_00261588(ctx, ram);
        // 0x001ee8e0: addiu $s3, $s4, 0x3c
        ctx->SetS32(19, unchecked((int)((uint)ctx->GetS32(20) + (uint)60)));
        // 0x001ee8e4: daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee8e8: lui $a1, 0x1ef
        ctx->SetU64(31, 2025708UL);
        // 0x001ee8ec: addiu $a0, $s4, 0x2c
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(20) + (uint)44)));
        // 0x001ee8f0: jal 0x25eb10
        sub_0025EB10(ctx, ram);
        // 0x001ee8f4: daddu $a0, $s6, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee8f8: lui $a1, 0x1ef
        ctx->SetU64(31, 2025720UL);
        // 0x001ee8fc: jal 0x261698
        ctx->SetS32(5, 2);
        // Each round uses the start of the frame (the address in register 29) as a temporary.
        // sub_00261588 receives it first. sub_0025EB10 then gets a field address in register 4 and
        // the temporary in register 5. Last, sub_00261698 gets the temporary with 2. This first
        // round works on +0x2C.
        sub_00261698(ctx, ram);
        // 0x001ee900: lui $a1, 0x1ef
        ctx->SetU64(31, 2025728UL);
        // 0x001ee904: jal 0x261588
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The second round repeats the pattern on +0x30 (register 16). Rounds three to five use
        // +0x34, +0x38 and +0x3C from registers 17 to 19, which were set before the first call, so
        // each round only copies one of them into register 4.
        sub_00261588(ctx, ram);
        // 0x001ee908: daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee90c: lui $a1, 0x1ef
        ctx->SetU64(31, 2025740UL);
        // 0x001ee910: jal 0x25eb10
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        // 0x001ee914: daddu $a0, $s6, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee918: lui $a1, 0x1ef
        ctx->SetU64(31, 2025752UL);
        // 0x001ee91c: jal 0x261698
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // 0x001ee920: lui $a1, 0x1ef
        ctx->SetU64(31, 2025760UL);
        // 0x001ee924: jal 0x261588
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // 0x001ee928: daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee92c: lui $a1, 0x1ef
        ctx->SetU64(31, 2025772UL);
        // 0x001ee930: jal 0x25eb10
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        // 0x001ee934: daddu $a0, $s6, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee938: lui $a1, 0x1ef
        ctx->SetU64(31, 2025784UL);
        // 0x001ee93c: jal 0x261698
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // 0x001ee940: lui $a1, 0x1ef
        ctx->SetU64(31, 2025792UL);
        // 0x001ee944: jal 0x261588
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // 0x001ee948: daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee94c: lui $a1, 0x1ef
        ctx->SetU64(31, 2025804UL);
        // 0x001ee950: jal 0x25eb10
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        // 0x001ee954: daddu $a0, $s6, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee958: lui $a1, 0x1ef
        ctx->SetU64(31, 2025816UL);
        // 0x001ee95c: jal 0x261698
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // 0x001ee960: lui $a1, 0x1ef
        ctx->SetU64(31, 2025824UL);
        // 0x001ee964: jal 0x261588
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00261588(ctx, ram);
        // 0x001ee968: daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee96c: lui $a1, 0x1ef
        ctx->SetU64(31, 2025836UL);
        // 0x001ee970: jal 0x25eb10
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0025EB10(ctx, ram);
        // 0x001ee974: daddu $a0, $s6, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x001ee978: lui $a1, 0x1ef
        ctx->SetU64(31, 2025848UL);
        // 0x001ee97c: jal 0x261698
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // 0x001ee980: lw $a0, 0x40($s4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x40u));
        // 0x001ee984: bne $a0, $zero, 0x1ee994
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            // 0x001ee988: lw $a0, 0x50($s4)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x50u));
        } else {
            // Block 1 @ 0x1ee994
            // 0x001ee994: lui $a1, 0x1ef
            ctx->SetU64(31, 2025868UL);
            // 0x001ee998: jal 0x4525b8
            sub_004525B8(ctx, ram);
            // 0x001ee99c: sw $zero, 0x40($s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x40u, ctx->GetU32(0));
            // 0x001ee9a0: lw $a0, 0x50($s4)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x50u));
        }

        // Block 2 @ 0x1ee9b0
        // 0x001ee9b0: bne $a0, $zero, 0x1ee9c0
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            // 0x001ee9b4: lw $a0, 0x48($s4)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x48u));
        } else {
            // Block 3 @ 0x1ee9c0
            // 0x001ee9c0: lui $a1, 0x1ef
            ctx->SetU64(31, 2025892UL);
            // 0x001ee9c4: jal 0x4525b8
            sub_004525B8(ctx, ram);
            // 0x001ee9c8: sw $zero, 0x50($s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x50u, ctx->GetU32(0));
            // 0x001ee9cc: lw $a0, 0x48($s4)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x48u));
        }

        // Block 4 @ 0x1ee9dc
        // 0x001ee9dc: beq $a0, $zero, 0x1ee9f0
        bool beq0 = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x001ee9e0: addiu $v0, $zero, -0x1
        ctx->SetS32(2, -1);
        // Fields +0x40, +0x50 and +0x48 are handled in that order. A nonzero word is passed in
        // register 4 to sub_004525B8 and the field is then zeroed, so a second reset finds zero
        // and makes no second call.
        if (!beq0) {
            // 0x001ee9e4: lui $a1, 0x1ef
            ctx->SetU64(31, 2025916UL);
            // 0x001ee9e8: jal 0x4525b8
            sub_004525B8(ctx, ram);
            // 0x001ee9ec: sw $zero, 0x48($s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x48u, ctx->GetU32(0));
            // Register 2 is set to -1 again because the comparison below uses it as the marker
            // value, and the call may change register 2, the return-value register.
            ctx->SetS32(2, -1);
        }

        // Block 5 @ 0x1ee9f0
        // 0x001ee9f0: sh $zero, 0x58($s4)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 0x58u, (ushort)ctx->GetU32(0));
        // 0x001ee9f4: sh $zero, 0x5a($s4)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 0x5au, (ushort)ctx->GetU32(0));
        // 0x001ee9f8: bne $s5, $s3, 0x1eea04
        bool beq1 = ctx->GetU64(21) == ctx->GetU64(2);
        // 0x001ee9fc: sw $v0, 0x18($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x18u, ctx->GetU32(2));
        // A value of -1 in register 21 (taken from register 6 at entry) selects the default 2000
        // for +0x18; any other value is stored unchanged. Both branches overwrite the -1 written
        // there just before.
        if (beq1) {
            ctx->SetS32(2, 2000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x18u, ctx->GetU32(2));
        } else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x18u, ctx->GetU32(21));
        }

        // Block 6 @ 0x1eea04
        // 0x001eea04: lw $v0, 0x0($s4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x0u));
        // 0x001eea08: addiu $v1, $zero, 0x40
        ctx->SetS32(3, unchecked((int)((uint)0 + (uint)64)));
        // 0x001eea0c: sw $s2, 0x44($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x44u, ctx->GetU32(22));
        // 0x001eea10: lui $a0, 0x51
        ctx->SetS32(4, 5308416);
        // Register 2 becomes 1 when the signed word at +0x0 is zero or negative and 0 when it is
        // positive; the result is stored at +0xC. Example: 5 gives 0, while 0 and -3 both give 1.
        ctx->SetU64(2, ((ctx->GetS64(2) < 1L) ? 1UL : 0UL));
        // 0x001eea18: sh $v1, 0x5a($s4)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 0x5au, (ushort)ctx->GetU32(3));
        // 0x001eea1c: sw $v0, 0xc($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0xcu, ctx->GetU32(2));
        // 0x001eea20: sw $zero, 0x4($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x4u, ctx->GetU32(0));
        // 0x001eea24: sw $zero, 0x8($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x8u, ctx->GetU32(0));
        // 0x001eea28: sw $zero, 0x10($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x10u, ctx->GetU32(0));
        // 0x001eea2c: sh $v1, 0x58($s4)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(20) + 0x58u, (ushort)ctx->GetU32(3));
        // 0x001eea30: lw $v0, 0x4c04($a0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4c04u));
        // 0x001eea34: beq $v0, $zero, 0x1eea48
        bool beq2 = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x001eea38: lw $s0, 0x80($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        // Register 4 now holds the word read at the fixed address built above plus 0x4C04.
        // sub_002BBB68 is called only when that word is nonzero, with the word in register 4 and
        // the object in register 5.
        if (!beq2) {
            // 0x001eea3c: daddu $a1, $s4, $zero
            ctx->SetU64(31, 2026020UL);
            // 0x001eea40: jal 0x2bbb68
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_002BBB68(ctx, ram);
            // 0x001eea44: lw $s0, 0x80($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        }

        // Block 7 @ 0x1eea48
        // 0x001eea48: addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // 0x001eea4c: lq $s1, 0x70($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        // 0x001eea50: lq $s2, 0x60($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // 0x001eea54: lq $s3, 0x50($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // 0x001eea58: lq $s4, 0x40($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 0x001eea5c: lq $s5, 0x30($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 0x001eea60: lq $s6, 0x20($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 0x001eea64: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 0x001eea68: jr $ra
        // 0x001eea68: addiu $sp, $sp, 0x90
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + (uint)144)));
        // Every saved register has been reloaded and the stack pointer raised by the 0x90 taken at
        // entry. Register 2 returns 1 on every path.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Method begins at RVA 0x1eea50
    // VA: 0x1eea50
    public static unsafe void sub_001EEA50(CpuContext* ctx, byte* ram)
    {
        // Copies the object at register 5 into the one at register 4 and returns the destination
        // address in register 2. The entry list at +0x28 (begin, cursor and end words) gets the
        // buffer returned by sub_001249B0 rather than the source's pointers.
        if (RuntimeDispatcher.CheckEntry(0x1EEA50, ctx, ram)) return;
        // Block 0 @ 0x1eea50
        // 0x001eea50: addiu $sp, $sp, -0x80
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + (uint)-128)));
        // 0x001eea54: lui $v0, 0x4c
        ctx->SetS32(2, 4980736);
        // 0x001eea58: sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));
        // 0x001eea5c: addiu $v0, $v0, -0x4640
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) + (uint)-17984)));
        // 0x001eea60: daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x001eea64: sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18));
        // 0x001eea68: daddu $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x001eea6c: sq $s3, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(19));
        // 0x001eea70: addiu $a0, $s1, 0x4
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(17) + (uint)4)));
        // 0x001eea74: sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
        // 0x001eea78: addiu $s3, $s2, 0x28
        ctx->SetS32(19, unchecked((int)((uint)ctx->GetS32(18) + (uint)40)));
        // 0x001eea7c: sq $s4, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(20));
        // 0x001eea80: addiu $s4, $s1, 0x28
        ctx->SetS32(20, unchecked((int)((uint)ctx->GetS32(17) + (uint)40)));
        // 0x001eea84: sq $s5, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(21));
        // Register 22 is saved at +0x10 because it is later reused for the destination+4 address;
        // it is reloaded from the same slot before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(22));
        // 0x001eea88: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU64(31));
        // 0x001eea8c: lui $a1, 0x1ef
        ctx->SetU64(31, 2026136UL);
        // 0x001eea90: jal 0x261588
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0u, ctx->GetU32(2));
        // The destination's first word gets the fixed address built in register 2 before
        // sub_00261588 runs on destination+4. Afterwards the words +0x08 to +0x20 are copied from
        // the source, and +0x24 is set to 1 instead of being copied.
        sub_00261588(ctx, ram);
        // 0x001eea94: lw $v1, 0x8($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
        // 0x001eea98: addiu $a0, $zero, 0x1
        ctx->SetS32(4, 1);
        // 0x001eea9c: sw $v1, 0x8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(3));
        // 0x001eeaa0: lw $v0, 0xc($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xcu));
        // 0x001eeaa4: sw $v0, 0xc($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xcu, ctx->GetU32(2));
        // 0x001eeaa8: lw $v1, 0x10($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10u));
        // 0x001eeaac: sw $v1, 0x10($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x10u, ctx->GetU32(3));
        // 0x001eeab0: lw $v0, 0x14($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x14u));
        // 0x001eeab4: sw $v0, 0x14($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(2));
        // 0x001eeab8: lw $v1, 0x18($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x18u));
        // 0x001eeabc: sw $v1, 0x18($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x18u, ctx->GetU32(3));
        // 0x001eeac0: lw $v0, 0x1c($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x1cu));
        // 0x001eeac4: sw $v0, 0x1c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x1cu, ctx->GetU32(2));
        // 0x001eeac8: lw $v1, 0x20($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x20u));
        // 0x001eeacc: sw $a0, 0x24($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x24u, ctx->GetU32(4));
        // 0x001eead0: sw $v1, 0x20($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x20u, ctx->GetU32(3));
        // 0x001eead4: lw $v0, 0x4($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
        // 0x001eead8: lw $v1, 0x28($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x28u));
        // 0x001eeadc: subu $v0, $v0, $v1
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(3))));
        // 0x001eeae0: sra $v0, $v0, 2
        ctx->SetS32(2, (ctx->GetS32(2) >> 2));
        // 0x001eeae4: beq $v0, $zero, 0x1eeb40
        bool beq2 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x001eeae8: sll $s0, $v0, 2
        ctx->SetS32(16, (int)ctx->GetU32(2) << 2);
        // The source list holds (end - begin) >> 2 four-byte entries. Example: begin 0x1000 and
        // end 0x1010 give 4 entries and 16 bytes in register 16. These go to sub_001249B0 together
        // with destination+0x34, element size 4 and 0.
        if (!beq2) {
            // 0x001eeaec: addiu $a0, $s1, 0x34
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(17) + (uint)52)));
            // 0x001eeaf0: daddu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x001eeaf4: addiu $a2, $zero, 0x4
            ctx->SetS32(6, 4);
            // 0x001eeaf8: lui $ra, 0x1ef
            ctx->SetU64(31, 2026244UL);
            // 0x001eeafc: jal 0x1249b0
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249B0(ctx, ram);
            // 0x001eeb00: daddu $v1, $v0, $zero
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        } else {
            // With no entries the new begin is 0 and the size 0, so begin, cursor and end at
            // destination+0x28 all become zero.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x001eeb04: daddu $s0, $zero, $zero
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Block 1 @ 0x1eeb40
        // 0x001eeb40: addu $v0, $v1, $s0
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(16))));
        // 0x001eeb44: sw $v1, 0x0($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x0u, ctx->GetU32(3));
        // 0x001eeb48: sw $v0, 0x8($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x8u, ctx->GetU32(2));
        // 0x001eeb4c: daddu $a0, $v1, $zero
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        // 0x001eeb50: sw $v1, 0x4($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x4u, ctx->GetU32(3));
        // 0x001eeb54: addiu $t6, $s1, 0x4
        ctx->SetS32(22, unchecked((int)((uint)ctx->GetS32(17) + (uint)4)));
        // 0x001eeb58: addiu $t0, $s1, 0x3c
        ctx->SetS32(16, unchecked((int)((uint)ctx->GetS32(17) + (uint)60)));
        // 0x001eeb5c: lw $v0, 0x4($s3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
        // 0x001eeb60: lw $v1, 0x0($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x0u));
        // 0x001eeb64: beq $v1, $v0, 0x1eeb90
        bool beq3 = ctx->GetU64(3) == ctx->GetU64(2);
        // 0x001eeb68: addiu $t5, $s2, 0x4
        ctx->SetS32(21, unchecked((int)((uint)ctx->GetS32(18) + (uint)4)));
        // The copy runs only when the source begin and end differ. It stops only when the source
        // pointer lands exactly on end, so the distance must be a multiple of 4.
        if (!beq3) {
            // 0x001eeb6c: daddu $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

            // Block 2 @ 0x1eeb74
            bool bne4;
            do {
                // 0x001eeb74: lw $v0, 0x0($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0u));
                // 0x001eeb78: addiu $v1, $v1, 0x4
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) + (uint)4)));
                // 0x001eeb7c: sw $v0, 0x0($a0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0u, ctx->GetU32(2));
                // 0x001eeb80: bne $v1, $a1, 0x1eeb74
                bne4 = !(ctx->GetU64(3) == ctx->GetU64(5));
                // 0x001eeb84: addiu $a0, $a0, 0x4
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(4) + (uint)4)));
            } while (bne4);
        }
        // 0x001eeb90: lui $ra, 0x1ef
        ctx->SetU64(31, 2026356UL);
        // The cursor at +0x2C ends one past the last word copied. Example: 4 entries at a new
        // begin of 0x2000 leave begin 0x2000, cursor 0x2010 and end 0x2010. With no entries, the
        // cursor stays equal to begin.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x4u, ctx->GetU32(4));
        // 0x001eeb98: daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 0x001eeb9c: lw $v0, 0x38($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x38u));
        // 0x001eeba4: jal 0x1f92b8
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x38u, ctx->GetU32(2));
        // The word at +0x38 is copied before sub_001F92B8 is called on destination+0x3C.
        sub_001F92B8(ctx, ram);
        // 0x001eebac: daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // 0x001eebb0: daddu $a1, $t5, $zero
        ctx->SetU64(31, 2026368UL);
        // 0x001eebb4: jal 0x25eb10
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        // sub_0025EB10 gets destination+4 in register 4 and source+4 in register 5, the same order
        // of field first, other operand second as in the reset routine's rounds.
        sub_0025EB10(ctx, ram);
        // 0x001eebb8: sw $s1, 0x14($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14u, ctx->GetU32(17));
        // 0x001eebbc: daddu $v0, $s1, $zero
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // 0x001eebc0: lq $s0, 0x70($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        // 0x001eebc4: lq $s1, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        // 0x001eebc8: lq $s2, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // 0x001eebcc: lq $s3, 0x40($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // 0x001eebd0: lq $s4, 0x30($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // 0x001eebd4: lq $s5, 0x20($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // 0x001eebd8: lq $s6, 0x10($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // 0x001eebdc: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
        // 0x001eebe0: jr $ra
        // 0x001eebe0: addiu $sp, $sp, 0x80
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + (uint)128)));
        // Register 2 returns the destination address, and the stack pointer is raised by the 0x80
        // taken at entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
