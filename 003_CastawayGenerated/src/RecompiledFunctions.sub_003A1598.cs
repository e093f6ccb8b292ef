using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Saves $r16, $r17 and $r31 in a 48-byte stack frame and stores 0x4F0000 + 0x4438 = 0x4F4438
    /// at offset 8 of the object in $r4.
    /// </summary>
    public static void sub_003A1598(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A1598u, ctx, ram)) return;
        // 003a1598: addiu $r29, $r29, -0x30
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // 003a159c: lui $r2, 0x4F
        ctx->SetS32(2, 5177344);
        // 003a15a0: sq $r16, 0x20($r29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(16));
        // 003a15a4: addiu $r2, $r2, 0x4438
        ctx->SetS32(2, (ctx->GetS32(2) + 17464));
        // 003a15a8: sq $r17, 0x10($r29)
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(17));
        // 003a15ac: move $r16, $r5
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 003a15b0: sd $r31, 0x0($r29)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetU64(31));
        // 003a15b4: move $r17, $r4
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 003a15b8: sw $r2, 0x8($r17)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ctx->GetU32(2));
        // 003a15bc: addiu $r4, $r17, 0xC
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        // 003a15c0: jal 0x3A2478
        ctx->SetU64(31, 3806664ul);
        // 003a15c4: li $r5, 0x2
        ctx->SetS32(5, 2);
        // The delay-slot load of $r5 = 2 runs before this call, so the helper receives $r4 =
        // object + 12 and $r5 = 2.
        sub_003A2478(ctx, ram);
        // 003a15c8: move $r4, $r17
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // 003a15cc: jal 0x3ACCC8
        ctx->SetU64(31, 3806676ul);
        // 003a15d0: move $r5, $r0
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACCC8(ctx, ram);
        // 003a15d4: andi $r16, $r16, 0x1
        ctx->SetU64(16, (ctx->GetU64(16) & 1ul));
        // 003a15d8: beqz $r16, 0x3A15F0
        bool isClear = ctx->GetU64(16) == ctx->GetU64(0);
        // 003a15dc: lui $r2, 0x53
        ctx->SetS32(2, 5439488);
        // The test uses bit 0 of the incoming $r5, kept in $r16. The delay-slot lui runs on both
        // paths. The load address is 0x530000 - 0x66E4 = 0x52991C, and 4294940956u is -0x66E4 as
        // an unsigned value.
        if (!isClear)
        {
            // 003a15e0: move $r5, $r17
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // 003a15e4: lw $r4, -0x66E4($r2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 4294940956u))));
            // 003a15e8: jal 0x3AD028
            ctx->SetU64(31, 3806704ul);
            // 003a15ec: li $r6, 0x24
            ctx->SetS32(6, 36);
            sub_003AD028(ctx, ram);
        }
        // 003a15f0: lq $r16, 0x20($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        // 003a15f4: lq $r17, 0x10($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        // 003a15f8: ld $r31, 0x0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29)))));
        // 003a15fc: jr $r31
        // 003a1600: addiu $r29, $r29, 0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        // The stack pointer comes back up by 48 only after the three restores, which read from the
        // frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
