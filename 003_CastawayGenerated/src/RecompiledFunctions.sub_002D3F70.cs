using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method mirrors one routine on the emulated CPU. Register numbers follow the MIPS
/// convention: 0 is $zero, 2 and 3 are $v0 and $v1, 4 to 7 are $a0 to $a3, 8 is $t0, 16 to 18 are
/// $s0 to $s2, 29 is $sp and 31 is $ra.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function 0x2D3F70
    /// </summary>
    public static void sub_002D3F70(CpuContext* ctx, byte* ram)
    {
        // The dispatcher can take over before the frame is built; 2965360 is 0x2D3F70. An early
        // return here leaves $sp and memory untouched.
        function_2D3F70:
            if (RuntimeDispatcher.CheckEntry(2965360, ctx, ram)) return;

        // The condition is captured before the delay-slot instruction runs. The delay slot then
        // executes on both paths, as MIPS requires, and only afterwards is the jump taken.
        bool branch;

        // addiu $sp, $sp, -64
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -64)));
        // sq $s0, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s1, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // sq $s2, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // daddu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // jal 0x47C808
        ctx->SetU64(31, 2965404UL);
        // addiu $a0, $a0, 7256
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 7256)));
        // jal 0x47C808
        sub_0047C808(ctx, ram);
        // bne $v0, $zero, 0x2D3FD8
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // This is reached when the first 0x47C808 call returns zero, with $a0 = (77 << 16) + 7256
        // = 5053528. The prologue saved $s0 to $s2 at 48, 32 and 16 and $ra at 0. Every exit must
        // reload them before OnReturn.
        if (!branch)
        {
            // lui $a1, 77
            ctx->SetS32(5, (int)((int)77 << 16));
            // daddu $a0, $s2, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // addiu $a1, $a1, -1008
            ctx->SetS32(5, (int)((ctx->GetS32(5) + -1008)));
            // jal 0x3D6C98
            ctx->SetU64(31, 2965432UL);
            // addiu $a2, $s0, 148
            ctx->SetS32(6, (int)((ctx->GetS32(16) + 148)));
            // jal 0x3D6C98
            sub_003D6C98(ctx, ram);
            // lw $a0, 148($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            // addiu $v0, $zero, 9
            ctx->SetS32(2, (int)((0 + 9)));
            // break 7 on zero divisor
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The divisor register was just set to 9, so this guard does not fire for the
                // divide below.
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            // divu $a0, $v0
            {
                // divu treats both operands as unsigned 32-bit values. For example, a word of 20
                // gives LO = 2 and HI = 2. Only HI is used, so the field at 148($s0) is kept in
                // the range 0..8.
                uint dividend = ctx->GetU32(4);
                uint divisor = ctx->GetU32(2);
                // Quotient and remainder are sign-extended from 32 bits into the 64-bit LO and HI.
                // A zero divisor leaves LO all ones and HI equal to the dividend rather than
                // throwing.
                if (divisor == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)dividend; } else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
            }
            // mfhi $v1
            ctx->SetU64(3, ctx->HI);
            // j L16
            // sw $v1, 148($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(3));
            // The store belongs to the delay slot of "j L16", so it must happen before the jump.
            // L16 then reloads $s0 before $s1, $s2 and $ra.
            goto L16;
        }
        // daddu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x47C808
        ctx->SetU64(31, 2965476UL);
        // addiu $a0, $a0, 7272
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 7272)));
        // jal 0x47C808
        sub_0047C808(ctx, ram);
        // bne $v0, $zero, L18
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // This is the second comparison, with $a0 = (77 << 16) + 7272 and $a1 = $s1. A non-zero
        // result moves on to the third comparison at L18.
        if (branch) goto L18;
        // lw $v1, 148($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        // addiu $a0, $zero, 24
        ctx->SetS32(4, (int)((0 + 24)));
        // lw $v0, 140($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
        // mult $v1, $v1, $a0
        // Multiply: LO/HI = (Int32)GetS32(3) * (Int32)GetS32(4)
        { long res = (long)(int)ctx->GetS32(3) * (long)(int)ctx->GetS32(4); ctx->LO = (ulong)(int)res; ctx->HI = (ulong)(int)(res >> 32); }
        // Only the low 32 bits of the product are kept. Entries are 24 bytes apart, starting at
        // the pointer in 140($s0). For example, index 3 selects offset 72, and the word at +16 of
        // that entry is read next.
        ctx->SetS32(3, (int)ctx->LO);
        // addu $v0, $v0, $v1
        ctx->SetS32(2, (int)((ctx->GetS32(2) + ctx->GetS32(3))));
        // lw $a0, 16($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
        // sltiu $v1, $a0, 11
        ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 11) ? 1 : 0));
        // beq $v1, $zero, L16
        branch = (ctx->GetU64(3) == ctx->GetU64(0));
        // lui $v0, 77
        ctx->SetS32(2, (int)((int)77 << 16));
        // sltiu compares unsigned, so only values 0 to 10 index the table. A negative word is a
        // huge unsigned value, so it also goes to L16 without writing a state code.
        if (branch) goto L16;
        // sll $v1, $a0, 2
        ctx->SetS32(3, (int)((int)(uint)ctx->GetU32(4) << 2));
        // addiu $v0, $v0, 7504
        ctx->SetS32(2, (int)((ctx->GetS32(2) + 7504)));
        // addu $v1, $v1, $v0
        ctx->SetS32(3, (int)((ctx->GetS32(3) + ctx->GetS32(2))));
        // lw $a0, 0($v1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // jr $a0
        // nop
        switch (ctx->GetU32(4))
        {
            // The table word is read from (77 << 16) + 7504 + 4 × index, which is 5053776 + 4 ×
            // index. Each case maps a known target address to its label.
            case 2965544: goto L0;
            case 2965632: goto L1;
            case 2965720: goto L2;
            case 2965800: goto L3;
            case 2965988: goto L5;
            case 2965996: goto L6;
            case 2966076: goto L7;
            case 2966156: goto L8;
            case 2966408: goto L10;
            case 2966444: goto L11;
            case 2966452: goto L12;
        }
        // Any other table word is handed to the dispatcher as an indirect jump. Nothing after the
        // switch runs, including the restores at L16 and L17.
        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
        return;
    // $s0 is now reused as the base (73 << 16), so the argument pointer it held is no longer
    // reachable here.
    L0:
        // jal 0x2E9280
        ctx->SetU64(31, 2965552UL);
        // nop
        // jal 0x2E9280
        sub_002E9280(ctx, ram);
        // bne $v0, $zero, 0x2D4048
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui $s0, 73
        ctx->SetS32(16, (int)((int)73 << 16));
        // A zero from 0x2E9280 leads to a check of the word at (81 << 16) + 20980. If that word is
        // also zero, state code 44 is written via L14.
        if (!branch)
        {
            // lui $v0, 81
            ctx->SetS32(2, (int)((int)81 << 16));
            // lw $v1, 20980($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20980));
            // beq $v1, $zero, L14
            branch = (ctx->GetU64(3) == ctx->GetU64(0));
            // addiu $v1, $zero, 44
            ctx->SetS32(3, (int)((0 + 44)));
            if (branch) goto L14;
        }
        // lw $v0, 10540($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // bne $v0, $zero, 0x2D406C
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lw $a0, 10540($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // The object pointer at 10540 is created once and reused afterwards. 0x3C03B0 is called
        // with 140, its result is passed to 0x273678, and that return value is stored back. Later
        // paths read the stored pointer into $a0.
        if (!branch)
        {
            // jal 0x3C03B0
            ctx->SetU64(31, 2965596UL);
            // addiu $a0, $zero, 140
            ctx->SetS32(4, (int)((0 + 140)));
            // jal 0x3C03B0
            sub_003C03B0(ctx, ram);
            // jal 0x273678
            ctx->SetU64(31, 2965604UL);
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x273678
            sub_00273678(ctx, ram);
            // sw $v0, 10540($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        }
        // lui $a1, 14340
        ctx->SetS32(5, (int)((int)14340 << 16));
        // jal 0x2737C8
        ctx->SetU64(31, 2965624UL);
        // ori $a1, $a1, 8607
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)((ushort)8607));
        // jal 0x2737C8
        sub_002737C8(ctx, ram);
        // j L13
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // The second argument is (14340 << 16) | 8607. ori zero-extends its 16-bit immediate,
        // unlike addiu, which sign-extends it.
        goto L13;
    L1:
        // jal 0x2E9280
        ctx->SetU64(31, 2965640UL);
        // nop
        // jal 0x2E9280
        sub_002E9280(ctx, ram);
        // bne $v0, $zero, 0x2D40A0
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui $s0, 73
        ctx->SetS32(16, (int)((int)73 << 16));
        // This block is the same as L0 except that the fallback state code is 14.
        if (!branch)
        {
            // lui $v0, 81
            ctx->SetS32(2, (int)((int)81 << 16));
            // lw $v1, 20980($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20980));
            // beq $v1, $zero, L14
            branch = (ctx->GetU64(3) == ctx->GetU64(0));
            // addiu $v1, $zero, 14
            ctx->SetS32(3, (int)((0 + 14)));
            if (branch) goto L14;
        }
        // lw $v0, 10540($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // bne $v0, $zero, 0x2D40C4
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lw $a0, 10540($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        if (!branch)
        {
            // jal 0x3C03B0
            ctx->SetU64(31, 2965684UL);
            // addiu $a0, $zero, 140
            ctx->SetS32(4, (int)((0 + 140)));
            // jal 0x3C03B0
            sub_003C03B0(ctx, ram);
            // jal 0x273678
            ctx->SetU64(31, 2965692UL);
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x273678
            sub_00273678(ctx, ram);
            // sw $v0, 10540($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        }
        // lui $a1, 14340
        ctx->SetS32(5, (int)((int)14340 << 16));
        // jal 0x2737C8
        ctx->SetU64(31, 2965712UL);
        // ori $a1, $a1, 8607
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)((ushort)8607));
        // jal 0x2737C8
        sub_002737C8(ctx, ram);
        // j L13
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        goto L13;
    L2:
        // jal 0x2E9280
        ctx->SetU64(31, 2965728UL);
        // nop
        // jal 0x2E9280
        sub_002E9280(ctx, ram);
        // beq $v0, $zero, 0x2D4120
        branch = (ctx->GetU64(2) == ctx->GetU64(0));
        // lui $s0, 73
        ctx->SetS32(16, (int)((int)73 << 16));
        // beq inverts the sense used in L0 and L1. Here a non-zero result from 0x2E9280 takes the
        // object path, and zero writes code 38.
        if (!branch)
        {
            // lw $v0, 10540($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            // bne $v0, $zero, 0x2D410C
            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            if (!branch)
            {
                // jal 0x3C03B0
                ctx->SetU64(31, 2965756UL);
                // addiu $a0, $zero, 140
                ctx->SetS32(4, (int)((0 + 140)));
                // jal 0x3C03B0
                sub_003C03B0(ctx, ram);
                // jal 0x273678
                ctx->SetU64(31, 2965764UL);
                // daddu $a0, $v0, $zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // jal 0x273678
                sub_00273678(ctx, ram);
                // sw $v0, 10540($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
                // lw $a0, 10540($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            }
            // lui $a1, 14340
            ctx->SetS32(5, (int)((int)14340 << 16));
            // jal 0x2737C8
            ctx->SetU64(31, 2965784UL);
            // ori $a1, $a1, 8607
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)((ushort)8607));
            // jal 0x2737C8
            sub_002737C8(ctx, ram);
            // j L13
            // lui $a0, 77
            ctx->SetS32(4, (int)((int)77 << 16));
            // This goes to L13, which calls 0x279D38 and then writes state code 10.
            goto L13;
        }
        // j L14
        // addiu $v1, $zero, 38
        ctx->SetS32(3, (int)((0 + 38)));
        goto L14;
    L3:
        // jal 0x2E9280
        ctx->SetU64(31, 2965808UL);
        // nop
        // jal 0x2E9280
        sub_002E9280(ctx, ram);
        // bne $v0, $zero, 0x2D4150
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui $s0, 73
        ctx->SetS32(16, (int)((int)73 << 16));
        // $s0 becomes (81 << 16) + 19760 = 5328176. If the word at 1220 from that base is zero, L4
        // runs with that base still in $s0.
        if (!branch)
        {
            // lui $v0, 81
            ctx->SetS32(2, (int)((int)81 << 16));
            // addiu $s0, $v0, 19760
            ctx->SetS32(16, (int)((ctx->GetS32(2) + 19760)));
            // lw $v1, 1220($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1220));
            // beql $v1, $zero, L4
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // lw $v0, 376($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376));
                // beql executes its delay slot only when the branch is taken. That is why the load
                // of 376($s0) sits inside this block and not before it.
                goto L4;
            }
            // lui $s0, 73
            ctx->SetS32(16, (int)((int)73 << 16));
        }
        // lw $v0, 10540($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // bne $v0, $zero, 0x2D4174
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lw $a0, 10540($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        if (!branch)
        {
            // jal 0x3C03B0
            ctx->SetU64(31, 2965860UL);
            // addiu $a0, $zero, 140
            ctx->SetS32(4, (int)((0 + 140)));
            // jal 0x3C03B0
            sub_003C03B0(ctx, ram);
            // jal 0x273678
            ctx->SetU64(31, 2965868UL);
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x273678
            sub_00273678(ctx, ram);
            // sw $v0, 10540($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        }
        // lui $a1, 14340
        ctx->SetS32(5, (int)((int)14340 << 16));
        // jal 0x2737C8
        ctx->SetU64(31, 2965888UL);
        // ori $a1, $a1, 8607
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)((ushort)8607));
        // jal 0x2737C8
        sub_002737C8(ctx, ram);
        // j L13
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        goto L13;
    // $v0 holds the pointer read from 376($s0). Its word at +60 is passed with $a0 = (77 << 16) +
    // 7456.
    L4:
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // addiu $a0, $a0, 7456
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 7456)));
        // jal 0x27BD98
        ctx->SetU64(31, 2965912UL);
        // lw $a1, 60($v0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        // jal 0x27BD98
        sub_0027BD98(ctx, ram);
        // lw $v0, 372($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372));
        // beq $v0, $zero, 0x2D41A8
        branch = (ctx->GetU64(2) == ctx->GetU64(0));
        // daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // If the pointer at 372($s0) is null, $a1 stays zero. Otherwise lh sign-extends the
        // half-word at +1376, so 0xFFFF becomes -1.
        if (!branch)
        {
            // lh $a1, 1376($v0)
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376));
        }
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // jal 0x27BD98
        ctx->SetU64(31, 2965940UL);
        // addiu $a0, $a0, 368
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 368)));
        // jal 0x27BD98
        sub_0027BD98(ctx, ram);
        // lui $v1, 81
        ctx->SetS32(3, (int)((int)81 << 16));
        // addiu $v0, $zero, 1
        ctx->SetS32(2, (int)((0 + 1)));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // sw $v0, 19560($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 19560, ctx->GetU32(2));
        // addiu $a0, $a0, 4664
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 4664)));
        // daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x279D38
        ctx->SetU64(31, 2965980UL);
        // daddu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x279D38
        sub_00279D38(ctx, ram);
        // j L14
        // addiu $v1, $zero, 41
        ctx->SetS32(3, (int)((0 + 41)));
        // Before this jump, 1 is stored at (81 << 16) + 19560, and 0x279D38 is called with $a1 to
        // $t0 all zero. State code 41 is then written.
        goto L14;
    // No calls are made here; only state code 39 is written.
    L5:
        // j L14
        // addiu $v1, $zero, 39
        ctx->SetS32(3, (int)((0 + 39)));
        goto L14;
    L6:
        // jal 0x2E9280
        ctx->SetU64(31, 2966004UL);
        // nop
        // jal 0x2E9280
        sub_002E9280(ctx, ram);
        // beq $v0, $zero, 0x2D4234
        branch = (ctx->GetU64(2) == ctx->GetU64(0));
        // lui $s0, 73
        ctx->SetS32(16, (int)((int)73 << 16));
        // This follows the same pattern as L2, with fallback code 46.
        if (!branch)
        {
            // lw $v0, 10540($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            // bne $v0, $zero, 0x2D4220
            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            if (!branch)
            {
                // jal 0x3C03B0
                ctx->SetU64(31, 2966032UL);
                // addiu $a0, $zero, 140
                ctx->SetS32(4, (int)((0 + 140)));
                // jal 0x3C03B0
                sub_003C03B0(ctx, ram);
                // jal 0x273678
                ctx->SetU64(31, 2966040UL);
                // daddu $a0, $v0, $zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // jal 0x273678
                sub_00273678(ctx, ram);
                // sw $v0, 10540($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
                // lw $a0, 10540($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            }
            // lui $a1, 14340
            ctx->SetS32(5, (int)((int)14340 << 16));
            // jal 0x2737C8
            ctx->SetU64(31, 2966060UL);
            // ori $a1, $a1, 8607
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)((ushort)8607));
            // jal 0x2737C8
            sub_002737C8(ctx, ram);
            // j L13
            // lui $a0, 77
            ctx->SetS32(4, (int)((int)77 << 16));
            goto L13;
        }
        // j L14
        // addiu $v1, $zero, 46
        ctx->SetS32(3, (int)((0 + 46)));
        goto L14;
    L7:
        // jal 0x2E9280
        ctx->SetU64(31, 2966084UL);
        // nop
        // jal 0x2E9280
        sub_002E9280(ctx, ram);
        // beq $v0, $zero, 0x2D4284
        branch = (ctx->GetU64(2) == ctx->GetU64(0));
        // lui $s0, 73
        ctx->SetS32(16, (int)((int)73 << 16));
        // This follows the same pattern as L2, with fallback code 47.
        if (!branch)
        {
            // lw $v0, 10540($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            // bne $v0, $zero, 0x2D4270
            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            if (!branch)
            {
                // jal 0x3C03B0
                ctx->SetU64(31, 2966112UL);
                // addiu $a0, $zero, 140
                ctx->SetS32(4, (int)((0 + 140)));
                // jal 0x3C03B0
                sub_003C03B0(ctx, ram);
                // jal 0x273678
                ctx->SetU64(31, 2966120UL);
                // daddu $a0, $v0, $zero
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // jal 0x273678
                sub_00273678(ctx, ram);
                // sw $v0, 10540($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
                // lw $a0, 10540($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
            }
            // lui $a1, 14340
            ctx->SetS32(5, (int)((int)14340 << 16));
            // jal 0x2737C8
            ctx->SetU64(31, 2966140UL);
            // ori $a1, $a1, 8607
            ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)((ushort)8607));
            // jal 0x2737C8
            sub_002737C8(ctx, ram);
            // j L13
            // lui $a0, 77
            ctx->SetS32(4, (int)((int)77 << 16));
            goto L13;
        }
        // j L14
        // addiu $v1, $zero, 47
        ctx->SetS32(3, (int)((0 + 47)));
        goto L14;
    L8:
        // jal 0x2E9280
        ctx->SetU64(31, 2966164UL);
        // nop
        // jal 0x2E9280
        sub_002E9280(ctx, ram);
        // bne $v0, $zero, 0x2D42B4
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui $s0, 73
        ctx->SetS32(16, (int)((int)73 << 16));
        // This mirrors L3. A zero word at 1220 from (81 << 16) + 19760 sends control to L9 with
        // that base still in $s0.
        if (!branch)
        {
            // lui $v0, 81
            ctx->SetS32(2, (int)((int)81 << 16));
            // addiu $s0, $v0, 19760
            ctx->SetS32(16, (int)((ctx->GetS32(2) + 19760)));
            // lw $v1, 1220($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1220));
            // beq $v1, $zero, L9
            branch = (ctx->GetU64(3) == ctx->GetU64(0));
            // lui $a0, 77
            ctx->SetS32(4, (int)((int)77 << 16));
            if (branch) goto L9;
            // lui $s0, 73
            ctx->SetS32(16, (int)((int)73 << 16));
        }
        // lw $v0, 10540($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // bne $v0, $zero, 0x2D42D8
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lw $a0, 10540($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        if (!branch)
        {
            // jal 0x3C03B0
            ctx->SetU64(31, 2966216UL);
            // addiu $a0, $zero, 140
            ctx->SetS32(4, (int)((0 + 140)));
            // jal 0x3C03B0
            sub_003C03B0(ctx, ram);
            // jal 0x273678
            ctx->SetU64(31, 2966224UL);
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x273678
            sub_00273678(ctx, ram);
            // sw $v0, 10540($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        }
        // lui $a1, 14340
        ctx->SetS32(5, (int)((int)14340 << 16));
        // jal 0x2737C8
        ctx->SetU64(31, 2966244UL);
        // ori $a1, $a1, 8607
        ctx->SetU64(5, ctx->GetU64(5) | (ulong)(long)(int)((ushort)8607));
        // jal 0x2737C8
        sub_002737C8(ctx, ram);
        // j L13
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        goto L13;
    // This path writes state code 8 instead of going through L14. The load at offset -22912 wraps
    // as unsigned: 4294944384 added to (81 << 16) gives 5285504.
    L9:
        // daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $a0, $a0, 4664
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 4664)));
        // jal 0x279D38
        ctx->SetU64(31, 2966276UL);
        // daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x279D38
        sub_00279D38(ctx, ram);
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // addiu $a1, $zero, 1
        ctx->SetS32(5, (int)((0 + 1)));
        // jal 0x27BD98
        ctx->SetU64(31, 2966292UL);
        // addiu $a0, $a0, 336
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 336)));
        // jal 0x27BD98
        sub_0027BD98(ctx, ram);
        // lw $v1, 376($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // addiu $a0, $a0, 352
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 352)));
        // jal 0x27BD98
        ctx->SetU64(31, 2966312UL);
        // lw $a1, 60($v1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        // jal 0x27BD98
        sub_0027BD98(ctx, ram);
        // lui $v1, 81
        ctx->SetS32(3, (int)((int)81 << 16));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // lw $v0, -22912($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384));
        // addiu $a0, $a0, 7472
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 7472)));
        // jal 0x27BD98
        ctx->SetU64(31, 2966336UL);
        // lw $a1, 204($v0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 204));
        // jal 0x27BD98
        sub_0027BD98(ctx, ram);
        // lw $v0, 372($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372));
        // beq $v0, $zero, L17
        branch = (ctx->GetU64(2) == ctx->GetU64(0));
        // lq $s0, 48($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // The lq in the delay slot reloads the saved $s0 on both paths. When taken, control skips
        // to L17 because $s0 is already restored. Otherwise lh overwrites $s0 at once, so L16
        // restores it a second time.
        if (branch) goto L17;
        // lh $s0, 1376($v0)
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // addiu $a0, $a0, 368
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 368)));
        // jal 0x27BD98
        ctx->SetU64(31, 2966368UL);
        // daddu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // jal 0x27BD98
        sub_0027BD98(ctx, ram);
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // addiu $a1, $zero, 1
        ctx->SetS32(5, (int)((0 + 1)));
        // jal 0x27BD98
        ctx->SetU64(31, 2966384UL);
        // addiu $a0, $a0, 384
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 384)));
        // jal 0x27BD98
        sub_0027BD98(ctx, ram);
        // lui $v1, 81
        ctx->SetS32(3, (int)((int)81 << 16));
        // addiu $a0, $zero, 8
        ctx->SetS32(4, (int)((0 + 8)));
        // lui $v0, 73
        ctx->SetS32(2, (int)((int)73 << 16));
        // sw $s0, 19544($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 19544, ctx->GetU32(16));
        // j L16
        // sw $a0, 10504($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(4));
        // The signed half-word from +1376 is stored at (81 << 16) + 19544, and 8 is stored at (73
        // << 16) + 10504.
        goto L16;
    L10:
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        // daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $a0, $a0, 4664
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 4664)));
        // daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x279D38
        ctx->SetU64(31, 2966436UL);
        // daddu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x279D38
        sub_00279D38(ctx, ram);
        // j L14
        // addiu $v1, $zero, 40
        ctx->SetS32(3, (int)((0 + 40)));
        goto L14;
    L11:
        // j L14
        // addiu $v1, $zero, 43
        ctx->SetS32(3, (int)((0 + 43)));
        goto L14;
    L12:
        // j L14
        // addiu $v1, $zero, 28
        ctx->SetS32(3, (int)((0 + 28)));
        goto L14;
    // This is the third comparison, with $a0 = (77 << 16) + 7288. A non-zero result goes to L15.
    L18:
        // daddu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x47C808
        ctx->SetU64(31, 2966472UL);
        // addiu $a0, $a0, 7288
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 7288)));
        // jal 0x47C808
        sub_0047C808(ctx, ram);
        // bne $v0, $zero, L15
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
        if (branch) goto L15;
        // lw $a0, 148($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
        // addiu $v1, $zero, 24
        ctx->SetS32(3, (int)((0 + 24)));
        // lw $v0, 140($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
        // addiu $a1, $zero, 12
        ctx->SetS32(5, (int)((0 + 12)));
        // mult $a0, $a0, $v1
        // Multiply: LO/HI = (Int32)GetS32(4) * (Int32)GetS32(3)
        { long res = (long)(int)ctx->GetS32(4) * (long)(int)ctx->GetS32(3); ctx->LO = (ulong)(int)res; ctx->HI = (ulong)(int)(res >> 32); }
        // This uses the same 24-byte stride and index from 148($s0) as the table lookup, but reads
        // the word at +20.
        ctx->SetS32(4, (int)ctx->LO);
        // addu $v0, $v0, $a0
        ctx->SetS32(2, (int)((ctx->GetS32(2) + ctx->GetS32(4))));
        // lw $v1, 20($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
        // bne $v1, $a1, L17
        branch = !(ctx->GetU64(3) == ctx->GetU64(5));
        // lq $s0, 48($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // Unless that word equals 12, no state code is written. $s0 is restored in the delay slot,
        // so the exit starts at L17.
        if (branch) goto L17;
        // lui $a0, 77
        ctx->SetS32(4, (int)((int)77 << 16));
    // This is the shared tail of the object paths and the match-12 case. It calls 0x279D38 with
    // $a0 = (77 << 16) + 4664 and $a1 to $t0 zero, then writes code 10.
    L13:
        // daddu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $a0, $a0, 4664
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 4664)));
        // daddu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x279D38
        ctx->SetU64(31, 2966544UL);
        // daddu $t0, $zero, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // jal 0x279D38
        sub_00279D38(ctx, ram);
        // addiu $v1, $zero, 10
        ctx->SetS32(3, (int)((0 + 10)));
    // Every state code is written to the word at (73 << 16) + 10504 = 4794888.
    L14:
        // lui $v0, 73
        ctx->SetS32(2, (int)((int)73 << 16));
        // j L16
        // sw $v1, 10504($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504, ctx->GetU32(3));
        goto L16;
    // This is the fourth comparison, with $a0 = (77 << 16) + 7240. Its result is not used, and no
    // state code is written.
    L15:
        // daddu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x47C808
        ctx->SetU64(31, 2966572UL);
        // addiu $a0, $a0, 7240
        ctx->SetS32(4, (int)((ctx->GetS32(4) + 7240)));
        // jal 0x47C808
        sub_0047C808(ctx, ram);
    // Paths that reloaded $s0 in a delay slot enter at L17 instead.
    L16:
        // lq $s0, 48($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    // The restore must use the same offsets as the prologue. $sp is raised by 64 only after the
    // last load from the frame.
    L17:
        // lq $s1, 32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s2, 16($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $ra
        // addiu $sp, $sp, 64
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 64)));
        // $ra was reloaded from 0($sp), so the dispatcher receives the caller's return address and
        // not one set by an inner jal.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
