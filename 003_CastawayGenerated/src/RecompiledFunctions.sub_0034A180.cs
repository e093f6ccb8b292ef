/*
 * Puts 1 in $2 and returns through $31 after the entry check, with no other effect on registers or
 * memory.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0034A180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449216u, ctx, ram)) return;
        // $2 = (uint)((int)1);
        ctx->SetS32(2, (int)(int)(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
