/*
 * Prepares the structure in register 4 for a pass over the word list whose address is in register
 * 5, and runs sub_00279328 with the mode from register 6. It returns 1 if the structure's word at
 * +0 is 1 afterward, otherwise 0. The pass runs only when sub_0047C808, given the list's first
 * word and 0x4c0a68, returns zero. Any other result returns 0 without touching the structure.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2: 0x280f08</summary>
    public static unsafe void sub_00280F08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x280f08, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, 0x4c0000);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 0xa68);
        ctx->SetU64(31, 0x280f38);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        sub_0047C808(ctx, ram);
        bool differs = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is zeroed before the branch, and that zero is the result on the rejected
        // path.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!differs)
        {
            // The list address is kept at +4 and the word at +0 starts at zero; +0xc is zeroed
            // only in mode 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4, ctx->GetU32(17));
            ctx->SetS32(2, 0x2);
            bool isModeTwo = ctx->GetU64(18) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            if (isModeTwo)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xc, ctx->GetU32(0));
            }
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x280f60);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00279328(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // XOR with 1 followed by an unsigned less-than-1 test yields 1 only for exactly 1: a
            // word of 1 gives 1, and a word of 2 gives 0.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
