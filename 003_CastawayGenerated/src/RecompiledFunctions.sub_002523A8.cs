/*
 * Clears the object in register 4 after first passing it to sub_00252400. If its word at offset 0
 * is non-zero, sub_003BF780 runs, its result goes with that word to sub_003BFF60, and the word is
 * then zeroed. On both paths offsets 20, 24 and 28 are zeroed too, so all four words read zero on
 * return. Register 16 holds the object across the calls and is saved in the 32-byte frame.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x002523A8</summary>
    public static unsafe void sub_002523A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002523A8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002523BCul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        RecompiledFunctions.sub_00252400(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002523d0ul);
            // sub_003BF780 gets register 4 as sub_00252400 left it; its register 2 result becomes
            // the first argument of sub_003BFF60.
            RecompiledFunctions.sub_003BF780(ctx, ram);
            // The word at offset 0 is read again after sub_003BF780 returns rather than reusing
            // the value tested above.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            ctx->SetU64(31, 0x002523dcul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(0));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
