using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Re-compiled MIPS functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>MIPS address: 0x003E3650</summary>
    public static void sub_003E3650(CpuContext* ctx, byte* ram)
    {
        // === Block 0x3E3650 ===
        if (RuntimeDispatcher.CheckEntry(0x003E3650u, ctx, ram)) return;
        // addiu $sp, $sp, -0x4a0
        ctx->SetS32(29, ctx->GetS32(29) + (int)-1184);
        // Each s-register is saved as a full 128-bit quad before its first overwrite: s0 before it
        // takes a0, s5 before a1, s2 before zero, s3 before the count copy, s4 before the loaded
        // pointer, s1 and s6 before the loop sets them. A save moved past that write would store
        // the new value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)1168, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)1088, ctx->GetVec(21));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)1136, ctx->GetVec(18));
        // daddu $s5, $a1, $zero
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)1120, ctx->GetVec(19));
        // daddu $s2, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)1104, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)1152, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)1072, ctx->GetVec(22));
        // sd $ra, 0x420($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)1056, ctx->GetU64(31));
        // jal 0x3c73e8
        ctx->SetU64(31, 0x003E3688u);
        // daddu $s3, $s0, $zero
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        // a0 and a1 still carry this routine's own arguments into the call. s3 already holds the
        // copy of a0 made in the delay slot.
        sub_003C73E8(ctx, ram);
        // lui $v0, 0x4a
        ctx->SetS32(2, 4849664);
        // sltiu $v1, $s3, 0x65
        ctx->SetU64(3, (ulong)((ctx->GetU64(19) < 101ul) ? 1 : 0));
        // lw $s4, -0x250($v0)
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294966704));
        // movz $s3, $zero, $v1
        if (ctx->GetU64(3) == 0) ctx->SetU64(19, ctx->GetU64(0));
        // blez $s3
        bool cond = ctx->GetS64(19) <= 0;
        // sb $zero, 0x34($s4)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(20) + (uint)52, (byte)ctx->GetU32(0));
        // Reached only with s3 in 1..100. sltiu compares s3 as unsigned, so any count of 101 or
        // more, negative ones included, is set to 0 by movz and then skipped by blez. For example,
        // a count of 150 runs no pass and is stored as 0 at s4+44. The byte at s4+52 is cleared
        // either way.
        if (!cond)
        {
            // lui $s6, 0x50
            ctx->SetS32(22, 5242880);
            // daddu $s1, $s5, $zero
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            // A do-while is exact here because blez has already ruled out a zero count.
            do
            {
                // beq $s2, $zero
                bool condFirst = ctx->GetU64(18) == ctx->GetU64(0);
                // addiu $s0, $s4, 0x34
                ctx->SetS32(16, ctx->GetS32(20) + (int)52);
                // Skipped on the first pass, while s2 is still 0. The call with the fixed address
                // 0x4FF2D0 (0x500000 - 3376) therefore runs only between entries, count - 1 times.
                if (!condFirst)
                {
                    // daddu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal 0x47c538
                    ctx->SetU64(31, 0x003E36BCu);
                    ctx->SetS32(5, (ctx->GetS32(22) + (int)-3376));
                    sub_0047C538(ctx, ram);
                }
                // lw $a1, 0x0($s1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // daddu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x47c538
                ctx->SetU64(31, 0x003E36CCu);
                // s2 is incremented before the call, matching the delay-slot order. The test after
                // the pass compares this new value with s3, so 3 entries give exactly 3 passes.
                ctx->SetS32(18, ctx->GetS32(18) + (int)1);
                sub_0047C538(ctx, ram);
                // daddu $a0, $sp, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // jal 0x3da328
                ctx->SetS32(5, (ctx->GetS32(29) + (int)8));
                // s0 is reused to hold the current entry word, replacing the s4+52 pointer. It is
                // recomputed from s4 at the top of every pass, so that step must stay inside the
                // loop.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(6, 512);
                ctx->SetU64(31, 0x003E36E4u);
                ctx->SetS32(7, 1);
                sub_003DA328(ctx, ram);
                // daddu $a0, $sp, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // jal 0x3da360
                ctx->SetU64(31, 0x003E36F0u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DA360(ctx, ram);
                // addiu $a0, $sp, 0x210
                ctx->SetS32(4, (ctx->GetS32(29) + (int)528));
                // addiu $a1, $sp, 0x218
                ctx->SetS32(5, (ctx->GetS32(29) + (int)536));
                ctx->SetS32(7, 1);
                // jal 0x3da328
                ctx->SetU64(31, 0x003E3704u);
                ctx->SetS32(6, 512);
                sub_003DA328(ctx, ram);
                // daddu $a0, $sp, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // jal 0x3da550
                ctx->SetS32(5, (ctx->GetS32(29) + (int)528));
                ctx->SetU64(31, 0x003E3714u);
                ctx->SetS32(6, 34);
                sub_003DA550(ctx, ram);
                // addiu $a0, $sp, 0x210
                ctx->SetS32(4, (ctx->GetS32(29) + (int)528));
                // jal 0x3da338
                ctx->SetU64(31, 0x003E3720u);
                ctx->SetS32(5, 2);
                sub_003DA338(ctx, ram);
                // lw $a0, 0x0($s1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // lw $a1, 0x0($sp)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // jal 0x47c954
                ctx->SetU64(31, 0x003E3730u);
                // s1 advances by one 4-byte entry here, after a0 already took the current entry.
                // sub_0047C954 therefore sees this pass's entry, and the next pass reads the
                // following word.
                ctx->SetS32(17, ctx->GetS32(17) + (int)4);
                sub_0047C954(ctx, ram);
                // daddu $a0, $sp, $zero
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // jal 0x3da338
                ctx->SetU64(31, 0x003E373Cu);
                ctx->SetS32(5, 2);
                sub_003DA338(ctx, ram);
                // slt $v0, $s2, $s3
                ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(19)) ? 1 : 0));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // lui $s0, 0x58
        ctx->SetS32(16, 5767168);
        // sw $s5, 0x30($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + (uint)48, ctx->GetU32(21));
        // addiu $s0, $s0, -0x4ea8
        ctx->SetS32(16, ctx->GetS32(16) + (int)-20136);
        // sw $s3, 0x2c($s4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + (uint)44, ctx->GetU32(19));
        // jal 0x3df208
        ctx->SetU64(31, 0x003E3760u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The following store at s0+28 relies on s0 still holding 0x57B158 (0x580000 - 20136)
        // after this call; s0 is callee-saved in the MIPS convention.
        sub_003DF208(ctx, ram);
        // lui $v1, 0x50
        ctx->SetS32(3, 5242880);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)1152));
        // addiu $v1, $v1, -0xb18
        ctx->SetS32(3, (ctx->GetS32(3) + (int)-2840));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)1136));
        // sw $v1, 0x1c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)28, ctx->GetU32(3));
        // daddu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // s0 is restored only here, after its last use as the base of the store at s0+28. Moving
        // this restore above that store would redirect the store to the caller's s0.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)1168));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)1120));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)1104));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)1088));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)1072));
        // ld $ra, 0x420($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)1056));
        // addiu $sp, $sp, 0x4a0
        ctx->SetS32(29, ctx->GetS32(29) + (int)1184);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>MIPS address: 0x003E3798</summary>
    public static void sub_003E3798(CpuContext* ctx, byte* ram)
    {
        // === Block 0x3E3798 ===
        if (RuntimeDispatcher.CheckEntry(0x003E3798u, ctx, ram)) return;
        // addiu $sp, $sp, -0x190
        ctx->SetS32(29, ctx->GetS32(29) + (int)-400);
        // lui $v0, 0x50
        ctx->SetS32(2, 5242880);
        // The saves of s0, s2 and s1 each come before that register's first write. ra goes to
        // sp+336, directly above the 64-byte block at sp+272 that is filled later.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)384, ctx->GetVec(16));
        // addiu $v0, $v0, -0xb10
        ctx->SetS32(2, (ctx->GetS32(2) + (int)-2832));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)352, ctx->GetVec(18));
        // daddu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)368, ctx->GetVec(17));
        // addiu $v1, $zero, 0x3
        ctx->SetS32(3, 3);
        // sd $ra, 0x150($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)336, ctx->GetU64(31));
        // addiu $a2, $sp, 0x1c
        ctx->SetS32(6, (ctx->GetS32(29) + (int)28));
        // sw $v0, 0x14c($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)332, ctx->GetU32(2));
        // addiu $s2, $sp, 0x110
        ctx->SetS32(18, (ctx->GetS32(29) + (int)272));
        // addiu $v0, $zero, -0x1
        ctx->SetS32(2, -1);
        // addiu $v1, $v1, -0x1
        ctx->SetS32(3, (ctx->GetS32(3) + (int)-1));
        // This countdown makes four passes (v1 compared at 2, 1, 0 and -1) and touches no memory.
        // v1 is set to 3 right after.
        bool condFirstWait;
        do
        {
            // bne $v1, $v0
            condFirstWait = !(ctx->GetU64(3) == ctx->GetU64(2));
            // addiu $v1, $v1, -0x1
            ctx->SetS32(3, (ctx->GetS32(3) + (int)-1));
        } while (condFirstWait);
        // addiu $v0, $s0, 0x70
        ctx->SetS32(2, (ctx->GetS32(16) + (int)112));
        // addiu $v1, $zero, 0x3
        ctx->SetS32(3, 3);
        // addiu $s1, $s0, 0x100
        ctx->SetS32(17, (ctx->GetS32(16) + (int)256));
        // addiu $a0, $zero, -0x1
        ctx->SetS32(4, -1);
        // Four passes clear the words at +12 and +28 of each 32-byte entry from s0+112, that is
        // s0+124 through s0+236. The words at s0+240 and s0+244, just past the last entry, are
        // cleared separately.
        bool condFirstClear;
        do
        {
            // sw $zero, 0xc($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)12, ctx->GetU32(0));
            // addiu $v1, $v1, -0x1
            ctx->SetS32(3, (ctx->GetS32(3) + (int)-1));
            // sw $zero, 0x1c($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)28, ctx->GetU32(0));
            // bne $v1, $a0
            condFirstClear = !(ctx->GetU64(3) == ctx->GetU64(4));
            // addiu $v0, $v0, 0x20
            ctx->SetS32(2, (ctx->GetS32(2) + (int)32));
        } while (condFirstClear);
        // lui $v0, 0x4a
        ctx->SetS32(2, 4849664);
        // sw $zero, 0xf0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)240, ctx->GetU32(0));
        // sw $zero, 0xf4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)244, ctx->GetU32(0));
        // daddu $a0, $sp, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // sw $s0, -0x204($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4294966780, ctx->GetU32(16));
        // addiu $v1, $zero, 0x3
        ctx->SetS32(3, 3);
        // addiu $v0, $zero, -0x1
        ctx->SetS32(2, -1);
        // addiu $v1, $v1, -0x1
        ctx->SetS32(3, (ctx->GetS32(3) + (int)-1));
        // Like the first countdown, this makes four passes and touches no memory.
        bool condSecondWait;
        do
        {
            // bne $v1, $v0
            condSecondWait = !(ctx->GetU64(3) == ctx->GetU64(2));
            // addiu $v1, $v1, -0x1
            ctx->SetS32(3, (ctx->GetS32(3) + (int)-1));
        } while (condSecondWait);
        // addiu $v0, $a0, 0x70
        ctx->SetS32(2, (ctx->GetS32(4) + (int)112));
        // addiu $v1, $zero, 0x3
        ctx->SetS32(3, 3);
        // addiu $a1, $zero, -0x1
        ctx->SetS32(5, -1);
        // This repeats the clearing on the stack copy at sp: sp+124 through sp+236, then sp+240
        // and sp+244. sp+240 is set to 1 afterwards, so that store must stay after this loop.
        bool condSecondClear;
        do
        {
            // sw $zero, 0xc($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)12, ctx->GetU32(0));
            // addiu $v1, $v1, -0x1
            ctx->SetS32(3, (ctx->GetS32(3) + (int)-1));
            // sw $zero, 0x1c($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)28, ctx->GetU32(0));
            // bne $v1, $a1
            condSecondClear = !(ctx->GetU64(3) == ctx->GetU64(5));
            // addiu $v0, $v0, 0x20
            ctx->SetS32(2, (ctx->GetS32(2) + (int)32));
        } while (condSecondClear);
        // sw $zero, 0xf4($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)244, ctx->GetU32(0));
        // addiu $v0, $zero, 0x1
        ctx->SetS32(2, 1);
        // sw $zero, 0xf0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)240, ctx->GetU32(0));
        // daddu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // sw $zero, 0x108($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)264, ctx->GetU32(0));
        // daddu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sw $zero, 0x104($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)260, ctx->GetU32(0));
        // sw $zero, 0x100($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)256, ctx->GetU32(0));
        // sw $v0, 0xf0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)240, ctx->GetU32(2));
        // sw $zero, 0xf4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)244, ctx->GetU32(0));
        // ldl $v0, 0x107($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)263);
        // ldr $v0, 0x100($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)256);
        // lw $v1, 0x108($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)264));
        // sdl $v0, 0x7($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
        // sdr $v0, 0x0($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // sw $v1, 0x8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(3));
        // sw $zero, 0x108($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)264, ctx->GetU32(0));
        // sw $zero, 0x104($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)260, ctx->GetU32(0));
        // sw $zero, 0x100($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)256, ctx->GetU32(0));
        // ldl $v0, 0x107($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)263);
        // ldr $v0, 0x100($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)256);
        // lw $v1, 0x108($sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)264));
        // sdl $v0, 0x17($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)23);
        // sdr $v0, 0x10($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)16);
        // sw $v1, 0x18($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetU32(3));
        // lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // sw $zero, 0x1c($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)28, ctx->GetU32(0));
        // swc1 $f0, 0x4($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + (uint)4, ctx->GetFpuBits(0));
        // jal 0x3e4740
        ctx->SetU64(31, 0x003E38ECu);
        // sw $zero, 0x24($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, ctx->GetU32(0));
        // At this call, sp+0..11 and sp+16..27 hold the 12 zeroed bytes copied from sp+256. sp+32
        // holds 1.0f (IEEE-754 bits 0x3F800000), sp+28 and sp+36 are 0, a0 is s0 and a1 is sp.
        // Each ldl/ldr and sdl/sdr pair moves one doubleword that need not be 8-aligned, so the
        // two halves must stay paired 7 bytes apart.
        sub_003E4740(ctx, ram);
        // jal 0x3db680
        ctx->SetU64(31, 0x003E38F4u);
        // s2 is sp+272. The 64 bytes there reach exactly to the ra slot at sp+336, and after the
        // call they are copied to s0+256..s0+319.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // After return, 12 more zero bytes go to s0+320..s0+331. They end just below the word at
        // s0+332 set on entry, and s0 is returned in v0.
        sub_003DB680(ctx, ram);
        // lq $v1, 0x110($sp)
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)272));
        // daddu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lq $a1, 0x120($sp)
        ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)288));
        // lq $a2, 0x130($sp)
        ctx->SetVec(6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)304));
        // lq $a0, 0x140($sp)
        ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)320));
        // sq $v1, 0x100($s0)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + (uint)256, ctx->GetVec(3));
        // sw $zero, 0x108($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)264, ctx->GetU32(0));
        // sw $zero, 0x104($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)260, ctx->GetU32(0));
        // sw $zero, 0x100($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)256, ctx->GetU32(0));
        // sq $a0, 0x30($s1)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + (uint)48, ctx->GetVec(4));
        // sq $a1, 0x10($s1)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + (uint)16, ctx->GetVec(5));
        // sq $a2, 0x20($s1)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + (uint)32, ctx->GetVec(6));
        // ldl $v1, 0x107($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)263);
        // ldr $v1, 0x100($sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)256);
        // lw $a0, 0x108($sp)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)264));
        // sdl $v1, 0x147($s0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + (uint)327);
        // sdr $v1, 0x140($s0)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + (uint)320);
        // sw $a0, 0x148($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)328, ctx->GetU32(4));
        // lq $s0, 0x180($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)384));
        // lq $s1, 0x170($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)368));
        // lq $s2, 0x160($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)352));
        // ld $ra, 0x150($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)336));
        // addiu $sp, $sp, 0x190
        ctx->SetS32(29, ctx->GetS32(29) + (int)400);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>MIPS address: 0x003E3998</summary>
    public static void sub_003E3998(CpuContext* ctx, byte* ram)
    {
        // === Block 0x3E3998 ===
        if (RuntimeDispatcher.CheckEntry(0x003E3998u, ctx, ram)) return;
        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + (int)-48);
        // ori $v0, $zero, 0xffff
        ctx->SetU64(2, ctx->GetU64(0) | 65535);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
        // bne $a1, $v0
        bool cond_0x3E39B4 = !(ctx->GetU64(5) == ctx->GetU64(2));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Nothing but the register restore happens unless a1 equals 0xFFFF. The test compares all
        // 64 bits, so 0xFFFF with any high bit set also skips.
        if (!cond_0x3E39B4)
        {
            // beq $a0, $zero
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            // lui $s1, 0x58
            ctx->SetS32(17, 5767168);
            // s1 = 0x580000 is set before the branch, so both paths reach 0x57B048 (s1 - 0x4FB8)
            // through it. A nonzero a0 takes the setup path and a zero a0 the teardown path.
            if (!cond)
            {
                // lui $v0, 0x50
                ctx->SetS32(2, 5242880);
                // addiu $s0, $s1, -0x4fb8
                ctx->SetS32(16, (ctx->GetS32(17) + (int)-20408));
                // addiu $v0, $v0, -0x898
                ctx->SetS32(2, (ctx->GetS32(2) + (int)-2200));
                // addiu $a0, $s0, 0x4
                ctx->SetS32(4, (ctx->GetS32(16) + (int)4));
                // jal 0x3e2100
                ctx->SetU64(31, 0x003E39D0u);
                // sw $v0, -0x4fb8($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4294946888, ctx->GetU32(2));
                // The word at 0x57B048 is set to 0x4FF768 before this call and to 0x4FF710 after
                // it. The teardown path writes the same two values in reverse order.
                sub_003E2100(ctx, ram);
                // lui $v0, 0x50
                ctx->SetS32(2, 5242880);
                // lui $v1, 0x50
                ctx->SetS32(3, 5242880);
                // addiu $v0, $v0, -0x8f0
                ctx->SetS32(2, (ctx->GetS32(2) + (int)-2288));
                // addiu $v1, $v1, -0x910
                ctx->SetS32(3, (ctx->GetS32(3) + (int)-2320));
                // sw $v0, -0x4fb8($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4294946888, ctx->GetU32(2));
                // addiu $a0, $s0, 0x2c
                ctx->SetS32(4, (ctx->GetS32(16) + (int)44));
                // jal 0x3dc8b0
                ctx->SetU64(31, 0x003E39F0u);
                // sw $v1, 0x24($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)36, ctx->GetU32(3));
                sub_003DC8B0(ctx, ram);
                // jal 0x3dc510
                ctx->SetU64(31, 0x003E39F8u);
                // addiu $a0, $s0, 0x44
                ctx->SetS32(4, (ctx->GetS32(16) + (int)68));
                sub_003DC510(ctx, ram);
                // lui $v0, 0x58
                ctx->SetS32(2, 5767168);
                // sw $zero, 0x28($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)40, ctx->GetU32(0));
                // sw $s0, -0x4d30($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4294947536, ctx->GetU32(16));
                // addiu $v1, $zero, -0x1
                ctx->SetS32(3, -1);
                // addiu $v0, $zero, 0x2
                ctx->SetS32(2, 2);
                // addiu $v0, $v0, -0x1
                ctx->SetS32(2, (ctx->GetS32(2) + (int)-1));
                // Three passes (v0 compared at 1, 0 and -1) with no memory access.
                bool condWait;
                do
                {
                    // bne $v0, $v1
                    condWait = !(ctx->GetU64(2) == ctx->GetU64(3));
                    // addiu $v0, $v0, -0x1
                    ctx->SetS32(2, (ctx->GetS32(2) + (int)-1));
                } while (condWait);
                // lui $a0, 0x58
                ctx->SetS32(4, 5767168);
                // jal 0x3e2100
                ctx->SetU64(31, 0x003E3A34u);
                // addiu $a0, $a0, -0x4ea8
                ctx->SetS32(4, (ctx->GetS32(4) + (int)-20136));
                // 0x57B158 is the address sub_003E3650 passes to sub_003DF208, and it lies 40
                // bytes below 0x57B180.
                sub_003E2100(ctx, ram);
                // lui $a0, 0x58
                ctx->SetS32(4, 5767168);
                // jal 0x3e3798
                ctx->SetU64(31, 0x003E3A40u);
                // 0x57B180 is 0x580000 - 20096. sub_003E3798 stores it at 0x49FDFC and writes
                // 0x4FF4F0 at its +332, which is 0x57B2CC: the same word and address the teardown
                // path writes.
                ctx->SetS32(4, (ctx->GetS32(4) + (int)-20096));
                sub_003E3798(ctx, ram);
            }
            else
            {
                // lui $a1, 0x4a
                ctx->SetS32(5, 4849664);
                // lui $v0, 0x50
                ctx->SetS32(2, 5242880);
                // lui $v1, 0x58
                ctx->SetS32(3, 5767168);
                // addiu $v0, $v0, -0xb10
                ctx->SetS32(2, (ctx->GetS32(2) + (int)-2832));
                // sw $zero, -0x204($a1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)4294966780, ctx->GetU32(0));
                // lui $a0, 0x58
                ctx->SetS32(4, 5767168);
                // sw $v0, -0x4d34($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)4294947532, ctx->GetU32(2));
                // addiu $a0, $a0, -0x4ea8
                ctx->SetS32(4, (ctx->GetS32(4) + (int)-20136));
                // jal 0x3e2148
                ctx->SetU64(31, 0x003E3A70u);
                // Teardown runs in the reverse order of setup: 0x57B158 first, then +68, +44 and
                // +4 of 0x57B048. Each call gets a second argument, 2 here and 0 for the +4 call.
                ctx->SetS32(5, 2);
                sub_003E2148(ctx, ram);
                // addiu $s0, $s1, -0x4fb8
                ctx->SetS32(16, (ctx->GetS32(17) + (int)-20408));
                // lui $v0, 0x50
                ctx->SetS32(2, 5242880);
                // lui $v1, 0x50
                ctx->SetS32(3, 5242880);
                // addiu $v0, $v0, -0x910
                ctx->SetS32(2, (ctx->GetS32(2) + (int)-2320));
                // addiu $v1, $v1, -0x8f0
                ctx->SetS32(3, (ctx->GetS32(3) + (int)-2288));
                // sw $v0, 0x24($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)36, ctx->GetU32(2));
                // addiu $a0, $s0, 0x44
                ctx->SetS32(4, (ctx->GetS32(16) + (int)68));
                // sw $v1, -0x4fb8($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4294946888, ctx->GetU32(3));
                // jal 0x3dc558
                ctx->SetU64(31, 0x003E3A98u);
                ctx->SetS32(5, 2);
                sub_003DC558(ctx, ram);
                // addiu $a0, $s0, 0x2c
                ctx->SetS32(4, (ctx->GetS32(16) + (int)44));
                // jal 0x3dc908
                ctx->SetU64(31, 0x003E3AA4u);
                ctx->SetS32(5, 2);
                sub_003DC908(ctx, ram);
                // addiu $a0, $s0, 0x4
                ctx->SetS32(4, (ctx->GetS32(16) + (int)4));
                // jal 0x3e2148
                ctx->SetU64(31, 0x003E3AB0u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // 0x57B048+4 is handled last with a1 = 0. Only after that does its first word get
                // 0x4FF768, the value it held before sub_003E2100 ran during setup.
                sub_003E2148(ctx, ram);
                // lui $v0, 0x50
                ctx->SetS32(2, 5242880);
                // addiu $v0, $v0, -0x898
                ctx->SetS32(2, (ctx->GetS32(2) + (int)-2200));
                // sw $v0, -0x4fb8($s1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4294946888, ctx->GetU32(2));
            }
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + (int)48);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>MIPS address: 0x003E3AD8</summary>
    public static void sub_003E3AD8(CpuContext* ctx, byte* ram)
    {
        // === Block 0x3E3AD8 ===
        if (RuntimeDispatcher.CheckEntry(0x003E3AD8u, ctx, ram)) return;
        // lui $v0, 0x50
        ctx->SetS32(2, 5242880);
        // addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        // addiu $v0, $v0, -0x898
        ctx->SetS32(2, (ctx->GetS32(2) + (int)-2200));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // andi $a1, $a1, 0x1
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        // beq $a1, $zero
        bool cond = ctx->GetU64(5) == ctx->GetU64(0);
        // sw $v0, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // The word at a0 is written with 0x4FF768 on both paths. Only bit 0 of a1 decides whether
        // sub_003C0480 runs, and a0 is unchanged for it.
        if (!cond)
        {
            // jal 0x3c0480
            ctx->SetU64(31, 0x003E3AFCu);
            sub_003C0480(ctx, ram);
        }
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>MIPS address: 0x003E3B08</summary>
    public static void sub_003E3B08(CpuContext* ctx, byte* ram)
    {
        // === Block 0x3E3B08 ===
        if (RuntimeDispatcher.CheckEntry(0x003E3B08u, ctx, ram)) return;
        // addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x3e24e0
        ctx->SetU64(31, 0x003E3B18u);
        // addiu $a0, $a0, 0x4
        ctx->SetS32(4, (ctx->GetS32(4) + (int)4));
        // a0 is moved 4 bytes in before the call, the same +4 offset sub_003E3998 passes to
        // sub_003E2100 and sub_003E2148.
        sub_003E24E0(ctx, ram);
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }

    /// <summary>MIPS address: 0x003E3B28</summary>
    public static void sub_003E3B28(CpuContext* ctx, byte* ram)
    {
        // === Block 0x3E3B28 ===
        if (RuntimeDispatcher.CheckEntry(0x003E3B28u, ctx, ram)) return;
        // addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + (int)32);
        // j 0x3e3b30
        sub_003E3B30(ctx, ram);
        // A plain j leaves ra as the caller set it, so sub_003E3B30 returns straight to this
        // routine's caller. sp was raised by 32 before the jump, and nothing may run after it.
        return;
    }
}
