/*
 * Swaps a new value into the word at offset 232 of the object in $4 and returns the old word in
 * $2. The new value is kept only when $5 is -1, 0 or 1; anything else is stored as -1.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0034A108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449096u, ctx, ram)) return;
        // $2 = (ulong)((long)$5 < 2 ? 1UL : 0UL);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1UL : 0UL));
        // The old word is read before either branch so it can still be returned after the
        // overwrite.
        bool b = ((long)ctx->GetU64(2)) == ((long)ctx->GetU64(0));
        // $3 = (uint)Read32(ctx, ram, ctx->GetU32(4) + 232u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232u));
        if (!b) {
            // $2 = (ulong)((long)$5 < -1 ? 1UL : 0UL);
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < -1L ? 1UL : 0UL));
            // For example, $5 = 1 passes both tests and is stored as is, while $5 = -2 and $5 = 2
            // both become -1.
            bool c = ((long)ctx->GetU64(2)) != ((long)ctx->GetU64(0));
            // $2 = (uint)((int)-1);
            ctx->SetS32(2, (int)(int)(-1));
            if (c) {
                // Write32(ctx, ram, ctx->GetU32(4) + 232u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 232u, ctx->GetU32(2));
            } else {
                // Write32(ctx, ram, ctx->GetU32(4) + 232u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 232u, ctx->GetU32(5));
            }
        } else {
            // $2 = (uint)((int)-1);
            ctx->SetS32(2, (int)(int)(-1));
            // Write32(ctx, ram, ctx->GetU32(4) + 232u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 232u, ctx->GetU32(2));
        }
        // $2 = (ulong)(((long)$3) + (long)$0);
        ctx->SetU64(2, (ulong)(((long)ctx->GetU64(3)) + (long)ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
