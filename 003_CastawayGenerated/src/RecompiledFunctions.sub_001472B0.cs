using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_001472B0 at 0x001472B0 (320 bytes)</summary>
    public static unsafe void sub_001472B0(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check returns at once, before the stack pointer or any
        // register changes, so nothing may be placed ahead of it.
        if (RuntimeDispatcher.CheckEntry(0x001472B0u, ctx, ram)) return;

        // 001472b0: addiu $sp, $sp, -32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 001472b8: li $v0, 256
        ctx->SetS32(2, 256);
        // 001472c0: sq $s0, 16($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // 001472c4: daddu $a1, $zero, $zero
        ctx->SetU64(5, ((ulong)((ctx->GetU64(0) + ctx->GetU64(0)))));
        // 001472c8: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // 001472cc: daddu $s0, $a0, $zero
        ctx->SetU64(16, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        // 001472d0: sw $zero, 0($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)(ctx->GetU32(0)));
        // 001472d4: sw $zero, 4($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), (uint)(ctx->GetU32(0)));
        // 001472d8: sw $zero, 8($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), (uint)(ctx->GetU32(0)));
        // 001472dc: sw $zero, 12($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), (uint)(ctx->GetU32(0)));
        // 001472e0: sw $zero, 16($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), (uint)(ctx->GetU32(0)));
        // 001472e4: sb $zero, 22($s0)
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 22u), (byte)ctx->GetU32(0));
        // 001472e8: sw $zero, 24($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), (uint)(ctx->GetU32(0)));
        // 001472ec: sw $zero, 28($s0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), (uint)(ctx->GetU32(0)));
        // 001472f0: jal func_00136350
        ctx->SetU64(31, 1340152ul);
        // 001472f4: sh $v0, 20($s0)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 20u), (ushort)ctx->GetU32(2));
        // At this call the record at $a0 has words 0–16, 24 and 28 zeroed, byte 22 zeroed and
        // halfword 20 set to 256, with byte 23 untouched; $a1 is zero. $s0 keeps the record
        // pointer across the call.
        sub_00136350(ctx, ram);
        // 001472f8: daddu $v0, $s0, $zero
        ctx->SetU64(2, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        // 001472fc: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        // 00147300: lq $s0, 16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        // 00147304: jr $ra
        // 00147308: addiu $sp, $sp, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // The record pointer is returned in $v0, after $s0 and $ra are restored from the 32-byte
        // frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
