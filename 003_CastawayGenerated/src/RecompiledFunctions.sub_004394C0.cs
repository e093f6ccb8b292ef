/*
 * Validates an index, the third argument, which must be below 48 when taken unsigned. Between
 * sub_003DC988 and sub_003DC9A8 on the first argument, it asks sub_0046B0F8 about that index. If
 * the answer is nonzero, it passes the second argument, the index, the fifth to eighth arguments
 * and a word from the caller's stack to one of two routines. A nonzero fourth argument selects
 * sub_004653B8 with register 11 cleared, and zero selects sub_00465050. Register 2 returns -1 for
 * a bad index, -2 when sub_0046B0F8 gives zero, -3 when the chosen routine returns a negative
 * value, and the index otherwise. A 160-byte frame saves registers 16–23, 30 and 31.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004394C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4394C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-160));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        // Register 23 keeps the fourth argument, which later selects between the two routines.
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Unsigned compare: an index of 48 or more, or any negative value, returns -1 with no
        // calls made.
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 48ul ? 1 : 0));
        var dbeqzl_tmp_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Loads a 32-bit word from offset 160, which is the stack pointer as it was on entry, just
        // above this frame. The word is passed on in register 10.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        if (!dbeqzl_tmp_2)
        {
            bool dbeqzl_taken_2 = true;
            ctx->SetS32(2, unchecked((int)-1));
            if (dbeqzl_taken_2) goto l_0x4395E0;
        }
        ctx->SetS32(5, unchecked((int)-65536));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x439530u);
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        sub_003DC988(ctx, ram);
        ctx->SetU64(31, 0x439538u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0046B0F8(ctx, ram);
        // When sub_0046B0F8 returns zero, sub_003DC9A8 still runs before -2 is returned, so every
        // path that called sub_003DC988 also calls sub_003DC9A8.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x439548u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DC9A8(ctx, ram);
            var dbeqzl_tmp_3 = true;
            ctx->SetS32(2, unchecked((int)-2));
            if (dbeqzl_tmp_3) goto l_0x4395E0;
        }
        // Register 6 is loaded with the fifth argument before the test because both routines take
        // it there.
        var dbeqzl_tmp_4 = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        if (!dbeqzl_tmp_4)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x439578u);
            // Register 11 is cleared only for sub_004653B8.
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004653B8(ctx, ram);
            var dbeqzl_tmp_5 = true;
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // This branch rejoins the shared tail with its result already in register 16.
            if (dbeqzl_tmp_5) goto l_0x439544;
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43959Cu);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00465050(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    l_0x439544:
        ctx->SetU64(31, 0x4395A8u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        // Register 3 flags a negative result. With index 10, a result of 0 returns 10 and a result
        // of -4 returns -3.
        ctx->SetU64(3, (ulong)(ctx->GetS64(16) < 0L ? 1 : 0));
        ctx->SetS32(2, unchecked((int)-3));
        if (ctx->GetU64(3) == 0)
        {
            ctx->SetU64(2, ctx->GetU64(17));
        }
    l_0x4395E0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
