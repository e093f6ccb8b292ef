/*
 * Writes 3 to the word addressed by the second argument and returns one of two constants. The
 * choice depends on whether the word at offset 380 of the first argument is nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00194520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00194520U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 380));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // Both paths load 0x004B0000. The nonzero path adds 6288 to give 0x004B1890, and the
            // zero path adds 6784 to give 0x004B1A80.
            ctx->SetS32(2, unchecked((int)((uint)0x004B0000)));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)((uint)0x004B0000)));
            ctx->SetS32(2, ctx->GetS32(2) + 6784);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, ctx->GetS32(2) + 6288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
