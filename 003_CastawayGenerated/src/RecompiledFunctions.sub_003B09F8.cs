/*
 * Returns in register 2 the first word of the block whose address is stored at offset 52 of the
 * structure in register 4, leaving that block address in register 3.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x003B09F8
    public static void sub_003B09F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3869176u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
