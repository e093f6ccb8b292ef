/*
 * When a global flag word is zero, loads a pointer from a neighbouring global and, if it is
 * non-null, writes zero to the word 52 bytes into the object it points at. Otherwise memory is
 * left untouched.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00363678.
    /// </summary>
    public static unsafe void sub_00363678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x363678u, ctx, ram)) return;
        ctx->SetS32(2, 5439488);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940960u));
        bool isSet = !((ctx->GetU64(3)) == (ctx->GetU64(0)));
        ctx->SetS32(2, 5439488);
        if (!isSet)
        {
            // On this path register 2 is left holding the loaded pointer rather than the constant.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984u));
            if (!((ctx->GetU64(2)) == (ctx->GetU64(0))))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, (ctx->GetU32(0)));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
