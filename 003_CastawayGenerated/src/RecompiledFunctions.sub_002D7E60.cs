/*
 * Runs a guest routine on an object whose address arrives in register 4 and stays in register 17
 * throughout. After calls on fields at offsets 296 and 136, the result of sub_002BD7E0 decides
 * whether offset 180 gets a lookup through sub_0034A9E8 and a call to sub_00261738. Offsets 188,
 * 192 and 196 are then handled the same way with fixed second arguments. Finally, words from
 * offset 136 are set and sub_002BB5B8 runs.
 */
namespace Castaway.Generated;

using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002D7E60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true, the method returns before the stack pointer or any
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(0x002D7E60u, ctx, ram)) return;
        // Opens a 64-byte frame, with 128-bit saves at offsets 48, 32 and 16 and the return
        // address at 0, which are restored in reverse at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(18, 5308416);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Each call is preceded by loading register 31 with the guest address after it, as a MIPS
        // jal would.
        ctx->SetU64(31, 0x002D7E84u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 296)));
        sub_002BD978(ctx, ram);
        ctx->SetU64(31, 0x002D7E8Cu);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 136));
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 0x002D7E94u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 296)));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // Register 2 becomes 1 for a signed result below 2. Together with the negative test below,
        // only results 0 and 1 reach the offset-180 lookup: for example, 1 passes, while -1 and 2
        // skip it.
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0UL);
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // This is set before the branch so that register 5 holds this base at the offset-188 step
        // whatever path is taken, and the inner path sets it again afterwards.
        ctx->SetS32(5, 5046272);
        if (!isZero)
        {
            bool isNegative = ctx->GetS64(3) < 0L;
            ctx->SetS32(4, (int)(ctx->GetS32(18) + 19760));
            if (!isNegative)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, ctx->GetS32(5) + 8736);
                ctx->SetU64(31, 0x002D7EBCu);
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 180));
                sub_0034A9E8(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                // The second argument defaults to 0 and becomes the word at the returned address
                // only when register 2 is nonzero.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!notFound)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 0x002D7ED0u);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00261738(ctx, ram);
                ctx->SetS32(5, 5046272);
            }
        }
        ctx->SetS32(4, (int)(ctx->GetS32(18) + 19760));
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        ctx->SetU64(31, 0x002D7EE4u);
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 188));
        sub_0034A9E8(ctx, ram);
        bool entryMissing = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!entryMissing)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x002D7EF8u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(16, 5046272);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 192));
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        ctx->SetU64(31, 0x002D7F0Cu);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        // Reloaded from register 16 because the previous call may have changed register 5.
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002D7F18u);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 196));
        sub_00261738(ctx, ram);
        ctx->SetS32(3, 0x00000001);
        // Offsets 140 and 148 are cleared and 164 and 136 set to 1 before sub_002BB5B8 receives
        // the address of offset 136.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 140), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 148), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 164), ctx->GetU32(3));
        ctx->SetU64(31, 0x002D7F34u);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 136), ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
