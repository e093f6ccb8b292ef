/*
 * Fills or prepares a stack area with sub_00262B80, then calls the table entry at offset 248 of
 * the pointer in register 4 and returns that call's register 2 result as is. sub_00262B80 receives
 * the frame base, the base plus 8, and 64 in registers 4 to 6. The table call gets registers 5 and
 * 6 unchanged, the sign-extended low half of register 7, the frame base in register 8 and register
 * 10's value in register 9.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DFBB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DFBB8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // The left shift by 16 here and the arithmetic right shift by 16 below sign-extend the low
        // half of register 7; for example, 0x0001FFFF becomes -1.
        ctx->SetS32(16, (int)(ctx->GetU32(7)) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(16) >> 16);
        // OR with 8 gives the frame base plus 8 while bit 3 of the stack pointer is clear.
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        ctx->SetU64(31, 1965052ul);
        ctx->SetS32(6, 64);
        // The caller's registers 4 to 7 and 10 were copied into saved registers 16 to 20
        // beforehand, and the table call below takes its arguments from there.
        sub_00262B80(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248u));
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        uint vCallTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1965092ul);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(vCallTarget, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
