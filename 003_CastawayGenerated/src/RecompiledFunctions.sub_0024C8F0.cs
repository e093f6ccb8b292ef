/*
 * Uses its 320-byte frame as a buffer, filled through sub_00262B80 with the size 260. That buffer
 * and the pointer saved at the object's +332 go to sub_00262DC0 with -1. The +332 pointer is then
 * handed to sub_003C0480, and the word is zeroed. The pointer was stored there by sub_0024C888.
 * sub_00262BB0 is then given the buffer. If it returns nonzero, the virtual slot at +40/+44 is
 * called with the buffer in a1, the word at +316 is cleared, and that call's result is returned.
 * Otherwise the function returns -50.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024C8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024C8F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        ctx->SetS32(6, 260);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        // While sp is 16-byte aligned, ORing 8 gives sp+8. With a0 = sp and a2 = 260, this matches
        // the call sub_0024C888 makes on its pointer.
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0024C918u);
        // s0 takes the +332 word before the call because s0 is preserved across it, while a0 is
        // about to be overwritten.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332u));
        // jal 0x262b80
        sub_00262B80(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0024C928u);
        // jal 0x262dc0; li $a2,0xffffffff
        ctx->SetS32(6, -1);
        sub_00262DC0(ctx, ram);
        ctx->SetU64(31, 0x0024C930u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332u));
        // jal 0x3c0480
        sub_003C0480(ctx, ram);
        // Clearing +332 means a later read of that word sees 0 instead of the pointer just passed
        // on.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0024C93Cu);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00262BB0(ctx, ram);
        bool branch_0024C8F0_1_0024C99C = ctx->GetU64(2) == ctx->GetU64(0);
        // a1 = sp is set on both paths, but only the indirect call consumes it.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!branch_0024C8F0_1_0024C99C)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint call_target_0024C8F0_0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0024C958u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call_target_0024C8F0_0, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(0));
        }
        else
        {
            // This is the result when sub_00262BB0 returns zero.
            ctx->SetS32(2, -50);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        // ld $ra,272($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
