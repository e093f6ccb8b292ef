/*
 * Resets and refills offsets 20 and 24 of the record passed in register 4, using arguments two and
 * three from registers 5 and 6. The opening steps repeat sub_00454F38: sub_00454F88 runs when
 * offset 20 is nonzero, then sub_00412CE0 gets 0x0058D9B8 and the old offset-20 word, and then
 * both words are zeroed. Next, sub_00445500 receives argument two, zero, the address of offset 24
 * and argument three, and its result is stored at offset 20.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00454F90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x454F90, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Arguments two and three are kept in saved registers 17 and 18 because registers 4 and 5
        // are reloaded for the sub_00412CE0 call before these values are used.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        bool cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!cond) {
        ctx->SetU64(31, 4542400ul);
        sub_00454F88(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(4, unchecked((int)0x00590000));
        ctx->SetU64(31, 4542416ul);
        ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0xFFFFD9B8));
        sub_00412CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Offset 24 is zeroed before its address is handed to sub_00445500 in register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4542444ul);
        ctx->SetS32(6, ctx->GetS32(16) + 24);
        sub_00445500(ctx, ram);
        bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        // Only a nonzero result updates offset 16: its top byte is kept and its low 24 bits are
        // taken from the word now at offset 24. For example, 0x01000000 with 0x12345678 at offset
        // 24 becomes 0x01345678.
        if (!cond2) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(2, unchecked((int)0x00FF0000));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        ctx->SetS32(5, unchecked((int)0xFF000000));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(5));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(4));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        uint _retAddr = ctx->GetU32(31);
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, _retAddr);
    }
}
