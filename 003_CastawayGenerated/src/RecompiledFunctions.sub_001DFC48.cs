/*
 * Tests the low byte of register 7. When it is zero, the code calls the table entry at offset 128
 * of the pointer in register 4 and returns that result. Otherwise it stores -91 in the word at
 * that pointer plus 4 and returns 0. Register 6 is first sign-extended from its low 16 bits.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DFC48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DFC48u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(6, (int)(ctx->GetU32(6)) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        // Shifting left by 24 keeps only the low 8 bits for the zero test; for example, 0x100
        // shifts to 0 and takes the call path, while 0x101 stores -91.
        ctx->SetS32(7, (int)(ctx->GetU32(7)) << 24);
        bool t0 = !(ctx->GetU64(7) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        if (!t0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12u));
            // Register 8 moves into register 7 for the call, while registers 5 and 6 pass through.
            ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
            uint vCallTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1965180ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vCallTarget, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetS32(3, -91);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4u, (uint)ctx->GetS32(3));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
