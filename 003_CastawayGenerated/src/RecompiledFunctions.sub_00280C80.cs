/*
 * Searches a singly linked chain for a node whose key matches register 5, and returns that node in
 * register 2, or zero if no node matches. The chain head is the word at the address in register 4.
 * Each node holds its successor at +4 and its key at +8. A key matches when it equals the wanted
 * pointer, or when sub_0047C808, given the node key and the wanted key, returns zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2: 0x280c80</summary>
    public static unsafe void sub_00280C80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x280c80, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        while (true)
        {
            bool reachedEnd = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 2 is loaded with the current node before each test, so both the
            // end-of-chain exit (node zero) and the pointer-equal exit return the node itself.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (reachedEnd) break;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
            if (ctx->GetU64(4) == ctx->GetU64(17)) break;
            ctx->SetU64(31, 0x280cb4);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                break;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
