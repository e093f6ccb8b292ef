/*
 * Scales and offsets a rectangle stored on the object at register 4 and clamps it to a bounds
 * rectangle on the same object. Words +96..+108 are multiplied by the factors at +0 (x) and +20
 * (y) and shifted by +48/+52, giving the result at +112..+124. That result is then clipped against
 * the bounds at +80..+92, giving +128..+140. No stack frame or calls are used; the caller's
 * register 31 is passed straight to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // AGIF_RED_BLINK_BLUE_SAVE_2D
    /// <summary>PS2 0x003FE680</summary>
    public static unsafe void sub_003FE680(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x3FE680, ctx, ram)) return;
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20U));
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96U));
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100U));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 104U));
    // Example: with +96 = 5, +104 = 10, scale +0 = 2 and offset +48 = 10, the scaled x edges are
    // 20 and 30, stored at +112 and +120.
    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108U));
    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48U));
    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52U));
    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 88U));
    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80U));
    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 112U, ctx->GetFpuBits(2));
    // The x bounds at +80 and +88 may come in either order. When +80 < +88, the low edge is raised
    // to +80 and the high edge lowered to +88, so bounds 0..25 turn 20..30 into 20..25. Otherwise
    // Min and Max swap roles.
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[7], ctx->F[8]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 120U, ctx->GetFpuBits(1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 124U, ctx->GetFpuBits(0));
    bool bc1fl_taken_main = !ctx->Cop1Condition;
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116U, ctx->GetFpuBits(3));
    if (!bc1fl_taken_main) {
    ctx->F[0] = Ps2Float.Max(ctx->F[7], ctx->F[2]);
    ctx->F[1] = Ps2Float.Min(ctx->F[8], ctx->F[1]);
    } else {
    ctx->F[0] = Ps2Float.Min(ctx->F[7], ctx->F[2]);
    ctx->F[1] = Ps2Float.Max(ctx->F[8], ctx->F[1]);
    }
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128U, ctx->GetFpuBits(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136U, ctx->GetFpuBits(1));
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92U));
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84U));
    // The y edges get the same order-dependent clamp against +84 and +92, storing to +132 and
    // +140.
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
    bool bc1fl_taken_L1 = !ctx->Cop1Condition;
    // f0 and f1 are reloaded from +116 and +124, the scaled y edges written just above.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116U));
    if (!bc1fl_taken_L1) {
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124U));
    ctx->F[0] = Ps2Float.Max(ctx->F[2], ctx->F[0]);
    ctx->F[1] = Ps2Float.Min(ctx->F[3], ctx->F[1]);
    } else {
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124U));
    ctx->F[0] = Ps2Float.Min(ctx->F[2], ctx->F[0]);
    ctx->F[1] = Ps2Float.Max(ctx->F[3], ctx->F[1]);
    }
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132U, ctx->GetFpuBits(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140U, ctx->GetFpuBits(1));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
