/*
 * Gets a pointer from sub_003C03B0, called with 268, and passes it to sub_00262B80 together with
 * that pointer plus 8 and the size 260. It then stores the pointer in the object's word at +332.
 * sub_0024C8F0 later reads that same word, hands it to sub_003C0480 and zeroes it. The object at
 * +16 is then given to sub_00262A38 with the new pointer. Last, the virtual slot at table offsets
 * +64/+68 is called, and its v0 is returned unchanged.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024C888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024C888u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0024C8A4u);
        // jal 0x3c03b0
        ctx->SetS32(4, 268);
        sub_003C03B0(ctx, ram);
        // s0 holds the returned pointer because it is callee-saved and must survive the next two
        // calls.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 8 + 260 = 268, which matches the size requested from sub_003C03B0.
        ctx->SetS32(6, 260);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0024C8B8u);
        ctx->SetS32(5, ctx->GetS32(16) + 8);
        sub_00262B80(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332u, ctx->GetU32(16));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0024C8C8u);
        ctx->SetS32(4, ctx->GetS32(17) + 16);
        // jal 0x262a38
        sub_00262A38(ctx, ram);
        // This uses the same table layout as the other virtual calls here. The halfword at +64 is
        // added to s1, and the word at +68 is the target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
        uint call_target_0024C888_0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0024C8DCu);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(call_target_0024C888_0, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
