/*
 * Fills the block at register 4 with starting values and returns the same address in register 2;
 * it makes no calls and builds no frame. The word at +428 gets the address 0x004C5358 (76<<16 plus
 * 21336). A loop and a few fixed stores then set every word from +140 up to +424.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiles PS2 function at 0027FC58.
    /// </summary>
    /// <param name="ctx">CPU context (registers).</param>
    /// <param name="ram">Emulated RAM base pointer.</param>
    public static void sub_0027FC58(CpuContext* ctx, byte* ram)
    {
        // Check if this was a runtime-generated function
        if (RuntimeDispatcher.CheckEntry(0x0027FC58, ctx, ram)) return;

        ctx->SetS32(2, 76 << 16);
        ctx->SetS32(1, 16864 << 16);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(2) + 21336);
        ctx->SetS32(3, 34);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 428, ctx->GetU32(2));
        ctx->SetS32(2, ctx->GetS32(4) + 280);
        // Register 3 counts from 34 down to -1, so the loop runs 35 times, with register 2
        // stepping 4 bytes each pass. Zeros go to +140 through +276, and the first FPU bit pattern
        // goes to +280 through +416.
        bool more;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 140u, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
            more = ctx->GetS64(3) >= 0;
            ctx->SetS32(2, ctx->GetS32(2) + 4);
        } while (more);

        ctx->SetS32(1, 16960 << 16);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 420, ctx->GetU32(0));
        // These stores must follow the loop: +300, +312 and +332 lie inside the +280 to +416 range
        // and are overwritten with the second pattern.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 332, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 424, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 300, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 312, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
