/*
 * Checks the dispatcher entry, then releases 240 bytes of stack by raising register 29 and
 * continues directly into sub_003981F0.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // SUBROUTINE sub_003981E8
    public static unsafe void sub_003981E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003981E8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + 240);
        sub_003981F0(ctx, ram);
    }
}
