using System.Runtime.Intrinsics;using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // --- Function at 0x00394FE8 ---
    public static unsafe void sub_00394FE8(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports true, the body is skipped before the stack is touched, so
        // there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x0039_4FE8, ctx, ram)) return;
        // The 96-byte frame holds r31 at 0x00 and r20 down to r16 at 0x10 through 0x50, 16 bytes
        // each; 0x50 + 16 = 0x60 = 96. The offsets and the +96 below must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // sq r16, 0x00000050(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        // sq r17, 0x00000040(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        // or r16, r6, r0
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // sq r18, 0x00000030(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
        // or r17, r7, r0
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        // sq r19, 0x00000020(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));
        // or r18, r5, r0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // sq r20, 0x00000010(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20));
        // or r19, r4, r0
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // sd r31, 0x00000000(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // lw r3, 0x00000004(r17)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
        // lw r2, 0x00000000(r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0u));
        // beq r2, r0
        bool taken = (ctx->GetU64(2) == ctx->GetU64(0));
        // or r20, r8, r0
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        // The branch tests the word at the pointer held at offset 4 of the r7 structure. A nonzero
        // word runs the two helpers. Zero runs the flag checks, which do nothing further when bit
        // 0 of the halfword at r16+0x5E is set.
        if (!taken) {
            // jal 0x00394EC0
            ctx->SetU64(31, 0x0039502C);
            // r4 through r7 still hold the incoming arguments here, so the first helper receives
            // them unchanged.
            sub_00394EC0(ctx, ram);
            // or r4, r19, r0
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // or r5, r18, r0
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // or r6, r17, r0
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x00394EE0
            ctx->SetU64(31, 0x00395040);
            // or r7, r20, r0
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            // Arguments are rebuilt from r16 through r20 because the first helper may clobber r4
            // through r7. The second helper gets the original r4, r5, r7 and r8; the original r6
            // is not passed.
            sub_00394EE0(ctx, ram);
            // lq r16, 0x00000050(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        } else {
            // lhu r2, 0x0000005E(r16)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x5Eu));
            // andi r2, r2, 0x00000001
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            // bne r2, r0
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                // lq r16, 0x00000050(r29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            } else {
                // lw r2, 0x00000014(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14u));
                // andi r2, r2, 0x00000008
                ctx->SetU64(2, ctx->GetU64(2) & 8);
                // Bit 3 of the word at r3+0x14 decides whether the helper runs. Both arms reread
                // the pointer at r17+4, so a pointer changed by the helper is the one tested next.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    // lw r6, 0x00000004(r17)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                } else {
                    // lw r5, 0x00000008(r3)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
                    // jal 0x003935E0
                    ctx->SetU64(31, 0x00395074);
                    // addiu r4, r16, 0x00000028
                    ctx->SetS32(4, ctx->GetS32(16) + 0x28);
                    // The helper receives r16+0x28 and the word at r3+8.
                    sub_003935E0(ctx, ram);
                    // lw r6, 0x00000004(r17)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                }
                // lw r2, 0x00000014(r6)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x14u));
                // andi r2, r2, 0x00000004
                ctx->SetU64(2, ctx->GetU64(2) & 4);
                // When bit 2 is set, 24 bytes are copied to r16+0x10 through r16+0x27 at any
                // alignment. 0x10 + 24 = 0x28, where the address passed to sub_003935E0 begins.
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    // lq r16, 0x00000050(r29)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
                } else {
                    // lw r2, 0x00000004(r6)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4u));
                    // ldl r3, 0x00000007(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 0x7u);
                    // ldr r3, 0x00000000(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 0x0u);
                    // ldl r4, 0x0000000F(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0xFu);
                    // ldr r4, 0x00000008(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0x8u);
                    // ldl r5, 0x00000017(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 0x17u);
                    // ldr r5, 0x00000010(r2)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 0x10u);
                    // sdl r3, 0x00000017(r16)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0x17u);
                    // sdr r3, 0x00000010(r16)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0x10u);
                    // sdl r4, 0x0000001F(r16)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 0x1Fu);
                    // sdr r4, 0x00000018(r16)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 0x18u);
                    // sdl r5, 0x00000027(r16)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 0x27u);
                    // sdr r5, 0x00000020(r16)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 0x20u);
                    // lq r16, 0x00000050(r29)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
                }
            }
        }
        // lq r17, 0x00000040(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // lq r18, 0x00000030(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        // lq r19, 0x00000020(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        // lq r20, 0x00000010(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        // ld r31, 0x00000000(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // jr r31
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // r31 is the value reloaded from the frame, because the helper calls overwrote it.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU64(31)));
    }
}
