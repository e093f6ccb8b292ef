/*
 * Possibly calls sub_001993E8, then dispatches through a descriptor. Registers 16–18 and the
 * return address are saved in a 64-byte frame. Register 16 holds the object and register 6 holds
 * object+32. From the pointer at object+28, the code takes the signed halfword at +104 as an
 * offset and the function address at +108. If bit 28 of the word at object+88 is set, it first
 * calls sub_001993E8 with object+32. It then calls the stored address with register 4 as object
 * plus offset and register 5 as object+60.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C130, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(5, 268435456);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(6, ctx->GetS32(16) + 32);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 28u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 56u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(3) + 104u));
        // Registers 17 and 18 hold the descriptor slot and the adjusted object before the optional
        // call, and both are used after it.
        ctx->SetS32(18, ctx->GetS32(3) + 104);
        // Register 5 holds 0x10000000, so a word of 0x10000001 triggers the call and 0x0FFFFFFF
        // does not.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        bool sub_0019c130_branch_116 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(4));
        if (!sub_0019c130_branch_116) {
            ctx->SetU64(31, 0x19c174u);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            sub_001993E8(ctx, ram);
        }
        // Register 18 + 4 is descriptor+108, the word right after the halfword offset.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        uint func_0019C130 = (uint)ctx->GetS32(2);
        ctx->SetU64(31, 0x19c184u);
        ctx->SetS32(5, ctx->GetS32(16) + 60);
        RuntimeDispatcher.CallIndirect(func_0019C130, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
