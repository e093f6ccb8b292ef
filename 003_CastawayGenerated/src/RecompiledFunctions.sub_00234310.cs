using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>0x00234310: get_item_size</summary>
    public static unsafe void sub_00234310(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry returns before the frame is built or any register is
        // saved.
        if (RuntimeDispatcher.CheckEntry(0x00234310u, ctx, ram)) return;
        // 00234310    addiu $sp, $sp, -0x60
        ctx->SetS32(CpuContext.RegSp, ctx->GetS32(CpuContext.RegSp) + -96);
        // 00234314    sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 80u, ctx->GetVec(16));
        // 00234318    sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 64u, ctx->GetVec(17));
        // 0023431c    addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00234320    sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 32u, ctx->GetVec(19));
        // 00234324    addu $s1, $a2, $zero
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 00234328    sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 48u, ctx->GetVec(18));
        // 0023432c    sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 16u, ctx->GetU64(CpuContext.RegRa));
        // 00234330    lbu $v1, 0x3($s1)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3u));
        // 00234334    andi $v0, $v1, 0x6
        ctx->SetU64(2, ctx->GetU64(3) & 6ul);
        // 00234338    bne $v0, $zero, 0x13ef40
        bool _t0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0023433c    addu $s3, $a1, $zero
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // $s0, $s3 and $s1 hold the first, second and third arguments, with $s1 pointing at the
        // entry. If neither bit 1 nor bit 2 of the flag byte at entry+3 is set, control falls to
        // L3 and returns -1.
        if (!_t0)
        {
            // 00234340    andi $v0, $v1, 0x1
            ctx->SetU64(2, ctx->GetU64(3) & 1ul);
            // 00234344    bne $v0, $zero, 0x13eff8
            bool _t1 = ctx->GetU64(2) == ctx->GetU64(0);
            // 00234348    andi $v1, $v1, 0xff
            ctx->SetU64(3, ctx->GetU64(3) & 255ul);
            // With bit 0 set, the entry is resolved to one owner word and passed to sub_001A2558;
            // a0 starts at 0, so an unresolved owner is passed as 0.
            if (!_t1)
            {
                // 0023434c    srl $v0, $v1, 1
                ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 1));
                // 00234350    andi $v0, $v0, 0x1
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                // 00234354    beq $v0, $zero, 0x13f004
                bool _t2 = ctx->GetU64(2) == ctx->GetU64(0);
                // 00234358    addu $a0, $zero, $zero
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_t2)
                {
                    // Bit 1 takes precedence over bit 2: the owner is the first argument itself.
                    int _g7 = 1;
                    // 0023435c    addu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (_g7 != 0) goto L0;
                }
                // 00234360    srl $v0, $v1, 2
                ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 2));
                // 00234364    andi $v0, $v0, 0x1
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                // 00234368    beq $v0, $zero, 0x13f04c
                bool _t3 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0023436c    lui $v0, 0x5100
                ctx->SetS32(2, 5308416);
                // Bit 2 takes the owner from a 1-based index in the halfword at offset 4 of the
                // second argument, checked against the same table bounds as in sub_00234160.
                if (!_t3)
                {
                    // 00234370    lh $a1, 0x4($s3)
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));
                    // 00234374    lw $v0, -0x9bfc($v0)
                    bool _t4 = ctx->GetS64(5) <= 0L;
                    // The index test is taken before this load replaces $v0; the unsigned constant
                    // wraps to a displacement of -22908 from the base.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                    if (!_t4)
                    {
                        // 00234378    lw $v1, 0x208c($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8328u));
                        // 0023437c    lw $v0, 0x2090($v0)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
                        // 00234380    subu $v0, $v0, $v1
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        // 00234384    sra $v0, $v0, 2
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        // 00234388    slt $v0, $v0, $a1
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                        // 0023438c    bne $v0, $zero, 0x13f05c
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // 00234390    lui $v1, 0x5100
                            ctx->SetS32(3, 5308416);
                            // An index past the table end skips the read and leaves a0 at 0. L1
                            // needs $v1 to hold the base, so it is set here rather than at L0.
                            goto L1;
                        }
                        // 00234394    addiu $v0, $a1, -0x1
                        ctx->SetS32(2, ctx->GetS32(5) + -1);
                        // 00234398    sll $v0, $v0, 2
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        // 0023439c    addu $v0, $v1, $v0
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                        // 002343a0    lw $a0, 0x0($v0)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                }
                // Also reached with a0 still 0 when the index is zero or negative.
                L0:
                // 002343a4    lui $v1, 0x5100
                ctx->SetS32(3, 5308416);
                L1:
                // 002343a8    addu $a1, $a0, $zero
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                // 002343ac    lw $v0, -0x9c00($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u));
                // 002343b0    jal 0x1a2558
                ctx->SetU64(CpuContext.RegRa, 2311104ul);
                // 002343b4    lw $a0, 0xa8($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168u));
                // a0 comes from offset 168 of the block behind the global pointer 22912 bytes
                // below the base, loaded in the delay slot; a1 is the owner or 0, and this path
                // returns 1.
                sub_001A2558(ctx, ram);
                int _g8 = 1;
                // 002343b8    addiu $v0, $zero, 0x1
                ctx->SetS32(2, 1);
                if (_g8 != 0) goto L7;
            }
            // 002343bc    lbu $v0, 0x2($s1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2u));
            // 002343c0    addiu $a0, $v0, -0x5
            ctx->SetS32(4, ctx->GetS32(2) + -5);
            // 002343c4    sltiu $v1, $a0, 0xb
            ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 11ul ? 1 : 0));
            // 002343c8    beq $v1, $zero, 0x13f0e8
            bool _t6 = ctx->GetU64(3) == ctx->GetU64(0);
            // 002343cc    sll $v1, $a0, 2
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            // The byte at entry+2 minus 5 is compared unsigned, so only values 5 to 15 index the
            // table; bytes below 5 wrap to huge values and fail the test.
            if (!_t6)
            {
                // 002343d0    lui $v0, 0x4c00
                ctx->SetS32(2, 4980736);
                // 002343d4    addiu $v0, $v0, -0x5500
                ctx->SetS32(2, ctx->GetS32(2) + -21760);
                // 002343d8    addu $v1, $v1, $v0
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // 002343dc    lw $a0, 0x0($v1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Only the two targets inside this routine are handled directly; any other table
                // word is handed to JumpIndirect, and this routine returns straight after.
                switch (ctx->GetU32(4))
                {
                    case 0x2343F4u: goto L2;
                    case 0x234428u: goto L4;
                }
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
            }
            // Stores 1 into a global word and 26 into the halfword at offset 72 of the first
            // argument. It then calls through the table pointed to by the word at offset 80, where
            // the halfword at 56 is added to the object pointer, the word at 60 is the target, and
            // 26 is passed as a1.
            L2:
            // 002343e0    lui $a0, 0x5100
            ctx->SetS32(4, 5308416);
            // 002343e4    addiu $v0, $zero, 0x1
            ctx->SetS32(2, 1);
            // 002343e8    sd $v0, -0x9fe0($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            // 002343ec    addiu $v1, $zero, 0x1a
            ctx->SetS32(3, 26);
            // 002343f0    lw $v0, 0x50($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            // 002343f4    addiu $a1, $zero, 0x1a
            ctx->SetS32(5, 26);
            // 002343f8    sh $v1, 0x48($s0)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)(ctx->GetU32(3)));
            // 002343fc    lh $a0, 0x38($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            // 00234400    lw $v1, 0x3c($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            // 00234404    addu $a0, $s0, $a0
            uint _t7 = ctx->GetU32(3);
            ctx->SetU64(31, 2311200ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            // a0 is adjusted before the indirect call, mirroring the delay slot, so the callee
            // sees the offset pointer.
            RuntimeDispatcher.CallIndirect(_t7, ctx, ram);
        }
        // Shared failure exit: returns -1.
        L3:
        int _g9 = 1;
        // 0023446c    addiu $v0, $zero, -0x1
        ctx->SetS32(2, -1);
        if (_g9 != 0) goto L7;
        // The first lookup takes the byte at entry+0 and the signed halfword at entry+4 and writes
        // its result to sp+0.
        L4:
        // 00234408    lbu $a1, 0x0($s1)
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
        // 0023440c    addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00234410    lh $a2, 0x4($s1)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u));
        // 00234414    addu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234418    addu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // 0023441c    addu $t1, $sp, $zero
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        // 00234420    addu $t2, $zero, $zero
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234424    jal 0x235968
        // 00234428    addiu $s2, $zero, -0x1
        ctx->SetU64(CpuContext.RegRa, 2311244ul);
        // $s2 holds -1 across both lookups so each result can be compared with it; as a saved
        // register it is restored from the frame at L7.
        ctx->SetS32(18, -1);
        sub_00235968(ctx, ram);
        // 0023442c    beq $v0, $s2, 0x13ef74
        bool _t8 = ctx->GetU64(2) == ctx->GetU64(18);
        // 00234430    addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // A result of -1 from either lookup returns -1 before any size is used.
        if (_t8) goto L3;
        // 00234434    lbu $a1, 0x1($s1)
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1u));
        // 00234438    lh $a2, 0x6($s1)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 6u));
        // 0023443c    addu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234440    addu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // 00234444    ori $t1, $sp, 0x2
        ctx->SetU64(9, ctx->GetU64(29) | 2ul);
        // 00234448    jal 0x235968
        ctx->SetU64(CpuContext.RegRa, 2311280ul);
        // 0023444c    addu $t2, $zero, $zero
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        // The second lookup takes the byte at entry+1 and the halfword at entry+6 and writes to
        // sp+2.
        sub_00235968(ctx, ram);
        // 00234450    beq $v0, $s2, 0x13ef74
        bool _t9 = ctx->GetU64(2) == ctx->GetU64(18);
        // 00234454    lh $v0, 0x0($sp)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
        if (_t9) goto L3;
        // 00234458    addu $t1, $zero, $zero
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // 0023445c    lbu $v1, 0x3($s1)
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3u));
        // 00234460    mtc1 $v0, $f1
        ctx->SetFpuBits(1, ctx->GetU32(2));
        // 00234464    cvt.s.w $f1, $f1
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        // 00234468    lui $at, 0x3a11
        ctx->SetS32(1, 974192640);
        // 0023446c    ori $at, $at, 0xa2b5
        ctx->SetU64(1, ctx->GetU64(1) | 41653ul);
        // 00234470    mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 00234474    addu $t0, $v1, $zero
        ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
        // 00234478    andi $v1, $v1, 0xff
        ctx->SetU64(3, ctx->GetU64(3) & 255ul);
        // 0023447c    srl $v0, $v1, 1
        ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 1));
        // 00234480    andi $v0, $v0, 0x1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // 00234484    beq $v0, $zero, 0x13f184
        bool _t10 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00234488    mul.s $f12, $f1, $f0
        ctx->F[12] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // The sp+0 result is converted to float and multiplied by the constant whose bits are
        // built in $at; the product in f12 is the scaled size passed on. The owner is then chosen
        // as in the first branch: bit 1 gives the first argument, bit 2 a table index, and
        // otherwise 0.
        if (!_t10)
        {
            int _g10 = 1;
            // 0023448c    addu $t1, $s0, $zero
            ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
            if (_g10 != 0) goto L5;
        }
        // 00234490    srl $v0, $v1, 2
        ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 2));
        // 00234494    andi $v0, $v0, 0x1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // 00234498    beq $v0, $zero, 0x13f1bc
        bool _t11 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0023449c    lui $v0, 0x5100
        ctx->SetS32(2, 5308416);
        if (!_t11)
        {
            // 002344a0    lh $a1, 0x4($s3)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));
            // 002344a4    lw $v0, -0x9bfc($v0)
            bool _t12 = ctx->GetS64(5) <= 0L;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            if (!_t12)
            {
                // 002344a8    lw $v1, 0x208c($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8328u));
                // 002344ac    lw $v0, 0x2090($v0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332u));
                // 002344b0    subu $v0, $v0, $v1
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                // 002344b4    sra $v0, $v0, 2
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // 002344b8    slt $v0, $v0, $a1
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                // 002344bc    bne $v0, $zero, 0x13efc8
                bool _t13 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // 002344c0    lui $v0, 0x5100
                ctx->SetS32(2, 5308416);
                // An out-of-range index jumps past L5, relying on $v0 already holding the base
                // from the delay slot; t1 stays 0.
                if (_t13) goto L6;
                // 002344c4    addiu $v0, $a1, -0x1
                ctx->SetS32(2, ctx->GetS32(5) + -1);
                // 002344c8    sll $v0, $v0, 2
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                // 002344cc    addu $v0, $v1, $v0
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                // 002344d0    lw $t1, 0x0($v0)
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        L5:
        // 002344d4    lui $v0, 0x5100
        ctx->SetS32(2, 5308416);
        // t0 is bits 3 to 6 of the flag byte, giving 0 to 15, with 0 replaced by 1: flags 0x2E
        // give (0x2E & 0x78) >> 3 = 5, and flags 0x06 give 1.
        L6:
        // 002344d8    lhu $a3, 0x2($sp)
        ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
        // 002344dc    lw $v1, -0x9c00($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
        // 002344e0    andi $t0, $t0, 0x78
        ctx->SetU64(8, ctx->GetU64(8) & 120ul);
        // 002344e4    addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // 002344e8    srl $t0, $t0, 3
        ctx->SetS32(8, (int)(ctx->GetU32(8) >>> 3));
        // 002344ec    sll $a3, $a3, 16
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        // 002344f0    lw $a0, 0xa8($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 168u));
        // 002344f4    lbu $a2, 0x2($s1)
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2u));
        // 002344f8    bne $t0, $zero, 0x13f1f4
        if (ctx->GetU64(8) == 0ul)
        {
            // 002344fc    addu $t0, $v0, $zero
            ctx->SetU64(8, ctx->GetU64(2));
        }
        // 00234500    addu $a1, $t1, $zero
        ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
        // 00234504    jal 0x1a23e0
        ctx->SetU64(CpuContext.RegRa, 2311476ul);
        // 00234508    sra $a3, $a3, 16
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        // a1 is the owner or 0, a2 the byte at entry+2, a3 the sign-extended halfword from sp+2,
        // and f12 the scaled size; this path returns 1.
        sub_001A23E0(ctx, ram);
        // 0023450c    addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // Normal exits restore s0 to s3 and ra from the slots written on entry; $v0 is 1 on
        // success and -1 on failure.
        L7:
        // 00234510    lq $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 80u));
        // 00234514    lq $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 64u));
        // 00234518    lq $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 48u));
        // 0023451c    lq $s3, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 32u));
        // 00234520    ld $ra, 0x10($sp)
        ctx->SetU64(CpuContext.RegRa, Ps2Memory.Read64(ctx, ram, ctx->GetU32(CpuContext.RegSp) + 16u));
        // 00234524    jr $ra
        // 00234528    addiu $sp, $sp, 0x60
        ctx->SetS32(CpuContext.RegSp, ctx->GetS32(CpuContext.RegSp) + 96);
        // Returns through the ra reloaded from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(CpuContext.RegRa)); return;
    }
}
