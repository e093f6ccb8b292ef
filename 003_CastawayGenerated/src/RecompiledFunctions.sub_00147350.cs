using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_00147350 at 0x00147350 (32 bytes)</summary>
    public static unsafe void sub_00147350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00147350u, ctx, ram)) return;

        // 00147350: addiu $sp, $sp, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 00147354: andi $a2, $a2, 0xff
        ctx->SetU64(6, ((ulong)((ctx->GetU32(6) & 255u))));
        // 00147358: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // 0014735c: jal func_00147370
        ctx->SetU64(31, 1340260ul);
        // 00147360: daddu $t0, $zero, $zero
        ctx->SetU64(8, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
        // Forwards to sub_00147370 with the third argument cut to its low byte (0x1FF becomes
        // 0xFF) and $t0 zero, so that routine takes its zero branch.
        sub_00147370(ctx, ram);
        // 00147364: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // 00147368: jr $ra
        // 0014736c: addiu $sp, $sp, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
