using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Transfers a fixed table of 100 records between the object in $a0 (kept in $s3) and the
        /// stream in $a1 (kept in $s1). The word at stream offset 0xc picks the direction. When $a2
        /// (kept in $s0) is 130 or more, signed, header fields are also transferred, and on the
        /// zero-flag path the stored entry is linked. The 160-byte frame saves $s0–$s6 as 128-bit
        /// values plus $ra.
        /// </summary>
        public static unsafe void sub_00352C48(CpuContext* ctx, byte* ram)
        {
            // When this returns true, the whole body is skipped, including the frame setup and the
            // matching restore.
            if (RuntimeDispatcher.CheckEntry(0x00352C48U, ctx, ram)) { return; }
            // 0x00352C48: addiu $sp, $sp, -0xa0
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // 0x00352C4C: sq $s0, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            // 0x00352C50: sq $s1, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            // 0x00352C54: or $s0, $a2, $zero
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            // 0x00352C58: sq $s3, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // 0x00352C5C: or $s1, $a1, $zero
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // 0x00352C60: sq $s2, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            // 0x00352C64: sq $s4, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            // 0x00352C68: sq $s5, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            // 0x00352C6C: sq $s6, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            // 0x00352C70: sd $ra, 0x20($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // 0x00352C74: lw $v0, 0xc($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            // 0x00352C78: bne $v0, $zero, L_00352D14
            bool loading = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 0x00352C7C: or $s3, $a0, $zero
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // Taken when the stream word at offset 0xc is zero. The else branch handles the
            // non-zero case.
            if (!loading)
            {
                // 0x00352C80: jal sub_00356A08
                ctx->SetU64(31, 3484808ul);
                // 0x00352C84: slti $s6, $s0, 0x82
                ctx->SetU64(22, ctx->GetS64(16) < 130L ? 1UL : 0UL);
                // $s6 is set in the call's delay slot, before $s0 is reused as the loop counter.
                // It must survive the call, because the tail test reads it after the loop.
                sub_00356A08(ctx, ram);
                // 0x00352C8C: addiu $s0, $zero, 0x63
                ctx->SetS32(16, 99);
                // 0x00352C90: addiu $s5, $sp, 0x4
                ctx->SetS32(21, ctx->GetS32(29) + 4);
                // 0x00352C94: addiu $s4, $sp, 0x6
                ctx->SetS32(20, ctx->GetS32(29) + 6);
                // 0x00352C98: addiu $s2, $sp, 0x7
                ctx->SetS32(18, ctx->GetS32(29) + 7);
                // 0x00352C9C: or $a0, $sp, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // Always exactly 100 passes. $s0 starts at 99 and is decremented before the test,
                // so it runs 98, 97 … 0, -1, and -1 ends the loop.
                bool _c;
                do
                {
                    // 0x00352CA0: jal sub_001E3128
                    ctx->SetU64(31, 3484840ul);
                    // 0x00352CA4: addiu $s0, $s0, -0x1
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    // Runs on the scratch record at $sp before its fields at +4, +6 and +7 are
                    // zeroed. The same stack record is reused on every pass.
                    sub_001E3128(ctx, ram);
                    // 0x00352CA8: or $a1, $sp, $zero
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // 0x00352CAC: sh $zero, 0x4($sp)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)(ctx->GetU32(0)));
                    // 0x00352CB0: sb $zero, 0x6($sp)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)(ctx->GetU32(0)));
                    // 0x00352CB4: or $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0x00352CB8: sb $zero, 0x7($sp)
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7u, (byte)(ctx->GetU32(0)));
                    // 0x00352CBC: jal sub_001B7348
                    ctx->SetU64(31, 3484868ul);
                    // 0x00352CC0: addiu $a2, $zero, 0x1
                    ctx->SetS32(6, 1);
                    // The record's fields sit at offsets 0, 4, 6 and 7. Each field is transferred
                    // with a count of 1 in $a2, in that order.
                    sub_001B7348(ctx, ram);
                    // 0x00352CC4: or $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0x00352CC8: or $a1, $s5, $zero
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    // 0x00352CCC: jal sub_001B71B8
                    ctx->SetU64(31, 3484884ul);
                    // 0x00352CD0: addiu $a2, $zero, 0x1
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                    // 0x00352CD4: or $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0x00352CD8: or $a1, $s4, $zero
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    // 0x00352CDC: jal sub_001DEF78
                    ctx->SetU64(31, 3484900ul);
                    // 0x00352CE0: addiu $a2, $zero, 0x1
                    ctx->SetS32(6, 1);
                    sub_001DEF78(ctx, ram);
                    // 0x00352CE4: or $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0x00352CE8: or $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    // 0x00352CEC: jal sub_001DEF78
                    ctx->SetU64(31, 3484916ul);
                    // 0x00352CF0: addiu $a2, $zero, 0x1
                    ctx->SetS32(6, 1);
                    sub_001DEF78(ctx, ram);
                    // 0x00352CF4: or $a0, $s3, $zero
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // 0x00352CF8: jal sub_00356A40
                    ctx->SetU64(31, 3484928ul);
                    // 0x00352CFC: or $a1, $sp, $zero
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // Hands the filled scratch record at $sp to the object. $a0 for the next
                    // sub_001E3128 call is reset to $sp in the branch delay slot below.
                    sub_00356A40(ctx, ram);
                    // 0x00352D00: bgez $s0, L_00352CA0
                    _c = ctx->GetS64(16) >= 0L;
                    // 0x00352D04: or $a0, $sp, $zero
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                } while (_c);
            }
            else
            {
                // 0x00352D14: lw $v0, 0x43c($s3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1076u));
                // 0x00352D18: slti $s6, $s0, 0x82
                ctx->SetU64(22, ctx->GetS64(16) < 130L ? 1UL : 0UL);
                // 0x00352D1C: blez $v0
                bool noEntries = ctx->GetS64(2) <= 0L;
                // 0x00352D20: or $s2, $zero, $zero
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // The count comes from owner+0x43c. If it is zero or negative, no entries are
                // transferred, $s2 stays 0, and the padding below supplies all 100 records.
                if (!noEntries)
                {
                    // 0x00352D24: or $a1, $s2, $zero
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    bool _c;
                    do
                    {
                        // 0x00352D28: jal sub_003569D8
                        ctx->SetU64(31, 3484976ul);
                        // 0x00352D2C: or $a0, $s3, $zero
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // The index in $a1 is $s2 before its increment, so entries 0 … count-1 are
                        // fetched. The returned entry pointer goes to $s0, and its fields at +0,
                        // +4, +6 and +7 match the scratch layout above.
                        sub_003569D8(ctx, ram);
                        // 0x00352D30: addiu $s2, $s2, 0x1
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        // 0x00352D34: or $s0, $v0, $zero
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        // 0x00352D38: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352D3C: or $a1, $s0, $zero
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // 0x00352D40: jal sub_001B7348
                        ctx->SetU64(31, 3485000ul);
                        // 0x00352D44: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        sub_001B7348(ctx, ram);
                        // 0x00352D48: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352D4C: addiu $a1, $s0, 0x4
                        ctx->SetS32(5, ctx->GetS32(16) + 4);
                        // 0x00352D50: jal sub_001B71B8
                        ctx->SetU64(31, 3485016ul);
                        // 0x00352D54: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        sub_001B71B8(ctx, ram);
                        // 0x00352D58: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352D5C: addiu $a1, $s0, 0x6
                        ctx->SetS32(5, ctx->GetS32(16) + 6);
                        // 0x00352D60: jal sub_001DEF78
                        ctx->SetU64(31, 3485032ul);
                        // 0x00352D64: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        sub_001DEF78(ctx, ram);
                        // 0x00352D68: addiu $a1, $s0, 0x7
                        ctx->SetS32(5, ctx->GetS32(16) + 7);
                        // 0x00352D6C: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352D70: jal sub_001DEF78
                        ctx->SetU64(31, 3485048ul);
                        // 0x00352D74: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        // The count at owner+0x43c is re-read on every pass rather than cached.
                        sub_001DEF78(ctx, ram);
                        // 0x00352D78: lw $v0, 0x43c($s3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1076u));
                        // 0x00352D7C: slt $v0, $s2, $v0
                        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1UL : 0UL);
                        // 0x00352D80: bne $v0, $zero, L_00352D28
                        _c = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // 0x00352D84: or $a1, $s2, $zero
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    } while (_c);
                }
                // 0x00352D8C: sw $zero, 0x14($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                // 0x00352D90: slti $v0, $s2, 0x64
                ctx->SetU64(2, ctx->GetS64(18) < 100L ? 1UL : 0UL);
                // 0x00352D94: sh $zero, 0x10($sp)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)(ctx->GetU32(0)));
                // 0x00352D98: beq $v0, $zero, L_00352DF4
                bool padded = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x00352D9C: sb $zero, 0x12($sp)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 18u, (byte)(ctx->GetU32(0)));
                // Pads with all-zero records until $s2 reaches 100. For example, 37 entries get 63
                // zero records. A count of 100 or more gets no padding, and every entry has
                // already been transferred.
                if (!padded)
                {
                    // 0x00352DA0: addiu $s0, $sp, 0x12
                    ctx->SetS32(16, ctx->GetS32(29) + 18);
                    // 0x00352DA4: addiu $a1, $sp, 0x14
                    ctx->SetS32(5, ctx->GetS32(29) + 20);
                    bool _c;
                    // Each pass sends the zeroed word at sp+0x14, the zeroed halfword at sp+0x10
                    // and the zeroed byte at sp+0x12, using the same calls and order as a real
                    // entry.
                    do
                    {
                        // 0x00352DA8: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352DAC: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        // 0x00352DB0: jal sub_001B7348
                        ctx->SetU64(31, 3485112ul);
                        // 0x00352DB4: addiu $s2, $s2, 0x1
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        sub_001B7348(ctx, ram);
                        // 0x00352DB8: addiu $a1, $sp, 0x10
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        // 0x00352DBC: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352DC0: jal sub_001B71B8
                        ctx->SetU64(31, 3485128ul);
                        // 0x00352DC4: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        sub_001B71B8(ctx, ram);
                        // 0x00352DC8: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352DCC: or $a1, $s0, $zero
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // 0x00352DD0: jal sub_001DEF78
                        ctx->SetU64(31, 3485144ul);
                        // 0x00352DD4: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        sub_001DEF78(ctx, ram);
                        // 0x00352DD8: or $a0, $s1, $zero
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // 0x00352DDC: or $a1, $s0, $zero
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // 0x00352DE0: jal sub_001DEF78
                        ctx->SetU64(31, 3485160ul);
                        // 0x00352DE4: addiu $a2, $zero, 0x1
                        ctx->SetS32(6, 1);
                        // Both byte transfers point at sp+0x12, so that one zero byte stands for
                        // the fields at +6 and +7.
                        sub_001DEF78(ctx, ram);
                        // 0x00352DE8: slti $v0, $s2, 0x64
                        ctx->SetU64(2, ctx->GetS64(18) < 100L ? 1UL : 0UL);
                        // 0x00352DEC: bne $v0, $zero, L_00352DA8
                        _c = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // 0x00352DF0: addiu $a1, $sp, 0x14
                        ctx->SetS32(5, ctx->GetS32(29) + 20);
                    } while (_c);
                }
            }
            // 0x00352DF4: bnel $s6, $zero
            if (!(ctx->GetU64(22) == ctx->GetU64(0)))
            {
                // 0x00352DF8: lq $s0, 0x90($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            }
            else
            {
                // 0x00352DFC: lw $v0, 0xc($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                // 0x00352E00: beq $v0, $zero, L_00352E1C
                bool saving = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x00352E04: sw $zero, 0x18($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                // This tail runs only when the original $a2 was 130 or more. For example, 129
                // leaves $s6 at 1 and skips straight to the restore. sp+0x18 was zeroed just
                // above, so it stays 0 unless a current entry supplies a value.
                if (!saving)
                {
                    // 0x00352E08: lw $v0, 0x68($s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 104u));
                    // 0x00352E0C: beq $v0, $zero, L_00352E20
                    bool noCurrent = ctx->GetU64(2) == ctx->GetU64(0);
                    // 0x00352E10: addiu $a1, $sp, 0x18
                    ctx->SetS32(5, ctx->GetS32(29) + 24);
                    // Only when owner+0x68 is non-null is the word at its offset 8 copied into
                    // sp+0x18. Otherwise the zero stays and is transferred.
                    if (!noCurrent)
                    {
                        // 0x00352E14: lw $v0, 0x8($v0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        // 0x00352E18: sw $v0, 0x18($sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(2));
                        // 0x00352E1C: addiu $a1, $sp, 0x18
                        ctx->SetS32(5, ctx->GetS32(29) + 24);
                    }
                }
                else
                {
                    // 0x00352E1C: addiu $a1, $sp, 0x18
                    ctx->SetS32(5, ctx->GetS32(29) + 24);
                }
                // 0x00352E20: or $a0, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 0x00352E24: addiu $a2, $zero, 0x1
                ctx->SetS32(6, 1);
                // 0x00352E28: jal sub_001B7348
                ctx->SetU64(31, 3485232ul);
                // 0x00352E2C: addiu $s0, $s3, 0xf4
                ctx->SetS32(16, ctx->GetS32(19) + 244);
                // Transfers the word at sp+0x18. $s0 is pointed at owner+0xf4 in the delay slot,
                // ready for the loop below.
                sub_001B7348(ctx, ram);
                // 0x00352E30: addiu $s2, $zero, 0x3
                ctx->SetS32(18, 3);
                // 0x00352E34: or $a0, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 0x00352E38: addiu $a1, $s3, 0x74
                ctx->SetS32(5, ctx->GetS32(19) + 116);
                // 0x00352E3C: jal sub_001B7348
                ctx->SetU64(31, 3485252ul);
                // 0x00352E40: addiu $a2, $zero, 0x1
                ctx->SetS32(6, 1);
                // Transfers the word at owner+0x74.
                sub_001B7348(ctx, ram);
                // 0x00352E44: or $a1, $s0, $zero
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                bool _c;
                // Four passes: $s2 goes 3 → 2 → 1 → 0 → -1. They cover owner+0xf4 … +0x103 in
                // 4-byte steps, and $a1 is advanced in the delay slot.
                do
                {
                    // 0x00352E48: or $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0x00352E4C: addiu $a2, $zero, 0x1
                    ctx->SetS32(6, 1);
                    // 0x00352E50: jal sub_001B7508
                    ctx->SetU64(31, 3485272ul);
                    // 0x00352E54: addiu $s0, $s0, 0x4
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    sub_001B7508(ctx, ram);
                    // 0x00352E58: addiu $s2, $s2, -0x1
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    // 0x00352E5C: bgez $s2, L_00352E48
                    _c = ctx->GetS64(18) >= 0L;
                    // 0x00352E60: or $a1, $s0, $zero
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                } while (_c);
                // 0x00352E64: lw $v0, 0xc($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                // 0x00352E68: bnel $v0, $zero
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // 0x00352E6C: lq $s0, 0x90($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                }
                else
                {
                    // 0x00352E70: lw $a1, 0x18($sp)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    // 0x00352E74: jal sub_00356620
                    ctx->SetU64(31, 3485308ul);
                    // 0x00352E78: or $a0, $s3, $zero
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // The stream flag is re-read here. Only when it is zero is the transferred
                    // value at sp+0x18 resolved through the object, and the result in $v0 becomes
                    // the third argument below.
                    sub_00356620(ctx, ram);
                    // 0x00352E7C: lw $a0, 0x0($s3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // 0x00352E80: or $a2, $v0, $zero
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    // 0x00352E84: jal sub_00455140
                    ctx->SetU64(31, 3485324ul);
                    // 0x00352E88: lw $a1, 0x4($s3)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    // Called with the owner's words at +0 and +4 plus the resolved value. A null
                    // result leaves owner+0x68 unchanged.
                    sub_00455140(ctx, ram);
                    // 0x00352E8C: beql $v0, $zero
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // 0x00352E90: lq $s0, 0x90($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    }
                    else
                    {
                        // 0x00352E94: lw $v1, 0x0($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // 0x00352E98: beql $v1, $zero
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            // 0x00352E9C: or $v1, $zero, $zero
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            // 0x00352EA0: lw $v1, -0x4($v1)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                        }
                        // blez $v1
                        if (ctx->GetS64(3) > 0L)
                        {
                            // sw $v0, 0x68($s3)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 104u, ctx->GetU32(2));
                        }
                        // lq $s0, 0x90($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    }
                }
            }
            // lq $s1, 0x80($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            // lq $s2, 0x70($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            // lq $s3, 0x60($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            // lq $s4, 0x50($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // lq $s5, 0x40($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            // lq $s6, 0x30($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // ld $ra, 0x20($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            // addiu $sp, $sp, 0xa0
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
