/*
 * Lazily fills the global word at 0x49AE00: if it is zero, sub_004127D8 is called with fixed
 * arguments and its result is stored there. Either way v0 ends up holding the global's value,
 * since a nonzero loaded word simply stays in v0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034ED08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)(0x34ED08), ctx, ram))
        {
            return;
        }

        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16, ctx->GetVec(RegisterMap.s0));
        ctx->SetS32(RegisterMap.s0, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterMap.sp), ctx->GetU64(RegisterMap.ra));
        // 0x4A0000 plus the offset 4294946304, which wraps to -0x5200 in 32-bit arithmetic,
        // addresses 0x49AE00.
        ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294946304));
        bool bc_0x1c = !(ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
        if (!bc_0x1c)
        {
            ctx->SetS32(RegisterMap.a0, 5832704);
            ctx->SetS32(RegisterMap.a1, unchecked((int)0x9F930000));
            ctx->SetS32(RegisterMap.a0, ctx->GetS32(RegisterMap.a0) + -6384);
            // The arguments are 0x58E710; a value whose low word is 0x9F93FF74; 0; and 0. A zero
            // result is stored as well, so a later call will try again.
            ctx->SetU64(RegisterMap.a1, ctx->GetU64(RegisterMap.a1) | 65396ul);
            ctx->SetU64(RegisterMap.a2, ctx->GetU64(RegisterMap.zero) + ctx->GetU64(RegisterMap.zero));
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34ED40));
            ctx->SetU64(RegisterMap.a3, ctx->GetU64(RegisterMap.zero) + ctx->GetU64(RegisterMap.zero));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294946304, ctx->GetU32(RegisterMap.v0));
        }

        ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16));
        ctx->SetU64(RegisterMap.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterMap.sp)));
        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterMap.ra));
    }
}
