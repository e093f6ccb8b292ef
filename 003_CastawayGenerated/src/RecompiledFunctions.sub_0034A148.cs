/*
 * Stores the fixed value 5111808 - 16056 into the first word of the object in $4. When bit 0 of $5
 * is set, it then hands that same object to sub_003C0480. sub_0034A1C8 writes the same value into
 * its local word.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0034A148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449160u, ctx, ram)) return;
        // $2 = (uint)((int)5111808);
        ctx->SetS32(2, (int)(int)(5111808));
        // $29 = (uint)((int)$29 + -16);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // $2 = (uint)((int)$2 + -16056);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -16056));
        // Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $5 = (ulong)(((ulong)$5) & (ulong)((long)(int)1));
        ctx->SetU64(5, (ulong)(((ulong)ctx->GetU64(5)) & (ulong)((long)(int)(1u))));
        // Only bit 0 of $5 counts, so a flag of 2 skips the call and 3 makes it.
        bool b = ((long)ctx->GetU64(5)) == ((long)ctx->GetU64(0));
        // Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // $4 is unchanged since entry, so the callee receives the object pointer. $31 was saved on
        // the 16-byte frame because the call replaces it.
        if (!b) {
            // $31 = (ulong)((long)(int)3449196);
            ctx->SetU64(31, (ulong)(long)(int)(3449196u));
            // sub_003C0480(ctx, ram);
            sub_003C0480(ctx, ram);
        }
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // $29 = (uint)((int)$29 + 16);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
