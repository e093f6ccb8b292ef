/*
 * Fills in the record whose address arrives in register 4 and returns that same address in
 * register 2. The first word becomes 0x00504FF0 (0x00500000 plus 20464), the halfword at 0x0C
 * becomes 1 and the word at 0x10 becomes 0x01000000. The words at 4, 8, 0x14 and 0x18 and the
 * halfword at 0x0E are zeroed. When RuntimeDispatcher.CheckEntry returns true, the body is skipped
 * entirely.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00454E60(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x454E60, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10u));  // lw $2, 16($4)
        ctx->SetS32(3, unchecked((int)0xFF000000));  // lui $3, 0xFF00
        ctx->SetS32(6, unchecked((int)0x01000000));  // lui $6, 0x100
        ctx->SetS32(5, unchecked((int)0x01FF0000));  // lui $5, 0x1FF
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); // and $2, $2, $3
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul); // ori $5, $5, 0xFFFF
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6)); // or $2, $2, $6
        ctx->SetS32(7, 1);  // addiu $7, $0, 1
        // The three masks leave 0x01000000 whatever was read: for an old word 0x12345678, AND
        // 0xFF000000 gives 0x12000000, OR 0x01000000 gives 0x13000000, and AND 0x01FFFFFF gives
        // 0x01000000.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5)); // and $2, $2, $5
        ctx->SetS32(3, unchecked((int)0x00500000));  // lui $3, 0x50
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0x0Cu, (ushort)ctx->GetU32(7)); // sh $7, 12($4)
        ctx->SetS32(3, ctx->GetS32(3) + 20464); // addiu $3, $3, 20464
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x10u, ctx->GetU32(2)); // sw $2, 16($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3)); // sw $3, 0($4)
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // addu $2, $4, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x04u, ctx->GetU32(0)); // sw $0, 4($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x08u, ctx->GetU32(0)); // sw $0, 8($4)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0x0Eu, (ushort)ctx->GetU32(0)); // sh $0, 14($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x14u, ctx->GetU32(0)); // sw $0, 20($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x18u, ctx->GetU32(0)); // sw $0, 24($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
