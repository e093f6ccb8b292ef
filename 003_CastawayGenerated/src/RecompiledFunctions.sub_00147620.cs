using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_00147620 at 0x00147620 (72 bytes)</summary>
    public static unsafe void sub_00147620(CpuContext* ctx, byte* ram)
    {
        // Resets a 36-byte record: word 32 gets the same fixed address sub_00147668 stores, words
        // 0–20, bytes 24–29 and halfword 30 become zero. No frame is made, and the record pointer
        // is returned in $v0.
        if (RuntimeDispatcher.CheckEntry(0x00147620u, ctx, ram)) return;

        // 00147620: lui $v1, 0x4b
        ctx->SetS32(3, 4915200);
        // 00147624: daddu $v0, $a0, $zero
        ctx->SetU64(2, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        // 00147628: addiu $v1, $v1, -3864
        ctx->SetS32(3, ((int)(ctx->GetU32(3) + 4294963432u)));
        // 0014762c: sw $zero, 0($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), (uint)(ctx->GetU32(0)));
        // 00147630: sw $v1, 32($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 32u), (uint)(ctx->GetU32(3)));
        // 00147634: sw $zero, 4($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), (uint)(ctx->GetU32(0)));
        // 00147638: sw $zero, 8($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), (uint)(ctx->GetU32(0)));
        // 0014763c: sw $zero, 12($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12u), (uint)(ctx->GetU32(0)));
        // 00147640: sw $zero, 16($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), (uint)(ctx->GetU32(0)));
        // 00147644: sw $zero, 20($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20u), (uint)(ctx->GetU32(0)));
        // 00147648: sb $zero, 24($a0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 24u), (byte)ctx->GetU32(0));
        // 0014764c: sb $zero, 25($a0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 25u), (byte)ctx->GetU32(0));
        // 00147650: sb $zero, 26($a0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 26u), (byte)ctx->GetU32(0));
        // 00147654: sb $zero, 27($a0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 27u), (byte)ctx->GetU32(0));
        // 00147658: sb $zero, 28($a0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 28u), (byte)ctx->GetU32(0));
        // 0014765c: sb $zero, 29($a0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 29u), (byte)ctx->GetU32(0));
        // 00147660: sh $zero, 30($a0)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 30u), (ushort)ctx->GetU32(0));
        // 00147664: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
