/*
 * Forwards to the virtual slot at table offsets +152/+156 of the object in a0 and reshapes the
 * arguments on the way. a2 is sign-extended to 16 bits, the value in a3 moves to register 8, and
 * a3 is set to 0, while a1 passes through. The indirect call's result is returned unchanged, and
 * the 16-byte frame only preserves ra.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024CBE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024CBE0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
        // sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // sll $a2,$a2,16
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        // sra $a2,$a2,16
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        // lh $t1,0x98($v1)
        ctx->SetS32(9, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
        uint call_target_0024CBE0_0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0024CC0Cu);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(9));
        RuntimeDispatcher.CallIndirect(call_target_0024CBE0_0, ctx, ram);
        // ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
