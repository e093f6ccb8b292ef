/*
 * Computes two ratios from an object addressed by register 4 and passes three three-word records
 * to three routines, then makes an indirect call through a table on that object. The ratios are
 * the span from +80 to +88 divided by the span from +64 to +72, and the span from +84 to +92
 * divided by the span from +68 to +76. Register 16 holds the object pointer throughout. f21 and
 * f20 carry the two ratios across the calls. A 64-byte stack frame saves the callee-kept registers
 * and doubles as the scratch record passed in register 5.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // AGIF_RED_BLINK_BLUE_2D
    /// <summary>PS2 0x003FE540</summary>
    public static unsafe void sub_003FE540(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x3FE540, ctx, ram)) return;
    // The frame layout is: scratch record at sp+0..8, return address at sp+16, register 16 (128
    // bits) at sp+32, f20 at sp+48 and f21 at sp+56; these are restored in reverse before
    // returning.
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    // Copying the bits of register 0 (the MIPS zero register) gives f4 = +0.0, the value both span
    // checks compare against.
    ctx->SetFpuBits(4, ctx->GetU32(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
    // The object pointer is kept in register 16 because register 4 is rewritten before every call
    // below.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56U, ctx->GetFpuBits(21));
    ctx->SetS32(2, ctx->GetS32(16) + 64);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetFpuBits(20));
    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64U));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
    ctx->F[2] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
    // Example: with +64 = 10, +72 = 30, +80 = 0 and +88 = 40, the span is 20 and f21 becomes 40 /
    // 20 = 2; a zero span takes the constant branch instead and never divides.
    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[4]);
    bool bc1fl_taken_main = !ctx->Cop1Condition;
    ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
    if (!bc1fl_taken_main) {
    ctx->SetS32(1, 1065353216);
    ctx->SetFpuBits(21, ctx->GetU32(1));
    } else {
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88U));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
    ctx->F[21] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
    }
    ctx->SetFpuBits(0, ctx->GetU32(0));
    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[3], ctx->F[0]);
    bool bc1fl_taken_L0 = !ctx->Cop1Condition;
    ctx->SetS32(2, ctx->GetS32(16) + 80);
    // Same check for the second axis; a zero span of +76 minus +68 makes f20 a fixed constant,
    // otherwise f20 = (+92 minus +84) / span.
    if (!bc1fl_taken_L0) {
    ctx->SetS32(1, 1065353216);
    ctx->SetFpuBits(20, ctx->GetU32(1));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64U));
    } else {
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
    ctx->F[20] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64U));
    }
    // Each call gets register 4 = object and register 5 = sp; the three 32-bit words at sp+0, +4
    // and +8 are rewritten before every call: negated +64/+68 with zero, then f21/f20 with the
    // constant, then +80/+84 with zero.
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68U));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
    ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
    // Register 31 is set to the address just past each call, as a MIPS jal would, so the callee's
    // return path sees the expected link value.
    ctx->SetU64(31, (ulong)unchecked((long)(int)0x3FE614u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
    sub_003DB6D0(ctx, ram);
    ctx->SetS32(1, 1065353216);
    ctx->SetFpuBits(0, ctx->GetU32(1));
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(21));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(20));
    ctx->SetU64(31, (ulong)unchecked((long)(int)0x3FE634u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetFpuBits(0));
    sub_003C7DA8(ctx, ram);
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80U));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84U));
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
    ctx->SetU64(31, (ulong)unchecked((long)(int)0x3FE654u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
    sub_003DBDE0(ctx, ram);
    // The word at +156 points to an entry whose signed halfword at +24 is added to the object
    // pointer to form register 4, and whose word at +28 is the call target.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156U));
    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));

    uint _inl_t0 = ctx->GetU32(2);
    ctx->SetU64(31, (ulong)unchecked((long)(int)0x3FE668u));
    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(_inl_t0, ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56U));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48U));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
