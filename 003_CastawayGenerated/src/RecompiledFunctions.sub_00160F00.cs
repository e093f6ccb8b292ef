using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x160f00
    public static unsafe void sub_00160F00(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, return before any register is set.
        if (RuntimeDispatcher.CheckEntry(0x160F00, ctx, ram)) return;
        // 00160f00  3c060049   lui a2, 0x49
        ctx->SetS32(6, 0x49 << 16); // 0000000000490000
        // 00160f04  24030005   li v1, 5
        ctx->SetS32(3, 0x0 + 5); // 0000000000000005
        // 00160f08  8cc22080   lw v0, 0x2080(a2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x2080));
        // Continues at 0x160F0C with v0 holding the word read from 0x492080 (0x490000 + 0x2080)
        // and v1 set to 5.
        sub_00160F0C(ctx, ram);
        return;
    }
}
