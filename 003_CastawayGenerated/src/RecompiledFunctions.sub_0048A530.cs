/*
 * Allocates a handle through sub_0048A4C0, placed between a call to sub_004894F0 and a conditional
 * call to sub_00489540. It returns the allocation result, a handle or the value with low word
 * 0x80008005, in register 2. Registers 16, 17 and 31 are saved in a 48-byte frame so the earlier
 * results survive the later calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0048A530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048A530u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4760904ul);
        sub_004894F0(ctx, ram);
        (*ctx).SetU64(31, 4760912ul);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_0048A4C0(ctx, ram);
        bool b1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // sub_00489540 is called only when sub_004894F0 returned nonzero, and register 17 keeps
        // the allocation result across it.
        if (!b1)
        {
        (*ctx).SetU64(31, 4760928ul);
        sub_00489540(ctx, ram);
        }
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
