/*
 * Returns in register 2 the word at offset 368 of the first argument, the value that sub_00194510
 * stores, without building a stack frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00194518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00194518U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 368));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
