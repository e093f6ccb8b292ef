using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Replaces the object held at offset 376 of $4, which is kept in $17. The incoming $5 is kept
    /// in $18 and passed on as $6. The frame is 80 bytes: two float words at 0 and 4, $31 at 16,
    /// $18 at 32, $17 at 48 and $16 at 64. The new block comes from sub_003C03B0 with 276 and goes
    /// to sub_00317228 as $4. There $5 points at the two float words, copied bit for bit from
    /// 5308416+19760+348 and +352; $7 and $11 are 0, and $8 to $10 are 1. What sub_00317228 returns
    /// is stored at offset 376, not the block itself.
    /// </summary>
    public static void sub_0034A300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449600u, ctx, ram)) return;
        // $29 = (uint)((int)$29 + -80);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // $17 = (ulong)((long)(((long)$4) + (long)$0));
        ctx->SetU64(17, (ulong)((long)(((long)ctx->GetU64(4)) + (long)ctx->GetU64(0))));
        // Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // $18 = (ulong)((long)(((long)$5) + (long)$0));
        ctx->SetU64(18, (ulong)((long)(((long)ctx->GetU64(5)) + (long)ctx->GetU64(0))));
        // Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // $16 = (uint)Read32(ctx, ram, ctx->GetU32(17) + 376u);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376u));
        bool b = ((long)ctx->GetU64(16)) == ((long)ctx->GetU64(0));
        // An old object is taken down in this order: sub_0024FBC0 with the owner, then
        // sub_0024FD08 on that result, then sub_00347898 on the old object, then sub_00193000 on
        // old+76 with 2, and last sub_003C0480. The field is zeroed afterwards, even when it was
        // already zero, so it never holds the old pointer while the new one is made.
        if (!b) {
            // $31 = (ulong)((long)(int)3449644);
            ctx->SetU64(31, (ulong)(long)(int)(3449644u));
            // sub_0024FBC0(ctx, ram);
            sub_0024FBC0(ctx, ram);
            // $31 = (ulong)((long)(int)3449652);
            ctx->SetU64(31, (ulong)(long)(int)(3449652u));
            // $4 = (ulong)(((long)$2) + (long)$0);
            ctx->SetU64(4, (ulong)(((long)ctx->GetU64(2)) + (long)ctx->GetU64(0)));
            // sub_0024FD08(ctx, ram);
            sub_0024FD08(ctx, ram);
            // $31 = (ulong)((long)(int)3449660);
            ctx->SetU64(31, (ulong)(long)(int)(3449660u));
            // $4 = (ulong)(((long)$16) + (long)$0);
            ctx->SetU64(4, (ulong)(((long)ctx->GetU64(16)) + (long)ctx->GetU64(0)));
            // sub_00347898(ctx, ram);
            sub_00347898(ctx, ram);
            // $4 = (uint)(((int)$16) + ((int)76));
            ctx->SetS32(4, (int)(((int)(ctx->GetS32(16))) + ((int)(int)(76))));
            // $31 = (ulong)((long)(int)3449672);
            ctx->SetU64(31, (ulong)(long)(int)(3449672u));
            // $5 = (uint)((int)2);
            ctx->SetS32(5, (int)(int)(2));
            // sub_00193000(ctx, ram);
            sub_00193000(ctx, ram);
            // $31 = (ulong)((long)(int)3449680);
            ctx->SetU64(31, (ulong)(long)(int)(3449680u));
            // $4 = (ulong)(((long)$16) + (long)$0);
            ctx->SetU64(4, (ulong)(((long)ctx->GetU64(16)) + (long)ctx->GetU64(0)));
            // sub_003C0480(ctx, ram);
            sub_003C0480(ctx, ram);
        }
        // Write32(ctx, ram, ctx->GetU32(17) + 376u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376u, ctx->GetU32(0));
        // $31 = (ulong)((long)(int)3449692);
        ctx->SetU64(31, (ulong)(long)(int)(3449692u));
        // $4 = (uint)((int)276);
        ctx->SetS32(4, (int)(int)(276));
        // sub_003C03B0(ctx, ram);
        sub_003C03B0(ctx, ram);
        // $3 = (uint)((int)5308416);
        ctx->SetS32(3, (int)(int)(5308416));
        // $6 = (ulong)(((long)$18) + (long)$0);
        ctx->SetU64(6, (ulong)(((long)ctx->GetU64(18)) + (long)ctx->GetU64(0)));
        // $3 = (uint)(((int)$3) + ((int)19760));
        ctx->SetS32(3, (int)(((int)(ctx->GetS32(3))) + ((int)(int)(19760))));
        // $4 = (ulong)(((long)$2) + (long)$0);
        ctx->SetU64(4, (ulong)(((long)ctx->GetU64(2)) + (long)ctx->GetU64(0)));
        // $f0 = bits of Read32(ctx, ram, ctx->GetU32(3) + 352u);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 352u));
        // $5 = (ulong)(((long)$29) + (long)$0);
        ctx->SetU64(5, (ulong)(((long)ctx->GetU64(29)) + (long)ctx->GetU64(0)));
        // $f1 = bits of Read32(ctx, ram, ctx->GetU32(3) + 348u);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 348u));
        // $7 = (ulong)(((long)$0) + (long)$0);
        ctx->SetU64(7, (ulong)(((long)ctx->GetU64(0)) + (long)ctx->GetU64(0)));
        // Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        // $8 = (uint)((int)1);
        ctx->SetS32(8, (int)(int)(1));
        // Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        // $9 = (uint)((int)1);
        ctx->SetS32(9, (int)(int)(1));
        // $10 = (uint)((int)1);
        ctx->SetS32(10, (int)(int)(1));
        // $31 = (ulong)((long)(int)3449752);
        ctx->SetU64(31, (ulong)(long)(int)(3449752u));
        // $11 = (ulong)(((long)$0) + (long)$0);
        ctx->SetU64(11, (ulong)(((long)ctx->GetU64(0)) + (long)ctx->GetU64(0)));
        // sub_00317228(ctx, ram);
        sub_00317228(ctx, ram);
        // Write32(ctx, ram, ctx->GetU32(17) + 376u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 376u, ctx->GetU32(2));
        // $16 = Read128(ctx, ram, ctx->GetU32(29) + 64u);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // $17 = Read128(ctx, ram, ctx->GetU32(29) + 48u);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // $18 = Read128(ctx, ram, ctx->GetU32(29) + 32u);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)));
        // $29 = (uint)((int)$29 + 80);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
