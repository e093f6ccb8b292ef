/*
 * Releases 112 bytes of stack and continues straight into sub_001944E8, whose own return ends this
 * path.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001944E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001944e0U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        sub_001944E8(ctx, ram);
    }
}
