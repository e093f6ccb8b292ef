using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_004150E0 @ 0x004150E0
        public static unsafe void sub_004150E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004150E0, ctx, ram)) return;
            // The frame only holds the saved $s0–$s3 and $ra.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFFB0));   // addiu $sp, $sp, -0x50;
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(16));   // sq $s0, 0x40($sp);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00003890));   // addiu $v0, $v0, 0x3890;
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));   // move $s0, $a0;
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(17));   // sq $s1, 0x30($sp);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(18));   // sq $s2, 0x20($sp);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x00000004));   // addiu $a0, $s0, 4;
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(19));   // sq $s3, 0x10($sp);
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 0x000000DC));   // addiu $s1, $s0, 0xdc;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));   // sd $ra, ($sp);
            ctx->SetS32(18, 45);             // addiu $s2, $zero, 0x2d;
            // The word at offset 0 holds 0x500000 + 0x3890 = 0x503890 while sub_003E2100 runs and
            // is replaced by 0x5037B0 once it returns, so these stores must stay on their sides of
            // the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000, ctx->GetU32(2));   // sw $v0, ($s0);
            ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x41511C));
            ctx->SetS32(19, -1);             // addiu $s3, $zero, -1;
            sub_003E2100(ctx, ram);
            ctx->SetS32(2, 5242880);
            ctx->SetS32(3, 5242880);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x000037B0));   // addiu $v1, $v1, 0x37b0;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00003790));   // addiu $v0, $v0, 0x3790;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000, ctx->GetU32(3));   // sw $v1, ($s0);
            // Five sub_003DC8B0 calls start at offsets 0x28, 0x40, 0x58, 0x70 and 0x88, each 0x18
            // bytes apart.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x00000028));   // addiu $a0, $s0, 0x28;
            ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x41513C));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000024, ctx->GetU32(2));   // sw $v0, 0x24($s0);
            sub_003DC8B0(ctx, ram);
            ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x415144));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x00000040));   // addiu $a0, $s0, 0x40;
            sub_003DC8B0(ctx, ram);
            ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x41514C));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x00000058));   // addiu $a0, $s0, 0x58;
            sub_003DC8B0(ctx, ram);
            ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x415154));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x00000070));   // addiu $a0, $s0, 0x70;
            sub_003DC8B0(ctx, ram);
            ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x41515C));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x00000088));   // addiu $a0, $s0, 0x88;
            sub_003DC8B0(ctx, ram);
            // $s2 counts down from 45 and the loop stops once it reaches -1, so 46 entries of 0x24
            // bytes are set up, from offset 0xDC to 0x754. Each entry has its words at 4 and 0x1C
            // zeroed before sub_00431658 runs on it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004, ctx->GetU32(0));   // sw $zero, 4($s1);
            while (true)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));   // move $a0, $s1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000001C, ctx->GetU32(0));   // sw $zero, 0x1c($s1);
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 0xFFFFFFFF));   // addiu $s2, $s2, -1;
                ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x415174));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 0x00000024));   // addiu $s1, $s1, 0x24;
                sub_00431658(ctx, ram);
                // checking Beq, rs: 18, rt: 19
                if (ctx->GetU64(18) == ctx->GetU64(19)) break;
                // The next entry's word at 4 is cleared only when another iteration follows, so
                // nothing is written at 0x758 here; that word is zeroed further down.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004, ctx->GetU32(0));   // sw $zero, 4($s1);
            }
            ctx->SetU64(31, (ulong)(ctx->GetU64(0) + 0x415184));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x00000780));   // addiu $a0, $s0, 0x780;
            sub_003DC510(ctx, ram);
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 0x00000770));   // ld $v1, 0x770($s0);
            // The resulting mask keeps the low 32 bits of the word at 0x770 and clears bit 32.
            // 0xBFFF0000 | 0xFFFF has bit 30 clear, shifting left by 2 moves that zero to bit 32,
            // and the ori restores bits 0 and 1.
            ctx->SetS32(5, -1073807360);
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535));   // ori $a1, $a1, 0xffff;
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) << 2));   // dsll $a1, $a1, 2;
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 3));   // ori $a1, $a1, 3;
            ctx->SetS32(2, 4849664);
            ctx->SetS32(6, 16383);             // addiu $a2, $zero, 0x3fff;
            // The object's address is stored at guest address 0x4A0000 + 0x670 = 0x4A0670.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000670, ctx->GetU32(16));   // sw $s0, 0x670($v0);
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));   // and $v1, $v1, $a1;
            ctx->SetS32(4, 45);             // addiu $a0, $zero, 0x2d;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 0x00000770, ctx->GetU64(3));   // sd $v1, 0x770($s0);
            // The object's own address is returned in $v0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));   // move $v0, $s0;
            // 45 equals the starting count of the entry loop. Its slot at 0x754 lies directly
            // after the last entry.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000754, ctx->GetU32(4));   // sw $a0, 0x754($s0);
            // 0x3FFF is written to both 0xCC and 0xC8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000CC, ctx->GetU32(6));   // sw $a2, 0xcc($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000A8, ctx->GetU32(0));   // sw $zero, 0xa8($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000AC, ctx->GetU32(0));   // sw $zero, 0xac($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000758, ctx->GetU32(0));   // sw $zero, 0x758($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000075C, ctx->GetU32(0));   // sw $zero, 0x75c($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000B4, ctx->GetU32(0));   // sw $zero, 0xb4($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000B0, ctx->GetU32(0));   // sw $zero, 0xb0($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000BC, ctx->GetU32(0));   // sw $zero, 0xbc($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000B8, ctx->GetU32(0));   // sw $zero, 0xb8($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000D8, ctx->GetU32(0));   // sw $zero, 0xd8($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000D0, ctx->GetU32(0));   // sw $zero, 0xd0($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000D4, ctx->GetU32(0));   // sw $zero, 0xd4($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C4, ctx->GetU32(0));   // sw $zero, 0xc4($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000778, ctx->GetU32(0));   // sw $zero, 0x778($s0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x000000C8, ctx->GetU32(6));   // sw $a2, 0xc8($s0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));   // lq $s0, 0x40($sp);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));   // lq $s1, 0x30($sp);
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));   // lq $s2, 0x20($sp);
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));   // lq $s3, 0x10($sp);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));   // ld $ra, ($sp);
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x00000050));   // addiu $sp, $sp, 0x50;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));   // jr $ra;
        }
    }
}
