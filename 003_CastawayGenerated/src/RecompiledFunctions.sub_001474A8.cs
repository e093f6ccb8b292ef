using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Function sub_001474A8 at 0x001474A8 (72 bytes)</summary>
    public static unsafe void sub_001474A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001474A8u, ctx, ram)) return;

        // 001474a8: lw $v0, 28($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
        // 001474ac: beqz $v0, 0x001474b8
        bool hasTarget = ctx->GetU64(2) != ctx->GetU64(0);
        // 001474b0: lui $v0, 0x49
        ctx->SetS32(2, 4784128);
        // Offset 28 picks the halfword, as in sub_00147370. Times 128 it is stored as a halfword
        // at offset 20, so 600 also lands there as 11264.
        if (hasTarget)
        {
            // 001474b4: lhu $v1, 7970($v0)
            ctx->SetZ32(3, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 7970u))));
        }
        else
        {
            // 001474b8: lui $v0, 0x49
            ctx->SetS32(2, 4784128);
            // 001474bc: lhu $v1, 7968($v0)
            ctx->SetZ32(3, ((uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 7968u))));
        }
        // 001474c0: sll $v1, $v1, 7
        ctx->SetS32(3, ((int)(ctx->GetU32(3)) << (int)(7)));
        // 001474c4: sh $v1, 20($a0)
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 20u), (ushort)ctx->GetU32(3));
        // 001474c8: lw $v0, 12($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12u)));
        // 001474cc: lw $v1, 20($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
        // 001474d0: sw $zero, 24($a0)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 24u), (uint)(ctx->GetU32(0)));
        // 001474d4: lbu $v0, 25($v1)
        ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(3) + 25u))));
        // 001474d8: beqz $v0, 0x001474e4
        bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
        // 001474dc: li $v0, 1
        ctx->SetS32(2, 1);
        // Offset 24 is cleared first and becomes 1 only if byte 25 of the object at word 20 of the
        // pointer at offset 12 is nonzero; offset 12 must hold a readable pointer.
        if (!isClear)
        {
            // 001474e0: sw $v0, 24($a0)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 24u), (uint)(ctx->GetU32(2)));
        }
        // 001474e4: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
