/*
 * Makes a status check through an indirect call. Only if that check returns zero, it passes the
 * object at a0+16 and the second argument to sub_00262770. The first argument stays in s0 and the
 * second in s1 across the indirect call, so both are saved with ra in a 48-byte frame and restored
 * before returning. The result in v0 is -47 when the check returns nonzero; otherwise it is
 * whatever sub_00262770 leaves there.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024C828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024C828u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Registers are 128 bits wide, so s0 and s1 are saved as full quadwords at sp+32 and
        // sp+16, with ra at sp+0.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The word at a0+12 points at a table. Its halfword at +96 is a signed offset added to the
        // object pointer, and its word at +100 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
        uint call_target_0024C828_0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0024C854u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(call_target_0024C828_0, ctx, ram);
        bool branch_0024C828_1_0024C860 = ctx->GetU64(2) == ctx->GetU64(0);
        // -47 is loaded after the comparison, so it is the final result only when the branch skips
        // the call below.
        ctx->SetS32(2, -47);
        if (branch_0024C828_1_0024C860)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 16);
            ctx->SetU64(31, 0x0024C868u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x262770
            sub_00262770(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // daddiu $sp,$sp,48; jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
