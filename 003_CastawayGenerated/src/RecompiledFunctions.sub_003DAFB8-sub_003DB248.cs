using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Mmi;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Counts the nodes of the list headed at word 0 of $a0, following each node's link at offset
    /// 0x4. It then calls sub_003DB038 with a bucket count derived from that total.
    /// </summary>
    public static unsafe void sub_003DAFB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DAFB8, ctx, ram)) return;
        // addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // lw $v0, 0x0($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetU64(31));
        // beq $v0, $zero
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // addu $a1, $zero, $zero
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The counter is zeroed in the beq delay slot, so an empty list (head 0) counts as 0.
        if (!listEmpty)
        {
            do
            {
                // lw $v0, 0x4($v0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + (ulong)(ulong)0x4) & 0xFFFFFFFFUL)));
                // addiu $a1, $a1, 0x1
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            } while (ctx->GetU64(2) != 0);
        }
        // addiu $v1, $zero, 0x1
        ctx->SetS32(3, 1);
        // slt $v0, $v1, $a1
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(5) ? 1UL : 0UL);
        // beql $v0, $zero
        bool noShift = ctx->GetU64(2) == ctx->GetU64(0);
        // slti $v0, $v1, 0x2
        ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0UL);
        // This path is taken only for a count of 2 or more. It doubles $v1 from 1 until $v1 is no
        // longer below the count, so $v1 becomes the smallest power of two at least as large as
        // the count.
        if (!noShift)
        {
            // sll $v1, $v1, 1
            ctx->SetS32(3, (int)((int)(ctx->GetU32(3) << 1) & 0xFFFFFFFF));
            while (true)
            {
                // slt $v0, $v1, $a1
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(5) ? 1UL : 0UL);
                // bne $v0, $zero
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // sll $v1, $v1, 1
                ctx->SetS32(3, (int)((int)(ctx->GetU32(3) << 1) & 0xFFFFFFFF));
            }
            // slti $v0, $v1, 0x2
            ctx->SetU64(2, ctx->GetS64(3) < 2 ? 1UL : 0UL);
        }
        // addiu $a1, $v1, -0x1
        ctx->SetS32(5, ctx->GetS32(3) + -1);
        // jal 0x3db038
        ctx->SetU64(31, (ulong)4042792);
        // movn $a1, $v1, $v0
        if (ctx->GetU64(2) != 0) { ctx->SetU64(5, ctx->GetU64(3)); }
        // The movn above runs as the jal delay slot, so $a1 already holds the final value. That
        // value is $v1 − 1, except when $v1 < 2, where it is $v1. Examples: 5 nodes give 8 − 1 =
        // 7, 2 nodes give 1, and 0 or 1 node give 1, so $a1 is never 0.
        sub_003DB038(ctx, ram);
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Changes the bucket count of the table at $a0 to $a1 and re-links every node into the new
    /// buckets. The table's word at 0x0 heads a node list, 0x8 holds the bucket array and 0xC holds
    /// the bucket count. If the count already equals $a1, nothing changes.
    /// </summary>
    public static unsafe void sub_003DB038(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DB038, ctx, ram)) return;
        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL), ctx->GetVec(17));
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL), ctx->GetVec(18));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL), ctx->GetVec(16));
        // addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetU64(31));
        // lw $v0, 0xc($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL)));
        // bne $v0, $s2
        bool sameSize = ctx->GetU64(2) == ctx->GetU64(18);
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL)));
        // The lq of $s0 just above sits in the bne delay slot, so it runs on both paths. This path
        // then reuses $s0 as scratch and reloads it before returning.
        if (!sameSize)
        {
            // jal 0x3bd250
            ctx->SetU64(31, (ulong)4042856);
            // sll $s0, $s2, 2
            ctx->SetS32(16, (int)((int)(ctx->GetU32(18) << 2) & 0xFFFFFFFF));
            // $s0 was set to new count × 4 in the delay slot, so it already holds the array's byte
            // size here. Example: 8 buckets give 32 bytes.
            sub_003BD250(ctx, ram);
            // lw $a1, 0x8($s1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL)));
            // jal 0x3bff60
            ctx->SetU64(31, (ulong)4042868);
            // addu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // $a0 is the result of sub_003BD250 and $a1 is the old array word read from offset
            // 0x8.
            sub_003BFF60(ctx, ram);
            // jal 0x3bd250
            ctx->SetU64(31, (ulong)4042876);
            // sw $zero, 0x8($s1)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL), ctx->GetU32(0));
            // Offset 0x8 is cleared in the delay slot, so it is zero before this call runs.
            sub_003BD250(ctx, ram);
            // addu $a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // addu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x3bfb58
            ctx->SetU64(31, (ulong)4042892);
            // addu $a1, $s0, $zero
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Called with $a0 = result of sub_003BD250, $a1 = the byte size held in $s0, and $a2 =
            // 0.
            sub_003BFB58(ctx, ram);
            // sw $s2, 0xc($s1)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL), ctx->GetU32(18));
            // addu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x3dabc8
            ctx->SetU64(31, (ulong)4042908);
            // sw $v0, 0x8($s1)
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL), ctx->GetU32(2));
            // The new count at 0xC and the returned array at 0x8 are both stored before this call.
            // The array store happens in its delay slot.
            sub_003DABC8(ctx, ram);
            // lw $a2, 0x0($s1)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
            // An empty node list (head word 0) skips rehashing. The count and array are still
            // replaced.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                // lq $s0, 0x30($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL)));
            }
            else
            {
                // lw $v0, 0xc($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL)));
                // Each node is pushed onto the front of its bucket. Its word at 0xC is divided by
                // the count, the remainder × 4 indexes the array, the node's 0x8 takes the old
                // bucket head, and the bucket takes the node. Example: value 13 with 8 buckets
                // gives remainder 5 and byte offset 20.
                while (true)
                {
                    // lw $a0, 0xc($a2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL)));
                    // The count is reloaded every pass. A zero count raises break 7 before the
                    // divide.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // break 7
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    // divu $zero, $a0, $v0
                    { uint _nn = ctx->GetU32(4); uint _dd = ctx->GetU32(2);
                        // The divide keeps the emulated result for a zero divisor: LO becomes all
                        // ones and HI becomes the dividend. That makes the remainder equal the raw
                        // value.
                        if (_dd == 0) { ctx->LO = ulong.MaxValue; ctx->HI = (ulong)(int)_nn; }
                        else { ctx->LO = (ulong)(int)(_nn / _dd); ctx->HI = (ulong)(int)(_nn % _dd); } }
                    // lw $a1, 0x8($s1)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL)));
                    // mfhi $v1
                    ctx->SetU64(3, ctx->HI);
                    // sll $v1, $v1, 2
                    ctx->SetS32(3, (int)((int)(ctx->GetU32(3) << 2) & 0xFFFFFFFF));
                    // addu $a1, $a1, $v1
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
                    // lw $v0, 0x0($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
                    // sw $v0, 0x8($a2)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(6) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL), ctx->GetU32(2));
                    // sw $a2, 0x0($a1)
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(5) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetU32(6));
                    // lw $a2, 0x4($a2)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + (ulong)(ulong)0x4) & 0xFFFFFFFFUL)));
                    // The list is followed through each node's word at 0x4 until a zero link.
                    if (ctx->GetU64(6) == ctx->GetU64(0)) break;
                    // lw $v0, 0xc($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL)));
                }
                // lq $s0, 0x30($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL)));
            }
        }
        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL)));
        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Writes 0.0f to offsets 0x0, 0x4 and 0x8 of $a0 and 1.0f (0x3F800000) to offset 0xC. It
    /// returns $a0 in $v0.
    /// </summary>
    public static unsafe void sub_003DB108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DB108, ctx, ram)) return;
        // mtc1 $zero, $f0
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // addu $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // mtc1 $at, $f1
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // swc1 $f0, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetFpuBits(0));
        // swc1 $f1, 0xc($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL), ctx->GetFpuBits(1));
        // swc1 $f0, 0x8($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL), ctx->GetFpuBits(0));
        // swc1 $f0, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0x4) & 0xFFFFFFFFUL), ctx->GetFpuBits(0));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Multiplies the four floats at $a1 by $f12 and stores them at $a0, returning $a0 in $v0. All
    /// four loads come before any store, so $a0 may equal $a1.
    /// </summary>
    public static unsafe void sub_003DB130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DB130, ctx, ram)) return;
        // lwc1 $f2, 0xc($a1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL)));
        // addu $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // lwc1 $f1, 0x0($a1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // lwc1 $f0, 0x4($a1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + (ulong)(ulong)0x4) & 0xFFFFFFFFUL)));
        // mul.s $f2, $f12, $f2
        ctx->F[2] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
        // lwc1 $f3, 0x8($a1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL)));
        // mul.s $f1, $f12, $f1
        ctx->F[1] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
        // mul.s $f0, $f12, $f0
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        // mul.s $f12, $f12, $f3
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[3]);
        // swc1 $f2, 0xc($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0xc) & 0xFFFFFFFFUL), ctx->GetFpuBits(2));
        // swc1 $f1, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetFpuBits(1));
        // swc1 $f0, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0x4) & 0xFFFFFFFFUL), ctx->GetFpuBits(0));
        // swc1 $f12, 0x8($a0)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + (ulong)(ulong)0x8) & 0xFFFFFFFFUL), ctx->GetFpuBits(12));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Stores at $a0 the sum of the four quadwords at $a1, each scaled by one lane of the vector at
    /// $a2: col0·x + col1·y + col2·z + col3·w. The arguments are copied into $s registers before
    /// the first call because calls may overwrite $a0–$a2. Those $s registers are saved and
    /// restored around the body.
    /// </summary>
    public static unsafe void sub_003DB168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DB168, ctx, ram)) return;
        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL), ctx->GetVec(16));
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL), ctx->GetVec(17));
        // addu $s0, $a2, $zero
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL), ctx->GetVec(18));
        // addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetU64(31));
        // jal 0x4894f0
        ctx->SetU64(31, (ulong)4043148);
        // addu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The VU0 work runs only between this call and sub_00489540 below.
        sub_004894F0(ctx, ram);
        // lqc2 $vf4, 0x0($s1)
        ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // lqc2 $vf5, 0x10($s1)
        ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // lqc2 $vf6, 0x20($s1)
        ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL)));
        // lqc2 $vf7, 0x30($s1)
        ctx->VF[7] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL)));
        // lqc2 $vf8, 0x0($s0)
        ctx->VF[8] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(16) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // vmulax ACC, $vf4, $vf8
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0)), 0xF);
        // vmadday ACC, $vf5, $vf8
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 1))), 0xF);
        // vmaddaz ACC, $vf6, $vf8
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 2))), 0xF);
        // vmaddw $vf9, $vf7, $vf8
        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(7), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 3))), 0xF);
        // sqc2 $vf9, 0x0($s2)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(18) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), Vector128.AsUInt32(ctx->ReadVf(9)));
        // jal 0x489540
        ctx->SetU64(31, (ulong)4043196);
        // nop

        sub_00489540(ctx, ram);
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL)));
        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL)));
        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Scales the x, y and z lanes of the three quadwords at $a1 by $f12 and stores them at $a0.
    /// Field mask 0xE leaves each w lane as it was loaded.
    /// </summary>
    public static unsafe void sub_003DB1D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DB1D8, ctx, ram)) return;
        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL), ctx->GetVec(16));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL), ctx->GetVec(17));
        // addu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // swc1 $f20, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL), ctx->GetFpuBits(20));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetU64(31));
        // jal 0x4894f0
        ctx->SetU64(31, (ulong)4043260);
        // mov.s $f20, $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // $f12 is kept in $f20 across this call. $f20 is saved at 0x30 on entry and reloaded
        // before return. Only the x lane of $vf8 is used afterwards, so its other lanes do not
        // matter.
        sub_004894F0(ctx, ram);
        // mfc1 $t0, $f20
        ctx->SetS32(8, (int)(ctx->GetFpuBits(20)));
        // qmtc2 $t0, $vf8
        ctx->VF[8] = Vector128.AsSingle(ctx->GetVec(8));
        // lqc2 $vf4, 0x0($s0)
        ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(16) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // lqc2 $vf5, 0x10($s0)
        ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(16) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // lqc2 $vf6, 0x20($s0)
        ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(16) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL)));
        // vmulx.xyz $vf4, $vf4, $vf8
        Ps2Vu0.SetVf(ctx, 4, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0)), 0xE);
        // vmulx.xyz $vf5, $vf5, $vf8
        Ps2Vu0.SetVf(ctx, 5, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0)), 0xE);
        // vmulx.xyz $vf6, $vf6, $vf8
        Ps2Vu0.SetVf(ctx, 6, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0)), 0xE);
        // sqc2 $vf4, 0x0($s1)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), Vector128.AsUInt32(ctx->ReadVf(4)));
        // sqc2 $vf5, 0x10($s1)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL), Vector128.AsUInt32(ctx->ReadVf(5)));
        // sqc2 $vf6, 0x20($s1)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL), Vector128.AsUInt32(ctx->ReadVf(6)));
        // jal 0x489540
        ctx->SetU64(31, (ulong)4043312);
        // nop

        sub_00489540(ctx, ram);
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL)));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // lwc1 $f20, 0x30($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL)));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Scales the three quadwords at $a1 row by row by the x, y and z lanes of the vector at $a2
    /// and stores them at $a0. The w lane of each row is left as loaded.
    /// </summary>
    public static unsafe void sub_003DB248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3DB248, ctx, ram)) return;
        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL), ctx->GetVec(16));
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL), ctx->GetVec(17));
        // addu $s0, $a2, $zero
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL), ctx->GetVec(18));
        // addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), ctx->GetU64(31));
        // jal 0x4894f0
        ctx->SetU64(31, (ulong)4043372);
        // addu $s2, $a0, $zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The vector at $a2 is read as two quadwords and funnel-shifted by (address & 0xF) × 8
        // bits. Example: an address ending in 0x4 gives SA = 32, so $t2 starts four bytes into the
        // first quadword.
        sub_004894F0(ctx, ram);
        // lq $t0, 0x0($s0)
        ctx->SetVec(8, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(16) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // lq $t1, 0x10($s0)
        ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(16) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // mtsab $s0, 0x0
        ctx->SA = ((ctx->GetU32(16) ^ 0u) & 0xFU) * 8u;
        // qfsrv $t2, $t1, $t0
        ctx->SetVec(10, Ps2Mmi.Qfsrv(ctx->GetVec(9), ctx->GetVec(8), ctx->SA));
        // qmtc2 $t2, $vf8
        ctx->VF[8] = Vector128.AsSingle(ctx->GetVec(10));
        // lqc2 $vf4, 0x0($s1)
        ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // lqc2 $vf5, 0x10($s1)
        ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // lqc2 $vf6, 0x20($s1)
        ctx->VF[6] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(17) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL)));
        // vmulx.xyz $vf4, $vf4, $vf8
        Ps2Vu0.SetVf(ctx, 4, Ps2Float.VecMul(ctx->ReadVf(4), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 0)), 0xE);
        // vmuly.xyz $vf5, $vf5, $vf8
        Ps2Vu0.SetVf(ctx, 5, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 1)), 0xE);
        // vmulz.xyz $vf6, $vf6, $vf8
        Ps2Vu0.SetVf(ctx, 6, Ps2Float.VecMul(ctx->ReadVf(6), Ps2Vu0.BroadcastBc(ctx->ReadVf(8), 2)), 0xE);
        // sqc2 $vf4, 0x0($s2)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(18) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL), Vector128.AsUInt32(ctx->ReadVf(4)));
        // sqc2 $vf5, 0x10($s2)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(18) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL), Vector128.AsUInt32(ctx->ReadVf(5)));
        // sqc2 $vf6, 0x20($s2)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(18) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL), Vector128.AsUInt32(ctx->ReadVf(6)));
        // jal 0x489540
        ctx->SetU64(31, (ulong)4043436);
        // nop

        sub_00489540(ctx, ram);
        // lq $s0, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x30) & 0xFFFFFFFFUL)));
        // lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x20) & 0xFFFFFFFFUL)));
        // lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x10) & 0xFFFFFFFFUL)));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (ulong)(ulong)0x0) & 0xFFFFFFFFUL)));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
