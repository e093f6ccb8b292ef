using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // ======================================================================
    // Function: func_001DE0C0
    // PS2: 0x001DE0C0 .. 0x001DE0DC
    // ======================================================================
    public static unsafe void sub_001DE0C0(CpuContext* ctx, byte* ram)
    {
        // Returns 1 only when the signed halfword at a0+2 is 2 or 6 and the halfword at a0+8 is
        // not 0x13; otherwise 0. The xor with 0x13 is zero only on equality, and the unsigned "0 <
        // v0" turns any nonzero result, sign-extended negatives included, into 1. It makes no
        // call, so ra is not saved.
        if (RuntimeDispatcher.CheckEntry(0x001DE0C0, ctx, ram)) return;

        // loc_001DE0C0:
        // lh $v1, 0x0002($a0)  # $v1 = hword[...]
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u)))); // type: s32
        // addiu $v0, $zero, 2
        ctx->SetS32(2, 2);
        // beq $v1, $v0, 0x1de0e8  # if ($v1 == $v0)
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            // lh $v0, 0x0008($a0)  # $v0 = hword[...]
            ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8u)))); // type: s32
            // xori $v0, $v0, 0x13  # $v0 = $v0 ^ 0x13
            ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(19u));
            // sltu $v0, $zero, $v0  # $v0 = (0 < $v0) ? 1 : 0 (unsigned)
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        else
        {
            // addiu $v0, $zero, 6
            ctx->SetS32(2, 6);
            // beq $v1, $v0, 0x1de0e8  # if ($v1 == $v0)
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // lh $v0, 0x0008($a0)  # $v0 = hword[...]
                ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 8u)))); // type: s32
                // xori $v0, $v0, 0x13  # $v0 = $v0 ^ 0x13
                ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(19u));
                // sltu $v0, $zero, $v0  # $v0 = (0 < $v0) ? 1 : 0 (unsigned)
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                // jr $ra
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
            else
            {
                // addu $v0, $zero, $zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // jr $ra
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }
    }

    // ======================================================================
    // Function: func_001DE0F8
    // PS2: 0x001DE0F8 .. 0x001DE198  [start]
    // ======================================================================
    public static unsafe void sub_001DE0F8(CpuContext* ctx, byte* ram)
    {
        // Maps the result r of sub_001B2BA8 to a code. Index r-1 is cut to signed 16 bits, and the
        // unsigned compare against 6 rejects both negatives and values of 6 or more, so only r =
        // 1..6 read the word table at 0x4B85B0 (0x4C0000 - 0x7A50). Example: r = 3 reads 0x4B85B8;
        // r = 0 gives index -1, which is out of range and returns 2.
        if (RuntimeDispatcher.CheckEntry(0x001DE0F8, ctx, ram)) return;

        // loc_001DE0F8:
        // addiu $sp, $sp, -32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // sq $s0, 16($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // sd $ra, 0($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x1b2ba8
        ctx->SetU64(31, 1958156ul);
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // s0 takes a0 in the jal delay slot, which runs before the call, so s0 carries the
        // argument across it. ra holds 0x1DE10C, the address after the delay slot.
        sub_001B2BA8(ctx, ram);
        // addiu $v0, $v0, -1
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // sll $v0, $v0, 0x10
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
        // sra $v1, $v0, 0x10
        ctx->SetS32(3, ctx->GetS32(2) >> 16);
        // sltiu $v0, $v1, 6
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < (ulong)(6u)) ? 1 : 0));
        // beq $v0, $zero
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // lui $v0, 0x4c  # $v0 = 4980736
        ctx->SetS32(2, 4980736);
        // outOfRange must be sampled before v0 is overwritten. The lui sits in the branch delay
        // slot and runs on both paths, and it leaves 0x4C0000 as the table base.
        if (!outOfRange)
        {
            // sll $v1, $v1, 2
            ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
            // addiu $v0, $v0, -0x7a50  # $v0 = $v0 + -31312
            ctx->SetS32(2, ctx->GetS32(2) + -31312);
            // addu $v1, $v1, $v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // lw $a0, 0x0($v1)  # $a0 = load32(...)
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));

            // jr $a0 (indirect)
            switch (ctx->GetU32(4))
            {
                // Each case matches one word the table can hold and sets the code this routine
                // returns.
                case 0x001de13c:
                    // addu $a0, $s0, $zero
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal 0x1b3048
                    ctx->SetU64(31, 1958216ul);
                    // addiu $a1, $zero, 0x1a
                    ctx->SetS32(5, 26);
                    sub_001B3048(ctx, ram);
                    // addiu $a0, $zero, 9
                    ctx->SetS32(4, 9);
                    // addiu $v1, $zero, 1
                    ctx->SetS32(3, 1);
                    // movn $v1, $a0, $v0
                    if (ctx->GetU64(2) != 0ul)
                    {
                        // movn: v1 stays 1 unless sub_001B3048(s0, 26) returned nonzero, in which
                        // case it becomes 9.
                        ctx->SetU64(3, ctx->GetU64(4));
                    }
                    // addu $v0, $v1, $zero
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    break;
                case 0x001de15c:
                    // addiu $v0, $zero, 1
                    ctx->SetS32(2, 1);
                    break;
                case 0x001de164:
                    // addiu $v0, $zero, 4
                    ctx->SetS32(2, 4);
                    break;
                case 0x001de16c:
                    // addiu $v0, $zero, 3
                    ctx->SetS32(2, 3);
                    break;
                case 0x001de174:
                    // addiu $v0, $zero, 5
                    ctx->SetS32(2, 5);
                    break;
                case 0x001de17c:
                    // addiu $v0, $zero, 6
                    ctx->SetS32(2, 6);
                    break;
                default:
                    // A table word not listed above goes to the dispatcher, and this method
                    // returns at once. s0 and ra are not reloaded and sp is not raised here.
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        else
        {
            // addiu $v0, $zero, 2
            ctx->SetS32(2, 2);
        }

        // lq $s0, 16($sp)  # load128
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0($sp)  # load64
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // sp is raised just before OnReturn because that add was the jr delay slot. s0 and ra are
        // reloaded first, while sp still points at this 32-byte frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE198
    // PS2: 0x001DE198 .. 0x001DE198  [leaf]
    // ======================================================================
    public static unsafe void sub_001DE198(CpuContext* ctx, byte* ram)
    {
        // Returns the signed halfword at a0+10.
        if (RuntimeDispatcher.CheckEntry(0x001DE198, ctx, ram)) return;

        // loc_001DE198:
        // lh $v0, 0x000a($a0)  # $v0 = hword[...]
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 10u)))); // type: s32
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE1A0
    // PS2: 0x001DE1A0 .. 0x001DE280  [start]
    // ======================================================================
    public static unsafe void sub_001DE1A0(CpuContext* ctx, byte* ram)
    {
        // Returns a value chosen by a1. The low 16 bits of a1 are sign-extended into s0, and a1 is
        // passed to sub_0024DE38 already shifted left by 16. A null result returns 0. Otherwise
        // index s0-1, cut to signed 16 bits, picks a word from the table at 0x4B85D0 (0x4C0000 -
        // 0x7A30) when it is below 6 unsigned; any other index returns 0. The frame is 48 bytes:
        // result buffer at sp+0..5, ra at sp+16, s0 at sp+32.
        if (RuntimeDispatcher.CheckEntry(0x001DE1A0, ctx, ram)) return;

        // loc_001DE1A0:
        // addiu $sp, $sp, -48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // sll $a1, $a1, 0x10
        ctx->SetS32(5, (int)(ctx->GetU32(5)) << 16);
        // sq $s0, 32($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sd $ra, 16($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // jal 0x24de38
        ctx->SetU64(31, 1958328ul);
        // sra $s0, $a1, 0x10
        ctx->SetS32(16, ctx->GetS32(5) >> 16);
        sub_0024DE38(ctx, ram);
        // addu $a2, $v0, $zero
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        // beq $a2, $zero
        bool noObject = ctx->GetU64(6) == ctx->GetU64(0);
        // addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // v0 = 0 was set in the delay slot, so the null path already returns 0.
        if (!noObject)
        {
            // addiu $v0, $s0, -1
            ctx->SetS32(2, ctx->GetS32(16) + -1);
            // sll $v0, $v0, 0x10
            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
            // sra $a1, $v0, 0x10
            ctx->SetS32(5, ctx->GetS32(2) >> 16);
            // sltiu $v1, $a1, 6
            ctx->SetU64(3, (ulong)((ctx->GetU64(5) < (ulong)(6u)) ? 1 : 0));
            // beq $v1, $zero
            bool outOfRange = ctx->GetU64(3) == ctx->GetU64(0);
            // lui $v0, 0x4c  # $v0 = 4980736
            ctx->SetS32(2, 4980736);
            // clearResult starts true, so out-of-range indices, the 0x1de26c entry and failed
            // lookups all end with v0 = 0.
            bool clearResult = true;
            if (!outOfRange)
            {
                // sll $v1, $a1, 2
                ctx->SetS32(3, (int)(ctx->GetU32(5)) << 2);
                // addiu $v0, $v0, -0x7a30  # $v0 = $v0 + -31280
                ctx->SetS32(2, ctx->GetS32(2) + -31280);
                // addu $v1, $v1, $v0
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // lw $a0, 0x0($v1)  # $a0 = load32(...)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));

                // jr $a0 (indirect)
                switch (ctx->GetU32(4))
                {
                    case 0x001de1f4:
                        // addiu $v0, $zero, 0x19
                        ctx->SetS32(2, 25);
                        clearResult = false;
                        break;
                    // Calls sub_0024E6C8(object, 1, 0, sp) and returns the signed halfword at
                    // sp+0, or 0 if the call returned 0. sp+0 is read on both outcomes, but only
                    // the nonzero path keeps the value.
                    case 0x001de1fc:
                    {
                        // addu $a0, $a2, $zero
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        // addiu $a1, $zero, 1
                        ctx->SetS32(5, 1);
                        // addu $a2, $zero, $zero
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // jal 0x24e6c8
                        ctx->SetU64(31, 1958416ul);
                        // addu $a3, $sp, $zero
                        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_0024E6C8(ctx, ram);
                        // beq $v0, $zero
                        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                        // lh $v0, 0x0($sp)  # $v0 = hword[...]
                        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))))); // type: s32
                        clearResult = notFound;
                        break;
                    }
                    // Same query with 4 as a1 and sp+2 as the buffer. The pointer is built with
                    // ori, which equals sp+2 only while bit 1 of sp is clear; the read below
                    // always uses sp+2.
                    case 0x001de220:
                    {
                        // addu $a0, $a2, $zero
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        // addiu $a1, $zero, 4
                        ctx->SetS32(5, 4);
                        // addu $a2, $zero, $zero
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // jal 0x24e6c8
                        ctx->SetU64(31, 1958452ul);
                        // ori $a3, $sp, 2
                        ctx->SetU64(7, ctx->GetU64(29) | (ulong)(2u));
                        sub_0024E6C8(ctx, ram);
                        // beq $v0, $zero
                        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                        // lhu $v0, 0x2($sp)  # $v0 = hword[...]
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u))); // type: u32
                        // lhu followed by a shift left and right by 16 sign-extends the halfword,
                        // which gives the same value lh would.
                        if (!notFound)
                        {
                            // sll $v0, $v0, 0x10
                            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
                            // sra $v0, $v0, 0x10
                            ctx->SetS32(2, ctx->GetS32(2) >> 16);
                        }
                        clearResult = notFound;
                        break;
                    }
                    // Same query with 5 as a1 and sp+4 as the buffer. It is built with ori like
                    // the case above.
                    case 0x001de244:
                    {
                        // addu $a0, $a2, $zero
                        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                        // addiu $a1, $zero, 5
                        ctx->SetS32(5, 5);
                        // addu $a2, $zero, $zero
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // jal 0x24e6c8
                        ctx->SetU64(31, 1958488ul);
                        // ori $a3, $sp, 4
                        ctx->SetU64(7, ctx->GetU64(29) | (ulong)(4u));
                        sub_0024E6C8(ctx, ram);
                        // beq $v0, $zero
                        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                        // lhu $v0, 0x4($sp)  # $v0 = hword[...]
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u))); // type: u32
                        if (!notFound)
                        {
                            // sll $v0, $v0, 0x10
                            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
                            // sra $v0, $v0, 0x10
                            ctx->SetS32(2, ctx->GetS32(2) >> 16);
                        }
                        clearResult = notFound;
                        break;
                    }
                    case 0x001de26c:
                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
            }
            if (clearResult)
            {
                // addu $v0, $zero, $zero
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }

        // lq $s0, 32($sp)  # load128
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // ld $ra, 16($sp)  # load64
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE280
    // PS2: 0x001DE280 .. 0x001DE288
    // ======================================================================
    public static unsafe void sub_001DE280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DE280, ctx, ram)) return;

        // loc_001DE280:
        // addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE288
    // PS2: 0x001DE288 .. 0x001DE290
    // ======================================================================
    public static unsafe void sub_001DE288(CpuContext* ctx, byte* ram)
    {
        // Raises sp by 48 without reloading any saved register, then continues into sub_001DE290
        // as a plain jump. ra is left as it was, so that routine returns through the current ra.
        if (RuntimeDispatcher.CheckEntry(0x001DE288, ctx, ram)) return;

        // loc_001DE288:
        // addiu $sp, $sp, 48
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // j 0x1de290
        sub_001DE290(ctx, ram);
    }

    // ======================================================================
    // Function: func_001DE290
    // PS2: 0x001DE290 .. 0x001DE2C0  [start]
    // ======================================================================
    public static unsafe void sub_001DE290(CpuContext* ctx, byte* ram)
    {
        // Shifts the arguments down one place and calls sub_001B3048(a1, a2), returning its
        // result. When a1 is 0 it returns 0 without the call. ra is saved because the jal
        // overwrites it, and it is reloaded on both paths.
        if (RuntimeDispatcher.CheckEntry(0x001DE290, ctx, ram)) return;

        // loc_001DE290:
        // addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // addu $a0, $a1, $zero
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // sd $ra, 0($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // beq $a0, $zero
        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        // addu $a1, $a2, $zero
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        if (!isNull)
        {
            // jal 0x1b3048
            ctx->SetU64(31, 1958572ul);
            sub_001B3048(ctx, ram);
            // ld $ra, 0($sp)  # $ra = load64(...)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            // addu $v0, $zero, $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // ld $ra, 0($sp)  # $ra = load64(...)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE2C8
    // PS2: 0x001DE2C8 .. 0x001DE2E0
    // ======================================================================
    public static unsafe void sub_001DE2C8(CpuContext* ctx, byte* ram)
    {
        // Flips bit 0 of the word at 0x004923AC (0x490000 + 0x23AC) and leaves the new word in v0;
        // other bits stay as they were. Example: 2 becomes 3, 1 becomes 0.
        if (RuntimeDispatcher.CheckEntry(0x001DE2C8, ctx, ram)) return;

        // loc_001DE2C8:
        // lui $v1, 0x49  # $v1 = 4784128
        ctx->SetS32(3, 4784128);
        // lw $v0, 0x23ac($v1)  # $v0 = load32(...)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9132u)));
        // xori $v0, $v0, 1  # $v0 = $v0 ^ 1
        ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(1u));
        // sw $v0, 0x23ac($v1)  # store32(...)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 9132u, ctx->GetU32(2));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE2E0
    // PS2: 0x001DE2E0 .. 0x001DE2F8
    // ======================================================================
    public static unsafe void sub_001DE2E0(CpuContext* ctx, byte* ram)
    {
        // Flips bit 0 of the word at 0x004923B0 and returns the new word. sub_001DE2F8 reads this
        // same word.
        if (RuntimeDispatcher.CheckEntry(0x001DE2E0, ctx, ram)) return;

        // loc_001DE2E0:
        // lui $v1, 0x49  # $v1 = 4784128
        ctx->SetS32(3, 4784128);
        // lw $v0, 0x23b0($v1)  # $v0 = load32(...)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9136u)));
        // xori $v0, $v0, 1  # $v0 = $v0 ^ 1
        ctx->SetU64(2, ctx->GetU64(2) ^ (ulong)(1u));
        // sw $v0, 0x23b0($v1)  # store32(...)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 9136u, ctx->GetU32(2));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE2F8
    // PS2: 0x001DE2F8 .. 0x001DE308
    // ======================================================================
    public static unsafe void sub_001DE2F8(CpuContext* ctx, byte* ram)
    {
        // Returns the word at 0x004923B0, the one sub_001DE2E0 flips.
        if (RuntimeDispatcher.CheckEntry(0x001DE2F8, ctx, ram)) return;

        // loc_001DE2F8:
        // lui $v1, 0x49  # $v1 = 4784128
        ctx->SetS32(3, 4784128);
        // lw $v0, 0x23b0($v1)  # $v0 = load32(...)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9136u)));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE308
    // PS2: 0x001DE308 .. 0x001DE388  [start]
    // ======================================================================
    public static unsafe void sub_001DE308(CpuContext* ctx, byte* ram)
    {
        // Walks a circular list whose head word sits at a0+0x388C. The head's own address (a0 +
        // 14476) is the sentinel, kept in s0. For each node it calls sub_001B4520 with a0 = the
        // entry a0, a1 = the signed halfword at the start of the record the node's +8 word points
        // to, and a2 = a3 = 0. The frame is 96 bytes, with ra at 48, s1 at 64 and s0 at 80.
        if (RuntimeDispatcher.CheckEntry(0x001DE308, ctx, ram)) return;

        // loc_001DE308:
        // addiu $sp, $sp, -96
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // sq $s1, 64($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // sq $s0, 80($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sd $ra, 48($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // addiu $v1, $s1, 0x388c
        ctx->SetS32(3, ctx->GetS32(17) + 14476);
        // lw $v0, 0x388c($s1)  # $v0 = load32(...)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 14476u)));
        // sw $v1, 16($sp)  # store32(...)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        // beq $v0, $v1
        bool listEmpty = ctx->GetU64(2) == ctx->GetU64(3);
        // sw $v0, 0($sp)  # store32(...)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        // A head that points to itself means the list is empty, and the loop body never runs.
        if (!listEmpty)
        {
            // addu $s0, $v1, $zero
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            bool more;
            // sp+0 holds the node to visit. Before each call it is replaced by that node's +0
            // word, the next node. sp+16 and sp+32 receive copies of the current node, and sp+16
            // is reset to the sentinel at the end of each pass.
            do
            {
                // lw $v1, 0($sp)  # $v1 = load32(...)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                // addu $a0, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // addu $a2, $zero, $zero
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // addu $a3, $zero, $zero
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // lw $v0, 0x8($v1)  # $v0 = load32(...)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
                // lh $a1, 0x0($v0)  # $a1 = hword[...]
                ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))))); // type: s32
                // sw $v1, 32($sp)  # store32(...)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                // lw $v0, 0x0($v1)  # $v0 = load32(...)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                // sw $v1, 16($sp)  # store32(...)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                // jal 0x1b4520
                ctx->SetU64(31, 1958756ul);
                // sw $v0, 0x0($sp)  # store32(...)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                // The next pointer was saved to sp+0 before this call, so the walk never rereads
                // the current node after the callee runs. The loop stops when that saved pointer
                // equals the sentinel.
                sub_001B4520(ctx, ram);
                // lw $v1, 0x0($sp)  # $v1 = load32(...)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                // bne $v1, $s0
                more = ctx->GetU64(3) != ctx->GetU64(16);
                // sw $s0, 16($sp)  # store32(...)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(16));
            } while (more);
        }
        // lq $s0, 80($sp)  # load128
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lq $s1, 64($sp)  # load128
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // ld $ra, 48($sp)  # $ra = load64(...)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE388
    // PS2: 0x001DE388 .. 0x001DE420
    // ======================================================================
    public static unsafe void sub_001DE388(CpuContext* ctx, byte* ram)
    {
        // s1 and s0 keep the entry a0 and a1 across both calls. The word passed to sub_00254590
        // comes from 0x0050A69C, because 0x00510000 + 0xFFFFA69C wraps in 32 bits to that address.
        // A null result skips all work.
        if (RuntimeDispatcher.CheckEntry(0x001DE388, ctx, ram)) return;

        // loc_001DE388:
        // addiu $sp, $sp, -48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // lui $v0, 0x51  # $v0 = 5308416
        ctx->SetS32(2, 5308416);
        // sq $s1, 16($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s0, 32($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // lw $a0, -0x5964($v0)  # $a0 = load32(...)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
        // sd $ra, 0($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x254590
        ctx->SetU64(31, 1958828ul);
        // addu $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00254590(ctx, ram);
        // beq $v0, $zero
        bool noObject = ctx->GetU64(2) == ctx->GetU64(0);
        // addiu $v1, $zero, 0xe
        ctx->SetS32(3, 14);
        if (!noObject)
        {
            // lw $v0, 0x38($v0)  # $v0 = load32(...)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u)));
            // lh $a0, 0x12($v0)  # $a0 = hword[...]
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u)))); // type: s32
            // beq $a0, $v1
            bool isKind14 = ctx->GetU64(4) == ctx->GetU64(3);
            // addiu $v0, $zero, 8
            ctx->SetS32(2, 8);
            // Kinds 14, 8 and 5 skip all further work; only other kinds go on to sub_001B3FF8. The
            // kind is the signed halfword at +0x12 of the record reached through the object's
            // +0x38 word.
            if (!isKind14)
            {
                // beq $a0, $v0
                bool isKind8 = ctx->GetU64(4) == ctx->GetU64(2);
                // addiu $v0, $zero, 5
                ctx->SetS32(2, 5);
                // beq $a0, $v0
                if (!isKind8 && ctx->GetU64(4) != ctx->GetU64(2))
                {
                    // addu $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal 0x1b3ff8
                    ctx->SetU64(31, 1958880ul);
                    // addu $a1, $s0, $zero
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001B3FF8(ctx, ram);
                    // addu $v1, $v0, $zero
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    // beq $v1, $zero
                    bool noTarget = ctx->GetU64(3) == ctx->GetU64(0);
                    // lui $v0, 0x51  # $v0 = 5308416
                    ctx->SetS32(2, 5308416);
                    // A null result from sub_001B3FF8 skips the indirect call. Otherwise a1 for
                    // that call is the signed halfword at the start of the result.
                    if (!noTarget)
                    {
                        // lh $a1, 0x0($v1)  # $a1 = hword[...]
                        ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))))); // type: s32
                        // lw $a0, -0x5954($v0)  # $a0 = load32(...)
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u)));
                        // lw $v1, 0xc4($a0)  # $v1 = load32(...)
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u)));
                        // addiu $a0, $a0, 0xc4
                        ctx->SetS32(4, ctx->GetS32(4) + 196);
                        // lh $v0, 0x88($v1)  # $v0 = hword[...]
                        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u)))); // type: s32
                        // lw $a2, 0x8c($v1)  # $a2 = load32(...)
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u)));
                        // The object is read from 0x0050A6AC (0x00510000 + 0xFFFFA6AC). The record
                        // at its +0xC4 word supplies both parts of the call: the signed halfword
                        // at +0x88 is added to a0, which already points to object+0xC4, and the
                        // word at +0x8C is the target.
                        uint target = ctx->GetU32(6);
                        // jalr $a2
                        ctx->SetU64(31, 1958924ul);
                        // addu $a0, $a0, $v0
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                        // ra is set to 0x1DE40C, the address after the jalr delay slot. Nothing
                        // reads the callee's result afterwards.
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                }
            }
        }
        // lq $s0, 32($sp)  # load128
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq $s1, 16($sp)  # load128
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra, 0($sp)  # load64
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE420
    // PS2: 0x001DE420 .. 0x001DE438
    // ======================================================================
    public static unsafe void sub_001DE420(CpuContext* ctx, byte* ram)
    {
        // Sign-extends the low 16 bits of a1 and sets bit 14. Example: a1 = 0x12345 gives 0x6345;
        // a1 = 0x8001 gives 0xFFFFFFFFFFFFC001, because the sign bits survive the or.
        if (RuntimeDispatcher.CheckEntry(0x001DE420, ctx, ram)) return;

        // loc_001DE420:
        // sll $v0, $a1, 0x10
        ctx->SetS32(2, (int)(ctx->GetU32(5)) << 16);
        // sra $v0, $v0, 0x10
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        // ori $v0, $v0, 0x4000  # $v0 = $v0 | 16384
        ctx->SetU64(2, ctx->GetU64(2) | (ulong)(16384u));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE430
    // PS2: 0x001DE430 .. 0x001DE438
    // ======================================================================
    public static unsafe void sub_001DE430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001DE430, ctx, ram)) return;

        // loc_001DE430:
        // addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE438
    // PS2: 0x001DE438 .. 0x001DE470
    // ======================================================================
    public static unsafe void sub_001DE438(CpuContext* ctx, byte* ram)
    {
        // Calls sub_002491A8 with a0 untouched, then stores 0x004B6FA0 (0x4B0000 + 0x6FA0) in the
        // first word of a0 and returns a0. The store comes after the call, so it replaces whatever
        // the callee left in that word.
        if (RuntimeDispatcher.CheckEntry(0x001DE438, ctx, ram)) return;

        // loc_001DE438:
        // addiu $sp, $sp, -32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // sq $s0, 16($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // sd $ra, 0($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x2491a8
        ctx->SetU64(31, 1958988ul);
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002491A8(ctx, ram);
        // lui $v1, 0x4b  # $v1 = 4915200
        ctx->SetS32(3, 4915200);
        // addu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // addiu $v1, $v1, 0x6fa0  # $v1 = $v1 + 28576
        ctx->SetS32(3, ctx->GetS32(3) + 28576);
        // ld $ra, 0($sp)  # $ra = load64(...)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // sw $v1, 0($s0)  # store32(...)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // lq $s0, 16($sp)  # load128
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE470
    // PS2: 0x001DE470 .. 0x001DE4A8
    // ======================================================================
    public static unsafe void sub_001DE470(CpuContext* ctx, byte* ram)
    {
        // Same pattern with sub_001EEA50: the call runs first, then the first word of a0 is set to
        // 0x004B6FA0 and a0 is returned.
        if (RuntimeDispatcher.CheckEntry(0x001DE470, ctx, ram)) return;

        // loc_001DE470:
        // addiu $sp, $sp, -32
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // sq $s0, 16($sp)  # store128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // sd $ra, 0($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x1eea50
        ctx->SetU64(31, 1959044ul);
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001EEA50(ctx, ram);
        // lui $v1, 0x4b  # $v1 = 4915200
        ctx->SetS32(3, 4915200);
        // addu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // addiu $v1, $v1, 0x6fa0  # $v1 = $v1 + 28576
        ctx->SetS32(3, ctx->GetS32(3) + 28576);
        // ld $ra, 0($sp)  # $ra = load64(...)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // sw $v1, 0($s0)  # store32(...)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // lq $s0, 16($sp)  # load128
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // ======================================================================
    // Function: func_001DE4A8
    // PS2: 0x001DE4A8 .. 0x001DE4E8  [start]
    // ======================================================================
    public static unsafe void sub_001DE4A8(CpuContext* ctx, byte* ram)
    {
        // Stores 0x004B6FA0 in the first word of a0 before calling sub_00249260, since the store
        // is the jal delay slot. a0 is passed unchanged, and the callee's v0 is returned.
        if (RuntimeDispatcher.CheckEntry(0x001DE4A8, ctx, ram)) return;

        // loc_001DE4A8:
        // addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // lui $v0, 0x4b  # $v0 = 4915200
        ctx->SetS32(2, 4915200);
        // sd $ra, 0($sp)  # store64
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // addu $v1, $a0, $zero
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        // addiu $v0, $v0, 0x6fa0
        ctx->SetS32(2, ctx->GetS32(2) + 28576);
        // jal 0x249260
        ctx->SetU64(31, 1959108ul);
        // sw $v0, 0x0($v1)  # store32(...)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        sub_00249260(ctx, ram);
        // ld $ra, 0($sp)  # $ra = load64(...)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // jr $ra
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
