/*
 * Releases 48 bytes of stack by raising the stack pointer, then hands control to sub_00159ED0,
 * whose address is 8 bytes past this entry.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00159ec8.
    /// Frame:  48 bytes.
    /// Entry:  1416904 (0x159ec8)
    /// </summary>
    public static unsafe void sub_00159EC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, neither the stack pointer change nor the call happens.
        if (RuntimeDispatcher.CheckEntry(1416904u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        sub_00159ED0(ctx, ram);
    }

}
