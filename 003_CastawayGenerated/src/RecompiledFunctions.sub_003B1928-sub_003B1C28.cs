using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in v0 an entry for the object at a0. It reuses the head of the free list at 0x49F624
    /// (0x4A0000 - 0x9DC), or else takes the block returned by sub_003AD6B8. Word 0xC of the entry
    /// receives the handler result when the object's top seven header bits equal 0x21, and 0
    /// otherwise. sub_003B1A28 runs the same steps on the same free list.
    /// </summary>
    public static unsafe void sub_003B1928(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, nothing below runs, so this body leaves the stack,
        // registers and guest memory untouched.
        if (RuntimeDispatcher.CheckEntry(0x003B1928, ctx, ram)) return;
        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // lw $v0, 0x0($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        // srl $v0, $v0, 25
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
        // xori $v0, $v0, 0x21
        ctx->SetU64(2, ctx->GetU64(2) ^ 33);
        // bne $v0, $zero, 0x003b1970
        {
            // The branch condition is captured before the delay-slot instruction because MIPS runs
            // that instruction on both paths. The s1 = 0 in the slot is the default result when no
            // handler is called. Example: header 0x42000000 shifts right by 25 to 0x21 and XORs to
            // 0, so the handler path is taken.
            bool _cond = ctx->GetU64(2) != ctx->GetU64(0);
            // or $s1, $zero, $zero
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond)
            {
                // lw $a1, 0x24($a0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
                // beq $a1, $zero, 0x003b1974
                bool _noTarget = ctx->GetU64(5) == ctx->GetU64(0);
                // lui $a3, 0x4a
                ctx->SetS32(7, (int)(0x4A << 16));
                // A null field at 0x24 means no handler is called and s1 stays 0.
                if (!_noTarget)
                {
                    // lw $v1, 0x0($a1)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    // lh $a0, 0xe8($v1)
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232)));
                    // lw $v0, 0xec($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
                    // jalr $ra, $v0
                    {
                        // The callee is word 0xEC of the table named by the target's first word.
                        // Its a0 is the target pointer plus the signed halfword at 0xE8, so a
                        // stored -8 passes a1 - 8.
                        uint _t = ctx->GetU32(2);
                        // 3873132 is 0x3B196C, the address just past the delay slot, which is
                        // where a MIPS jalr links. ra must hold it before the call.
                        ctx->SetU64(31, 3873132);
                        // addu $a0, $a1, $a0
                        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                        // a0 is set before CallIndirect because on MIPS the delay-slot add
                        // completes before the jump. The handler's v0 is then copied into s1.
                        RuntimeDispatcher.CallIndirect(_t, ctx, ram);
                    }
                    // addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
        }
        // lui $a3, 0x4a
        ctx->SetS32(7, (int)(0x4A << 16));
        // lw $s0, -0x9dc($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
        // beq $s0, $zero, 0x003b19dc
        {
            // A zero head means the free list is empty, and the allocation path below runs
            // instead.
            bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
            // lui $v1, 0x4a
            ctx->SetS32(3, (int)(0x4A << 16));
            // The head is advanced to the link at +0xC before that same field is overwritten with
            // s1 further down, so these stores must keep their order. Flag 0x4 is then set in the
            // header. The list at 0x49DF74 (0x4A0000 - 0x208C) holds capacity at +0, count at +4
            // and an array pointer at +8, compared signed. Below capacity, the entry goes to
            // array[count] and count grows; for example, count 3 writes to array + 12 and becomes
            // 4. When the list is full, the flag is cleared again (AND with -5, which is ~4) and
            // the entry is not listed.
            if (!_cond)
            {
                // lw $v0, 0x0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                // lw $a0, 0xc($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                // lw $a1, -0x208c($v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                // ori $a2, $v0, 0x4
                ctx->SetU64(6, ctx->GetU64(2) | 4);
                // sw $a0, -0x9dc($a3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, (uint)ctx->GetU64(4));
                // sw $a2, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(6));
                // lw $a0, 0x4($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                // lw $v0, 0x0($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                // slt $v0, $a0, $v0
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                // bnel $v0, $zero, 0x003b19bc
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // lw $v0, 0x8($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    // sll $v1, $a0, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    // addiu $a0, $a0, 0x1
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    // addu $v1, $v1, $v0
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    // sw $s0, 0x0($v1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, (uint)ctx->GetU64(16));
                    // sw $a0, 0x4($a1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, (uint)ctx->GetU64(4));
                }
                else
                {
                    // addiu $v0, $zero, -0x5
                    ctx->SetS32(2, (int)(0 + -5));
                    // and $v0, $a2, $v0
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    // b 0x003b19d0
                    // sw $v0, 0x0($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(2));
                }
                // sw $s1, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetU64(17));
                // b 0x003b1a10
                // addu $v0, $s0, $zero
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // lui $v0, 0x53
                ctx->SetS32(2, (int)(0x53 << 16));
                // addiu $a1, $zero, 0x10
                ctx->SetS32(5, (int)(0 + 16));
                // jal 0x003ad6b8
                ctx->SetU64(31, 3873260);
                // lw $a0, -0x66e8($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                // Reached only when the free list is empty. a0 is the word at 0x529918 (0x530000 -
                // 0x66E8) and a1 is 16.
                sub_003AD6B8(ctx, ram);
                // addu $s0, $v0, $zero
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $a1, $zero, 0x7
                ctx->SetS32(5, (int)(0 + 7));
                // jal 0x003acb48
                ctx->SetU64(31, 3873276);
                // addu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Called with the new entry and a1 = 7. Afterwards +0xC gets the handler result
                // and +8 gets 0x4F9570 (0x500000 - 0x6A90). Only the reuse path sets flag 0x4 and
                // adds the entry to the list at 0x49DF74.
                sub_003ACB48(ctx, ram);
                // lui $v1, 0x50
                ctx->SetS32(3, (int)(0x50 << 16));
                // sw $s1, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetU64(17));
                // addiu $v1, $v1, -0x6a90
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
                // addu $v0, $s0, $zero
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // sw $v1, 0x8($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)ctx->GetU64(3));
            }
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_003B1928, but the handler offset and function come from table slots 0xF0
    /// and 0xF4. It pops the same free list at 0x49F624 and appends to the same list at 0x49DF74.
    /// </summary>
    public static unsafe void sub_003B1A28(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003B1A28, ctx, ram)) return;
        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // lw $v0, 0x0($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        // srl $v0, $v0, 25
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
        // xori $v0, $v0, 0x21
        ctx->SetU64(2, ctx->GetU64(2) ^ 33);
        // bne $v0, $zero, 0x003b1a70
        {
            // Captured before the delay slot; s1 = 0 runs on both paths and stays the result when
            // no handler is called.
            bool _cond = ctx->GetU64(2) != ctx->GetU64(0);
            // or $s1, $zero, $zero
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond)
            {
                // lw $a1, 0x24($a0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36));
                // beq $a1, $zero, 0x003b1a74
                bool _noTarget = ctx->GetU64(5) == ctx->GetU64(0);
                // lui $a3, 0x4a
                ctx->SetS32(7, (int)(0x4A << 16));
                // A null field at 0x24 skips the handler, leaving s1 at 0.
                if (!_noTarget)
                {
                    // lw $v1, 0x0($a1)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                    // lh $a0, 0xf0($v1)
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240)));
                    // lw $v0, 0xf4($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244));
                    // jalr $ra, $v0
                    {
                        // The target is read before the delay slot alters a0. a0 becomes the field
                        // plus the signed halfword at 0xF0.
                        uint _t = ctx->GetU32(2);
                        // 3873388 is 0x3B1A6C, the address just past this jalr's delay slot.
                        ctx->SetU64(31, 3873388);
                        // addu $a0, $a1, $a0
                        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(_t, ctx, ram);
                    }
                    // addu $s1, $v0, $zero
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
        }
        // lui $a3, 0x4a
        ctx->SetS32(7, (int)(0x4A << 16));
        // lw $s0, -0x9dc($a3)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
        // beq $s0, $zero, 0x003b1adc
        {
            // A zero head means an empty free list and selects the allocation path.
            bool _cond = ctx->GetU64(16) == ctx->GetU64(0);
            // lui $v1, 0x4a
            ctx->SetS32(3, (int)(0x4A << 16));
            // The link at +0xC is read into the head before +0xC is reused for s1. On a full list,
            // flag 0x4 is cleared again and the entry is not stored.
            if (!_cond)
            {
                // lw $v0, 0x0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                // lw $a0, 0xc($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                // lw $a1, -0x208c($v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                // ori $a2, $v0, 0x4
                ctx->SetU64(6, ctx->GetU64(2) | 4);
                // sw $a0, -0x9dc($a3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, (uint)ctx->GetU64(4));
                // sw $a2, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(6));
                // lw $a0, 0x4($a1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                // lw $v0, 0x0($a1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                // slt $v0, $a0, $v0
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                // bnel $v0, $zero, 0x003b1abc
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // lw $v0, 0x8($a1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    // sll $v1, $a0, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    // addiu $a0, $a0, 0x1
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    // addu $v1, $v1, $v0
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    // sw $s0, 0x0($v1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, (uint)ctx->GetU64(16));
                    // sw $a0, 0x4($a1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, (uint)ctx->GetU64(4));
                }
                else
                {
                    // addiu $v0, $zero, -0x5
                    ctx->SetS32(2, (int)(0 + -5));
                    // and $v0, $a2, $v0
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    // b 0x003b1ad0
                    // sw $v0, 0x0($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(2));
                }
                // sw $s1, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetU64(17));
                // b 0x003b1b10
                // addu $v0, $s0, $zero
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // lui $v0, 0x53
                ctx->SetS32(2, (int)(0x53 << 16));
                // addiu $a1, $zero, 0x10
                ctx->SetS32(5, (int)(0 + 16));
                // jal 0x003ad6b8
                ctx->SetU64(31, 3873516);
                // lw $a0, -0x66e8($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                // Free list empty: a0 is the word at 0x529918 and a1 is 16, the same as in
                // sub_003B1928.
                sub_003AD6B8(ctx, ram);
                // addu $s0, $v0, $zero
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $a1, $zero, 0x7
                ctx->SetS32(5, (int)(0 + 7));
                // jal 0x003acb48
                ctx->SetU64(31, 3873532);
                // addu $a0, $s0, $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // After this call, +0xC gets the handler result and +8 gets 0x4F9570. This path
                // neither sets flag 0x4 nor lists the entry.
                sub_003ACB48(ctx, ram);
                // lui $v1, 0x50
                ctx->SetS32(3, (int)(0x50 << 16));
                // sw $s1, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, (uint)ctx->GetU64(17));
                // addiu $v1, $v1, -0x6a90
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -27280));
                // addu $v0, $s0, $zero
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // sw $v1, 0x8($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, (uint)ctx->GetU64(3));
            }
        }
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a0 as an object and a1 as a count, and works only when a1 is positive and the object's
    /// kind bits equal 0x21. The last entry of the array at word 0x529960 must also have kind 1 or
    /// 42 with header bit 4 set. On every path, v0 ends as the word at 0x52ABEC (0x530000 -
    /// 0x5414), loaded just before the epilogue. sub_003B1C28 differs only in the handler slots.
    /// </summary>
    public static unsafe void sub_003B1B28(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003B1B28, ctx, ram)) return;
        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // blez $a1, 0x003b1c10
        {
            // blez tests the full signed 64-bit a1, so zero or negative skips all work. The s0 =
            // a0 copy in the delay slot runs either way.
            bool _cond = ctx->GetS64(5) <= 0;
            // or $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!_cond)
            {
                // lw $v0, 0x0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                // srl $v0, $v0, 25
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                // xori $v0, $v0, 0x21
                ctx->SetU64(2, ctx->GetU64(2) ^ 33);
                // bne $v0, $zero, 0x003b1c14
                bool _otherKind = ctx->GetU64(2) != ctx->GetU64(0);
                // lui $v1, 0x53
                ctx->SetS32(3, (int)(0x53 << 16));
                // The index at 0x529958 is scaled by 4 and added to the array pointer, and the -4
                // load picks the last element. For example, index 3 with the array at P reads P +
                // 8.
                if (!_otherKind)
                {
                    // lui $v0, 0x53
                    ctx->SetS32(2, (int)(0x53 << 16));
                    // lw $v1, -0x66a8($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
                    // addiu $a2, $zero, 0x1
                    ctx->SetS32(6, (int)(0 + 1));
                    // addiu $v0, $v0, -0x66a8
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -26280));
                    // lw $a0, 0x8($v0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    // sll $v1, $v1, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    // addu $v1, $v1, $a0
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                    // lw $a0, -0x4($v1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                    // lw $a1, 0x0($a0)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    // srl $v1, $a1, 25
                    ctx->SetS32(3, (int)(ctx->GetU32(5) >> 25));
                    // beq $v1, $a2, 0x003b1b8c
                    bool _match = ctx->GetU64(3) == ctx->GetU64(6);
                    // addu $a3, $zero, $zero
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // Kind 1 matches at once; any other kind is compared with 42. Every other
                    // value leaves a3 at 0.
                    if (!_match)
                    {
                        // addiu $v0, $zero, 0x2a
                        ctx->SetS32(2, (int)(0 + 42));
                        // bne $v1, $v0, 0x003b1b9c
                        _match = ctx->GetU64(3) == ctx->GetU64(2);
                    }
                    // The shift and mask extract bit 4 of the header word. movn sets a3 to 1 only
                    // when that bit is set.
                    if (_match)
                    {
                        // sra $v0, $a1, 4
                        ctx->SetS32(2, (int)(ctx->GetS32(5) >> 4));
                        // addu $a3, $zero, $zero
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // andi $v0, $v0, 0x1
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        // movn $a3, $a2, $v0
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(7, ctx->GetU64(6));
                        }
                    }
                    // beq $a3, $zero, 0x003b1c10
                    bool _skip = ctx->GetU64(7) == ctx->GetU64(0);
                    // addu $a1, $sp, $zero
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // The frame's word at sp+0 is scratch and holds 0x49F628 (0x4A0000 - 0x9D8),
                    // the address of a 16-bit count. The incremented count is stored in jal's
                    // delay slot, so it is in memory before sub_003A8AC8 runs. a1 = sp, set in the
                    // earlier delay slot, is that call's argument.
                    if (!_skip)
                    {
                        // lui $a2, 0x4a
                        ctx->SetS32(6, (int)(0x4A << 16));
                        // lhu $v1, -0x9d8($a2)
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
                        // addiu $v0, $a2, -0x9d8
                        ctx->SetS32(2, (int)(ctx->GetS32(6) + -2520));
                        // sw $v0, 0x0($sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetU64(2));
                        // addiu $v1, $v1, 0x1
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                        // jal 0x003a8ac8
                        ctx->SetU64(31, 3873728);
                        // sh $v1, -0x9d8($a2)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)ctx->GetU64(3));
                        // After this returns, a1 is reloaded from sp+0 instead of being trusted to
                        // survive the call.
                        sub_003A8AC8(ctx, ram);
                        // lw $a2, 0x24($s0)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                        // beq $a2, $zero, 0x003b1be4
                        bool _noTarget = ctx->GetU64(6) == ctx->GetU64(0);
                        // lw $a1, 0x0($sp)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        // A null field at 0x24 skips only the handler. The count is still
                        // decremented below, which keeps the increment and decrement paired.
                        if (!_noTarget)
                        {
                            // lw $v0, 0x0($a2)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                            // lh $a0, 0x108($v0)
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 264)));
                            // lw $v1, 0x10c($v0)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 268));
                            // addiu $a1, $a1, 0x8
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                            // jalr $ra, $v1
                            {
                                // The function comes from table slot 0x10C, a0 adds the signed
                                // halfword at 0x108, and a1 is the word at sp+0 plus 8.
                                uint _t = ctx->GetU32(3);
                                // 3873764 is 0x3B1BE4, the address past the delay slot and also
                                // the join point of the null-field branch.
                                ctx->SetU64(31, 3873764);
                                // addu $a0, $a2, $a0
                                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                                // a0 is complete before the jump because the delay-slot add
                                // precedes it on MIPS.
                                RuntimeDispatcher.CallIndirect(_t, ctx, ram);
                            }
                        }
                        // lw $a1, 0x0($sp)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        // lhu $v0, 0x0($a1)
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        // addiu $v0, $v0, -0x1
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        // andi $v1, $v0, 0xffff
                        ctx->SetU64(3, ctx->GetU64(2) & 65535);
                        // bne $v1, $zero, 0x003b1c10
                        bool _stillUsed = ctx->GetU64(3) != ctx->GetU64(0);
                        // sh $v0, 0x0($a1)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU64(2));
                        // The decrement is masked to 16 bits and stored before the branch. A count
                        // of 1 becomes 0 and triggers the call, while a count of 0 wraps to
                        // 0xFFFF, which is nonzero and does not.
                        if (!_stillUsed)
                        {
                            // lhu $a2, 0x4($a1)
                            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            // lui $v0, 0x53
                            ctx->SetS32(2, (int)(0x53 << 16));
                            // lw $a0, -0x66e8($v0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                            // jal 0x003ad7f8
                            ctx->SetU64(31, 3873808);
                            // addiu $a2, $a2, 0x9
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                            // a0 is the word at 0x529918, the same value sub_003AD6B8 receives,
                            // and a1 is the address read back from sp+0. a2 is the halfword at a1
                            // + 4 plus 9, so 3 gives 12.
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                }
            }
        }
        // lui $v1, 0x53
        ctx->SetS32(3, (int)(0x53 << 16));
        // lw $v0, -0x5414($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_003B1B28, except the handler slots are 0x118 and 0x11C. The same count at
    /// 0x49F628 is incremented and decremented.
    /// </summary>
    public static unsafe void sub_003B1C28(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003B1C28, ctx, ram)) return;
        // addiu $sp, $sp, -0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // blez $a1, 0x003b1d10
        {
            // A zero or negative a1 skips everything, but v0 is still loaded from 0x52ABEC.
            bool _cond = ctx->GetS64(5) <= 0;
            // or $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if (!_cond)
            {
                // lw $v0, 0x0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                // srl $v0, $v0, 25
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                // xori $v0, $v0, 0x21
                ctx->SetU64(2, ctx->GetU64(2) ^ 33);
                // bne $v0, $zero, 0x003b1d14
                bool _otherKind = ctx->GetU64(2) != ctx->GetU64(0);
                // lui $v1, 0x53
                ctx->SetS32(3, (int)(0x53 << 16));
                // Reads the last element of the array at word 0x529960, using the index at
                // 0x529958 minus one.
                if (!_otherKind)
                {
                    // lui $v0, 0x53
                    ctx->SetS32(2, (int)(0x53 << 16));
                    // lw $v1, -0x66a8($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
                    // addiu $a2, $zero, 0x1
                    ctx->SetS32(6, (int)(0 + 1));
                    // addiu $v0, $v0, -0x66a8
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + -26280));
                    // lw $a0, 0x8($v0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    // sll $v1, $v1, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    // addu $v1, $v1, $a0
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                    // lw $a0, -0x4($v1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
                    // lw $a1, 0x0($a0)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    // srl $v1, $a1, 25
                    ctx->SetS32(3, (int)(ctx->GetU32(5) >> 25));
                    // beq $v1, $a2, 0x003b1c8c
                    bool _match = ctx->GetU64(3) == ctx->GetU64(6);
                    // addu $a3, $zero, $zero
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // Only kinds 1 and 42 can proceed.
                    if (!_match)
                    {
                        // addiu $v0, $zero, 0x2a
                        ctx->SetS32(2, (int)(0 + 42));
                        // bne $v1, $v0, 0x003b1c9c
                        _match = ctx->GetU64(3) == ctx->GetU64(2);
                    }
                    // a3 becomes 1 only when header bit 4 is set.
                    if (_match)
                    {
                        // sra $v0, $a1, 4
                        ctx->SetS32(2, (int)(ctx->GetS32(5) >> 4));
                        // addu $a3, $zero, $zero
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // andi $v0, $v0, 0x1
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        // movn $a3, $a2, $v0
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(7, ctx->GetU64(6));
                        }
                    }
                    // beq $a3, $zero, 0x003b1d10
                    bool _skip = ctx->GetU64(7) == ctx->GetU64(0);
                    // addu $a1, $sp, $zero
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // The count at 0x49F628 is raised before sub_003A8AC8 runs, and its address is
                    // kept at sp+0 across the calls.
                    if (!_skip)
                    {
                        // lui $a2, 0x4a
                        ctx->SetS32(6, (int)(0x4A << 16));
                        // lhu $v1, -0x9d8($a2)
                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
                        // addiu $v0, $a2, -0x9d8
                        ctx->SetS32(2, (int)(ctx->GetS32(6) + -2520));
                        // sw $v0, 0x0($sp)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetU64(2));
                        // addiu $v1, $v1, 0x1
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                        // jal 0x003a8ac8
                        ctx->SetU64(31, 3873984);
                        // sh $v1, -0x9d8($a2)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)ctx->GetU64(3));
                        // a1 is reloaded from sp+0 after this returns.
                        sub_003A8AC8(ctx, ram);
                        // lw $a2, 0x24($s0)
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
                        // beq $a2, $zero, 0x003b1ce4
                        bool _noTarget = ctx->GetU64(6) == ctx->GetU64(0);
                        // lw $a1, 0x0($sp)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        // With a null field at 0x24, the handler is skipped but the decrement
                        // still happens.
                        if (!_noTarget)
                        {
                            // lw $v0, 0x0($a2)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                            // lh $a0, 0x118($v0)
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 280)));
                            // lw $v1, 0x11c($v0)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 284));
                            // addiu $a1, $a1, 0x8
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                            // jalr $ra, $v1
                            {
                                // The function is at table slot 0x11C, a0 adds the signed halfword
                                // at 0x118, and a1 is the sp+0 word plus 8.
                                uint _t = ctx->GetU32(3);
                                // 3874020 is 0x3B1CE4, the address past the delay slot.
                                ctx->SetU64(31, 3874020);
                                // addu $a0, $a2, $a0
                                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                                // a0 is final before the jump.
                                RuntimeDispatcher.CallIndirect(_t, ctx, ram);
                            }
                        }
                        // lw $a1, 0x0($sp)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        // lhu $v0, 0x0($a1)
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        // addiu $v0, $v0, -0x1
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        // andi $v1, $v0, 0xffff
                        ctx->SetU64(3, ctx->GetU64(2) & 65535);
                        // bne $v1, $zero, 0x003b1d10
                        bool _stillUsed = ctx->GetU64(3) != ctx->GetU64(0);
                        // sh $v0, 0x0($a1)
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU64(2));
                        // Only a 16-bit result of exactly 0 leads to the call; wrapping from 0
                        // gives 0xFFFF and skips it.
                        if (!_stillUsed)
                        {
                            // lhu $a2, 0x4($a1)
                            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            // lui $v0, 0x53
                            ctx->SetS32(2, (int)(0x53 << 16));
                            // lw $a0, -0x66e8($v0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                            // jal 0x003ad7f8
                            ctx->SetU64(31, 3874064);
                            // addiu $a2, $a2, 0x9
                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                            // Same arguments as in sub_003B1B28: the word at 0x529918, the address
                            // from sp+0, and the halfword at +4 plus 9.
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                }
            }
        }
        // lui $v1, 0x53
        ctx->SetS32(3, (int)(0x53 << 16));
        // lw $v0, -0x5414($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        // lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld $ra, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // addiu $sp, $sp, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
