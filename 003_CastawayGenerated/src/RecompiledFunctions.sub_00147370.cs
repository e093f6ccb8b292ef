using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_00147370 at 0x00147370 (288 bytes)</summary>
    public static unsafe void sub_00147370(CpuContext* ctx, byte* ram)
    {
        // Fills offsets 12, 22 and 28 of the record at $a0 from $a1, the low byte of $a2 and $t0,
        // then runs four routines on it in fixed order; $a3 waits in $s1 for the third.
        if (RuntimeDispatcher.CheckEntry(0x00147370u, ctx, ram)) return;

        // 00147370: addiu $sp, $sp, -48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 00147374: sq $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // 00147378: sq $s1, 16($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // 0014737c: daddu $s0, $a0, $zero
        ctx->SetU64(16, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        // 00147380: daddu $s1, $a3, $zero
        ctx->SetU64(17, ((ulong)((ctx->GetU64(7) + ctx->GetU64(0)))));
        // 00147384: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // 00147388: sw $a1, 12($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), (uint)(ctx->GetU32(5)));
        // 0014738c: sb $a2, 22($s0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 22u), (byte)ctx->GetU32(6));
        // 00147390: beqz $t0, 0x001473a4
        bool hasTarget = ctx->GetU64(8) != ctx->GetU64(0);
        // 00147394: sw $t0, 28($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), (uint)(ctx->GetU32(8)));
        // Offset 28 is written before the branch on both paths. A nonzero $t0 reads the halfword
        // two bytes past the one read for zero.
        if (hasTarget)
        {
            // 00147398: lui $v1, 0x49
            ctx->SetS32(3, 4784128);
            // 0014739c: lhu $v0, 7970($v1)
            ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 7970u))));
        }
        else
        {
            // 001473a4: lui $v1, 0x49
            ctx->SetS32(3, 4784128);
            // 001473a8: lhu $v0, 7968($v1)
            ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 7968u))));
        }
        // 001473ac: sll $v0, $v0, 7
        ctx->SetS32(2, ((int)(ctx->GetU32(2)) << (int)(7)));
        // 001473b0: andi $a1, $v0, 0xffff
        ctx->SetU64(5, ((ulong)((ctx->GetU64(2) & 65535ul))));
        // 001473b4: jal func_001473F0
        ctx->SetU64(31, 1340348ul);
        // 001473b8: daddu $a0, $s0, $zero
        ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        // The chosen value times 128 is cut to 16 bits: 3 gives 384, but 600 gives 76800, which
        // wraps to 11264.
        sub_001473F0(ctx, ram);
        // 001473bc: jal func_001474A8
        ctx->SetU64(31, 1340356ul);
        // 001473c0: daddu $a0, $s0, $zero
        ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        sub_001474A8(ctx, ram);
        // 001473c4: daddu $a1, $s1, $zero
        ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
        // 001473c8: jal func_00136448
        ctx->SetU64(31, 1340368ul);
        // 001473cc: daddu $a0, $s0, $zero
        ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        sub_00136448(ctx, ram);
        // 001473d0: jal func_001474F0
        ctx->SetU64(31, 1340376ul);
        // 001473d4: daddu $a0, $s0, $zero
        ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        // sub_001474F0 branches on offset 24, which sub_001474A8 has just set, so these calls must
        // keep their order.
        sub_001474F0(ctx, ram);
        // 001473d8: lq $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // 001473dc: lq $s1, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 001473e0: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // 001473e4: jr $ra
        // 001473e8: addiu $sp, $sp, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
