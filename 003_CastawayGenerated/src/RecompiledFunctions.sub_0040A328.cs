/*
 * Walks a table of 132-byte records whose header sits at the first argument: word 0 holds the
 * records' base address and word 4 their count. Each record is handed to sub_003FB608 together
 * with the second and third arguments, which are passed unchanged on every call. Register 2 ends
 * as 1 only when every call returned nonzero, and also when the count is zero or negative;
 * otherwise it ends as 0.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: func_0040a328
    public static unsafe void sub_0040A328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040A328, ctx, ram)) return;
        // Opens a 112-byte frame that holds registers 16 to 21 and the return address, because the
        // loop keeps its state in them across the calls.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -112);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetS32(19, 1);
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        ctx->SetU64(21, (ulong)ctx->GetU64(5) + ctx->GetU64(0));
        // A count of zero or less skips the loop, leaving the result at its starting value of 1.
        if (!(ctx->GetS64(2) <= 0L))
        {
            // Register 18 is the byte offset of the current record, growing by 132 per pass, so
            // the third call gets base + 264.
            ctx->SetU64(18, (ulong)ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(4, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                ctx->SetU64(5, (ulong)ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(6, (ulong)ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                ctx->SetU64(31, 4236160ul);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(18));
                sub_003FB608(ctx, ram);
                ctx->SetS32(18, unchecked((int)(int)ctx->GetS32(18) + 132));
                // The count is read again after each call, so a change to word 4 made by the
                // callee changes how many records are visited.
                ctx->SetS32(3, unchecked((int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                // Turns the call's return value into 1 if nonzero and 0 if zero; ANDing it into
                // register 19 means a single zero result holds for the rest of the loop.
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                ctx->SetU64(3, (ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0));
                ctx->SetU64(19, (ulong)ctx->GetU64(19) & ctx->GetU64(2));
            }
            while (!(ctx->GetU64(3) == ctx->GetU64(0)));
        }
        ctx->SetU64(2, (ulong)ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
