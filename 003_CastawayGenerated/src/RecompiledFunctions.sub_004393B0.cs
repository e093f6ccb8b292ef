using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004393B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4393B0u, ctx, ram)) return;
        // Checks that the second argument, taken as unsigned, is below 48. It then calls
        // sub_004657A0 with that index and the third and fourth arguments, between sub_003DC988
        // and sub_003DC9A8 on the first argument. Register 2 returns -1 when the index is out of
        // range or the call's result is negative, and returns the index itself otherwise.
        // Registers 16–19 and 31 live in an 80-byte frame for the duration.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // The comparison is unsigned, so a negative index reads as a huge value and takes the
        // early exit. For example, 50 fails and 47 passes.
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 48ul ? 1 : 0));
        var dbeqzl_tmp_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // This path is taken when the range test fails. It sets -1 only here and skips every call,
        // jumping straight to the restore code.
        if (!dbeqzl_tmp_0)
        {
            bool dbeqzl_taken_0 = true;
            ctx->SetS32(2, unchecked((int)-1));
            if (dbeqzl_taken_0) goto l_0x4394F4;
        }
        ctx->SetS32(5, unchecked((int)-65536));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4393F8u);
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x439408u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Called with register 4 = index, register 5 = third argument and register 6 = fourth
        // argument. Its result is copied to register 16 so it survives the closing call.
        sub_004657A0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x439414u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        // Only the sign of the result matters. A result of 0 returns the index (say 7), while a
        // result of -2 returns -1.
        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < 0L ? 1 : 0));
        ctx->SetS32(2, unchecked((int)-1));
        if (ctx->GetU64(16) == 0)
        {
            ctx->SetU64(2, ctx->GetU64(17));
        }
    l_0x4394F4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
