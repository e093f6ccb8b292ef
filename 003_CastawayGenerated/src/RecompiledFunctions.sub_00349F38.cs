using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps $16, $17 and $31 in a 48-byte frame. It may set two status words, then calls
    /// sub_00349F90 with the incoming $4 and $6 as its $4 and $5.
    /// </summary>
    public static void sub_00349F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3448632u, ctx, ram)) return;
        // $29 = (uint)((int)$29 + -0x30);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // $16 = (ulong)((long)(((long)$4) + (long)$0));
        ctx->SetU64(16, (ulong)((long)(((long)ctx->GetU64(4)) + (long)ctx->GetU64(0))));
        // Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Any nonzero $7 takes the branch below. $4 and $6 were copied into $16 and $17 first,
        // because the branch overwrites $4 with 4784128 and calls out.
        bool b = ((long)ctx->GetU64(7)) == ((long)ctx->GetU64(0));
        // $17 = (ulong)((long)(((long)$6) + (long)$0));
        ctx->SetU64(17, (ulong)((long)(((long)ctx->GetU64(6)) + (long)ctx->GetU64(0))));
        // Writes 1 to the words at 4784128+8488 and 4784128+8484, then calls sub_002704D8.
        if (!b) {
            // $2 = (uint)((int)1);
            ctx->SetS32(2, (int)(int)(1));
            // $3 = (uint)((int)4784128);
            ctx->SetS32(3, (int)(int)(4784128));
            // $4 = (uint)((int)4784128);
            ctx->SetS32(4, (int)(int)(4784128));
            // Write32(ctx, ram, ctx->GetU32(3) + 8488u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8488u, ctx->GetU32(2));
            // $31 = (ulong)((long)(int)3448684);
            ctx->SetU64(31, (ulong)(long)(int)(3448684u));
            // Write32(ctx, ram, ctx->GetU32(4) + 8484u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8484u, ctx->GetU32(2));
            // sub_002704D8(ctx, ram);
            sub_002704D8(ctx, ram);
        }
        // $4 = (ulong)(((long)$16) + (long)$0);
        ctx->SetU64(4, (ulong)(((long)ctx->GetU64(16)) + (long)ctx->GetU64(0)));
        // $31 = (ulong)((long)(int)3448696);
        ctx->SetU64(31, (ulong)(long)(int)(3448696u));
        // $5 = (ulong)(((long)$17) + (long)$0);
        ctx->SetU64(5, (ulong)(((long)ctx->GetU64(17)) + (long)ctx->GetU64(0)));
        // sub_00349F90(ctx, ram);
        sub_00349F90(ctx, ram);
        // $16 = Read128(ctx, ram, ctx->GetU32(29) + 32u);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // $17 = Read128(ctx, ram, ctx->GetU32(29) + 16u);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // $29 = (uint)((int)$29 + 48);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // $2 is left as sub_00349F90 set it. The three saved registers are back in place.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
