/*
 * Searches the 48 word slots that start 40 bytes into the first argument for the lowest index
 * whose slot is zero and for which sub_0046B0F8 returns nonzero. It marks that slot with 1 and
 * returns its index, or returns -1 if no slot qualifies. The scan runs between sub_003DC988, given
 * all-ones in register 5, and sub_003DC9A8 on the first argument. Loop state lives in registers 16
 * (slot address), 17 (index), 19 (result) and 20 (the constant 1), all saved in a 96-byte frame.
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
    public static void sub_00439668(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x439668u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-96));
        ctx->SetS32(5, unchecked((int)-65536));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(5, ctx->GetU64(5) | unchecked((ulong)65535));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // The index starts at 0 and the result at -1, which is the value returned when all 48
        // slots are skipped.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetS32(19, unchecked((int)-1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x4396A0u);
        ctx->SetS32(20, 1);
        sub_003DC988(ctx, ram);
        var dbeqzl_tmp_7 = true;
        // Slot pointer = first argument + 40. The jump enters at the bound test, so index 0 is
        // checked before any increment.
        ctx->SetS32(16, ctx->GetS32(18) + 40);
        if (dbeqzl_tmp_7) goto l_0x4394C8;
    l_0x4394B8:
        ctx->SetS32(17, ctx->GetS32(17) + 1);
    l_0x4394C8:
        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 48L ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            // For an occupied slot, the pointer steps by 4 and the index by 1.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                goto l_0x4394B8;
            }
            ctx->SetU64(31, 0x4396CCu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0046B0F8(ctx, ram);
            // A zero slot that sub_0046B0F8 rejects is skipped the same way and stays zero.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                goto l_0x4394B8;
            }
            // Example: slots 0 and 1 are nonzero and slot 2 is zero and accepted, so 1 is stored
            // at offset 48 and 2 is returned.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, (ctx->GetU32(20)));
            ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // This is reached both after a hit and when the bound fails, so the closing call runs on
        // every path.
        ctx->SetU64(31, 0x4396E4u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DC9A8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
