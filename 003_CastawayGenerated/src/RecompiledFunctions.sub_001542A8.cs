/*
 * Calls sub_001E4540 with a word read from a fixed global address and the caller's register 4, and
 * normally returns that call's result in register 2. If a second global word read afterwards is
 * zero, the result is 0 instead. When the call returns 65531 and that word is nonzero, it runs
 * sub_001B9498, sub_001C5470 and sub_001E2B78 using a buffer at the frame base and four word slots
 * at offsets 64 to 76. It then returns the 16-bit value at offset 8 of the address stored at
 * offset 64.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

#pragma warning disable CS0164, CS0219, CS1717, CS1720

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ==================== sub_001542A8 ====================
    public static unsafe void sub_001542A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001542A8u, ctx, ram)) return;
        // Sets up a 144-byte frame: registers 16, 17 and 18 are saved as full 128-bit values at
        // offsets 128, 112 and 96, register 31 at 80, and all are restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        // The large unsigned offset wraps in 32-bit addition, so the address lies below the
        // 5308416 base.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        // Register 17 keeps the caller's register 4 so it can be passed again after calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetU64(31, 0x001542D4u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E4540(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // This word is read after sub_001E4540 returns. Register 2 is zeroed first, which gives
        // the 0 result when the word is zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944408u));
        bool bc_16436 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_16436)
        {
            // Any result other than 65531 is returned unchanged through register 2.
            ctx->SetU64(2, ctx->GetU64(0) | 65531ul);
            bool bc_16458 = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (!bc_16458)
            {
                // Pointers to the four word slots at offsets 64, 68, 72 and 76 go in registers 6
                // to 9, and register 4 still holds the second global word.
                ctx->SetS32(6, ctx->GetS32(29) + 64);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(29) + 68);
                ctx->SetS32(8, ctx->GetS32(29) + 72);
                ctx->SetU64(31, 0x0015430Cu);
                ctx->SetS32(9, ctx->GetS32(29) + 76);
                sub_001B9498(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0015431Cu);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001C5470(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00154328u);
                ctx->SetS32(5, 32);
                sub_001E2B78(ctx, ram);
                // The result of the call with 32 decides whether a second call with 16 runs.
                // Either way, register 16 becomes the halfword at offset 8 of the address stored
                // at offset 64.
                bool bc_1645C = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                if (!bc_1645C)
                {
                    ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00154344u);
                    ctx->SetS32(5, 16);
                    sub_001E2B78(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                }
                // A final call with the frame buffer and 2 follows, then register 16 becomes the
                // return value.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00154358u);
                ctx->SetS32(5, 2);
                sub_001E2B20(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        // Restores the saved registers and releases the frame; register 2 holds 0, the first
        // call's result, or the halfword.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
