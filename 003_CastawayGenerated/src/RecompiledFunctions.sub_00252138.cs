/*
 * Does no work of its own once past the entry check: it returns at once to the address in register
 * 31, changing no register or memory itself.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x00252138</summary>
    public static unsafe void sub_00252138(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252138u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
