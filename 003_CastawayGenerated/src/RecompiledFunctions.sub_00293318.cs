/*
 * Reads a pointer from the word at 5308416+20256 (0x514F20) and calls sub_0027EDB8 with that
 * pointer in register 4 and 28 in register 5. Only if that call returns zero does it call
 * sub_00277070 with the same two arguments. Register 2 is left holding the result of the last call
 * made, and register 16 keeps the pointer across the calls.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00293318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293318, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
        ctx->SetS32(5, 28);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2700088);
        ctx->SetU64(4, ctx->GetU64(16) + 0);
        sub_0027EDB8(ctx, ram);
        if (!(ctx->GetU64(2) == 0 + 0))
        {
            // On a nonzero result, sub_0027EDB8's value is returned unchanged.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));

        }
        else
        {
            // Register 4 is reloaded from register 16 because the first call may have changed it.
            ctx->SetU64(4, ctx->GetU64(16) + 0);
            ctx->SetU64(31, (ulong)2700108);
            // Register 5 is set to 28 again because argument registers are not preserved across
            // the first call.
            ctx->SetS32(5, 28);
            sub_00277070(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
