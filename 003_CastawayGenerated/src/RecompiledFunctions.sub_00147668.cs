using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_00147668 at 0x00147668 (52 bytes)</summary>
    public static unsafe void sub_00147668(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00147668u, ctx, ram)) return;

        // 00147668: addiu $sp, $sp, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0014766c: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 00147670: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // 00147674: addiu $v0, $v0, -3864
        ctx->SetS32(2, ((int)(ctx->GetU32(2) + 4294963432u)));
        // 00147678: andi $a1, $a1, 0x1
        ctx->SetU64(5, ((ulong)((ctx->GetU32(5) & 1u))));
        // 0014767c: beqz $a1, 0x0014768c
        bool skipCall = ctx->GetU64(5) == ctx->GetU64(0);
        // 00147680: sw $v0, 32($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 32u), (uint)(ctx->GetU32(2)));
        // Word 32 of the record at $a0 is set to the same fixed address sub_00147620 uses,
        // whatever bit 0 of $a1 is. Only when bit 0 is set does sub_003C0480 run, with $a0 still
        // the record.
        if (!skipCall)
        {
            // 00147684: jal func_003C0480
            ctx->SetU64(31, 1341068ul);
            sub_003C0480(ctx, ram);
        }
        // 0014768c: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // 00147690: jr $ra
        // 00147694: addiu $sp, $sp, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
