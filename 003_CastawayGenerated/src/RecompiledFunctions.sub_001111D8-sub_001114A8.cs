/*
 * Runs three routines against an emulated PS2 CPU state (CpuContext) and its RAM image. Each
 * routine first lets RuntimeDispatcher.CheckEntry take over its entry. Otherwise it opens a stack
 * frame by moving register 29 down and saves the registers it reuses. It then works through direct
 * calls, indirect calls to function addresses read from RAM, and Ps2Memory reads and writes.
 * Finally it restores the saved registers, closes the frame and passes register 31 to
 * RuntimeDispatcher.OnReturn. Arguments come in registers 4 and 5, integer results leave in
 * register 2, and float compares set Cop1Condition.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the first argument (register 4) in register 17 and the second (register 5) in register
    /// 16. Returns register 18 in register 2; it starts at 0 and becomes 1 only on the path at 71.
    /// Bytes 40 to 51 of the first argument are cleared on every path, and offsets 48 and 40 may
    /// later receive floats.
    /// </summary>
    public static void sub_001111D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the routine returns before building its frame, so
        // no stack memory or registers are touched.
        if (RuntimeDispatcher.CheckEntry(1118680, ctx, ram)) return;
        // Allocates 128 bytes. Registers 16 to 18 (128-bit), 31 (64-bit) and f20 to f22 (32-bit)
        // are saved at fixed offsets in this frame and read back from the same offsets before the
        // matching +128.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq $16, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq $17, 64($29)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));                    // addu $16, $5, $0
        // The three zero words at sp+0, sp+4 and sp+8 form a zero 12-byte block. The next lines
        // copy it into offsets 40 to 51 of the first argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));    // sw $0, 8($29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));                    // addu $17, $4, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));    // sw $0, 4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));        // sw $0, 0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq $18, 48($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31)); // sd $31, 32($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(22)); // swc1 $f22, 112($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(21)); // swc1 $f21, 104($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(20)); // swc1 $f20, 96($29)
        // The ldl/ldr pair together load eight bytes whatever their alignment; with only one half,
        // register 2 would hold part of the block.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7); // ldl $2, 7($29)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr $2, 0($29)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8))); // lw $3, 8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 47); // sdl $2, 47($17)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 40); // sdr $2, 40($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(3)); // sw $3, 48($17)
        // A null second argument skips the body, so the routine returns the 0 placed in register
        // 18 on the next line.
        var targetMissing = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));                    // addu $18, $0, $0
        if (!targetMissing)
        {
            // Register 31 is set to the resume address before each call, as the MIPS jal link
            // convention requires; every call below does the same.
            ctx->SetU64(31, 1118772);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $0
            // A zero result from sub_002535B0 for the second argument ends the routine with result
            // 0.
            sub_002535B0(ctx, ram);
            var notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // addu $2, $18, $0
            if (!notFound)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68))); // lw $4, 68($17)
                ctx->SetU64(31, 1118792);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu $5, $16, $0
                // Passes the word at offset 68 of the first argument and the second argument. The
                // float returned in f0 is kept in f22 for the sub_0035DAE0 call at 141.
                sub_00253A98(ctx, ram);
                ctx->SetFpuBits(22, ctx->GetFpuBits(0)); // mov.s $f22, $f0
                ctx->SetS32(2, 4849664);                 // lui $2, 74
                // The constant sits at 74 × 65536 + 30848 = 4880512. The lui in the comment above
                // puts 74 into the upper half of register 2.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30848));
                // Work continues only when the sub_00253A98 value is strictly below that constant;
                // otherwise the routine returns 0.
                ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[22], ctx->F[0]));
                var outOfRange = !ctx->Cop1Condition;
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // addu $2, $18, $0
                if (!outOfRange)
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36))); // lw $5, 36($17)
                    ctx->SetU64(31, 1118832);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $0
                    // Passes the first argument with its offset-36 word. The returned float is
                    // kept in f21 and also given to sub_0035D6E8 through f12.
                    sub_00112A90(ctx, ram);
                    ctx->SetFpuBits(21, ctx->GetFpuBits(0)); // mov.s $f21, $f0
                    ctx->SetS32(2, 4849664);                 // lui $2, 74
                    // f20 gets a second constant before the call. f20 is one of the float
                    // registers this routine saved in its frame, so it holds the value across the
                    // call.
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30852));
                    ctx->SetU64(31, 1118852);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(21)); // mov.s $f12, $f21
                    sub_0035D6E8(ctx, ram);
                    ctx->Cop1Condition = (Ps2Float.CompareLe(ctx->F[0], ctx->F[20]));
                    // If sub_0035D6E8's result is above the f20 constant, nothing is stored and
                    // the result stays 0. Otherwise f21 is written to offset 48 and the result
                    // becomes 1. Both paths then load the word at offset 80 of the second
                    // argument.
                    if (!(ctx->Cop1Condition))
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80))); // lw $3, 80($16)
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetFpuBits(21)); // swc1 $f21, 48($17)
                        ctx->SetS32(18, 1);                                   // ori $18, $0, 1
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80))); // lw $3, 80($16)
                    }
                    // Indirect call through the table that this word points to. The signed
                    // halfword at offset 16 is added to the second argument to form register 4,
                    // and the word at offset 20 is the target address.
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))); // lh $4, 16($3)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20))); // lw $2, 20($3)
                    var jalrTarget = (ctx->GetU32(2));
                    ctx->SetU64(31, 1118896);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                    RuntimeDispatcher.CallIndirect(jalrTarget, ctx, ram);
                    // Clears the 12-byte block at sp again. The branches below may fill it, and
                    // its third word (sp+8) later feeds f12.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));    // sw $0, 8($29)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));    // sw $0, 4($29)
                    var noOwner = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));        // sw $0, 0($29)
                    if (!noOwner)
                    {
                        // When the indirect call returned non-null, the object at its offset 1520
                        // is called through its table (halfword at 224, address at 228). The call
                        // gets 2 in register 5 and sp in register 6, so the callee receives the
                        // block's address.
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520))); // lw $7, 1520($2)
                        ctx->SetS32(5, 2);                                   // ori $5, $0, 2
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));    // addu $6, $29, $0
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));  // lw $2, 0($7)
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224))); // lh $4, 224($2)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228))); // lw $3, 228($2)
                        var jalrTarget0 = (ctx->GetU32(3));
                        ctx->SetU64(31, 1118944);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
                        RuntimeDispatcher.CallIndirect(jalrTarget0, ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68))); // lw $3, 68($17)
                    }
                    else
                    {
                        // When the call returned null, the second argument's table entry at
                        // 176/180 is called instead. A null result from that leaves the block
                        // zero.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80))); // lw $3, 80($16)
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176))); // lh $4, 176($3)
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180))); // lw $2, 180($3)
                        var jalrTarget1 = (ctx->GetU32(2));
                        ctx->SetU64(31, 1118972);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu $4, $16, $4
                        RuntimeDispatcher.CallIndirect(jalrTarget1, ctx, ram);
                        var noSource = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 5 is computed before the null test but is used only on the
                        // non-null path, as the base for the next call's adjustment.
                        ctx->SetS32(5, ctx->GetS32(2) + 4);                  // addiu $5, $2, 4
                        if (!noSource)
                        {
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24))); // lw $3, 24($2)
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32))); // lh $4, 32($3)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36))); // lw $2, 36($3)
                            var jalrTarget2 = (ctx->GetU32(2));
                            ctx->SetU64(31, 1119000);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
                            RuntimeDispatcher.CallIndirect(jalrTarget2, ctx, ram);
                            // Copies 12 bytes from offsets 12 to 23 of the object returned by the
                            // call at 118 into the block at sp.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 19); // ldl $6, 19($2)
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 12); // ldr $6, 12($2)
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20))); // lw $3, 20($2)
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7); // sdl $6, 7($29)
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29)); // sdr $6, 0($29)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));    // sw $3, 8($29)
                        }
                        // Both branches load the first argument's offset-68 word into register 3,
                        // which drives the common call below.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68))); // lw $3, 68($17)
                    }
                    ctx->SetS32(5, 2);                                   // ori $5, $0, 2
                    // This call gets 2 and sp+16, so the callee sees a second block starting at
                    // sp+16. Its word at sp+24 is read at 144.
                    ctx->SetS32(6, ctx->GetS32(29) + 16);                // addiu $6, $29, 16
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1520))); // lw $7, 1520($3)
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));  // lw $2, 0($7)
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224))); // lh $4, 224($2)
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228))); // lw $3, 228($2)
                    var jalrTarget3 = (ctx->GetU32(3));
                    ctx->SetU64(31, 1119060);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
                    RuntimeDispatcher.CallIndirect(jalrTarget3, ctx, ram);
                    // f12 is the third word of the first block, and f13 is the sub_00253A98 result
                    // saved in f22. The value sub_0035DAE0 returns in f0 is kept in f20.
                    ctx->SetFpuBits(12, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8))); // lwc1 $f12, 8($29)
                    ctx->SetU64(31, 1119072);
                    ctx->SetFpuBits(13, ctx->GetFpuBits(22)); // mov.s $f13, $f22
                    sub_0035DAE0(ctx, ram);
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0)); // mov.s $f20, $f0
                    ctx->SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8))); // lwc1 $f1, 8($29)
                    ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24))); // lwc1 $f0, 24($29)
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // mov.s $f12, $f20
                    // Computes f0 = (sp+24) − (sp+8) and stores it back at sp+8. For example, 5.0
                    // at sp+24 and 2.0 at sp+8 leave 3.0 at sp+8.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->SetU64(31, 1119100);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0)); // swc1 $f0, 8($29)
                    // f12 was set from f20 at 145, so sub_0035D6E8 works on the sub_0035DAE0
                    // result, not on the difference just stored.
                    sub_0035D6E8(ctx, ram);
                    ctx->SetS32(2, 4849664);                 // lui $2, 74
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30860));
                    // When the result is at most the constant at offset 30860, f20 is written to
                    // offset 40. The return value is not affected.
                    ctx->Cop1Condition = (Ps2Float.CompareLe(ctx->F[0], ctx->F[1]));
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetFpuBits(20)); // swc1 $f20, 40($17)
                    }
                }
            }
        }
        // Copies the result out of register 18 before the restore of register 18 below overwrites
        // it.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // addu $2, $18, $0
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $16, 80($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $17, 64($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $18, 48($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32))); // ld $31, 32($29)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112)); // lwc1 $f22, 112($29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104)); // lwc1 $f21, 104($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96)); // lwc1 $f20, 96($29)
        ctx->SetS32(29, ctx->GetS32(29) + 128);              // addiu $29, $29, 128
        // OnReturn receives the return address just reloaded from the frame.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
    /// <summary>
    /// Takes an object in register 4 and an index in register 5. It acts only when bit 256 of the
    /// object's first word is set and the index is below 18. It then reads a code address from an
    /// 18-entry table at 4849664 + 30688 and branches on that address.
    /// </summary>
    public static void sub_001113C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1119168, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));    // addu $16, $4, $0
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));  // lw $2, 0($16)
        ctx->SetU64(2, ctx->GetU64(2) & 256);                // andi $2, $2, 256
        var flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // sltiu compares unsigned, so a negative index such as −1 becomes a huge value and also
        // fails the bound.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 18 ? 1 : 0)); // sltiu $2, $5, 18
        if (!flagClear)
        {
            var outOfTable = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);                             // lui $2, 74
            if (!outOfTable)
            {
                // Entry address = index × 4 + 4880352. For example, index 3 reads the word 12
                // bytes past the table start.
                ctx->SetS32(3, (int)(ctx->GetU32(5)) << 2);          // sll $3, $5, 2
                ctx->SetS32(2, ctx->GetS32(2) + 30688);              // addiu $2, $2, 30688
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));     // addu $3, $3, $2
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));   // lw $4, 0($3)
                var jumpTarget = ctx->GetU32(4);
                var useDefaultArgs = false;
                var callSetup = false;
                // Three table addresses are handled inline, and 1119384 goes straight to the
                // epilogue. Any other address goes to RuntimeDispatcher.JumpIndirect, after which
                // this routine returns without running its own epilogue.
                if (jumpTarget == 1119232)
                {
                    // Calls sub_00215868 with 2 and the first argument's offset-68 object plus
                    // 132. The signed halfword at the returned pointer chooses the next step.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68))); // lw $4, 68($16)
                    ctx->SetS32(5, 2);                                   // ori $5, $0, 2
                    ctx->SetU64(31, 1119248);
                    ctx->SetS32(4, ctx->GetS32(4) + 132);                // addiu $4, $4, 132
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));  // lh $3, 0($2)
                    // A nonzero halfword leads to the halfword at offset 1352 of the offset-68
                    // object. Zero there uses the default arguments; nonzero calls sub_00112538
                    // and skips both setup calls.
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68))); // lw $2, 68($16)
                        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1352))); // lh $3, 1352($2)
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))); // lw $4, 8($16)
                            useDefaultArgs = true;
                        }
                        else
                        {
                            ctx->SetU64(31, 1119296);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));    // addu $4, $16, $0
                            sub_00112538(ctx, ram);
                        }
                    }
                    else
                    {
                        // A zero halfword calls the setup pair with 0 in register 6 instead of the
                        // default pointer.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));  // lw $4, 8($16)
                        ctx->SetS32(5, 512);                                 // ori $5, $0, 512
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));     // addu $6, $0, $0
                        callSetup = true;
                    }
                }
                else if (jumpTarget == 1119304)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))); // lw $4, 8($16)
                    useDefaultArgs = true;
                }
                else if (jumpTarget == 1119376)
                {
                    ctx->SetU64(31, 1119384);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));    // addu $4, $16, $0
                    // The resume address set here equals the table target 1119384, so both routes
                    // end in the epilogue without further calls.
                    sub_00112538(ctx, ram);
                }
                else if (jumpTarget != 1119384)
                {
                    RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                    return;
                }
                if (useDefaultArgs)
                {
                    // The default third argument is 91 × 65536 + 31784 = 5995560.
                    ctx->SetS32(6, 5963776);                             // lui $6, 91
                    ctx->SetS32(5, 512);                                 // ori $5, $0, 512
                    ctx->SetS32(6, ctx->GetS32(6) + 31784);              // addiu $6, $6, 31784
                    callSetup = true;
                }
                // Both setup paths call sub_003F32E8 and then sub_003F2828, each with the offset-8
                // word and 512. The second call gets three floats in f12 to f14.
                if (callSetup)
                {
                    ctx->SetU64(31, 1119328);
                    sub_003F32E8(ctx, ram);
                    ctx->SetS32(2, 4849664);                             // lui $2, 74
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))); // lw $4, 8($16)
                    // f13 comes from the constant area, while f12 and f14 are raw bit patterns
                    // built in register 1 and moved unchanged into the float registers.
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30920));
                    ctx->SetS32(1, 1065353216);                          // lui $1, 16256
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(1, 1008926720);                          // lui $1, 15395
                    // ori fills the low 16 bits: 15395 × 65536 + 55050 = 1008981770 is the bit
                    // pattern placed in f14.
                    ctx->SetU64(1, ctx->GetU64(1) | 55050);              // ori $1, $1, 55050
                    ctx->SetFpuBits(14, ctx->GetU32(1));
                    ctx->SetU64(31, 1119368);
                    ctx->SetS32(5, 512);                                 // ori $5, $0, 512
                    sub_003F2828(ctx, ram);
                }
            }
        }
        // Register 2 is not set to a result here; it keeps whatever the path last left in it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32);               // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
    /// <summary>
    /// Adds a step of k × [60] × [64] to the float at offset 24 of the object in register 4, where
    /// k is a constant. When the sum passes a limit it resets the float to 0 and checks several
    /// conditions. Returns 1 or 0 in register 2, built up in register 3 and then 17.
    /// </summary>
    public static void sub_001114A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1119400, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4849664);                 // lui $2, 74
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $17, 16($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));    // addu $16, $4, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // The offset 4294966724 is 2^32 − 572, so the uint addition wraps and reads 4849664 − 572
        // = 4849092.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
        ctx->SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60))); // lwc1 $f1, 60($16)
        ctx->SetFpuBits(2, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64))); // lwc1 $f2, 64($16)
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // Moving zero bits gives f3 the float +0.0. It serves both as the zero-step test value and
        // as the reset value at 305.
        ctx->SetFpuBits(3, ctx->GetU32(0)); // mtc1 $0, $f3
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // A zero step, or a nonzero word at offset 36, returns 0 and leaves the accumulator
        // unchanged.
        ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[2], ctx->F[3]));
        var noStep = ctx->Cop1Condition;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));     // addu $3, $0, $0
        if (!noStep)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36))); // lw $2, 36($16)
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                ctx->SetS32(2, 4849664);                             // lui $2, 74
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30844));
                // The new sum is stored at 302 before the limit test. A sum at or below the limit
                // at offset 30844 returns 0 with the updated value. For example, 0.9 plus a step
                // of 0.2 gives 1.1; if the limit is 1.0, the sum resets to 0.
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[1], ctx->F[0]));
                var withinLimit = !ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetFpuBits(0)); // swc1 $f0, 24($16)
                if (!withinLimit)
                {
                    // Exceeding the limit sets the accumulator back to 0 rather than subtracting
                    // the limit. Register 17 becomes 1 as the provisional result.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetFpuBits(3)); // swc1 $f3, 24($16)
                    ctx->SetS32(2, 5);                                   // ori $2, $0, 5
                    // Register 5 is still the second argument here. A value of 5 forces result 0
                    // at 380.
                    var isFive = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(17, 1);                                  // ori $17, $0, 1
                    if (!isFive)
                    {
                        ctx->SetU64(31, 1119532);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68))); // lw $4, 68($16)
                        // sub_001DCBE0 gets the offset-68 word. A zero result skips the check at
                        // offset 156.
                        sub_001DCBE0(ctx, ram);
                        var rejected = false;
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68))); // lw $2, 68($16)
                        }
                        else
                        {
                            // Passes only when the word at offset 156 of the offset-4 object
                            // equals 1. The xor with 1 is zero only then, and any other value
                            // makes the result 0.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4))); // lw $3, 4($16)
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156))); // lw $2, 156($3)
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1);                  // xori $2, $2, 1
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));    // addu $17, $0, $0
                                rejected = true;
                            }
                            else
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68))); // lw $2, 68($16)
                            }
                        }
                        if (!rejected)
                        {
                            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1410))); // lh $3, 1410($2)
                            // A positive signed halfword at offset 1410 of the offset-68 object
                            // makes the result 0; zero or a negative value continues.
                            if (ctx->GetS64(3) > 0)
                            {
                                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));    // addu $17, $0, $0
                            }
                            else
                            {
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8))); // lw $4, 8($16)
                                // Element address = (word at offset 76) + index × 208. A negative
                                // index gives a null element. For example, index 3 points 624
                                // bytes past the base. Only the low 32 bits of the product are
                                // used, though HI and LO are also set.
                                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8))); // lw $5, 8($4)
                                var negativeIndex = ctx->GetS64(5) < 0;
                                ctx->SetS32(2, 208);                                 // ori $2, $0, 208
                                if (!negativeIndex)
                                {
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76))); // lw $3, 76($4)
                                    var multResult = (long)(int)(ctx->GetS32(5)) * (long)(int)(ctx->GetS32(2));
                                    ctx->LO = (ulong)(int)(multResult);
                                    ctx->HI = (ulong)(int)(multResult >> 32);
                                    ctx->SetS32(2, (int)(multResult));
                                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));     // addu $2, $3, $2
                                }
                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));     // addu $2, $0, $0
                                }
                                // A null element gives 0. Otherwise bit 512 of the element's
                                // offset-8 word decides: set gives 0, and clear keeps 1.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));    // addu $17, $0, $0
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8))); // lw $2, 8($2)
                                    ctx->SetU64(2, ctx->GetU64(2) & 512);                // andi $2, $2, 512
                                    var bitClear = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));    // addu $3, $17, $0
                                    if (!bitClear)
                                    {
                                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));    // addu $17, $0, $0
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));    // addu $17, $0, $0
                    }
                    // Register 3 is the returned value. It stays 0 from 290 on every earlier exit.
                    ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));    // addu $3, $17, $0
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($29)
        // The result is copied into register 2 between the restores; neither restore touches
        // registers 2 or 3.
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));     // addu $2, $3, $0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 16($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48);               // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
