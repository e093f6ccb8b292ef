/*
 * Runs a short recompiled routine that sets three registers, one from a memory word, then passes
 * control to the routine at the next address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    // Function: sub_0016F630 @ 0016F630
    public static void sub_0016F630(CpuContext* ctx, byte* ram) {
        // Returns at once, with no registers touched, when the dispatcher handles this entry.
        if (RuntimeDispatcher.CheckEntry(0x0016F630, ctx, ram)) return;
        ctx->SetS32(6, 4784128);
        ctx->SetS32(3, 5);
        // The address is 4784128 + 8376 = 4792504, read through register 6, so this must follow
        // the line that sets it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8376));
        // The called routine sees the registers set above.
        sub_0016F63C(ctx, ram);
    }
}
