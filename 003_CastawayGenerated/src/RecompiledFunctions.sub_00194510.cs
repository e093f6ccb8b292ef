/*
 * Stores the second argument into the word at offset 368 of the first argument, with no stack
 * frame; sub_00194518 reads it back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00194510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00194510U, ctx, ram))
        {
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 368, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
