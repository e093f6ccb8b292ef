/*
 * Calls sub_004306D8 once for each element of an array of 260-byte elements. The array's base
 * address is the word at offset 24 of the structure passed in register 4, and its count is the
 * word at offset 28. A 64-byte stack frame holds saved registers 16–18 and the return address,
 * which are restored before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00439C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439C28u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
        // A count of zero or less skips the loop, so sub_004306D8 is never called.
        var bne0 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bne0)
        {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            bool bne1;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(31, 0x439C60u);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                sub_004306D8(ctx, ram);
                // The count is read again after every call, so if the callee changes offset 28,
                // the number of elements visited changes too.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                bne1 = ctx->GetU64(2) != ctx->GetU64(0);
                // The offset grows only after the call, so the first call gets base+0; with a
                // count of 3 the calls get base+0, base+260 and base+520.
                ctx->SetS32(18, ctx->GetS32(18) + 260);
            } while (bne1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
