/*
 * Returns 1 in register 2 only when both sub_001249A0 checks on the object in register 4 return
 * zero and the word at +156 is nonzero; otherwise it returns 0. The first check passes obj+76 with
 * 2 and the second passes obj+264 with 4. A nonzero result from either check ends the function at
 * once.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// MIPS: 0x00356908 - 0x00356960
    /// </summary>
    public static unsafe void sub_00356908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00356908u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3500324ul); // 0x00356924
        ctx->SetS32(4, ctx->GetS32(16) + 76);
        sub_001249A0(ctx, ram);
        bool firstSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is cleared after the result is captured, so an early exit returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstSet)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 264);
            ctx->SetU64(31, 3500344ul); // 0x00356938
            ctx->SetS32(5, 4);
            sub_001249A0(ctx, ram);
            bool secondSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!secondSet)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
                bool valueSet = !(ctx->GetU64(3) == ctx->GetU64(0));
                // Register 2 is set to 1 first and cleared only when +156 is zero, which turns the
                // word into a 0 or 1 flag.
                ctx->SetS32(2, 1);
                if (!valueSet)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
