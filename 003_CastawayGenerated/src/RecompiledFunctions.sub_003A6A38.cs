using Castaway.Core;
using System.Runtime.Intrinsics;

#pragma warning disable CS0649, CS0169
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003A6A38(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry, the body does not run at all.
        if (RuntimeDispatcher.CheckEntry(0x003A6A38u, ctx, ram)) return;
        ctx->SetS32(6, unchecked((int)0x004A0000u));  // lui   $a2, 0x4a
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0u));  // addiu $sp, $sp, -0x40
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(int)-2520)));  // lhu   $v1, -0x9d8($a2)
        ctx->SetS32(2, ctx->GetS32(6) + unchecked((int)0xFFFFF628u));  // addiu $v0, $a2, -0x9d8
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));  // sq    $s0, 0x30($sp)
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));  // move  $a1, $sp
        ctx->SetS32(3, ctx->GetS32(3) + 1);  // addiu $v1, $v1, 0x1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));  // sq    $s1, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));  // sd    $ra, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));  // sw    $v0, 0x0($sp)
        ctx->SetU64(31, 3828328ul);  // jal   3A8AC8
        // Delay-slot store: the counter at 0x49F628 is written back before sub_003A8AC8 runs. Its
        // address stays in stack slot 0, and $a1 and later $a0 pass the stack pointer so callees
        // can reach it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + unchecked((uint)(int)-2520), (ushort)ctx->GetU32(3));  /* sh    $v1, -0x9d8($a2) */
        sub_003A8AC8(ctx, ram);
        ctx->SetU64(31, 3828336ul);  // jal   3B4C58
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // move  $a0, $sp
        sub_003B4C58(ctx, ram);
        ctx->SetS32(7, unchecked((int)0x004A0000u));  // lui   $a3, 0x4a
        // Head of the free list at 0x49F640, where the word at 0x10 of each node links to the
        // next. An empty list branches to creating a new object.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(int)-2496)));  // lw    $s0, -0x9c0($a3)
        bool v0_1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)0x004A0000u));  // lui   $v1, 0x4a
        if (v0_1) goto L7;  // beqz  $s0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw    $v0, 0x0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));  // lw    $a0, 0x10($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(int)-7564)));  // lw    $a1, -0x1d8c($v1)
        ctx->SetU64(6, ctx->GetU64(2) | 4);  // ori   $a2, $v0, 0x4
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)(int)-2496), ctx->GetU32(4));  // sw    $a0, -0x9c0($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));  // sw    $a2, 0x0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));  // lw    $a0, 0x4($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw    $v0, 0x0($a1)
        // Signed compare of the count at 0x4($a1) against the capacity at 0x0($a1); a full table
        // skips registration.
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));  // slt   $v0, $a0, $v0
        // Branch-likely: the load of the array base at 0x8($a1) belongs only to the path that
        // registers the object, so it sits on the fall-through here.
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L3;  // bnezl $v0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));  // lw    $v0, 0x8($a1)
        goto L0;
        L3: ;
        // -5 is ~4, so this clears the flag bit set above when the object could not be registered.
        ctx->SetS32(2, -5);  // addiu $v0, $zero, -0x5
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));  // and   $v0, $a2, $v0
        int b0 = 1;  // beq   $zero, $zero
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));  // sw    $v0, 0x0($s0)
        if (b0 != 0) goto L8;
        L0: ;
        // The slot address is base + count*4. For example, count 3 with base 0x500000 stores at
        // 0x50000C, and the count becomes 4.
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);  // sll   $v1, $a0, 0x2
        ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $a0, $a0, 0x1
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu  $v1, $v1, $v0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));  // sw    $s0, 0x0($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));  // sw    $a0, 0x4($a1)
        L8: ;
        ctx->SetS32(17, ctx->GetS32(16) + 12);  // addiu $s1, $s0, 0xc
        ctx->SetU64(31, 3828444ul);  // jal   364250
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move  $a0, $s1
        sub_00364250(ctx, ram);
        bool t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Delay-slot load, done on both paths. Slot 0 is read from memory because sub_003B4C58
        // received the stack pointer and may have changed it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw    $v1, 0x0($sp)
        if (t0) goto L9;  // bnez  $v0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));  // move  $a0, $s1
        ctx->SetU64(31, 3828464ul);  // jal   3B3B98
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));  // move  $a1, $zero
        sub_003B3B98(ctx, ram);
        int b1 = 1;  // beq   $zero, $zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw    $v1, 0x0($sp)
        if (b1 != 0) goto L9;
        L7: ;
        ctx->SetS32(2, 0x00530000);  // lui   $v0, 0x53
        ctx->SetS32(5, 20);  // addiu $a1, $zero, 0x14
        ctx->SetU64(31, 3828488ul);  // jal   3AD6B8
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26344)));  // lw    $a0, -0x66e8($v0)
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 3828496ul);  // jal   3A4BC0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));  // move  $a0, $v0
        sub_003A4BC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // move  $s0, $v0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw    $v1, 0x0($sp)
        L9: ;
        // The new reference is counted before the old one at 0xC($s0) is released. If both are the
        // same object, its count cannot reach zero and be freed in between.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));  // lhu   $v0, 0x0($v1)
        ctx->SetS32(2, ctx->GetS32(2) + 1);  // addiu $v0, $v0, 0x1
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));  /* sh    $v0, 0x0($v1) */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));  // lw    $a1, 0xc($s0)
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));  // lhu   $v0, 0x0($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $v0, $v0, -0x1
        // Only the low 16 bits decide release. A count of 1 becomes 0 and triggers sub_003AD7F8,
        // while 0 wraps to 0xFFFF and does not.
        ctx->SetU64(3, ctx->GetU64(2) & 65535);  // andi  $v1, $v0, 0xffff
        bool f = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));  /* sh    $v0, 0x0($a1) */
        if (f) goto L1;  // bnez  $v1
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));  // lhu   $a2, 0x4($a1)
        ctx->SetS32(2, 5439488);  // lui   $v0, 0x53
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26344)));  // lw    $a0, -0x66e8($v0)
        ctx->SetU64(31, 3828560ul);  // jal   3AD7F8
        // This runs before the call as its delay slot, so sub_003AD7F8 receives the halfword at
        // 0x4 plus 9.
        ctx->SetS32(6, ctx->GetS32(6) + 9);  // addiu $a2, $a2, 0x9
        sub_003AD7F8(ctx, ram);
        L1: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw    $v0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));  // sw    $v0, 0xc($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));  // lw    $a1, 0x0($sp)
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));  // lhu   $v0, 0x0($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1);  // addiu $v0, $v0, -0x1
        ctx->SetU64(3, ctx->GetU64(2) & 65535);  // andi  $v1, $v0, 0xffff
        bool g = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));  /* sh    $v0, 0x0($a1) */
        if (g) goto L2;  // bnez  $v1
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));  // lhu   $a2, 0x4($a1)
        ctx->SetS32(2, 5439488);  // lui   $v0, 0x53
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)-26344)));  // lw    $a0, -0x66e8($v0)
        ctx->SetU64(31, 3828612ul);  // jal   3AD7F8
        ctx->SetS32(6, ctx->GetS32(6) + 9);  // addiu $a2, $a2, 0x9
        sub_003AD7F8(ctx, ram);
        L2: ;
        // The object taken from the free list or newly created is returned in $v0.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));  // move  $v0, $s0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));  // lq    $s1, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));  // lq    $s0, 0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));  // ld    $ra, 0x10($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 64);  // addiu $sp, $sp, 0x40
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr    $ra
    }
}
