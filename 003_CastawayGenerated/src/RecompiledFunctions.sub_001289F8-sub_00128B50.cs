using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>PS2 0x001289f8</summary>
    public static unsafe void sub_001289F8(CpuContext* ctx, byte* ram) {
        // Takes the object address in $a0 and returns it unchanged in $v0. $s0, $s1 and $ra are
        // saved in a 48-byte frame and restored before return.
        if (RuntimeDispatcher.CheckEntry(0x001289f8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // daddiu $sp, $sp, -48
        ctx->SetS32(2, 4915200); // lui $v0, 75
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $s0, 32($sp)
        ctx->SetS32(2, ctx->GetS32(2) + -13912); // addiu $v0, $v0, -13912
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $s0, $a0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $s1, 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $ra, 0($sp)
        ctx->SetS32(3, 4915200); // lui $v1, 75
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2)); // sw $v0, 8($s0)
        ctx->SetS32(3, ctx->GetS32(3) + -13808); // addiu $v1, $v1, -13808
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw $v1, 0($s0)
        ctx->SetS32(2, ctx->GetS32(16) + 20); // addiu $v0, $s0, 20
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0)); // sw $zero, 4($s0)
        ctx->SetS32(3, ctx->GetS32(16) + 32); // addiu $v1, $s0, 32
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0)); // sw $zero, 16($s0)
        ctx->SetS32(17, 1); // addiu $s1, $zero, 1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0)); // sw $zero, 4($v0)
        ctx->SetS32(4, ctx->GetS32(16) + 72); // addiu $a0, $s0, 72
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0)); // sw $zero, 8($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0)); // sw $zero, 20($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0)); // sw $zero, 4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0)); // sw $zero, 8($v1)
        // These bit patterns are 1.0f (for +44) and 45.0f (for +64).
        ctx->SetS32(1, 1065353216); // lui $at, 16256
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at, $f0
        ctx->SetS32(1, 1110704128); // lui $at, 16948
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at, $f1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(17)); // sw $s1, 56($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(17)); // sw $s1, 60($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(0)); // sw $zero, 32($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0)); // sw $zero, 48($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0)); // sw $zero, 52($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0)); // sw $zero, 68($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetFpuBits(0)); // swc1 $f0, 44($s0)
        ctx->SetU64(31, 0x00128A84);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetFpuBits(1)); // swc1 $f1, 64($s0)
        // The callee receives $a0 = object+72. The writes after it go through $s0 and $s1, which
        // survive the call.
        sub_001E3128(ctx, ram);
        // Words +76 and +80 both start at 1. With these defaults each update adds 1 to word +72.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(17)); // sw $s1, 80($s0)
        // Six 12-byte triples at +88, +100, +112, +124, +136 and +148 are zeroed, three words
        // each.
        ctx->SetS32(2, ctx->GetS32(16) + 88); // addiu $v0, $s0, 88
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(17)); // sw $s1, 76($s0)
        ctx->SetS32(3, ctx->GetS32(16) + 100); // addiu $v1, $s0, 100
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0)); // sw $zero, 4($v0)
        ctx->SetS32(4, ctx->GetS32(16) + 112); // addiu $a0, $s0, 112
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0)); // sw $zero, 8($v0)
        ctx->SetS32(5, ctx->GetS32(16) + 124); // addiu $a1, $s0, 124
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0)); // sw $zero, 88($s0)
        ctx->SetS32(2, ctx->GetS32(16) + 136); // addiu $v0, $s0, 136
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0)); // sw $zero, 4($v1)
        ctx->SetS32(6, ctx->GetS32(16) + 148); // addiu $a2, $s0, 148
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0)); // sw $zero, 8($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(0)); // sw $zero, 100($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0)); // sw $zero, 4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0)); // sw $zero, 8($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetU32(0)); // sw $zero, 112($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0)); // sw $zero, 4($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0)); // sw $zero, 8($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(0)); // sw $zero, 124($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0)); // sw $zero, 4($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0)); // sw $zero, 8($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(0)); // sw $zero, 136($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0)); // sw $zero, 4($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0)); // sw $zero, 8($a2)
        // These bit patterns are 0.25f (for +164) and 50.0f (for +168).
        ctx->SetS32(1, 1048576000); // lui $at, 16000
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1 $at, $f0
        ctx->SetS32(1, 1112014848); // lui $at, 16968
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $at, $f1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(0)); // sw $zero, 148($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160, ctx->GetU32(0)); // sw $zero, 160($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(0)); // sw $zero, 172($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0)); // sw $zero, 12($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetFpuBits(0)); // swc1 $f0, 164($s0)
        ctx->SetU64(31, 0x00128B14);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(1)); // swc1 $f1, 168($s0)
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 848); // addiu $a1, $zero, 848
        ctx->SetS32(6, 16); // addiu $a2, $zero, 16
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move $a3, $zero
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move $t0, $zero
        ctx->SetU64(31, 0x00128B2C);
        // This runs in the delay slot, so $a0 is set before the callee starts.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 0x00128B34);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // move $a0, $v0
        sub_003EA0E0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetU32(2)); // sw $v0, 172($s0)
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move $v0, $s0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s1, 16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s0, 32($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $ra, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00128b50</summary>
    public static unsafe void sub_00128B50(CpuContext* ctx, byte* ram) {
        // Takes the object in $a0 and keeps it in $s1. Init leaves word +16 at zero, so until
        // something sets it, only the two leading calls run.
        if (RuntimeDispatcher.CheckEntry(0x00128b50, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -208); // daddiu $sp, $sp, -208
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17)); // sq $s1, 176($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16)); // sq $s0, 192($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31)); // sd $ra, 160($sp)
        ctx->SetU64(31, 0x00128B68);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move $s1, $a0
        sub_00129610(ctx, ram);
        ctx->SetU64(31, 0x00128B70);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68)); // lw $a0, 68($s1)
        sub_001E6338(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)); // lw $v0, 16($s1)
        bool isZeroA = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192)); // lq $s0, 192($sp)
        if (!isZeroA)
        {
            // Word +84 is a one-shot flag. The first update with a nonzero +16 sets it to 1 and
            // makes the indirect call. Later updates read +80 directly.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84)); // lw $v0, 84($s1)
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)); // lw $v0, 80($s1)
            }
            else
            {
                ctx->SetS32(2, 1); // addiu $v0, $zero, 1
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $v1, 0($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84, ctx->GetU32(2)); // sw $v0, 84($s1)
                // The halfword is sign-extended, so a negative value puts $a0 below the object.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200)); // lh $a0, 200($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204)); // lw $v0, 204($v1)
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x00128BA4);
                // This is the jalr delay slot, so the adjusted $a0 reaches the callee.
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // addu $a0, $s1, $a0
                RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr $v0
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)); // lw $v0, 80($s1)
            }
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416); // lui $v0, 81
            if (!isZero)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72)); // lw $v0, 72($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76)); // lw $v1, 76($s1)
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $v0, $v0, $v1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2)); // sw $v0, 72($s1)
                ctx->SetS32(2, 5308416); // lui $v0, 81
            }
            ctx->SetS32(3, 4849664); // lui $v1, 74
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u)); // lw $a2, -22876($v0)
            ctx->SetS32(16, ctx->GetS32(17) + 72); // addiu $s0, $s1, 72
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u)); // lwc1 $f0, -572($v1)
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $a1, $s0
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0)); // move $a0, $a2
            ctx->SetU64(31, 0x00128BE4);
            // The float is stored at +92 of the loaded pointer before that pointer is passed as
            // $a0, with object+72 as $a1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 92, ctx->GetFpuBits(0)); // swc1 $f0, 92($a2)
            sub_00353C48(ctx, ram);
            // Six 12-byte slots at sp+80 to sp+151 are linked from the block at sp+0..79. They
            // stop below the saved $ra at sp+160.
            ctx->SetS32(5, ctx->GetS32(29) + 140); // addiu $a1, $sp, 140
            ctx->SetS32(6, ctx->GetS32(29) + 104); // addiu $a2, $sp, 104
            ctx->SetS32(2, ctx->GetS32(29) + 80); // addiu $v0, $sp, 80
            ctx->SetS32(3, ctx->GetS32(29) + 92); // addiu $v1, $sp, 92
            ctx->SetS32(7, ctx->GetS32(29) + 116); // addiu $a3, $sp, 116
            ctx->SetS32(8, ctx->GetS32(29) + 128); // addiu $t0, $sp, 128
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(5)); // sw $a1, 52($sp)
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $a0, $s0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6)); // sw $a2, 16($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2)); // sw $v0, 4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3)); // sw $v1, 36($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(7)); // sw $a3, 60($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(8)); // sw $t0, 68($sp)
            ctx->SetU64(31, 0x00128C20);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(0)); // sw $zero, 76($sp)
            sub_001C2170(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)); // lw $a0, 16($s1)
            ctx->SetS32(6, 1); // addiu $a2, $zero, 1
            // This passes the float left in $f0 by sub_001C2170 as the $f12 argument.
            ctx->SetFpuBits(12, ctx->GetFpuBits(0)); // mov.s $f12, $f0
            ctx->SetU64(31, 0x00128C34);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move $a1, $sp
            sub_0018B488(ctx, ram);
            ctx->SetU64(31, 0x00128C3C);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16)); // lw $a0, 16($s1)
            sub_001870E0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192)); // lq $s0, 192($sp)
        }
        // Both paths exit here with $s1 and $ra restored from the 208-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176)); // lq $s1, 176($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160)); // ld $ra, 160($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 208); // daddiu $sp, $sp, 208
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
