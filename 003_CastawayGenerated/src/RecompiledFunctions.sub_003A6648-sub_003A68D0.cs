using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_003A6648 @ 0x003A6648
    public static unsafe void sub_003A6648(CpuContext* ctx, byte* ram)
    {
        // $a0 is kept in $s1 for sub_003A8AC8, and $a1 is kept in $s0 to choose how many trailing
        // list entries feed the two bounds. $v0 returns a pooled or newly built object, or, when
        // $a1 is zero, the word at 0x530000-21524.
        if (RuntimeDispatcher.CheckEntry(0x003A6648u, ctx, ram)) return;
        ctx->SetS32(7, 4849664);  // lui $a3, 74
        ctx->SetS32(29, ctx->GetS32(29) + -112);  // addiu $sp, $sp, -112
        // 4294964776u is -2520 as a 32-bit value, so the uint sum wraps to $a3 - 2520. The other
        // large offsets added below wrap the same way.
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 4294964776u)));  // lhu $a2, -2520($a3)
        ctx->SetS32(8, ctx->GetS32(7) + -2520);  // addiu $t0, $a3, -2520
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));  // sq $s2, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));  // sq $s0, 96($sp)
        // Combined with the ori below, $s2 = 9961472 | 38527 = 9999999, the upper bound kept when
        // $a1 is below 2.
        ctx->SetS32(18, 9961472);  // lui $s2, 152
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));  // sq $s1, 80($sp)
        ctx->SetS32(2, ctx->GetS32(6) + 1);  // addiu $v0, $a2, 1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));  // sq $s3, 48($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // or $s1, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));  // sd $ra, 32($sp)
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // or $s0, $a1, $zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(8));  // sw $t0, 0($sp)
        // $s3 stays -1 when $a1 <= 0 and is clamped to 0 further down.
        ctx->SetS32(19, -1);  // addiu $s3, $zero, -1
        // The count at 0x4A0000-2520 is raised before any helper runs. It is written back
        // unchanged on the zero-$a1 path and lowered at L17 otherwise.
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(7) + 4294964776u), (ushort)ctx->GetU32(2));  // sh $v0, -2520($a3)
        // The condition is captured first because the next instruction is the branch delay slot
        // and runs whether or not the branch is taken.
        var b = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(18) | 38527ul);  // ori $s2, $s2, 38527
        if (b) goto L0;
        ctx->SetS32(3, 5439488);  // lui $v1, 83
        // With $a1 zero, the count is restored to its old value. If that value is zero, the object
        // at $t0 is released at L19, the same way as after the decrements below.
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(7) + 4294964776u), (ushort)ctx->GetU32(6));  // sh $a2, -2520($a3)
        ctx->SetU64(2, ctx->GetU64(6) & 65535ul);  // andi $v0, $a2, 65535
        var c = !(ctx->GetU64(2) == ctx->GetU64(0));
        // This load is in the delay slot, so $s0 holds this word on both outcomes and becomes the
        // return value.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294945772u)));  // lw $s0, -21524($v1)
        if (c) goto L18;
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 4u)));  // lhu $a2, 4($t0)
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        // d is always 1, which makes this an unconditional jump. The move into $a1 before it
        // stands in for the delay slot.
        var d = 1;
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));  // or $a1, $t0, $zero
        if (d != 0) goto L19;
        L0: ;
        var e = ctx->GetS64(16) <= 0L;
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        if (e) goto L3;
        // This reads the count at 0x530000-26280 and the array pointer 8 bytes after it. $v1 =
        // array + count*4, so the word at -4 is the last entry. Example: count 3 with array 0x100
        // reads 0x108.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016u)));  // lw $v1, -26280($v0)
        ctx->SetS32(2, ctx->GetS32(2) + -26280);  // addiu $v0, $v0, -26280
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));  // lw $a0, 8($v0)
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);  // sll $v1, $v1, 2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));  // addu $v1, $v1, $a0
        // jal sets $ra, and the next line is its delay slot, so $a0 is loaded before the call
        // runs.
        ctx->SetU64(31, 0x003A66DCu);  // jal 0x003A66DC
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));  // lw $a0, -4($v1)
        sub_003A8700(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // or $s3, $v0, $zero
        L3: ;
        // The delay-slot slt overwrites $v0, so f must be read first. When the branch is taken,
        // $v0 already holds $s2 < $s3 for L5.
        ctx->SetU64(2, (ctx->GetS64(16) < 2L ?1u:0u));  // slti $v0, $s0, 2
        var f = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19) ?1u:0u));  // slt $v0, $s2, $s3
        if (f) goto L5;
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294941016u)));  // lw $v1, -26280($v0)
        ctx->SetS32(2, ctx->GetS32(2) + -26280);  // addiu $v0, $v0, -26280
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));  // lw $a0, 8($v0)
        // Subtracting 1 before scaling makes the -4 load fetch the second-to-last entry. Example:
        // count 3 reads index 1.
        ctx->SetS32(3, ctx->GetS32(3) + -1);  // addiu $v1, $v1, -1
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);  // sll $v1, $v1, 2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));  // addu $v1, $v1, $a0
        ctx->SetU64(31, 0x003A6710u);  // jal 0x003A6710
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294967292u)));  // lw $a0, -4($v1)
        sub_003A8700(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // or $s2, $v0, $zero
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19) ?1u:0u));  // slt $v0, $s2, $s3
        L5: ;
        // This swaps the values so that $s2 >= $s3. Example: $s2 = 5 and $s3 = 9 become 9 and 5.
        var g = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));  // or $v0, $s2, $zero
        if (g) goto L7;
        ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));  // or $s2, $s3, $zero
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // or $s3, $v0, $zero
        L7: ;
        // Negative bounds are clamped to 0, since -1 < x means x >= 0. Example: the -1 default
        // becomes 0.
        ctx->SetS32(2, -1);  // addiu $v0, $zero, -1
        ctx->SetU64(3, (ctx->GetS64(2) < ctx->GetS64(18) ?1u:0u));  // slt $v1, $v0, $s2
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(19) ?1u:0u));  // slt $v0, $v0, $s3
        if (ctx->GetU64(3) != 0ul) goto L8;
        ctx->SetU64(18, ctx->GetU64(0));  // or $s2, $zero, $zero
        L8: ;
        if (ctx->GetU64(2) != 0ul) goto L9;
        ctx->SetU64(19, ctx->GetU64(0));  // or $s3, $zero, $zero
        L9: ;
        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(19) ?1u:0u));  // slt $v0, $s2, $s3
        var h = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));  // or $v0, $s2, $zero
        if (h) goto L10;
        ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));  // or $s2, $s3, $zero
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));  // or $s3, $v0, $zero
        L10: ;
        // sub_003A8AC8 receives the caller's $a0 and the frame base. The word at sp+0 starts as
        // the count address $t0.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $a0, $s1, $zero
        ctx->SetU64(31, 0x003A675Cu);  // jal 0x003A675C
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // or $a1, $sp, $zero
        sub_003A8AC8(ctx, ram);
        ctx->SetS32(7, 4849664);  // lui $a3, 74
        // The pool head is at 0x4A0000-2496. A zero head means the pool is empty, and a new object
        // is built at L11.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964800u)));  // lw $s0, -2496($a3)
        var i = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664);  // lui $v1, 74
        if (i) goto L11;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));  // lw $v0, 0($s0)
        // The word at +16 links to the next pooled object and becomes the new head.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));  // lw $a0, 16($s0)
        // The word at 0x4A0000-8332 points to a list laid out as limit at +0, count at +4 and
        // array at +8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u)));  // lw $a1, -8332($v1)
        // Bit 4 of the flags word at +0 is set as the object leaves the pool.
        ctx->SetU64(6, ctx->GetU64(2) | 4ul);  // ori $a2, $v0, 4
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964800u), (uint)ctx->GetU32(4));  // sw $a0, -2496($a3)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), (uint)ctx->GetU32(6));  // sw $a2, 0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));  // lw $a0, 4($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u)));  // lw $v0, 0($a1)
        // The object is appended and the count raised only when count < limit. Otherwise bit 4 is
        // cleared again.
        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ?1u:0u));  // slt $v0, $a0, $v0
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L12;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));  // lw $v0, 8($a1)
        goto L13;
        L12: ;
        // -5 is ~4, so the and clears only bit 4.
        ctx->SetS32(2, -5);  // addiu $v0, $zero, -5
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));  // and $v0, $a2, $v0
        var j = 1;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)ctx->GetU32(2));  // sw $v0, 0($s0)
        if (j != 0) goto L14;
        L13: ;
        // The object is stored at array + count*4, then count+1 is written back.
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);  // sll $v1, $a0, 2
        ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $a0, $a0, 1
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $v1, $v1, $v0
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), (uint)ctx->GetU32(16));  // sw $s0, 0($v1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), (uint)ctx->GetU32(4));  // sw $a0, 4($a1)
        L14: ;
        // sub_00364250 is tested on the object's +12 field. When it returns zero, sub_003B3B98 is
        // called on that field with 0.
        ctx->SetS32(17, ctx->GetS32(16) + 12);  // addiu $s1, $s0, 12
        ctx->SetU64(31, 0x003A67C8u);  // jal 0x003A67C8
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $a0, $s1, $zero
        sub_00364250(ctx, ram);
        var k = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));  // or $a2, $s3, $zero
        if (k) goto L15;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $a0, $s1, $zero
        ctx->SetU64(31, 0x003A67DCu);  // jal 0x003A67DC
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // or $a1, $zero, $zero
        sub_003B3B98(ctx, ram);
        var l = 1;
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));  // or $a2, $s3, $zero
        if (l != 0) goto L15;
        L11: ;
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        // A new object comes from sub_003AD6B8(word at 0x530000-26344, 20) and is then passed
        // through sub_003A4BC0.
        ctx->SetS32(5, 20);  // addiu $a1, $zero, 20
        ctx->SetU64(31, 0x003A67F4u);  // jal 0x003A67F4
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 0x003A67FCu);  // jal 0x003A67FC
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $a0, $v0, $zero
        sub_003A4BC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // or $s0, $v0, $zero
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));  // or $a2, $s3, $zero
        L15: ;
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // or $a1, $sp, $zero
        ctx->SetS32(4, ctx->GetS32(29) + 16);  // addiu $a0, $sp, 16
        ctx->SetU64(31, 0x003A6814u);  // jal 0x003A6814
        // $a2 is the lower bound and $a3 is upper minus lower, set in the jal delay slot. $a3 is
        // never negative because the bounds were ordered and clamped. Example: bounds 9999999 and
        // 0 give $a3 = 9999999.
        ctx->SetS32(7, ctx->GetS32(18) - ctx->GetS32(6));  // subu $a3, $s2, $a2
        sub_003B4700(ctx, ram);
        // The object sub_003B4700 leaves at sp+16 gets its halfword count raised before the old
        // +12 reference is dropped. If both are the same object, its count cannot reach zero in
        // between.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));  // lw $v1, 16($sp)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));  // lhu $v0, 0($v1)
        ctx->SetS32(2, ctx->GetS32(2) + 1);  // addiu $v0, $v0, 1
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3) + 0u), (ushort)ctx->GetU32(2));  // sh $v0, 0($v1)
        // This drops the reference held in +12. At zero the object is released with
        // sub_003AD7F8(word at 0x530000-26344, object, halfword at +4 plus 9).
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));  // lw $a1, 12($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));  // lhu $v0, 0($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $v0, $v0, -1
        // Only the low 16 bits are tested, matching the halfword store, so a count of 0 that wraps
        // to 0xFFFF is not treated as zero.
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);  // andi $v1, $v0, 65535
        var m = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0u), (ushort)ctx->GetU32(2));  // sh $v0, 0($a1)
        if (m) goto L16;
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));  // lhu $a2, 4($a1)
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        ctx->SetU64(31, 0x003A6850u);  // jal 0x003A6850
        ctx->SetS32(6, ctx->GetS32(6) + 9);  // addiu $a2, $a2, 9
        sub_003AD7F8(ctx, ram);
        L16: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));  // lw $v0, 16($sp)
        // The new object is stored in +12 before the reference at sp+16 is dropped.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), (uint)ctx->GetU32(2));  // sw $v0, 12($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));  // lw $a1, 16($sp)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));  // lhu $v0, 0($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $v0, $v0, -1
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);  // andi $v1, $v0, 65535
        var n = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0u), (ushort)ctx->GetU32(2));  // sh $v0, 0($a1)
        if (n) goto L17;
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));  // lhu $a2, 4($a1)
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        ctx->SetU64(31, 0x003A6884u);  // jal 0x003A6884
        ctx->SetS32(6, ctx->GetS32(6) + 9);  // addiu $a2, $a2, 9
        sub_003AD7F8(ctx, ram);
        L17: ;
        // This drops the count raised at entry, using the address kept at sp+0.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));  // lw $a1, 0($sp)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));  // lhu $v0, 0($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $v0, $v0, -1
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);  // andi $v1, $v0, 65535
        var o = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0u), (ushort)ctx->GetU32(2));  // sh $v0, 0($a1)
        if (o) goto L18;
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));  // lhu $a2, 4($a1)
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        L19: ;
        ctx->SetU64(31, 0x003A68B0u);  // jal 0x003A68B0
        ctx->SetS32(6, ctx->GetS32(6) + 9);  // addiu $a2, $a2, 9
        sub_003AD7F8(ctx, ram);
        L18: ;
        // The object is returned in $v0. $s0 to $s3 are restored in all 128 bits, and $sp returns
        // to its entry value.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // or $v0, $s0, $zero
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));  // lq $s0, 96($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));  // lq $s1, 80($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));  // lq $s2, 64($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));  // lq $s3, 48($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));  // ld $ra, 32($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 112);  // addiu $sp, $sp, 112
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_003A68D0 @ 0x003A68D0
    public static unsafe void sub_003A68D0(CpuContext* ctx, byte* ram)
    {
        // This runs the same pool-or-allocate steps as sub_003A6648 but computes no bounds. +12 is
        // set from the word at sp+0 after sub_003A8AC8 and sub_003B4A78 have run on the frame. The
        // object is returned in $v0.
        if (RuntimeDispatcher.CheckEntry(0x003A68D0u, ctx, ram)) return;
        ctx->SetS32(6, 4849664);  // lui $a2, 74
        ctx->SetS32(29, ctx->GetS32(29) + -64);  // addiu $sp, $sp, -64
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4294964776u)));  // lhu $v1, -2520($a2)
        ctx->SetS32(2, ctx->GetS32(6) + -2520);  // addiu $v0, $a2, -2520
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // sq $s0, 48($sp)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // or $a1, $sp, $zero
        ctx->SetS32(3, ctx->GetS32(3) + 1);  // addiu $v1, $v1, 1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // sq $s1, 32($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));  // sd $ra, 16($sp)
        // sp+0 starts as the count address. It is reread after the helpers, which receive $sp, so
        // the word found there afterwards is what gets counted and stored.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));  // sw $v0, 0($sp)
        ctx->SetU64(31, 0x003A6900u);  // jal 0x003A6900
        // The count at 0x4A0000-2520 is raised in the delay slot, before sub_003A8AC8 runs.
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(6) + 4294964776u), (ushort)ctx->GetU32(3));  // sh $v1, -2520($a2)
        sub_003A8AC8(ctx, ram);
        ctx->SetU64(31, 0x003A6908u);  // jal 0x003A6908
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // or $a0, $sp, $zero
        sub_003B4A78(ctx, ram);
        ctx->SetS32(7, 4849664);  // lui $a3, 74
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294964800u)));  // lw $s0, -2496($a3)
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664);  // lui $v1, 74
        if (b) goto L0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));  // lw $v0, 0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));  // lw $a0, 16($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294958964u)));  // lw $a1, -8332($v1)
        ctx->SetU64(6, ctx->GetU64(2) | 4ul);  // ori $a2, $v0, 4
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964800u), (uint)ctx->GetU32(4));  // sw $a0, -2496($a3)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), (uint)ctx->GetU32(6));  // sw $a2, 0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));  // lw $a0, 4($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u)));  // lw $v0, 0($a1)
        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ?1u:0u));  // slt $v0, $a0, $v0
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));  // lw $v0, 8($a1)
        goto L2;
        L1: ;
        ctx->SetS32(2, -5);  // addiu $v0, $zero, -5
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));  // and $v0, $a2, $v0
        var c = 1;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (uint)ctx->GetU32(2));  // sw $v0, 0($s0)
        if (c != 0) goto L3;
        L2: ;
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);  // sll $v1, $a0, 2
        ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $a0, $a0, 1
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $v1, $v1, $v0
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), (uint)ctx->GetU32(16));  // sw $s0, 0($v1)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4u), (uint)ctx->GetU32(4));  // sw $a0, 4($a1)
        L3: ;
        ctx->SetS32(17, ctx->GetS32(16) + 12);  // addiu $s1, $s0, 12
        ctx->SetU64(31, 0x003A6974u);  // jal 0x003A6974
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $a0, $s1, $zero
        sub_00364250(ctx, ram);
        var d = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Every path reloads sp+0 into $v1, so L4 sees it whichever branch was taken.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));  // lw $v1, 0($sp)
        if (d) goto L4;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // or $a0, $s1, $zero
        ctx->SetU64(31, 0x003A6988u);  // jal 0x003A6988
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // or $a1, $zero, $zero
        sub_003B3B98(ctx, ram);
        var e = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));  // lw $v1, 0($sp)
        if (e != 0) goto L4;
        L0: ;
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(5, 20);  // addiu $a1, $zero, 20
        ctx->SetU64(31, 0x003A69A0u);  // jal 0x003A69A0
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 0x003A69A8u);  // jal 0x003A69A8
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // or $a0, $v0, $zero
        sub_003A4BC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // or $s0, $v0, $zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));  // lw $v1, 0($sp)
        L4: ;
        // The new reference is raised before the old +12 one is dropped, so a shared object is not
        // released between the two steps.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));  // lhu $v0, 0($v1)
        ctx->SetS32(2, ctx->GetS32(2) + 1);  // addiu $v0, $v0, 1
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(3) + 0u), (ushort)ctx->GetU32(2));  // sh $v0, 0($v1)
        // This drops the old +12 reference. At zero it is released through sub_003AD7F8 with the
        // halfword at +4 plus 9.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));  // lw $a1, 12($s0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));  // lhu $v0, 0($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $v0, $v0, -1
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);  // andi $v1, $v0, 65535
        var f = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0u), (ushort)ctx->GetU32(2));  // sh $v0, 0($a1)
        if (f) goto L5;
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));  // lhu $a2, 4($a1)
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        ctx->SetU64(31, 0x003A69E8u);  // jal 0x003A69E8
        ctx->SetS32(6, ctx->GetS32(6) + 9);  // addiu $a2, $a2, 9
        sub_003AD7F8(ctx, ram);
        L5: ;
        // After +12 takes the sp+0 object, the reference on sp+0 is dropped, and at zero it is
        // released the same way.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));  // lw $v0, 0($sp)
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), (uint)ctx->GetU32(2));  // sw $v0, 12($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));  // lw $a1, 0($sp)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5))));  // lhu $v0, 0($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $v0, $v0, -1
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);  // andi $v1, $v0, 65535
        var g = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 0u), (ushort)ctx->GetU32(2));  // sh $v0, 0($a1)
        if (g) goto L6;
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4u)));  // lhu $a2, 4($a1)
        ctx->SetS32(2, 5439488);  // lui $v0, 83
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940952u)));  // lw $a0, -26344($v0)
        ctx->SetU64(31, 0x003A6A1Cu);  // jal 0x003A6A1C
        ctx->SetS32(6, ctx->GetS32(6) + 9);  // addiu $a2, $a2, 9
        sub_003AD7F8(ctx, ram);
        L6: ;
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // or $v0, $s0, $zero
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));  // lq $s1, 32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));  // lq $s0, 48($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));  // ld $ra, 16($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64);  // addiu $sp, $sp, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
