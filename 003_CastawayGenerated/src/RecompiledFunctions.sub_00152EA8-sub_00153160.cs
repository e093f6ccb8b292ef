#pragma warning disable CS0649

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Clamps the floats at a0+0 and a0+4 to ranges starting at 1.0. Each upper limit is an integer
    /// returned by sub_001E4380 or sub_001E4378, converted to float minus 1.0. s0, s1, f20, f21 and
    /// ra are spilled to a 64-byte frame and restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00152EA8(CpuContext* ctx, byte* ram)
    {
        // The argument is this routine's guest address 0x00152EA8 in decimal. When it returns true
        // none of the body runs, so sp and the saved registers stay as the caller left them.
        if (RuntimeDispatcher.CheckEntry(1388200u, ctx, ram))
        {
            return;
        }

        // 0x00152EA8: addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);

        // 0x00152EAC: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));

        // 0x00152EB0: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));

        // 0x00152EB4: lui $s0, 0x51
        ctx->SetS32(16, 5308416);

        // 0x00152EB8: daddu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        // 0x00152EBC: swc1 $f21, 0x38($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21));

        // 0x00152EC0: lw $a0, -0x5960($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));

        // 0x00152EC4: swc1 $f20, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));

        // 0x00152EC8: sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 0x00152ECC: jal 0x001E4380
        ctx->SetU64(31, 1388244ul);
        // ra is the address past the jal and its delay slot: 0x00152ECC + 8 = 0x00152ED4 =
        // 1388244. a0 was read from 0x00510000 + 0xFFFFA6A0, which wraps to 0x0050A6A0.
        sub_001E4380(ctx, ram);

        // lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);

        // mtc1 $at, $f20
        ctx->SetFpuBits(20, ctx->GetU32(1));

        // mtc1 $v0, $f0
        ctx->SetFpuBits(0, ctx->GetU32(2));

        // cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

        // lw $a0, -0x5960($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));

        // jal 0x001E4378
        ctx->SetU64(31, 1388276ul);
        // This sub.s is the delay slot of the jal, so it runs before the call. f21 is spilled at
        // entry and kept by callees, so the limit (float)v0 - 1.0 survives the call: a first
        // result of 640 gives 639.0.
        ctx->F[21] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
        // a0 is reloaded from 0x0050A6A0 just above because the previous call may have changed it.
        sub_001E4378(ctx, ram);

        // lwc1 $f1, 0($s1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

        // mtc1 $v0, $f0
        ctx->SetFpuBits(0, ctx->GetU32(2));

        // cvt.s.w $f0, $f0
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

        // c.le.s $f20, $f1
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[1]);

        // bc1tl
        bool b5 = !ctx->Cop1Condition;

        // sub.s $f3, $f0, $f20
        ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
        // Below 1.0 the value becomes 1.0, otherwise it is capped at f21. With f21 = 639.0, 0.5
        // gives 1.0, 300.0 stays and 700.0 gives 639.0.
        if (!b5)
        {
            // c.le.s $f1, $f21
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[21]);

            // bc1f
            bool b6 = !ctx->Cop1Condition;

            // mov.s $f0, $f21
            ctx->SetFpuBits(0, ctx->GetFpuBits(21));
            if (!b6)
            {
                // mov.s $f0, $f1
                ctx->SetFpuBits(0, ctx->GetFpuBits(1));
            }
        }
        else
        {
            // mov.s $f0, $f20
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        }

        // lwc1 $f1, 4($s1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));

        // addiu $v0, $s1, 4
        ctx->SetS32(2, ctx->GetS32(17) + 4);

        // lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);

        // mtc1 $at, $f2
        ctx->SetFpuBits(2, ctx->GetU32(1));

        // c.le.s $f2, $f1
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);

        // bc1tl
        bool b2 = !ctx->Cop1Condition;

        // swc1 $f0, 0($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
        // Same clamp for the second float, with the upper limit f3 from the second call. The first
        // result is already stored. The second is stored after the spills are restored, through v0
        // = s1 + 4, because s1 no longer holds the pointer then.
        if (!b2)
        {
            // c.le.s $f1, $f3
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[3]);

            // bc1f
            bool b3 = !ctx->Cop1Condition;

            // mov.s $f0, $f3
            ctx->SetFpuBits(0, ctx->GetFpuBits(3));
            if (!b3)
            {
                // mov.s $f0, $f1
                ctx->SetFpuBits(0, ctx->GetFpuBits(1));
            }
        }
        else
        {
            // mov.s $f0, $f2
            ctx->SetFpuBits(0, ctx->GetFpuBits(2));
        }

        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // lwc1 $f21, 0x38($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));

        // lwc1 $f20, 0x30($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));

        // swc1 $f0, 0($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));

        // jr $ra
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // sp is restored first, so the dispatcher sees the caller's stack. ra comes from the spill
        // slot, not from the values the inner jal steps wrote.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in v0 when sub_00153070(a0) is nonzero or the cached object reports a nonzero
    /// value, after three calls on words read from 0x0050A684, 0x0050A6B4 and 0x0050A69C. Otherwise
    /// it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00152FA0(CpuContext* ctx, byte* ram)
    {
        // Guest address 0x00152FA0 in decimal; a true result skips the whole body.
        if (RuntimeDispatcher.CheckEntry(1388448u, ctx, ram))
        {
            return;
        }

        // 0x00152FA0: addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);

        // 0x00152FA4: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));

        // 0x00152FA8: lui $s0, 0x49
        ctx->SetS32(16, 4784128);

        // 0x00152FAC: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));

        // 0x00152FB0: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));

        // 0x00152FB4: daddu $s1, $zero, $zero
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));

        // 0x00152FB8: lw $v0, 8156($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));

        // 0x00152FBC: daddu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));

        // 0x00152FC0: bne $v0, $zero
        bool b3 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // 0x00152FC4: sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero word at 0x00490000 + 0x1FDC = 0x00491FDC means the object is not created yet.
        // Once it is stored, later calls skip this block.
        if (!b3)
        {
            // 0x00152FC8: jal 0x003C03B0
            ctx->SetU64(31, 1388496ul);
            // Set in the jal's delay slot, so sub_003C03B0 receives 80.
            ctx->SetS32(4, 80);
            sub_003C03B0(ctx, ram);

            // jal 0x0014FD60
            ctx->SetU64(31, 1388504ul);
            // The result of sub_003C03B0 becomes the argument of sub_0014FD60, whose result is
            // cached.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0014FD60(ctx, ram);

            // sw $v0, 8156($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8156u, ctx->GetU32(2));
        }

        // lw $s0, 8156($s0)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));

        // lw $v0, 0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

        // beq $v0, $zero
        bool b5 = ctx->GetU64(2) == ctx->GetU64(0);

        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // s1 stays 0 when the cached object's first word is zero, so only sub_00153070 decides the
        // result then.
        if (!b5)
        {
            // jal 0x00178038
            ctx->SetU64(31, 1388532ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00178038(ctx, ram);

            // addiu $s1, $zero, 7
            ctx->SetS32(17, 7);

            // beq $v0, $zero
            bool b6 = ctx->GetU64(2) == ctx->GetU64(0);

            // daddu $v1, $zero, $zero
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            // Here 7 in s1 is only a compare value. v1 stays 0 unless sub_00178038 returns nonzero
            // and the object at [s0+28] has first word 7. s1 then becomes 1 exactly when that
            // object's word at +4 is nonzero.
            if (!b6)
            {
                // lw $a0, 28($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));

                // lw $v0, 0($a0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));

                // bne $v0, $s1
                if (ctx->GetU64(2) == ctx->GetU64(17))
                {
                    // lw $v1, 4($a0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                }
            }

            // sltu $s1, $zero, $v1
            ctx->SetU64(17, (ctx->GetU64(0) < ctx->GetU64(3)) ? 1UL : 0UL);
        }

        // jal 0x00153070
        ctx->SetU64(31, 1388572ul);
        // a0 = s2, the pointer this routine received, kept in a saved register across the earlier
        // calls.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00153070(ctx, ram);

        // bne $v0, $zero
        bool b7 = !(ctx->GetU64(2) == ctx->GetU64(0));

        // lui $v0, 0x51
        ctx->SetS32(2, 5308416);

        // bne $s1, $zero
        if (!b7 && ctx->GetU64(17) == ctx->GetU64(0))
        {
            // daddu $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // lh $a1, 192($s2)
            ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 192u)));

            // jal 0x00221E70
            ctx->SetU64(31, 1388600ul);
            // v0 holds 0x00510000 from the lui in the branch delay slot, so this reads 0x0050A684.
            // a1 is the signed halfword at +192 of the received object.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            sub_00221E70(ctx, ram);

            // lui $v0, 0x51
            ctx->SetS32(2, 5308416);

            // jal 0x001F5058
            ctx->SetU64(31, 1388612ul);
            // v0 is set again because the previous call may return in it; the word comes from
            // 0x0050A6B4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436u));
            sub_001F5058(ctx, ram);

            // lui $v0, 0x51
            ctx->SetS32(2, 5308416);

            // jal 0x0021EC60
            ctx->SetU64(31, 1388624ul);
            // The same reload; the word comes from 0x0050A69C.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
            sub_0021EC60(ctx, ram);

            // addiu $v0, $zero, 1
            ctx->SetS32(2, 1);
        }

        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));

        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // jr $ra
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when bit 3 of the halfword that sub_00215868(a0+132, 43) points to is clear.
    /// Otherwise it returns 1 unless a check through sub_002537D0 and sub_002457B0 yields nonzero,
    /// in which case it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00153070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1388656u, ctx, ram))
        {
            return;
        }

        // 0x00153070: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);

        // 0x00153074: addiu $a1, $zero, 0x2B
        ctx->SetS32(5, 43);

        // 0x00153078: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));

        // 0x0015307C: daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // 0x00153080: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));

        // 0x00153084: sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 0x00153088: jal 0x00215868
        ctx->SetU64(31, 1388688ul);
        // a0 is set in the jal's delay slot; a1 = 43 was set above.
        ctx->SetS32(4, ctx->GetS32(16) + 132);
        sub_00215868(ctx, ram);

        // 0x00153090: lhu $v1, 0($v0)
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));

        // srl $v1, $v1, 3
        ctx->SetS32(3, (int)ctx->GetU32(3) >>> 3);

        // andi $s1, $v1, 0x1
        ctx->SetU64(17, ctx->GetU64(3) & 1ul);

        // beq $s1, $zero
        bool b = ctx->GetU64(17) == ctx->GetU64(0);

        // daddu $v0, $s1, $zero
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // s1 is bit 3 of the halfword: 0x0008 gives 1, 0x0007 gives 0. It is also the default
        // return value.
        if (!b)
        {
            // lw $v0, 232($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));

            // lh $v1, 20($v0)
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u)));
            // A nonzero signed halfword at [[s0+232]+20] resolves another object through the
            // function table at [s0+80]. A zero halfword tests s0 itself.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // lw $v1, 80($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));

                // lh $a0, 24($v1)
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));

                // lw $v0, 28($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));

                // jalr $v0
                uint target8 = ctx->GetU32(2);
                // The table gives a signed offset at +24 and a code address at +28; the callee
                // gets a0 = s0 + offset.
                ctx->SetU64(31, 1388788ul);

                // addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The target was latched into target8 before a0 changed, as jalr does with its
                // delay slot, so the add still runs before the callee.
                RuntimeDispatcher.CallIndirect(target8, ctx, ram);

                // daddu $s0, $v0, $zero
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                // jal 0x00250660
                ctx->SetU64(31, 1388800ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // A nonzero result returns s1, here 1, without walking any chain.
                sub_00250660(ctx, ram);

                // bne $v0, $zero
                bool b5 = !(ctx->GetU64(2) == ctx->GetU64(0));

                // daddu $v0, $s1, $zero
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!b5)
                {
                    // lw $v0, 320($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
                    // A nonzero word at +320 becomes the start of the walk; zero keeps the
                    // resolved object.
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(16, ctx->GetU64(2));
                    }
                    // Walks objects linked through +316 until a zero link. An empty chain leaves
                    // the result at 1.
                    while (true)
                    {
                        bool b9 = ctx->GetU64(16) == ctx->GetU64(0);

                        // daddu $a0, $s0, $zero
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (b9)
                        {
                            break;
                        }

                        // jal 0x002537D0
                        ctx->SetU64(31, 1388832ul);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002537D0(ctx, ram);
                        // A zero result skips sub_002457B0 and leaves v0 zero, so the walk goes
                        // on.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u)));

                            // jal 0x002457B0
                            ctx->SetU64(31, 1388852ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002457B0(ctx, ram);
                        }
                        // The first nonzero result ends the walk with return value 0.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            break;
                        }

                        // lw $s0, 316($s0)
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
                    }
                }
            }
            else
            {
                // daddu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

                // jal 0x002537D0
                ctx->SetU64(31, 1388736ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002537D0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u)));

                    // jal 0x002457B0
                    ctx->SetU64(31, 1388756ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002457B0(ctx, ram);
                }
                // The same check on s0 alone; a nonzero result makes the return 0.
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(17, ctx->GetU64(0));
                }
            }

            // daddu $v0, $s1, $zero
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }

        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // jr $ra
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 96 bytes of the caller's frame, then runs sub_00153160 with that sp. This method
    /// has no return step of its own; sub_00153160 returns, leaving sp at entry sp + 96.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00153158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1388888u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + 96);
        sub_00153160(ctx, ram);
    }

    /// <summary>
    /// Takes an object in a0 (possibly zero) and a pointer to two words in a1. It returns 1 only
    /// when both indirect checks through [s0+80] return nonzero. A zero a0 returns 0 with no
    /// writes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00153160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1388896u, ctx, ram))
        {
            return;
        }

        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);

        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));

        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));

        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));

        // daddu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));

        // beq $s0, $zero
        bool b = ctx->GetU64(16) == ctx->GetU64(0);

        // sd $ra, 0x00($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b)
        {
            // lw $v0, 232($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));

            // lh $v1, 20($v0)
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // lw $v1, 80($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));

                // lh $a0, 24($v1)
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));

                // lw $v0, 28($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));

                // jalr $v0
                uint target2 = ctx->GetU32(2);
                ctx->SetU64(31, 1388964ul);

                // addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // Of the returned object and its word at +320, the nonzero one replaces s0, with
                // +320 preferred. When both are zero, s0 keeps the original object.
                RuntimeDispatcher.CallIndirect(target2, ctx, ram);

                // lw $v1, 320($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 320u));
                if (ctx->GetU64(3) == 0ul)
                {
                    ctx->SetU64(3, ctx->GetU64(2));
                }
                if (ctx->GetU64(3) != 0ul)
                {
                    ctx->SetU64(16, ctx->GetU64(3));
                }
            }
        }
        else
        {
            // With a zero a0 the writes and calls below are skipped and 0 is returned.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // beq $s0, $zero
        bool b9 = ctx->GetU64(16) == ctx->GetU64(0);
        // Set before the branch as its delay slot, so a1 is -16 on return even when s0 is zero.
        ctx->SetS32(5, -16);
        // Stays false on every path that skips the second indirect call, which makes the result 0.
        bool b13 = false;
        // x & -16 clears the low four bits and | 8 sets bit 3: 0x1234 becomes 0x1238, 0x0007
        // becomes 0x0008. Both words at s1 get this.
        if (!b9)
        {
            // lw $v1, 0($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));

            // lw $v0, 4($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));

            // daddu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            // and $v1, $v1, $a1
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));

            // and $v0, $v0, $a1
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));

            // ori $v1, $v1, 0x8
            ctx->SetU64(3, ctx->GetU64(3) | 8ul);

            // ori $v0, $v0, 0x8
            ctx->SetU64(2, ctx->GetU64(2) | 8ul);

            // sw $v1, 0($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));

            // jal 0x00253EC0
            ctx->SetU64(31, 1389032ul);

            // sw $v0, 4($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
            // The store to s1+4 was the jal's delay slot, so both words are written before
            // sub_00253EC0 runs with a0 = s0.
            sub_00253EC0(ctx, ram);

            // lw $v1, 80($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));

            // daddu $s2, $v0, $zero
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));

            // daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));

            // daddu $a2, $s2, $zero
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));

            // lh $a0, 304($v1)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304u)));

            // daddu $a3, $zero, $zero
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));

            // lw $v0, 308($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u));

            // daddu $t0, $zero, $zero
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));

            // jalr $v0
            uint target8 = ctx->GetU32(2);
            // The callee at table +308 gets a0 = s0 + halfword at +304, a1 = s1, a2 = the
            // sub_00253EC0 result, and a3 = t0 = 0.
            ctx->SetU64(31, 1389072ul);

            // addu $a0, $s0, $a0
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target8, ctx, ram);

            // beq $v0, $zero
            bool b12 = ctx->GetU64(2) == ctx->GetU64(0);

            // daddu $a1, $s1, $zero
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Only a nonzero result leads to the second call, through +332 with the offset at +328
            // and the same arguments.
            if (!b12)
            {
                // lw $v1, 80($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));

                // daddu $a2, $s2, $zero
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));

                // daddu $a3, $zero, $zero
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));

                // lh $a0, 328($v1)
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 328u)));

                // daddu $t0, $zero, $zero
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));

                // lw $v0, 332($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332u));

                // jalr $v0
                uint target1 = ctx->GetU32(2);
                ctx->SetU64(31, 1389112ul);

                // addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target1, ctx, ram);

                // bne $v0, $zero
                b13 = !(ctx->GetU64(2) == ctx->GetU64(0));

                // addiu $v1, $zero, 1
                ctx->SetS32(3, 1);
            }
        }
        if (!b13)
        {
            // daddu $v1, $zero, $zero
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));

        // daddu $v0, $v1, $zero
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));

        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        // ld $ra, 0x00($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // jr $ra
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
