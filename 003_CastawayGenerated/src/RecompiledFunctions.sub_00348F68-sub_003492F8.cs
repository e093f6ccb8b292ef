using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps $4 and $5 in $16 and $17 across sub_0017F520, then calls sub_0010C5B0 with the word at
    /// 0x5F0 of the object at 0x380 of $4 and the word at 0x98 of $5. The 48-byte frame holds $31
    /// at 0, $17 at 0x10 and $16 at 0x20.
    /// </summary>
    public static void sub_00348F68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the routine returns before touching $29,
        // so no frame is built or unwound.
        if (RuntimeDispatcher.CheckEntry(0x348F68, ctx, ram)) return;
        // 0x00348F68: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x00348F6C: sq $16, 0x20($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        // 0x00348F70: sq $17, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        // 0x00348F74: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00348F78: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00348F7C: jal 0x17F520
        ctx->SetU64(31, (ulong)3444612);
        // 0x00348F80: addu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The delay-slot copy of $5 into $17 comes before the call because the branch-delay
        // instruction runs before the target. $31 is 0x348F84, the jal address plus 8.
        sub_0017F520(ctx, ram);
        // 0x00348F84: lw $2, 0x380($16)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)896));
        // 0x00348F88: lw $5, 0x98($17)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)152));
        // 0x00348F8C: jal 0x10C5B0
        ctx->SetU64(31, (ulong)3444628);
        // 0x00348F90: lw $4, 0x5F0($2)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + (uint)1520));
        // $16 and $17 are used here, not $4 and $5, since the argument registers need not survive
        // sub_0017F520.
        sub_0010C5B0(ctx, ram);
        // 0x00348F94: lq $16, 0x20($29)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // 0x00348F98: lq $17, 0x10($29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // 0x00348F9C: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00348FA0: jr $31
        // 0x00348FA4: addiu $29, $29, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)48));
        // $29 is restored and the jr delay slot done before $31 goes to the dispatcher, so the
        // caller sees its own stack pointer again.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// With o the word at 0x5F0 of the object at 0x380 of $4, and t the word at o, this jumps to
    /// the word at t+0xE4. It passes $4 = o plus the signed halfword at t+0xE0, $5 = 3 and $6 = the
    /// incoming $5. Example: o = 0x1000 and halfword -8 give $4 = 0xFF8.
    /// </summary>
    public static void sub_00348FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348FA8, ctx, ram)) return;
        // 0x00348FA8: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x00348FAC: addu $6, $5, $0
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00348FB0: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00348FB4: addiu $5, $0, 0x3
        ctx->SetS32(5, 3);
        // 0x00348FB8: lw $3, 0x380($4)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)896));
        // 0x00348FBC: lw $7, 0x5F0($3)
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(3) + (uint)1520));
        // 0x00348FC0: lw $2, 0x0($7)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7)));
        // 0x00348FC4: lh $4, 0xE0($2)
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + (uint)224));
        // 0x00348FC8: lw $3, 0xE4($2)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + (uint)228));
        // 0x00348FCC: jalr $3
        ctx->SetU64(31, (ulong)3444692);
        // 0x00348FD0: addu $4, $7, $4
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        // $6 takes the incoming $5 before $5 is overwritten with 3.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // 0x00348FD4: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00348FD8: jr $31
        // 0x00348FDC: addiu $29, $29, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x4DA338 (0x4E0000 - 0x5CC8) at 0x128 of $4 and calls sub_00322628. If the word at
    /// 0x14 is set, it passes that word to sub_004525B8 and zeroes it. Then it zeroes 0x18, and
    /// when bit 0 of $5 is set it passes the result of sub_003BD250 and $4 to sub_003BFF60.
    /// </summary>
    public static void sub_00348FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348FE0, ctx, ram)) return;
        // 0x00348FE0: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x00348FE4: lui $2, 0x4E
        ctx->SetS32(2, (int)(5111808));
        // 0x00348FE8: sq $16, 0x20($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        // 0x00348FEC: addiu $2, $2, -0x5CC8
        ctx->SetS32(2, ctx->GetS32(2) + -23752);
        // 0x00348FF0: sq $17, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        // 0x00348FF4: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00348FF8: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00348FFC: addu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00349000: jal 0x322628
        ctx->SetU64(31, (ulong)3444744);
        // 0x00349004: sw $2, 0x128($16)
        Write32(ctx, ram, ctx->GetU32(16) + (uint)296, ctx->GetU32(2));
        // The store at 0x128 is the jal delay slot, so it is done before sub_00322628 runs.
        sub_00322628(ctx, ram);
        // 0x00349008: lw $4, 0x14($16)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)20));
        // 0x0034900C: beq $4, $0, 0x349034
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        // $2 gets bit 0 of $17 in the beq delay slot, so it is set on both paths.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            // 0x00349010: jal 0x4525B8
            ctx->SetU64(31, (ulong)3444764);
            sub_004525B8(ctx, ram);
            // 0x00349014: sw $0, 0x14($16)
            Write32(ctx, ram, ctx->GetU32(16) + (uint)20, ctx->GetU32(0));
            // Recomputed because $2 is the return register and sub_004525B8 may leave another
            // value there; $17 is saved and still holds the incoming $5.
            ctx->SetU64(2, ctx->GetU64(17) & 1);
        }
        // 0x00349018: sw $0, 0x18($16)
        Write32(ctx, ram, ctx->GetU32(16) + (uint)24, ctx->GetU32(0));
        // 0x0034901C: beq $2, $0, 0x349040
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 0x00349020: jal 0x3BD250
            ctx->SetU64(31, (ulong)3444792);
            // Only bit 0 counts: $5 = 2 skips this block, $5 = 3 runs it.
            sub_003BD250(ctx, ram);
            // 0x00349024: addu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x00349028: jal 0x3BFF60
            ctx->SetU64(31, (ulong)3444804);
            // 0x0034902C: addu $5, $16, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
        }
        // 0x00349040: lq $16, 0x20($29)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // 0x00349044: lq $17, 0x10($29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // 0x00349048: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034904C: jr $31
        // 0x00349050: addiu $29, $29, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00322BB8 with the word at 0x2C of $5 and the word at 0x98 of $4. It then zeroes
    /// the global word at 0x50A6B8 and the four words at 0xA8 to 0xB4 of $4. The offset 4294944440
    /// wraps to -0x5948 as an unsigned add, and 0x510000 - 0x5948 = 0x50A6B8.
    /// </summary>
    public static void sub_00349058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349058, ctx, ram)) return;
        // 0x00349058: addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x0034905C: sq $16, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(16));
        // 0x00349060: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00349064: addu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00349068: lw $4, 0x2C($5)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(5) + (uint)44));
        // 0x0034906C: jal 0x322BB8
        ctx->SetU64(31, (ulong)3444852);
        // 0x00349070: lw $5, 0x98($16)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)152));
        // $4 is copied to $16 first because $4 is then overwritten with the word at 0x2C; the
        // delay-slot load of $5 reads through $16.
        sub_00322BB8(ctx, ram);
        // 0x00349074: lui $2, 0x51
        ctx->SetS32(2, (int)(5308416));
        // 0x00349078: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034907C: sw $0, -0x5948($2)
        Write32(ctx, ram, ctx->GetU32(2) + (uint)4294944440, ctx->GetU32(0));
        // 0x00349080: sw $0, 0xB0($16)
        Write32(ctx, ram, ctx->GetU32(16) + (uint)176, ctx->GetU32(0));
        // 0x00349084: sw $0, 0xA8($16)
        Write32(ctx, ram, ctx->GetU32(16) + (uint)168, ctx->GetU32(0));
        // 0x00349088: sw $0, 0xAC($16)
        Write32(ctx, ram, ctx->GetU32(16) + (uint)172, ctx->GetU32(0));
        // 0x0034908C: sw $0, 0xB4($16)
        Write32(ctx, ram, ctx->GetU32(16) + (uint)180, ctx->GetU32(0));
        // 0x00349090: lq $16, 0x10($29)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // 0x00349094: jr $31
        // 0x00349098: addiu $29, $29, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Adds the float at 0x49FDC4 (0x4A0000 plus 4294966724, which wraps to -0x23C) to the float at
    /// 0x10 of $4 when the word at 8 of $4 is 3 to 9. It then calls sub_003242D0 with $5 = sp and
    /// $6 = sp+0x10, two 16-byte areas below the $31 slot at 0x20.
    /// </summary>
    public static void sub_003490A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3490A0, ctx, ram)) return;
        // 0x003490A0: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x003490A4: sd $31, 0x20($29)
        Write64(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU64(31));
        // 0x003490A8: lw $2, 0x8($4)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)8));
        // 0x003490AC: addiu $2, $2, -0x3
        ctx->SetS32(2, ctx->GetS32(2) + -3);
        // 0x003490B0: sltiu $2, $2, 0x7
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < (uint)7) ? 1 : 0));
        // 0x003490B4: beq $2, $0, 0x3490D0
        bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x003490B8: lui $2, 0x4A
        ctx->SetS32(2, (int)(4849664));
        // The range test is one unsigned compare on the sign-extended word minus 3: 2 gives all
        // ones and fails, 3 gives 0 and 9 gives 6 and pass, 10 gives 7 and fails. The lui is the
        // beq delay slot, so it runs on both paths and sits above the if.
        if (!_cond)
        {
            // 0x003490BC: lwc1 $f0, 0x10($4)
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(4) + (uint)16));
            // 0x003490C0: lwc1 $f1, -0x23C($2)
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + (uint)4294966724));
            // 0x003490C4: add.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // 0x003490C8: swc1 $f0, 0x10($4)
            Write32(ctx, ram, ctx->GetU32(4) + (uint)16, ctx->GetFpuBits(0));
        }
        // 0x003490D0: addu $5, $29, $0
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // 0x003490D4: jal 0x3242D0
        ctx->SetU64(31, (ulong)3444952);
        // 0x003490D8: addiu $6, $29, 0x10
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        // The two areas are in this frame, so any pointer to them is invalid once this routine
        // returns.
        sub_003242D0(ctx, ram);
        // 0x003490DC: ld $31, 0x20($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + (uint)32));
        // 0x003490E0: jr $31
        // 0x003490E4: addiu $29, $29, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the list whose head is the word at $4, passing each node's word 0 to sub_00322760 and
    /// following the word at 8 until zero. It then runs sub_00349140 on the same $4; an empty list
    /// goes straight to that call.
    /// </summary>
    public static void sub_003490E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3490E8, ctx, ram)) return;
        // 0x003490E8: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x003490EC: sq $17, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        // 0x003490F0: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x003490F4: addu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x003490F8: sq $16, 0x20($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        // 0x003490FC: lw $16, 0x0($17)
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17)));
        // 0x00349100: beq $16, $0, 0x34912C
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // do-while suffices because the head was already found non-zero; $16 survives the call
            // as a saved register.
            do
            {
                // 0x0034910C: jal 0x322760
                ctx->SetU64(31, (ulong)3445008);
                // 0x00349108: lw $4, 0x0($16)
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                // The load of $4 is the jal delay slot, so it is listed after the jal yet done
                // before the call.
                sub_00322760(ctx, ram);
                // 0x00349110: lw $16, 0x8($16)
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)8));
            } while (ctx->GetU64(16) != ctx->GetU64(0));
        }
        // 0x00349118: jal 0x349140
        ctx->SetU64(31, (ulong)3445032);
        // 0x00349114: addu $4, $17, $0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00349140(ctx, ram);
        // 0x0034911C: lq $16, 0x20($29)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // 0x00349120: lq $17, 0x10($29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // 0x00349124: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00349128: jr $31
        // 0x0034912C: addiu $29, $29, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the list at $18 (the incoming $4) with item = each node's word 0. If the item's word 0
    /// is non-zero, it calls sub_003DCE68 with $18 and then the item's entry through the table at
    /// 0x128, with $5 = 3. Otherwise, if the item's word at 4 is non-zero, it calls sub_003231D8
    /// with the item. sub_00348FE0 stores 0x4DA338 at the same offset 0x128.
    /// </summary>
    public static void sub_00349140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349140, ctx, ram)) return;
        // 0x00349140: addiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0x00349144: sq $18, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(18));
        // 0x00349148: sq $16, 0x30($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
        // 0x0034914C: addu $18, $4, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00349150: sq $17, 0x20($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
        // 0x00349154: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00349158: lw $5, 0x0($18)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18)));
        // 0x0034915C: beq $5, $0, 0x3491D0
        bool _empty = ctx->GetU64(5) == ctx->GetU64(0);
        // Reloads $16 from the slot just saved, leaving the caller's value; on an empty list this
        // is the only reload of $16.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        if (!_empty)
        {
            // 0x00349160: lw $16, 0x0($5)
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(5)));
            // The link at 8 is read into $17 before any call, so the walk continues from the link
            // as it was, even if a callee rewrites this node's word at 8.
            while (true)
            {
                // 0x00349168: lw $2, 0x0($16)
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
                // 0x0034916C: beq $2, $0, 0x3491A4
                bool _cond = ctx->GetU64(2) == ctx->GetU64(0);
                // 0x00349170: lw $17, 0x8($5)
                ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
                if (!_cond)
                {
                    // 0x00349178: jal 0x3DCE68
                    ctx->SetU64(31, (ulong)3445116);
                    // 0x0034917C: addu $4, $18, $0
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // $4 is reset to $18 each time because argument registers need not survive the
                    // previous calls.
                    sub_003DCE68(ctx, ram);
                    // 0x00349180: beq $16, $0, 0x3491B8
                    _cond = ctx->GetU64(16) == ctx->GetU64(0);
                    // 0x00349184: addiu $5, $0, 0x3
                    ctx->SetS32(5, 3);
                    // $5 = 3 is the beq delay slot and is set on both paths; only the table call
                    // uses it.
                    if (!_cond)
                    {
                        // 0x00349188: lw $2, 0x128($16)
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)296));
                        // 0x0034918C: lh $4, 0x8($2)
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + (uint)8));
                        // 0x00349190: lw $3, 0xC($2)
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + (uint)12));
                        // 0x00349194: jalr $3
                        ctx->SetU64(31, (ulong)3445144);
                        // 0x00349198: addu $4, $16, $4
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        // The first argument is the item plus the signed halfword at table+8; the
                        // target is the word at table+0xC.
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        // 0x0034919C: j 0x3491BC
                        // 0x003491A0: addu $5, $17, $0
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                    else
                    {
                        // 0x003491B8: addu $5, $17, $0
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                }
                else
                {
                    // 0x003491A4: lw $2, 0x4($16)
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)4));
                    // 0x003491A8: beq $2, $0, 0x3491BC
                    bool _cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                    // 0x003491AC: addu $5, $17, $0
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!_cond2)
                    {
                        // 0x003491B0: jal 0x3231D8
                        ctx->SetU64(31, (ulong)3445172);
                        // 0x003491B4: addu $4, $16, $0
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003231D8(ctx, ram);
                        // 0x003491B8: addu $5, $17, $0
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    }
                }
                // 0x003491BC: beq $5, $0, 0x3491FC
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    break;
                }
                // 0x003491C4: lw $16, 0x0($5)
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(5)));
            }
            // 0x003491FC: lq $16, 0x30($29)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        }
        // 0x00349200: lq $17, 0x20($29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // 0x00349204: lq $18, 0x10($29)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // 0x00349208: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x0034920C: jr $31
        // 0x00349210: addiu $29, $29, 0x40
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Passes word 0 of each node of the list at $4 to sub_00322938, following the links at 8 until
    /// zero.
    /// </summary>
    public static void sub_003491D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3491D8, ctx, ram)) return;
        // 0x003491D8: addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x003491DC: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x003491E0: sq $16, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(16));
        // 0x003491E4: lw $16, 0x0($4)
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(4)));
        // 0x003491E8: beq $16, $0, 0x34921C
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            // 0x003491EC: lq $16, 0x10($29)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        }
        else
        {
            while (true)
            {
                ctx->SetU64(31, (ulong)3445240);
                // 0x003491F0: lw $4, 0x0($16)
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                sub_00322938(ctx, ram);
                // $16 is a saved register, so it still holds the current node after the call.
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)8));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
            }
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        }
        // 0x0034920C: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00349210: jr $31
        // 0x00349214: addiu $29, $29, 0x20
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00322BB8 for each node of the list at $4 with the node's word 0 and the incoming
    /// $5.
    /// </summary>
    public static void sub_00349218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349218, ctx, ram)) return;
        // 0x00349218: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // sq $17, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        // sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // sq $16, 0x20($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        // lw $16, 0x0($4)
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(4)));

        bool __cond = ctx->GetU64(16) == ctx->GetU64(0);

        // $5 is kept in $17 because each call may change $5; it is copied back into $5 before
        // every call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__cond)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetU64(31, (ulong)3445312);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00322BB8(ctx, ram);
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16) + (uint)8));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
                // The next node's word 0 is loaded only after the zero test, so a zero link is
                // never dereferenced.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf search: returns in $2 the index of the first of six words from 0x49AAE8 (0x4A0000 -
    /// 0x5518) equal to $4, or -1. No frame is built. Example: a match at 0x49AAF0 returns 2.
    /// </summary>
    public static void sub_00349268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x349268, ctx, ram)) return;
        // 0x00349268: lui $2, 0x4A
        ctx->SetS32(2, (int)(4849664));
        // 0x0034926C: addu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // 0x00349270: addiu $5, $2, -0x5518
        ctx->SetS32(5, ctx->GetS32(2) + -21784);

        while (true)
        {
            // 0x00349274: lw $2, 0x0($5)
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5)));
            // The compare uses all 64 bits and the word is sign-extended on load, so $4 matches
            // only if it holds a sign-extended 32-bit value.
            bool __cond = ctx->GetU64(2) == ctx->GetU64(4);

            if (!__cond)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            }
            // The test comes after the increment, so the loop stops at $3 = 6 and only entries 0
            // to 5 are checked.
            bool b = ctx->GetS64(3) < 6;
            ctx->SetU64(2, (ulong)(b ? 1 : 0));

            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            // addiu $5, $5, 0x4
            ctx->SetS32(5, (int)(ctx->GetS32(5) + (uint)4));
            if (cond)
            {
                break;
            }
        }
        ctx->SetS32(2, -1);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Follows three pointers from the word at 0x514EB8 (0x510000 + 0x4EB8) and returns the word at
    /// 8 of the last one in $2. It is a leaf with no frame.
    /// </summary>
    public static void sub_003492A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3492A0, ctx, ram)) return;
        // 0x003492A0: lui $2, 0x51
        ctx->SetS32(2, (int)(5308416));
        // 0x003492A4: lw $3, 0x4EB8($2)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + (uint)20152));
        // 0x003492A8: lw $4, 0x0($3)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
        // 0x003492AC: lw $5, 0x0($4)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4)));
        // 0x003492B0: lw $2, 0x8($5)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + (uint)8));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    public static void sub_003492B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3492B8, ctx, ram)) return;
        // 0x003492B8: lw $2, 0xC($4)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + (uint)12));
        // Returns the loaded word in $2 to the caller through $31.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x4DA318 (0x4E0000 - 0x5CE8) at 0x18 of $4 on every path. It calls sub_003C0480 with
    /// $4 and $5 = 1 only when bit 0 of $5 was set.
    /// </summary>
    public static void sub_003492C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3492C0, ctx, ram)) return;
        // 0x003492C0: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x003492C4: lui $2, 0x4E
        ctx->SetS32(2, (int)(5111808));
        // 0x003492C8: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x003492CC: addiu $2, $2, -0x5CE8
        ctx->SetS32(2, ctx->GetS32(2) + -23784);
        // 0x003492D0: andi $5, $5, 0x1
        ctx->SetU64(5, ctx->GetU64(5) & (uint)1);
        // 0x003492D4: beq $5, $0, 0x3492E0
        bool __cond = ctx->GetU64(5) == ctx->GetU64(0);
        // 0x003492D8: sw $2, 0x18($4)
        Write32(ctx, ram, ctx->GetU32(4) + (uint)24, ctx->GetU32(2));
        // The store is the beq delay slot, so it happens whether or not the call follows. Example:
        // $5 = 3 masks to 1 and calls, while $5 = 2 masks to 0 and skips.
        if (!__cond)
        {
            // 0x003492DC: jal 0x3C0480
            ctx->SetU64(31, (ulong)3445476);
            sub_003C0480(ctx, ram);
        }
        // 0x003492E0: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x003492E4: jr $31
        // 0x003492E8: addiu $29, $29, 0x10
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)16));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once without changing any register.
    /// </summary>
    public static void sub_003492F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3492F0, ctx, ram)) return;
        // 0x003492F0: jr $31
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00177FC8 and keeps its result r. If sub_00178030(r) is non-zero, it calls
    /// sub_00177F18(r, 0, 0); if that is non-zero, it passes the result and the word at 8 of the
    /// incoming $4 to sub_00176068.
    /// </summary>
    public static void sub_003492F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3492F8, ctx, ram)) return;
        // 0x003492F8: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x003492FC: sq $17, 0x10($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        // 0x00349300: sq $16, 0x20($29)
        Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        // 0x00349304: sd $31, 0x0($29)
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00349308: jal 0x177FC8
        ctx->SetU64(31, (ulong)3445520);
        // 0x0034930C: addu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00177FC8(ctx, ram);
        // 0x00349310: addu $16, $2, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x00349314: jal 0x178030
        ctx->SetU64(31, (ulong)3445532);
        // 0x00349318: addu $4, $16, $0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00178030(ctx, ram);
        // 0x0034931C: beq $2, $0, 0x349350
        bool __cond = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x00349320: addu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

        // $5 = 0 is the beq delay slot and is set on both paths.
        if (!__cond)
        {
            // 0x00349324: addu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 0x00349328: jal 0x177F18
            ctx->SetU64(31, (ulong)3445552);
            // 0x0034932C: addu $6, $0, $0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00177F18(ctx, ram);
            // 0x00349330: beq $2, $0, 0x34935C
            __cond = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x00349334: lq $16, 0x20($29)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
            // $16 is restored in the delay slot before this test, so the path that skips
            // sub_00176068 already has the caller's value.
            if (!__cond)
            {
                // 0x00349338: lw $5, 0x8($17)
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
                // 0x0034933C: jal 0x176068
                ctx->SetU64(31, (ulong)3445572);
                // 0x00349340: addu $4, $2, $0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // $17 has held the incoming $4 since the first call, so the word at 8 comes from
                // the original argument.
                sub_00176068(ctx, ram);
                // 0x00349344: lq $16, 0x20($29)
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
            }
        }
        else
        {
            // 0x00349350: lq $16, 0x20($29)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        }
        // 0x0034935C: lq $17, 0x10($29)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // 0x00349360: ld $31, 0x0($29)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00349364: jr $31
        // 0x00349368: addiu $29, $29, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (uint)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
