using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a block for the owner in $4, kept in $17. It first stores owner+536 in the word at
    /// 5308416-22808; 4294944488u is 2^32-22808. It gets a block from sub_003C03B0 with $4 = 268,
    /// calls sub_0047C480 on it with $5 = 0 and $6 = 256, then calls sub_00346770 on it. The block
    /// is stored at owner+460. Its word at offset 260, past the first 256 bytes, is zeroed before
    /// sub_003119A8 runs with the block and the owner. $2 on return is whatever sub_003119A8
    /// leaves.
    /// </summary>
    public static void sub_0034A290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449488u, ctx, ram)) return;
        // $29 = (uint)((int)$29 + -0x30);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // $3 = (uint)((int)5308416);
        ctx->SetS32(3, (int)(int)(5308416));
        // Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // $17 = (ulong)((long)(((long)$4) + (long)$0));
        ctx->SetU64(17, (ulong)((long)(((long)ctx->GetU64(4)) + (long)ctx->GetU64(0))));
        // Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // $2 = (uint)(((int)$17) + ((int)536));
        ctx->SetS32(2, (int)(((int)(ctx->GetS32(17))) + ((int)(int)(536))));
        // Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Write32(ctx, ram, ctx->GetU32(3) + 4294944488u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944488u, ctx->GetU32(2));
        // $31 = (ulong)((long)(int)3449528);
        ctx->SetU64(31, (ulong)(long)(int)(3449528u));
        // $4 = (uint)((int)268);
        ctx->SetS32(4, (int)(int)(268));
        // sub_003C03B0(ctx, ram);
        sub_003C03B0(ctx, ram);
        // $16 = (ulong)(((long)$2) + (long)$0);
        ctx->SetU64(16, (ulong)(((long)ctx->GetU64(2)) + (long)ctx->GetU64(0)));
        // $6 = (uint)((int)256);
        ctx->SetS32(6, (int)(int)(256));
        // $5 = (ulong)(((long)$0) + (long)$0);
        ctx->SetU64(5, (ulong)(((long)ctx->GetU64(0)) + (long)ctx->GetU64(0)));
        // $31 = (ulong)((long)(int)3449548);
        ctx->SetU64(31, (ulong)(long)(int)(3449548u));
        // $4 = (ulong)(((long)$16) + (long)$0);
        ctx->SetU64(4, (ulong)(((long)ctx->GetU64(16)) + (long)ctx->GetU64(0)));
        // sub_0047C480(ctx, ram);
        sub_0047C480(ctx, ram);
        // $31 = (ulong)((long)(int)3449556);
        ctx->SetU64(31, (ulong)(long)(int)(3449556u));
        // $4 = (ulong)(((long)$16) + (long)$0);
        ctx->SetU64(4, (ulong)(((long)ctx->GetU64(16)) + (long)ctx->GetU64(0)));
        // sub_00346770(ctx, ram);
        sub_00346770(ctx, ram);
        // Write32(ctx, ram, ctx->GetU32(17) + 460u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 460u, ctx->GetU32(16));
        // $4 = (ulong)(((long)$16) + (long)$0);
        ctx->SetU64(4, (ulong)(((long)ctx->GetU64(16)) + (long)ctx->GetU64(0)));
        // $5 = (ulong)(((long)$17) + (long)$0);
        ctx->SetU64(5, (ulong)(((long)ctx->GetU64(17)) + (long)ctx->GetU64(0)));
        // $31 = (ulong)((long)(int)3449576);
        ctx->SetU64(31, (ulong)(long)(int)(3449576u));
        // Write32(ctx, ram, ctx->GetU32(16) + 260u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 260u, ctx->GetU32(0));
        // sub_003119A8(ctx, ram);
        sub_003119A8(ctx, ram);
        // $16 = Read128(ctx, ram, ctx->GetU32(29) + 32u);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // $17 = Read128(ctx, ram, ctx->GetU32(29) + 16u);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // $29 = (uint)((int)$29 + 48);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
