using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Every routine takes the emulated register file and a pointer to guest RAM. Arguments arrive in
/// $4–$7 and results leave in $2. Saved registers go into the routine's own stack frame through
/// sq/lq, which keep all 128 bits rather than just the low 64, and are restored before OnReturn.
/// </summary>
public static partial class RecompiledFunctions
{
    // =====================================================================
    // sub_002B9788 (R5900)
    // Source: 0x002b9788-0x002b97c4
    // =====================================================================
    public static unsafe void sub_002B9788(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped and no register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x002B9788u, ctx, ram)) return;
        // 002b9788    addiu $sp, $sp, -0x20
        ctx-> SetS32(29, ctx-> GetS32(29) + -32);
        // 002b978c    daddu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9790    sq $16, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 16u, ctx->GetVec(16));
        // 002b9794    daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9798    daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b979c    sd $31, ($sp)
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx->GetU64(31));
        // 002b97a0    lui $4, 0x4d00
        ctx-> SetS32(4, 5046272);
        // 002b97a4    daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b97a8    addiu $4, $4, -0x6530
        ctx-> SetS32(4, ctx-> GetS32(4) + -25904);
        // 002b97ac    jal 0x279d38
        ctx->SetU64(31, 2856884ul);
        // 002b97b0    daddu $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
        // When the call starts, $5–$8 are all zero and $4 holds a constant; $8 is zeroed before
        // the call even though it comes from the delay slot. $31 holds 0x2B97B4, which is 0x2B97AC
        // + 8, just past the slot. Afterwards the word at +0x94 of the first argument is cleared
        // through $16, since $4 has been reused.
        sub_00279D38(ctx, ram);
        // 002b97b4    sw $0, 0x94($16)
        Ps2Memory.Write32(ctx, ram, ctx-> GetU32(16) + 148u, ctx->GetU32(0));
        // 002b97b8    lq $16, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 16u));
        // 002b97bc    ld $31, ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        // 002b97c0    addiu $sp, $sp, 0x20
        ctx-> SetS32(29, ctx-> GetS32(29) + 32);
        // 002b97c4    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // =====================================================================
    // sub_002B97C8 (R5900)
    // Source: 0x002b97c8-0x002b97d8
    // =====================================================================
    public static unsafe void sub_002B97C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002B97C8u, ctx, ram)) return;
        // 002b97c8    addiu $sp, $sp, 0x20
        ctx-> SetS32(29, ctx-> GetS32(29) + 32);
        // Adds 32 to sp, then runs sub_002B97D0 in place of a return. OnReturn is reached only
        // through sub_002B97D0's own exit.
        sub_002B97D0(ctx, ram); return;
    }

    // =====================================================================
    // sub_002B97D0 (R5900)
    // Source: 0x002b97d0-0x002b98b4
    // =====================================================================
    public static unsafe void sub_002B97D0(CpuContext* ctx, byte* ram)
    {
        // Frame of 608 bytes: $16–$19 are saved at 0x220–0x250 and $31 at 0x210. $18 keeps the
        // object pointer until the final restores.
        if (RuntimeDispatcher.CheckEntry(0x002B97D0u, ctx, ram)) return;
        // 002b97d0    addiu $sp, $sp, -0x260
        ctx-> SetS32(29, ctx-> GetS32(29) + -608);
        // 002b97d4    lui $2, 0x5100
        ctx-> SetS32(2, 5308416);
        // 002b97d8    sq $18, 0x230($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 560u, ctx->GetVec(18));
        // 002b97dc    daddu $18, $4, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b97e0    sq $17, 0x240($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 576u, ctx->GetVec(17));
        // 002b97e4    lw $4, -0x6ef8($2)
        ctx-> SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(2) + 4294944384u));
        // 002b97e8    sq $19, 0x220($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 544u, ctx->GetVec(19));
        // 002b97ec    sq $16, 0x250($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 592u, ctx->GetVec(16));
        // 002b97f0    sd $31, 0x210($sp)
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29) + 528u, ctx->GetU64(31));
        // 002b97f4    lui $19, 0x4a00
        ctx-> SetS32(19, 4849664);
        // 002b97f8    jal 0x1e0e90
        ctx->SetU64(31, 2856956ul);
        // $4 is the word just loaded from the global. The result is kept in $17 across the later
        // calls.
        sub_001E0E90(ctx, ram);
        // 002b97fc    daddu $17, $2, $0
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9800    lw $2, -0x7494($19)
        ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(19) + 4294940628u));
        // 002b9804    beq $2, $17, 0x2b9844
        bool b = ctx->GetU64(2) == ctx->GetU64(17);
        // 002b9808    daddu $4, $29, $0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // [r0 const-propagated]
        // When the result equals the cached word at -0x7494($19), both blocks are skipped. $2
        // still equals $17, so c below is true as well.
        if (!b)
        {
            // 002b980c    ori $5, $29, 8
            ctx->SetU64(5, ctx->GetU64(29) | 8ul); // [r0 const-propagated]
            // 002b9810    jal 0x2631b0
            ctx->SetU64(31, 2856984ul);
            // 002b9814    addiu $6, $0, 0x100
            ctx-> SetS32(6, 256);
            // $4 = sp and $5 = sp|8, which equals sp+8 only while bit 3 of sp is clear. With $6 =
            // 256, the area reaches sp+0x107, below the save area at 0x210.
            sub_002631B0(ctx, ram);
            // 002b9818    daddu $5, $29, $0
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b981c    daddu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b9820    jal 0x33ee38
            ctx->SetU64(31, 2857000ul);
            // 002b9824    daddu $6, $0, $0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
            sub_0033EE38(ctx, ram);
            // 002b9828    lui $16, 0x4d00
            ctx-> SetS32(16, 5046272);
            // 002b982c    daddu $4, $29, $0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b9830    jal 0x263310
            ctx->SetU64(31, 2857016ul);
            // 002b9834    addiu $16, $16, -0x6520
            ctx-> SetS32(16, ctx-> GetS32(16) + -25888);
            sub_00263310(ctx, ram);
            // 002b9838    daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b983c    jal 0x27bde0
            ctx->SetU64(31, 2857028ul);
            // 002b9840    daddu $5, $2, $0
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // [r0 const-propagated]
            sub_0027BDE0(ctx, ram);
            // 002b9844    lw $2, -0x7494($19)
            ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(19) + 4294940628u));
        }
        // 002b984c    beq $17, $2, 0x2b987c
        bool c = ctx->GetU64(17) == ctx->GetU64(2);
        // 002b9848    addiu $16, $18, 0xc0
        ctx-> SetS32(16, ctx-> GetS32(18) + 192);
        // The cached word was read again after the calls above. If it still differs, $17 is stored
        // there in the delay slot before sub_0027CE50, so that call already sees the new value. A
        // later run that gets the same result then skips both blocks.
        if (!c)
        {
            // 002b9850    lui $5, 0x4d00
            ctx-> SetS32(5, 5046272);
            // 002b9854    addiu $5, $5, -0x6678
            ctx-> SetS32(5, ctx-> GetS32(5) + -26232);
            // 002b9858    daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b985c    addiu $6, $0, 0xc
            ctx-> SetS32(6, 12);
            // 002b9860    jal 0x27ce50
            ctx->SetU64(31, 2857064ul);
            // 002b9864    sw $17, -0x7494($19)
            Ps2Memory.Write32(ctx, ram, ctx-> GetU32(19) + 4294940628u, ctx->GetU32(17));
            sub_0027CE50(ctx, ram);
            // 002b9868    lui $5, 0x4d00
            ctx-> SetS32(5, 5046272);
            // 002b986c    daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b9870    addiu $5, $5, -0x6578
            ctx-> SetS32(5, ctx-> GetS32(5) + -25976);
            // 002b9874    jal 0x27ce50
            ctx->SetU64(31, 2857084ul);
            // 002b9878    addiu $6, $0, 0xc
            ctx-> SetS32(6, 12);
            sub_0027CE50(ctx, ram);
        }
        // 002b987c    lw $2, 0x88($18)
        ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(18) + 136u));
        // 002b9880    beq $2, $0, 0x2b98a8
        bool d = ctx->GetU64(2) == ctx->GetU64(0); // [r0 const-propagated]
        // 002b9884    lq $16, 0x250($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 592u));
        // $16 is restored on every path here. When field 0x88 is zero, sub_0029B480 is not called.
        if (d)
        {
            // 002b98a8    lq $17, 0x240($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 576u));
        }
        else
        {
            // 002b9888    lw $2, 0x94($18)
            ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(18) + 148u));
            // 002b988c    beq $2, $0, 0x2b98b0
            bool e = ctx->GetU64(2) == ctx->GetU64(0); // [r0 const-propagated]
            // 002b9890    lq $17, 0x240($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 576u));
            // The call happens only when both 0x88 and 0x94 are non-zero. sub_002B9788 stores zero
            // at offset 0x94 of its own argument. $18 must still hold the object for the 0xBC
            // read, so it is restored after the branches.
            if (!e)
            {
                // 002b9894    jal 0x29b480
                ctx->SetU64(31, 2857116ul);
                // 002b9898    lw $4, 0xbc($18)
                ctx-> SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(18) + 188u));
                // The callee gets the word at 0xBC. $16 and $17 were already restored and are
                // loaded again afterwards.
                sub_0029B480(ctx, ram);
                // 002b989c    lq $16, 0x250($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 592u));
                // 002b98a4    lq $17, 0x240($sp)
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 576u));
            }
        }
        // 002b98b0    lq $18, 0x230($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 560u));
        // 002b98b4    lq $19, 0x220($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 544u));
        // 002b98b8    ld $31, 0x210($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29) + 528u));
        // 002b98bc    addiu $sp, $sp, 0x260
        ctx-> SetS32(29, ctx-> GetS32(29) + 608);
        // 002b98c0    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // =====================================================================
    // sub_002B98B8 (R5900)
    // Source: 0x002b98b8-0x002b98d0
    // =====================================================================
    public static unsafe void sub_002B98B8(CpuContext* ctx, byte* ram)
    {
        // Writes $5 to 0xAC only when it differs. $2 returns the field's earlier value either way.
        // The compare uses all 64 bits, with the loaded word sign-extended.
        if (RuntimeDispatcher.CheckEntry(0x002B98B8u, ctx, ram)) return;
        // 002b98b8    lw $2, 0xac($4)
        ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(4) + 172u));
        // 002b98bc    beq $5, $2, 0x2b98cc
        if (!(ctx->GetU64(5) == ctx->GetU64(2))) {
            // 002b98c0    sw $5, 0xac($4)
            Ps2Memory.Write32(ctx, ram, ctx-> GetU32(4) + 172u, ctx->GetU32(5));
        }
        // 002b98c4    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // =====================================================================
    // sub_002B98D0 (R5900)
    // Source: 0x002b98d0-0x002b98e4
    // =====================================================================
    public static unsafe void sub_002B98D0(CpuContext* ctx, byte* ram)
    {
        // Stores $5 at 0xB8 only when it is below 10 as an unsigned 64-bit value. For example, -1
        // reads as 0xFFFFFFFFFFFFFFFF and is ignored. $2 returns 1 if stored and 0 if not.
        if (RuntimeDispatcher.CheckEntry(0x002B98D0u, ctx, ram)) return;
        // 002b98d0    sltiu $2, $5, 0xa
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 10ul ? 1 : 0)); // [r0 const-propagated]
        // 002b98d4    beq $2, $0, 0x2b98dc
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // 002b98d8    sw $5, 0xb8($4)
            Ps2Memory.Write32(ctx, ram, ctx-> GetU32(4) + 184u, ctx->GetU32(5));
        }
        // 002b98dc    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // =====================================================================
    // sub_002B98E8 (R5900)
    // Source: 0x002b98e8-0x002b9a0c
    // =====================================================================
    public static unsafe void sub_002B98E8(CpuContext* ctx, byte* ram)
    {
        // Uses a 96-byte frame. $17 keeps the object pointer across every call.
        if (RuntimeDispatcher.CheckEntry(0x002B98E8u, ctx, ram)) return;
        // 002b98e8    addiu $sp, $sp, -0x60
        ctx-> SetS32(29, ctx-> GetS32(29) + -96);
        // 002b98ec    sq $17, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 64u, ctx->GetVec(17));
        // 002b98f0    sq $16, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 80u, ctx->GetVec(16));
        // 002b98f4    daddu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b98f8    sq $18, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 48u, ctx->GetVec(18));
        // 002b98fc    sq $19, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 32u, ctx->GetVec(19));
        // 002b9900    sq $20, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 16u, ctx->GetVec(20));
        // 002b9904    sd $31, ($sp)
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29), ctx->GetU64(31));
        // 002b9908    lw $3, 0xb4($17)
        ctx-> SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 180u));
        // 002b990c    lw $2, 0xb8($17)
        ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 184u));
        // 002b9910    beq $3, $2, 0x2b99b0
        bool b = ctx->GetU64(3) == ctx->GetU64(2);
        // 002b9914    daddu $16, $0, $0
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
        // Taken when 0xB4 differs from 0xB8. Only this path copies 0xB8 into 0xB4 and makes the
        // calls on $17+0xC0.
        if (!b) { 
            // 002b9918    lui $19, 0x4d00
            ctx-> SetS32(19, 5046272);
            // 002b991c    addiu $18, $17, 0xc0
            ctx-> SetS32(18, ctx-> GetS32(17) + 192);
            // 002b9920    lui $20, 0x4d00
            ctx-> SetS32(20, 5046272);
            // 002b9924    lw $6, 0xb4($17)
            ctx-> SetS32(6, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 180u));
            // The loop runs for $16 = 0..4, giving five calls. $6 carries the old 0xB4 value,
            // because 0xB8 is copied into 0xB4 only after the loop. $6 is read again before each
            // repeat because a callee need not keep argument registers.
            while (true)
            {
                // 002b992c    daddu $5, $16, $0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // [r0 const-propagated]
                // 002b9930    daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // [r0 const-propagated]
                // 002b9934    jal 0x2b9a10
                ctx->SetU64(31, 2857272ul);
                // 002b9938    addiu $7, $19, -0x65b0
                ctx-> SetS32(7, ctx-> GetS32(19) + -26032);
                sub_002B9A10(ctx, ram);
                // 002b993c    addiu $16, $16, 0x1
                ctx-> SetS32(16, ctx-> GetS32(16) + 1);
                // 002b9940    slti $2, $16, 0x5
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 5L ? 1 : 0));
                // 002b9944    bne $2, $0, 0x2b992c
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // 002b9948    lw $6, 0xb4($17)
                ctx-> SetS32(6, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 180u));
            }
            // 002b994c    lw $2, 0xb8($17)
            ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 184u));
            // 002b9950    lui $5, 0x4d00
            ctx-> SetS32(5, 5046272);
            // 002b9954    addiu $5, $5, -0x6668
            ctx-> SetS32(5, ctx-> GetS32(5) + -26216);
            // 002b9958    addiu $6, $0, 0x10
            ctx-> SetS32(6, 16);
            // 002b995c    daddu $4, $18, $0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b9960    sw $2, 0xb4($17)
            Ps2Memory.Write32(ctx, ram, ctx-> GetU32(17) + 180u, ctx->GetU32(2));
            // 002b9964    jal 0x27ce50
            ctx->SetU64(31, 2857316ul);
            // 0xB4 already holds the new value here, so sub_002B9AF0 and the test against 2 below
            // both see it.
            sub_0027CE50(ctx, ram);
            // 002b9968    lui $16, 0x4d00
            ctx-> SetS32(16, 5046272);
            // 002b996c    daddu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b9970    jal 0x2b9af0
            ctx->SetU64(31, 2857332ul);
            // 002b9974    addiu $16, $16, -0x6510
            ctx-> SetS32(16, ctx-> GetS32(16) + -25872);
            sub_002B9AF0(ctx, ram);
            // 002b9978    daddu $6, $2, $0
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b997c    daddu $5, $16, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // [r0 const-propagated]
            // 002b9980    jal 0x27cd58
            ctx->SetU64(31, 2857348ul);
            // 002b9984    daddu $4, $18, $0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // [r0 const-propagated]
            // $6 is sub_002B9AF0's result: 0 when 0xB4 is 3 or 6, otherwise 1.
            sub_0027CD58(ctx, ram);
            // 002b9988    lw $3, 0xb4($17)
            ctx-> SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 180u));
            // 002b998c    addiu $2, $0, 0x2
            ctx-> SetS32(2, 2);
            // 002b9990    bne $3, $2, 0x2b99a4
            bool c = !(ctx->GetU64(3) == ctx->GetU64(2));
            // 002b9994    daddu $4, $18, $0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // [r0 const-propagated]
            // Both branches differ only in the third argument: 1 when 0xB4 equals 2, otherwise 0.
            if (!c) { 
                // 002b9998    addiu $5, $20, -0x6658
                ctx-> SetS32(5, ctx-> GetS32(20) + -26200);
                // 002b999c    jal 0x27cd58
                ctx->SetU64(31, 2857376ul);
                // 002b99a0    addiu $6, $0, 0x1
                ctx-> SetS32(6, 1);
                sub_0027CD58(ctx, ram);
            }
            else { 
                // 002b99a4    addiu $5, $20, -0x6658
                ctx-> SetS32(5, ctx-> GetS32(20) + -26200);
                // 002b99a8    jal 0x27cd58
                ctx->SetU64(31, 2857396ul);
                // 002b99ac    daddu $6, $0, $0
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
                sub_0027CD58(ctx, ram);
            }
        }
        else
        {
            // 002b99b0    lui $18, 0x4d00
            ctx-> SetS32(18, 5046272);
            // 002b99b4    lw $6, 0xb4($17)
            ctx-> SetS32(6, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 180u));
            // Equal fields: the same five calls are made with a different constant in $7, and 0xB4
            // and the data at +0xC0 are left alone.
            while (true)
            {
                // 002b99bc    daddu $5, $16, $0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // [r0 const-propagated]
                // 002b99c0    daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // [r0 const-propagated]
                // 002b99c4    jal 0x2b9a10
                ctx->SetU64(31, 2857432ul);
                // 002b99c8    addiu $7, $18, -0x6500
                ctx-> SetS32(7, ctx-> GetS32(18) + -25856);
                sub_002B9A10(ctx, ram);
                // 002b99cc    addiu $16, $16, 0x1
                ctx-> SetS32(16, ctx-> GetS32(16) + 1);
                // 002b99d0    slti $2, $16, 0x5
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 5L ? 1 : 0));
                // 002b99d4    bne $2, $0, 0x2b99bc
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // 002b99d8    lw $6, 0xb4($17)
                ctx-> SetS32(6, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17) + 180u));
            }
        }
        // 002b99d8    jal 0x297b70
        ctx->SetU64(31, 2857456ul);
        // 002b99dc    daddu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // [r0 const-propagated]
        // Runs on both paths with $4 = the object.
        sub_00297B70(ctx, ram);
        // 002b99e0    lq $16, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 80u));
        // 002b99e4    lq $17, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 64u));
        // 002b99e8    lq $18, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 48u));
        // 002b99ec    lq $19, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 32u));
        // 002b99f0    lq $20, 0x10($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 16u));
        // 002b99f4    ld $31, ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29)));
        // 002b99f8    addiu $sp, $sp, 0x60
        ctx-> SetS32(29, ctx-> GetS32(29) + 96);
        // 002b99fc    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // =====================================================================
    // sub_002B9A10 (R5900)
    // Source: 0x002b9a10-0x002b9af0
    // =====================================================================
    public static unsafe void sub_002B9A10(CpuContext* ctx, byte* ram)
    {
        // Takes $4 = object, $5 = index and $6 = a value scaled by 20 below. $7 is passed to
        // sub_0047C954 along with the 0x40-byte buffer at sp, which lies under the saved $31.
        if (RuntimeDispatcher.CheckEntry(0x002B9A10u, ctx, ram)) return;
        // 002b9a10    addiu $sp, $sp, -0x90
        ctx-> SetS32(29, ctx-> GetS32(29) + -144);
        // 002b9a14    sq $17, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 112u, ctx->GetVec(17));
        // 002b9a18    sq $19, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 80u, ctx->GetVec(19));
        // 002b9a1c    daddu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9a20    sq $16, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 128u, ctx->GetVec(16));
        // 002b9a24    daddu $19, $4, $0
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9a28    daddu $5, $7, $0
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9a2c    sq $18, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx-> GetU32(29) + 96u, ctx->GetVec(18));
        // 002b9a30    sd $31, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29) + 64u, ctx->GetU64(31));
        // 002b9a34    daddu $16, $6, $0
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9a38    daddu $4, $29, $0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9a3c    jal 0x47c954
        ctx->SetU64(31, 2857540ul);
        // 002b9a40    sll $17, $17, 2
        ctx-> SetS32(17, ( int) ctx-> GetU32(17) << 2);
        // $17 becomes index*4 in the delay slot. As a saved register it survives the calls and is
        // used both for the row offset and for the table read before sub_0027DA00. Index 3 gives
        // 12.
        sub_0047C954(ctx, ram);
        // 002b9a44    addiu $18, $19, 0xc0
        ctx-> SetS32(18, ctx-> GetS32(19) + 192);
        // 002b9a48    lui $5, 0x4d00
        ctx-> SetS32(5, 5046272);
        // 002b9a4c    daddu $4, $29, $0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9a50    addiu $5, $5, -0x64f8
        ctx-> SetS32(5, ctx-> GetS32(5) + -25848);
        // 002b9a54    jal 0x47c538
        ctx->SetU64(31, 2857560ul);
        sub_0047C538(ctx, ram);
        // 002b9a5c    lw $6, 0xa8($19)
        ctx-> SetS32(6, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(19) + 168u));
        // 002b9a60    addiu $2, $0, 0x14
        ctx-> SetS32(2, 20);
        // 002b9a64    mult $16, $2
        long b = ( long)ctx-> GetS32(16) * ( long)ctx-> GetS32(2);
        // mult puts the sign-extended low and high words of the 64-bit product into LO and HI, and
        // also writes the low word to the destination register. Only that low word is used
        // afterwards.
        ctx->LO = ( ulong)( int)(b);
        ctx->HI = ( ulong)( int)(b >> 32);
        ctx-> SetS32(16, ( int) (b));
        // 002b9a68    addiu $3, $0, 0xc8
        ctx-> SetS32(3, 200);
        // 002b9a6c    lui $5, 0x4d00
        ctx-> SetS32(5, 5046272);
        // 002b9a70    mult $6, $3
        long c = ( long)ctx-> GetS32(6) * ( long)ctx-> GetS32(3);
        ctx->LO = ( ulong)( int)(c);
        ctx->HI = ( ulong)( int)(c >> 32);
        ctx-> SetS32(6, ( int) (c));
        // 002b9a74    addiu $5, $5, -0x17b8
        ctx-> SetS32(5, ctx-> GetS32(5) + -6072);
        // 002b9a78    lui $3, 0x4a00
        ctx-> SetS32(3, 4849664);
        // 002b9a7c    addiu $3, $3, -0x68a8
        ctx-> SetS32(3, ctx-> GetS32(3) + -26792);
        // 002b9a80    daddu $4, $29, $0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9a84    addu $16, $17, $16
        ctx-> SetS32(16, ctx-> GetS32(17) + ctx-> GetS32(16));
        // 002b9a88    addu $16, $16, $6
        ctx-> SetS32(16, ctx-> GetS32(16) + ctx-> GetS32(6));
        // 002b9a8c    addu $16, $16, $5
        ctx-> SetS32(16, ctx-> GetS32(16) + ctx-> GetS32(5));
        // 002b9a90    lw $2, ($16)
        ctx-> SetS32(2, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(16)));
        // 002b9a94    sll $2, $2, 2
        ctx-> SetS32(2, ( int) ctx-> GetU32(2) << 2);
        // 002b9a98    addu $2, $2, $3
        ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(3));
        // 002b9a9c    jal 0x47c538
        ctx->SetU64(31, 2857632ul);
        // 002b9aa0    lw $5, ($2)
        ctx-> SetS32(5, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(2)));
        // The word read in the delay slot sits at base + index*4 + $6*20 + field 0xA8*200. With
        // index 2, $6 = 1 and 0xA8 = 0, that is base+28. Rows hold five words, one per caller loop
        // index 0..4, and each step of 0xA8 skips ten rows. That word is scaled by 4 into a second
        // table, and the entry found there goes to $5.
        sub_0047C538(ctx, ram);
        // 002b9aa4    daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9aa8    jal 0x27d850
        ctx->SetU64(31, 2857640ul);
        sub_0027D850(ctx, ram);
        // 002b9aac    lui $2, 0x4a00
        ctx-> SetS32(2, 4849664);
        // 002b9ab0    daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9ab4    addiu $2, $2, -0x6840
        ctx-> SetS32(2, ctx-> GetS32(2) + -26688);
        // 002b9ab8    addu $17, $17, $2
        ctx-> SetS32(17, ctx-> GetS32(17) + ctx-> GetS32(2));
        // 002b9abc    jal 0x27da00
        ctx->SetU64(31, 2857664ul);
        // 002b9ac0    lw $5, ($17)
        ctx-> SetS32(5, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(17)));
        // $17 is now index*4 past a second base. The word there is read in the delay slot and
        // passed in $5.
        sub_0027DA00(ctx, ram);
        // 002b9ac4    daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9ac8    jal 0x27e5c8
        ctx->SetU64(31, 2857676ul);
        // 002b9acc    daddu $5, $29, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // [r0 const-propagated]
        // $5 is the same stack buffer handed to sub_0047C954 and sub_0047C538 above.
        sub_0027E5C8(ctx, ram);
        // 002b9ad0    jal 0x27d910
        ctx->SetU64(31, 2857684ul);
        // 002b9ad4    daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // [r0 const-propagated]
        sub_0027D910(ctx, ram);
        // 002b9ad8    lq $16, 0x80($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 128u));
        // 002b9adc    lq $17, 0x70($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 112u));
        // 002b9ae0    lq $18, 0x60($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 96u));
        // 002b9ae4    lq $19, 0x50($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx-> GetU32(29) + 80u));
        // 002b9ae8    ld $31, 0x40($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29) + 64u));
        // 002b9aec    addiu $sp, $sp, 0x90
        ctx-> SetS32(29, ctx-> GetS32(29) + 144);
        // 002b9af0    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // =====================================================================
    // sub_002B9AF0 (R5900)
    // Source: 0x002b9af0-0x002b9b1c
    // =====================================================================
    public static unsafe void sub_002B9AF0(CpuContext* ctx, byte* ram)
    {
        // Returns $2 = 0 when field 0xB4 is 3 or 6, else 1. $3 and $4 are left changed.
        if (RuntimeDispatcher.CheckEntry(0x002B9AF0u, ctx, ram)) return;
        // 002b9af0    lw $4, 0xb4($4)
        ctx-> SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(4) + 180u));
        // 002b9af4    addiu $2, $0, 0x3
        ctx-> SetS32(2, 3);
        // 002b9af8    beq $4, $2, 0x2b9b08
        bool b = ctx->GetU64(4) == ctx->GetU64(2);
        // 002b9afc    addiu $3, $0, 0x6
        ctx-> SetS32(3, 6);
        // c stays false when the field is 3, so that case reaches the zero store just like 6. The
        // 1 set in the slot survives only for other values.
        bool c = false;
        if (!b)
        {
            // 002b9b00    bne $4, $3, 0x2b9b0c
            c = !(ctx->GetU64(4) == ctx->GetU64(3));
            // 002b9b04    addiu $2, $0, 0x1
            ctx-> SetS32(2, 1);
        }
        if (!c)
        {
            // 002b9b08    daddu $2, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // [r0 const-propagated]
        }
        // 002b9b0c    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    // =====================================================================
    // sub_002B9B20 (R5900)
    // Source: 0x002b9b20-0x002b9b7c
    // =====================================================================
    public static unsafe void sub_002B9B20(CpuContext* ctx, byte* ram)
    {
        // Calls through a target chosen from the record at $4. With a negative halfword at +2 the
        // target is the word at +4; otherwise it comes from an 8-byte table entry. The callee's $2
        // is passed back unchanged.
        if (RuntimeDispatcher.CheckEntry(0x002B9B20u, ctx, ram)) return;
        // 002b9b20    addiu $sp, $sp, -0x20
        ctx-> SetS32(29, ctx-> GetS32(29) + -32);
        // 002b9b24    daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // [r0 const-propagated]
        // 002b9b28    sd $31, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx-> GetU32(29) + 16u, ctx->GetU64(31));
        // 002b9b2c    lh $7, 0x2($6)
        ctx-> SetS32(7, ( int)(short)Ps2Memory.Read16(ctx, ram, ctx-> GetU32(6) + 2u));
        // 002b9b30    bltz $7, 0x2b9b68
        bool b = ctx->GetS64(7) < 0L;
        // 002b9b34    lw $8, 0x8($6)
        ctx-> SetS32(8, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(6) + 8u));
        // For a non-negative index at +2, the table pointer is the word at ($8 + signed halfword
        // at +4). The ldl/ldr pair reads 8 bytes at table + index*8 - 8 from any alignment; with
        // index 3 that covers table+16 to table+23. Dropping either half leaves part of $2 holding
        // its old value. The entry's word at +4 becomes the call target.
        if (!b) { 
            // 002b9b38    lh $2, 0x4($6)
            ctx-> SetS32(2, ( int)(short)Ps2Memory.Read16(ctx, ram, ctx-> GetU32(6) + 4u));
            // 002b9b3c    sll $3, $7, 3
            ctx-> SetS32(3, ( int) ctx-> GetU32(7) << 3);
            // 002b9b40    addu $2, $8, $2
            ctx-> SetS32(2, ctx-> GetS32(8) + ctx-> GetS32(2));
            // 002b9b44    lw $4, ($2)
            ctx-> SetS32(4, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(2)));
            // 002b9b48    addu $3, $3, $4
            ctx-> SetS32(3, ctx-> GetS32(3) + ctx-> GetS32(4));
            // 002b9b4c    ldl $2, -0x1($3)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            // 002b9b50    ldr $2, -0x8($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            // 002b9b54    sdl $2, 0x7($29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // 002b9b58    sdr $2, 0x0($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // 002b9b5c    lw $3, 0x4($29)
            ctx-> SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(29) + 4u));
        } else { 
            // 002b9b68    lw $3, 0x4($6)
            ctx-> SetS32(3, ( int)Ps2Memory.Read32(ctx, ram, ctx-> GetU32(6) + 4u));
        }
        // 002b9b70    bltz $7, 0x2b9b84
        bool d = ctx->GetS64(7) < 0L;
        // 002b9b6c    lh $4, 0x0($6)
        ctx-> SetS32(4, ( int)(short)Ps2Memory.Read16(ctx, ram, ctx-> GetU32(6)));
        // $4 for the callee is always $8 plus the signed halfword at +0 of the record. The table
        // entry's halfword is added on top only when the index at +2 is non-negative.
        if (!d) { 
            // 002b9b74    lh $2, 0x0($29)
            ctx-> SetS32(2, ( int)(short)Ps2Memory.Read16(ctx, ram, ctx-> GetU32(29)));
            // 002b9b80    addu $2, $2, $4
            ctx-> SetS32(2, ctx-> GetS32(2) + ctx-> GetS32(4));
        } else { 
            // 002b9b84    move $2, $4
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // [r0 const-propagated]
        }
        // The target is latched from $3 before the delay-slot step, as jalr reads its register
        // before the slot runs.
        uint f = ctx->GetU32(3);
        // 002b9b88    jalr $3
        ctx->SetU64(31, 2857864ul);
        // 002b9b8c    addu $4, $8, $2
        ctx-> SetS32(4, ctx-> GetS32(8) + ctx-> GetS32(2));
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        // 002b9b90    ld $31, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx-> GetU32(29) + 16u));
        // 002b9b94    addiu $sp, $sp, 0x20
        ctx-> SetS32(29, ctx-> GetS32(29) + 32);
        // 002b9b98    jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
