/*
 * Maps a code in $5 to a value stored in the global word at 4784128 + 10504: 3 stores 25, 2 stores
 * 11 and 5 stores 12. Every other code leaves that word unchanged, and $2 is 1 on every exit.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0034A0A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449000u, ctx, ram)) return;
        // $2 = (uint)((int)3);
        ctx->SetS32(2, (int)(int)(3));
        // Code 3 is tested first. The signed test $5 < 4 is computed before the branch so that
        // both remaining halves can use it.
        bool b = ((long)ctx->GetU64(5)) == ((long)ctx->GetU64(2));
        // $2 = (ulong)((long)$5 < 4 ? 1UL : 0UL);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 4L ? 1UL : 0UL));
        if (!b) {
            bool c = ((long)ctx->GetU64(2)) == ((long)ctx->GetU64(0));
            // $2 = (uint)((int)2);
            ctx->SetS32(2, (int)(int)(2));
            // Below 4, only code 2 matches; for example, 0 or -7 return 1 without a store.
            if (!c) {
                bool d = ((long)ctx->GetU64(5)) == ((long)ctx->GetU64(2));
                // $2 = (uint)((int)1);
                ctx->SetS32(2, (int)(int)(1));
                if (!d) {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // $3 = (uint)((int)11);
                ctx->SetS32(3, (int)(int)(11));
            } else {
                // $2 = (uint)((int)5);
                ctx->SetS32(2, (int)(int)(5));
                // At 4 and above, only code 5 matches, so 4 or 9 exit with no store.
                bool e = ((long)ctx->GetU64(5)) == ((long)ctx->GetU64(2));
                // $2 = (uint)((int)1);
                ctx->SetS32(2, (int)(int)(1));
                if (!e) {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // $3 = (uint)((int)12);
                ctx->SetS32(3, (int)(int)(12));
            }
        } else {
            // $3 = (uint)((int)25);
            ctx->SetS32(3, (int)(int)(25));
        }
        // $2 = (uint)((int)4784128);
        ctx->SetS32(2, (int)(int)(4784128));
        // Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, ctx->GetU32(3));
        // $2 = (uint)((int)1);
        ctx->SetS32(2, (int)(int)(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
