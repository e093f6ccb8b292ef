/*
 * Calls a function through a descriptor and returns a 32-bit word of the object in float register
 * 0. The object pointer comes in register 4 and is kept in register 16. The code reads the
 * descriptor pointer at object+28, then calls the address stored at descriptor+44. The call's
 * register 4 is the object plus the signed 16-bit offset at descriptor+40. After the call, the raw
 * word at object+20 becomes the result.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0019BFF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19BFF8, ctx, ram)) return;
        // Opens a 32-byte frame: bytes 16..31 save register 16 and bytes 0..7 save return-address
        // register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 28u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2) + 40u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 44u));
        uint func_0019BFF8 = (uint)ctx->GetS32(3);
        ctx->SetU64(31, 0x19c01cu);
        // The halfword is sign-extended, so an object at 0x2000 with halfword 0xFFF0 passes
        // 0x1FF0.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(func_0019BFF8, ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 20u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
