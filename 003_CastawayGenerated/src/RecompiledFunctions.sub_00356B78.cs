/*
 * Calls sub_003563F0 with 1 in register 4 and 0xFFFF in register 5, saving and restoring the
 * return address around the call in a 16-byte frame.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x00356b78 - 0x00356b98
    /// </summary>
    public static unsafe void sub_00356B78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356B78u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3500940ul); // 0x00356b8c
        // ORing the always-zero register 0 with 65535 sets register 5 to exactly 0xFFFF.
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul);
        sub_003563F0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
