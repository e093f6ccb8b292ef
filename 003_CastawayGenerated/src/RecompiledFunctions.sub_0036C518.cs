using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the entry stack whose pointer arrives in $a0: word 0 is the entry count and word 8
    /// points at an array of entry pointers. It pushes one entry: a pooled or new entry when
    /// sub_003636D0 returns 7 and the top two entries qualify, a fixed one, or one built from both.
    /// When the count is at least 2, it first pops the top two entries through their handlers.
    /// </summary>
    public static unsafe void sub_0036C518(CpuContext* ctx, byte* ram)
    {
        // The routine's own guest address is passed; when this returns true the body is skipped.
        if (RuntimeDispatcher.CheckEntry(3589400, ctx, ram)) return;

        // addiu $sp, $sp, -0xa0
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // sq $s1, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
        // sq $s2, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
        // $a0 is copied into $s1 so the stack stays reachable across the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s4, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
        // daddu $s2, $zero, $zero
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s0, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
        // daddu $s4, $zero, $zero
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        // sq $s3, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
        // sq $s5, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
        // sq $s6, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(22));
        // sd $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        // lw $v1, 0x0($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
        // lw $a0, 0x8($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        // addiu $v0, $v1, -0x1
        ctx->SetS32(2, ctx->GetS32(3) + -1);
        // sll $v1, $v1, 2
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        // sll $v0, $v0, 2
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        // addu $v1, $v1, $a0
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // addu $v0, $v0, $a0
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // lw $s5, -0x4($v1)
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292)));
        // $ra gets the guest address just past the call's delay slot, as jal would set it; the
        // delay-slot load below still runs before the call.
        ctx->SetU64(31, 3589488);
        // lw $s6, -0x4($v0)
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292)));
        // jal 0x3636d0
        sub_003636D0(ctx, ram);
        // addiu $v1, $zero, 0x7
        ctx->SetS32(3, 7);
        // The result is compared with 7 before $s3 is set, because the delay slot runs whether or
        // not the branch is taken.
        bool branchTaken0 = !(ctx->GetU64(2) == ctx->GetU64(3));
        // addiu $s3, $zero, 0x1
        ctx->SetS32(19, 1);
        // Any result other than 7 leaves $s2 and $s4 at 0, so control falls to the build path at
        // the end.
        if (!branchTaken0)
        {
            // $s5 and $s6 hold the top two entries. With count 3 and array base B, $s5 is read
            // from B+8 and $s6 from B+4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 0)));
            // sra $v0, $v0, 4
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            // andi $v0, $v0, 0x1
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            // sra $v1, $v1, 4
            ctx->SetS32(3, ctx->GetS32(3) >> 4);
            // $s2 counts how many of the two entries have bit 4 of word 0 clear, so it ends as 0,
            // 1 or 2.
            if (ctx->GetU64(2) == 0) {ctx->SetU64(18, ctx->GetU64(19));}
            // andi $v1, $v1, 0x1
            ctx->SetU64(3, ctx->GetU64(3) & 1);
            // addiu $v0, $s2, 0x1
            ctx->SetS32(2, ctx->GetS32(18) + 1);
            // $v0 was computed from $s2 after the first conditional move, so the second one adds
            // to it.
            if (ctx->GetU64(3) == 0) {ctx->SetU64(18, ctx->GetU64(2));}
            // Exactly one entry with bit 4 clear takes the fixed entry below.
            bool branchTaken1 = ctx->GetU64(18) == ctx->GetU64(19);
            // slti $v0, $s2, 0x2
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2 ? 1 : 0));
            if (!branchTaken1)
            {
                // With 1 ruled out, this branch is taken only for $s2 == 0, which leaves $s4 at 0.
                bool branchTaken2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // addiu $v0, $zero, 0x2
                ctx->SetS32(2, 2);
                if (!branchTaken2)
                {
                    // $s2 can only be 2 here, so this branch is always taken.
                    bool branchTaken3 = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetS32(7, 4849664);
                    if (branchTaken3)
                    {
                        // Word at this fixed address is the free-list head; 0 means the list is
                        // empty.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764)));
                        bool branchTaken4 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(3, 4849664);
                        if (!branchTaken4)
                        {
                            // lw $v0, 0x0($s0)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                            // lw $a0, 0xc($s0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                            // Registry layout: capacity at +0, count at +4, array base at +8.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964)));
                            // ori $a2, $v0, 0x4
                            ctx->SetU64(6, ctx->GetU64(2) | 4);
                            // Unlinking reads the next link at +12 before +12 is overwritten
                            // further down.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764), ctx->GetU32(4));
                            // sw $a2, 0x0($s0)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(6));
                            // lw $a0, 0x4($a1)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                            // lw $v0, 0x0($a1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                            // slt $v0, $a0, $v0
                            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                            // When count >= capacity the entry is not recorded. Bit 2, just set,
                            // is cleared again, so bit 2 is set only while the entry sits in the
                            // registry.
                            bool branchTaken5 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!branchTaken5)
                            {
                                // lw $v0, 0x8($a1)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                                // sll $v1, $a0, 2
                                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                                // addiu $a0, $a0, 0x1
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                // addu $v1, $v1, $v0
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                // sw $s0, 0x0($v1)
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(16));
                                // sw $a0, 0x4($a1)
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(4));
                            }
                            else
                            {
                                // addiu $v0, $zero, -0x5
                                ctx->SetS32(2, -5);
                                // and $v0, $a2, $v0
                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                // sw $v0, 0x0($s0)
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
                            }
                            // addiu $v0, $zero, 0x1
                            ctx->SetS32(2, 1);
                            // daddu $s4, $s0, $zero
                            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                            // Offset 12 is the free-list link while the entry is free and holds 1
                            // once it is in use.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(2));
                        }
                        else
                        {
                            // With the list empty, a new entry comes from sub_003AD6B8 and is set
                            // up by sub_003ACB48 with 5.
                            ctx->SetS32(2, 5439488);
                            // addiu $a1, $zero, 0x10
                            ctx->SetS32(5, 16);
                            ctx->SetU64(31, 3589704);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                            // jal 0x3ad6b8
                            sub_003AD6B8(ctx, ram);
                            // daddu $s0, $v0, $zero
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            // addiu $a1, $zero, 0x5
                            ctx->SetS32(5, 5);
                            // daddu $a0, $s0, $zero
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3589724);
                            // daddu $s4, $s0, $zero
                            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                            // jal 0x3acb48
                            sub_003ACB48(ctx, ram);
                            // 0x500000 - 0x7E40 is stored at +8 as the entry's handler table, read
                            // back by the final call.
                            ctx->SetS32(3, 5242880);
                            // sw $s3, 0xc($s0)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(19));
                            // addiu $v1, $v1, -0x7e40
                            ctx->SetS32(3, ctx->GetS32(3) + -32320);
                            // sw $v1, 0x8($s0)
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
                        }
                    }
                }
            }
            else
            {
                // With exactly one entry qualifying, $s4 comes from a fixed global word. If that
                // word is 0, the build path below still runs.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945772)));
            }
        }
        // A chosen entry skips building; only the count is reloaded.
        if (!(ctx->GetU64(20) == ctx->GetU64(0)))
        {
            // lw $v0, 0x0($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
        }
        else
        {
            // Two stack slots, at $sp+0 and $sp+16, start out pointing at the object at this fixed
            // address. Its halfword at +0 is a reference count.
            ctx->SetS32(3, 4849664);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The count goes up by 2 because both slots hold this object and each slot is released
            // once below.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294964776)));
            // addiu $a2, $v1, -0x9d8
            ctx->SetS32(6, ctx->GetS32(3) + -2520);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(6));
            // daddu $a0, $s5, $zero
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // addiu $v0, $v0, 0x2
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(6));
            ctx->SetU64(31, 3589788);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + 4294964776), (ushort)ctx->GetU32(2));
            // jal 0x3a8ac8
            sub_003A8AC8(ctx, ram);
            // daddu $a0, $s6, $zero
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 3589800);
            // The second call fills the slot at $sp+16, the first one the slot at $sp+0.
            ctx->SetS32(5, (int)(ctx->GetU32(29) + 16));
            // jal 0x3a8ac8
            sub_003A8AC8(ctx, ram);
            // The slots are reread because the calls may have replaced their pointers.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // lhu $a2, 0x2($a0)
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 2)));
            // lhu $v0, 0x2($a1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 2)));
            // Differing halfwords at +2 mean the two objects are unequal, and $v1 stays 0.
            bool branchTaken6 = !(ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branchTaken6)
            {
                // Compares the pointers before the +8 adjustment; the same object is equal without
                // a call.
                bool branchTaken7 = !(ctx->GetU64(4) == ctx->GetU64(5));
                // addiu $a0, $a0, 0x8
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                if (!branchTaken7)
                {
                    // addiu $v1, $zero, 0x1
                    ctx->SetS32(3, 1);
                }
                else
                {
                    ctx->SetU64(31, 3589848);
                    // addiu $a1, $a1, 0x8
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    // jal 0x47c2f0
                    sub_0047C2F0(ctx, ram);
                    // A result of 0 from sub_0047C2F0 on the data at +8 counts as equal.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) < 1 ? 1 : 0));
                }
            }
            // addiu $v0, $zero, 0x1
            ctx->SetS32(2, 1);
            ctx->SetS32(7, 4849664);
            // movn $s2, $v0, $v1
            if (ctx->GetU64(3) != 0) {ctx->SetU64(18, ctx->GetU64(2));}
            // Same pop as the first pool path, except +12 gets the 0/1 flag in $s2 rather than 1.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764)));
            bool branchTaken8 = ctx->GetU64(16) == ctx->GetU64(0);
            // Any nonzero $s2 becomes 1, so, for example, 2 is stored as 1.
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) < ctx->GetU64(18) ? 1 : 0));
            if (!branchTaken8)
            {
                // lw $v0, 0x0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                ctx->SetS32(3, 4849664);
                // lw $a0, 0xc($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964)));
                // ori $a2, $v0, 0x4
                ctx->SetU64(6, ctx->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764), ctx->GetU32(4));
                // sw $a2, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(6));
                // lw $a0, 0x4($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                // lw $v0, 0x0($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
                // slt $v0, $a0, $v0
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                bool branchTaken9 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!branchTaken9)
                {
                    // lw $v0, 0x8($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                    // sll $v1, $a0, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    // addiu $a0, $a0, 0x1
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    // addu $v1, $v1, $v0
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // sw $s0, 0x0($v1)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(16));
                    // sw $a0, 0x4($a1)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    // addiu $v0, $zero, -0x5
                    ctx->SetS32(2, -5);
                    // and $v0, $a2, $v0
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    // sw $v0, 0x0($s0)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
                }
                // sw $s2, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(18));
                // daddu $s4, $s0, $zero
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, 5439488);
                // addiu $a1, $zero, 0x10
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3589988);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                // jal 0x3ad6b8
                sub_003AD6B8(ctx, ram);
                // daddu $s0, $v0, $zero
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $a1, $zero, 0x5
                ctx->SetS32(5, 5);
                // daddu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3590008);
                // daddu $s4, $s0, $zero
                ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x3acb48
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                // sw $s2, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(18));
                // addiu $v1, $v1, -0x7e40
                ctx->SetS32(3, ctx->GetS32(3) + -32320);
                // sw $v1, 0x8($s0)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
            // Releases the $sp+16 slot. The decremented count is stored before the test. On
            // reaching 0, sub_003AD7F8 gets the object and its +4 halfword plus 9, so 7 gives 16.
            // A count already at 0 wraps to 0xFFFF and nothing is called.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // lhu $v0, 0x0($a1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            // addiu $v0, $v0, -0x1
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // andi $v1, $v0, 0xffff
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            bool branchTaken10 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // sh $v0, 0x0($a1)
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5) + 0), (ushort)ctx->GetU32(2));
            if (!branchTaken10)
            {
                // lhu $a2, 0x4($a1)
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetU64(31, 3590068);
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                // jal 0x3ad7f8
                sub_003AD7F8(ctx, ram);
            }
            // Same release for the $sp+0 slot, done after the $sp+16 one.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            // lhu $v0, 0x0($a1)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            // addiu $v0, $v0, -0x1
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // andi $v1, $v0, 0xffff
            ctx->SetU64(3, ctx->GetU64(2) & 65535);
            bool branchTaken11 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // sh $v0, 0x0($a1)
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5) + 0), (ushort)ctx->GetU32(2));
            if (!branchTaken11)
            {
                // lhu $a2, 0x4($a1)
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetU64(31, 3590112);
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                // jal 0x3ad7f8
                sub_003AD7F8(ctx, ram);
            }
            // lw $v0, 0x0($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
        }
        // addiu $s6, $zero, 0x2
        ctx->SetS32(22, 2);
        // $s2 and $s5 are reused as fixed bases for handler arguments; both are saved registers,
        // restored at the end.
        ctx->SetS32(18, 5111808);
        // slt $v0, $v0, $s6
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2 ? 1 : 0));
        // With fewer than two entries nothing is popped.
        bool branchTaken12 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(21, 5111808);
        if (!branchTaken12)
        {
            // addiu $s0, $zero, 0x1
            ctx->SetS32(16, 1);
            ctx->SetS32(19, 5111808);
            // lw $v0, 0x0($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            bool branchTaken13;
            // Runs exactly twice: $s0 goes 1→2, then 2→3, and the loop stops once 2 < $s0. It
            // calls the +20 handler of the entries at count-1, then count-2, with $a3 = 180.
            do
            {
                // addiu $a1, $s3, -0x1850
                ctx->SetS32(5, ctx->GetS32(19) + -6224);
                // lw $v1, 0x8($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                // $a2 is the same fixed address as in the final call.
                ctx->SetS32(6, ctx->GetS32(18) + -6424);
                // subu $v0, $v0, $s0
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                // addiu $a3, $zero, 0xb4
                ctx->SetS32(7, 180);
                // sll $v0, $v0, 2
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                // addiu $s0, $s0, 0x1
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // addu $v0, $v0, $v1
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // lw $t1, 0x0($v0)
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                // lw $v1, 0x8($t1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8)));
                // lh $a0, 0x10($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                // lw $t0, 0x14($v1)
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                // The jump target is copied before the delay-slot add, which runs before the jump.
                uint t0 = ctx->GetU32(8);
                ctx->SetU64(31, 3590208);
                // addu $a0, $t1, $a0
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                // jalr $t0
                RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                // slt $v0, $s6, $s0
                ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(16) ? 1 : 0));
                branchTaken13 = ctx->GetU64(2) == ctx->GetU64(0);
                // lw $v0, 0x0($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            } while (branchTaken13);
            // addiu $v0, $v0, -0x2
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            // sw $v0, 0x0($s1)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(2));
        }
        // lw $v1, 0x0($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
        // addiu $a1, $s5, -0x1950
        ctx->SetS32(5, ctx->GetS32(21) + -6480);
        // lw $a0, 0x8($s1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        // Final call: same $a2, a different $a1, and $a3 = 138.
        ctx->SetS32(6, ctx->GetS32(18) + -6424);
        // sll $v0, $v1, 2
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        // addiu $a3, $zero, 0x8a
        ctx->SetS32(7, 138);
        // addu $v0, $v0, $a0
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // addiu $v1, $v1, 0x1
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        // sw $s4, 0x0($v0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(20));
        // sw $v1, 0x0($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(3));
        // lw $v0, 0x8($s4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8)));
        // lh $a0, 0x8($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
        // lw $v1, 0xc($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
        // The new top entry's table supplies a signed this-offset at +8 and the target at +12. The
        // loop used +16 and +20.
        uint t1 = ctx->GetU32(3);
        ctx->SetU64(31, 3590288);
        // addu $a0, $s4, $a0
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        // jalr $v1
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        // lq $s0, 0x90($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        // lq $s1, 0x80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        // lq $s2, 0x70($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        // lq $s3, 0x60($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        // lq $s4, 0x50($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        // lq $s5, 0x40($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        // lq $s6, 0x30($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // ld $ra, 0x20($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // addiu $sp, $sp, 0xa0
        ctx->SetS32(29, ctx->GetS32(29) + 160);

        // Goes back through the $ra restored from the stack.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
