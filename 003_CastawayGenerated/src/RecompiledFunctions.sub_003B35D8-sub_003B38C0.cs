namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_003B35D8 @ 0x003B35D8
    /// </summary>
    public static void sub_003B35D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the rest of the body is skipped, so no register, stack slot
        // or queue field is touched. The same guard opens every function here.
        if (RuntimeDispatcher.CheckEntry(0x003B35D8u, ctx, ram)) return;

        // addiu   $sp, $sp, 0xffd0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // sq      $s0, 0x20($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(16));
        // sq      $s1, 0x10($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(17));
        // addu    $s0, $a0, $zero
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // sd      $ra, 0($sp)
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
        // lw      $v0, 4($s0)
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4))));
        // beq     $v0, $zero, L_003B366C
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // li      $s1, 0xfffffffb
        ctx->SetS32(17, unchecked((int)(4294967291u)));
        // The count at +4 of the object in a0 is the number of pending entries. When it is zero
        // the loop never runs and only the saved registers are restored.
        if (!isEmpty)
        {
            // lw      $v1, 4($s0)
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4))));
            // Entries are taken from the end of the pointer array at +8. The count is decremented
            // and stored back before the entry is handled, so the entry is already off the queue
            // while its handler runs. With a count of 3, the first pass reads the pointer at
            // array+8 and leaves the count at 2.
            while (true)
            {
                // lw      $a0, 8($s0)
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(8))));
                // addiu   $v1, $v1, 0xffff
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
                // sll     $v0, $v1, 2
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                // sw      $v1, 4($s0)
                Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4)), ctx->GetU32(3));
                // addu    $v0, $v0, $a0
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                // lw      $a1, 0($v0)
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0))));
                // lw      $v1, 0($a1)
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0))));
                // srl     $v0, $v1, 6
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 6));
                // andi    $v0, $v0, 0xfff
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 4095UL));
                // beq     $v0, $zero, L_003B3630
                bool needsCall = ctx->GetU64(2) == ctx->GetU64(0);
                // and     $v0, $v1, $s1
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) & ctx->GetU64(17)));
                // Bits 6 to 17 of the entry's first word decide the path. If they are nonzero, the
                // word is only stored back with bit 2 cleared (mask 0xfffffffb) and no handler
                // runs. If they are zero, the handler is called instead. For example, a word of
                // 0x44 gives (0x44 >> 6) & 0xfff = 1, so 0x40 is written back.
                if (!needsCall)
                {
                    // sw      $v0, 0($a1)
                    Write32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0)), ctx->GetU32(2));
                }
                else
                {
                    // lw      $v0, 8($a1)
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(8))));
                    // lh      $a0, 0x18($v0)
                    ctx->SetS32(4, (short)Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(24))));
                    // lw      $v1, 0x1c($v0)
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(28))));
                    // jalr    $v1
                    ctx->SetU64(31, 3880520UL);
                    // addu    $a0, $a1, $a0
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    // The handler address is the word at +0x1c of the table that the entry's +8
                    // points to. Its a0 is the entry address plus the signed 16-bit offset at
                    // +0x18 of that table. Both $ra and a0 must be set before CallIndirect, in the
                    // same order the machine code uses.
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                }
                // lw      $v0, 4($s0)
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4))));
                // bne     $v0, $zero, L_003B3600
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The count is read again from memory after every entry rather than kept in a
                    // register. Whatever +4 holds once the entry is handled, including any change
                    // the handler made, decides whether the loop continues.
                    break;
                }
                // lw      $v1, 4($s0)
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(4))));
            }
        }
        // L_003B366C
        // lq      $s0, 0x20($sp)
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        // lq      $s1, 0x10($sp)
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
        // ld      $ra, 0($sp)
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)))));
        // addiu   $sp, $sp, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // $s0, $s1 and $ra are restored from the 48-byte frame and $sp is back at its entry value
        // before control is handed on.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Function: sub_003B3668 @ 0x003B3668
    /// </summary>
    public static void sub_003B3668(CpuContext* ctx, byte* ram)
    {
        // Points the handle at a0 to a new empty text block with room for a1 bytes and returns a0
        // in v0. Block layout: 16-bit reference count at +0, length at +2, capacity at +4, zero at
        // +6, text starting at +8.
        if (RuntimeDispatcher.CheckEntry(0x003B3668u, ctx, ram)) return;

        // addiu   $sp, $sp, 0xffd0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // sq      $s1, 0x10($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(17));
        // sq      $s0, 0x20($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(16));
        // addu    $s1, $a0, $zero
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // beq     $a1, $zero, L_003B36E0
        // sd      $ra, 0($sp)
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
        // A nonzero a1 is turned into a block size by adding 12 and clearing the low two bits. For
        // example, 5 gives 16 and 4 gives 16. A zero a1 allocates nothing: the handle is pointed
        // at one shared fixed block and that block's 16-bit count is raised, so it is later
        // released like any other block.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // lui     $v0, 0xffff
            ctx->SetS32(2, unchecked((int)(4294901760u)));
            // addiu   $s0, $a1, 0xc
            ctx->SetS32(16, (int)(ctx->GetS32(5) + 12));
            // lui     $v1, 0x53
            ctx->SetS32(3, 5439488);
            // ori     $v0, $v0, 0xfffc
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | (ulong)((ulong)65532UL)));
            // and     $s0, $s0, $v0
            ctx->SetU64(16, (ulong)(ctx->GetU64(16) & ctx->GetU64(2)));
            // lw      $a0, -0x66e8($v1)
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294940952u)));
            // jal     sub_003AD6B8
            ctx->SetU64(31, 3880608UL);
            // addu    $a1, $s0, $zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // The allocator is passed the word loaded from a fixed global, plus the rounded size.
            // The block pointer it returns is stored into the handle first, and the header fields
            // are then written through the handle. The capacity stored at +4 is size minus 9, so
            // 16 bytes give a capacity of 7.
            sub_003AD6B8(ctx, ram);
            // sw      $v0, 0($s1)
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0)), ctx->GetU32(2));
            // li      $v1, 0x1
            ctx->SetS32(3, 1);
            // sh      $v1, 0($v0)
            Write16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0)), (ushort)ctx->GetU32(3));
            // addiu   $s0, $s0, 0xfffffff7
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -9));
            // lw      $v0, 0($s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // sh      $s0, 4($v0)
            Write16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(4)), (ushort)ctx->GetU32(16));
            // lw      $v1, 0($s1)
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // sh      $zero, 2($v1)
            Write16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(2)), (ushort)ctx->GetU32(0));
            // lw      $v0, 0($s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // sh      $zero, 6($v0)
            Write16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(6)), (ushort)ctx->GetU32(0));
            // lw      $v1, 0($s1)
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // b       L_003B36F8
            // sb      $zero, 8($v1)
            Write8(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(8)), (byte)ctx->GetU32(0));
        }
        else
        {
            // lui     $a0, 0x4a
            ctx->SetS32(4, 4849664);
            // addiu   $v1, $a0, -0x9d8
            ctx->SetS32(3, (int)(ctx->GetS32(4) + -2520));
            // sw      $v1, 0($s1)
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0)), ctx->GetU32(3));
            // lhu     $v0, -0x9d8($a0)
            ctx->SetZ32(2, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(4) + 4294964776u))));
            // addiu   $v0, $v0, 0x1
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            // sh      $v0, -0x9d8($a0)
            Write16(ctx, ram, (uint)(ctx->GetU32(4) + 4294964776u), (ushort)ctx->GetU32(2));
        }
        // L_003B36F8
        // addu    $v0, $s1, $zero
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // lq      $s0, 0x20($sp)
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        // lq      $s1, 0x10($sp)
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
        // ld      $ra, 0($sp)
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)))));
        // addiu   $sp, $sp, 0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // Both paths return the handle address, not the block, in v0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Function: sub_003B3708 @ 0x003B3708
    /// </summary>
    public static void sub_003B3708(CpuContext* ctx, byte* ram)
    {
        // Like sub_003B3668, but the new block is filled from data: a1 is the source and a2 the
        // length. A zero length takes the shared fixed block and never reads the source.
        if (RuntimeDispatcher.CheckEntry(0x003B3708u, ctx, ram)) return;

        // addiu   $sp, $sp, 0xffb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // sq      $s1, 0x30($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(17));
        // sq      $s2, 0x20($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(18));
        // addu    $s1, $a0, $zero
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // sq      $s3, 0x10($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(19));
        // addu    $s2, $a2, $zero
        ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        // sq      $s0, 0x40($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(16));
        // addu    $s3, $a1, $zero
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // beq     $s2, $zero, L_003B37A4
        // sd      $ra, 0($sp)
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
        // The size rule (length + 12, low two bits cleared) always leaves at least 9 bytes beyond
        // the text. That is enough for the 8-byte header plus a terminator. For example, length 5
        // gives 16 bytes, capacity 7, and the terminator at byte 13.
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            // lui     $v0, 0xffff
            ctx->SetS32(2, unchecked((int)(4294901760u)));
            // lui     $v1, 0x53
            ctx->SetS32(3, 5439488);
            // ori     $v0, $v0, 0xfffc
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | (ulong)((ulong)65532UL)));
            // addiu   $s0, $s2, 0xc
            ctx->SetS32(16, (int)(ctx->GetS32(18) + 12));
            // lw      $a0, -0x66e8($v1)
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294940952u)));
            // and     $s0, $s0, $v0
            ctx->SetU64(16, (ulong)(ctx->GetU64(16) & ctx->GetU64(2)));
            // jal     sub_003AD6B8
            ctx->SetU64(31, 3880784UL);
            // addu    $a1, $s0, $zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // The new block starts with a reference count of 1, written before the copy.
            sub_003AD6B8(ctx, ram);
            // sw      $v0, 0($s1)
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0)), ctx->GetU32(2));
            // li      $v1, 0x1
            ctx->SetS32(3, 1);
            // sh      $v1, 0($v0)
            Write16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(0)), (ushort)ctx->GetU32(3));
            // addiu   $s0, $s0, 0xfffffff7
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -9));
            // addu    $a1, $s3, $zero
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            // addu    $a2, $s2, $zero
            ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            // lw      $v0, 0($s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // sh      $s0, 4($v0)
            Write16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(4)), (ushort)ctx->GetU32(16));
            // lw      $a0, 0($s1)
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // jal     sub_0047C480
            ctx->SetU64(31, 3880828UL);
            // addiu   $a0, $a0, 0x8
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            // sub_0047C480 is passed the text area (block + 8), the source and the length. The
            // length at +2 and the terminator at +8 + length are written only after this call.
            sub_0047C480(ctx, ram);
            // lw      $v1, 0($s1)
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // sh      $s2, 2($v1)
            Write16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(2)), (ushort)ctx->GetU32(18));
            // lw      $a0, 0($s1)
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // sh      $zero, 6($a0)
            Write16(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(6)), (ushort)ctx->GetU32(0));
            // lw      $v0, 0($s1)
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // addu    $v0, $v0, $s2
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(18)));
            // b       L_003B37BC
            // sb      $zero, 8($v0)
            Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(8)), (byte)ctx->GetU32(0));
        }
        else
        {
            // lui     $a0, 0x4a
            ctx->SetS32(4, 4849664);
            // addiu   $v1, $a0, -0x9d8
            ctx->SetS32(3, (int)(ctx->GetS32(4) + -2520));
            // sw      $v1, 0($s1)
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0)), ctx->GetU32(3));
            // lhu     $v0, -0x9d8($a0)
            ctx->SetZ32(2, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(4) + 4294964776u))));
            // addiu   $v0, $v0, 0x1
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            // sh      $v0, -0x9d8($a0)
            Write16(ctx, ram, (uint)(ctx->GetU32(4) + 4294964776u), (ushort)ctx->GetU32(2));
        }
        // L_003B37BC
        // addu    $v0, $s1, $zero
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // lq      $s0, 0x40($sp)
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64))));
        // lq      $s1, 0x30($sp)
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
        // lq      $s2, 0x20($sp)
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        // lq      $s3, 0x10($sp)
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
        // ld      $ra, 0($sp)
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)))));
        // addiu   $sp, $sp, 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Function: sub_003B37D8 @ 0x003B37D8
    /// </summary>
    public static void sub_003B37D8(CpuContext* ctx, byte* ram)
    {
        // Appends the block of the handle at a1 to the handle at a0 and returns a0 in v0. An empty
        // destination does not copy; it takes a share of the source block instead.
        if (RuntimeDispatcher.CheckEntry(0x003B37D8u, ctx, ram)) return;

        // addiu   $sp, $sp, 0xffb0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // sq      $s1, 0x30($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(17));
        // sq      $s3, 0x10($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(19));
        // addu    $s1, $a0, $zero
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // sq      $s0, 0x40($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(16));
        // sq      $s2, 0x20($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(18));
        // sd      $ra, 0($sp)
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
        // lw      $v0, 0($s1)
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
        // lhu     $s2, 2($v0)
        ctx->SetZ32(18, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(2)))));
        // bne     $s2, $zero, L_003B384C
        // addu    $s3, $a1, $zero
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // The source count is raised before the destination's old block is released. If both
        // handles already point at the same block, its count therefore never reaches zero in
        // between: a count of 2 goes to 3 and back to 2.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            // lw      $v1, 0($s3)
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(0))));
            // lhu     $v0, 0($v1)
            ctx->SetZ32(2, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(0)))));
            // addiu   $v0, $v0, 0x1
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            // sh      $v0, 0($v1)
            Write16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(0)), (ushort)ctx->GetU32(2));
            // lw      $a1, 0($s1)
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
            // lhu     $v0, 0($a1)
            ctx->SetZ32(2, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0)))));
            // addiu   $v0, $v0, 0xffff
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // andi    $v1, $v0, 0xffff
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) & (ulong)(65535UL)));
            // bne     $v1, $zero, L_003B3844
            // sh      $v0, 0($a1)
            Write16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0)), (ushort)ctx->GetU32(2));
            // The count is 16 bits wide, so the zero test uses only the low half of the
            // decremented value.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // lhu     $a2, 4($a1)
                ctx->SetZ32(6, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(4)))));
                // lui     $v0, 0x53
                ctx->SetS32(2, 5439488);
                // lw      $a0, -0x66e8($v0)
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                // jal     sub_003AD7F8
                ctx->SetU64(31, 3881024UL);
                // addiu   $a2, $a2, 0x9
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                // The block is freed with capacity + 9, which is exactly the size it was allocated
                // with, since capacity = size - 9. For example, capacity 7 frees 16 bytes.
                sub_003AD7F8(ctx, ram);
            }
            // L_003B3844
            // lw      $v1, 0($s3)
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(0))));
            // addu    $v0, $s1, $zero
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // b       L_003B38A0
            // sw      $v1, 0($s1)
            Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0)), ctx->GetU32(3));
        }
        else
        {
            // L_003B384C
            // lw      $v0, 0($s3)
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(0))));
            // lhu     $s0, 2($v0)
            ctx->SetZ32(16, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(2)))));
            // beq     $s0, $zero, L_003B389C
            // addu    $a0, $s1, $zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // An empty source leaves the destination as it is, with no call made.
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // addu    $a1, $s2, $s0
                ctx->SetS32(5, (int)(ctx->GetS32(18) + ctx->GetS32(16)));
                // addu    $t1, $a1, $zero
                ctx->SetU64(9, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                // addu    $a2, $zero, $zero
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // addu    $a3, $s2, $zero
                ctx->SetU64(7, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                // jal     sub_003B4FD8
                ctx->SetU64(31, 3881080UL);
                // addu    $t0, $zero, $zero
                ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // sub_003B4FD8 is passed the handle, the new total length in both a1 and t1, the
                // old length in a3, and zero in a2 and t0.
                sub_003B4FD8(ctx, ram);
                // lw      $a0, 0($s1)
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(0))));
                // addiu   $a2, $s0, 0x1
                ctx->SetS32(6, (int)(ctx->GetS32(16) + 1));
                // lw      $a1, 0($s3)
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + (uint)(0))));
                // addiu   $a0, $a0, 0x8
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                // addu    $a0, $a0, $s2
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(18)));
                // jal     sub_00463750
                ctx->SetU64(31, 3881108UL);
                // addiu   $a1, $a1, 0x8
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                // The destination pointer is read from the handle again after sub_003B4FD8 rather
                // than reused. The copy starts at text + old length and moves source length + 1
                // bytes, so the terminator is carried along. For example, lengths 3 and 4 copy 5
                // bytes starting at text offset 3.
                sub_00463750(ctx, ram);
            }
            // L_003B389C
            // addu    $v0, $s1, $zero
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        }
        // L_003B38A0
        // lq      $s0, 0x40($sp)
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64))));
        // lq      $s1, 0x30($sp)
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
        // lq      $s2, 0x20($sp)
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        // lq      $s3, 0x10($sp)
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
        // ld      $ra, 0($sp)
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)))));
        // addiu   $sp, $sp, 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Function: sub_003B38B8 @ 0x003B38B8
    /// </summary>
    public static void sub_003B38B8(CpuContext* ctx, byte* ram)
    {
        // Raises $sp by 144 and then runs sub_003B38C0, which takes 96 back, so its frame sits 48
        // bytes above the entry $sp. There is no OnReturn here; sub_003B38C0 issues it.
        if (RuntimeDispatcher.CheckEntry(0x003B38B8u, ctx, ram)) return;

        // b       L_003B38C0
        // addiu   $sp, $sp, 0x90
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        sub_003B38C0(ctx, ram);
    }

    /// <summary>
    /// Function: sub_003B38C0 @ 0x003B38C0
    /// </summary>
    public static void sub_003B38C0(CpuContext* ctx, byte* ram)
    {
        // Appends the text at a1 to the handle at a0, or, when the handle is empty, replaces its
        // block with a new one built from that text. Returns a0 in v0.
        if (RuntimeDispatcher.CheckEntry(0x003B38C0u, ctx, ram)) return;

        // addiu   $sp, $sp, 0xffa0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        // sq      $s2, 0x30($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(18));
        // sq      $s3, 0x20($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(19));
        // addu    $s2, $a0, $zero
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // sq      $s0, 0x50($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80)), ctx->GetVec(16));
        // sq      $s1, 0x40($sp)
        Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64)), ctx->GetVec(17));
        // sd      $ra, 0x10($sp)
        Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetU64(31));
        // lw      $v0, 0($s2)
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
        // lhu     $s1, 2($v0)
        ctx->SetZ32(17, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(2)))));
        // bne     $s1, $zero, L_003B3968
        // addu    $s3, $a1, $zero
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            // jal     sub_003B5168
            ctx->SetU64(31, 3881204UL);
            // addu    $a0, $sp, $zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // a1 still holds the text at this call, and the new handle is built at 0($sp). That
            // slot is why $ra is saved at 0x10 instead of 0.
            sub_003B5168(ctx, ram);
            // lw      $v1, 0($sp)
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0))));
            // lhu     $v0, 0($v1)
            ctx->SetZ32(2, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(0)))));
            // addiu   $v0, $v0, 0x1
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            // sh      $v0, 0($v1)
            Write16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(0)), (ushort)ctx->GetU32(2));
            // lw      $a1, 0($s2)
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
            // lhu     $v0, 0($a1)
            ctx->SetZ32(2, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0)))));
            // addiu   $v0, $v0, 0xffff
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // andi    $v1, $v0, 0xffff
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) & (ulong)(65535UL)));
            // bne     $v1, $zero, L_003B3934
            // sh      $v0, 0($a1)
            Write16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0)), (ushort)ctx->GetU32(2));
            // The destination's old block is released only after the new block's count was raised,
            // matching the order used in sub_003B37D8.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // lhu     $a2, 4($a1)
                ctx->SetZ32(6, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(4)))));
                // lui     $v0, 0x53
                ctx->SetS32(2, 5439488);
                // lw      $a0, -0x66e8($v0)
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                // jal     sub_003AD7F8
                ctx->SetU64(31, 3881264UL);
                // addiu   $a2, $a2, 0x9
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                // Freed with the capacity + 9 size that was allocated.
                sub_003AD7F8(ctx, ram);
            }
            // L_003B3934
            // lw      $a1, 0($sp)
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0))));
            // sw      $a1, 0($s2)
            Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0)), ctx->GetU32(5));
            // lhu     $v0, 0($a1)
            ctx->SetZ32(2, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0)))));
            // addiu   $v0, $v0, 0xffff
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            // andi    $v1, $v0, 0xffff
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) & (ulong)(65535UL)));
            // bne     $v1, $zero, L_003B39B0
            // sh      $v0, 0($a1)
            Write16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(0)), (ushort)ctx->GetU32(2));
            // The temporary handle's own reference is dropped after the destination takes one. A
            // block just built with count 1 goes 1 → 2 → 1, so it survives, owned only by the
            // destination.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // lhu     $a2, 4($a1)
                ctx->SetZ32(6, (uint)(Read16(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(4)))));
                // lui     $v0, 0x53
                ctx->SetS32(2, 5439488);
                // lw      $a0, -0x66e8($v0)
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952u)));
                // jal     sub_003AD7F8
                ctx->SetU64(31, 3881312UL);
                // addiu   $a2, $a2, 0x9
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                // Reached only if the destination's share was already gone.
                sub_003AD7F8(ctx, ram);
            }
        }
        else
        {
            // L_003B3968
            // jal     sub_0047CA6C
            ctx->SetU64(31, 3881328UL);
            // addu    $a0, $s3, $zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            // The length used for the append comes back from sub_0047CA6C in v0. Zero means
            // nothing is appended and the destination is left unchanged.
            sub_0047CA6C(ctx, ram);
            // addu    $s0, $v0, $zero
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // beq     $s0, $zero, L_003B39B0
            // addu    $a1, $s1, $s0
            ctx->SetS32(5, (int)(ctx->GetS32(17) + ctx->GetS32(16)));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // addu    $a0, $s2, $zero
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                // addu    $t1, $a1, $zero
                ctx->SetU64(9, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                // addu    $a2, $zero, $zero
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // addu    $a3, $s1, $zero
                ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // jal     sub_003B4FD8
                ctx->SetU64(31, 3881364UL);
                // addu    $t0, $zero, $zero
                ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // As in sub_003B37D8: the handle, the new total length in a1 and t1, the old
                // length in a3, and zeros in a2 and t0.
                sub_003B4FD8(ctx, ram);
                // lw      $a0, 0($s2)
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)(0))));
                // addu    $a1, $s3, $zero
                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                // addiu   $a2, $s0, 0x1
                ctx->SetS32(6, (int)(ctx->GetS32(16) + 1));
                // addiu   $a0, $a0, 0x8
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                // jal     sub_00463750
                ctx->SetU64(31, 3881388UL);
                // addu    $a0, $a0, $s1
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                // The handle is read again after the call. The copy of length + 1 bytes lands at
                // text + old length and includes the terminator.
                sub_00463750(ctx, ram);
            }
        }
        // L_003B39B0
        // addu    $v0, $s2, $zero
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        // lq      $s0, 0x50($sp)
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(80))));
        // lq      $s1, 0x40($sp)
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(64))));
        // lq      $s2, 0x30($sp)
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
        // lq      $s3, 0x20($sp)
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
        // ld      $ra, 0x10($sp)
        ctx->SetU64(31, (ulong)(Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)))));
        // addiu   $sp, $sp, 0x60
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        // $s0 to $s3 and $ra come back from the 96-byte frame, with $ra taken from 0x10 because 0
        // held the temporary handle.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
