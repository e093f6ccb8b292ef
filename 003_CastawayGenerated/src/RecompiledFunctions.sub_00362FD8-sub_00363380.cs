using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Runtime function at 0x00362FD8

    public static void sub_00362FD8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports this entry as handled, the body is skipped and no register or
        // stack slot is touched.
        if (RuntimeDispatcher.CheckEntry(0x00362FD8, ctx, ram)) return;

        // 0x00362fd8: addiu $sp, $sp, -0x1b0
        ctx->SetS32(29, (ctx->GetS32(29) + -432));
        // 0x00362fdc: sq $s7, 0xd0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(23));
        // 0x00362fe0: sw $a1, 0xa4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164, ctx->GetU32(5));
        // 0x00362fe4: daddu $s7, $a3, $zero
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        // 0x00362fe8: sq $s0, 0x140($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(16));
        // 0x00362fec: daddu $a1, $a2, $zero
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        // 0x00362ff0: sq $s1, 0x130($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(17));
        // 0x00362ff4: sq $s2, 0x120($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(18));
        // 0x00362ff8: sq $s3, 0x110($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(19));
        // 0x00362ffc: sq $s4, 0x100($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(20));
        // 0x00363000: sq $s5, 0xf0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(21));
        // 0x00363004: sq $s6, 0xe0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(22));
        // 0x00363008: sq $fp, 0xc0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(30));
        // 0x0036300c: sd $ra, 0xb0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
        // 0x00363010: sw $a0, 0xa0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(4));
        // 0x00363014: sd $t0, 0x190($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 400, ctx->GetU64(8));
        // 0x00363018: sd $t1, 0x198($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 408, ctx->GetU64(9));
        // 0x0036301c: sd $t2, 0x1a0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 416, ctx->GetU64(10));
        // 0x00363020: sd $t3, 0x1a8($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 424, ctx->GetU64(11));
        // 0x00363024: swc1 $f12, 0x180($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 384, ctx->GetFpuBits(12));
        // 0x00363028: swc1 $f14, 0x184($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 388, ctx->GetFpuBits(14));
        // 0x0036302c: swc1 $f16, 0x188($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 392, ctx->GetFpuBits(16));
        // 0x00363030: beq $a1, $zero
        bool bc = ctx->GetU64(5) == ctx->GetU64(0);

        // 0x00363034: swc1 $f18, 0x18c($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 396, ctx->GetFpuBits(18));
        // The f18 store above is the branch delay slot, so it runs on both paths. The test uses
        // $a1, which already holds the incoming $a2. A zero $a2 skips this first sub_003B5168
        // call.
        if (!bc)
        {
            // 0x00363038: addiu $a0, $sp, 0x80
            ctx->SetS32(4, (ctx->GetS32(29) + 128));
            // 0x0036303c: jal 0x3b5168
            ctx->SetU64(31, 3551300uL);
            // This is the jal delay slot, so it runs before the call. $s0 is a saved register and
            // survives the callee, so $s1 below is 0x530000 - 0x66A8 = 0x529958.
            ctx->SetS32(16, 5439488);
            // $a0 = sp+0x80; the word there is read back below as a pointer whose 16-bit field at
            // offset 0 is decremented.
            sub_003B5168(ctx, ram);
            // 0x00363040: addiu $s1, $s0, -0x66a8
            ctx->SetS32(17, (ctx->GetS32(16) + -26280));
            // 0x00363044: jal 0x361640
            ctx->SetU64(31, 3551312uL);
            // 0x00363048: daddu $a0, $zero, $zero
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00361640(ctx, ram);
            // 0x0036304c: addiu $s2, $sp, 0x80
            ctx->SetS32(18, (ctx->GetS32(29) + 128));
            // 0x00363050: daddu $a1, $v0, $zero
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x00363054: daddu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 0x00363058: daddu $a2, $zero, $zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x0036305c: daddu $a3, $s2, $zero
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            // 0x00363060: li $t0, 1
            ctx->SetS32(8, 1);
            // 0x00363064: li $t1, 1
            ctx->SetS32(9, 1);
            // 0x00363068: jal 0x367848
            ctx->SetU64(31, 3551348uL);
            // 0x0036306c: daddu $t2, $zero, $zero
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // The arguments are $a0 = 0x529958, $a1 = the sub_00361640 result, $a2 = 0, $a3 =
            // sp+0x80, $t0 = $t1 = 1 and $t2 = 0. The result is kept in $s6 for the closing calls.
            sub_00367848(ctx, ram);
            // 0x00363070: sw $s2, 0xa8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(18));
            // 0x00363074: daddu $s6, $v0, $zero
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x00363078: lw $a1, 0x80($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
            // 0x0036307c: lhu $v0, 0x0($a1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            // 0x00363080: addiu $v0, $v0, -1
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            // 0x00363084: andi $v1, $v0, 0xffff
            ctx->SetU64(3, ctx->GetU64(2) & 65535uL);
            // 0x00363088: bne $v1, $zero
            bool bc2 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // 0x0036308c: sh $v0, 0x0($a1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            // The 16-bit field is decremented and written back before the test. sub_003AD7F8 is
            // called only when the masked result is zero (1 -> 0). A field at 0 becomes 0xFFFF,
            // which is nonzero.
            if (bc2)
            {
                goto label_9518;
            }
            // 0x00363090: lhu $a2, 0x4($a1)
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            // 0x00363094: lui $v0, 0x53
            ctx->SetS32(2, 5439488);
            // 0x00363098: lw $a0, -0x66e8($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u /*0xFFFF9918*/));
            // 0x0036309c: jal 0x3ad7f8
            ctx->SetU64(31, 3551400uL);
            // 0x003630a0: addiu $a2, $a2, 9
            ctx->SetS32(6, (ctx->GetS32(6) + 9));
            // Passes $a0 = the word at 0x530000 - 0x66E8 = 0x529918, $a1 = the object, and $a2 =
            // the object's halfword at offset 4 plus 9.
            sub_003AD7F8(ctx, ram);
            // 0x003630a4: b
            int b = 1;
            // 0x003630a8: addiu $s4, $sp, 0x190
            ctx->SetS32(20, (ctx->GetS32(29) + 400));
            // $s4 is set in this branch's delay slot, so skipping label_9518 still leaves $s4 =
            // sp+0x190.
            if (b != 0) goto label_9548;
        }
        // 0x003630ac: jal 0x361640
        ctx->SetU64(31, 3551416uL);
        // 0x003630b0: daddu $a0, $zero, $zero
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // On both paths sp+0x80 is recorded at sp+0xA8, and $s6 holds a value for the closing
        // calls.
        sub_00361640(ctx, ram);
        // 0x003630b4: daddu $s6, $v0, $zero
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        // 0x003630b8: addiu $v0, $sp, 0x80
        ctx->SetS32(2, (ctx->GetS32(29) + 128));
        // 0x003630bc: sw $v0, 0xa8($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetU32(2));
label_9518:
        // addiu $s4, $sp, 0x190
        ctx->SetS32(20, (ctx->GetS32(29) + 400));
// $s7 is the object count taken from $a3, and $fp = count - 1. A count of 0 or below skips the
// setup loop. Count 0 gives $fp = -1, which the bltz below also rejects.
label_9548:
        // blez $s7
        bool bc3 = ctx->GetS64(23) <= 0;
        // addiu $fp, $s7, -1
        ctx->SetS32(30, (ctx->GetS32(23) + -1));
        if (!bc3)
        {
            // lui $s5, 0x4a
            ctx->SetS32(21, 4849664);
            // daddu $s3, $sp, $zero
            ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
            // daddu $s2, $s7, $zero
            ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
            // lw $s0, -0x9c0($s5)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294964800u /*0xFFFFF640*/));
// Handles one object per pass. $s0 is the list head read from 0x4A0000 - 0x9C0 = 0x49F640. A zero
// head goes to label_10476; otherwise the head is replaced by the object's word at offset 16 and
// bit value 4 is set in its word at offset 0.
label_9807:
            // beql $s0, $zero
            bool bl = ctx->GetU64(16) == ctx->GetU64(0);
            // lui $v0, 0x53
            ctx->SetS32(2, 5439488);
            // beql runs its delay slot only when taken. Running it on both paths here changes
            // nothing, because the fall-through path overwrites $v0 straight away.
            if (bl)
            {
                goto label_10476;
            }
            // lw $v0, 0x0($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // lw $v1, 0x10($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            // ori $a2, $v0, 0x4
            ctx->SetU64(6, ctx->GetU64(2) | 4uL);
            // lui $v0, 0x4a
            ctx->SetS32(2, 4849664);
            // sw $v1, -0x9c0($s5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294964800u /*0xFFFFF640*/, ctx->GetU32(3));
            // lw $a1, -0x208c($v0)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964u /*0xFFFFDF74*/));
            // sw $a2, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            // lw $a0, 0x4($a1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // lw $v0, 0x0($a1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // $v0 = 1 when the count at [0x49DF74]+4 is below the limit at [0x49DF74]+0. For
            // example, 3 < 4 appends the object, while 4 < 4 takes the full-table path.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
            // bne $v0, $zero
            bool bc4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // lw $v0, 0x8($a1)
            if (bc4)
            {
                // This is the bne delay slot, kept only on the taken path; the other path
                // overwrites $v0 before using it. The object is stored in slot "count" of the
                // array at offset 8 (count 3 writes base + 12), and the count becomes 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            }
            else
            {
                // li $v1, -5
                ctx->SetS32(3, -5);
                // and $v0, $a2, $v1
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(3));
                // b
                int b4 = 1;
                // sw $v0, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                // When the table is full, the value-4 bit just set is cleared again with -5
                // (0xFFFFFFFB). Of the objects popped here, only those appended to the table keep
                // that bit.
                if (b4 != 0) goto label_9710;
            }
            // sll $v1, $a0, 2
            ctx->SetS32(3, (int)(ctx->GetU32(4)) << 2);
            // addiu $a0, $a0, 1
            ctx->SetS32(4, (ctx->GetS32(4) + 1));
            // addu $v1, $v1, $v0
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            // sw $s0, 0x0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            // sw $a0, 0x4($a1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
// Both popped-object paths meet here. sub_003B3B98($s0+12, 0) runs only when sub_00364250($s0+12)
// returns 0. $v0 is reset to $s0 afterwards, since the call result is not the object.
label_9710:
            // addiu $s1, $s0, 0xc
            ctx->SetS32(17, (ctx->GetS32(16) + 12));
            // jal 0x364250
            ctx->SetU64(31, 3551560uL);
            // daddu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364250(ctx, ram);
            // bne $v0, $zero
            bool bc5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // daddu $v0, $s0, $zero
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (bc5)
            {
                goto label_118652;
            }
            // daddu $a0, $s1, $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x3b3b98
            ctx->SetU64(31, 3551580uL);
            // daddu $a1, $zero, $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003B3B98(ctx, ram);
            // b
            int b5 = 1;
            // daddu $v0, $s0, $zero
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (b5 != 0) goto label_118652;
// Used when the list is empty. $v0 = 0x530000 comes from the beql delay slot, so $a0 is the word
// at 0x529918. The result of sub_003A4BC0 on sub_003AD6B8's result becomes the object.
label_10476:
            // li $a1, 20
            ctx->SetS32(5, 20);
            // jal 0x3ad6b8
            ctx->SetU64(31, 3551600uL);
            // lw $a0, -0x66e8($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u /*0xFFFF9918*/));
            sub_003AD6B8(ctx, ram);
            // jal 0x3a4bc0
            ctx->SetU64(31, 3551608uL);
            // daddu $a0, $v0, $zero
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A4BC0(ctx, ram);
// $s4 steps by 8 through the saved $t0..$t3 slots at sp+0x190, 0x198, 0x1A0 and 0x1A8, reading the
// low word of each, so pass i uses the i-th $t register. The object is stored at sp + 4*i. $s2 is
// decremented in the next jal's delay slot, before the call.
label_118652:
            // addiu $s4, $s4, 0x8
            ctx->SetS32(20, (ctx->GetS32(20) + 8));
            // addiu $a0, $sp, 0x90
            ctx->SetS32(4, (ctx->GetS32(29) + 144));
            // lw $a1, -0x8($s4)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967288u /*0xFFFFFFF8*/));
            // addiu $s0, $v0, 0xc
            ctx->SetS32(16, (ctx->GetS32(2) + 12));
            // sw $v0, 0x0($s3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            // jal 0x364288
            ctx->SetU64(31, 3551636uL);
            // addiu $s2, $s2, -1
            ctx->SetS32(18, (ctx->GetS32(18) + -1));
            sub_00364288(ctx, ram);
            // addiu $s3, $s3, 0x4
            ctx->SetS32(19, (ctx->GetS32(19) + 4));
            // daddu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x364340
            ctx->SetU64(31, 3551652uL);
            // addiu $a1, $sp, 0x90
            ctx->SetS32(5, (ctx->GetS32(29) + 144));
            sub_00364340(ctx, ram);
            // addiu $a0, $sp, 0x90
            ctx->SetS32(4, (ctx->GetS32(29) + 144));
            // jal 0x3642d0
            ctx->SetU64(31, 3551664uL);
            // li $a1, 2
            ctx->SetS32(5, 2);
            // The bne delay slot reloads the list head from 0x49F640 into $s0 on both paths, so
            // the next pass sees any change the calls above made.
            sub_003642D0(ctx, ram);
            // bne $s2, $zero
            bool bc8 = !(ctx->GetU64(18) == ctx->GetU64(0));
            // lw $s0, -0x9c0($s5)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294964800u /*0xFFFFF640*/));
            if (bc8)
            {
                goto label_9807;
            }
        }
        // daddu $s2, $fp, $zero
        ctx->SetU64(18, ctx->GetU64(30) + ctx->GetU64(0));
        // bltz $s2
        bool b2 = ctx->GetS64(18) < 0;
        // lui $s1, 0x53
        ctx->SetS32(17, 5439488);
        // Walks the stored objects from sp + 4*(count-1) down to sp+0. Each is pushed onto the
        // table at [0x529958+8], and the count at 0x529958 is raised before its handler runs. For
        // count 3 the order is sp+8, sp+4, sp+0, which leaves the first object on top.
        if (!b2)
        {
            // sll $v0, $s2, 2
            ctx->SetS32(2, (int)(ctx->GetU32(18)) << 2);
            // addiu $s5, $s1, -0x66a8
            ctx->SetS32(21, (ctx->GetS32(17) + -26280));
            // addu $s0, $v0, $sp
            ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(29)));
            // lui $s4, 0x4e
            ctx->SetS32(20, 5111808);
            // lui $s3, 0x4e
            ctx->SetS32(19, 5111808);
            // lw $v1, -0x66a8($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294941016u /*0xFFFF99A8*/));
label_9832:
            // addiu $a1, $s4, -0x2448
            ctx->SetS32(5, (ctx->GetS32(20) + -9288));
            // lw $a0, 0x8($s5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
            // addiu $a2, $s3, -0x2410
            ctx->SetS32(6, (ctx->GetS32(19) + -9232));
            // lw $t0, 0x0($s0)
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // sll $v0, $v1, 2
            ctx->SetS32(2, (int)(ctx->GetU32(3)) << 2);
            // addu $v0, $v0, $a0
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // addiu $v1, $v1, 0x1
            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            // sw $t0, 0x0($v0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
            // li $a3, 138
            ctx->SetS32(7, 138);
            // sw $v1, -0x66a8($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294941016u /*0xFFFF99A8*/, ctx->GetU32(3));
            // addiu $s0, $s0, -0x4
            ctx->SetS32(16, (ctx->GetS32(16) + -4));
            // addiu $s2, $s2, -0x1
            ctx->SetS32(18, (ctx->GetS32(18) + -1));
            // lw $v0, 0x8($t0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            // lh $a0, 0x8($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            // lw $v1, 0xc($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            // The handler address is read from offset 12 of the block the object points to at
            // offset 8. It is taken before $a0 changes. $a0 becomes the object plus the signed
            // 16-bit value at offset 8 of that block. $a1 = 0x4DDBB8, $a2 = 0x4DDBF0 and $a3 = 138
            // pass through unchanged.
            var callTarget = ctx->GetU32(3);
            // addu $a0, $t0, $a0
            ctx->SetU64(31, 3551780uL);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            // bgez $s2
            bool bc9 = ctx->GetS64(18) >= 0;
            // lw $v1, -0x66a8($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294941016u /*0xFFFF99A8*/));
            // The count at 0x529958 is reloaded after the handler rather than kept in $v1, so the
            // next push uses whatever count the handler left.
            if (bc9)
            {
                goto label_9832;
            }
        }
        // The second sub_003B5168 call uses the incoming $a0 (saved at sp+0xA0) and the same
        // sp+0x80 slot. sub_00367848 then repeats its first argument pattern, with $s6 and the
        // pointer saved at sp+0xA8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetU64(31, 3551800uL);
        ctx->SetS32(4, (ctx->GetS32(29) + 128));
        sub_003B5168(ctx, ram);
        ctx->SetS32(3, 5439488);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));
        ctx->SetS32(19, (ctx->GetS32(3) + -26280));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, 1);
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 3551840uL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00367848(ctx, ram);
        ctx->SetU64(31, 3551848uL);
        // $s0 is set in the delay slot, before sub_003AF520 runs, so it keeps the sub_00367848
        // result. The sub_003AF520 result is held in $s1 across sub_00367E70 and then passed to
        // sub_003AF548.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003AF520(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_00367E70 gets 0x529958, $s6, the sub_00367848 result and the original count from
        // $s7.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3551872uL);
        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
        sub_00367E70(ctx, ram);
        ctx->SetU64(31, 3551880uL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003AF548(ctx, ram);
        // lw $v0, 0xa4($sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));
        // beq $v0, $zero
        bool bc10 = ctx->GetU64(2) == ctx->GetU64(0);
        // lui $v1, 0x53
        ctx->SetS32(3, 5439488);
        // Runs only when the incoming $a1 (saved at sp+0xA4) is nonzero. It passes that value with
        // the top table entry, the word at [0x529958+8] + count*4 - 4; count 2 reads base + 4.
        if (!bc10)
        {
            // lw $a1, 0xa4($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164));
            // lw $v0, -0x66a8($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u /*0xFFFF99A8*/));
            // lw $v1, 0x8($s3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            // sll $v0, $v0, 2
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
            // addu $v0, $v0, $v1
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            // jal 0x3a8a48
            ctx->SetU64(31, 3551920uL);
            // lw $a0, -0x4($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u /*0xFFFFFFFC*/));
            sub_003A8A48(ctx, ram);
        }
        // lui $v1, 0x53
        ctx->SetS32(3, 5439488);
        // lw $v0, -0x66a8($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u /*0xFFFF99A8*/));
        // blez $v0
        bool bc11 = ctx->GetS64(2) <= 0;
        // sll $v0, $v0, 2
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
        // Releases only the top entry, through the handler at offset 20 with the signed adjustment
        // at offset 16. Here $a1 = 0x4DDC90, $a2 = 0x4DDBF0 and $a3 = 160. The count is re-read
        // after the handler and lowered by one. A count of 0 or below skips this.
        if (!bc11)
        {
            // lw $v1, 0x8($s3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            // lui $a1, 0x4e
            ctx->SetS32(5, 5111808);
            // lui $a2, 0x4e
            ctx->SetS32(6, 5111808);
            // addu $v0, $v0, $v1
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            // addiu $a1, $a1, -0x2370
            ctx->SetS32(5, (ctx->GetS32(5) + -9072));
            // lw $t0, -0x4($v0)
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u /*0xFFFFFFFC*/));
            // addiu $a2, $a2, -0x2410
            ctx->SetS32(6, (ctx->GetS32(6) + -9232));
            // li $a3, 160
            ctx->SetS32(7, 160);
            // lw $v0, 0x8($t0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            // lh $a0, 0x10($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            // lw $v1, 0x14($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            var releaseTarget = ctx->GetU32(3);
            // addu $a0, $t0, $a0
            ctx->SetU64(31, 3551988uL);
            ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
            // lui $v1, 0x53
            ctx->SetS32(3, 5439488);
            // lw $v0, -0x66a8($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u /*0xFFFF99A8*/));
            // addiu $v0, $v0, -0x1
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            // sw $v0, -0x66a8($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294941016u /*0xFFFF99A8*/, ctx->GetU32(2));
        }
        // lw $a1, 0x80($sp)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        // lhu $v0, 0x0($a1)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // addiu $v0, $v0, -1
        ctx->SetS32(2, (ctx->GetS32(2) + -1));
        // andi $v1, $v0, 0xffff
        ctx->SetU64(3, ctx->GetU64(2) & 65535uL);
        // bne $v1, $zero
        bool bc12 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // sh $v0, 0x0($a1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        // Applies the same 16-bit decrement to the object now at sp+0x80; sub_003AD7F8 runs only
        // when the field drops to zero.
        if (!bc12)
        {
            // lhu $a2, 0x4($a1)
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            // lui $v0, 0x53
            ctx->SetS32(2, 5439488);
            // lw $a0, -0x66e8($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u /*0xFFFF9918*/));
            // jal 0x3ad7f8
            ctx->SetU64(31, 3552048uL);
            // addiu $a2, $a2, 9
            ctx->SetS32(6, (ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // lq $s0, 0x140($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        // lq $s1, 0x130($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        // lq $s2, 0x120($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        // lq $s3, 0x110($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        // lq $s4, 0x100($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        // lq $s5, 0xf0($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        // lq $s6, 0xe0($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        // lq $s7, 0xd0($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        // lq $fp, 0xc0($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        // ld $ra, 0xb0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
        // addiu $sp, $sp, 0x1b0
        ctx->SetS32(29, (ctx->GetS32(29) + 432));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // sp and $ra are restored before OnReturn. The saved registers were stored as 128-bit
        // quads, so their upper halves are restored too.
        return;
    }

    // Runtime function at 0x00363380

    public static void sub_00363380(CpuContext* ctx, byte* ram)
    {
        // Writes $a0 to 0x529920 and 0x529924, $a1 to 0x529928 and 0 to 0x529930, using base
        // 0x530000 - 0x66E0 = 0x529920; 0x52992C is left unchanged. Nothing is written if the
        // dispatcher takes this entry.
        if (RuntimeDispatcher.CheckEntry(0x00363380, ctx, ram)) return;

        // 0x00363380: lui $v0, 0x53
        ctx->SetS32(2, 5439488);
        // 0x00363384: addiu $v1, $v0, -0x66e0
        ctx->SetS32(3, (ctx->GetS32(2) + -26336));
        // 0x00363388: sw $a0, -0x66e0($v0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294940960u /*0xFFFF99E0*/, ctx->GetU32(4));
        // 0x0036338c: sw $a0, 0x4($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(4));
        // 0x00363390: sw $a1, 0x8($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(5));
        // 0x00363394: sw $zero, 0x10($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));
        // 0x00363398: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // 0x0036339c: nop
        return;
    }
}
