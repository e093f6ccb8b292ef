/*
 * Calls sub_0018F718 twice on the object in register 4, with register 5 set to 0 and then 1.
 * Afterwards it stores 0 at object+532 and 1 at object+536. Registers 16 and 17 hold the counter
 * and the object across the calls, and are saved with the return address in a 48-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00198008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x198008, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        bool again;
        // Register 16 starts at 0. After the first call it becomes 1, and 1 < 2 loops. After the
        // second call it becomes 2 and the loop ends, so the body runs exactly twice.
        do
        {
            ctx->SetU64(31, 1671216);
            // Register 4 is set again on each pass because the callee may change it.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0018F718(ctx, ram);
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            ctx->SetU64(2, ((ctx->GetU64(16) < 2UL) ? 1UL : 0UL));
            again = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        } while (again);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 532), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 536), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
