/*
 * Adds 48 to the stack pointer $29 and passes straight on to sub_00389938, which runs with the
 * adjusted pointer and performs the return itself.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x00389930
    /// </summary>
    public static unsafe void sub_00389930(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for 0x389930, the routine returns before $29 is changed.
        if (RuntimeDispatcher.CheckEntry(0x389930, ctx, ram)) return;

        {
            {
                // addiu $29, $29, 0x30
                (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            }
            // No frame is built here and $31 is not set, so sub_00389938 saves and later returns
            // to the current $31. Nothing undoes the +48, so $29 ends 48 above its value on entry.
            sub_00389938(ctx, ram);
        }
    }
}
