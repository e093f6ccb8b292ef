/*
 * Pairs two tables of 132-byte records and calls sub_0040B0A0 on each pair. The first argument is
 * a header whose word 0 is the first table's base and word 4 the count; the second argument points
 * to a word holding the second table's base; the third argument is passed unchanged each time.
 * Only the first header's count limits the loop. Register 2 ends holding the last call's return
 * value, or 0 when nothing was called.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: func_0040a4a0
    public static unsafe void sub_0040A4A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040A4A0, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(20, (ulong)ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        // Register 4 carries the value to hand back and is preset to 0, so a count of zero or less
        // returns 0.
        ctx->SetU64(4, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetS64(2) <= 0L))
        {
            ctx->SetU64(16, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                ctx->SetU64(6, (ulong)ctx->GetU64(19) + ctx->GetU64(0));
                // The second base is read from memory on every pass and shifted by the same offset
                // as the first, so the second call gets first base + 132 and second base + 132.
                ctx->SetS32(5, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(20)))));
                ctx->SetS32(18, (int)ctx->GetS32(18) + 1);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(16));
                ctx->SetU64(31, 4236540ul);
                ctx->SetS32(5, (int)ctx->GetS32(5) + (int)ctx->GetS32(16));
                sub_0040B0A0(ctx, ram);
                ctx->SetS32(16, unchecked((int)(int)ctx->GetS32(16) + 132));
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(3)) ? 1 : 0));
                // Keeps the call's return value in register 4; the next pass overwrites register 4
                // with a record address, so only the final call's value reaches the end.
                ctx->SetU64(4, (ulong)ctx->GetU64(2) + ctx->GetU64(0));
            }
            while (!(ctx->GetU64(3) == ctx->GetU64(0)));
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(2, (ulong)ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
