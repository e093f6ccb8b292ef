/*
 * Calls sub_0040B158 once for each 132-byte record in the table whose header is the first
 * argument, with word 0 holding the records' base address and word 4 their count. The second
 * argument is saved in register 19 and passed again with every call. No result is gathered.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: func_0040a538
    public static unsafe void sub_0040A538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040A538, ctx, ram)) return;
        // Opens an 80-byte frame for registers 16 to 19 and the return address, which are reloaded
        // from the same slots before returning.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        ctx->SetU64(19, (ulong)ctx->GetU64(5) + ctx->GetU64(0));
        // A count of zero or less skips every call.
        if (!(ctx->GetS64(2) <= 0L))
        {
            ctx->SetU64(18, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                ctx->SetU64(5, (ulong)ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                ctx->SetU64(31, 4236668ul);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(18));
                sub_0040B158(ctx, ram);
                // Because the count is re-read after each call, a change the callee makes to word
                // 4 of the header is honoured; the loop stops when register 16, the number of
                // calls so far, reaches it.
                ctx->SetS32(2, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                ctx->SetS32(18, unchecked((int)(int)ctx->GetS32(18) + 132));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
