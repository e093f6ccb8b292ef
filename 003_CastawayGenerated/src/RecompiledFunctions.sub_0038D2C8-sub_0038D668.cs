using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // === BEGIN RecompiledFunctions ===
    // sub_0038D2C8 @ 0x0038D2C8 (48 bytes)
    public static unsafe void sub_0038D2C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped. Every routine here starts this
        // way.
        if (RuntimeDispatcher.CheckEntry(0x0038D2C8, ctx, ram)) return;
        // a0 is copied to v0 before a0 is reloaded below. a1 later takes that copy, so the
        // caller's first argument becomes the second argument of sub_003AD7F8.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // 0x0038D2C8  move $v0, $a0
        ctx->SetS32(3, 0x00530000); // 0x0038D2CC  lui $v1, 0x53
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x0038D2D0  addiu $sp, $sp, -0x10
        // a1 is copied to a2 before the delay slot overwrites a1, so the caller's second argument
        // becomes the third.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // 0x0038D2D4  move $a2, $a1
        // 4294940952U is -0x66E8 as a 32-bit unsigned value and the add wraps, so the address is
        // 0x530000 - 0x66E8 = 0x529918. The word there becomes the first argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940952U)); // 0x0038D2D8  lw $a0, -0x66e8($v1)
        // ra is saved here because the jal below overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x0038D2DC  sd $ra, ($sp)
        ctx->SetU64(31, 0x0038D2E8UL); // 0x0038D2E0  jal 0x3ad7f8
        // This runs in the jal delay slot: after ra is set, before the callee runs.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // 0x0038D2E4  move $a1, $v0
        sub_003AD7F8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x0038D2E8  ld $ra, ($sp)
        // Placed before OnReturn because it sits in the jr delay slot. v0 is returned as
        // sub_003AD7F8 left it.
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x0038D2F0  addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D2EC  jr $ra
        return;
    }

    // sub_0038D2F8 @ 0x0038D2F8 (48 bytes)
    public static unsafe void sub_0038D2F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D2F8, ctx, ram)) return;
        // Same argument shuffle and call as sub_0038D2C8.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // 0x0038D2F8  move $v0, $a0
        ctx->SetS32(3, 0x00530000); // 0x0038D2FC  lui $v1, 0x53
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x0038D300  addiu $sp, $sp, -0x10
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // 0x0038D304  move $a2, $a1
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940952U)); // 0x0038D308  lw $a0, -0x66e8($v1)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x0038D30C  sd $ra, ($sp)
        ctx->SetU64(31, 0x0038D318UL); // 0x0038D310  jal 0x3ad7f8
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // 0x0038D314  move $a1, $v0
        sub_003AD7F8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x0038D318  ld $ra, ($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x0038D320  addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D31C  jr $ra
        return;
    }

    // sub_0038D328 @ 0x0038D328 (48 bytes)
    public static unsafe void sub_0038D328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D328, ctx, ram)) return;
        // Same argument shuffle and call as sub_0038D2C8.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // 0x0038D328  move $v0, $a0
        ctx->SetS32(3, 0x00530000); // 0x0038D32C  lui $v1, 0x53
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x0038D330  addiu $sp, $sp, -0x10
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // 0x0038D334  move $a2, $a1
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940952U)); // 0x0038D338  lw $a0, -0x66e8($v1)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x0038D33C  sd $ra, ($sp)
        ctx->SetU64(31, 0x0038D348UL); // 0x0038D340  jal 0x3ad7f8
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // 0x0038D344  move $a1, $v0
        sub_003AD7F8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // 0x0038D348  ld $ra, ($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x0038D350  addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D34C  jr $ra
        return;
    }

    // sub_0038D358 @ 0x0038D358 (8 bytes)
    public static unsafe void sub_0038D358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D358, ctx, ram)) return;
        // Returns the word at a0+0x98 and touches nothing else.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152U)); // 0x0038D358  lw $v0, 0x98($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D35C  jr $ra
        return;
    }

    // sub_0038D360 @ 0x0038D360 (40 bytes)
    public static unsafe void sub_0038D360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D360, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92U)); // 0x0038D360  lw $v0, 0x5c($a0)
        // Together with the ori this builds 0xFFFD0000 | 0xFFFF = 0xFFFDFFFF, which keeps every
        // bit except bit 17.
        ctx->SetS32(3, -196608); // 0x0038D364  lui $v1, 0xfffd
        // a1 collapses to 0 or 1. Any nonzero 64-bit value counts as set.
        ctx->SetU64(5, ctx->GetU64(0) < ctx->GetU64(5) ? 1u : 0u); // 0x0038D368  sltu $a1, $zero, $a1
        ctx->SetU64(3, ctx->GetU64(3) | 0xFFFFUL); // 0x0038D36C  ori $v1, $v1, 0xffff
        // Moves the flag into bit 17 (0x20000).
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 17)); // 0x0038D370  sll $a1, $a1, 0x11
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); // 0x0038D374  and $v0, $v0, $v1
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5)); // 0x0038D378  or $v0, $v0, $a1
        // Only bit 17 of the word at a0+0x5C changes. v0 also returns the stored word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92U, ctx->GetU32(2)); // 0x0038D37C  sw $v0, 0x5c($a0)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D380  jr $ra
        return;
    }

    // sub_0038D388 @ 0x0038D388 (80 bytes)
    public static unsafe void sub_0038D388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D388, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92U)); // 0x0038D388  lw $v0, 0x5c($a0)
        // Reads the same bit 17 back as 0 or 1.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 17)); // 0x0038D38C  srl $v0, $v0, 0x11
        ctx->SetU64(2, ctx->GetU64(2) & 1u); // 0x0038D390  andi $v0, $v0, 1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D394  jr $ra
        return;
    }

    // sub_0038D3D8 @ 0x0038D3D8 (80 bytes)
    public static unsafe void sub_0038D3D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D3D8, ctx, ram)) return;
        // f1 gets 0.0 from the zero register's bits and serves as the compare constant.
        ctx->SetFpuBits(1, ctx->GetU32(0)); // 0x0038D3D8  mtc1 $zero, $f1
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U)); // 0x0038D3DC  lwc1 $f0, 4($a0)
        ctx->Cop1Condition = CompareEq(ref ctx->F[0], ref ctx->F[1]); // 0x0038D3E0  c.eq.s $f0, $f1
        if (!ctx->Cop1Condition)
        {
            // Float at offset 4 is nonzero: the length uses offsets 0 and 4.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U)); // 0x0038D3E4  lwc1 $f1, 4($a0)
        }
        else
        {
            // Offset 8 is only tested against zero. It never enters the result.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U)); // 0x0038D3E8  lwc1 $f0, 8($a0)
            ctx->Cop1Condition = CompareEq(ref ctx->F[0], ref ctx->F[1]); // 0x0038D3EC  c.eq.s $f0, $f1
            if (!ctx->Cop1Condition)
            {
                // Offset 4 compared equal to zero, so the result is the magnitude of the float at
                // offset 0.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U)); // 0x0038D3F0  lwc1 $f1, 4($a0)
            }
            else
            {
                // Offsets 4 and 8 both compare equal to zero: the float at a0 is returned as
                // loaded, with no squaring or square root.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lwc1 $f0, ($a0)
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
                return;
            }
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // 0x0038D3F8  lwc1 $f0, ($a0)
        // f0 = sqrt(x*x + y*y). For example 3 and 4 give 9 + 16 = 25, so 5.
        ctx->F[1] = Mul(ref ctx->F[1], ref ctx->F[1]); // 0x0038D400  mul.s $f1, $f1, $f1
        ctx->F[0] = Mul(ref ctx->F[0], ref ctx->F[0]); // 0x0038D404  mul.s $f0, $f0, $f0
        ctx->F[0] = Add(ref ctx->F[0], ref ctx->F[1]); // 0x0038D408  add.s $f0, $f0, $f1
        ctx->F[0] = Sqrt(ref ctx->F[0]); // 0x0038D40C  sqrt.s $f0, $f0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D410  jr $ra
        return;
    }

    // sub_0038D428 @ 0x0038D428 (8 bytes)
    public static unsafe void sub_0038D428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D428, ctx, ram)) return;
        // Stores v0 at a0+0x5C, then continues into sub_0038D430 with all registers unchanged.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92U, ctx->GetU32(2)); // 0x0038D428  sw $v0, 0x5c($a0)
        sub_0038D430(ctx, ram);
    }

    // sub_0038D430 @ 0x0038D430 (488 bytes)
    public static unsafe void sub_0038D430(CpuContext* ctx, byte* ram)
    {
        // Looks up key a0 of length a1. Returns in v0 the address of the matching 8-byte entry,
        // whose first word points to its string, or 0.
        if (RuntimeDispatcher.CheckEntry(0x0038D430, ctx, ram)) return;
        // resultSet true means v0 already holds the final result. Otherwise v0 is forced to 0 at
        // the end.
        bool resultSet = false;
        // The 0x140-byte frame holds a copy of a 256-byte weight table at sp+0..0xFF, ra at 0x100,
        // and s2, s1, s0 at 0x110..0x13F.
        ctx->SetS32(29, ctx->GetS32(29) + -320); // 0x0038D430  addiu $sp, $sp, -0x140
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // 0x0038D434  move $a2, $a1
        // sq saves whole 128-bit registers, so every bit is restored on exit.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetVec(18)); // 0x0038D438  sq $s2, 0x110($sp)
        ctx->SetS32(2, (int)(ctx->GetU32(6) + -3U)); // 0x0038D43C  addiu $v0, $a2, -3
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304U, ctx->GetVec(16)); // 0x0038D440  sq $s0, 0x130($sp)
        // s2 keeps the key pointer across the sub_0047C808 calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // 0x0038D444  move $s2, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288U, ctx->GetVec(17)); // 0x0038D448  sq $s1, 0x120($sp)
        // The unsigned test accepts lengths 3..18. Length 2 gives -1, which is huge as unsigned,
        // and 19 gives 16; both return 0.
        ctx->SetU64(2, ctx->GetU64(2) < 0x10UL ? 1u : 0u); // 0x0038D44C  sltiu $v0, $v0, 0x10
        bool cond_0038D450 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256U, ctx->GetU64(31)); // 0x0038D454  sd $ra, 0x100($sp)
        if (!cond_0038D450)
        {
            ctx->SetS32(3, 0x004E0000); // 0x0038D458  lui $v1, 0x4e
            ctx->SetS32(3, ctx->GetS32(3) + 16032); // 0x0038D45C  addiu $v1, $v1, 0x3ea0
            // The source is 0x4E0000 + 0x3EA0 = 0x4E3EA0. Its low 3 bits are zero, so the aligned
            // ld loop is the one taken.
            ctx->SetU64(2, ctx->GetU64(3) & 7UL); // 0x0038D460  andi $v0, $v1, 7
            bool cond_0038D464 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // 0x0038D468  move $a0, $sp
            if (!cond_0038D464)
            {
                // The copy stops on exact equality with source+256, after 8 passes of 32 bytes
                // each.
                ctx->SetS32(5, (int)((uint)ctx->GetU32(3) + 256U)); // 0x0038D46C  addiu $a1, $v1, 0x100
                // v0 points one byte past the key's last character.
                ctx->SetS32(2, (int)(ctx->GetU32(6) + (uint)ctx->GetS32(18))); // 0x0038D470  addu $v0, $a2, $s2
                bool cond_0038D4B8;
                do
                {
                    // Each ldl/ldr pair reads one doubleword that may span an 8-byte boundary.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8U);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16U);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 31U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 24U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 31U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 24U);
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) + 32U));
                    cond_0038D4B8 = ctx->GetU64(3) != ctx->GetU64(5);
                    ctx->SetS32(4, (int)((uint)ctx->GetU32(4) + 32U));
                } while (cond_0038D4B8);
            }
            else
            {
                ctx->SetS32(5, (int)((uint)ctx->GetU32(3) + 256U)); // 0x0038D4C8  addiu $a1, $v1, 0x100
                ctx->SetS32(2, (int)(ctx->GetU32(6) + (uint)ctx->GetS32(18))); // 0x0038D4CC  addu $v0, $a2, $s2
                bool cond_0038D4F4;
                do
                {
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3))); // 0x0038D4D0  ld $a3, ($v1)
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8U)); // 0x0038D4D4  ld $t0, 8($v1)
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16U)); // 0x0038D4D8  ld $t1, 0x10($v1)
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24U)); // 0x0038D4DC  ld $t2, 0x18($v1)
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(7)); // 0x0038D4E0  sd $a3, ($a0)
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetU64(8)); // 0x0038D4E4  sd $t0, 8($a0)
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16U, ctx->GetU64(9)); // 0x0038D4E8  sd $t1, 0x10($a0)
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetU64(10)); // 0x0038D4EC  sd $t2, 0x18($a0)
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) + 32U)); // 0x0038D4F0  addiu $v1, $v1, 0x20
                    cond_0038D4F4 = ctx->GetU64(3) != ctx->GetU64(5); // 0x0038D4F4  bne $v1, $a1, 0x38d4d0
                    ctx->SetS32(4, (int)((uint)ctx->GetU32(4) + 32U)); // 0x0038D4F8  addiu $a0, $a0, 0x20
                } while (cond_0038D4F4);
            }
            // Last character of the key, unsigned 0..255.
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4294967295U)); // lbu $a0, -1($v0)
            ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))); // 0x0038D500  lbu $t0, ($s2)
            // Weights come from the stack copy. Any byte 0..255 stays inside the 256 copied bytes.
            ctx->SetS32(2, (int)(ctx->GetU32(29) + (uint)ctx->GetS32(4))); // 0x0038D504  addu $v0, $sp, $a0
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); // 0x0038D508  lbu $v1, ($v0)
            ctx->SetS32(4, (int)(ctx->GetU32(29) + (uint)ctx->GetS32(8))); // 0x0038D50C  addu $a0, $sp, $t0
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); // 0x0038D510  lbu $a1, ($a0)
            // hash = length + weight[first] + weight[last]. For example length 5 with weights 10
            // and 20 gives 35.
            ctx->SetS32(3, (int)(ctx->GetU32(6) + (uint)ctx->GetS32(3))); // 0x0038D514  addu $v1, $a2, $v1
            ctx->SetS32(3, (int)(ctx->GetU32(3) + (uint)ctx->GetS32(5))); // 0x0038D518  addu $v1, $v1, $a1
            // Hashes 0..57 go on; 58 or more return 0.
            ctx->SetU64(2, ctx->GetU64(3) < 0x3AUL ? 1u : 0u); // 0x0038D51C  sltiu $v0, $v1, 0x3a
            bool cond_0038D520 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x004A0000); // 0x0038D524  lui $v0, 0x4a
            if (!cond_0038D520)
            {
                // a3 = 0x4A0000 - 0x1948 = 0x49E6B8 is a signed byte table indexed by the hash. a3
                // is kept for the range path.
                ctx->SetS32(7, ctx->GetS32(2) + -6472); // 0x0038D528  addiu $a3, $v0, -0x1948
                ctx->SetS32(3, (int)(ctx->GetU32(3) + (uint)ctx->GetS32(7))); // 0x0038D52C  addu $v1, $v1, $a3
                ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); // 0x0038D530  lb $a0, ($v1)
                // A non-negative byte names one candidate. -37..-1 names none and returns 0. -38
                // or below names a range.
                bool cond_0038D534 = ctx->GetS64(4) < 0L;
                ctx->SetS32(2, 0x004A0000); // 0x0038D538  lui $v0, 0x4a
                if (!cond_0038D534)
                {
                    resultSet = true;
                    // Entry address = byte*8 + 0x49E590. For example byte 3 gives 0x49E5A8.
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 3)); // 0x0038D53C  sll $a0, $a0, 3
                    ctx->SetS32(2, ctx->GetS32(2) + -6768); // 0x0038D540  addiu $v0, $v0, -0x1a70
                    // sll/sra sign-extends the first character because lb sign-extends the
                    // candidate's. Without it, characters 0x80 and above would never compare
                    // equal.
                    ctx->SetS32(3, (int)(ctx->GetU32(8) << 24)); // 0x0038D544  sll $v1, $t0, 0x18
                    ctx->SetS32(16, (int)(ctx->GetU32(4) + (uint)ctx->GetS32(2))); // 0x0038D548  addu $s0, $a0, $v0
                    ctx->SetS32(3, ctx->GetS32(3) >> 24); // 0x0038D54C  sra $v1, $v1, 0x18
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // 0x0038D550  lw $a1, ($s0)
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // 0x0038D554  lb $v0, ($a1)
                    bool cond_0038D558 = ctx->GetU64(3) != ctx->GetU64(2);
                    // v0 is cleared in the delay slot so that a first-character mismatch returns
                    // 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x0038D55C  move $v0, $zero
                    if (!cond_0038D558)
                    {
                        // The rest of both strings is compared from the second character. A zero
                        // result from sub_0047C808 counts as a match.
                        ctx->SetS32(4, ctx->GetS32(18) + 1); // 0x0038D560  addiu $a0, $s2, 1
                        ctx->SetU64(31, 0x0038D56CUL); // 0x0038D564  jal 0x47c808
                        ctx->SetS32(5, ctx->GetS32(5) + 1); // 0x0038D568  addiu $a1, $a1, 1
                        sub_0047C808(ctx, ram);
                        bool cond_0038D56C = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x0038D570  move $v0, $zero
                        if (!cond_0038D56C)
                        {
                            // A match returns the entry address, not the string pointer.
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // 0x0038D578  move $v0, $s0
                        }
                    }
                }
                else
                {
                    // Bytes -37..-1 fall through and end with v0 = 0.
                    ctx->SetU64(2, ctx->GetS64(4) < -37L ? 1u : 0u); // 0x0038D57C  slti $v0, $a0, -0x25
                    bool cond_0038D580 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, -38); // 0x0038D584  li $v1, -0x26
                    if (!cond_0038D580)
                    {
                        ctx->SetS32(5, 0x004A0000); // lui $a1, 0x4a
                        // v1 = -38 - byte is never negative here. Byte -38 reads offset 0 of the
                        // a3 table; -40 reads offset 2.
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4)); // subu $v1, $v1, $a0
                        ctx->SetS32(5, ctx->GetS32(5) + -6472); // addiu $a1, $a1, -0x1948
                        ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(7)); // addu $a2, $v1, $a3
                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0)); // move $v1, $a2
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))); // lb $v0, ($a2)
                        ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1U)); // lb $a0, 1($v1)
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3)); // sll $v0, $v0, 3
                        // s0 = first*8 + 0x49E6B8 and s1 = s0 - second*8. For example 5 and -3
                        // give s0 = base+40 and s1 = base+64: three entries.
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(5)); // addu $s0, $v0, $a1
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 3)); // sll $a0, $a0, 3
                        ctx->SetS32(17, ctx->GetS32(16) - ctx->GetS32(4)); // subu $s1, $s0, $a0
                        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1u : 0u); // sltu $v0, $s0, $s1
                        // If s0 >= s1 (unsigned) the range is empty and the result is 0.
                        bool cond_rangeEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $v0, $zero
                        if (!cond_rangeEmpty)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, ($s0)
                            while (true)
                            {
                                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))); // lb $v1, ($s2)
                                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); // lb $v0, ($a1)
                                // A first-character mismatch skips the call and moves to the next
                                // 8-byte entry.
                                if (ctx->GetU64(3) != ctx->GetU64(2))
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + 8); // addiu $s0, $s0, 8
                                }
                                else
                                {
                                    ctx->SetS32(5, ctx->GetS32(5) + 1); // addiu $a1, $a1, 1
                                    ctx->SetU64(31, 0x0038D5E4UL); // jal 0x47c808
                                    ctx->SetS32(4, ctx->GetS32(18) + 1); // addiu $a0, $s2, 1
                                    sub_0047C808(ctx, ram);
                                    bool cond_matched = ctx->GetU64(2) == ctx->GetU64(0);
                                    // v0 = s0 is set whether or not the strings matched. It is
                                    // kept only on a match.
                                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $v0, $s0
                                    if (cond_matched)
                                    {
                                        resultSet = true;
                                        break;
                                    }
                                    ctx->SetS32(16, ctx->GetS32(16) + 8); // addiu $s0, $s0, 8
                                }
                                // When s0 reaches s1, v0 is 0, and that is the result.
                                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1u : 0u); // sltu $v0, $s0, $s1
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                // Loads the next candidate's string pointer.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $a1, ($s0)
                            }
                        }
                    }
                }
            }
        }
        // Every rejection path returns 0.
        if (!resultSet) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // 0x0038D5FC  move $v0, $zero
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304U)); // 0x0038D600  lq $s0, 0x130($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288U)); // 0x0038D604  lq $s1, 0x120($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272U)); // 0x0038D608  lq $s2, 0x110($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256U)); // 0x0038D60C  ld $ra, 0x100($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 320); // 0x0038D614  addiu $sp, $sp, 0x140
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // 0x0038D610  jr $ra
        return;
    }

    // sub_0038D618 @ 0x0038D618 (80 bytes)
    public static unsafe void sub_0038D618(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D618, ctx, ram)) return;
        // Leap-year test on signed year a1. Returns v0 = 1 for a leap year, else 0. Years not
        // divisible by 4 give 0.
        ctx->SetU64(2, ctx->GetU64(5) & 3u); // 0x0038D618  andi $v0, $a1, 3
        bool cond_0038D61C = ctx->GetU64(2) != ctx->GetU64(0);
        // The delay slot sets v1 = 0, which is returned when a1 & 3 is nonzero.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // 0x0038D620  move $v1, $zero
        if (!cond_0038D61C)
        {
            ctx->SetS32(2, 100); // 0x0038D624  li $v0, 0x64
            // The divisor is always 100, so the zero and overflow branches never run.
            int dividend100 = ctx->GetS32(5); // 0x0038D628  div $zero, $a1, $v0
            int divisor100 = ctx->GetS32(2);
            if (divisor100 == 0)
            {
                ctx->LO = (ulong)(dividend100 < 0 ? 1L : -1L);
                ctx->HI = (ulong)dividend100;
            }
            else if (dividend100 == int.MinValue && divisor100 == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000UL;
                ctx->HI = 0UL;
            }
            else
            {
                ctx->LO = (ulong)(dividend100 / divisor100);
                ctx->HI = (ulong)(dividend100 % divisor100);
            }
            // v0 holds 100 here, so this trap never fires.
            if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
            // C# % truncates toward zero, as MIPS div does. For example -100 % 100 = 0.
            ctx->SetU64(3, ctx->HI); // 0x0038D634  mfhi $v1
            bool cond_0038D638 = ctx->GetU64(3) != ctx->GetU64(0);
            // The delay slot sets v1 = 1, returned when year % 100 != 0. For example 2024 gives 1.
            ctx->SetS32(3, 1); // li $v1, 1
            if (!cond_0038D638)
            {
                ctx->SetS32(2, 400); // li $v0, 0x190
                int dividend400 = ctx->GetS32(5); // div $zero, $a1, $v0
                int divisor400 = ctx->GetS32(2);
                if (divisor400 == 0)
                {
                    ctx->LO = (ulong)(dividend400 < 0 ? 1L : -1L);
                    ctx->HI = (ulong)dividend400;
                }
                else if (dividend400 == int.MinValue && divisor400 == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(dividend400 / divisor400);
                    ctx->HI = (ulong)(dividend400 % divisor400);
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(3, ctx->HI); // mfhi $v1
                // Remainder 0 gives 1. So 2000 gives 1 and 1900 gives 0.
                ctx->SetU64(3, ctx->GetU64(3) < 1UL ? 1u : 0u); // sltiu $v1, $v1, 1
            }
        }
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0)); // move $v0, $v1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        return;
    }

    // sub_0038D660 @ 0x0038D660 (8 bytes)
    public static unsafe void sub_0038D660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D660, ctx, ram)) return;
        // sub_0038D668 subtracts 16 again, so its frame lands at the caller's sp and ra is written
        // at the caller's sp.
        ctx->SetS32(29, ctx->GetS32(29) + 16); // 0x0038D660  addiu $sp, $sp, 0x10
        sub_0038D668(ctx, ram);
    }

    // sub_0038D668 @ 0x0038D668 (208 bytes)
    public static unsafe void sub_0038D668(CpuContext* ctx, byte* ram)
    {
        // Days in month. a1 is the month index 0..11 and a2 the year for the leap test. a0 passes
        // through to that test. v0 is 28..31.
        if (RuntimeDispatcher.CheckEntry(0x0038D668, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // 0x0038D668  addiu $sp, $sp, -0x10
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // 0x0038D66C  move $a3, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // 0x0038D670  sd $ra, ($sp)
        // The compare is unsigned, so negative indexes also fail. Out-of-range months return 31
        // from the delay-slot li.
        ctx->SetU64(2, ctx->GetU64(5) < 12UL ? 1u : 0u); // 0x0038D674  sltiu $v0, $a1, 0xc
        bool cond_0038D678 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 31); // 0x0038D67C  li $a0, 0x1f
        if (!cond_0038D678)
        {
            ctx->SetS32(2, 0x004E0000); // 0x0038D680  lui $v0, 0x4e
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2)); // 0x0038D684  sll $v1, $a1, 2
            ctx->SetS32(2, ctx->GetS32(2) + 16848); // 0x0038D688  addiu $v0, $v0, 0x41d0
            ctx->SetS32(3, (int)(ctx->GetU32(3) + (uint)ctx->GetS32(2))); // 0x0038D68C  addu $v1, $v1, $v0
            // Table of code addresses at 0x4E41D0, 4 bytes per month. Month 1 reads 0x4E41D4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))); // 0x0038D690  lw $a0, ($v1)
            uint jumpTarget = ctx->GetU32(4);
            // Three targets run inline. Any other word goes through the dispatcher.
            switch (jumpTarget) // 0x0038D694  jr $a0
            {
                case 0x0038D69C:
                    ctx->SetS32(4, 31); // li $a0, 0x1f
                    break;
                case 0x0038D6A4:
                    // a0 was parked in a3 so it can be passed to sub_0038D618 here.
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0)); // 0x0038D6A4  move $a0, $a3
                    ctx->SetU64(31, 0x0038D6B0UL); // 0x0038D6A8  jal 0x38d618
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0)); // 0x0038D6AC  move $a1, $a2
                    sub_0038D618(ctx, ram);
                    ctx->SetS32(4, 28); // 0x0038D6B0  li $a0, 0x1c
                    ctx->SetS32(3, 29); // 0x0038D6B4  li $v1, 0x1d
                    // Result is 28, or 29 when the leap test returns nonzero.
                    if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3)); // movn $a0, $v1, $v0
                    break;
                case 0x0038D6C0:
                    ctx->SetS32(4, 30); // 0x0038D6C0  li $a0, 0x1e
                    break;
                default:
                    // This path returns without the epilogue below, so ra and sp are not restored
                    // in this routine.
                    RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                    return;
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, ($sp)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move $v0, $a0
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $sp, $sp, 0x10
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        return;
    }
    // === END RecompiledFunctions ===
}
