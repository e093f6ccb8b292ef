// 3 instructions

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Raises the stack pointer by 16 and then runs sub_00263F18, which does its own return
    /// handling; nothing here runs after it, so the net stack change is +16.
    /// </summary>
    public static unsafe void sub_00263F10(CpuContext* ctx, byte* ram)
    {
        // Prologue: record function entry
        if (RuntimeDispatcher.CheckEntry(0x00263F10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00263F18(ctx, ram);
    }
}
