using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Each method runs one guest routine on ctx (registers) and ram (guest memory). If CheckEntry
/// returns true, the method returns before any instruction runs. Register numbers follow MIPS: 0
/// $zero, 2 $v0, 4-7 $a0-$a3, 16-21 $s0-$s5, 29 $sp, 31 $ra. Adding register 0 expresses move,
/// since $zero always reads as 0.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 48-byte frame. sq saves all 128 bits of $s0 at sp+32, so its upper half survives the
    /// calls; $ra is kept at sp+16. When sub_00346758 returns zero, only $s0 is restored before
    /// returning.
    /// </summary>
    public static unsafe void sub_0017A548(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A548
        if (RuntimeDispatcher.CheckEntry(0x0017A548u, ctx, ram)) return;
        // 0017a548: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0017a54c: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 0017a550: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 0017a554: jal 0x00346710
        ctx->SetU64(31, (ulong)(int)0x0017a55cu);
        // Delay-slot instruction of the jal: it runs before the call, so $s0 keeps the caller's
        // $a0 across both calls. $s0 was saved at sp+32.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00346710(ctx, ram);
        // 0017a55c: jal 0x00346758
        ctx->SetU64(31, (ulong)(int)0x0017a564u);
        // $a0 for the second call is $v0, the value returned by sub_00346710.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        // 0017a564: beq $v0, $zero, $L0017a59c
        if (((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            // 0017a568: lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            // 0017a56c: jal 0x00308258
            ctx->SetU64(31, (ulong)(int)0x0017a574u);
            // Reached only when sub_00346758 returned nonzero; that value is passed on as $a0.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00308258(ctx, ram);
            // 0017a574: lui $at, 0x3f80
            ctx->SetS32(1, 1065353216);
            // mtc1 copies the raw 32-bit pattern with no int-to-float conversion. (0x3f80 << 16) =
            // 1065353216 ends up in both $at and $f1.
            ctx->SetFpuBits(1, (ctx->GetU32(1)));
            // 0017a578: lui $v0, 0x49
            ctx->SetS32(2, 4784128);
            // 0017a57c: lwc1 $f2, 0x207c($v0)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8316u));
            // 0017a580: move $a0, $sp
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0017a584: add.s $f0, $f0, $f1
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            // 0017a588: move $a1, $s0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // 0017a58c: div.s $f0, $f1, $f0
            ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            // 0017a590: mul.s $f0, $f0, $f2
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            // 0017a594: jal 0x00161c90
            ctx->SetU64(31, (ulong)(int)0x0017a5a8u);
            // 0017a598: add.s $f12, $f0, $f0
            ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            // add.s in the delay slot runs before the call, so the argument $f12 is twice $f0.
            sub_00161C90(ctx, ram);
            // 0017a59c: move $a0, $s0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // 0017a5a0: move $a2, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 0017a5a4: ldl $v0, 7($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            // 0017a5a8: ldr $v0, 0($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // 0017a5ac: lw $v1, 8($sp)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            // 0017a5b0: sdl $v0, 0x163($s0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 355u);
            // 0017a5b4: sdr $v0, 0x15c($s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 348u);
            // 0017a5b8: sw $v1, 0x164($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356u, ctx->GetU32(3));
            // 0017a5bc: jal 0x00161db0
            ctx->SetU64(31, (ulong)(int)0x0017a5d0u);
            // 0017a5c0: addiu $a1, $a0, 0x15c
            ctx->SetS32(5, ctx->GetS32(4) + 348);
            // $a1 = $a0 + 348, the address of the 12 bytes just copied into $s0's object.
            sub_00161DB0(ctx, ram);
            // 0017a5c4: lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // 0017a5c8: ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 0017a5cc: jr $ra
        // 0017a5d0: addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // OnReturn gets the $ra reloaded from sp+16; $sp is already back to its entry value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the record at $a0 and returns $a0 in $v0. It writes float bits at +0 and +4, halfwords
    /// 128, 64 and 32 at +8, +10 and +12, 5 at +24, and zeros at +16 and +20. Bytes +14 and +15 are
    /// not written.
    /// </summary>
    public static unsafe void sub_0017A5E0(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A5E0
        if (RuntimeDispatcher.CheckEntry(0x0017A5E0u, ctx, ram)) return;
        // 0017a5e0: lui $at, 0x4420
        ctx->SetS32(1, 1142947840);
        // (0x4420 << 16) = 1142947840 goes to $f1 and is stored at offset 0.
        ctx->SetFpuBits(1, (ctx->GetU32(1)));
        // 0017a5e4: li $v1, 128
        ctx->SetS32(3, (int)((128u)));
        // 0017a5e8: lui $at, 0x43e0
        ctx->SetS32(1, 1138753536);
        // (0x43e0 << 16) = 1138753536 goes to $f0 and is stored at offset 4.
        ctx->SetFpuBits(0, (ctx->GetU32(1)));
        // 0017a5ec: li $a1, 64
        ctx->SetS32(5, (int)((64u)));
        // 0017a5f0: li $a2, 32
        ctx->SetS32(6, (int)((32u)));
        // 0017a5f4: li $a3, 5
        ctx->SetS32(7, (int)((5u)));
        // 0017a5f8: swc1 $f1, 0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(1));
        // 0017a5fc: move $v0, $a0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 0017a600: swc1 $f0, 4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetFpuBits(0));
        // 0017a604: sh $v1, 8($a0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 8u, (ushort)((ushort)((int)ctx->GetU32(3))));
        // 0017a608: sh $a1, 10($a0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 10u, (ushort)((ushort)((int)ctx->GetU32(5))));
        // 0017a60c: sh $a2, 12($a0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 12u, (ushort)((ushort)((int)ctx->GetU32(6))));
        // 0017a610: sw $a3, 0x18($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(7));
        // 0017a614: sw $zero, 0x10($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        // 0017a618: jr $ra
        // 0017a61c: sw $zero, 0x14($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
        // The last store sits in the jr delay slot, so it completes before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003C0480 only when bit 0 of $a1 is set; $a0 passes through unchanged. $a1 is left
    /// as 0 or 1.
    /// </summary>
    public static unsafe void sub_0017A628(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A628
        if (RuntimeDispatcher.CheckEntry(0x0017A628u, ctx, ram)) return;
        // 0017a628: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0017a62c: andi $a1, $a1, 1
        ctx->SetU64(5, (ctx->GetU64(5) & 1ul));
        // 0017a630: sd $ra, 0($sp)
        bool b = ((ctx->GetU64(5) == ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017a634: bne $a1, $zero, $L0017a644
        if (!(b))
        {
            // 0017a638: jal 0x003c0480
            ctx->SetU64(31, (ulong)(int)0x0017a640u);
            sub_003C0480(ctx, ram);
        }
        // 0017a644: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017a648: jr $ra
        // 0017a64c: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets the word at $a0+16 to 0 and the word at +20 to 1. $v0 is 1 on return.
    /// </summary>
    public static unsafe void sub_0017A660(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A660
        if (RuntimeDispatcher.CheckEntry(0x0017A660u, ctx, ram)) return;
        // 0017a660: li $v0, 1
        ctx->SetS32(2, (int)((1u)));
        // 0017a664: sw $zero, 0x10($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        // 0017a668: jr $ra
        // 0017a66c: sw $v0, 0x14($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// $v0 is 1 when the float at $a0+16 is greater than the value with all-zero bits (+0.0),
    /// otherwise 0.
    /// </summary>
    public static unsafe void sub_0017A670(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A670
        if (RuntimeDispatcher.CheckEntry(0x0017A670u, ctx, ram)) return;
        // 0017a670: lwc1 $f1, 0x10($a0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        // 0017a674: mtc1 $zero, $f0
        ctx->SetFpuBits(0, (ctx->GetU32(0)));
        // 0017a678: c.lt.s $f0, $f1
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        // 0017a67c: li $v0, 1
        bool b = ctx->Cop1Condition;
        // $v0 defaults to 1; movf clears it only when the compare was false.
        ctx->SetS32(2, (int)((1u)));
        // 0017a680: movf $v0, $zero
        if (!(b))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 0017a684: jr $ra
        // 0017a688: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 112-byte frame with $s0-$s5 saved as full 128-bit values at sp+96 down to sp+16 and
    /// $ra at sp+0. Restores run in the same slots before return.
    /// </summary>
    public static unsafe void sub_0017A698(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A698
        if (RuntimeDispatcher.CheckEntry(0x0017A698u, ctx, ram)) return;
        // 0017a698: addiu $sp, $sp, -0x70
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 0017a69c: lui $v0, 0x4b
        ctx->SetS32(2, 4915200);
        // 0017a6a0: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // 0017a6a4: addiu $v0, $v0, 0x1250
        ctx->SetS32(2, ctx->GetS32(2) + 4688);
        // 0017a6a8: sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // 0017a6ac: sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 0017a6b0: move $s1, $a0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 0017a6b4: sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // 0017a6b8: sq $s4, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // 0017a6bc: sq $s5, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // 0017a6c0: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017a6c4: sw $v0, 0x68($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(2));
        // 0017a6c8: lw $v1, 0x238($s1)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 568u)));
        // 0017a6cc: beq $v1, $zero, $L0017a6f0
        bool b = (((ctx->GetU64(3) == ctx->GetU64(0))));
        // 0017a6d0: move $s0, $a1
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // $s0 = $a1 runs in the delay slot, so $s0 holds the caller's $a1 on both paths. The
        // global word at (0x51 << 16) + 0x4c04 = 5327876 is checked only when the word at
        // $s1+0x238 is nonzero.
        if (!(b))
        {
            // 0017a6d4: lui $v0, 0x51
            ctx->SetS32(2, 5308416);
            // 0017a6d8: lw $a0, 0x4c04($v0)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u)));
            // 0017a6dc: bne $a0, $zero, $L0017a70c
            if ((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                // 0017a6f0: addiu $a0, $s1, 0x1ac
                ctx->SetS32(4, ctx->GetS32(17) + 428);
            }
            else
            {
                // 0017a6e0: jal 0x002bbcd8
                ctx->SetU64(31, (ulong)(int)0x0017a6ecu);
                // Called only when that global word is nonzero; the word is passed in $a0.
                sub_002BBCD8(ctx, ram);
            }
        }
        // 0017a6f0: addiu $a0, $s1, 0x1ac
        ctx->SetS32(4, ctx->GetS32(17) + 428);
        // 0017a6f4: jal 0x0034dc58
        ctx->SetU64(31, (ulong)(int)0x0017a6f8u);
        // 0017a6f8: li $a1, 2
        ctx->SetS32(5, (int)((2u)));
        // $a1 = 2 is set in the delay slot and $a0 = $s1 + 428 before the call.
        sub_0034DC58(ctx, ram);
        // 0017a6fc: andi $s5, $s0, 1
        ctx->SetU64(21, (ctx->GetU64(16) & 1ul));
        // 0017a700: addiu $s2, $s1, 0x70
        ctx->SetS32(18, ctx->GetS32(17) + 112);
        // 0017a704: beq $s2, $zero, $L0017a790
        bool c = (((ctx->GetU64(18) == ctx->GetU64(0))));
        // 0017a708: lui $s4, 0x4b
        ctx->SetS32(20, 4915200);
        // $s5 keeps bit 0 of the caller's $a1. The loop is skipped when $s1+112 wraps to zero.
        if (!(c))
        {
            // 0017a70c: addiu $s0, $s1, 0x188
            ctx->SetS32(16, ctx->GetS32(17) + 392);
            // 0017a710: beq $s2, $s0, $L0017a780
            bool d = (((ctx->GetU64(18) == ctx->GetU64(16))));
            // 0017a714: lui $s3, 0x59
            ctx->SetS32(19, 5832704);
            // $s0 starts at $s1+392, the end of the entry range; the first step below moves it
            // back one 28-byte entry. $s3 is set once before the loop, so the fallback $a0 is
            // identical on every pass.
            if (!(d))
            {
                // 0017a718: addiu $s0, $s0, -0x1c
                ctx->SetS32(16, ctx->GetS32(16) + -28);
                bool e;
                // The loop walks 28-byte entries downward, from $s1+364 to $s1+112. The exit test
                // compares against $s2 before the delay-slot decrement. So the entry at $s1+112 is
                // the last one processed. Worked: (364 - 112) / 28 = 9, giving 10 entries.
                do
                {
                    // 0017a71c: lw $a0, 0xc($s0)
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
                    // 0017a720: bne $a0, $zero, $L0017a74c
                    if ((ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        // 0017a724: addiu $a0, $s3, -0x40c0
                        ctx->SetS32(4, ctx->GetS32(19) + -16576);
                    }
                    else
                    {
                        // 0017a728: jal 0x004525b8
                        ctx->SetU64(31, (ulong)(int)0x0017a72cu);
                        // When the word at entry+12 is nonzero, it becomes $a0 for sub_004525B8,
                        // and the goto skips the sub_0040DE70 call for this entry.
                        sub_004525B8(ctx, ram);
                        goto L1;
                    }
                    // 0017a734: lui $a1, 0x9676
                    ctx->SetS32(5, -1770651648);
                    // 0017a738: ori $a1, $a1, 0x60ea
                    ctx->SetU64(5, (ctx->GetU64(5) | 24810ul));
                    // 0017a740: jal 0x0040de70
                    ctx->SetU64(31, (ulong)(int)0x0017a744u);
                    // 0017a744: li $a2, 1
                    ctx->SetS32(6, (int)((1u)));
                    // Fallback call: $a0 = (0x59 << 16) - 0x40c0 = 5832704 - 16576 = 5816128, and
                    // $a2 = 1. $a1 comes from a sign-extended lui 0x9676 (-1770651648), so its
                    // upper 32 bits are all ones. The ori then sets only the low 16 bits to 0x60ea
                    // (24810).
                    sub_0040DE70(ctx, ram);
                    // Join point: both branches continue to the loop test with $s0 still pointing
                    // at the current entry.
                    L1: ;
                    // 0017a74c: bne $s2, $s0, $L0017a71c
                    e = (!((ctx->GetU64(18) == ctx->GetU64(16))));
                    // 0017a750: addiu $s0, $s0, -0x1c
                    ctx->SetS32(16, ctx->GetS32(16) + -28);
                } while (e);
            }
        }
        // 0017a78c: addiu $v0, $s4, 0x1600
        ctx->SetS32(2, (int)(ctx->GetS32(20) + 5632));
        // 0017a790: beq $s5, $zero, $L0017a7ac
        bool f = (((ctx->GetU64(21) == ctx->GetU64(0))));
        // 0017a794: sw $v0, 0x68($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(2));
        // sub_003C0480 runs with $a0 = $s1 only when bit 0 of the caller's $a1 was set, the same
        // gate sub_0017A628 applies. The word at $s1+0x68 is first changed from (0x4b << 16) +
        // 0x1250 = 4919888 to (0x4b << 16) + 0x1600 = 4920832.
        if (!(f))
        {
            // 0017a798: jal 0x003c0480
            ctx->SetU64(31, (ulong)(int)0x0017a760u);
            // 0017a79c: move $a0, $s1
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // 0017a7ac: lq $s0, 0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 0017a7b0: lq $s1, 0x50($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 0017a7b4: lq $s2, 0x40($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 0017a7b8: lq $s3, 0x30($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 0017a7bc: lq $s4, 0x20($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0017a7c0: lq $s5, 0x10($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 0017a7c4: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017a7c8: jr $ra
        // 0017a7cc: addiu $sp, $sp, 0x70
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The caller's $a0 moves to $a1. $a0 is loaded from the global word at (0x49 &lt;&lt; 16) +
    /// 0x1fe4 = 4792292.
    /// </summary>
    public static unsafe void sub_0017A788(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A788
        if (RuntimeDispatcher.CheckEntry(0x0017A788u, ctx, ram)) return;
        // 0017a788: move $a1, $a0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // 0017a78c: lui $v0, 0x49
        ctx->SetS32(2, 4784128);
        // 0017a790: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0017a794: lw $a0, 0x1fe4($v0)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164u)));
        // 0017a798: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017a79c: jal 0x00159b48
        ctx->SetU64(31, (ulong)(int)0x0017a7a4u);
        sub_00159B48(ctx, ram);
        bool b = (((ctx->GetU64(2) == ctx->GetU64(0))));
        // 0017a7a0: move $a0, $v0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_001510C8 runs only on a nonzero result from sub_00159B48, which it receives in $a0.
        // $a1 = (0x1318 << 16) | 0x7659 = 320339968 | 30297 = 320370265.
        if (!(b))
        {
            // 0017a7b0: lui $a1, 0x1318
            ctx->SetS32(5, 320339968);
            // 0017a7b8: ori $a1, $a1, 0x7659
            ctx->SetU64(5, (ctx->GetU64(5) | 30297ul));
            // 0017a7bc: jal 0x001510c8
            ctx->SetU64(31, (ulong)(int)0x0017a7b8u);
            sub_001510C8(ctx, ram);
        }
        // 0017a7c4: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017a7c8: jr $ra
        // 0017a7cc: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same setup as sub_0017A788 with sub_00159ED0. The callee's $v0 is returned unchanged.
    /// </summary>
    public static unsafe void sub_0017A7C8(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A7C8
        if (RuntimeDispatcher.CheckEntry(0x0017A7C8u, ctx, ram)) return;
        // 0017a7c8: move $a1, $a0
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // 0017a7cc: lui $v0, 0x49
        ctx->SetS32(2, 4784128);
        // 0017a7d0: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0017a7d4: lw $a0, 0x1fe4($v0)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8164u)));
        // 0017a7d8: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017a7dc: jal 0x00159ed0
        ctx->SetU64(31, (ulong)(int)0x0017a7e4u);
        sub_00159ED0(ctx, ram);
        // 0017a7e4: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017a7e8: jr $ra
        // 0017a7ec: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Result in $f0 is the word at $a0+396 minus the first constant, clamped: at most the value
    /// stored at sp+0, at least the value stored at sp+8. The choice is made through pointers to
    /// the three stack slots. Nothing is called, so $ra is never saved.
    /// </summary>
    public static unsafe void sub_0017A7F8(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A7F8
        if (RuntimeDispatcher.CheckEntry(0x0017A7F8u, ctx, ram)) return;
        // 0017a7f8: lwc1 $f0, 0x18c($a0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 396u));
        // A 16-byte scratch frame holds three floats: the upper bound at sp+0, the difference at
        // sp+4 and the lower bound at sp+8.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0017a7fc: lui $at, 0x3f00
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(1, (ctx->GetU32(1)));
        // 0017a800: addiu $v0, $sp, 4
        ctx->SetS32(2, ctx->GetS32(29) + 4);
        // 0017a804: lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, (ctx->GetU32(1)));
        // 0017a808: move $v1, $sp
        ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
        // 0017a80c: sub.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // 0017a814: lui $at, 0x3c23
        ctx->SetS32(1, 1008926720);
        // $at = (0x3c23 << 16) | 0xd70a = 1008926720 | 55050 = 1008981770.
        ctx->SetU64(1, (ctx->GetU64(1) | 55050ul));
        // This overwrites the constant that sub.s has already consumed. The subtraction must stay
        // above this line or it would use the new bits.
        ctx->SetFpuBits(1, (ctx->GetU32(1)));
        // 0017a818: swc1 $f2, 0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        // 0017a81c: c.lt.s $f0, $f2
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        // 0017a820: swc1 $f1, 8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
        // 0017a824: bc1tl $L0017a838
        bool b = (!(ctx->Cop1Condition));
        // 0017a828: swc1 $f0, 4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
        // When the difference is below the value at sp+0, $v1 is redirected to sp+4. $v1 then
        // points at the smaller of the two.
        if (!(b))
        {
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // 0017a838: lwc1 $f0, 0($v1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // 0017a83c: c.lt.s $f1, $f0
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        // 0017a840: bc1fl $L0017a858
        bool c = (!(ctx->Cop1Condition));
        // 0017a844: ori $v0, $sp, 8
        ctx->SetU64(2, ctx->GetU64(29) | 8ul);
        // ori yields sp+8 only while bit 3 of $sp is clear. When the lower bound is below the
        // chosen value, $v0 takes that value's pointer instead, so the final load picks the
        // larger.
        if (!(c))
        {
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        }
        // 0017a858: lwc1 $f0, 0($v0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // 0017a85c: jr $ra
        // 0017a860: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the floats at $a0+8 and +12 to $a1+0 and +4. The 8 bytes at $a0+80..87 go to
    /// $a1+8..15. The ldl/ldr and sdl/sdr pairs move those 8 bytes at any alignment.
    /// </summary>
    public static unsafe void sub_0017A868(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A868
        if (RuntimeDispatcher.CheckEntry(0x0017A868u, ctx, ram)) return;
        // 0017a868: lwc1 $f0, 8($a0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // 0017a86c: swc1 $f0, 0($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
        // 0017a870: lwc1 $f1, 0xc($a0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        // 0017a874: swc1 $f1, 4($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
        // 0017a878: ldl $v0, 0x57($a0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 87u);
        // 0017a87c: ldr $v0, 0x50($a0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 80u);
        // 0017a880: sdl $v0, 0xf($a1)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 15u);
        // 0017a884: jr $ra
        // 0017a888: sdr $v0, 8($a1)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 8u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// idx is the word at $a0, and the table entry is the word at $a1 + idx * 4. Worked: idx 3
    /// reads $a1+12. idx is written to entry+44 and $a0 + 8 to entry+20. idx is re-read from $a0
    /// before each step.
    /// </summary>
    public static unsafe void sub_0017A890(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A890
        if (RuntimeDispatcher.CheckEntry(0x0017A890u, ctx, ram)) return;
        // 0017a890: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0017a894: addiu $a3, $a0, 8
        ctx->SetS32(7, ctx->GetS32(4) + 8);
        // 0017a898: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017a89c: lui $t0, 0x51
        ctx->SetS32(8, 5308416);
        // 0017a8a0: lw $a2, 0($a0)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // 0017a8a4: sll $v0, $a2, 2
        ctx->SetS32(2, (int)((int)ctx->GetU32(6) << 2));
        // 0017a8a8: addu $v0, $a1, $v0
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        // 0017a8ac: lw $v1, 0($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // 0017a8b0: sw $a2, 0x2c($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44u, ctx->GetU32(6));
        // 0017a8b4: lw $v0, 0($a0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // 0017a8b8: sll $v0, $v0, 2
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
        // 0017a8bc: addu $v0, $a1, $v0
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        // 0017a8c0: lw $v1, 0($v0)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // 0017a8c4: sw $a3, 0x14($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(7));
        // 0017a8c8: lw $v0, 0($a0)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // 0017a8cc: lw $a0, 0x4ea8($t0)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 20136u)));
        // 0017a8d0: sll $v0, $v0, 2
        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
        // 0017a8d4: addu $a1, $a1, $v0
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        // 0017a8d8: jal 0x00347ab0
        ctx->SetU64(31, (ulong)(int)0x0017a8e0u);
        // 0017a8dc: lw $a1, 0($a1)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        // The entry pointer is loaded in the delay slot. $a0 is the global word at (0x51 << 16) +
        // 0x4ea8 = 5328552.
        sub_00347AB0(ctx, ram);
        // 0017a8e0: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017a8e4: jr $ra
        // 0017a8e8: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Swaps the two arguments: $v0 holds the old $a0 while $a0 takes $a1. The old value then
    /// reaches $a1 in the delay slot.
    /// </summary>
    public static unsafe void sub_0017A8F0(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A8F0
        if (RuntimeDispatcher.CheckEntry(0x0017A8F0u, ctx, ram)) return;
        // 0017a8f0: move $v0, $a0
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 0017a8f4: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0017a8f8: move $a0, $a1
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // 0017a8fc: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017a900: jal 0x00159270
        ctx->SetU64(31, (ulong)(int)0x0017a908u);
        // 0017a904: move $a1, $v0
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00159270(ctx, ram);
        // 0017a908: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017a90c: jr $ra
        // 0017a910: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Several early exits jump to L0 with $ra already reloaded. The path through the remaining
    /// gates depends on $a1 (20, then 18) and on the words at $a0+0x238 and $a0+0x23c. It also
    /// depends on global words at (0x51 &lt;&lt; 16) + 0x4d30 + 372 and (0x51 &lt;&lt; 16) + 0x4bb0
    /// + 84.
    /// </summary>
    public static unsafe void sub_0017A918(CpuContext* ctx, byte* ram)
    {
        // Entry: sub_0017A918
        if (RuntimeDispatcher.CheckEntry(0x0017A918u, ctx, ram)) return;
        // 0017a918: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0017a91c: sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017a920: lw $a2, 0x238($a0)
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 568u)));
        // 0017a924: li $v0, 0x14
        bool b = ((ctx->GetU64(6) == ctx->GetU64(0)));
        ctx->SetS32(2, (int)((20u)));
        if (!(b))
        {
            // Exit early when $a1 == 20 and the word at $a0+0x238 is nonzero.
            bool c = ((ctx->GetU64(5) == ctx->GetU64(2)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (c)
            {
                goto L0;
            }
        }
        // 0017a928: lui $v0, 0x51
        ctx->SetS32(2, 5308416);
        // 0017a92c: addiu $a3, $v0, 0x4d30
        ctx->SetS32(7, (int)(ctx->GetS32(2) + 19760));
        // 0017a930: lw $v1, 0x174($a3)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 372u)));
        // 0017a934: beql $v1, $zero, $L0017a960
        bool d = (((ctx->GetU64(3) == ctx->GetU64(0))));
        // 0017a938: li $v0, 0x12
        ctx->SetS32(2, (int)((18u)));
        if (!(d))
        {
            // With the global word nonzero, any $a1 other than 18 exits here.
            bool e = (!((ctx->GetU64(5) == ctx->GetU64(2))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (e)
            {
                goto L0;
            }
            // 0017a940: lw $v0, 0x23c($a0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 572u)));
            // 0017a944: slti $v0, $v0, 0xa
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 10L ? 1 : 0)));
            // slti is a signed compare, so f is true when the word at $a0+0x23c is 10 or more;
            // that exits.
            bool f = (((ctx->GetU64(2) == ctx->GetU64(0))));
            // 0017a948: li $v0, 0xa
            ctx->SetS32(2, (int)((10u)));
            if (f)
            {
                goto L0;
            }
            // 0017a94c: bnel $a2, $zero, $L0017a97c
            bool g = (!((ctx->GetU64(6) == ctx->GetU64(0))));
            // 0017a950: sw $v0, 0x23c($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 572u, ctx->GetU32(2));
            // The store of 10 to $a0+0x23c has already happened when this exit is taken. A nonzero
            // word at $a0+0x238 therefore still resets the count.
            if (g)
            {
                goto L0;
            }
            // 0017a954: lw $v0, 0x174($a3)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 372u)));
            // 0017a958: beql $v0, $zero, $L0017a960
            bool h = (((ctx->GetU64(2) == ctx->GetU64(0))));
            // 0017a95c: lui $v0, 0x51
            ctx->SetS32(2, 5308416);
            // The global word at 5328176 + 372 is read again after the store, and a zero value
            // exits.
            if (h)
            {
                goto L0;
            }
            // 0017a968: addiu $a1, $v0, 0x4bb0
            ctx->SetS32(5, (int)(ctx->GetS32(2) + 19376));
            // 0017a96c: lw $v1, 0x54($a1)
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84u)));
            // 0017a970: beql $v1, $zero, $L0017a980
            bool j = (((ctx->GetU64(3) == ctx->GetU64(0))));
            // 0017a974: li $v0, 0x1
            ctx->SetS32(2, (int)((1u)));
            // $a1 now holds (0x51 << 16) + 0x4bb0 = 5327792, not the caller's value. A zero word
            // at its +84 exits before anything is written to $a0+0x238.
            if (j)
            {
                goto L0;
            }
            // 0017a978: sw $v0, 0x238($a0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 568u, ctx->GetU32(2));
            // 0017a97c: jal 0x002bbcb0
            ctx->SetU64(31, (ulong)(int)0x0017a990u);
            // 0017a980: lw $a0, 0x54($a1)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84u)));
            // The word at $a0+0x238 becomes 1 before the call, and $a0 is loaded in the delay slot
            // from 5327792 + 84.
            sub_002BBCB0(ctx, ram);
        }
        // 0017a984: ld $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Every path arrives here with $ra reloaded, so only $sp is adjusted.
        L0: ;
        // 0017a988: jr $ra
        // 0017a98c: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
