using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {

    /// <summary>
    /// Fills a 32-byte parameter block at $sp+0x00..0x1F and then looks up or creates the object
    /// for it, storing the result at +4 of the object in $a0 ($s4). $a1 is kept in $s6 and $a2 in
    /// $s0 as far as the store to +0x18 of $s4. The 240-byte frame holds the callee-saved
    /// registers, and every exit passes through L_epilogue.
    /// </summary>
    public static unsafe void sub_0013F060(CpuContext* ctx, byte* ram) {
        // When this returns true the body is skipped before any frame is built, so nothing is
        // saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x0013F060, ctx, ram)) {
            return;
        }
        // addiu $sp, $sp, -0xf0
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // sq $s4, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        // sq $s0, 0xe0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        // daddu $s4, $a0, $zero
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s6, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        // sq $s1, 0xd0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        // daddu $s6, $a1, $zero
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $s2, 0xc0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        // sq $s3, 0xb0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        // sq $s5, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        // sq $s7, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        // sq $fp, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        // sd $ra, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // jal sub_001499C8
        ctx->SetU64(31, 0x0013F09C);
        // daddu $s0, $a2, $zero
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // The copy of $a2 into $s0 sits in the call's delay slot, so it runs before the callee.
        // $a0 to $a2 reach sub_001499C8 unchanged.
        sub_001499C8(ctx, ram);
        // addiu $v0, $zero, 0x40
        ctx->SetS32(2, 64);
        // addiu $v1, $zero, 0x1
        ctx->SetS32(3, 1);
        // addiu $a0, $zero, 0x20
        ctx->SetS32(4, 32);
        // daddu $a3, $sp, $zero
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        // sh $v0, 0x10($sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)(ctx->GetU32(2)));
        // sb $v1, 0x18($sp)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 24, (byte)(ctx->GetU32(3)));
        // sb $a0, 0x1a($sp)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 26, (byte)(ctx->GetU32(4)));
        // sw $zero, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // sw $zero, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        // sw $zero, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        // sh $v0, 0x12($sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18, (ushort)(ctx->GetU32(2)));
        // sb $zero, 0x19($sp)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 25, (byte)(ctx->GetU32(0)));
        // sb $zero, 0x1b($sp)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 27, (byte)(ctx->GetU32(0)));
        // sh $zero, 0x14($sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20, (ushort)(ctx->GetU32(0)));
        // sh $zero, 0x16($sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22, (ushort)(ctx->GetU32(0)));
        // beqz $s0
        bool firstIsZero = (ctx->GetU64(16) == ctx->GetU64(0));
        // sw $zero, 0x1c($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(0));
        // Width and height both come from the same source. The halfword at 0x491F20 is used when
        // the third argument is nonzero, and the one at 0x491F22 when it is zero.
        if (!firstIsZero) {
            // lui $v1, 0x49
            ctx->SetS32(3, 0x490000);
            // lhu $v0, 0x1f20($v1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1F20));
            goto L_width;
        }
        // lui $v1, 0x49
        ctx->SetS32(3, 0x490000);
        // lhu $v0, 0x1f22($v1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1F22));
    // Entered with the source halfword in $v0. It is shifted left by 7 and stored as 16 bits. For
    // example, 3 becomes 384, and any source of 512 or more loses its high bits.
    L_width:
        // sll $v0, $v0, 7
        ctx->SetS32(2, (int)ctx->GetU32(2) << 7);
        // beqz $s0
        bool secondIsZero = (ctx->GetU64(16) == ctx->GetU64(0));
        // sh $v0, 0x10($sp)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)(ctx->GetU32(2)));
        if (secondIsZero) {
            goto L_heightAlt;
        }
        // lui $v1, 0x49
        ctx->SetS32(3, 0x490000);
        // lhu $v0, 0x1f20($v1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1F20));
        goto L_height;
    // Reached only from the retry loop, when the counter hits 100 a second time. $s0 goes from 1
    // to 2, which tells L_afterLoop to give up.
    L_nextIndex:
        // addiu $s0, $s0, 0x1
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        goto L_afterLoop;
    L_heightAlt:
        // lui $v1, 0x49
        ctx->SetS32(3, 0x490000);
        // lhu $v0, 0x1f22($v1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1F22));
    // These stores overwrite the defaults written above. Byte 0x18 goes from 1 to 0, byte 0x1A
    // from 32 to 8, and halfword 0x14 from 0 to 256. Word 8 is 0 when it is ORed with 0x800, so it
    // ends as 0x800. This block is also the last use of the third argument, which is saved at
    // +0x18 of $s4.
    L_height:
        // sll $v0, $v0, 7
        ctx->SetS32(2, (int)ctx->GetU32(2) << 7);
        // sh $v0, 0x12($a3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 18, (ushort)(ctx->GetU32(2)));
        // lw $v1, 0x8($a3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        // addiu $a0, $zero, 0x8
        ctx->SetS32(4, 8);
        // sw $s0, 0x18($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 24, ctx->GetU32(16));
        // addiu $a1, $zero, 0x100
        ctx->SetS32(5, 256);
        // ori $v1, $v1, 0x800
        ctx->SetU64(3, ctx->GetU64(3) | 0x800UL);
        // addiu $a2, $zero, 0x2
        ctx->SetS32(6, 2);
        // addiu $v0, $zero, 0x20
        ctx->SetS32(2, 32);
        // sb $a0, 0x1a($a3)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 26, (byte)(ctx->GetU32(4)));
        // sh $a1, 0x14($a3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 20, (ushort)(ctx->GetU32(5)));
        // addiu $a0, $s4, 0xc
        ctx->SetS32(4, ctx->GetS32(20) + 12);
        // sb $v0, 0x1b($a3)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 27, (byte)(ctx->GetU32(2)));
        // daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // sw $v1, 0x8($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(3));
        // sb $a2, 0x19($a3)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 25, (byte)(ctx->GetU32(6)));
        // jal sub_003DE5E0
        ctx->SetU64(31, 0x0013F164);
        // sb $zero, 0x18($a3)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 24, (byte)(ctx->GetU32(0)));
        // $a0 is $s4+12 and $a1 is the second argument. The byte 0x18 store in the delay slot
        // completes the block first.
        sub_003DE5E0(ctx, ram);
        // lw $s0, 0x0($s4)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // lw $v0, 0x4($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // bnez $v0
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // lw $s3, 0x4($s0)
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        } else {
            // jal sub_003C03B0
            ctx->SetU64(31, 0x0013F17C);
            // addiu $a0, $zero, 0x334
            ctx->SetS32(4, 820);
            // Taken only when +4 of the object pointed to by +0 of $s4 is zero. The value passed
            // is 820. The result of sub_0012A6B8 with $a1 = 0 is written to that slot, so later
            // calls reuse it, and both branches leave $s3 equal to the slot.
            sub_003C03B0(ctx, ram);
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal sub_0012A6B8
            ctx->SetU64(31, 0x0013F188);
            // daddu $a1, $zero, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0012A6B8(ctx, ram);
            // sw $v0, 0x4($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            // lw $s3, 0x4($s0)
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        }
        // addiu $s1, $s4, 0x10
        ctx->SetS32(17, ctx->GetS32(20) + 16);
        // lbu $a2, 0x14($s4)
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 20));
        // daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // lw $v1, 0x330($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816));
        // lui $s2, 0x59
        ctx->SetS32(18, 0x590000);
        // sw $s1, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(17));
        // daddu $fp, $s2, $zero
        ctx->SetU64(30, ctx->GetU64(18) + ctx->GetU64(0));
        // lh $a0, 0x188($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 392));
        // lw $v0, 0x18c($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 396));
        // jalr $v0
        // daddu $a0, $s3, $a0
        {
            // Table entries pair a signed 16-bit adjustment (at the lower offset) with a function
            // address. The target is captured from $v0 first, then the delay-slot add forms $a0 =
            // $s3 + adjustment before dispatch.
            uint _jt = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013F1BC);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
        }
        // lw $v1, 0x330($s3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816));
        // daddu $s5, $v0, $zero
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // addiu $s0, $sp, 0x20
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        // lbu $a3, 0x14($s4)
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 20));
        // lh $a1, 0x180($v1)
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384));
        // daddu $a2, $s6, $zero
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        // lw $v0, 0x184($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 388));
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // daddu $a1, $s3, $a1
        ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
        // jalr $v0
        // daddu $s7, $s0, $zero
        {
            // The delay slot copies $sp+0x20 into $s7 and leaves $a0 alone, so the callee receives
            // $a0 = $sp+0x20. $s7 keeps that address for the retry loop.
            uint _jt = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013F1E8);
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
        }
        // lw $a1, 0x20($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        // jal sub_003DE5E0
        ctx->SetU64(31, 0x0013F1F4);
        // daddu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // $a0 is $s4+16 and $a1 is the word the previous call left at $sp+0x20.
        sub_003DE5E0(ctx, ram);
        // lw $a1, 0x20($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        // jal sub_003DE4A8
        ctx->SetU64(31, 0x0013F200);
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        // addiu $a0, $s2, 0x1bd0
        ctx->SetS32(4, ctx->GetS32(18) + 7152);
        // jal sub_00412A80
        ctx->SetU64(31, 0x0013F20C);
        // daddu $a1, $s5, $zero
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        // A zero result accepts $s5 as it is and skips the retry loop. $fp holds the same 0x590000
        // base for later, because $s2 is reused below.
        sub_00412A80(ctx, ram);
        // beqz $v0
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            // lw $v0, 0x10($s4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
            goto L_lookup;
        }
        // daddu $a0, $s7, $zero
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        // jal sub_003DE540
        ctx->SetU64(31, 0x0013F220);
        // daddu $a1, $s6, $zero
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        // Refills the slot at $sp+0x20 from the second argument. Both loop exits pass this slot to
        // sub_003DE4A8 once.
        sub_003DE540(ctx, ram);
        // addiu $s1, $zero, 0x2
        ctx->SetS32(17, 2);
        // daddu $s0, $zero, $zero
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // lui $s2, 0x4b
        ctx->SetS32(18, 0x4B0000);
        // sltiu $v0, $s1, 0x64
        ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 100UL) ? 1 : 0));
        // Each try calls sub_003D1FB8 with counter values 2 to 99, giving 98 tries per round. At
        // 100, the first exhaustion calls sub_00412C08 and restarts at 2. The second exhaustion
        // gives up, so there are at most 196 tries.
        bool keepTrying;
        do {
            // bnez $v0
            bool belowLimit = !(ctx->GetU64(2) == ctx->GetU64(0));
            // daddu $a3, $s1, $zero
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            // The limit is tested at the top using $v0 from the end of the previous pass. The
            // first pass starts at 2, so it always runs.
            if (!belowLimit) {
                // bnez $s0
                bool alreadyReset = !(ctx->GetU64(16) == ctx->GetU64(0));
                // addiu $a0, $fp, 0x1bd0
                ctx->SetS32(4, ctx->GetS32(30) + 7152);
                if (alreadyReset) {
                    goto L_nextIndex;
                }
                // jal sub_00412C08
                ctx->SetU64(31, 0x0013F248);
                // addiu $s0, $zero, 0x1
                ctx->SetS32(16, 1);
                // $s0 = 1 is set in the delay slot before the call, which marks that the single
                // reset has been used.
                sub_00412C08(ctx, ram);
                // addiu $s1, $zero, 0x2
                ctx->SetS32(17, 2);
                // daddu $a3, $s1, $zero
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            }
            // daddu $a0, $s7, $zero
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            // addiu $a1, $s2, -0x5090
            ctx->SetS32(5, ctx->GetS32(18) + -20624);
            // jal sub_003D1FB8
            ctx->SetU64(31, 0x0013F260);
            // daddu $a2, $s6, $zero
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            // $a3 carries the current counter value, and $a0 is $sp+0x20 through $s7.
            sub_003D1FB8(ctx, ram);
            // addiu $s1, $s1, 0x1
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            // lw $v1, 0x330($s3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816));
            // lw $a1, 0x20($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // lh $a0, 0x188($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 392));
            // lw $v0, 0x18c($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 396));
            // lbu $a2, 0x14($s4)
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 20));
            // jalr $v0
            // daddu $a0, $s3, $a0
            {
                uint _jt = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013F280);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
            }
            // daddu $s5, $v0, $zero
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // addiu $a0, $fp, 0x1bd0
            ctx->SetS32(4, ctx->GetS32(30) + 7152);
            // jal sub_00412A80
            ctx->SetU64(31, 0x0013F290);
            // daddu $a1, $s5, $zero
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // The loop continues while this returns nonzero. It exits with $s5 as the first value
            // that returned zero.
            sub_00412A80(ctx, ram);
            // bnez $v0
            keepTrying = !(ctx->GetU64(2) == ctx->GetU64(0));
            // sltiu $v0, $s1, 0x64
            ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 100UL) ? 1 : 0));
        } while (keepTrying);
    // $s0 is 0 or 1 after a normal exit and 2 after giving up.
    L_afterLoop:
        // sltiu $v0, $s0, 0x2
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 2UL) ? 1 : 0));
        // bnez $v0
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // lw $v1, 0x330($s3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816));
        } else {
            // lw $a1, 0x20($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // jal sub_003DE4A8
            ctx->SetU64(31, 0x0013F2B0);
            // addiu $a0, $sp, 0x20
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            // Giving up releases only the $sp+0x20 slot. The lookup is skipped, and +4 of $s4 is
            // not written.
            sub_003DE4A8(ctx, ram);
            // lq $s0, 0xe0($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            // L_epilogue starts after the $s0 reload, so every jump to it reloads $s0 first.
            goto L_epilogue;
        }
        // addiu $s0, $sp, 0x30
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        // lw $a2, 0x20($sp)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // lh $a1, 0x180($v1)
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384));
        // lw $v0, 0x184($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 388));
        // lbu $a3, 0x14($s4)
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 20));
        // jalr $v0
        // daddu $a1, $s3, $a1
        {
            uint _jt = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013F2D8);
            ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
            // Writes into $sp+0x30, using the accepted value at $sp+0x20 as $a2.
            RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
        }
        // lw $a1, 0x30($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        // jal sub_003DE5E0
        ctx->SetU64(31, 0x0013F2E4);
        // lw $a0, 0x40($sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // $s4+16 is reloaded from $sp+0x40 because $s1 was reused as the retry counter.
        sub_003DE5E0(ctx, ram);
        // lw $a1, 0x30($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        // jal sub_003DE4A8
        ctx->SetU64(31, 0x0013F2F0);
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        // lw $a1, 0x20($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        // jal sub_003DE4A8
        ctx->SetU64(31, 0x0013F2FC);
        // addiu $a0, $sp, 0x20
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        sub_003DE4A8(ctx, ram);
        // lw $v0, 0x10($s4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
    // Reached from both paths with $v0 = word at $s4+0x10, which becomes word 0x1C of the block.
    L_lookup:
        // lui $s3, 0x4a
        ctx->SetS32(19, 0x4A0000);
        // lw $a2, 0x728($s3)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1832));
        // daddu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // sw $v0, 0x1c($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(2));
        // lw $v1, 0x0($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // lh $a0, 0xc8($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200));
        // lw $v0, 0xcc($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204));
        // jalr $v0
        // daddu $a0, $a2, $a0
        {
            uint _jt = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013F324);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // The object pointer is read from 0x4A0728. Its table entry at 0xC8/0xCC receives the
            // block address in $a1.
            RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
        }
        // daddu $s1, $v0, $zero
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // beqz $s1
        bool notFound = (ctx->GetU64(17) == ctx->GetU64(0));
        // addiu $s2, $fp, 0x1bd0
        ctx->SetS32(18, ctx->GetS32(30) + 7152);
        // A zero result skips straight to the epilogue, leaving +4 of $s4 as it was.
        if (!notFound) {
            // addiu $a1, $zero, 0x18
            ctx->SetS32(5, 24);
            // daddu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // jal sub_00412C50
            ctx->SetU64(31, 0x0013F340);
            // addiu $a2, $zero, 0x8
            ctx->SetS32(6, 8);
            sub_00412C50(ctx, ram);
            // jal sub_00456030
            ctx->SetU64(31, 0x0013F348);
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The result is stored at +4 of $s4 even when it is zero, so a failure clears that
            // field.
            sub_00456030(ctx, ram);
            // bnez $v0
            bool created = !(ctx->GetU64(2) == ctx->GetU64(0));
            // sw $v0, 0x4($s4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
            // On failure, $s1 is passed to table entries 0xD8 and 0xD0, and the first result is
            // kept in $s0.
            if (!created) {
                // lw $a2, 0x728($s3)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1832));
                // daddu $a1, $s1, $zero
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // lw $v1, 0x0($a2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                // lh $a0, 0xd8($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216));
                // lw $v0, 0xdc($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220));
                // jalr $v0
                // daddu $a0, $a2, $a0
                {
                    uint _jt = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013F36C);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
                }
                // lw $a2, 0x728($s3)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1832));
                // daddu $s0, $v0, $zero
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // daddu $a1, $s1, $zero
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // lw $v0, 0x0($a2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                // lh $a0, 0xd0($v0)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 208));
                // lw $v1, 0xd4($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 212));
                // jalr $v1
                // daddu $a0, $a2, $a0
                {
                    uint _jt = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0013F38C);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
                }
                // beqz $s0
                bool nothingToRelease = (ctx->GetU64(16) == ctx->GetU64(0));
                // lq $s0, 0xe0($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
                // When the 0xD8 result is zero, the 0x40 entry is not called.
                if (nothingToRelease) {
                    goto L_epilogue;
                }
                // lw $a1, 0x728($s3)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1832));
                // lw $v0, 0x0($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // lh $a0, 0x40($v0)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64));
                // lw $v1, 0x44($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68));
                // jalr $v1
                // daddu $a0, $a1, $a0
                {
                    uint _jt = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0013F3AC);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jt, ctx, ram);
                }
                // lq $s0, 0xe0($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
                goto L_epilogue;
            }
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal sub_00456100
            ctx->SetU64(31, 0x0013F3C4);
            // daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The stored word is packed as (w·h·(byte 0x1A>>3) + halfword 0x14·(byte 0x1B>>3)) &
            // 0xFFFFFF. The top byte of +0x10 of the new object is kept. With a source of 4, w = h
            // = 512, which gives 262144·1 + 256·4 = 263168 (0x040400).
            sub_00456100(ctx, ram);
            // lhu $a0, 0x12($sp)
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18));
            // lui $t0, 0xff
            ctx->SetS32(8, 0xFF0000);
            // lhu $v1, 0x10($sp)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16));
            // ori $t0, $t0, 0xffff
            ctx->SetU64(8, ctx->GetU64(8) | 0xFFFFUL);
            // lbu $a1, 0x1a($sp)
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 26));
            // lui $t2, 0xff00
            ctx->SetS32(10, -16777216);
            // mult $v1, $a0
            // mflo $v1
            {
                // Multiplies halfwords 0x10 and 0x12. Only the low 32 bits are kept, so large
                // products wrap before the 24-bit mask.
                long result = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)result;
                ctx->HI = (ulong)(int)(result >> 32);
                ctx->SetS32(3, (int)result);
            }
            // lbu $v0, 0x1b($sp)
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 27));
            // lhu $a3, 0x14($sp)
            ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20));
            // srl $a1, $a1, 3
            ctx->SetS32(5, (int)ctx->GetU32(5) >>> 3);
            // srl $v0, $v0, 3
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 3);
            // lw $t1, 0x4($s4)
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            // mult $a3, $v0
            // mflo $a3
            {
                // 256 · (32 >> 3) = 1024 with the values stored above.
                long result = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)result;
                ctx->HI = (ulong)(int)(result >> 32);
                ctx->SetS32(7, (int)result);
            }
            // daddu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // mult $v1, $a1
            // mflo $v1
            {
                // The multiplier is 8 >> 3 = 1, which leaves w·h unchanged.
                long result = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)result;
                ctx->HI = (ulong)(int)(result >> 32);
                ctx->SetS32(3, (int)result);
            }
            // lw $v0, 0x10($t1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 16));
            // daddu $a2, $s5, $zero
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            // and $v0, $v0, $t2
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
            // addu $v1, $v1, $a3
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
            // and $v1, $v1, $t0
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(8));
            // or $v0, $v0, $v1
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            // sw $v0, 0x10($t1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 16, ctx->GetU32(2));
            // jal sub_004126A0
            ctx->SetU64(31, 0x0013F424);
            // lw $a1, 0x4($s4)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            // $a2 is $s5, a value for which sub_00412A80 returned zero on every path that reaches
            // here.
            sub_004126A0(ctx, ram);
        }
        // lq $s0, 0xe0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
    // Restores $s1 to $fp and $ra. $s0 must already be reloaded by whoever jumps here.
    L_epilogue:
        // lq $s1, 0xd0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        // lq $s2, 0xc0($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        // lq $s3, 0xb0($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        // lq $s4, 0xa0($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        // lq $s5, 0x90($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // lq $s6, 0x80($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // lq $s7, 0x70($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lq $fp, 0x60($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // ld $ra, 0x50($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        // addiu $sp, $sp, 0xf0
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Must follow the $sp restore so that control returns with the caller's frame and the
        // reloaded $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
