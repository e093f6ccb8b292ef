using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x002FEAB0 (PS2 VA)
    /// </summary>
    public static unsafe void sub_002FEAB0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including the stack
        // adjustment, so the frame is never built or torn down.
        if (RuntimeDispatcher.CheckEntry(3140272u, ctx, ram)) return;
        // This opens a 48-byte frame: $s0 goes at +32, $s1 at +16 and $ra at 0. The exit sequence
        // must restore from the same offsets and add back exactly 48.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // addiu $sp, $sp, -0x30
        ctx->SetS32(3, 4849664);
        // lui $v1, 0x4a00
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944512u));
        // lw $v0, -0x4000($v1)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // sq $s1, 0x10($sp)
        ctx->SetS32(16, 4849664);
        // lui $s0, 0x4a00
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // daddu $s1, $a0, $zero
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // addiu $v0, $v0, 1
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        // lw $a0, 0x680($s0)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // sd $ra, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944512u, ctx->GetU32(2));
        // sw $v0, -0x4000($v1)
        bool branchCond = ctx->GetU64(4) == ctx->GetU64(0);
        // beq $a0, $zero, 0x002fece8
        ctx->SetS32(2, 4784128);
        // lui $v0, 0x4900
        if (branchCond) goto L1;
        // $ra must hold the guest address to resume at, because callees and OnReturn use it rather
        // than the C# call stack.
        ctx->SetU64(31, 3140332ul);
        // jal 0x004111b8
        sub_004111B8(ctx, ram);
        // $a0 is reloaded because the call may change argument registers. $s0 is callee-saved, so
        // it still holds 4849664 here.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        // lw $a0, 0x680($s0)
        ctx->SetU64(31, 3140344ul);
        // jal 0x00411190
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // daddu $a1, $v0, $zero
        sub_00411190(ctx, ram);
        // The result moves into callee-saved $s0 so it survives the next call. A zero result skips
        // straight to L1.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // daddu $s0, $v0, $zero
        bool branchCond_2 = ctx->GetU64(16) == ctx->GetU64(0);
        // beq $s0, $zero, 0x002fece8
        ctx->SetS32(2, 4784128);
        // lui $v0, 0x4900
        if (branchCond_2) goto L1;
        // $a1 becomes -65536 | 65535 = -1, so every bit is set.
        ctx->SetS32(5, -65536);
        // lui $a1, 0xffff
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // daddu $a0, $s0, $zero
        ctx->SetU64(31, 3140372ul);
        // jal 0x00463330
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        // ori $a1, $a1, 0xffff
        sub_00463330(ctx, ram);
        // The branch condition is taken before $a1 is overwritten. A zero result skips the call to
        // sub_002FEBB8, but $a1 is still set.
        bool branchCond_3 = ctx->GetU64(2) == ctx->GetU64(0);
        // beqz $v0, 0x002fece8
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // daddu $a1, $s0, $zero
        if (branchCond_3) goto L1;
        // $a0 = 5308416 + 6328 = 5314744. $a1 still holds $s0 from the line above.
        ctx->SetS32(4, 5308416);
        // lui $a0, 0x4f80
        ctx->SetU64(31, 3140392ul);
        // jal 0x002febb8
        ctx->SetS32(4, ctx->GetS32(4) + 6328);
        // addiu $a0, $a0, 0x18b8
        sub_002FEBB8(ctx, ram);
        L1:;
        // Every path into L1 has already set $v0 to 4784128. The word read here is at 4784128 +
        // 8488 = 4792616.
        ctx->SetS32(2, 4784128);
        // lui $v0, 0x4900
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8488u));
        // lw $v1, 0x2128($v0)
        bool branchCond_4 = ctx->GetU64(3) == ctx->GetU64(0);
        // beq $v1, $zero, 0x002fed50
        ctx->SetS32(16, 5308416);
        // lui $s0, 0x4f80
        if (branchCond_4)
        {
            // A zero word skips the two calls and their argument setup.
            goto L2;
        }
        // UNKNOWN: { "Address": 3140400, "Bytes": "000A2C00", "Disasm": "sll $a1, $v0, 16", "Error": null }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // $s0 = 5308416 + 19760 = 5328176. The same base serves both calls below because $s0
        // survives calls.
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        // addiu $s0, $s0, 0x4d30
        // UNKNOWN: { "Address": 3140408, "Bytes": "02003020", "Disasm": "add $a2, $s0, $zero", "Error": null }
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The effective address is 5328176 + 364 = 5328540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
        // lw $a0, 0x16c($s0)
        // UNKNOWN: { "Address": 3140416, "Bytes": "02003820", "Disasm": "add $a3, $s0, $zero", "Error": null }
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3140436ul);
        // $t0 = 1 is set before the call, so it is an argument to sub_00344C78 alongside $a0 to
        // $a3.
        ctx->SetS32(8, 1);
        // ori $t0, $zero, 1
        sub_00344C78(ctx, ram);
        // jal 0x00344c78
        ctx->SetU64(31, 3140444ul);
        // This is reloaded rather than reused, since sub_00344C78 may change $a0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
        // lw $a0, 0x16c($s0)
        sub_00306690(ctx, ram);
        // jal 0x00306690
        L2:;
        // The uint additions below wrap modulo 2^32: adding 4294966768 subtracts 528, and adding
        // 4294966724 subtracts 572.
        ctx->SetS32(3, 4849664);
        // lui $v1, 0x4a00
        ctx->SetS32(16, 4849664);
        // lui $s0, 0x4a00
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966768u));
        // lw $v0, -0x3ff0($v1)
        bool branchCond_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // This load precedes the branch, so $f12 is set even when the branch is taken. On both
        // paths $f12 holds the word at 4849664 - 572 when L3 is reached.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966724u));
        if (branchCond_5)
        {
            goto L3;
        }
        ctx->SetU64(31, 3140472ul);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966724u));
        sub_0026F2B8(ctx, ram);
        // jal 0x0026f2b8
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966724u));
        L3:;
        // $a0 = 5308416 + 19376 = 5327792.
        ctx->SetS32(4, 5308416);
        // lui $a0, 0x4f80
        ctx->SetU64(31, 3140488ul);
        // jal 0x00349a68
        ctx->SetS32(4, ctx->GetS32(4) + 19376);
        // addiu $a0, $a0, 0x4bb0
        sub_00349A68(ctx, ram);
        // The next three calls each receive $s1, the entry value of $a0. It was copied to $s1 at
        // entry because $a0 does not survive calls.
        ctx->SetU64(31, 3140496ul);
        // jal 0x002fe518
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // daddu $a0, $s1, $zero
        sub_002FE518(ctx, ram);
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        // mov.s $f12, $f0
        ctx->SetU64(31, 3140508ul);
        // jal 0x002fe368
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // daddu $a0, $s1, $zero
        sub_002FE368(ctx, ram);
        ctx->SetU64(31, 3140516ul);
        // jal 0x002fe6e0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // daddu $a0, $s1, $zero
        sub_002FE6E0(ctx, ram);
        // Saved registers are restored from the offsets used at entry and in the same frame,
        // before $sp is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq $s0, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // lq $s1, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // addiu $sp, $sp, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recompiled from MIPS at 0x002FEBB8 (PS2 VA)
    /// </summary>
    public static unsafe void sub_002FEBB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(3140536u, ctx, ram)) return;
        // This opens a 176-byte frame: $s0 to $s7 and $fp go at 16-byte slots from +32 to +160,
        // and $ra at +16. The words at +4, +8 and +12 are locals.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // addiu $sp, $sp, -0xb0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // sq $s2, 0x80($sp)
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // daddu $s2, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        // sq $s0, 0xa0($sp)
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // daddu $a0, $a1, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // sq $s1, 0x90($sp)
        ctx->SetS32(5, -65536);
        // lui $a1, 0xffff
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // sq $s3, 0x70($sp)
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        // ori $a1, $a1, 0xffff
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        // sq $s4, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // sq $s5, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        // sq $s6, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        // sq $s7, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // sq $fp, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // sd $ra, 0x10($sp)
        ctx->SetU64(31, 3140604ul);
        // jal 0x00463330
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // swc1 $f12, 8($sp)
        sub_00463330(ctx, ram);
        // Only the low 16 bits of the result are kept; for example 0x12345 becomes 0x2345.
        ctx->SetU64(16, ctx->GetU64(2) & 65535ul);
        // andi $s0, $v0, 0xffff
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // daddu $a0, $s2, $zero
        ctx->SetU64(31, 3140620ul);
        // jal 0x00343f60
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // daddu $a1, $s0, $zero
        sub_00343F60(ctx, ram);
        // A zero result goes to L7, which sets the word at $s2+16 to 1 and returns 0.
        bool branchCond = ctx->GetU64(2) == ctx->GetU64(0);
        // beqz $v0, 0x002fed3c
        ctx->SetS32(3, 5308416);
        // lui $v1, 0x4f80
        if (branchCond)
        {
            goto L7;
        }
        // The halfword is read at 5308416 + 19760 = 5328176. If it shares no bits with $s0, the
        // code falls into L7.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 19760u));
        // lhu $v0, 0x4d30($v1)
        ctx->SetU64(2, ctx->GetU64(16) & ctx->GetU64(2));
        // and $v0, $s0, $v0
        bool branchCond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // This runs on both paths. On the taken path $v1 = 4849664 is the base for the load at L0.
        ctx->SetS32(3, 4849664);
        // lui $v1, 0x4a00
        if (branchCond_2)
        {
            goto L0;
        }
        L7:;
        ctx->SetS32(3, 1);
        // addiu $v1, $zero, 1
        // UNKNOWN: { "Address": 3140648, "Bytes": "02001020", "Disasm": "add $v0, $s0, $zero", "Error": null }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // This is always true, so the jump is unconditional. The store below still runs before it.
        bool branchCond_3 = 1 != 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(3));
        // sw $v1, 0x10($s2)
        if (branchCond_3)
        {
            goto L6;
        }
        L0:;
        // UNKNOWN: { "Address": 3140664, "Bytes": "02402820", "Disasm": "add $a1, $s2, $zero", "Error": null }
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // $a2 is read from 4849664 + 1656. The first word of $a2's target points to a record whose
        // halfword at +40 is sign-extended and added to $a2, and whose word at +44 is the call
        // target.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656u));
        // lw $a2, 0x678($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
        // The target is captured before $a0 is formed. For example, a halfword of -8 gives $a0 =
        // $a2 - 8.
        uint ptr = ctx->GetU32(3);
        ctx->SetU64(31, 3140688ul);
        // addu $a0, $a2, $v0
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ptr, ctx, ram);
        // Float constants cannot be loaded directly, so the bit pattern goes through $at into $f2.
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // $f0 holds the indirect call's result. It is scaled by $f2 and then compared against the
        // old word at $s2+8 plus $f2.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // mul.s $f0, $f0, $f2
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        // add.s $f1, $f1, $f2
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        // $v0 ends as 1 when $f1 <= $f0, and 0 otherwise.
        bool cond = ctx->Cop1Condition;
        ctx->SetS32(2, 1);
        if (!cond)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // daddu $v1, $v0, $zero
        bool branchCond_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The scaled $f0 is stored at $s2+8 whatever the comparison gave.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
        // swc1 $f0, 8($s2)
        if (!branchCond_5)
        {
            goto L8;
        }
        ctx->SetS32(2, 1);
        // addiu $v0, $zero, 0x1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(2));
        // sw $v0, 0x10($s2)
        L8:;
        // The flag at $s2+16 may have been set just above or earlier. Both branches leave the word
        // at $s2+12 in $v1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        }
        else
        {
            // lw $v1, 0xc($s2)
            // UNKNOWN: { "Address": 3140752, "Bytes": "00000000", "Disasm": "nop", "Error": null }
            ctx->SetU64(31, 3140764ul);
            // jal 0x00343fa8
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // daddu $a0, $s2, $zero
            sub_00343FA8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            // lw $v1, 0xc($s2)
            // UNKNOWN: { "Address": 3140784, "Bytes": "00000000", "Disasm": "nop", "Error": null }
        }
        // $s5 = $s2 + 20 is the start of a halfword array, and the word at +12 indexes it. For
        // example, index 3 addresses $s2 + 26.
        ctx->SetS32(2, ctx->GetS32(18) + 20);
        // addiu $s5, $s2, 0x14
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // daddu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // addu $a1, $v1, $v1
        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
        // sll $a1, $v1, 1
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $s6, $zero, $zero
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 3140800ul);
        // addu $v0, $v0, $a1
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
        // sh $zero, 0($v0)
        sub_00343FD8(ctx, ram);
        // The result is kept at $sp+12 because $v0 is overwritten each loop pass, while every pass
        // tests against this mask.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
        // jal 0x00343fd8
        ctx->SetS32(3, 5308416);
        // sw $v0, 0xc($sp)
        while (true)
        {
            // lui $v1, 0x4f80
            ctx->SetS32(2, (int)ctx->GetU32(22) << 1);
            // sll $v0, $s6, 1
            ctx->SetS32(3, ctx->GetS32(3) + 20050);
            // addiu $v1, $v1, 0x4e52
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // addu $v0, $v0, $v1
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // lhu $a0, 0($v0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            // lw $v0, 0xc($sp)
            ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(4));
            // and $v1, $v0, $a0
            bool branchCond_6 = !(ctx->GetU64(3) == ctx->GetU64(4));
            // $fp = $s6 + 1 is computed before the branch and becomes the next $s6 at the loop
            // bottom.
            ctx->SetS32(30, ctx->GetS32(22) + 1);
            // bne $v1, $a0, 0x002fee24
            if (!branchCond_6)
            {
                // addiu $fp, $s6, 1
                // UNKNOWN: { "Address": 3140860, "Bytes": "02C03020", "Disasm": "add $a2, $s6, $zero", "Error": null }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                // The count is saved at $sp+4, and $s4 points to it, so sub_00343F40 at L5
                // receives that address.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                bool branchCond_7 = 1 != 0;
                ctx->SetS32(23, ctx->GetS32(29) + 4);
                if (branchCond_7)
                {
                    goto L5;
                }
                L1:;
                // addiu $s4, $sp, 4
                ctx->SetS32(2, (int)ctx->GetU32(5) << 1);
                // sll $v0, $s5, 1
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                // addu $v0, $v0, $s4
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                // lhu $v1, 0($v0)
                bool branchCond_8 = ctx->GetU64(3) == ctx->GetU64(0);
                // Each row is 12 bytes, which is six halfwords. Row i starts at 5308416 + 19762 +
                // 12*i; for example, i = 2 gives 5328202.
                ctx->SetS32(3, 12);
                // beqz $v1, 0x002fede8
                if (!branchCond_8)
                {
                    // HI and LO are written as a 32-bit signed multiply would write them. Only the
                    // low word is used.
                    long mult = (long)ctx->GetS32(22) * (long)ctx->GetS32(3);
                    ctx->LO = unchecked((ulong)unchecked((int)mult));
                    ctx->HI = unchecked((ulong)unchecked((int)(mult >> 32)));
                    ctx->SetS32(4, (int)mult);
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(3, ctx->GetS32(3) + 19762);
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // mflo $v0
                    bool branchCond_9 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    // lui $v0, 0x4f80
                    if (!branchCond_9)
                    {
                        // The current index is saved at $sp because $a1 is reloaded from there
                        // before each comparison at L2.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
                        ctx->SetS32(2, ctx->GetS32(2) + 19762);
                        // addiu $v0, $v0, 0x4e52
                        // UNKNOWN: { "Address": 3140924, "Bytes": "02201020", "Disasm": "add $v0, $s1, $zero", "Error": null }
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
                        // addu $s0, $v0, $a0
                        // UNKNOWN: { "Address": 3140932, "Bytes": "02801020", "Disasm": "add $v0, $s4, $zero", "Error": null }
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        bool branchCond_10 = 1 != 0;
                        ctx->SetS32(20, 6);
                        if (branchCond_10)
                        {
                            goto L3;
                        }
                        L2:;
                        // sll $v0, $v0, 1
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                        // addu $v0, $s5, $v0
                        ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                        // lhu $v1, 0($a1)
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        // The test uses the row entry in $a0 before $a0 is replaced with $s2 as
                        // the call argument.
                        bool branchCond_11 = !(ctx->GetU64(4) == ctx->GetU64(3));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        // bne $a0, $v1, 0x002fee20
                        if (branchCond_11)
                        {
                            goto L4;
                        }
                        // daddu $a0, $s2, $zero
                        // UNKNOWN: { "Address": 3140968, "Bytes": "02A02820", "Disasm": "add $a1, $s5, $zero", "Error": null }
                        ctx->SetU64(31, 3140964ul);
                        // $a1 = $sp, so sub_00343F40 receives the address of the saved index.
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        // jal 0x00343f40
                        sub_00343F40(ctx, ram);
                        // daddu $a1, $sp, $zero
                        // UNKNOWN: { "Address": 3140984, "Bytes": "02008020", "Disasm": "add $s0, $s0, $zero", "Error": null }
                        ctx->SetS32(16, ctx->GetS32(16) + 2);
                        // UNKNOWN: { "Address": 3140988, "Bytes": "02208820", "Disasm": "add $s1, $s1, $zero", "Error": null }
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        // UNKNOWN: { "Address": 3140992, "Bytes": "00000000", "Disasm": "nop", "Error": null }
                        L3:;
                        // UNKNOWN: { "Address": 3141000, "Bytes": "0234102B", "Disasm": "slt $v0, $s1, $s4", "Error": null }
                        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < 7L) ? 1 : 0));
                        // The scan ends when a zero entry is reached or $s1 equals $s4 (6). Either
                        // way $s3 = 1 marks the row as fully matched.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // UNKNOWN: { "Address": 3141004, "Bytes": "1440FFE6", "Disasm": "bnez $v0, 0x002fee34", "Error": null }
                            // lui $a2, 0x4f80
                            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(19, 1);
                            }
                            else
                            {
                                // The comparison uses $s1 before $v0 is reloaded.
                                bool branchCond_12 = !(ctx->GetU64(17) == ctx->GetU64(20));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                if (branchCond_12)
                                {
                                    goto L2;
                                }
                                ctx->SetS32(19, 1);
                            }
                        }
                        // A mismatched entry arrives here with $s3 still 0, so sub_0032B9F8 is not
                        // called.
                        L4:;
                        bool branchCond_13 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(3, 1);
                        // UNKNOWN: { "Address": 3141008, "Bytes": "00000000", "Disasm": "nop", "Error": null }
                        // ori $v1, $zero, 1
                        if (!branchCond_13)
                        {
                            ctx->SetS32(2, 5308416);
                            // A 1 at $sp+8 records that at least one row matched. The tail of the
                            // function reads it.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                            // $a0 = 5328176 and $a1 = the outer index $s6.
                            ctx->SetS32(4, ctx->GetS32(2) + 19760);
                            // lui $a2, 0x4f80
                            // addiu $v0, $v0, 0x4d30
                            ctx->SetU64(31, 3141036ul);
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            // sw $v1, 8($sp)
                            // jal 0x0032b9f8
                            sub_0032B9F8(ctx, ram);
                        }
                    }
                }
                L5:;
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3141048ul);
                // daddu $a0, $s2, $zero
                // jal 0x00343f40
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                // daddu $a1, $s4, $zero
                sub_00343F40(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                // lw $v1, 0xc($s2)
                // UNKNOWN: { "Address": 3141072, "Bytes": "00000000", "Disasm": "nop", "Error": null }
                if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    // This loop repeats while the value returned by sub_00343F40 differs from the
                    // word at $s2+12.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    goto L1;
                }
            }
            // lw $a1, 4($sp)
            ctx->SetU64(22, ctx->GetU64(30) + ctx->GetU64(0));
            // UNKNOWN: { "Address": 3141084, "Bytes": "020B102B", "Disasm": "slt $v0, $s0, $t3", "Error": null }
            ctx->SetU64(2, (ulong)((ctx->GetS64(22) < 24L) ? 1 : 0));
            // The outer index runs from 0 to 23, so the mask table at 5308416 + 20050 has 24
            // halfword entries.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            // UNKNOWN: { "Address": 3141088, "Bytes": "1440FFDB", "Disasm": "bnez $v0, 0x002fedf4", "Error": null }
            ctx->SetS32(3, 5308416);
            // lui $v1, 0x4f80
        }
        // A nonzero value calls sub_00343FA8 and returns 1. Zero calls sub_00343F40 with $s2 and
        // $s2+12 and returns 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // lw $v1, 8($sp)
        bool branchCond_14 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // bnez $v1, 0x002fee94
        if (!branchCond_14)
        {
            ctx->SetU64(31, 3141096ul);
            // $a0 equals $s2 here, so $a1 = $s2 + 12.
            ctx->SetS32(5, ctx->GetS32(4) + 12);
            // daddu $a0, $s2, $zero
            // UNKNOWN: { "Address": 3141120, "Bytes": "02402020", "Disasm": "add $a0, $s2, $zero", "Error": null }
            // jal 0x00343f40
            sub_00343F40(ctx, ram);
            bool branchCond_15 = 1 != 0;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (branchCond_15)
            {
                goto L6;
            }
        }
        ctx->SetU64(31, 3141112ul);
        // jal 0x00343fa8
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // daddu $a0, $s2, $zero
        sub_00343FA8(ctx, ram);
        ctx->SetS32(2, 1);
        // ori $v0, $zero, 1
        L6:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        // lq $s0, 0xa0($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        // lq $s1, 0x90($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // lq $s2, 0x80($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // lq $s3, 0x70($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // lq $s4, 0x60($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lq $s5, 0x50($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // lq $s6, 0x40($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq $s7, 0x30($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq $fp, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // addiu $sp, $sp, 0xb0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Recompiled from MIPS at 0x002FEE30 (PS2 VA)
    /// </summary>
    public static unsafe void sub_002FEE30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3141168u, ctx, ram)) return;
        // This releases 128 bytes and passes control to sub_002FEE38 without setting $ra, so that
        // routine returns straight to this one's caller.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // addiu $sp, $sp, 0x80
        sub_002FEE38(ctx, ram);
    }
}
