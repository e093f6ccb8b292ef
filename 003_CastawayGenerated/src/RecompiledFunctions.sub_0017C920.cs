namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x0017C920.
    /// </summary>
    public static unsafe void sub_0017C920(CpuContext* ctx, byte* ram)
    {
        // Dynamic function path resolution (W2)
        if (RuntimeDispatcher.CheckEntry(0x0017C920u, ctx, ram)) return;
        // 0x0017C920: lui      $v0, 0x4b00
        ctx->SetS32(2, 4915200);
        // 0x0017C924: lui      $v1, 0x4b00
        ctx->SetS32(3, 4915200);
        // 0x0017C928: addiu    $v0, $v0, 0x36e0
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        // 0x0017C92C: addiu    $v1, $v1, 0x3698
        ctx->SetS32(3, ctx->GetS32(3) + 13976);
        // 0x0017C930: sw       $v0, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (ctx->GetU32(2)));
        // 0x0017C934: addiu    $a1, $zero, 0x1
        ctx->SetS32(5, 1);
        // 0x0017C938: addiu    $v0, $a0, 0x4
        ctx->SetS32(2, ctx->GetS32(4) + 4);
        // Execution runs straight into sub_0017C93C with v0 = a0 + 4, v1 = 0x4B003698 and a1 = 1.
        // That routine does the return for both, so no return follows the call.
        sub_0017C93C(ctx, ram);
    }
}
