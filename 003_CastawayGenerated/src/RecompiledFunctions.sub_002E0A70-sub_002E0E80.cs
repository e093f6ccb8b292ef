using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
/// <summary>
/// Each method runs the guest routine at the address in its name against the CPU context and guest
/// RAM. Registers are used by MIPS number: 0 is $zero, 2 and 3 are $v0 and $v1, 4 and 5 are $a0 and
/// $a1, 16 to 18 are $s0 to $s2, 29 is $sp and 31 is $ra. A call sets $ra first, then runs the
/// branch delay-slot instruction, then invokes the callee directly.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // sub_002E0A70 @ 0x002E0A70
    public static void sub_002E0A70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped. No frame is pushed and OnReturn
        // is not reached from this method, so anything placed above this check runs even then.
        if (RuntimeDispatcher.CheckEntry(0x002E0A70u, ctx, ram)) return;
        // 002E0A70: addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 002E0A74: lui $v0, 0x50d0
        ctx->SetS32(2, 5308416);
        // 002E0A78: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 002E0A7C: lui $a1, 0x4d00
        ctx->SetS32(5, 5046272);
        // 002E0A80: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 002E0A84: or $s1, $a0, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002E0A88: addiu $s2, $v0, 0x4d30
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        // 002E0A8C: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 002E0A90: addiu $a1, $a1, -0x1e0
        ctx->SetS32(5, ctx->GetS32(5) + -480);
        // 002E0A94: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002E0A98: or $a0, $s2, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002E0A9C: jal 0x0034a9e8
        ctx->SetU64(31, 0x002E0AA4ul);
        // 002E0AA0: addiu $s0, $s1, 0xb4
        ctx->SetS32(16, ctx->GetS32(17) + 180);
        // The delay slot has already set $s0 to $s1 + 180 (0xb4), the field pointer used after the
        // lookup. The arguments here are $a0 = $s2 and $a1 = its base + (-480).
        sub_0034A9E8(ctx, ram);
        // 002E0AA4: beq $v0, $0, 0x002e0aac
        bool branchCond20488888 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002E0AA8: or $a1, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // $a1 is zeroed in the delay slot on both paths, so a zero result from sub_0034A9E8 passes
        // 0 on. Any other result is treated as an address, and the word stored there is passed
        // instead.
        if (!branchCond20488888) {
            // 002E0AAC: lw $a1, 0x0($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
        }
        // 002E0AB0: jal 0x00261738
        ctx->SetU64(31, 0x002E0AB8ul);
        // 002E0AB4: or $a0, $s0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Later field offsets rely on $s1 still holding the incoming $a0 after this and the
        // following calls.
        sub_00261738(ctx, ram);
        // 002E0AB8: addiu $s0, $s1, 0xbc
        ctx->SetS32(16, ctx->GetS32(17) + 188);
        // 002E0ABC: lui $a1, 0x4d00
        ctx->SetS32(5, 5046272);
        // 002E0AC0: or $a0, $s2, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002E0AC4: jal 0x0034a9e8
        ctx->SetU64(31, 0x002E0ACCul);
        // 002E0AC8: addiu $a1, $a1, -0x220
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        // The second lookup feeds the field at $s1 + 188 (0xbc). Its offset of -544 is the same in
        // all three functions of this shape.
        sub_0034A9E8(ctx, ram);
        // 002E0ACC: beq $v0, $0, 0x002e0ad4
        bool branchCond37167996 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002E0AD0: or $a1, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCond37167996) {
            // 002E0AD4: lw $a1, 0x0($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
        }
        // 002E0AD8: jal 0x00261738
        ctx->SetU64(31, 0x002E0AE0ul);
        // 002E0ADC: or $a0, $s0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0AE0: lui $s0, 0x4d00
        ctx->SetS32(16, 5046272);
        // 002E0AE4: addiu $a0, $s1, 0xc0
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        // 002E0AE8: addiu $s0, $s0, -0x768
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        // 002E0AEC: jal 0x00261738
        ctx->SetU64(31, 0x002E0AF4ul);
        // 002E0AF0: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Fields 192 and 196 both receive the $s0 value (base - 1896). $a1 is reloaded from $s0
        // before the next call because argument registers are not preserved across calls.
        sub_00261738(ctx, ram);
        // 002E0AF4: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 002E0AF8: jal 0x00261738
        ctx->SetU64(31, 0x002E0B00ul);
        // 002E0AFC: addiu $a0, $s1, 0xc4
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // 002E0B00: addiu $v1, $0, 0x1
        ctx->SetS32(3, 1);
        // 002E0B04: addiu $v0, $0, 0x3
        ctx->SetS32(2, 3);
        // 002E0B08: sw $0, 0x9c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, (uint)(0));
        // 002E0B0C: addiu $a0, $s1, 0x88
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        // 002E0B10: sw $0, 0x8c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, (uint)(0));
        // 002E0B14: sw $0, 0x98($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, (uint)(0));
        // 002E0B18: sw $0, 0x94($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, (uint)(0));
        // 002E0B1C: sw $v1, 0xa8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, (uint)(ctx->GetU32(3)));
        // 002E0B20: sw $v0, 0x90($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, (uint)(ctx->GetU32(2)));
        // $ra is set before the delay-slot store, so field 136 (0x88) is written before
        // sub_002BB5B8 runs. The callee gets $a0 = $s1 + 136. After this sequence the fields hold
        // 0x88 = 1, 0x8c = 0, 0x90 = 3, 0x94 = 0, 0x98 = 0, 0x9c = 0 and 0xa8 = 1.
        ctx->SetU64(31, 0x002E0B2Cul);
        // 002E0B24: jal 0x002bb5b8
        // 002E0B28: sw $v1, 0x88($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, (uint)(ctx->GetU32(3)));
        sub_002BB5B8(ctx, ram);
        // 002E0B2C: lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 002E0B30: lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 002E0B34: lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002E0B38: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0B3C: addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // The restores mirror the prologue: $s0 from 48, $s1 from 32, $s2 from 16, $ra from 0,
        // then sp += 64. Control leaves through the dispatcher with the reloaded $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E0B48 @ 0x002E0B48
    public static void sub_002E0B48(CpuContext* ctx, byte* ram)
    {
        // This has the same steps as sub_002E0A70. Only the first lookup's offset differs: -448
        // here, -480 there.
        if (RuntimeDispatcher.CheckEntry(0x002E0B48u, ctx, ram)) return;
        // 002E0B48: addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 002E0B4C: lui $v0, 0x50d0
        ctx->SetS32(2, 5308416);
        // 002E0B50: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 002E0B54: lui $a1, 0x4d00
        ctx->SetS32(5, 5046272);
        // 002E0B58: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 002E0B5C: or $s1, $a0, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002E0B60: addiu $s2, $v0, 0x4d30
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        // 002E0B64: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 002E0B68: addiu $a1, $a1, -0x1c0
        ctx->SetS32(5, ctx->GetS32(5) + -448);
        // 002E0B6C: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002E0B70: or $a0, $s2, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002E0B74: jal 0x0034a9e8
        ctx->SetU64(31, 0x002E0B7Cul);
        // 002E0B78: addiu $s0, $s1, 0xb4
        ctx->SetS32(16, ctx->GetS32(17) + 180);
        sub_0034A9E8(ctx, ram);
        // 002E0B7C: beq $v0, $0, 0x002e0b84
        bool branchCond87991005 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002E0B80: or $a1, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero lookup result passes 0, as in sub_002E0A70.
        if (!branchCond87991005) {
            // 002E0B84: lw $a1, 0x0($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
        }
        // 002E0B88: jal 0x00261738
        ctx->SetU64(31, 0x002E0B90ul);
        // 002E0B8C: or $a0, $s0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0B90: addiu $s0, $s1, 0xbc
        ctx->SetS32(16, ctx->GetS32(17) + 188);
        // 002E0B94: lui $a1, 0x4d00
        ctx->SetS32(5, 5046272);
        // 002E0B98: or $a0, $s2, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002E0B9C: jal 0x0034a9e8
        ctx->SetU64(31, 0x002E0BA4ul);
        // 002E0BA0: addiu $a1, $a1, -0x220
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        sub_0034A9E8(ctx, ram);
        // 002E0BA4: beq $v0, $0, 0x002e0bac
        bool branchCond48939186 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002E0BA8: or $a1, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCond48939186) {
            // 002E0BAC: lw $a1, 0x0($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
        }
        // 002E0BB0: jal 0x00261738
        ctx->SetU64(31, 0x002E0BB8ul);
        // 002E0BB4: or $a0, $s0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0BB8: lui $s0, 0x4d00
        ctx->SetS32(16, 5046272);
        // 002E0BBC: addiu $a0, $s1, 0xc0
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        // 002E0BC0: addiu $s0, $s0, -0x768
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        // 002E0BC4: jal 0x00261738
        ctx->SetU64(31, 0x002E0BCCul);
        // 002E0BC8: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0BCC: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 002E0BD0: jal 0x00261738
        ctx->SetU64(31, 0x002E0BD8ul);
        // 002E0BD4: addiu $a0, $s1, 0xc4
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // 002E0BD8: addiu $v1, $0, 0x1
        ctx->SetS32(3, 1);
        // 002E0BDC: addiu $v0, $0, 0x3
        ctx->SetS32(2, 3);
        // 002E0BE0: sw $0, 0x9c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, (uint)(0));
        // 002E0BE4: addiu $a0, $s1, 0x88
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        // 002E0BE8: sw $0, 0x8c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, (uint)(0));
        // 002E0BEC: sw $0, 0x98($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, (uint)(0));
        // 002E0BF0: sw $0, 0x94($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, (uint)(0));
        // 002E0BF4: sw $v1, 0xa8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, (uint)(ctx->GetU32(3)));
        // 002E0BF8: sw $v0, 0x90($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, (uint)(ctx->GetU32(2)));
        // $ra is set before the delay-slot store to field 136, so the store lands before the call.
        ctx->SetU64(31, 0x002E0C04ul);
        // 002E0BFC: jal 0x002bb5b8
        // 002E0C00: sw $v1, 0x88($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, (uint)(ctx->GetU32(3)));
        sub_002BB5B8(ctx, ram);
        // 002E0C04: lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 002E0C08: lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 002E0C0C: lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002E0C10: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0C14: addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // This frame is 64 bytes, restored the same way as in sub_002E0A70.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E0C20 @ 0x002E0C20
    public static void sub_002E0C20(CpuContext* ctx, byte* ram)
    {
        // This has the same steps as sub_002E0A70. Only the first lookup's offset differs: -416
        // here.
        if (RuntimeDispatcher.CheckEntry(0x002E0C20u, ctx, ram)) return;
        // 002E0C20: addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 002E0C24: lui $v0, 0x50d0
        ctx->SetS32(2, 5308416);
        // 002E0C28: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 002E0C2C: lui $a1, 0x4d00
        ctx->SetS32(5, 5046272);
        // 002E0C30: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 002E0C34: or $s1, $a0, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002E0C38: addiu $s2, $v0, 0x4d30
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        // 002E0C3C: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 002E0C40: addiu $a1, $a1, -0x1a0
        ctx->SetS32(5, ctx->GetS32(5) + -416);
        // 002E0C44: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002E0C48: or $a0, $s2, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002E0C4C: jal 0x0034a9e8
        ctx->SetU64(31, 0x002E0C54ul);
        // 002E0C50: addiu $s0, $s1, 0xb4
        ctx->SetS32(16, ctx->GetS32(17) + 180);
        sub_0034A9E8(ctx, ram);
        // 002E0C54: beq $v0, $0, 0x002e0c5c
        bool branchCond94926957 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002E0C58: or $a1, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero lookup result passes 0 to sub_00261738.
        if (!branchCond94926957) {
            // 002E0C5C: lw $a1, 0x0($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
        }
        // 002E0C60: jal 0x00261738
        ctx->SetU64(31, 0x002E0C68ul);
        // 002E0C64: or $a0, $s0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0C68: addiu $s0, $s1, 0xbc
        ctx->SetS32(16, ctx->GetS32(17) + 188);
        // 002E0C6C: lui $a1, 0x4d00
        ctx->SetS32(5, 5046272);
        // 002E0C70: or $a0, $s2, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 002E0C74: jal 0x0034a9e8
        ctx->SetU64(31, 0x002E0C7Cul);
        // 002E0C78: addiu $a1, $a1, -0x220
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        sub_0034A9E8(ctx, ram);
        // 002E0C7C: beq $v0, $0, 0x002e0c84
        bool branchCond96482949 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002E0C80: or $a1, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCond96482949) {
            // 002E0C84: lw $a1, 0x0($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
        }
        // 002E0C88: jal 0x00261738
        ctx->SetU64(31, 0x002E0C90ul);
        // 002E0C8C: or $a0, $s0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0C90: lui $s0, 0x4d00
        ctx->SetS32(16, 5046272);
        // 002E0C94: addiu $a0, $s1, 0xc0
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        // 002E0C98: addiu $s0, $s0, -0x768
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        // 002E0C9C: jal 0x00261738
        ctx->SetU64(31, 0x002E0CA4ul);
        // 002E0CA0: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0CA4: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 002E0CA8: jal 0x00261738
        ctx->SetU64(31, 0x002E0CB0ul);
        // 002E0CAC: addiu $a0, $s1, 0xc4
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // 002E0CB0: addiu $v1, $0, 0x1
        ctx->SetS32(3, 1);
        // 002E0CB4: addiu $v0, $0, 0x3
        ctx->SetS32(2, 3);
        // 002E0CB8: sw $0, 0x9c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, (uint)(0));
        // 002E0CBC: addiu $a0, $s1, 0x88
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        // 002E0CC0: sw $0, 0x8c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, (uint)(0));
        // 002E0CC4: sw $0, 0x98($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, (uint)(0));
        // 002E0CC8: sw $0, 0x94($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, (uint)(0));
        // 002E0CCC: sw $v1, 0xa8($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, (uint)(ctx->GetU32(3)));
        // 002E0CD0: sw $v0, 0x90($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, (uint)(ctx->GetU32(2)));
        // $ra is set before the delay-slot store to field 136, so the store lands before the call.
        ctx->SetU64(31, 0x002E0CDCul);
        // 002E0CD4: jal 0x002bb5b8
        // 002E0CD8: sw $v1, 0x88($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, (uint)(ctx->GetU32(3)));
        sub_002BB5B8(ctx, ram);
        // 002E0CDC: lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 002E0CE0: lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 002E0CE4: lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002E0CE8: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0CEC: addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E0CF8 @ 0x002E0CF8
    public static void sub_002E0CF8(CpuContext* ctx, byte* ram)
    {
        // This has one lookup (offset -384), which feeds field 180. Fields 188, 192 and 196 then
        // all get the same $s0 value. The 48-byte frame saves only $s0, $s1 and $ra.
        if (RuntimeDispatcher.CheckEntry(0x002E0CF8u, ctx, ram)) return;
        // 002E0CF8: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 002E0CFC: lui $a1, 0x4d00
        ctx->SetS32(5, 5046272);
        // 002E0D00: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 002E0D04: addiu $a1, $a1, -0x180
        ctx->SetS32(5, ctx->GetS32(5) + -384);
        // 002E0D08: or $s1, $a0, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002E0D0C: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 002E0D10: lui $a0, 0x50d0
        ctx->SetS32(4, 5308416);
        // 002E0D14: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002E0D18: addiu $a0, $a0, 0x4d30
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        // 002E0D1C: jal 0x0034a9e8
        ctx->SetU64(31, 0x002E0D24ul);
        // 002E0D20: addiu $s0, $s1, 0xb4
        ctx->SetS32(16, ctx->GetS32(17) + 180);
        sub_0034A9E8(ctx, ram);
        // 002E0D24: beq $v0, $0, 0x002e0d2c
        bool branchCond57387062 = ctx->GetU64(2) == ctx->GetU64(0);
        // 002E0D28: or $a1, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero lookup result passes 0; otherwise the word at the returned address is passed.
        if (!branchCond57387062) {
            // 002E0D2C: lw $a1, 0x0($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u)));
        }
        // 002E0D30: jal 0x00261738
        ctx->SetU64(31, 0x002E0D38ul);
        // 002E0D34: or $a0, $s0, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0D38: lui $s0, 0x4d00
        ctx->SetS32(16, 5046272);
        // 002E0D3C: addiu $a0, $s1, 0xbc
        ctx->SetS32(4, ctx->GetS32(17) + 188);
        // 002E0D40: addiu $s0, $s0, -0x768
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        // 002E0D44: jal 0x00261738
        ctx->SetU64(31, 0x002E0D4Cul);
        // 002E0D48: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // $s0 is reused for each of the three stores, and $a1 is recopied from it before every
        // call.
        sub_00261738(ctx, ram);
        // 002E0D4C: addiu $a0, $s1, 0xc0
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        // 002E0D50: jal 0x00261738
        ctx->SetU64(31, 0x002E0D58ul);
        // 002E0D54: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // 002E0D58: or $a1, $s0, $0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // 002E0D5C: jal 0x00261738
        ctx->SetU64(31, 0x002E0D64ul);
        // 002E0D60: addiu $a0, $s1, 0xc4
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // 002E0D64: addiu $v1, $0, 0x1
        ctx->SetS32(3, 1);
        // 002E0D68: sw $0, 0xa4($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, (uint)(0));
        // 002E0D6C: sw $0, 0x88($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, (uint)(0));
        // 002E0D70: addiu $a0, $s1, 0x88
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        // 002E0D74: sw $0, 0x8c($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, (uint)(0));
        // Here 0xa4, 0x88 and 0x8c are zeroed and 0x94 is set to 1 before sub_002BB5B8 gets $s1 +
        // 136. Fields 0x90, 0x98, 0x9c and 0xa8 are not written.
        ctx->SetU64(31, 0x002E0D80ul);
        // 002E0D78: jal 0x002bb5b8
        // 002E0D7C: sw $v1, 0x94($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, (uint)(ctx->GetU32(3)));
        sub_002BB5B8(ctx, ram);
        // 002E0D80: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 002E0D84: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002E0D88: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0D8C: addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // The frame is 48 bytes: $s0 at 32, $s1 at 16, $ra at 0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E0D98 @ 0x002E0D98
    public static void sub_002E0D98(CpuContext* ctx, byte* ram)
    {
        // This returns $v0 = 1 and stores two freshly read words into fields 288 and 292 (0x120,
        // 0x124) when either differs from the stored pair. It returns 0 and leaves the fields as
        // they were when both match.
        if (RuntimeDispatcher.CheckEntry(0x002E0D98u, ctx, ram)) return;
        // 002E0D98: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 002E0D9C: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 002E0DA0: or $a1, $sp, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 002E0DA4: or $s0, $a0, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 002E0DA8: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 002E0DAC: sw $0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(0));
        // 002E0DB0: jal 0x0034f260
        ctx->SetU64(31, 0x002E0DB8ul);
        // 002E0DB4: or $a0, $0, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // The call gets $a0 = 0 and $a1 = sp + 0. That slot was zeroed first, so if the callee
        // leaves it unwritten the comparison sees 0.
        sub_0034F260(ctx, ram);
        // 002E0DB8: addiu $a0, $0, 0x1
        ctx->SetS32(4, 1);
        // 002E0DBC: sw $0, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, (uint)(0));
        // $ra is set before the delay slot. The ori forms the slot address by OR, which equals sp
        // + 4 only while bit 2 of sp is clear.
        ctx->SetU64(31, 0x002E0DC8ul);
        // 002E0DC0: jal 0x0034f260
        // 002E0DC4: ori $a1, $sp, 0x4
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        // This second read uses $a0 = 1 into sp + 4, which was also zeroed beforehand.
        sub_0034F260(ctx, ram);
        // 002E0DC8: lw $a0, 0x0($sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0DCC: lw $v0, 0x120($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u));
        // The first word is compared with field 288. The load into $v1 that follows is the delay
        // slot, so it runs whatever the outcome.
        bool branchCond35103742 = !(ctx->GetU64(4) == ctx->GetU64(2));
        // 002E0DD4: lw $v1, 0x4($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // This stays false when the first words differ, which sends control straight to the update
        // path without reading field 292.
        bool branchCond58283498 = false;
        if (!branchCond35103742) {
            // 002E0DD8: lw $v0, 0x124($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292u));
            // The condition is taken before the delay slot sets $v0 to 0. When both words match,
            // that 0 is the result.
            branchCond58283498 = ctx->GetU64(3) == ctx->GetU64(2);
            // 002E0DE0: or $v0, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // This is reached when either word differs. Example: stored (5, 7) and read (5, 8) returns
        // 1 and stores (5, 8); a later read of (5, 8) returns 0.
        if (!branchCond58283498) {
            // 002E0DE4: addiu $v0, $0, 0x1
            ctx->SetS32(2, 1);
            // 002E0DE8: sw $a0, 0x120($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288u, (uint)(ctx->GetU32(4)));
            // 002E0DEC: sw $v1, 0x124($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, (uint)(ctx->GetU32(3)));
        }
        // 002E0DF0: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 002E0DF4: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 002E0DFC: addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E0E00 @ 0x002E0E00
    public static void sub_002E0E00(CpuContext* ctx, byte* ram)
    {
        // This raises sp by 64 and then runs sub_002E0E08 as a fall-through with $ra untouched.
        // There is no OnReturn here; sub_002E0E08's own OnReturn returns to this routine's caller.
        if (RuntimeDispatcher.CheckEntry(0x002E0E00u, ctx, ram)) return;
        // 002E0E00: addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // 002E0E04: nop
        sub_002E0E08(ctx, ram);
    }

    // sub_002E0E08 @ 0x002E0E08
    public static void sub_002E0E08(CpuContext* ctx, byte* ram)
    {
        // This sets field 284 (0x11c) from the result of sub_002C40B8 on the same object. A
        // nonzero result stores 9 and returns 1; zero stores 5 and returns 0.
        if (RuntimeDispatcher.CheckEntry(0x002E0E08u, ctx, ram)) return;
        // 002E0E08: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 002E0E0C: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 002E0E10: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002E0E14: jal 0x002c40b8
        ctx->SetU64(31, 0x002E0E1Cul);
        // 002E0E18: or $s0, $a0, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // $a0 is passed through unchanged. The object is kept in $s0 for the later store because
        // $a0 may not survive the call.
        sub_002C40B8(ctx, ram);
        // 002E0E1C: bne $v0, $0, 0x002e0e30
        bool branchCond90569320 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 002E0E20: addiu $v1, $0, 0x9
        ctx->SetS32(3, 9);
        // $v1 = 9 is the delay slot and runs on both paths. The zero path overwrites it with 5.
        if (!branchCond90569320) {
            // 002E0E24: addiu $v1, $0, 0x5
            ctx->SetS32(3, 5);
            // 002E0E28: beq $0, $0, 0x002e0e34
            // 002E0E2C: or $v0, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            // 002E0E30: addiu $v0, $0, 0x1
            ctx->SetS32(2, 1);
        }
        // 002E0E34: sw $v1, 0x11c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284u, (uint)(ctx->GetU32(3)));
        // 002E0E38: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002E0E3C: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0E44: addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E0E48 @ 0x002E0E48
    public static void sub_002E0E48(CpuContext* ctx, byte* ram)
    {
        // This raises sp by 64 and runs sub_002E0E50 as a fall-through with $ra untouched. The
        // return happens through that routine's OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x002E0E48u, ctx, ram)) return;
        // 002E0E48: addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // 002E0E4C: nop
        sub_002E0E50(ctx, ram);
    }

    // sub_002E0E50 @ 0x002E0E50
    public static void sub_002E0E50(CpuContext* ctx, byte* ram)
    {
        // This writes base + 14760 into the word at $a0 + 8 on every path (it is the delay slot).
        // It then calls sub_003C0480 only when bit 0 of $a1 is set; other bits are ignored, so 2
        // skips the call and 3 makes it.
        if (RuntimeDispatcher.CheckEntry(0x002E0E50u, ctx, ram)) return;
        // 002E0E50: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 002E0E54: lui $v0, 0x4d00
        ctx->SetS32(2, 5046272);
        // 002E0E58: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002E0E5C: addiu $v0, $v0, 0x39a8
        ctx->SetS32(2, ctx->GetS32(2) + 14760);
        // 002E0E60: andi $a1, $a1, 0x1
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        // 002E0E64: beq $a1, $0, 0x002e0e74
        bool branchCond49679955 = ctx->GetU64(5) == ctx->GetU64(0);
        // 002E0E68: sw $v0, 0x8($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, (uint)(ctx->GetU32(2)));
        if (!branchCond49679955) {
            // 002E0E6C: jal 0x003c0480
            ctx->SetU64(31, 0x002E0E74ul);
            // $a0 is still the incoming object here. $ra is reloaded from the stack afterwards, so
            // the callee changing it does not alter the return.
            sub_003C0480(ctx, ram);
        }
        // 002E0E74: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0E78: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_002E0E80 @ 0x002E0E80
    public static void sub_002E0E80(CpuContext* ctx, byte* ram)
    {
        // This writes base + 14736 into $a0 + 24 and calls sub_00261698($a0 + 20, 2). It then
        // calls sub_003C0480 on the object only when bit 0 of the incoming $a1 is set.
        if (RuntimeDispatcher.CheckEntry(0x002E0E80u, ctx, ram)) return;
        // 002E0E80: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 002E0E84: lui $v0, 0x4d00
        ctx->SetS32(2, 5046272);
        // 002E0E88: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 002E0E8C: addiu $v0, $v0, 0x3990
        ctx->SetS32(2, ctx->GetS32(2) + 14736);
        // 002E0E90: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 002E0E94: or $s0, $a1, $0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 002E0E98: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 002E0E9C: or $s1, $a0, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 002E0EA0: sw $v0, 0x18($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, (uint)(ctx->GetU32(2)));
        // 002E0EA4: addiu $a0, $a0, 0x14
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        // $a1 is overwritten with 2 in this delay slot, which is why the flag was copied to $s0
        // first.
        ctx->SetU64(31, 0x002E0EB0ul);
        // 002E0EA8: jal 0x00261698
        // 002E0EAC: addiu $a1, $0, 0x2
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // 002E0EB0: andi $s0, $s0, 0x1
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        // 002E0EB4: beq $s0, $0, 0x002e0ec8
        bool branchCond97023124 = ctx->GetU64(16) == ctx->GetU64(0);
        // 002E0EB8: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // The condition was captured before the delay-slot lq reloads $s0, so it tests the masked
        // flag, not the restored register.
        if (!branchCond97023124) {
            ctx->SetU64(31, 0x002E0EC4ul);
            // 002E0EBC: jal 0x003c0480
            // 002E0EC0: or $a0, $s1, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The callee gets the original object, kept in $s1 across sub_00261698.
            sub_003C0480(ctx, ram);
            // 002E0EC4: lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // 002E0EC8: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 002E0ECC: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 002E0ED0: addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // $s0 was already restored on both paths; only $s1, $ra and the 48-byte frame remain to
        // undo here.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
