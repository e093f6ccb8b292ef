/*
 * Calls a function through a descriptor, then returns the word at object+24 in float register 0.
 * The object comes in register 4 and is held in register 16 across the call. The descriptor
 * pointer is read from object+28. The target address is at descriptor+44. The call's register 4 is
 * the object plus the signed halfword at descriptor+40. It differs from sub_0019BFF8 only in the
 * result offset.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019C050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19C050, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 28u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2) + 40u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 44u));
        uint func_0019C050 = (uint)ctx->GetS32(3);
        // Register 31 is set to the address after the call site before CallIndirect, so the
        // callee's return resumes here.
        ctx->SetU64(31, 0x19c074u);
        // With halfword 0x0010 and object 0x3000, register 4 becomes 0x3010.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(func_0019C050, ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 24u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
