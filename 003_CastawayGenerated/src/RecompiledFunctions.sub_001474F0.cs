using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_001474F0 at 0x001474F0 (56 bytes)</summary>
    public static unsafe void sub_001474F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001474F0u, ctx, ram)) return;

        // 001474f0: addiu $sp, $sp, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 001474f4: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // 001474f8: lw $v0, 24($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 24u)));
        // 001474fc: beqz $v0, 0x0014751c
        bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
        // 00147500: lw $v0, 12($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
        // Offset 24, as set by sub_001474A8, chooses the callee. Both get record word 0 in $a0 and
        // word 20 of the object at offset 12 in $a1.
        if (!isClear)
        {
            // 00147504: lw $a0, 0($a0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
            // 00147508: jal func_0045E5C8
            ctx->SetU64(31, 1340688ul);
            // 0014750c: lw $a1, 20($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
            // This path passes the caller's $a2 through unchanged, whereas the zero path sets $a2
            // to zero.
            sub_0045E5C8(ctx, ram);
            // 00147510: ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        }
        else
        {
            // 0014751c: daddu $a2, $zero, $zero
            ctx->SetU64(6, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
            // 00147520: lw $a0, 0($a0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
            // 00147524: jal func_0045ECF8
            ctx->SetU64(31, 1340716ul);
            // 00147528: lw $a1, 20($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
            sub_0045ECF8(ctx, ram);
            // 0014752c: ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        }
        // 00147530: addiu $sp, $sp, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 00147534: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
