/*
 * Calls sub_004894F0, builds the same count as sub_0048A3F0 inline, calls sub_00489540 only when
 * needed, and returns the count in register 2. The count is kept in register 16, which is saved
 * along with register 31 in a 32-byte frame, so the later call cannot change it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0048A440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048A440u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4760660ul);
        sub_004894F0(ctx, ram);
        (*ctx).SetS32(3, 268435456);
        (*ctx).SetS32(4, 4849664);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 4096ul);
        (*ctx).SetZ32(16, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u));
        (*ctx).SetU64(10, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(4) + 25624u));
        (*ctx).SetU64(9, (*ctx).GetU64(8) & 2048ul);
        bool b1 = (*ctx).GetU64(9) == (*ctx).GetU64(0);
        (*ctx).SetS32(9, 2);
        if (!b1)
        {
        (*ctx).SetZ32(16, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        (*ctx).SetS64(10, (*ctx).GetS64(10) + 1L);
        }
        (*ctx).SetU64(8, (*ctx).GetU64(8) & 3ul);
        (*ctx).SetU64(10, (*ctx).GetU64(10) << 16);
        if ((*ctx).GetU64(8) == 0ul)
        {
        (*ctx).SetU64(9, (*ctx).GetU64(0));
        }
        (*ctx).SetU64(16, (*ctx).GetU64(16) | (*ctx).GetU64(10));
        (*ctx).SetU64(9, (*ctx).GetU64(9) << ((int)(*ctx).GetU32(8) & 63));
        (*ctx).SetU64(16, (*ctx).GetU64(16) << ((int)(*ctx).GetU32(9) & 63));
        // sub_00489540 runs only when sub_004894F0 returned nonzero. That result is still in
        // register 2 here because the count is built only in registers 16, 8, 9, 10, 3 and 4.
        bool b3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        if (!b3)
        {
        (*ctx).SetU64(31, 4760744ul);
        // Register 2 is reloaded from register 16 after the call, so the caller gets the count and
        // not sub_00489540's result.
        sub_00489540(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
