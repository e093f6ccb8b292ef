/*
 * Reads a signed count from a fixed global word and, when it is positive, counts $2 down past zero
 * without touching memory. A count N that is zero or less just leaves N-1 in $2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00349F90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3448720u, ctx, ram)) return;
        // $2 = (uint)((int)5308416);
        ctx->SetS32(2, (int)(int)(5308416));
        // $2 = (uint)Read32(ctx, ram, ctx->GetU32(2) + 4294944528u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944528u));
        bool b = ((long)ctx->GetS64(2)) <= 0;
        // $2 = (uint)((int)$2 + -1);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        if (!b) {
            do {
                // The test reads $2 before the decrement, so a count of 3 checks 2, 1 and 0 and
                // exits with $2 at -1.
                bool c = ((long)ctx->GetU64(2)) != ((long)ctx->GetU64(0));
                // $2 = (uint)((int)$2 + -1);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                if (!c) break;
            } while (true);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
