/*
 * Returns a word in register 2, derived from the record in the first argument through one of two
 * lookups. sub_001371F8 is called with the record's words at offsets 16 and 24. If it returns an
 * object, sub_00137118 is called on that object with the record, then two calls are made through
 * the object's table, and the first of those results is returned. Otherwise sub_001FB6B8 is
 * called, and the answer comes from following two offset-12 words, with 0 if either is null.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0024EC08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2419720u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 18 starts at 0 so that the second path returns 0 when either lookup yields
        // null.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(31, 2419760UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        sub_001371F8(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool jumpCondition0 = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 5 is set to the record before the branch, so it is the second argument of both
        // sub_00137118 and sub_001FB6B8.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (!jumpCondition0)
        {
            ctx->SetU64(31, 2419780UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00137118(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            // Each table entry is a signed halfword added to the object pointer to form the first
            // argument, followed 4 bytes later by the call target: offsets 360 and 364 here, 8 and
            // 12 for the next call.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 360u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364u));
            uint callTarget0 = ctx->GetU32(2);
            ctx->SetU64(31, 2419800UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            // The first indirect call's result is kept in register 18 because the second call,
            // made with 3 in register 5, overwrites register 2.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            uint callTarget1 = ctx->GetU32(2);
            ctx->SetU64(31, 2419828UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 2419844UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001FB6B8(ctx, ram);
            bool jumpCondition1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 3 stays 0 when sub_001FB6B8 returns null, and the second offset-12 read is
            // skipped when that word is 0.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!jumpCondition1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            }
            bool jumpCondition2 = ctx->GetU64(3) == ctx->GetU64(0);
            if (!jumpCondition2)
            {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            }
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
