using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_00147308 at 0x00147308 (72 bytes)</summary>
    public static unsafe void sub_00147308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00147308u, ctx, ram)) return;

        // 00147308: addiu $sp, $sp, -48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0014730c: sq $s0, 32($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // 00147310: sq $s1, 16($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // 00147314: daddu $s0, $a1, $zero
        ctx->SetU64(16, ((ulong)((ctx->GetU64(5) + ctx->GetU64(0)))));
        // 00147318: daddu $s1, $a0, $zero
        ctx->SetU64(17, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        // 0014731c: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // 00147320: jal func_00136350
        ctx->SetU64(31, 1340200ul);
        // 00147324: daddu $a1, $zero, $zero
        ctx->SetU64(5, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
        // The callee gets the caller's $a0 unchanged but $a1 forced to zero; the caller's $a1 and
        // $a0 survive in $s0 and $s1.
        sub_00136350(ctx, ram);
        // 00147328: andi $s0, $s0, 0x1
        ctx->SetU64(16, ((ulong)((ctx->GetU32(16) & 1u))));
        // 0014732c: beqz $s0, 0x00147340
        bool skipCall = ctx->GetU64(16) == ctx->GetU64(0);
        // 00147330: lq $s0, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        // Only bit 0 of the caller's second argument counts: 3 runs sub_003C0480 with the first
        // argument, 2 skips it. $s0 is restored on both paths.
        if (!skipCall)
        {
            // 00147334: jal func_003C0480
            ctx->SetU64(31, 1340220ul);
            // 00147338: daddu $a0, $s1, $zero
            ctx->SetU64(4, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            sub_003C0480(ctx, ram);
            // 0014733c: lq $s0, 32($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        }
        // 00147340: lq $s1, 16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00147344: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // 00147348: jr $ra
        // 0014734c: addiu $sp, $sp, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Both paths restore $s1 and $ra and pop the 48-byte frame before returning.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
