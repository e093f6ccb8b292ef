/*
 * Empties the 100-slot ring of the object in register 4. It calls sub_0047C480 with obj+272, 0 and
 * 800 (100 slots of 8 bytes), then zeroes the count at +1076 and the start index at +1072. The
 * object is kept in register 16 across the call, so that register is saved and restored.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x00356a08 - 0x00356a40
    /// </summary>
    public static unsafe void sub_00356A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356A08u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(6, 800);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3500584ul); // 0x00356a28
        ctx->SetS32(4, ctx->GetS32(16) + 272);
        sub_0047C480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1076u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1072u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
