using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_001473F0 at 0x001473F0 (184 bytes)</summary>
    public static unsafe void sub_001473F0(CpuContext* ctx, byte* ram)
    {
        // Keeps the 16-bit size from $a1 in $s0 and the record from $a0 in $s1; the 80-byte frame
        // holds a 32-byte block at its base.
        if (RuntimeDispatcher.CheckEntry(0x001473F0u, ctx, ram)) return;

        // 001473f0: addiu $sp, $sp, -80
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // 001473f4: andi $a1, $a1, 0xffff
        ctx->SetU64(5, ((ulong)((ctx->GetU32(5) & 65535u))));
        // 001473f8: sq $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        // 001473fc: sq $s1, 48($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // 00147400: daddu $s0, $a1, $zero
        ctx->SetU64(16, ((ulong)((ctx->GetU64(5) + ctx->GetU64(0)))));
        // 00147404: sd $ra, 32($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        // 00147408: jal func_00136350
        ctx->SetU64(31, 1340432ul);
        // 0014740c: daddu $s1, $a0, $zero
        ctx->SetU64(17, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        sub_00136350(ctx, ram);
        // 00147410: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00147414: lw $a1, 0($s1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        // 00147418: li $a0, 1
        ctx->SetS32(4, 1);
        // 0014741c: addiu $v0, $v0, -22824
        ctx->SetS32(2, ctx->GetS32(2) + -22824);
        // 00147420: li $v1, 32
        ctx->SetS32(3, 32);
        // 00147424: sw $v0, 28($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 28u), (uint)(ctx->GetU32(2)));
        // 00147428: sb $v1, 26($sp)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 26u), (byte)ctx->GetU32(3));
        // 0014742c: sb $a0, 24($sp)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 24u), (byte)ctx->GetU32(4));
        // 00147430: sw $zero, 0($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (uint)(ctx->GetU32(0)));
        // 00147434: sw $zero, 4($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (uint)(ctx->GetU32(0)));
        // 00147438: sw $zero, 8($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), (uint)(ctx->GetU32(0)));
        // 0014743c: sb $zero, 25($sp)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 25u), (byte)ctx->GetU32(0));
        // 00147440: sb $zero, 27($sp)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 27u), (byte)ctx->GetU32(0));
        // 00147444: sh $zero, 20($sp)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 20u), (ushort)ctx->GetU32(0));
        // 00147448: sh $zero, 22($sp)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 22u), (ushort)ctx->GetU32(0));
        // 0014744c: sh $s0, 18($sp)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 18u), (ushort)ctx->GetU32(16));
        // 00147450: bnez $a1, 0x0014747c
        bool hasValue = ctx->GetU64(5) != ctx->GetU64(0);
        // 00147454: sh $s0, 16($sp)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 16u), (ushort)ctx->GetU32(16));
        // The block has words 0–8 zero, the size twice at 16 and 18, zero halfwords at 20 and 22,
        // bytes 1, 0, 32, 0 at 24–27 and a fixed address at 28. Record word 0 is read only after
        // sub_00136350 returns, and only a zero value is replaced.
        if (!hasValue)
        {
            // 00147458: lui $v0, 0x4a
            ctx->SetS32(2, 4849664);
            // 0014745c: daddu $a1, $sp, $zero
            ctx->SetU64(5, ((ulong)((ctx->GetU64(29) + ctx->GetU64(0)))));
            // 00147460: lw $a2, 1832($v0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1832u)));
            // 00147464: lw $v1, 0($a2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
            // 00147468: lh $a0, 200($v1)
            ctx->SetS32(4, ((int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200u)))));
            // 0014746c: lw $v0, 204($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204u)));
            // 00147470: jalr $v0
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1340536ul);
            // 00147474: addu $a0, $a2, $a0
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // $a0 becomes the object pointer plus a signed 16-bit adjustment from the object's
            // table and $a1 points at the block, so the block must be complete first; the result
            // goes to record word 0.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // 00147478: sw $v0, 0($s1)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), (uint)(ctx->GetU32(2)));
        }
        // 0014747c: lw $v0, 8($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        // 00147480: bnez $v0, 0x00147494
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 00147494: lq $s0, 64($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        }
        else
        {
            // 00147488: jal func_003C0418
            ctx->SetU64(31, 1340560ul);
            // 0014748c: mult $a0, $s0, $s0
            long temp_i64 = (long)ctx->GetS32(16) * (long)ctx->GetS32(16);
            // Only the low 32 bits of size squared are kept: 384 gives 147456, while 65535 gives
            // -131071.
            ctx->LO = (ulong)(int)temp_i64; ctx->HI = (ulong)(int)(temp_i64 >> 32);
            ctx->SetS32(4, (int)temp_i64);
            // Reached only when record word 8 is zero, and the result is stored there.
            sub_003C0418(ctx, ram);
            // 00147490: sw $v0, 8($s1)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), (uint)(ctx->GetU32(2)));
            // 00147494: lq $s0, 64($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        }
        // 00147498: lq $s1, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        // 0014749c: ld $ra, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        // 001474a0: jr $ra
        // 001474a4: addiu $sp, $sp, 80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
