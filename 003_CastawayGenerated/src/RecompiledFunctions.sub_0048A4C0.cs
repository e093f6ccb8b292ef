/*
 * Takes an entry from the free list at 0x4A642C (4849664 + 25624 + 20) and returns a handle for it
 * in register 2. If the list is empty, it returns a value whose low word is 0x80008005. The
 * entry's offset-0 field becomes the new list head, the count at 0x4A6428 rises by one, and the
 * entry's +40, +12 and +24 fields are cleared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0048A4C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048A4C0u, ctx, ram)) return;
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(7, (*ctx).GetS32(2) + 25624);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 20u));
        if ((*ctx).GetU64(6) == (*ctx).GetU64(0))
        {
        (*ctx).SetS32(2, int.MinValue);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 32773ul);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 16u));
        (*ctx).SetS32(5, (int)(*ctx).GetU32(6) << 4);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 40u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 16u, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 12u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 20u, (*ctx).GetU32(4));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 12u));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6) + 24u, (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        // The sequence word at 0x4A6424 is incremented and stored before being read back, so each
        // allocation uses the new value.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(7) + 12u, (*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 12u));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 1);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1022ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 1ul);
        // The tag is ((seq << 1) & 1022) | 1, and the handle is (entry << 4) | tag, which
        // sub_0048A148 rebuilds from +8. For example, entry 0x1000 with sequence 5 gives 0x1000B,
        // and sequence 512 wraps to tag 1.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
        (*ctx).SetU64(2, (*ctx).GetU64(5) | (*ctx).GetU64(2));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
