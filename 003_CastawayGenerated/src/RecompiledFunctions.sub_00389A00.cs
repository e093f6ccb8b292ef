/*
 * Does nothing but return to the address in $31 through RuntimeDispatcher.OnReturn; this routine
 * itself writes no register or memory.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x00389A00
    /// </summary>
    public static unsafe void sub_00389A00(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for 0x389A00, even the OnReturn call below is skipped.
        if (RuntimeDispatcher.CheckEntry(0x389A00, ctx, ram)) return;

        {
            {
                // jr $31
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
        }
    }
}
