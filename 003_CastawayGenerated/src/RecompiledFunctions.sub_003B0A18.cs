/*
 * Returns an address rather than a loaded value: the block pointer at offset 52 of the structure
 * in register 4, plus 28.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x003B0A18
    public static void sub_003B0A18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3869208u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        // For example, a block at 0x500000 gives 0x50001C in register 2.
        ctx->SetS32(2, ctx->GetS32(2) + 28);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
