namespace Castaway.Generated;

using global::System;
using global::System.Numerics;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Intrinsics;
using global::System.Runtime.Intrinsics.X86;
using global::Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from MIPS for function sub_0042E940 (0x0042E940)</summary>
    public static void sub_0042E940(CpuContext* ctx, byte* ram)
    {
        // Hands control to the dispatcher when it claims this entry address (0x0042E940);
        // returning early leaves the stack frame untouched.
        if (RuntimeDispatcher.CheckEntry(4385088u, ctx, ram))
        {
            return;
        }

        // Opens a 0x70-byte frame. $16–$18 are saved as 128-bit values and $31 at 0x30; the
        // epilogue must read back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112); // addiu $sp, $sp, -0x70
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); // sq $16, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); // sq $17, 0x50($sp)
        // The three arguments are copied into $16–$18 so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); // sq $18, 0x40($sp)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // addu $17, $5, $0
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // addu $18, $6, $0
        ctx->SetS32(4, 5832704); // lui $4, 5832704
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31)); // sd $31, 0x30($sp)
        // $4 = 0x590000 + 0x7080 = 0x597080. With $5 = 0 and $6 = 0x800, these are the arguments
        // to sub_0047C480.
        ctx->SetS32(4, ctx->GetS32(4) + 28800); // addiu $4, $4, 0x7080
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $5, $0, $0
        ctx->SetU64(31, 4385140ul); // jal 0x0047C480
        // This is the jump's delay slot: the argument is set after $31 but still before the call,
        // as on the original CPU.
        ctx->SetS32(6, 2048); // addiu $6, $0, 0x800
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, 4385148ul); // jal 0x004646B0
        sub_004646B0(ctx, ram);
        // The sign is captured before the delay slot clears $2. A negative result skips all
        // remaining setup and returns 0.
        bool b = ctx->GetS64(2) < 0L;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // addu $2, $0, $0
        if (!b)
        {
            ctx->SetU64(31, 4385164ul); // jal 0x0046A798
            sub_0046A798(ctx, ram);
            ctx->SetU64(31, 4385172ul); // jal 0x0046A840
            ctx->SetS32(4, 4); // addiu $4, $0, 4
            sub_0046A840(ctx, ram);
            ctx->SetU64(31, 4385180ul); // jal 0x0047A608
            sub_0047A608(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu $3, $2, $0
            ctx->SetS32(2, 20); // addiu $2, $0, 0x14
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetS32(2, ctx->GetS32(3) + -18); // addiu $2, $3, -0x12
                // Unsigned wrap test: ($3 - 18) < 2 only when $3 is 18 or 19. Values below 18 wrap
                // to a large number and fall to 0x5024F8.
                ctx->SetU64(2, ctx->GetU64(2) < 2ul ? (ulong)1 : (ulong)0); // sltiu $2, $2, 2
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, 5242880); // lui $4, 0x500000
                    ctx->SetS32(4, ctx->GetS32(4) + 9464); // addiu $4, $4, 0x24f8
                }
                else
                {
                    ctx->SetS32(4, 5242880); // lui $4, 0x500000
                    ctx->SetS32(4, ctx->GetS32(4) + 9440); // addiu $4, $4, 0x24e0
                }

                ctx->SetU64(31, 4385252ul); // jal 0x003D7090
                sub_003D7090(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // addu $3, $0, $0
            }
            else
            {
                // A status of exactly 20 selects 0x5024C8 and sets $3 = 1. Every other status
                // leaves $3 = 0.
                ctx->SetS32(4, 5242880); // lui $4, 0x500000
                ctx->SetU64(31, 4385208ul); // jal 0x003D7090
                ctx->SetS32(4, ctx->GetS32(4) + 9416); // addiu $4, $4, 0x24c8
                sub_003D7090(ctx, ram);
                ctx->SetS32(3, 1); // addiu $3, $0, 1
            }

            ctx->SetS32(2, 1); // addiu $2, $0, 1
            ctx->SetS32(4, 2); // addiu $4, $0, 2
            ctx->SetU64(31, 4385272ul); // jal 0x0046A840
            // sub_0046A840 gets 2 after status 20 and 1 otherwise.
            if (ctx->GetU64(3) == 0ul)
            {
                ctx->SetU64(4, ctx->GetU64(2)); // addu $4, $0, $2
            }

            sub_0046A840(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // addu $6, $18, $0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $5, $17, $0
            ctx->SetU64(31, 4385288ul); // jal 0x00465DC8
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // addu $4, $0, $0
            sub_00465DC8(ctx, ram);
            ctx->SetU64(31, 4385296ul); // jal 0x00466EC8
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // addu $4, $0, $0
            sub_00466EC8(ctx, ram);
            ctx->SetU64(31, 4385304ul); // jal 0x0042E7C8
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
            sub_0042E7C8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $5, $17, $0
            ctx->SetU64(31, 4385316ul); // jal 0x0042E518
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
            sub_0042E518(ctx, ram);
            // Clears 48 words downward from $16+0xE4 to $16+0x28, which is 192 bytes. The counter
            // runs from 47 to -1.
            ctx->SetS32(3, 47); // addiu $3, $0, 0x2f
            ctx->SetS32(2, ctx->GetS32(16) + 228); // addiu $2, $16, 0xe4
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0)); // sw $0, 0($2)
                ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu $3, $3, -1
                // bgez $3, 0x0042E9C0
                ctx->SetS32(2, ctx->GetS32(2) + -4); // addiu $2, $2, -4
            } while (ctx->GetS64(3) >= 0L);
            ctx->SetU64(31, 4385360ul); // jal 0x0046A928
            sub_0046A928(ctx, ram);
            ctx->SetU64(31, 4385368ul); // jal 0x003BD250
            sub_003BD250(ctx, ram);
            // Result of sub_003BD250 plus 0x1000, 0x40, 0, 0 are the arguments to sub_003BFC60.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
            ctx->SetS32(5, 4096); // addiu $5, $0, 0x1000
            ctx->SetS32(6, 64); // addiu $6, $0, 0x40
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $0, $0
            ctx->SetU64(31, 4385392ul); // jal 0x003BFC60
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // addu $8, $0, $0
            sub_003BFC60(ctx, ram);
            // Builds a block at $sp for sub_00482360: +4 = 0x438C68, +8 = the handle from
            // sub_003BFC60, +12 = 0x1000, +16 = 0x512670, +20 = 93. Offset 0 is not written here.
            ctx->SetS32(4, 93); // addiu $4, $0, 0x5d
            ctx->SetS32(3, 4456448); // lui $3, 0x440000
            ctx->SetS32(5, 5308416); // lui $5, 0x510000
            ctx->SetS32(3, ctx->GetS32(3) + -29592); // addiu $3, $3, -0x7398
            ctx->SetS32(5, ctx->GetS32(5) + 9840); // addiu $5, $5, 0x2670
            ctx->SetS32(6, 4096); // addiu $6, $0, 0x1000
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(4)); // sw $4, 0x14($sp)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu $4, $29, $0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3)); // sw $3, 4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2)); // sw $2, 8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(6)); // sw $6, 0xc($sp)
            ctx->SetU64(31, 4385444ul); // jal 0x00482360
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5)); // sw $5, 0x10($sp)
            sub_00482360(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $0
            ctx->SetS32(2, 4849664); // lui $2, 0x4a0000
            bool f = ctx->GetS64(4) < 0L;
            // The result is stored at 0x4A4134 even when negative. Only a non-negative result is
            // passed on to sub_004833A8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16692u, ctx->GetU32(4)); // sw $4, 0x4134($2)
            if (!f)
            {
                ctx->SetU64(31, 4385468ul); // jal 0x004833A8
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $5, $0, $0
                sub_004833A8(ctx, ram);
            }

            // On this path the function returns 1 and writes 1 to $16+0xF4.
            ctx->SetS32(3, 1); // addiu $3, $0, 1
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 244u, ctx->GetU32(3)); // sw $3, 0xf4($16)
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); // lq $16, 0x60($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq $17, 0x50($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq $18, 0x40($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u)); // ld $31, 0x30($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu $sp, $sp, 0x70
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
