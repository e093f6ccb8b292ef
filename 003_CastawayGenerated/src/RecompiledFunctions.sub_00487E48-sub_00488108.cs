using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Frame of 160 bytes, with s0–s4 and ra saved at sp+0x40 to sp+0x90. Each SetU64(31, …) loads
    /// the address 8 bytes past its jal, and the line after it is the delay-slot instruction. Every
    /// path that reaches sub_00486928(10) calls sub_00486958 once. The result in $v0 is -9 when not
    /// ready, -11 on a failed send or a zero reply word, and otherwise the clamped reply.
    /// </summary>
    public static unsafe void sub_00487E48(CpuContext* ctx, byte* ram)
    {
        // 4750920 is this routine's own address, 0x487E48. When CheckEntry returns true, nothing
        // below runs, so no frame is pushed and no register changes.
        if (RuntimeDispatcher.CheckEntry(4750920u, ctx, ram)) { return; }
        // addiu $sp, $sp, -0xa0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        // sd $s4, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 128), (*ctx).GetU64(20));
        // sd $s2, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 96), (*ctx).GetU64(18));
        // lui $s4, 0x5b
        (*ctx).SetS32(20, 5963776);
        // sd $s0, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 64), (*ctx).GetU64(16));
        // addiu $s2, $s4, 0x2280
        (*ctx).SetS32(18, (*ctx).GetS32(20) + 8832);
        // sd $ra, 0x90($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 144), (*ctx).GetU64(31));
        // sd $s3, 0x70($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 112), (*ctx).GetU64(19));
        (*ctx).SetU64(31, 4750960ul);
        // sd $s1, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 80), (*ctx).GetU64(17));
        // jal 0x4864a8
        sub_004864A8(ctx, ram);
        // or $s0, $v0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4750972ul);
        // addiu $a0, $zero, 0xa
        (*ctx).SetS32(4, 10);
        // jal 0x486928
        sub_00486928(ctx, ram);
        // lui $v1, 0x4a
        (*ctx).SetS32(3, 4849664);
        // lw $v0, 0x5464($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 21604)));
        // Set only when 0x4A5464, the handle and handle+4 are all nonzero.
        bool ready = false;
        // $v0 holds the word at 0x4A5464 (0x4A0000 + 0x5464). The && short-circuit keeps the read
        // of handle+4 from happening when sub_004864A8 returned zero.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)) && !((*ctx).GetU64(16) == (*ctx).GetU64(0)))
        {
            // lw $v0, 0x4($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4)));
            // A zero word at handle+4 also counts as not ready.
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                // lw $a0, 0x0($s0)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
                // $a0 keeps the word at handle+0 into the else branch. There it is stored at
                // 0x5B2280+0xC before $a0 is reused for the sp+0x10 argument, so that order must
                // stay.
                ready = true;
            }
        }
        // This covers a zero word at 0x4A5464, a zero handle, or a zero word at handle+4. The
        // result is -9 and sub_00482560 is never called.
        if (!ready)
        {
            (*ctx).SetU64(31, 4751016ul);
            // jal 0x486958
            sub_00486958(ctx, ram);
            // addiu $v0, $zero, -0x9
            (*ctx).SetS32(2, -9);
        }
        else
        {
            // lui $v0, 0x51
            (*ctx).SetS32(2, 5308416);
            // addiu $v0, $v0, -0x6068
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -24680);
            // ori $v1, $zero, 0x1
            (*ctx).SetS32(3, 1);
            // sw $a0, 0xc($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 12), (*ctx).GetU32(4));
            // addiu $a0, $sp, 0x10
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
            // sw $v1, 0x14($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 20), (*ctx).GetU32(3));
            // sw $v0, 0x24($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 36), (*ctx).GetU32(2));
            (*ctx).SetU64(31, 4751060ul);
            // sw $zero, 0x18($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 24), (*ctx).GetU32(0));
            // jal 0x482560
            sub_00482560(ctx, ram);
            // or $s1, $v0, $zero
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // addiu $v1, $sp, 0x30
            (*ctx).SetS32(3, (*ctx).GetS32(29) + 48);
            // lui $v0, 0x5b
            (*ctx).SetS32(2, 5963776);
            // sw $s1, 0x2280($s4)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(20) + 8832), (*ctx).GetU32(17));
            // addiu $s3, $v0, 0x2ec0
            (*ctx).SetS32(19, (*ctx).GetS32(2) + 11968);
            // sw $v1, 0x4($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 4), (*ctx).GetU32(3));
            // addiu $v0, $zero, 0x4
            (*ctx).SetS32(2, 4);
            // lui $a0, 0x5b
            (*ctx).SetS32(4, 5963776);
            // sw $v0, 0x8($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 8), (*ctx).GetU32(2));
            // addiu $a0, $a0, 0x3980
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 14720);
            // addiu $a3, $s2, 0x0
            (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // addiu $a1, $zero, 0xa
            (*ctx).SetS32(5, 10);
            // sw $zero, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU32(0));
            // addiu $a2, $zero, 0x0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // sw $zero, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8), (*ctx).GetU32(0));
            // addiu $t0, $zero, 0x14
            (*ctx).SetS32(8, 20);
            // addiu $t1, $s3, 0x0
            (*ctx).SetU64(9, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // addiu $t2, $zero, 0x4
            (*ctx).SetS32(10, 4);
            (*ctx).SetU64(31, 4751140ul);
            // or $t3, $zero, $zero
            (*ctx).SetU64(11, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // jal 0x4863b8
            sub_004863B8(ctx, ram);
            // The request block at 0x5B2280 holds +0 = result of sub_00482560, +4 = sp+0x30 (the
            // reply slot), +8 = 4 and +0xC = handle word. A negative send result yields -11.
            if (!((*ctx).GetS64(2) < 0L))
            {
                // sw $zero, 0x4($s0)
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 4), (*ctx).GetU32(0));
                // lui $v0, 0x2000
                (*ctx).SetS32(2, 536870912);
                // or $v0, $s3, $v0
                (*ctx).SetU64(2, (*ctx).GetU64(19) | (*ctx).GetU64(2));
                (*ctx).SetU64(31, 4751188ul);
                // lw $s0, 0x0($v0)
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2))));
                // jal 0x486958
                sub_00486958(ctx, ram);
                // The word is read at 0x5B2EC0 | 0x20000000 = 0x205B2EC0, the same buffer passed
                // in $t1. If it is zero, the result is -11.
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(31, 4751204ul);
                    // addiu $a0, $s1, 0x0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x482570
                    sub_00482570(ctx, ram);
                    // addiu $v0, $zero, -0xb
                    (*ctx).SetS32(2, -11);
                }
                else
                {
                    (*ctx).SetU64(31, 4751220ul);
                    // addiu $a0, $s1, 0x0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x4825a0
                    sub_004825A0(ctx, ram);
                    (*ctx).SetU64(31, 4751228ul);
                    // addiu $a0, $s1, 0x0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x482570
                    sub_00482570(ctx, ram);
                    // lw $v0, 0x30($sp)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 48)));
                    // addiu $v1, $zero, 0xffff
                    (*ctx).SetS32(3, -1);
                    // slt $v1, $v1, $v0
                    (*ctx).SetU64(3, ((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1UL : 0UL));
                    // movn $v0, $zero, $v1
                    if ((*ctx).GetU64(3) != 0ul)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(0));
                    }
                }
            }
            else
            {
                (*ctx).SetU64(31, 4751156ul);
                // addiu $a0, $s1, 0x0
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // jal 0x482570
                sub_00482570(ctx, ram);
                (*ctx).SetU64(31, 4751164ul);
                // jal 0x486958
                sub_00486958(ctx, ram);
                // addiu $v0, $zero, -0xb
                (*ctx).SetS32(2, -11);
            }
        }
        // ld $ra, 0x90($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 144)));
        // ld $s4, 0x80($sp)
        (*ctx).SetU64(20, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 128)));
        // ld $s3, 0x70($sp)
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 112)));
        // ld $s2, 0x60($sp)
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 96)));
        // ld $s1, 0x50($sp)
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 80)));
        // ld $s0, 0x40($sp)
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 64)));
        // addiu $sp, $sp, 0xa0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // All paths reach the restores above, so s0–s4 and ra come back from the slots they were
        // saved in before OnReturn receives $ra.
        return;
    }

    /// <summary>
    /// Same sequence as sub_00487E48, but with code 11, $t0 = 32, and the caller's $a1 stored at
    /// block+0x10. The frame is 144 bytes, saving s0–s3 and ra.
    /// </summary>
    public static unsafe void sub_00487FB0(CpuContext* ctx, byte* ram)
    {
        // 4751280 is 0x487FB0, this routine's own address. A true result skips the whole body.
        if (RuntimeDispatcher.CheckEntry(4751280u, ctx, ram)) { return; }
        // addiu $sp, $sp, -0x90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        // sd $s1, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 80), (*ctx).GetU64(17));
        // sd $s3, 0x70($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 112), (*ctx).GetU64(19));
        // addiu $s1, $a1, 0x0
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sd $s2, 0x60($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 96), (*ctx).GetU64(18));
        // lui $s3, 0x5b
        (*ctx).SetS32(19, 5963776);
        // sd $s0, 0x40($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 64), (*ctx).GetU64(16));
        // sd $ra, 0x80($sp)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 128), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 4751320ul);
        // addiu $s2, $s3, 0x2280
        (*ctx).SetS32(18, (*ctx).GetS32(19) + 8832);
        // jal 0x4864a8
        sub_004864A8(ctx, ram);
        // or $s0, $v0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4751332ul);
        // addiu $a0, $zero, 0xb
        (*ctx).SetS32(4, 11);
        // jal 0x486928
        sub_00486928(ctx, ram);
        // lui $v0, 0x4a
        (*ctx).SetS32(2, 4849664);
        // lw $v1, 0x5464($v0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 21604)));
        // Set only when 0x4A5464, the handle and handle+4 are all nonzero.
        bool ready = false;
        // Same test as in sub_00487E48, except that $v1, not $v0, holds the word at 0x4A5464 here.
        if (!((*ctx).GetU64(3) == (*ctx).GetU64(0)) && !((*ctx).GetU64(16) == (*ctx).GetU64(0)))
        {
            // lw $v0, 0x4($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 4)));
            if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                // lw $v1, 0x0($s0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
                // $v1 carries the handle+0 word, which is stored at 0x5B2280+0xC. $s1, holding the
                // caller's $a1, goes to +0x10.
                ready = true;
            }
        }
        // Not ready gives -9. No request block is written on this path.
        if (!ready)
        {
            (*ctx).SetU64(31, 4751376ul);
            // jal 0x486958
            sub_00486958(ctx, ram);
            // addiu $v0, $zero, -0x9
            (*ctx).SetS32(2, -9);
        }
        else
        {
            // lui $v0, 0x51
            (*ctx).SetS32(2, 5308416);
            // sw $s1, 0x10($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 16), (*ctx).GetU32(17));
            // addiu $v0, $v0, -0x6050
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -24656);
            // sw $v1, 0xc($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 12), (*ctx).GetU32(3));
            // addiu $a1, $zero, 0x1
            (*ctx).SetS32(5, 1);
            // addiu $a0, $sp, 0x10
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
            // sw $a1, 0x14($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 20), (*ctx).GetU32(5));
            // sw $v0, 0x24($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 36), (*ctx).GetU32(2));
            (*ctx).SetU64(31, 4751424ul);
            // sw $zero, 0x18($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 24), (*ctx).GetU32(0));
            // jal 0x482560
            sub_00482560(ctx, ram);
            // or $s1, $v0, $zero
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // addiu $v1, $sp, 0x30
            (*ctx).SetS32(3, (*ctx).GetS32(29) + 48);
            // lui $v0, 0x5b
            (*ctx).SetS32(2, 5963776);
            // sw $s1, 0x2280($s3)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(19) + 8832), (*ctx).GetU32(17));
            // addiu $s0, $v0, 0x2ec0
            (*ctx).SetS32(16, (*ctx).GetS32(2) + 11968);
            // sw $v1, 0x4($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 4), (*ctx).GetU32(3));
            // addiu $v0, $zero, 0x4
            (*ctx).SetS32(2, 4);
            // lui $a0, 0x5b
            (*ctx).SetS32(4, 5963776);
            // sw $v0, 0x8($s2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 8), (*ctx).GetU32(2));
            // addiu $a0, $a0, 0x3980
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 14720);
            // addiu $a3, $s2, 0x0
            (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // addiu $a1, $zero, 0xb
            (*ctx).SetS32(5, 11);
            // sw $zero, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU32(0));
            // addiu $a2, $zero, 0x0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // sw $zero, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8), (*ctx).GetU32(0));
            // addiu $t0, $zero, 0x20
            (*ctx).SetS32(8, 32);
            // addiu $t1, $s0, 0x0
            (*ctx).SetU64(9, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // addiu $t2, $zero, 0x4
            (*ctx).SetS32(10, 4);
            (*ctx).SetU64(31, 4751504ul);
            // or $t3, $zero, $zero
            (*ctx).SetU64(11, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // jal 0x4863b8
            sub_004863B8(ctx, ram);
            // The sign of sub_004863B8's result is captured here because the next line reuses $v0
            // for the 0x20000000 constant before the branch runs, just as the delay slot does.
            bool succeeded = (*ctx).GetS64(2) >= 0L;
            // lui $v0, 0x2000
            (*ctx).SetS32(2, 536870912);
            // On a failed send this path calls sub_004825A0 and then sub_00486958, and returns
            // -11.
            if (succeeded)
            {
                // or $v0, $s0, $v0
                (*ctx).SetU64(2, (*ctx).GetU64(16) | (*ctx).GetU64(2));
                (*ctx).SetU64(31, 4751548ul);
                // lw $s0, 0x0($v0)
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2))));
                // jal 0x486958
                sub_00486958(ctx, ram);
                // A zero word from 0x205B2EC0 gives -11. Otherwise the reply word at sp+0x30 is
                // returned unchanged, with no clamping.
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(31, 4751564ul);
                    // addiu $a0, $s1, 0x0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x482570
                    sub_00482570(ctx, ram);
                    // addiu $v0, $zero, -0xb
                    (*ctx).SetS32(2, -11);
                }
                else
                {
                    (*ctx).SetU64(31, 4751580ul);
                    // addiu $a0, $s1, 0x0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x4825a0
                    sub_004825A0(ctx, ram);
                    (*ctx).SetU64(31, 4751588ul);
                    // addiu $a0, $s1, 0x0
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x482570
                    sub_00482570(ctx, ram);
                    // lw $v0, 0x30($sp)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 48)));
                }
            }
            else
            {
                (*ctx).SetU64(31, 4751520ul);
                // addiu $a0, $s1, 0x0
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // jal 0x4825a0
                sub_004825A0(ctx, ram);
                (*ctx).SetU64(31, 4751528ul);
                // jal 0x486958
                sub_00486958(ctx, ram);
                // addiu $v0, $zero, -0xb
                (*ctx).SetS32(2, -11);
            }
        }
        // ld $ra, 0x80($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 128)));
        // ld $s3, 0x70($sp)
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 112)));
        // ld $s2, 0x60($sp)
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 96)));
        // ld $s1, 0x50($sp)
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 80)));
        // ld $s0, 0x40($sp)
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 64)));
        // addiu $sp, $sp, 0x90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // s0–s3 and ra are restored from their save slots on every path before OnReturn.
        return;
    }

    /// <summary>
    /// Entry that pops a 208-byte stack frame and then continues at 0x488110 as a tail call.
    /// </summary>
    public static unsafe void sub_00488108(CpuContext* ctx, byte* ram)
    {
        // Entry check for 0x488108.
        if (RuntimeDispatcher.CheckEntry(4751624u, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 208);
        // $ra is left untouched and OnReturn is not called, so sub_00488110 sees this routine's
        // caller as its own return address.
        sub_00488110(ctx, ram);
    }

}
