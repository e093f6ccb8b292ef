/*
 * Returns a fixed 32-bit constant in $2, built from an upper-half value and a 16-bit lower half.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0034A280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449472u, ctx, ram)) return;
        // $2 = (uint)((int)1744175104);
        ctx->SetS32(2, (int)(int)(1744175104));
        // $2 = (ulong)(((ulong)$2) | (ulong)((long)(int)25851));
        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(2)) | (ulong)((long)(int)(25851u))));
        // The upper value has its low 16 bits clear and the lower value is below 65536, so the OR
        // above acts as an addition.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
