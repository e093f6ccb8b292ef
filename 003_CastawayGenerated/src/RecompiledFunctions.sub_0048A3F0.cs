/*
 * Builds a 64-bit count from the word at 0x10001000, the word at 0x10001010 and the counter at
 * 0x4A6418, and returns it in register 2 without using a stack frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0048A3F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048A3F0u, ctx, ram)) return;
        (*ctx).SetS32(3, 268435456);
        (*ctx).SetS32(4, 4849664);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 4096ul);
        (*ctx).SetZ32(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u));
        (*ctx).SetU64(10, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(4) + 25624u));
        (*ctx).SetU64(9, (*ctx).GetU64(8) & 2048ul);
        bool b1 = (*ctx).GetU64(9) == (*ctx).GetU64(0);
        (*ctx).SetS32(9, 2);
        // When bit 0x800 is set, the low word is read again and only the local copy of the counter
        // is incremented; the stored value at 0x4A6418 is not written.
        if (!b1)
        {
        (*ctx).SetZ32(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        (*ctx).SetS64(10, (*ctx).GetS64(10) + 1L);
        }
        (*ctx).SetU64(8, (*ctx).GetU64(8) & 3ul);
        (*ctx).SetU64(10, (*ctx).GetU64(10) << 16);
        // Mode bits 0 mean no shift; otherwise the shift is 2 << bits, giving 4, 8 or 16. For
        // example, counter 1, low word 0x10 and bits 2 give 0x10010 << 8 = 0x1001000.
        if ((*ctx).GetU64(8) == 0ul)
        {
        (*ctx).SetU64(9, (*ctx).GetU64(0));
        }
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(10));
        (*ctx).SetU64(9, (*ctx).GetU64(9) << ((int)(*ctx).GetU32(8) & 63));
        (*ctx).SetU64(2, (*ctx).GetU64(2) << ((int)(*ctx).GetU32(9) & 63));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
