using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Sets the words at offsets 1044, 1032 and 1040 of $4 to 1 and returns 1 in $2. Offset 1036 is
    /// not written.
    /// </summary>
    public static void sub_0034A268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449448u, ctx, ram)) return;
        // $2 = (uint)((int)1);
        ctx->SetS32(2, (int)(int)(1));
        // Write32(ctx, ram, ctx->GetU32(4) + 1044u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1044u, ctx->GetU32(2));
        // Write32(ctx, ram, ctx->GetU32(4) + 1032u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1032u, ctx->GetU32(2));
        // Write32(ctx, ram, ctx->GetU32(4) + 1040u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1040u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
