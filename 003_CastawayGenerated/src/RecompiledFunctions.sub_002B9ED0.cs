using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Fills the result of sub_00344028(32) according to sub_0047C808 results on r5, then returns
    /// that result's address in r2. r16 to r18 are saved as 128-bit registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002B9ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002B9ED0, ctx, ram)) return;

        // [002B9ED0] addiu
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // [002B9ED4] sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // [002B9ED8] sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // [002B9EDC] daddu
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // [002B9EE0] li
        ctx->SetS32(4, 32);
        // [002B9EE4] sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // [002B9EE8] sd
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // [002B9EEC] jal 0x00344028
        ctx->SetU64(31, 2858740uL);
        // [002B9EF0] daddu
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // r17 holds this result through every later call and is what gets returned.
        sub_00344028(ctx, ram);
        // [002B9EF4] daddu
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // [002B9EF8] lui
        ctx->SetS32(4, 5046272);
        // The first byte is zeroed before any test, so the no-match path still hands sub_0047CA6C
        // a result whose first byte is zero.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
        // [002B9EFC] addiu
        ctx->SetS32(4, ctx->GetS32(4) + -25296);
        // [002B9F00] jal 0x0047C808
        ctx->SetU64(31, 2858764uL);
        // [002B9F04] daddu
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Each non-zero r2 falls through to the next test, and r5 is reloaded from r16 before each
        // one.
        sub_0047C808(ctx, ram);
        // [002B9F08] beqz
        bool beq0 = ctx->GetS64(2) == ctx->GetS64(0);
        // [002B9F0C] lui
        ctx->SetS32(4, 5046272);
        // The first match also stores 1 at object+136 before calling sub_0047C954 with r17 and a
        // constant.
        if (beq0)
        {
            // [002B9F10] li
            ctx->SetS32(2, 1);
            // [002B9F14] lui
            ctx->SetS32(5, 5046272);
            // [002B9F18] sw
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136u, ctx->GetU32(2));
            // [002B9F1C] addiu
            ctx->SetS32(5, ctx->GetS32(5) + -27072);
            // [002B9F20] jal 0x0047C954
            ctx->SetU64(31, 2858796uL);
            // [002B9F24] daddu
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
        }
        else
        {
            // [002B9F28] daddu
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // [002B9F2C] jal 0x0047C808
            ctx->SetU64(31, 2858816uL);
            // [002B9F30] addiu
            ctx->SetS32(4, ctx->GetS32(4) + -25280);
            sub_0047C808(ctx, ram);
            // [002B9F34] beqz
            bool beq1 = ctx->GetS64(2) == ctx->GetS64(0);
            // [002B9F38] lui
            ctx->SetS32(4, 5046272);
            // The second match passes the word at object+160 as r6 to sub_003D6990.
            if (beq1)
            {
                // [002B9F3C] lui
                ctx->SetS32(5, 5046272);
                // [002B9F40] lw
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160u));
                // [002B9F44] addiu
                ctx->SetS32(5, ctx->GetS32(5) + -27088);
                // [002B9F48] jal 0x003D6990
                ctx->SetU64(31, 2858844uL);
                // [002B9F4C] daddu
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
            }
            else
            {
                // [002B9F50] daddu
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // [002B9F54] jal 0x0047C808
                ctx->SetU64(31, 2858864uL);
                // [002B9F58] addiu
                ctx->SetS32(4, ctx->GetS32(4) + -25256);
                sub_0047C808(ctx, ram);
                // [002B9F5C] bnez
                bool bne0 = !(ctx->GetS64(2) == ctx->GetS64(0));
                // [002B9F60] lui
                ctx->SetS32(5, 5046272);
                // The third match uses the same r5 constant as the second but passes zero in r6.
                if (!bne0)
                {
                    // [002B9F64] daddu
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // [002B9F68] addiu
                    ctx->SetS32(5, ctx->GetS32(5) + -27088);
                    // [002B9F6C] jal 0x003D6990
                    ctx->SetU64(31, 2858888uL);
                    // [002B9F70] daddu
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003D6990(ctx, ram);
                }
            }
        }
        // [002B9F74] jal 0x0047CA6C
        ctx->SetU64(31, 2858896uL);
        // [002B9F78] daddu
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // This runs on every path, including no match. Its r2 is discarded and r17 is returned
        // instead.
        sub_0047CA6C(ctx, ram);
        // [002B9F7C] lq
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // [002B9F80] daddu
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // [002B9F84] lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // [002B9F88] lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // [002B9F8C] ld
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // [002B9F90] addiu
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // [002B9F94] jr
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
