namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions {
    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00454EB8(CpuContext* ctx, byte* ram) {
        // Writes three header words to offset 0 in turn and runs sub_00454F38 on the object. Then
        // it calls sub_00412B00 when +4 is nonzero, and calls sub_00412CE0 on the object only when
        // bit 0 of the second argument is set.
        if (RuntimeDispatcher.CheckEntry(0x454EB8, ctx, ram)) return;
        // 0x00454EB8: addiu     $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x00454EBC: lui       $2, 0x50
        ctx->SetS32(2, 5242880);
        // 0x00454EC0: sq        $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 0x00454EC4: addiu     $2, $2, 0x4FF0
        ctx->SetS32(2, ctx->GetS32(2) + 20464);
        // 0x00454EC8: addu      $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00454ECC: sq        $17, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 0x00454ED0: sd        $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00454ED4: sw        $2, 0x0($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // 0x00454ED8: jal       0x00454F38
        ctx->SetU64(31, 4542176ul);
        // This runs before the call as the jal delay slot. $17 keeps the second argument, because
        // sub_00454F38 overwrites $5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00454F38(ctx, ram);
        // 0x00454EDC: lui       $2, 0x50
        ctx->SetS32(2, 5242880);
        // 0x00454EE0: lw        $4, 0x4($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // 0x00454EE4: addiu     $2, $2, 0x5C08
        ctx->SetS32(2, ctx->GetS32(2) + 23560);
        // 0x00454EE8: beq       $4, $0, 0x00454EFC
        bool cond = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x00454EEC: sw        $2, 0x0($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        // 0x00505C08 is written at offset 0 before the +4 test. sub_00412B00 gets the +4 word in
        // $4 and the object in $5.
        if (!cond) {
        // 0x00454EF0: jal       0x00412B00
        ctx->SetU64(31, 4542204ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00412B00(ctx, ram);
        }
        // 0x00454EFC: lui       $2, 0x4B
        ctx->SetS32(2, 4915200);
        // 0x00454F00: andi      $3, $17, 1
        ctx->SetU64(3, ctx->GetU64(17) & 1ul);
        // 0x00454F04: addiu     $2, $2, 0x36E0
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        // 0x00454F08: beq       $3, $0, 0x00454F24
        bool cond2 = ctx->GetU64(3) == ctx->GetU64(0);
        // 0x00454F0C: sw        $2, 0x0($16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (!cond2) {
        // 0x00454F10: lui       $4, 0x59
        ctx->SetS32(4, 5832704);
        // 0x00454F14: jal       0x00412CE0
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4542240ul);
        // 0x590000 - 9800 = 0x0058D9B8, the same first argument that sub_00454F38 passes to
        // sub_00412CE0.
        ctx->SetS32(4, ctx->GetS32(4) + -9800);
        sub_00412CE0(ctx, ram);
        }
        // 0x00454F24: lq        $16, 0x20($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0x00454F28: lq        $17, 0x10($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0x00454F2C: ld        $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00454F30: jr        $31
        // 0x00454F34: addiu     $29, $29, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
