/*
 * Calls sub_001E5A58 on the frame base, then repeats a step until the word at frame offset 0
 * equals the word sub_001E5630 leaves at frame offset 16 for the register 4 pointer plus 4. Each
 * step calls sub_001E5688 on the frame base; where word 60 of the structure named by word 4 of its
 * result is nonzero, 1 goes into that structure's word 140. Each step then calls sub_001E5A68 on
 * the frame base. Finally 1 is written to offset 56 of the pointer and returned in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DFE08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DFE08u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 1965604ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E5A58(ctx, ram);
        ctx->SetS32(17, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(31, 1965620ul);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_001E5630(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // The word sub_001E5630 produced from the pointer's word at offset 8 is copied to frame
        // offset 0; each loop test compares against this word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetS32(3));
        // This code never writes frame offset 0 inside the loop, so whether the loop ends rests on
        // the functions it calls.
        while (true)
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 1965676ul);
            ctx->SetS32(5, ctx->GetS32(16) + 4);
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool t0 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // Register 2 is set to 1 before the test, so after the break it holds 1, the value
            // stored at offset 56 and returned.
            ctx->SetS32(2, 1);
            if (!t0)
            {
                break;
            }
            ctx->SetU64(31, 1965640ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5688(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Register 17 was set to 1 before the loop and is not changed anywhere in this
                // function.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 140u, (uint)ctx->GetS32(17));
            }
            ctx->SetU64(31, 1965664ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E5A68(ctx, ram);
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, (uint)ctx->GetS32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
