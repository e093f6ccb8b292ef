/*
 * Runs the same two sub_001249A0 checks as sub_00356908 (obj+76 with 2, then obj+264 with 4), but
 * returns the word at +156 itself rather than a 0 or 1 flag. If either check returns nonzero, the
 * result is 0.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x00356960 - 0x003569b0
    /// </summary>
    public static unsafe void sub_00356960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356960u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3500412ul); // 0x0035697c
        ctx->SetS32(4, ctx->GetS32(16) + 76);
        sub_001249A0(ctx, ram);
        bool firstSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Clearing register 2 here makes 0 the result on every path that skips the load of +156.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstSet)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 264);
            ctx->SetU64(31, 3500432ul); // 0x00356990
            ctx->SetS32(5, 4);
            sub_001249A0(ctx, ram);
            bool secondSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!secondSet)
            {
                // The field becomes the return value as it is, so a zero field also returns 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
