using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2: 003B0458</summary>
    public static void sub_003B0458(CpuContext* ctx, byte* ram)
    {
        // _b is computed before the delay-slot instruction runs, so that instruction executes
        // whether or not the branch is taken, as on MIPS.
        bool _b;
        // _r captures the jalr target from $2 before a delay slot rewrites $4, so the delay slot
        // cannot change the call target.
        uint _r;
        // CheckEntry is keyed by this routine's own address (3867736 = 0x3B0458). When it returns
        // true, the body is skipped entirely and no frame is pushed. $4 is the source record: its
        // halfword at +48 picks the path, and its word at +44 becomes field +32 of the result of
        // sub_003ACFC8. That result is stored in the word at 0x4A0000 - 2576 (4849664 - 2576 =
        // 4847088), replacing whatever was there.
        if (RuntimeDispatcher.CheckEntry(3867736u, ctx, ram)) return;
        /* SP adjust: -80 */
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        /* 003B0458: sq $16,$16,64($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        /* 003B045C: sq $17,$17,48($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        /* 003B0460: addu $16,$4,$0 */
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        /* 003B0464: sq $18,$18,32($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        /* 003B0468: sq $19,$19,16($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        /* 003B046C: sd $31,$31,0($29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        /* 003B0470: lhu $2,48($16) */
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 48u));
        /* 003B0474: beq $2,$0,0x3B04F8 */
        _b = ctx->GetU64(2) == ctx->GetU64(0);
        /* 003B0478: lui $2,0x53 (delay slot) */
        ctx->SetS32(2, 5439488);
        // The lui in the delay slot runs on both paths. Both paths need $2 = 0x530000 for the load
        // at -26340 (5439488 - 26340 = 5413148).
        if (_b) goto L2;
        /* 003B047C: addiu $5,$0,36 */
        ctx->SetS32(5, 36);
        /* 003B0480: lw $4,-26340($2) */
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956u)))));
        /* 003B0484: jal 0x3ACFC8 */
        ctx->SetU64(31, 3867792UL);
        /* 003B0488: lui $19,0x4A (delay slot) */
        ctx->SetS32(19, 4849664);
        // $4 is the word at 5413148 and $5 = 36. $19 = 0x4A0000 is set in the delay slot and must
        // stay intact until L1 uses it as the base of the slot at 4847088.
        sub_003ACFC8(ctx, ram);
        /* 003B048C: addu $17,$2,$0 */
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        /* 003B0490: lw $18,44($16) */
        ctx->SetS32(18, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)))));
        /* 003B0494: lhu $16,48($16) */
        ctx->SetZ32(16, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 48u)));
        /* 003B0498: addu $4,$17,$0 */
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        /* 003B049C: jal 0x3ACB48 */
        ctx->SetU64(31, 3867816UL);
        /* 003B04A0: addiu $5,$0,20 (delay slot) */
        ctx->SetS32(5, 20);
        // $18 must be read from 44($16) before lhu replaces $16, because both use the source
        // record as base. $16 now holds the non-zero halfword, which goes to sub_003A2418 as $5.
        // $17 keeps the result of sub_003ACFC8 across the calls.
        sub_003ACB48(ctx, ram);
        /* 003B04A4: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B04A8: addu $5,$16,$0 */
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        /* 003B04AC: addiu $3,$3,4928 */
        ctx->SetS32(3, (ctx->GetS32(3) + 4928));
        /* 003B04B0: addiu $4,$17,12 */
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        /* 003B04B4: jal 0x3A2418 */
        ctx->SetU64(31, 3867840UL);
        /* 003B04B8: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        // The store of 0x4F0000 + 4928 (5182272) to +8 of the object is in this call's delay slot,
        // so the callee sees it. After the return, +8 is overwritten with 0x4F0000 + 24736
        // (5202080), and L1 dispatches through that value.
        sub_003A2418(ctx, ram);
        /* 003B04BC: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B04C0: sw $18,32($17) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(18));
        /* 003B04C4: addiu $3,$3,24736 */
        ctx->SetS32(3, (ctx->GetS32(3) + 24736));
        /* 003B04C8: beq $18,$0,0x3B0574 */
        _b = ctx->GetU64(18) == ctx->GetU64(0);
        /* 003B04CC: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        // A zero word at +44 of the source skips the first indirect call, but the object is still
        // stored at L1.
        if (_b) goto L1;
        /* 003B04D0: lw $3,8($18) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)))));
        /* 003B04D4: lui $5,0x4F */
        ctx->SetS32(5, 5177344);
        /* 003B04D8: lui $6,0x4F */
        ctx->SetS32(6, 5177344);
        /* 003B04DC: addiu $5,$5,22520 */
        ctx->SetS32(5, (ctx->GetS32(5) + 22520));
        /* 003B04E0: lh $4,8($3) */
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 8u))))));
        /* 003B04E4: addiu $6,$6,22432 */
        ctx->SetS32(6, (ctx->GetS32(6) + 22432));
        /* 003B04E8: lw $2,12($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))));
        /* 003B04EC: addiu $7,$0,56 */
        ctx->SetS32(7, 56);
        /* 003B04F0: beq $0,$0,0x3B056C */
        _b = 1 != 0;
        /* 003B04F4: addu $4,$18,$4 (delay slot) */
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        // $4 = $18 + signed halfword at +8 of the record at 8($18), $2 = word at +12 of that
        // record, $7 = 56. The zero-halfword path differs in $5 and passes $7 = 48.
        if (_b) goto L0;
// Reached when the halfword at +48 is zero. Same sequence, except $5 = 4 goes to sub_003A2418 and
// the word at +44 is kept in $16 instead of $18; lw replaces the base directly.
L2:
        /* 003B04F8: addiu $5,$0,36 */
        ctx->SetS32(5, 36);
        /* 003B04FC: lw $4,-26340($2) (delay slot) */
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956u)))));
        /* 003B0500: jal 0x3ACFC8 */
        ctx->SetU64(31, 3867916UL);
        /* 003B0504: lui $19,0x4A (delay slot) */
        ctx->SetS32(19, 4849664);
        sub_003ACFC8(ctx, ram);
        /* 003B0508: addu $17,$2,$0 */
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        /* 003B050C: lw $16,44($16) */
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)))));
        /* 003B0510: addu $4,$17,$0 */
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        /* 003B0514: jal 0x3ACB48 */
        ctx->SetU64(31, 3867936UL);
        /* 003B0518: addiu $5,$0,20 (delay slot) */
        ctx->SetS32(5, 20);
        sub_003ACB48(ctx, ram);
        /* 003B051C: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B0520: addiu $4,$17,12 */
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        /* 003B0524: addiu $3,$3,4928 */
        ctx->SetS32(3, (ctx->GetS32(3) + 4928));
        /* 003B0528: addiu $5,$0,4 */
        ctx->SetS32(5, 4);
        /* 003B052C: jal 0x3A2418 */
        ctx->SetU64(31, 3867960UL);
        /* 003B0530: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        /* 003B0534: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B0538: sw $16,32($17) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(16));
        /* 003B053C: addiu $3,$3,24736 */
        ctx->SetS32(3, (ctx->GetS32(3) + 24736));
        /* 003B0540: beq $16,$0,0x3B0574 */
        _b = ctx->GetU64(16) == ctx->GetU64(0);
        /* 003B0544: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        if (_b) goto L1;
        /* 003B0548: lw $3,8($16) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)))));
        /* 003B054C: lui $5,0x4F */
        ctx->SetS32(5, 5177344);
        /* 003B0550: lui $6,0x4F */
        ctx->SetS32(6, 5177344);
        /* 003B0554: addiu $5,$5,22384 */
        ctx->SetS32(5, (ctx->GetS32(5) + 22384));
        /* 003B0558: lh $4,8($3) */
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 8u))))));
        /* 003B055C: addiu $6,$6,22432 */
        ctx->SetS32(6, (ctx->GetS32(6) + 22432));
        /* 003B0560: lw $2,12($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))));
        /* 003B0564: addiu $7,$0,48 */
        ctx->SetS32(7, 48);
        /* 003B0568: addu $4,$16,$4 */
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
// The target comes from the word at +12 of the record, and $4 is the base adjusted by the signed
// halfword at +8 of that record. lh sign-extends, so negative offsets work.
L0:
        /* 003B056C: addu $25,$2,$0 */
        /* 003B0570: jalr $31,$25 */
        _r = ctx->GetU32(2); ctx->SetU64(31, 3868024UL); RuntimeDispatcher.CallIndirect(_r, ctx, ram);
// Both paths join here. The object pointer is written to 4847088 and read back into $8, and the
// dispatch goes through the record now at 8($8) (5202080), with $7 = 214.
L1:
        /* 003B0574: sw $17,-2576($19) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294964720u, ctx->GetU32(17));
        /* 003B0578: lw $8,-2576($19) */
        ctx->SetS32(8, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294964720u)))));
        /* 003B057C: lui $5,0x4F */
        ctx->SetS32(5, 5177344);
        /* 003B0580: lui $6,0x4F */
        ctx->SetS32(6, 5177344);
        /* 003B0584: addiu $5,$5,22632 */
        ctx->SetS32(5, (ctx->GetS32(5) + 22632));
        /* 003B0588: lw $3,8($8) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)))));
        /* 003B058C: addiu $6,$6,22680 */
        ctx->SetS32(6, (ctx->GetS32(6) + 22680));
        /* 003B0590: addiu $7,$0,214 */
        ctx->SetS32(7, 214);
        /* 003B0594: lh $4,8($3) */
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 8u))))));
        /* 003B0598: lw $2,12($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))));
        /* 003B059C: addu $25,$2,$0 */
        /* 003B05A0: jalr $31,$25 */
        _r = ctx->GetU32(2); ctx->SetU64(31, 3868072UL);
        /* 003B05A4: addu $4,$8,$4 (delay slot) */
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
        // $4 is assigned in the jalr delay slot after _r is captured. The call must follow that
        // assignment.
        RuntimeDispatcher.CallIndirect(_r, ctx, ram);
        /* 003B05A8: lq $16,64($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        /* 003B05AC: lq $17,48($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        /* 003B05B0: lq $18,32($29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        /* 003B05B4: lq $19,16($29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        /* 003B05B8: ld $31,0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* 003B05BC: addiu $29,$29,80 */
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        // The restore uses the prologue's offsets (64, 48, 32, 16, 0 in an 80-byte frame of
        // 16-byte slots), so both sides must change together. $29 is back at its entry value
        // before OnReturn gets $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2: 003B05C8</summary>
    public static void sub_003B05C8(CpuContext* ctx, byte* ram)
    {
        bool _b;
        uint _r;
        // Same body as sub_003B0458, guarded so it runs only while the slot at 4847088 is zero.
        if (RuntimeDispatcher.CheckEntry(3868104u, ctx, ram)) return;
        /* SP adjust: -80 */
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        /* 003B05C8: lui $3,0x4A */
        ctx->SetS32(3, 4849664);
        /* 003B05CC: sq $16,$16,64($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        /* 003B05D0: sq $19,$19,16($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        /* 003B05D4: addu $16,$4,$0 */
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        /* 003B05D8: lw $2,-2576($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294964720u)))));
        /* 003B05DC: addu $19,$3,$0 */
        ctx->SetU64(19, (ctx->GetU64(3) + ctx->GetU64(0)));
        /* 003B05E0: sq $17,$17,48($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        /* 003B05E4: sq $18,$18,32($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        /* 003B05E8: bne $2,$0,0x3B0728 */
        _b = ctx->GetU64(2) != ctx->GetU64(0);
        /* 003B05EC: sd $31,$31,0($29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at 4847088 is the slot L1 fills. If it is already non-zero, this jumps straight
        // to L3 and sub_003ACFC8 is not called again. The sd of $31 sits in the bne delay slot and
        // runs before the jump, so L3's ld at 0($29) is valid on both paths.
        if (_b) goto L3;
        /* 003B05F0: lhu $2,48($16) */
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 48u)));
        /* 003B05F4: beq $2,$0,0x3B0678 */
        _b = ctx->GetU64(2) == ctx->GetU64(0);
        /* 003B05F8: lui $2,0x53 (delay slot) */
        ctx->SetS32(2, 5439488);
        /* 003B05FC: addiu $5,$0,36 */
        ctx->SetS32(5, 36);
        // $5 = 36 is set before the branch and again at L2, so sub_003ACFC8 gets 36 on both paths.
        if (_b) goto L2;
        /* 003B0600: lw $4,-26340($2) */
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956u)))));
        /* 003B0604: jal 0x3ACFC8 */
        ctx->SetU64(31, 3868172UL);
        sub_003ACFC8(ctx, ram);
        /* 003B060C: addu $17,$2,$0 */
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        /* 003B0610: lw $18,44($16) */
        ctx->SetS32(18, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)))));
        /* 003B0614: lhu $16,48($16) */
        ctx->SetZ32(16, Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 48u)));
        /* 003B0618: addu $4,$17,$0 */
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        /* 003B061C: jal 0x3ACB48 */
        ctx->SetU64(31, 3868196UL);
        /* 003B0620: addiu $5,$0,20 (delay slot) */
        ctx->SetS32(5, 20);
        // As in sub_003B0458, $18 is read before lhu replaces $16.
        sub_003ACB48(ctx, ram);
        /* 003B0624: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B0628: addu $5,$16,$0 */
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        /* 003B062C: addiu $3,$3,4928 */
        ctx->SetS32(3, (ctx->GetS32(3) + 4928));
        /* 003B0630: addiu $4,$17,12 */
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        /* 003B0634: jal 0x3A2418 */
        ctx->SetU64(31, 3868220UL);
        /* 003B0638: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        // The first store to +8 is in the delay slot and precedes the call; the store after it
        // replaces it.
        sub_003A2418(ctx, ram);
        /* 003B063C: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B0640: sw $18,32($17) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(18));
        /* 003B0644: addiu $3,$3,24736 */
        ctx->SetS32(3, (ctx->GetS32(3) + 24736));
        /* 003B0648: beq $18,$0,0x3B06F4 */
        _b = ctx->GetU64(18) == ctx->GetU64(0);
        /* 003B064C: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        // A zero word at +44 of the source skips the first indirect call only.
        if (_b) goto L1;
        /* 003B0650: lw $3,8($18) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)))));
        /* 003B0654: lui $5,0x4F */
        ctx->SetS32(5, 5177344);
        /* 003B0658: lui $6,0x4F */
        ctx->SetS32(6, 5177344);
        /* 003B065C: addiu $5,$5,22520 */
        ctx->SetS32(5, (ctx->GetS32(5) + 22520));
        /* 003B0660: lh $4,8($3) */
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 8u))))));
        /* 003B0664: addiu $6,$6,22432 */
        ctx->SetS32(6, (ctx->GetS32(6) + 22432));
        /* 003B0668: lw $2,12($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))));
        /* 003B066C: addiu $7,$0,56 */
        ctx->SetS32(7, 56);
        /* 003B0670: beq $0,$0,0x3B06EC */
        _b = 1 != 0;
        /* 003B0674: addu $4,$18,$4 (delay slot) */
        ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
        if (_b) goto L0;
// Zero-halfword path: passes $5 = 4 to sub_003A2418 and $7 = 48 to the first indirect call.
L2:
        /* 003B0678: addiu $5,$0,36 */
        ctx->SetS32(5, 36);
        /* 003B067C: lw $4,-26340($2) (delay slot) */
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956u)))));
        /* 003B0680: jal 0x3ACFC8 */
        ctx->SetU64(31, 3868292UL);
        sub_003ACFC8(ctx, ram);
        /* 003B0688: addu $17,$2,$0 */
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        /* 003B068C: lw $16,44($16) */
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u)))));
        /* 003B0690: addu $4,$17,$0 */
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        /* 003B0694: jal 0x3ACB48 */
        ctx->SetU64(31, 3868312UL);
        /* 003B0698: addiu $5,$0,20 (delay slot) */
        ctx->SetS32(5, 20);
        sub_003ACB48(ctx, ram);
        /* 003B069C: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B06A0: addiu $4,$17,12 */
        ctx->SetS32(4, (ctx->GetS32(17) + 12));
        /* 003B06A4: addiu $3,$3,4928 */
        ctx->SetS32(3, (ctx->GetS32(3) + 4928));
        /* 003B06A8: addiu $5,$0,4 */
        ctx->SetS32(5, 4);
        /* 003B06AC: jal 0x3A2418 */
        ctx->SetU64(31, 3868336UL);
        /* 003B06B0: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        /* 003B06B4: lui $3,0x4F */
        ctx->SetS32(3, 5177344);
        /* 003B06B8: sw $16,32($17) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(16));
        /* 003B06BC: addiu $3,$3,24736 */
        ctx->SetS32(3, (ctx->GetS32(3) + 24736));
        /* 003B06C0: beq $16,$0,0x3B06F4 */
        _b = ctx->GetU64(16) == ctx->GetU64(0);
        /* 003B06C4: sw $3,8($17) (delay slot) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
        if (_b) goto L1;
        /* 003B06C8: lw $3,8($16) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)))));
        /* 003B06CC: lui $5,0x4F */
        ctx->SetS32(5, 5177344);
        /* 003B06D0: lui $6,0x4F */
        ctx->SetS32(6, 5177344);
        /* 003B06D4: addiu $5,$5,22384 */
        ctx->SetS32(5, (ctx->GetS32(5) + 22384));
        /* 003B06D8: lh $4,8($3) */
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 8u))))));
        /* 003B06DC: addiu $6,$6,22432 */
        ctx->SetS32(6, (ctx->GetS32(6) + 22432));
        /* 003B06E0: lw $2,12($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))));
        /* 003B06E4: addiu $7,$0,48 */
        ctx->SetS32(7, 48);
        /* 003B06E8: addu $4,$16,$4 */
        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
L0:
        /* 003B06EC: addu $25,$2,$0 */
        /* 003B06F0: jalr $31,$25 */
        _r = ctx->GetU32(2); ctx->SetU64(31, 3868400UL); RuntimeDispatcher.CallIndirect(_r, ctx, ram);
// The pointer is stored to the guard slot here, so the check at entry skips later calls.
L1:
        /* 003B06F4: sw $17,-2576($19) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294964720u, ctx->GetU32(17));
        /* 003B06F8: lw $8,-2576($19) */
        ctx->SetS32(8, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294964720u)))));
        /* 003B06FC: lui $5,0x4F */
        ctx->SetS32(5, 5177344);
        /* 003B0700: lui $6,0x4F */
        ctx->SetS32(6, 5177344);
        /* 003B0704: addiu $5,$5,22632 */
        ctx->SetS32(5, (ctx->GetS32(5) + 22632));
        /* 003B0708: lw $3,8($8) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 8u)))));
        /* 003B070C: addiu $6,$6,22680 */
        ctx->SetS32(6, (ctx->GetS32(6) + 22680));
        /* 003B0710: addiu $7,$0,214 */
        ctx->SetS32(7, 214);
        /* 003B0714: lh $4,8($3) */
        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 8u))))));
        /* 003B0718: lw $2,12($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))));
        /* 003B071C: addu $25,$2,$0 */
        /* 003B0720: jalr $31,$25 */
        _r = ctx->GetU32(2); ctx->SetU64(31, 3868448UL);
        /* 003B0724: addu $4,$8,$4 (delay slot) */
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
        // $4 is assigned in the delay slot before the call, after _r is taken.
        RuntimeDispatcher.CallIndirect(_r, ctx, ram);
// Reached after the L1 call, or directly from the entry guard with no calls made.
L3:
        /* 003B0728: lq $16,64($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        /* 003B072C: lq $17,48($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        /* 003B0730: lq $18,32($29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        /* 003B0734: lq $19,16($29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        /* 003B0738: ld $31,0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        /* 003B073C: addiu $29,$29,80 */
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2: 003B0740</summary>
    public static void sub_003B0740(CpuContext* ctx, byte* ram)
    {
        // Returns the word at offset 0 of the record whose pointer is at 52($4). $3 is left
        // holding that pointer.
        if (RuntimeDispatcher.CheckEntry(3868480u, ctx, ram)) return;
        /* 003B0740: lw $3,52($4) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 52u)))));
        /* 003B0748: lw $2,0($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2: 003B0750</summary>
    public static void sub_003B0750(CpuContext* ctx, byte* ram)
    {
        // Returns the word at offset 4 of the record at 52($4). $3 is left holding that pointer.
        if (RuntimeDispatcher.CheckEntry(3868496u, ctx, ram)) return;
        /* 003B0750: lw $3,52($4) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 52u)))));
        /* 003B0758: lw $2,4($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2: 003B0760</summary>
    public static void sub_003B0760(CpuContext* ctx, byte* ram)
    {
        // Returns an address, not a loaded value: the pointer at 52($4) plus 24.
        if (RuntimeDispatcher.CheckEntry(3868512u, ctx, ram)) return;
        /* 003B0760: lw $2,52($4) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 52u)))));
        /* 003B0768: addiu $2,$2,24 */
        ctx->SetS32(2, (ctx->GetS32(2) + 24));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2: 003B0770</summary>
    public static void sub_003B0770(CpuContext* ctx, byte* ram)
    {
        // Returns the word at offset 12 of the record at 52($4). $3 is left holding that pointer.
        if (RuntimeDispatcher.CheckEntry(3868528u, ctx, ram)) return;
        /* 003B0770: lw $3,52($4) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 52u)))));
        /* 003B0778: lw $2,12($3) */
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2: 003B0780</summary>
    public static void sub_003B0780(CpuContext* ctx, byte* ram)
    {
        // Returns in $2 the 64-bit value at offset 16 of the record whose pointer is at 52($4).
        // The ldl/ldr pair lets that address be unaligned. $3 = -1 << 32 = 0xFFFFFFFF00000000, and
        // $6 = 0xFFFF0000 sign-extended then shifted right 32 = 0x00000000FFFFFFFF. ((old $2 & $3)
        // | low word) & $6 leaves only the low word, so the previous $2 never reaches the result.
        // The sign extension from lw $3 is shifted out by dsll32. The 16-byte scratch is released
        // before return; $3, $4, $5 and $6 are clobbered.
        if (RuntimeDispatcher.CheckEntry(3868544u, ctx, ram)) return;
        /* 003B0780: lw $5,52($4) */
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 52u)))));
        /* 003B0784: addiu $29,$29,-16 */
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        /* 003B0788: addiu $3,$0,-1 */
        ctx->SetS32(3, -1);
        /* 003B078C: dsll32 $3,$3,0 */
        ctx->SetU64(3, (ctx->GetU64(3) << 32));
        /* 003B0790: lui $6,0xFFFF */
        ctx->SetS32(6, -65536);
        /* 003B0794: dsrl32 $6,$6,0 */
        ctx->SetU64(6, (ctx->GetU64(6) >> 32));
        /* 003B0798: ldl $4,23($5) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 23u);
        /* 003B079C: ldr $4,16($5) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 16u);
        /* 003B07A0: sdl $4,7($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        /* 003B07A4: sdr $4,0($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        /* 003B07A8: and $2,$2,$3 */
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
        /* 003B07AC: lwu $4,0($29) */
        ctx->SetZ32(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
        /* 003B07B0: lw $3,4($29) */
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)))));
        /* 003B07B4: or $2,$2,$4 */
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
        /* 003B07B8: dsll32 $3,$3,0 */
        ctx->SetU64(3, (ctx->GetU64(3) << 32));
        /* 003B07BC: and $2,$2,$6 */
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(6)));
        /* 003B07C0: or $2,$2,$3 */
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        /* 003B07C4: addiu $29,$29,16 */
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
