using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Routines that work only through the emulated register file and RAM. Each one saves the
/// callee-saved registers it uses and $ra on the emulated stack, and restores them before OnReturn.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in $a0 and keeps it in $s2. It may pick an effect code from a
    /// nine-entry table and set up the object returned by an indirect call. It returns early at any
    /// failed check, and every early exit still passes through the shared register restore.
    /// </summary>
    public static unsafe void sub_001115B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, none of the body runs, and no stack frame is made.
        if (RuntimeDispatcher.CheckEntry(0x0011_15b8, ctx, ram)) return;
        // addiu $sp, $sp, -0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-64));
        // sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        // sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        // addu $s2, $a0, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // lw $a0, 0x44($s2)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 68u));
        // beq $a0, $zero
        bool c = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // The $s0 reload just above sits in the branch delay slot, so it runs on both paths. On
        // fall-through $s0 is set again before it is read. The same holds for the reloads before
        // the next two tests.
        if (!c)
        {
            // jal 0x1dd520
            (*ctx).SetU64(31, 0x0011_15E4UL); sub_001DD520(ctx, ram);
            // bne $v0, $zero
            bool d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            // $a0 is loaded again from +0x44 before the second call, because the first call may
            // have clobbered it.
            if (!d)
            {
                // jal 0x1dd478
                (*ctx).SetU64(31, 0x0011_15F4UL); (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 68u)); sub_001DD478(ctx, ram);
                // bne $v0, $zero
                bool e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
                // Nothing below runs unless both calls returned zero.
                if (!e)
                {
                    // lw $a2, 0x44($s2)
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 68u));
                    // addu $a1, $zero, $zero
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // lw $v1, 0x50($a2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 80u));
                    // lh $a0, 0xd0($v1)
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 208u));
                    // lw $v0, 0xd4($v1)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 212u));
                    // The target comes from the record at +0x50 of the object stored at +0x44. The
                    // new $a0 is that object plus the signed 16-bit offset at +0xD0 of the same
                    // record. For example, object 0x100000 with offset -8 gives $a0 = 0xFFFF8.
                    uint f = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x0011_1618UL);
                    // addu $a0, $a2, $a0
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    // $ra is set first so a return through OnReturn resumes at 0x111618. The
                    // call's $v0 becomes $s0 for the rest of this path.
                    RuntimeDispatcher.CallIndirect(f, ctx, ram);
                    // addu $s0, $v0, $zero
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // lw $v0, 0x10($s0)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
                    // A nonzero word at +0x10 of the returned object ends the routine with no
                    // state change.
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                    {
                        // lq $s0, 0x30($sp)
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
                    }
                    else
                    {
                        // lw $v1, 0x1c($s2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 28u));
                        // addiu $v1, $v1, 0x1
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
                        // sltiu $v0, $v1, 0x9
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < 9ul ? 1 : 0));
                        // Index = word at +0x1C of $s2 plus 1, tested unsigned against 9. Only
                        // stored values -1..7 pass. -1 gives entry 0, and anything else leaves $s1
                        // at 0, so nothing is started.
                        bool g = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        // addu $s1, $zero, $zero
                        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        // Table base is 0x4A0000 + 0x7830 = 0x4A7830, with 4-byte entries. A
                        // stored value of 2 reads 0x4A7830 + 3*4 = 0x4A783C.
                        if (!g)
                        {
                            // lui $v0, 0x4a
                            (*ctx).SetS32(2, 4849664);
                            // sll $v1, $v1, 2
                            (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
                            // addiu $v0, $v0, 0x7830
                            (*ctx).SetS32(2, (*ctx).GetS32(2) + 30768);
                            // addu $v1, $v1, $v0
                            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                            // lw $a0, 0x0($v1)
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                            // Each table entry is a code address. The cases below map the known
                            // addresses to an effect code in $s1.
                            uint switchTarget = (*ctx).GetU32(4);
                            switch (switchTarget)
                            {
                            // This address yields code 0, which skips the effect start below just
                            // like an out-of-range index.
                            case 0x0011_1658:
                                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                break;
                            case 0x0011_1660:
                                (*ctx).SetS32(17, 903);
                                break;
                            case 0x0011_1668:
                                (*ctx).SetS32(17, 904);
                                break;
                            case 0x0011_1670:
                                (*ctx).SetS32(17, 905);
                                break;
                            case 0x0011_1678:
                                (*ctx).SetS32(17, 906);
                                break;
                            case 0x0011_1680:
                                (*ctx).SetS32(17, 907);
                                break;
                            case 0x0011_1688:
                                (*ctx).SetS32(17, 908);
                                break;
                            case 0x0011_1690:
                                (*ctx).SetS32(17, 909);
                                break;
                            case 0x0011_1698:
                                (*ctx).SetS32(17, 910);
                                break;
                            // An address with no case is handed to the dispatcher. This routine
                            // returns at once without restoring $s0-$s2, $ra or $sp itself.
                            default:
                                RuntimeDispatcher.JumpIndirect(switchTarget, ctx, ram); return;
                            }
                        }
                        // beq $s1, $zero
                        bool p = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                        // addiu $v0, $zero, 0x2
                        (*ctx).SetS32(2, 2);
                        // $v0 = 2 is set before this test on both paths. Only the taken path uses
                        // it, as the value stored at +0x44.
                        if (!p)
                        {
                            // addu $a0, $s0, $zero
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 0x0011_16B0UL);
                            // sw $v0, 0x44($s0)
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68u, (*ctx).GetU32(2));
                            // jal 0x1e1c00
                            sub_001E1C00(ctx, ram);
                            // lui $at, 0x3f99
                            (*ctx).SetS32(1, 1066991616);
                            // ori $at, $at, 0x999a
                            (*ctx).SetU64(1, (*ctx).GetU64(1) | 39322ul);
                            // mtc1 $at, $f0
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                            // addiu $v0, $zero, 0x4
                            (*ctx).SetS32(2, 4);
                            // addiu $a2, $zero, 0x1
                            (*ctx).SetS32(6, 1);
                            // addu $a3, $zero, $zero
                            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // addu $a1, $s1, $zero
                            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            // swc1 $f0, 0x5c($s0)
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92u, (*ctx).GetFpuBits(0));
                            // sw $v0, 0x48($s0)
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72u, (*ctx).GetU32(2));
                            // jal 0x1e1a98
                            (*ctx).SetU64(31, 0x0011_16DCUL);
                            // addu $a0, $s0, $zero
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // Arguments: $a0 = object, $a1 = effect code, $a2 = 1, $a3 = 0. Just
                            // before, +0x5C was set to 0x3F99999A, which is 1.2f, and +0x48 to 4.
                            sub_001E1A98(ctx, ram);
                            // jal 0x1f5270
                            (*ctx).SetU64(31, 0x0011_16E4UL);
                            // addu $a0, $zero, $zero
                            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            // Called with $a0 = 0. Its $v0 is stored at +0x3C after +0x40 is
                            // cleared.
                            sub_001F5270(ctx, ram);
                            // sw $zero, 0x40($s0)
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64u, (*ctx).GetU32(0));
                            // addu $a0, $s0, $zero
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            // sw $v0, 0x3c($s0)
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 60u, (*ctx).GetU32(2));
                            // jal 0x1e1b80
                            (*ctx).SetU64(31, 0x0011_16F8UL);
                            // addiu $a1, $zero, -0x1
                            (*ctx).SetS32(5, -1);
                            // Second argument is -1.
                            sub_001E1B80(ctx, ram);
                            // lw $v0, 0x44($s2)
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 68u));
                            // lh $a1, 0xc0($v0)
                            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192u));
                            // jal 0x255588
                            (*ctx).SetU64(31, 0x0011_1708UL);
                            // lw $a0, 0xb4($v0)
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 180u));
                            // The object at +0x44 of $s2 is read again after the calls above. $a0
                            // is its word at +0xB4, and $a1 is its signed 16-bit value at +0xC0.
                            sub_00255588(ctx, ram);
                        }
                        // lq $s0, 0x30($sp)
                        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
                    }
                }
            }
        }
        // lq $s1, 0x20($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // lq $s2, 0x10($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // jr $ra
        // addiu $sp, $sp, 0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // $sp is restored before OnReturn, so the caller sees the same stack pointer it passed in.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes an object in $a0 (kept in $s0) and a mode in $a1 (kept in $s2). It resolves a pointer
    /// through a callee that writes into this frame, and checks it against a handler based at
    /// 0x585560. It then either starts effects when the lookup succeeds, or registers the pointer
    /// and marks the object with flag 0x10.
    /// </summary>
    public static unsafe void sub_00111720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011_1720, ctx, ram)) return;
        // addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-80));
        // sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // addu $a3, $sp, $zero
        (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // addu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // jal 0x122308
        (*ctx).SetU64(31, 0x0011_1744UL);
        // addu $s2, $a1, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // $a3 = $sp makes the callee write its result into sp+0. This is why $ra is saved at
        // sp+0x10, keeping sp+0..0xF free for that output.
        sub_00122308(ctx, ram);
        // lw $v0, 0x0($sp)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // A zero result at sp+0 ends the routine with no side effects.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            // lq $s0, 0x40($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        }
        else
        {
            // lw $v1, 0x50($s0)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 80u));
            // A zero word at +0x50 skips the comparison, and so skips the call to 0x1220E0.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                // lw $v1, 0x0($sp)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            }
            else
            {
                // lw $v0, 0x0($v0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                // The word at +0x50 is compared with the word the result at sp+0 points to. The
                // routine calls 0x1220E0 on the object only when they differ.
                bool b = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                // $v1 is reloaded from sp+0 on both paths in the delay slot, so $v1 always holds
                // that pointer when the paths join.
                if (!b)
                {
                    // jal 0x1220e0
                    (*ctx).SetU64(31, 0x0011_1770UL);
                    // addu $a0, $s0, $zero
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_001220E0(ctx, ram);
                    // lw $v1, 0x0($sp)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                }
            }
            // lui $v0, 0x58
            (*ctx).SetS32(2, 5767168);
            // addiu $s1, $v0, 0x5560
            (*ctx).SetS32(17, (*ctx).GetS32(2) + 21856);
            // lw $a1, 0x0($v1)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
            // jal 0x40d9c0
            (*ctx).SetU64(31, 0x0011_1788UL);
            // addu $a0, $s1, $zero
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // $s1 = 0x580000 + 0x5560 = 0x585560. It is passed as $a0 here and reused as $a0 in
            // the later handler calls.
            sub_0040D9C0(ctx, ram);
            // beq $v0, $zero
            bool c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // lw $v0, 0x0($s0)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            // The flags word at +0 of the object is loaded in the delay slot, so both branches
            // test bit 0x10 of the same value.
            if (!c)
            {
                // andi $v0, $v0, 0x10
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 16ul);
                bool d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // lw $v0, 0x0($sp)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                // 0x40DD78 is called with $a2 = 1 only when bit 0x10 is set.
                if (!d)
                {
                    // jal 0x40dd78
                    (*ctx).SetU64(31, 0x0011_17ACUL);
                    // addu $a0, $s1, $zero
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // addiu $a2, $zero, 0x1
                    (*ctx).SetS32(6, 1);
                    // lw $a1, 0x0($v0)
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    sub_0040DD78(ctx, ram);
                }
                // jal 0x1115b8
                (*ctx).SetU64(31, 0x0011_17B4UL);
                // addu $a0, $s0, $zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // $s0-$s2 survive this call, because the callee restores them before returning.
                sub_001115B8(ctx, ram);
                // lw $v0, 0x0($s0)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                // lui $v1, 0xffff
                (*ctx).SetS32(3, -65536);
                // ori $v1, $v1, 0xffef
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 65519ul);
                // addiu $a0, $zero, 0x3
                (*ctx).SetS32(4, 3);
                // and $v0, $v0, $v1
                (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
                // The mask is 0xFFFF0000 | 0xFFEF, which clears only bit 0x10. The flag is cleared
                // before either effect path runs, whichever mode was passed.
                bool e = !((*ctx).GetU64(18) == (*ctx).GetU64(4));
                // sw $v0, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
                // Mode 3 takes this shorter path. Every other mode, including 0, takes the else
                // branch.
                if (!e)
                {
                    // lw $v0, 0x0($sp)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    // lui $v1, 0x4a
                    (*ctx).SetS32(3, 4849664);
                    // lwc1 $f12, 0x78c8($v1)
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 30920u));
                    // addiu $a1, $zero, 0x80
                    (*ctx).SetS32(5, 128);
                    // lw $a2, 0x0($v0)
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    // addiu $a3, $zero, 0x2
                    (*ctx).SetS32(7, 2);
                    // lw $a0, 0x8($s0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    // jal 0x3f19b0
                    (*ctx).SetU64(31, 0x0011_17F4UL);
                    // addu $t0, $zero, $zero
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Arguments: $a0 = word at +0x08, $a1 = 0x80, $a2 = the pointed-to word, $a3 =
                    // 2, $t0 = 0, and $f12 = the float at 0x4A78C8. The returned pointer is kept
                    // in $s1.
                    sub_003F19B0(ctx, ram);
                    // addu $s1, $v0, $zero
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // lwc1 $f12, 0x3c($s0)
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 60u));
                    // lw $a0, 0x8($s0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    // jal 0x403f40
                    (*ctx).SetU64(31, 0x0011_1808UL);
                    // addu $a1, $s1, $zero
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // $f12 is the float stored at +0x3C, which the other routine fills from a call
                    // result. Afterward byte +0x11 of the returned record is set to 1.
                    sub_00403F40(ctx, ram);
                    // addiu $v0, $zero, 0x1
                    (*ctx).SetS32(2, 1);
                    // sb $v0, 0x11($s1)
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 17u, (byte)(*ctx).GetU32(2));
                }
                else
                {
                    // addiu $v0, $zero, 0x2
                    (*ctx).SetS32(2, 2);
                    // lw $v0, 0x0($sp)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    // addiu $a3, $zero, -0x1
                    (*ctx).SetS32(7, -1);
                    // lw $a0, 0x8($s0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    // addu $t0, $zero, $zero
                    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // lw $a2, 0x0($v0)
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    // lui $at, 0xbf80
                    (*ctx).SetS32(1, -1082130432);
                    // mtc1 $at, $f12
                    (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                    // jal 0x3f19b0
                    (*ctx).SetU64(31, 0x0011_183CUL);
                    // addiu $a1, $zero, 0x400
                    (*ctx).SetS32(5, 1024);
                    // Same call as the mode 3 path, but with $a1 = 0x400, $a3 = -1, and $f12 =
                    // 0xBF800000, which is -1.0f.
                    sub_003F19B0(ctx, ram);
                    // addu $s1, $v0, $zero
                    (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    // lw $a0, 0x8($s0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    // lwc1 $f12, 0x3c($s0)
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 60u));
                    // jal 0x403f40
                    (*ctx).SetU64(31, 0x0011_1850UL);
                    // addu $a1, $s1, $zero
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    sub_00403F40(ctx, ram);
                    // addiu $v0, $zero, 0x1
                    (*ctx).SetS32(2, 1);
                    // lui $v1, 0x49
                    (*ctx).SetS32(3, 4784128);
                    // sb $v0, 0x11($s1)
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 17u, (byte)(*ctx).GetU32(2));
                    // addiu $a2, $zero, 0x1
                    (*ctx).SetS32(6, 1);
                    // addu $a1, $s1, $zero
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // lwc1 $f12, 0x1ed8($v1)
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 7896u));
                    // lw $a0, 0x8($s0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    // jal 0x403940
                    (*ctx).SetU64(31, 0x0011_1870UL);
                    // $a2 = 1, and $f12 is the float at 0x490000 + 0x1ED8 = 0x491ED8.
                    sub_00403940(ctx, ram);
                    // lui $v0, 0x4a
                    (*ctx).SetS32(2, 4849664);
                    // lw $a0, 0x8($s0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    // lwc1 $f13, 0x78c8($v0)
                    (*ctx).SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 30920u));
                    // lui $at, 0x3f80
                    (*ctx).SetS32(1, 1065353216);
                    // mtc1 $at, $f12
                    (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
                    // lui $at, 0x3c23
                    (*ctx).SetS32(1, 1008926720);
                    // ori $at, $at, 0xd70a
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 55050ul);
                    // mtc1 $at, $f14
                    (*ctx).SetFpuBits(14, (*ctx).GetU32(1));
                    // jal 0x403c28
                    (*ctx).SetU64(31, 0x0011_1898UL);
                    // addu $a1, $s1, $zero
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // $f12 = 0x3F800000 (1.0f), $f13 = the float at 0x4A78C8, and $f14 =
                    // 0x3C23D70A (about 0.01f).
                    sub_00403C28(ctx, ram);
                    // lui $a2, 0x5b
                    (*ctx).SetS32(6, 5963776);
                    // lw $a0, 0x8($s0)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
                    // addu $a1, $s1, $zero
                    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x403e60
                    (*ctx).SetU64(31, 0x0011_18ACUL);
                    // addiu $a2, $a2, 0x7C28
                    (*ctx).SetS32(6, (*ctx).GetS32(6) + 31784);
                    // $a2 = 0x5B0000 + 0x7C28 = 0x5B7C28.
                    sub_00403E60(ctx, ram);
                }
            }
            else
            {
                // andi $v0, $v0, 0x10
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 16ul);
                // When the lookup fails and bit 0x10 is already set, the routine does nothing.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    // lw $v0, 0x0($sp)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    // addu $a0, $s1, $zero
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // jal 0x4128a0
                    (*ctx).SetU64(31, 0x0011_18D0UL);
                    // lw $a1, 0x0($v0)
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    // After registering with the handler, the routine sets bit 0x10 and copies the
                    // pointed-to word into +0x50. The next call then compares against it, and the
                    // mode paths clear the bit again.
                    sub_004128A0(ctx, ram);
                    // lw $v1, 0x0($s0)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    // lw $a0, 0x0($sp)
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    // ori $v1, $v1, 0x10
                    (*ctx).SetU64(3, (*ctx).GetU64(3) | 16ul);
                    // sw $v1, 0x0($s0)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
                    // lw $v0, 0x0($a0)
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                    // sw $v0, 0x50($s0)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 80u, (*ctx).GetU32(2));
                }
            }
            // lq $s0, 0x40($sp)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        }
        // lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        // jr $ra
        // addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // The frame is 0x50 bytes here, so $sp gets back exactly the 80 subtracted on entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
