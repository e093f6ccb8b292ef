using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 0x80-byte frame saving s0–s2 and ra. The incoming a0 stays in s0, a1 is kept at
    /// sp+0x30, and a2 stays in s2 until sub_0040DFA0.
    /// </summary>
    public static void sub_0040DD78(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body never runs, so sp is not adjusted and OnReturn is
        // not called from here.
        if (RuntimeDispatcher.CheckEntry(0x40DD78, ctx, ram)) return;
        // addiu $sp, $sp, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128); // 0x40DD78
        // sq $s0, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16)); // 0x40DD7C
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + 0); // 0x40DD80
        // sq $s1, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17)); // 0x40DD84
        // sq $s2, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18)); // 0x40DD88
        // sw $a1, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(5)); // 0x40DD8C
        // addu $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(6) + 0); // 0x40DD90
        // sd $ra, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31)); // 0x40DD94
        // lui $a1, 0xFFFF
        ctx->SetS32(5, -65536); // 0x40DD98
        // sw $s0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16)); // 0x40DD9C
        // ori $a1, $a1, 0xFFFF
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu); // 0x40DDA0
        // lw $v1, 0x0($s0)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // 0x40DDA4
        // sw $zero, 0x34($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0)); // 0x40DDA8
        // lh $a0, 0x10($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))); // 0x40DDAC
        // lw $v0, 0x14($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20))); // 0x40DDB0
        // jalr reads its target before its delay slot runs. Capturing it first keeps that order
        // even when a delay-slot instruction writes the same register.
        var t_ = ctx->GetU32(2); // jalr $v0 — target from register lattice
        // ra is the jalr address plus 8, past the delay slot. The delay slot is the addu on the
        // next line, and it runs before the call.
        ctx->SetU64(31, 0x0040DDBC); // 0x40DDB4
        // addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // 0x40DDB8
        // this is s0 plus the signed halfword adjustment at table offset 0x10, and the target
        // comes from offset 0x14. Example: an adjustment of -8 gives s0 - 8. a1 is -1, because the
        // lui/ori pair sets all 64 bits.
        RuntimeDispatcher.CallIndirect(t_, ctx, ram);
        // addiu $s1, $sp, 0x10
        ctx->SetS32(17, ctx->GetS32(29) + 16); // 0x40DDBC
        // addiu $a1, $s0, 0xD18
        ctx->SetS32(5, ctx->GetS32(16) + 3352); // 0x40DDC0
        // addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + 0); // 0x40DDC4
        // ra is the jal address plus 8. The a2 setup on the next line is the delay slot and runs
        // before the call. a0 is the buffer at sp+0x10, kept in s1 for later.
        ctx->SetU64(31, 0x0040DDD0); // 0x40DDC8
        // addiu $a2, $sp, 0x30
        ctx->SetS32(6, ctx->GetS32(29) + 48); // 0x40DDCC
        sub_004142B0(ctx, ram);
        // addiu $a0, $sp, 0x20
        ctx->SetS32(4, ctx->GetS32(29) + 32); // 0x40DDD0
        ctx->SetU64(31, 0x0040DDDC); // 0x40DDD4
        // addiu $a1, $s0, 0xD1C
        ctx->SetS32(5, ctx->GetS32(16) + 3356); // 0x40DDD8
        sub_004142A0(ctx, ram);
        // lw $v1, 0x10($sp)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16))); // 0x40DDDC
        // lw $v0, 0x20($sp)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32))); // 0x40DDE0
        // Both words were sign-extended on load, so this 64-bit compare matches a 32-bit compare
        // of the words at sp+0x10 and sp+0x20.
        bool c_ = ctx->GetU64(3) == ctx->GetU64(2);
        // lw $a1, 0x30($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48)));
        // The a1 load above is a delay-slot instruction and runs on both paths. On the unequal
        // path, the word at offset 4 of the pointer returned in v0 replaces the saved a1 at
        // sp+0x30.
        if (!c_)
        {
        ctx->SetU64(31, 0x0040DDF4);
        // addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + 0);
        sub_00414310(ctx, ram);
        // lw $v1, 0x4($v0)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4))); // 0x40DDF4
        // sw $v1, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3)); // 0x40DDF8
        // lw $a1, 0x30($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48))); // 0x40DDFC
        }
        // addiu $a0, $s0, 0xD04
        ctx->SetS32(4, ctx->GetS32(16) + 3332); // 0x40DE00
        ctx->SetU64(31, 0x0040DE0C); // 0x40DE04
        // addiu $a2, $sp, 0x34
        ctx->SetS32(6, ctx->GetS32(29) + 52); // 0x40DE08
        // a2 points at sp+0x34, which was zeroed at entry. If the callee leaves it untouched, it
        // reads back as zero and the else path runs.
        sub_00413300(ctx, ram);
        // lw $a1, 0x34($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52))); // 0x40DE0C
        // Both paths end in the same call through slot 0x18/0x1C on the object saved at sp+0. Only
        // a nonzero word first goes to sub_0040DFA0, together with s0 and the incoming a2.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0);
        ctx->SetU64(31, 0x0040DE40); // 0x40DE38
        // addu $a2, $s2, $zero
        ctx->SetU64(6, ctx->GetU64(18) + 0); // 0x40DE3C
        sub_0040DFA0(ctx, ram);
        // lw $a1, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))); // 0x40DE40
        // lw $v1, 0x0($a1)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))); // 0x40DE44
        // lh $a0, 0x18($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))); // 0x40DE48
        // lw $v0, 0x1C($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))); // 0x40DE4C
        var t_1 = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040DE58); // 0x40DE50
        // addu $a0, $a1, $a0
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // 0x40DE54
        RuntimeDispatcher.CallIndirect(t_1, ctx, ram);
        }
        else
        {
        // lw $a1, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))); // 0x40DE18
        // lw $v1, 0x0($a1)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))); // 0x40DE1C
        // lh $a0, 0x18($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24))); // 0x40DE20
        // lw $v0, 0x1C($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))); // 0x40DE24
        var t_0 = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040DE30); // 0x40DE28
        // addu $a0, $a1, $a0
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // 0x40DE2C
        RuntimeDispatcher.CallIndirect(t_0, ctx, ram);
        }
        // lq $s0, 0x70($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lq $s1, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // 0x40DE5C
        // lq $s2, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // 0x40DE60
        // ld $ra, 0x40($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64)); // 0x40DE64
        // addiu $sp, $sp, 0x80
        ctx->SetS32(29, ctx->GetS32(29) + 128); // 0x40DE6C
        // Called with ra as reloaded from the frame, after sp is restored.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 0x60-byte frame saving s0–s3 and ra. s0, s1 and s2 hold the incoming a0, a1 and a2.
    /// If the word at 0x5A8674 is nonzero and its slot-0x58 call returns nonzero, nothing else
    /// runs.
    /// </summary>
    public static void sub_0040DE70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40DE70, ctx, ram)) return;
        // addiu $sp, $sp, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96); // 0x40DE70
        // lui $v0, 0x5B
        ctx->SetS32(2, 5963776); // 0x40DE74
        // sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // 0x40DE78
        // sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // 0x40DE7C
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + 0); // 0x40DE80
        // sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // 0x40DE84
        // addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + 0); // 0x40DE88
        // sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // 0x40DE8C
        // addu $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(6) + 0); // 0x40DE90
        // lw $a3, -0x798C($v0)
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180))); // 0x40DE94
        // addu $s3, $v0, $zero
        ctx->SetU64(19, ctx->GetU64(2) + 0); // 0x40DE98
        // The address is 0x5B0000 plus 0xFFFF8674. The uint addition wraps modulo 2^32, giving
        // 0x5B0000 - 0x798C = 0x5A8674. The test comes before the ra store because that store is
        // the branch delay slot and runs on both paths.
        bool b_ = ctx->GetU64(7) == ctx->GetU64(0);
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        bool done = false;
        if (!b_)
        {
        // lw $v1, 0x0($a3)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)))); // 0x40DEA4
        // addu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + 0); // 0x40DEA8
        // addu $a2, $s1, $zero
        ctx->SetU64(6, ctx->GetU64(17) + 0); // 0x40DEAC
        // lh $a0, 0x58($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88))); // 0x40DEB0
        // lw $v0, 0x5C($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92))); // 0x40DEB4
        var t_ = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040DEC0); // 0x40DEB8
        // addu $a0, $a3, $a0
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // 0x40DEBC
        RuntimeDispatcher.CallIndirect(t_, ctx, ram);
        // A nonzero result from slot 0x58/0x5C ends the routine. Only s0 is restored here; the
        // rest is restored in the shared epilogue.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // lq $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        done = true;
        }
        }
        if (!done)
        {
        // sw $s0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16)); // 0x40DEC8
        // lui $a1, 0xFFFF
        ctx->SetS32(5, -65536); // 0x40DECC
        // ori $a1, $a1, 0xFFFF
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu); // 0x40DED0
        // lw $v1, 0x0($s0)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // 0x40DED4
        // sw $zero, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0)); // 0x40DED8
        // lh $a0, 0x10($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))); // 0x40DEDC
        // lw $v0, 0x14($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20))); // 0x40DEE0
        var t_0 = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040DEEC); // 0x40DEE4
        // addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // 0x40DEE8
        RuntimeDispatcher.CallIndirect(t_0, ctx, ram);
        // addu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + 0); // 0x40DEEC
        // addiu $a0, $s0, 0xD04
        ctx->SetS32(4, ctx->GetS32(16) + 3332); // 0x40DEF0
        ctx->SetU64(31, 0x0040DEFC); // 0x40DEF4
        // ori $a2, $sp, 0x4
        ctx->SetU64(6, ctx->GetU64(29) | 4ul); // 0x40DEF8
        // a2 is sp|4. That equals sp+4 because sp stays 16-byte aligned, as the quadword stores at
        // sp offsets need. The word there was zeroed above and is read back after the call.
        sub_00413300(ctx, ram);
        // lw $a1, 0x4($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4))); // 0x40DEFC
        // Three cases leave a1 as the saved s0 and fall to the tail below: a zero word, a zero
        // signed halfword at +0xC, or a nonzero halfword at +0xE. Only a nonzero word with +0xC
        // nonzero and +0xE zero goes to sub_0040DFA0 and finishes there.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
        // lw $a1, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        }
        else
        {
        // lh $v0, 0xC($a1)
        ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 12)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // lw $a1, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        }
        else
        {
        // lhu $v0, 0xE($a1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 14));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // lw $a1, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        }
        else
        {
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + 0);
        ctx->SetU64(31, 0x0040DF2C);
        // addu $a2, $s2, $zero
        ctx->SetU64(6, ctx->GetU64(18) + 0);
        sub_0040DFA0(ctx, ram);
        // lw $a1, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        // lw $v1, 0x0($a1)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        // lh $a0, 0x18($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
        // lw $v0, 0x1C($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
        var t_1 = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040DF44);
        // addu $a0, $a1, $a0
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t_1, ctx, ram);
        // lq $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        done = true;
        }
        }
        }
        // a1 is the saved s0 on every route that reaches here. After the slot-0x18 call, the
        // object at 0x5A8674 is called through slot 0x60 with s0 and s1.
        if (!done)
        {
        // lw $v1, 0x0($a1)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        // lh $a0, 0x18($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24)));
        // lw $v0, 0x1C($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28)));
        var t_2 = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040DF60);
        // addu $a0, $a1, $a0
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t_2, ctx, ram);
        // lw $a3, -0x798C($s3)
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294936180)));
        // addu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + 0);
        // addu $a2, $s1, $zero
        ctx->SetU64(6, ctx->GetU64(17) + 0);
        // lw $v0, 0x0($a3)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        // lh $a0, 0x60($v0)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96)));
        // lw $v1, 0x64($v0)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100)));
        var t_3 = ctx->GetU32(3); // jalr $v1 — target from register lattice
        ctx->SetU64(31, 0x0040DF80);
        // addu $a0, $a3, $a0
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t_3, ctx, ram);
        // lq $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        }
        // lq $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $s3, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // addiu $sp, $sp, 0x60
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 0x40-byte frame. s1 takes a0 and s0 takes a1, matching the callers above, which pass
    /// their own s0 in a0 and the word read back after sub_00413300 in a1.
    /// </summary>
    public static void sub_0040DFA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x40DFA0, ctx, ram)) return;
        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64); // 0x40DFA0
        // lui $v0, 0x5B
        ctx->SetS32(2, 5963776); // 0x40DFA4
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // 0x40DFA8
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // 0x40DFAC
        // addu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + 0); // 0x40DFB0
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // 0x40DFB4
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + 0); // 0x40DFB8
        // lw $a3, -0x798C($v0)
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294936180))); // 0x40DFBC
        // addu $s2, $a2, $zero
        ctx->SetU64(18, ctx->GetU64(6) + 0); // 0x40DFC0
        bool b_ = ctx->GetU64(7) == ctx->GetU64(0);
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool done = false;
        if (!b_)
        {
        // lw $v1, 0x0($a3)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)))); // 0x40DFCC
        // addu $a1, $s1, $zero
        ctx->SetU64(5, ctx->GetU64(17) + 0); // 0x40DFD0
        // lw $a2, 0x8($s0)
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))); // 0x40DFD4
        // lh $a0, 0x58($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88))); // 0x40DFD8
        // lw $v0, 0x5C($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92))); // 0x40DFDC
        var t_ = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040DFE8); // 0x40DFE0
        // addu $a0, $a3, $a0
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // 0x40DFE4
        // a1 is s1, the incoming a0, and a2 is the word at s0+8.
        RuntimeDispatcher.CallIndirect(t_, ctx, ram);
        // A nonzero result ends the routine. Only s0 is restored here; s1, s2 and ra are restored
        // in the shared epilogue.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        done = true;
        }
        }
        if (!done)
        {
        // lw $v0, 0x44($s1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68)));
        // A zero word at s1+0x44 returns at once, without calling sub_003DCA98 or sub_003DCB78.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
        // lui $a1, 0xFFFF
        ctx->SetS32(5, -65536);
        // addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + 0);
        ctx->SetU64(31, 0x0040E00C);
        // ori $a1, $a1, 0xFFFF
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFu);
        // Called with s1 and a1 = -1. Every path from here reaches sub_003DCB78 with s1 before
        // returning.
        sub_003DCA98(ctx, ram);
        bool updateModel = false;
        // lh $v1, 0xC($s0)
        ctx->SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12))); // 0x40E00C
        // Read signed, so only counts from 1 to 32767 are decremented. Zero, and halfwords of
        // 0x8000 and up (negative), are left alone and skip both zero-count paths below. Example:
        // 1 is stored back as 0, and the checks on the reloaded halfword then see that 0.
        if (ctx->GetS64(3) > 0L)
        {
        // lhu $v0, 0xC($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12));
        // addu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + 0);
        // addiu $v0, $v0, -1
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // sh $v0, 0xC($s0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 12, (ushort)ctx->GetU32(2));
        // lw $v1, 0xD34($s1)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 3380)));
        // lh $a0, 0x50($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80)));
        // lw $v0, 0x54($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84)));
        // The table pointer is read from s1+0xD34, but the adjustment is added to s1 itself. a1 is
        // s0.
        var t_0 = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040E03C);
        // addu $a0, $s1, $a0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t_0, ctx, ram);
        // Captured before the next load, because that halfword lands in v0 and overwrites the call
        // result.
        bool e_ = ctx->GetU64(2) == ctx->GetU64(0);
        // lh $v0, 0xC($s0)
        ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12)));
        if (!e_ && ctx->GetU64(18) != ctx->GetU64(0))
        {
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // lw $v0, 0x0($s0)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // lh $a0, 0x68($v0)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104)));
        // lw $v1, 0x6C($v0)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108)));
        var t_1 = ctx->GetU32(3); // jalr $v1 — target from register lattice
        ctx->SetU64(31, 0x0040E068);
        // addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t_1, ctx, ram);
        // lhu $v0, 0xE($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 14));
        bool c_ = ctx->GetU64(2) != ctx->GetU64(0);
        // addu $a1, $s0, $zero
        ctx->SetU64(5, ctx->GetU64(16) + 0);
        if (!c_)
        {
        ctx->SetU64(31, 0x0040E07C);
        // addiu $a0, $s1, 0x54
        ctx->SetS32(4, ctx->GetS32(17) + 84);
        // Runs only when the count reached zero and the halfword at +0xE is zero. a0 is s1+0x54
        // and a1 is s0.
        sub_00413AD0(ctx, ram);
        }
        }
        }
        else if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // lw $a1, 0x8($s0)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
        updateModel = true;
        }
        }
        if (!updateModel)
        {
        ctx->SetU64(31, 0x0040E094);
        // addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + 0);
        sub_003DCB78(ctx, ram);
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
        ctx->SetU64(31, 0x0040E0A4);
        // addiu $a0, $s1, 0xD04
        ctx->SetS32(4, ctx->GetS32(17) + 3332);
        // a0 is s1+0xD04, and a1 is the word at s0+8 loaded in the else-if. After sub_003DCB78,
        // the object in s0 is called through slot 0x08/0x0C.
        sub_0040E328(ctx, ram);
        ctx->SetU64(31, 0x0040E0AC);
        // addu $a0, $s1, $zero
        ctx->SetU64(4, ctx->GetU64(17) + 0);
        sub_003DCB78(ctx, ram);
        // lw $v1, 0x0($s0)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // lh $a0, 0x8($v1)
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8)));
        // lw $v0, 0xC($v1)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
        var t_2 = ctx->GetU32(2); // jalr $v0 — target from register lattice
        ctx->SetU64(31, 0x0040E0C0);
        // addu $a0, $s0, $a0
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t_2, ctx, ram);
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        }
        }
        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
