using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns the word at 4849664-21120, making it on first use. 4294946176u is 2^32-21120, so the
    /// sum wraps. $16 keeps the base across the call, which is why it is saved first.
    /// </summary>
    public static void sub_0034A188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449224u, ctx, ram)) return;
        // $29 = (uint)((int)$29 + -0x20);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // $16 = (uint)((int)4849664);
        ctx->SetS32(16, (int)(int)(4849664));
        // Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $2 = (uint)Read32(ctx, ram, ctx->GetU32(16) + 4294946176u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294946176u));
        bool b = ((long)ctx->GetU64(2)) != ((long)ctx->GetU64(0));
        // Zero means not yet made. In that case sub_003C03B0 is called with $4 = 1, and its result
        // is stored there and read back into $2. If it returns 0, the next call tries again.
        if (!b) {
            // $31 = (ulong)((long)(int)3449260);
            ctx->SetU64(31, (ulong)(long)(int)(3449260u));
            // $4 = (uint)((int)1);
            ctx->SetS32(4, (int)(int)(1));
            // sub_003C03B0(ctx, ram);
            sub_003C03B0(ctx, ram);
            // Write32(ctx, ram, ctx->GetU32(16) + 4294946176u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294946176u, ctx->GetU32(2));
            // $2 = (uint)Read32(ctx, ram, ctx->GetU32(16) + 4294946176u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294946176u));
            // $16 = Read128(ctx, ram, ctx->GetU32(29) + 16u);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        } else {
            // $16 = Read128(ctx, ram, ctx->GetU32(29) + 16u);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // $29 = (uint)((int)$29 + 32);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
