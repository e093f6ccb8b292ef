using System.Runtime.CompilerServices;
using System.Numerics;
using Castaway.Core;
using u64 = System.UInt64;
using u32 = System.UInt32;
using s32 = System.Int32;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// PS2 0x3d8a70 | size: 0x50
    /// </summary>
    public static void sub_003D8A70(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports the entry handled, both the body and OnReturn are skipped. This
        // routine walks a circular list of nodes (next pointer at +0x24, size at +4) and returns
        // the node whose [start, start + size) holds $a1, or 0.
        if (RuntimeDispatcher.CheckEntry(0x003D8A70, ctx, ram)) goto return_call;
        // lw          $v1, 0x470($a0)
        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(4) + 1136)));
        // addiu       $v0, $a0, 0x44C
        ctx->SetS32(2, (s32)ctx->GetS32(4) + 1100);
        // beq         $v1, $v0, L_003D8AB0
        bool bc_1 = ctx->GetU64(3) == ctx->GetU64(2);
        // addu        $a0, $v0, $0
        ctx->SetU64(4, (u64)ctx->GetU64(2) + (u64)ctx->GetU64(0));
        // The sentinel node sits at $a0+0x44C, and its next field (+0x24) is the word at +0x470.
        // When that word points back at the sentinel the list is empty, and 0 is returned.
        if (!bc_1) {
            // slt         $v0, $a1, $v1
            ctx->SetU64(2, (u64)((ctx->GetU64(5) < ctx->GetU64(3)) ? 1 : 0));
            // $a0 now holds the sentinel, which ends the walk once the next pointers wrap back to
            // it.
            do {
                // $v0 is 1 when $a1 lies below this node's start. Such nodes are passed over
                // through the next pointer at +0x24.
                if (!(ctx->GetU64(2) == (u64)ctx->GetU64(0))) {
                    // lw          $v1, 0x24($v1)
                    ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(3) + 36)));
                } else {
                    // lw          $v0, 0x4($v1)
                    ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(3) + 4)));
                    // addu        $v0, $v1, $v0
                    ctx->SetS32(2, (s32)ctx->GetS32(3) + ctx->GetS32(2));
                    // slt         $v0, $a1, $v0
                    ctx->SetU64(2, (u64)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                    // $a1 is at or above this node's start. It lies inside only if it is below
                    // start plus the size word at +4. Example: a node at 0x1000 with size 0x200
                    // covers 0x1000..0x11FF, so 0x1200 moves on to the next node.
                    if (ctx->GetU64(2) == (u64)ctx->GetU64(0)) {
                        // lw          $v1, 0x24($v1)
                        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(3) + 36)));
                    } else {
                        // addu        $v0, $v1, $zero
                        ctx->SetU64(2, (u64)ctx->GetU64(3) + (u64)ctx->GetU64(0));
                        // The containing node's address is returned in $v0.
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                // bne         $v1, $a0, L_003D8A98
                bool bc_17 = !(ctx->GetU64(3) == ctx->GetU64(4));
                // slt         $v0, $a1, $v1
                ctx->SetU64(2, (u64)((ctx->GetU64(5) < ctx->GetU64(3)) ? 1 : 0));
                // Stop once the walk is back at the sentinel, since every node has then been
                // checked.
                if (!bc_17) break;
            } while (true);
        }
        // addu        $v0, $zero, $zero
        ctx->SetU64(2, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        // No node holds $a1, so 0 is returned.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    return_call:;
        return;
    }

    /// <summary>
    /// PS2 0x3d8ac0
    /// </summary>
    public static void sub_003D8AC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003D8AC0, ctx, ram)) goto return_call;
        // addiu       $sp, $sp, -0x10
        ctx->SetS32(29, (s32)ctx->GetS32(29) + -16);
        // sd          $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw          $v0, 0x10($a1)
        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(5) + 16)));
        // bne         $v0, $zero, L_003D8AE0
        bool bc_1 = !(ctx->GetU64(2) == (u64)ctx->GetU64(0));
        // addu        $v1, $zero, $zero
        ctx->SetU64(3, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        // When the word at +0x10 is zero, the callback runs only if both $a2 and the word at +0x14
        // are nonzero. Otherwise 0 is returned.
        if (!bc_1) {
            // beq         $a2, $zero, L_003D8B3C
            bool bc_4 = ctx->GetU64(6) == (u64)ctx->GetU64(0);
            // ld          $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (u32)(ctx->GetU32(29))));
            // $ra was already reloaded in the delay slot, so the shared exit only pops the frame.
            if (bc_4) goto L_003D8B3C;
            // lw          $v0, 0x14($a1)
            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(5) + 20)));
            // beql        $v0, $zero, L_003D8B40
            bool bc_8 = ctx->GetU64(2) == (u64)ctx->GetU64(0);
            // addu        $v0, $v1, $zero
            ctx->SetU64(2, (u64)ctx->GetU64(3) + (u64)ctx->GetU64(0));
            // This is a branch-likely. Its delay slot set $v0 to 0, and L_003D8B40 keeps that
            // value. On fall-through the next load overwrites $v0.
            if (bc_8) goto L_003D8B40;
        }
        // lw          $v0, 0x1C($a1)
        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(5) + 28)));
        // beq         $v0, $zero, L_003D8B3C
        bool bc_12 = ctx->GetU64(2) == (u64)ctx->GetU64(0);
        // ld          $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (u32)(ctx->GetU32(29))));
        // A null pointer at +0x1C skips the call and returns 0. Otherwise the pointer is called
        // with $a0 and $a1 unchanged, $a2 from +4 and $a3 from +0x20, and 1 is returned.
        if (!bc_12) {
            // lw          $a2, 0x4($a1)
            ctx->SetS32(6, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(5) + 4)));
            uint jt_18_target = ctx->GetU32(2);
            // $ra must hold the guest return address before CallIndirect, because the callee
            // returns through it. It is reloaded from the frame after the call.
            ctx->SetU64(31, 4033280UL);
            // lw          $a3, 0x20($a1)
            ctx->SetS32(7, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(5) + 32)));
            // jalr        $v0
            RuntimeDispatcher.CallIndirect(jt_18_target, ctx, ram);
            // addiu       $v1, $zero, 0x1
            ctx->SetS32(3, 1);
            // ld          $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (u32)(ctx->GetU32(29))));
        }
    L_003D8B3C:;
        // addu        $v0, $v1, $zero
        ctx->SetU64(2, (u64)ctx->GetU64(3) + (u64)ctx->GetU64(0));
    // L_003D8B40 is entered with $v0 already set, so the copy from $v1 is skipped.
    L_003D8B40:;
        // addiu       $sp, $sp, 0x10
        ctx->SetS32(29, (s32)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    return_call:;
        return;
    }

    /// <summary>
    /// PS2 0x3d8b60 | size: 0x80
    /// </summary>
    public static void sub_003D8B60(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003D8B60, ctx, ram)) goto return_call;
        // addiu       $sp, $sp, -0x30
        ctx->SetS32(29, (s32)ctx->GetS32(29) + -48);
        // addu        $a3, $zero, $zero
        ctx->SetU64(7, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        // sq          $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        // addiu       $a2, $zero, 0x1
        ctx->SetS32(6, 1);
        // sq          $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // addu        $s0, $a0, $zero
        ctx->SetU64(16, (u64)ctx->GetU64(4) + (u64)ctx->GetU64(0));
        // sd          $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (u32)(ctx->GetU32(29)), ctx->GetU64(31));
        // jal         0x003D8D58
        // addu        $s1, $a1, $zero
        ctx->SetU64(17, (u64)ctx->GetU64(5) + (u64)ctx->GetU64(0));
        // The caller's $a0 and $a1 are kept in $s0 and $s1 because the callees may overwrite
        // $a0-$a3. sub_003D8D58 gets $a2 = 1 and $a3 = 0.
        ctx->SetU64(31, 4033412UL);
        sub_003D8D58(ctx, ram);
        // addu        $a0, $s0, $zero
        ctx->SetU64(4, (u64)ctx->GetU64(16) + (u64)ctx->GetU64(0));
        // jal         0x003C4750
        // addu        $a1, $s1, $zero
        ctx->SetU64(5, (u64)ctx->GetU64(17) + (u64)ctx->GetU64(0));
        ctx->SetU64(31, 4033424UL);
        sub_003C4750(ctx, ram);
        // addu        $a0, $s0, $zero
        ctx->SetU64(4, (u64)ctx->GetU64(16) + (u64)ctx->GetU64(0));
        // addu        $a1, $s1, $zero
        ctx->SetU64(5, (u64)ctx->GetU64(17) + (u64)ctx->GetU64(0));
        // jal         0x003C3758
        // addu        $a2, $zero, $zero
        ctx->SetU64(31, 4033440UL);
        // This is a delay-slot instruction, so $a2 = 0 must be set before the call it belongs to.
        ctx->SetU64(6, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        sub_003C3758(ctx, ram);
        // addu        $a0, $s0, $zero
        ctx->SetU64(4, (u64)ctx->GetU64(16) + (u64)ctx->GetU64(0));
        // addiu       $a1, $s1, 0x8
        ctx->SetU64(31, 4033452UL);
        // The last call gets $a1 + 8 instead of $a1.
        ctx->SetS32(5, (s32)ctx->GetS32(17) + 8);
        // jal         0x003C2130
        sub_003C2130(ctx, ram);
        // lq          $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 32)));
        // lq          $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 16)));
        // ld          $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (u32)(ctx->GetU32(29))));
        // addiu       $sp, $sp, 0x30
        ctx->SetS32(29, (s32)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    return_call:;
        return;
    }

    /// <summary>
    /// PS2 0x3d8be0 | size: 0xa0
    /// </summary>
    public static void sub_003D8BE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003D8BE0, ctx, ram)) goto return_call;
        // lui         $v0, 0x8000
        ctx->SetS32(2, unchecked((int)0x80000000));
        // addiu       $sp, $sp, -0x20
        ctx->SetS32(29, (s32)ctx->GetS32(29) + -32);
        // and         $v0, $a2, $v0
        ctx->SetU64(2, (u64)(ctx->GetU64(6) & ctx->GetU64(2)));
        // addiu       $v1, $a1, 0x2
        ctx->SetS32(3, (s32)ctx->GetS32(5) + 2);
        // sq          $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // sd          $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (u32)(ctx->GetU32(29)), ctx->GetU64(31));
        // jal         0x003C1958
        // movn        $a1, $v1, $v0
        ctx->SetU64(31, 4033536UL);
        // movn replaces $a1 with $a1 + 2 only when bit 31 of $a2 is set. The call follows because
        // this was the jal delay slot.
        if (ctx->GetU64(2) != 0) {
            ctx->SetU64(5, (u64)ctx->GetU64(3));
        }
        sub_003C1958(ctx, ram);
        // addu        $s0, $v0, $zero
        ctx->SetU64(16, (u64)ctx->GetU64(2) + (u64)ctx->GetU64(0));
        // beq         $s0, $zero, L_003D8C7C
        bool bc_17 = ctx->GetU64(16) == (u64)ctx->GetU64(0);
        // addiu       $a0, $s0, -0x8
        ctx->SetS32(4, (s32)ctx->GetS32(16) + -8);
        // A zero result from sub_003C1958 skips the write and is returned as is.
        if (!bc_17) {
            // lw          $v1, 0x4($a0)
            ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(4) + 4)));
            // andi        $v0, $v1, 0x2
            ctx->SetU64(2, (u64)(ctx->GetU64(3) & 2UL));
            // bne         $v0, $zero, L_003D8C48
            bool bc_26 = !(ctx->GetU64(2) == (u64)ctx->GetU64(0));
            // lui         $v0, 0x7fff
            ctx->SetS32(2, 2147418112);
            // Bit 1 of the header word at result - 8 + 4 selects the length. With bit 1 clear, 4
            // is added to the masked size.
            if (!bc_26) {
                // ori         $v0, $v0, 0xfff8
                ctx->SetU64(2, (u64)(ctx->GetU64(2) | 65528UL));
                // and         $v0, $v1, $v0
                ctx->SetU64(2, (u64)(ctx->GetU64(3) & ctx->GetU64(2)));
                // addiu       $v0, $v0, 0x4
                ctx->SetS32(2, (s32)ctx->GetS32(2) + 4);
                goto L_003D8C54;
            }
        L_003D8C48:;
            // ori         $v0, $v0, 0xfff8
            ctx->SetU64(2, (u64)(ctx->GetU64(2) | 65528UL));
            // and         $v0, $v1, $v0
            ctx->SetU64(2, (u64)(ctx->GetU64(3) & ctx->GetU64(2)));
        // Mask 0x7FFFFFF8 drops bit 31 and the low 3 bits. Example: header word 0x10C (bit 1
        // clear) gives 0x108 + 4, so $a0 = result - 8 + 0x10C - 2 = result + 0x102; header 0x10A
        // gives result + 0xFE.
        L_003D8C54:;
            // addu        $a0, $a0, $v0
            ctx->SetS32(4, (s32)ctx->GetS32(4) + ctx->GetS32(2));
            // addu        $a1, $zero, $zero
            ctx->SetU64(5, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
            // addiu       $a0, $a0, -0x2
            ctx->SetS32(4, (s32)ctx->GetS32(4) + -2);
            // jal         0x0047C480
            // addiu       $a2, $zero, 0x2
            ctx->SetU64(31, 4033608UL);
            // sub_0047C480 gets ($a0, 0, 2), where $a0 is two bytes before the computed end.
            ctx->SetS32(6, 2);
            sub_0047C480(ctx, ram);
        }
    L_003D8C7C:;
        // addu        $v0, $s0, $zero
        ctx->SetU64(2, (u64)ctx->GetU64(16) + (u64)ctx->GetU64(0));
        // ld          $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (u32)(ctx->GetU32(29))));
        // lq          $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 16)));
        // addiu       $sp, $sp, 0x20
        ctx->SetS32(29, (s32)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    return_call:;
        return;
    }

    /// <summary>
    /// PS2 0x3d8c80
    /// </summary>
    public static void sub_003D8C80(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003D8C80, ctx, ram)) goto return_call;
        // addiu       $sp, $sp, -0x50
        ctx->SetS32(29, (s32)ctx->GetS32(29) + -80);
        // sq          $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        // sq          $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        // addu        $s0, $a1, $zero
        ctx->SetU64(16, (u64)ctx->GetU64(5) + (u64)ctx->GetU64(0));
        // sq          $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // addu        $s1, $a0, $zero
        ctx->SetU64(17, (u64)ctx->GetU64(4) + (u64)ctx->GetU64(0));
        // sd          $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (u32)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // lw          $a0, 0x53c($s1)
        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(17) + 1340)));
        // beq         $a0, $zero, L_003D8CC0
        bool bc_9 = ctx->GetU64(4) == (u64)ctx->GetU64(0);
        // sw          $a0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (u32)(ctx->GetU32(29)), ctx->GetU32(4));
        // The word at +0x53C is kept at sp+0 because $a0 does not survive the calls. The same
        // saved value decides whether sub_003D8510 runs at the end.
        if (!bc_9) {
            // jal         0x003D8428
            ctx->SetU64(31, 4033712UL);
            sub_003D8428(ctx, ram);
        }
    L_003D8CC0:;
        // lw          $v0, 0x56c($s1)
        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(17) + 1388)));
        // lw          $v1, 0x570($s1)
        ctx->SetS32(3, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(17) + 1392)));
        // or          $v0, $v0, $v1
        ctx->SetU64(2, (u64)(ctx->GetU64(2) | ctx->GetU64(3)));
        // andi        $v0, $v0, 0x800
        ctx->SetU64(2, (u64)(ctx->GetU64(2) & 2048UL));
        // beq         $v0, $zero, L_003D8D34
        bool bc_18 = ctx->GetU64(2) == (u64)ctx->GetU64(0);
        // addu        $s2, $zero, $zero
        ctx->SetU64(18, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        // Bit 0x800 in either +0x56C or +0x570 enables the computation. Otherwise the result stays
        // 0.
        if (!bc_18) {
            // bltz        $s0, L_003D8CF8
            bool bc_22 = ctx->GetS64(16) < 0L;
            // srl         $v1, $s0, 1
            ctx->SetS32(3, (int)((u32)ctx->GetU32(16) >> 1));
            // cvt.s.w is signed, so only a non-negative $s0 converts directly.
            if (!bc_22) {
                // mtc1        $s0, $f0
                ctx->SetFpuBits(0, ctx->GetU32(16));
                // cvt.s.w     $f0, $f0
                ctx->F[0] = Ps2Float.CvtSW((s32)ctx->GetFpuBits(0));
                goto L_003D8D14;
            }
        // A negative $s0 is treated as unsigned: halve it with the low bit folded back in so
        // rounding stays right, convert, then double. Example: 0x80000001 becomes 0x40000001,
        // which converts and doubles to about 2.147e9.
        L_003D8CF8:;
            // andi        $v0, $s0, 0x1
            ctx->SetU64(2, (u64)(ctx->GetU64(16) & 1UL));
            // or          $v0, $v0, $v1
            ctx->SetU64(2, (u64)(ctx->GetU64(2) | ctx->GetU64(3)));
            // mtc1        $v0, $f0
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // cvt.s.w     $f0, $f0
            ctx->F[0] = Ps2Float.CvtSW((s32)ctx->GetFpuBits(0));
            // add.s       $f0, $f0, $f0
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        L_003D8D14:;
            // lwc1        $f12, 0x58c($s1)
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(17) + 1420)));
            // sub_003582F0 receives the converted $s0 times the float at +0x58C.
            ctx->SetU64(31, 4033800UL);
            // mul.s       $f12, $f0, $f12
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            // jal         0x003582F0
            sub_003582F0(ctx, ram);
            // lw          $a0, 0x590($s1)
            ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(17) + 1424)));
            // lw          $a1, 0x594($s1)
            ctx->SetS32(5, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(17) + 1428)));
            // slt         $v1, $v0, $a0
            ctx->SetU64(3, (u64)((ctx->GetU64(2) < ctx->GetU64(4)) ? 1 : 0));
            // addu        $s2, $a0, $zero
            ctx->SetU64(18, (u64)ctx->GetU64(4) + (u64)ctx->GetU64(0));
            // movz        $s2, $v0, $v1
            if (ctx->GetU64(3) == 0) {
                ctx->SetU64(18, (u64)ctx->GetU64(2));
            }
            // slt         $v0, $a1, $s2
            ctx->SetU64(2, (u64)((ctx->GetU64(5) < ctx->GetU64(18)) ? 1 : 0));
            // The upper bound from +0x594 is applied after the lower bound from +0x590, so it wins
            // when the bounds cross. Example: bounds 10..100 map 150 to 100 and 5 to 10.
            if (!(ctx->GetU64(2) == (u64)ctx->GetU64(0))) {
                // addu        $s2, $a1, $zero
                ctx->SetU64(18, (u64)ctx->GetU64(5));
            }
        }
    L_003D8D34:;
        // lw          $a0, 0x0($sp)
        ctx->SetS32(4, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(29))));
        // beq         $a0, $zero, L_003D8D4C
        bool bc_44 = ctx->GetU64(4) == (u64)ctx->GetU64(0);
        // addu        $v0, $s2, $zero
        ctx->SetU64(2, (u64)ctx->GetU64(18) + (u64)ctx->GetU64(0));
        // $v0 is set from $s2 in the delay slot, and again after sub_003D8510, which may change
        // it.
        if (!bc_44) {
            // jal         0x003D8510
            ctx->SetU64(31, 4033848UL);
            sub_003D8510(ctx, ram);
            // addu        $v0, $s2, $zero
            ctx->SetU64(2, (u64)ctx->GetU64(18) + (u64)ctx->GetU64(0));
        }
    L_003D8D4C:;
        // lq          $s0, 0x40($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 64)));
        // lq          $s1, 0x30($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 48)));
        // lq          $s2, 0x20($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 32)));
        // ld          $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (u32)(ctx->GetU32(29) + 16)));
        // addiu       $sp, $sp, 0x50
        ctx->SetS32(29, (s32)ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    return_call:;
        return;
    }

    /// <summary>
    /// PS2 0x3d8d58 | size: 0x168
    /// </summary>
    public static void sub_003D8D58(CpuContext* ctx, byte* ram) {
        // Returns 1 when every byte of the range from sub_003C4D40 equals the byte at +0x573, or
        // when the check is skipped. On the first mismatch it calls sub_003D8EC8 and returns 0.
        if (RuntimeDispatcher.CheckEntry(0x003D8D58, ctx, ram)) goto return_call;
        // addiu       $sp, $sp, -0x60
        ctx->SetS32(29, (s32)ctx->GetS32(29) + -96);
        // sq          $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        // sq          $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // addu        $s0, $a0, $zero
        ctx->SetU64(16, (u64)ctx->GetU64(4) + (u64)ctx->GetU64(0));
        // sq          $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        // addu        $s2, $a1, $zero
        ctx->SetU64(18, (u64)ctx->GetU64(5) + (u64)ctx->GetU64(0));
        // sq          $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (u32)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        // addu        $s3, $a2, $zero
        ctx->SetU64(19, (u64)ctx->GetU64(6) + (u64)ctx->GetU64(0));
        // bne         $a3, $zero, L_003D8DE8
        bool bc_17 = !(ctx->GetU64(7) == (u64)ctx->GetU64(0));
        // sd          $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (u32)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // When $a3 is zero, the check runs only if bit 0x800 at +0x56C is set. Otherwise 1 is
        // returned.
        if (!bc_17) {
            // lw          $v0, 0x56c($s0)
            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(16) + 1388)));
            // andi        $v0, $v0, 0x800
            ctx->SetU64(2, (u64)(ctx->GetU64(2) & 2048UL));
            // beql        $v0, $zero, L_003D8EB8
            bool bc_24 = ctx->GetU64(2) == (u64)ctx->GetU64(0);
            // addiu       $v0, $zero, 0x1
            ctx->SetS32(2, 1);
            if (bc_24) goto L_003D8EB8;
        }
        // addiu       $s1, $s2, 0x8
        ctx->SetS32(17, (s32)ctx->GetS32(18) + 8);
        // addu        $a0, $s0, $zero
        ctx->SetU64(4, (u64)ctx->GetU64(16) + (u64)ctx->GetU64(0));
        // addu        $a1, $s1, $zero
        ctx->SetU64(5, (u64)ctx->GetU64(17) + (u64)ctx->GetU64(0));
        // addiu       $a2, $zero, 0xb
        ctx->SetS32(6, 11);
        // addu        $a3, $zero, $zero
        ctx->SetU64(7, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        // addu        $t0, $zero, $zero
        ctx->SetU64(8, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        // addiu       $t1, $sp, 0x0
        ctx->SetU64(9, (u64)ctx->GetU64(29) + (u64)ctx->GetU64(0));
        // jal         0x003C4D40
        // addu        $t2, $zero, $zero
        ctx->SetU64(31, 4033972UL);
        // $t1 passes the address of the stack word at sp+0, which is read back right after the
        // call as a byte count.
        ctx->SetU64(10, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        sub_003C4D40(ctx, ram);
        // addu        $a1, $v0, $zero
        ctx->SetU64(5, (u64)ctx->GetU64(2) + (u64)ctx->GetU64(0));
        // beq         $a1, $zero, L_003D8F00
        bool bc_39 = ctx->GetU64(5) == (u64)ctx->GetU64(0);
        // lw          $v0, 0x0($sp)
        ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(29))));
        // A zero pointer from sub_003C4D40 returns 1 without checking.
        if (!bc_39) {
            // addiu       $a0, $zero, 0x40
            ctx->SetS32(4, 64);
            // sltiu       $v1, $v0, 0x41
            ctx->SetU64(3, (u64)((ctx->GetU64(2) < 65UL) ? 1 : 0));
            // movz        $v0, $a0, $v1
            if (ctx->GetU64(3) == 0) {
                // The byte count is capped at 64 with an unsigned compare, so values with bit 31
                // set are capped too. Example: 80 becomes 64, and 40 stays 40.
                ctx->SetU64(2, (u64)ctx->GetU64(4));
            }
            // beq         $s3, $zero, L_003D8EE0
            bool bc_50 = ctx->GetU64(19) == (u64)ctx->GetU64(0);
            // addu        $v1, $a1, $v0
            ctx->SetS32(3, (s32)ctx->GetS32(5) + ctx->GetS32(2));
            // When $s3 is nonzero, the range start moves up to at least $s2 + 16, and the length
            // is recomputed from the same end.
            if (!bc_50) {
                // addiu       $v0, $s2, 0x10
                ctx->SetS32(2, (s32)ctx->GetS32(18) + 16);
                // slt         $v0, $a1, $v0
                ctx->SetU64(2, (u64)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                if (ctx->GetU64(2) == (u64)ctx->GetU64(0)) {
                    // subu        $v1, $v1, $a1
                    ctx->SetS32(3, (s32)ctx->GetS32(3) - ctx->GetS32(5));
                    goto L_003D8EE4;
                }
                // addiu       $a1, $s1, 0x8
                ctx->SetS32(5, (s32)ctx->GetS32(17) + 8);
            }
            // subu        $v1, $v1, $a1
            ctx->SetS32(3, (s32)ctx->GetS32(3) - ctx->GetS32(5));
        } else {
            // addiu       $v0, $zero, 0x1
            ctx->SetS32(2, 1);
            goto L_003D8EB8;
        }
    // Split the range: $a3 marks the end of the whole words and $t0 the end of the range. Example:
    // an aligned start with 11 bytes checks 2 words (8 bytes), then 3 single bytes.
    L_003D8EE4:;
        // lbu         $a2, 0x573($s0)
        ctx->SetZ32(6, (u32)Ps2Memory.Read8(ctx, ram, (u32)(ctx->GetU32(16) + 1379)));
        // srl         $v0, $v1, 2
        ctx->SetS32(2, (int)((u32)ctx->GetU32(3) >> 2));
        // addu        $t0, $a1, $v1
        ctx->SetS32(8, (s32)ctx->GetS32(5) + ctx->GetS32(3));
        // sll         $v0, $v0, 2
        ctx->SetS32(2, (int)((u32)ctx->GetU32(2) << 2));
        // sltiu       $v1, $v1, 0x4
        ctx->SetU64(3, (u64)((ctx->GetU64(3) < 4UL) ? 1 : 0));
        // addu        $a3, $a1, $v0
        ctx->SetS32(7, (s32)ctx->GetS32(5) + ctx->GetS32(2));
        // bne         $v1, $zero, L_003D8F4C
        bool bc_60 = !(ctx->GetU64(3) == (u64)ctx->GetU64(0));
        // A range under 4 bytes is checked bytewise only.
        if (bc_60) goto L_003D8F4C;
        // andi        $v0, $a1, 0x3
        ctx->SetU64(2, (u64)(ctx->GetU64(5) & 3UL));
        // bne         $v0, $zero, L_003D8F5C
        bool bc_63 = !(ctx->GetU64(2) == (u64)ctx->GetU64(0));
        // sltu        $v0, $a1, $t0
        ctx->SetU64(2, (u64)((ctx->GetU64(5) < ctx->GetU64(8)) ? 1 : 0));
        // An unaligned start sends the whole range to the bytewise check. $v0 already holds start
        // < end from the delay slot.
        if (bc_63) goto L_003D8F5C;
        // sll         $v1, $a2, 16
        ctx->SetS32(3, (int)((u32)ctx->GetU32(6) << 16));
        // sll         $v0, $a2, 24
        ctx->SetS32(2, (int)((u32)ctx->GetU32(6) << 24));
        // or          $v0, $v0, $v1
        ctx->SetU64(2, (u64)(ctx->GetU64(2) | ctx->GetU64(3)));
        // sll         $a0, $a2, 8
        ctx->SetS32(4, (int)((u32)ctx->GetU32(6) << 8));
        // or          $v0, $v0, $a0
        ctx->SetU64(2, (u64)(ctx->GetU64(2) | ctx->GetU64(4)));
        // addu        $a0, $a1, $zero
        ctx->SetU64(4, (u64)ctx->GetU64(5) + (u64)ctx->GetU64(0));
        // sltu        $v1, $a0, $a3
        ctx->SetU64(3, (u64)((ctx->GetU64(4) < ctx->GetU64(7)) ? 1 : 0));
        // beq         $v1, $zero, L_003D8FC8
        bool bc_74 = ctx->GetU64(3) == (u64)ctx->GetU64(0);
        // or          $a1, $v0, $a2
        ctx->SetU64(5, (u64)(ctx->GetU64(2) | ctx->GetU64(6)));
        // $a1 now holds the byte from +0x573 copied into all four bytes, so each word is checked
        // in one compare. Example: 0x20 gives 0x20202020.
        if (!bc_74) {
            // lw          $v0, 0x0($a0)
            ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(4))));
            while (true) {
                // bne         $v0, $a1, L_003D8F80
                bool bc_76 = !(ctx->GetU64(2) == ctx->GetU64(5));
                // addiu       $a0, $a0, 0x4
                ctx->SetS32(4, (s32)ctx->GetS32(4) + 4);
                // A word that differs ends the scan as a mismatch.
                if (bc_76) goto L_003D8F80;
                // sltu        $v0, $a0, $a3
                ctx->SetU64(2, (u64)((ctx->GetU64(4) < ctx->GetU64(7)) ? 1 : 0));
                // All whole words matched, and $a0 is left at the first tail byte.
                if (ctx->GetU64(2) == 0) break;
                // lw          $v0, 0x0($a0)
                ctx->SetS32(2, (s32)Ps2Memory.Read32(ctx, ram, (u32)(ctx->GetU32(4))));
            }
        }
        // jt_81 is always zero, so control always continues at the tail check. L_003D8F90 is
        // reached only from the byte loop.
        int jt_81 = 0;
        // addu        $a1, $a0, $zero
        ctx->SetU64(5, (u64)ctx->GetU64(4) + (u64)ctx->GetU64(0));
        if (jt_81 == 0) {
            goto L_003D8F4C;
        }
    // Compare one byte with the fill byte. $a1 advances in the delay slot either way.
    L_003D8F90:;
        // bne         $v0, $a2, L_003D8F80
        bool bc_85 = !(ctx->GetU64(2) == ctx->GetU64(6));
        // addiu       $a1, $a1, 0x1
        ctx->SetS32(5, (s32)ctx->GetS32(5) + 1);
        if (bc_85) goto L_003D8F80;
    L_003D8F4C:;
        // sltu        $v0, $a1, $t0
        ctx->SetU64(2, (u64)((ctx->GetU64(5) < ctx->GetU64(8)) ? 1 : 0));
    L_003D8F5C:;
        if (!(ctx->GetU64(2) == (u64)ctx->GetU64(0))) {
            // lbu         $v0, 0x0($a1)
            ctx->SetZ32(2, (u32)Ps2Memory.Read8(ctx, ram, (u32)(ctx->GetU32(5))));
            goto L_003D8F90;
        }
        // addiu       $v0, $zero, 0x1
        ctx->SetS32(2, 1);
    // $v0 is 1 when every byte matched and 0 on a mismatch. Either way the delay slot sets $v0 to
    // 1, which the match path returns.
    L_003D8F68:;
        // bne         $v0, $zero, L_003D8EB8
        bool bc_90 = !(ctx->GetU64(2) == (u64)ctx->GetU64(0));
        // addiu       $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        if (bc_90) goto L_003D8EB8;
        // lui         $a2, 0x50
        ctx->SetS32(6, 5242880);
        // addu        $a0, $s0, $zero
        ctx->SetU64(4, (u64)ctx->GetU64(16) + (u64)ctx->GetU64(0));
        // addu        $a1, $s2, $zero
        ctx->SetU64(5, (u64)ctx->GetU64(18) + (u64)ctx->GetU64(0));
        // On a mismatch sub_003D8EC8 gets ($s0, $s2, 0x4FDD50). lui 0x50 gives 0x500000, and
        // adding -0x22B0 gives 0x4FDD50. The routine then returns 0.
        ctx->SetU64(31, 4034200UL);
        // addiu       $a2, $a2, -0x22b0
        ctx->SetS32(6, (s32)ctx->GetS32(6) + -8880);
        // jal         0x003D8EC8
        sub_003D8EC8(ctx, ram);
        // addu        $v0, $zero, $zero
        ctx->SetU64(2, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        goto L_003D8EB8;
    L_003D8F80:;
        // b           L_003D8F68
        // addu        $v0, $zero, $zero
        ctx->SetU64(2, (u64)ctx->GetU64(0) + (u64)ctx->GetU64(0));
        goto L_003D8F68;
    // This is the shared exit, which restores $s0-$s3 and $ra from the frame.
    L_003D8EB8:;
        // lq          $s0, 0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 80)));
        // lq          $s1, 0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 64)));
        // lq          $s2, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 48)));
        // lq          $s3, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (u32)(ctx->GetU32(29) + 32)));
        // ld          $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (u32)(ctx->GetU32(29) + 16)));
        // addiu       $sp, $sp, 0x60
        ctx->SetS32(29, (s32)ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    return_call:;
        return;
    }
}
