using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // [0x003A32A8-0x003A34E8)
    public static unsafe void sub_003A32A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A32A8u, ctx, ram)) return;

        // The 0x90-byte frame saves s0..s7 as full 128-bit values and ra as 64 bits. They are
        // reloaded from the same offsets before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -144); //   addiu $sp, $sp, -0x90
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19)); //   sq $s3, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20)); //   sq $s4, 0x40($sp)
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); //   addu $s3, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21)); //   sq $s5, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16)); //   sq $s0, 0x80($sp)
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0)); //   addu $s5, $a1, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17)); //   sq $s1, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18)); //   sq $s2, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22)); //   sq $s6, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23)); //   sq $s7, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); //   sd $ra, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0))); //   lw $a1, 0x0($s5)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0))); //   lw $v0, 0x0($s3)
        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 6)); //   lhu $a2, 0x6($a1)
        ctx->SetS32(2, ctx->GetS32(2) + -1); //   addiu $v0, $v0, -0x1
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))); //   lw $a0, 0x4($s3)
        // The word at +0 must be a power of two for this mask to act as a modulo. For example,
        // hash 0x1234 with 64 slots gives home slot 0x34 (52).
        ctx->SetU64(20, ctx->GetU64(6) & ctx->GetU64(2)); //   and $s4, $a2, $v0
        // Slots are 8 bytes. The word at +0 of a slot is the entry pointer, and zero marks an
        // empty slot.
        ctx->SetS32(3, unchecked((int)ctx->GetU32(20) << 3)); //   sll $v1, $s4, 3
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); //   addu $v1, $v1, $a0
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0))); //   lw $v1, 0x0($v1)
        // A zero home slot means the key is absent. v0 stays 0 and no probing happens.
        bool slotEmpty = ctx->GetU64(3) == ctx->GetU64(0); //   beqz $v1
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v0, $zero, $zero
        if (!slotEmpty)
        {
            sub_003A32A8_Probe(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); //   lq $s0, 0x80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); //   lq $s1, 0x70($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); //   lq $s2, 0x60($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); //   lq $s3, 0x50($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); //   lq $s4, 0x40($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); //   lq $s5, 0x30($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); //   lq $s6, 0x20($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); //   lq $s7, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); //   ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 144); //   addiu $sp, $sp, 0x90
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; //   jr $ra
    }

    /// <summary>
    /// Searches a window of at most 17 slots: the home slot, then up to 8 slots above it, then up
    /// to 8 below it. The window is shifted so it stays inside the table. Returns the matching
    /// slot's address in v0, or 0. A zero slot anywhere in the window ends the search as not found,
    /// even if a later slot would match. Two entries match if they are the same pointer, or if
    /// their 16-bit hashes at +6 are equal and sub_0047DE90 returns 0 for their data at +8.
    /// </summary>
    private static unsafe void sub_003A32A8_Probe(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(2, 4849664); //   lui $v0, 0x4a
        ctx->SetS32(2, ctx->GetS32(2) + -2520); //   addiu $v0, $v0, -0x9d8
        // The address built from 0x4A0000 - 0x9D8 is only compared, never dereferenced. A slot
        // holding it is stepped over and costs one step of the count, unlike a zero slot, which
        // ends the search.
        bool slotDeleted = ctx->GetU64(3) == ctx->GetU64(2); //   beq $v1, $v0
        // Set before the branch so that a marker in the home slot reaches the window code with the
        // backward lower bound already in s2.
        ctx->SetS32(18, ctx->GetS32(20) + -8); //   addiu $s2, $s4, -0x8
        if (!slotDeleted)
        {
            bool sameEntry = ctx->GetU64(3) == ctx->GetU64(5); //   beq $v1, $a1
            ctx->SetS32(2, 1); //   addiu $v0, $zero, 0x1
            if (!sameEntry)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 6)); //   lhu $v0, 0x6($v1)
                // The 16-bit hash test comes first, so the comparison call runs only for equal
                // hashes.
                bool hashDiffers = !(ctx->GetU64(2) == ctx->GetU64(6)); //   bne $v0, $a2
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v0, $zero, $zero
                if (!hashDiffers)
                {
                    ctx->SetS32(4, ctx->GetS32(3) + 8); //   addiu $a0, $v1, 0x8
                    // Before each direct call, $ra is set to a guest address inside this routine's
                    // range, as the jal would do, and the callee returns through it.
                    ctx->SetU64(31, 3814196ul); //   lui $ra, 0x3a
                    ctx->SetS32(5, ctx->GetS32(5) + 8); //   addiu $a1, $a1, 0x8
                    sub_0047DE90(ctx, ram); //   jal DMAtag_0047de90
                    // sltiu maps a zero comparison result to 1 (match) and anything else to 0.
                    ctx->SetU64(2, (ctx->GetU64(2) < 1 ? 1UL : 0UL)); //   sltiu $v0, $v0, 0x1
                }
            }
            bool noMatch = ctx->GetU64(2) == ctx->GetU64(0); //   beqz $v0
            ctx->SetS32(2, unchecked((int)ctx->GetU32(20) << 3)); //   sll $v0, $s4, 3
            if (!noMatch)
            {
                // The result is the slot address (bucket base + index * 8), not the entry pointer
                // it holds.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))); //   lw $v1, 0x4($s3)
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); //   addu $v0, $v1, $v0
                return;
            }
            ctx->SetS32(18, ctx->GetS32(20) + -8); //   addiu $s2, $s4, -0x8
        }
        // Window bounds, upper in a0 and lower in s2. With 64 slots and home 60, the upper bound
        // clamps to 63 and the lower moves to 64 - 17 = 47, so slots 61..63 and 59..47 are
        // checked. With home 100 in a larger table, slots 101..108 and 99..92 are checked.
        if (!(ctx->GetS64(18) < 0)) //   bgez $s2
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0))); //   lw $v1, 0x0($s3)
            ctx->SetS32(4, ctx->GetS32(20) + 8); //   addiu $a0, $s4, 0x8
            ctx->SetS32(5, ctx->GetS32(3) + -1); //   addiu $a1, $v1, -0x1
            ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(4) ? 1UL : 0UL)); //   slt $v0, $a1, $a0
            bool fitsForward = ctx->GetU64(2) == ctx->GetU64(0); //   beqz $v0
            ctx->SetS32(2, -1); //   addiu $v0, $zero, -0x1
            if (!fitsForward)
            {
                // Lowering the bound to count - 17 keeps the window at 17 slots when the top is
                // clamped. The lower bound is clamped to 0 when the count is 16 or less, so such
                // tables are scanned whole.
                ctx->SetS32(18, ctx->GetS32(3) + -17); //   addiu $s2, $v1, -0x11
                ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(18) ? 1UL : 0UL)); //   slt $v0, $v0, $s2
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0)); //   addu $a0, $a1, $zero
                if (ctx->GetU64(2) == 0) //   beqz $v0
                {
                    ctx->SetU64(18, ctx->GetU64(0)); //   addu $s2, $zero, $zero
                }
            }
        }
        else
        {
            // Home slot below 8: the lower bound is 0 and the upper bound is 16, or the last slot
            // when the table has 16 slots or fewer.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0))); //   lw $v0, 0x0($s3)
            ctx->SetS32(4, 16); //   addiu $a0, $zero, 0x10
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $s2, $zero, $zero
            ctx->SetS32(3, ctx->GetS32(2) + -1); //   addiu $v1, $v0, -0x1
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL)); //   slt $v0, $a0, $v0
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(4, ctx->GetU64(3)); //   addu $a0, $v1, $zero
            }
        }
        ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0)); //   addu $s1, $s4, $zero
        ctx->SetS32(2, -1); //   addiu $v0, $zero, -0x1
        // The forward scan runs (upper - home) times. A result of -1 means the home slot is
        // already the upper bound, so the forward scan is skipped.
        ctx->SetS32(16, ctx->GetS32(4) - ctx->GetS32(17)); //   subu $s0, $a0, $s1
        ctx->SetS32(16, ctx->GetS32(16) + -1); //   addiu $s0, $s0, -0x1
        bool noForward = ctx->GetU64(16) == ctx->GetU64(2); //   beq $s0, $v0
        ctx->SetS32(2, 4849664); //   lui $v0, 0x4a
        if (!noForward)
        {
            ctx->SetS32(23, -1); //   addiu $s7, $zero, -0x1
            ctx->SetS32(22, ctx->GetS32(2) + -2520); //   addiu $s6, $v0, -0x9d8
            ctx->SetS32(17, ctx->GetS32(17) + 1); //   addiu $s1, $s1, 0x1
            bool moreForward;
            do
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))); //   lw $v1, 0x4($s3)
                ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 3)); //   sll $v0, $s1, 3
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //   addu $v0, $v0, $v1
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0))); //   lw $a0, 0x0($v0)
                if (ctx->GetU64(4) == ctx->GetU64(0)) //   beqz $a0
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v0, $zero, $zero
                    return;
                }
                if (ctx->GetU64(4) == ctx->GetU64(22)) //   beq $a0, $s6
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1); //   addiu $s0, $s0, -0x1
                }
                else
                {
                    // The key pointer is reloaded from the caller's location each step, because a1
                    // is overwritten by the comparison call. The bucket base at +4 is reloaded for
                    // the same reason.
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0))); //   lw $a1, 0x0($s5)
                    if (!(ctx->GetU64(4) == ctx->GetU64(5))) //   beq $a0, $a1
                    {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6)); //   lhu $v1, 0x6($a0)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 6)); //   lhu $v0, 0x6($a1)
                        bool hashDiffers = !(ctx->GetU64(3) == ctx->GetU64(2)); //   bne $v1, $v0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v0, $zero, $zero
                        if (!hashDiffers)
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + 8); //   addiu $a0, $a0, 0x8
                            ctx->SetU64(31, 3814428ul); //   lui $ra, 0x3a
                            ctx->SetS32(5, ctx->GetS32(5) + 8); //   addiu $a1, $a1, 0x8
                            sub_0047DE90(ctx, ram); //   jal DMAtag_0047de90
                            ctx->SetU64(2, (ctx->GetU64(2) < 1 ? 1UL : 0UL)); //   sltiu $v0, $v0, 0x1
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 1); //   addiu $v0, $zero, 0x1
                    }
                    bool matched = !(ctx->GetU64(2) == ctx->GetU64(0)); //   bnez $v0
                    ctx->SetS32(16, ctx->GetS32(16) + -1); //   addiu $s0, $s0, -0x1
                    if (matched)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))); //   lw $v1, 0x4($s3)
                        ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 3)); //   sll $v0, $s1, 3
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); //   addu $v0, $v1, $v0
                        return;
                    }
                }
                moreForward = !(ctx->GetU64(16) == ctx->GetU64(23)); //   bne $s0, $s7
                ctx->SetS32(17, ctx->GetS32(17) + 1); //   addiu $s1, $s1, 0x1
            } while (moreForward);
            // The backward scan starts again from the home slot.
            ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0)); //   addu $s1, $s4, $zero
        }
        ctx->SetS32(2, -1); //   addiu $v0, $zero, -0x1
        // The backward scan runs (home - lower) times. For example, home 60 and lower 47 check
        // slots 59 down to 47.
        ctx->SetS32(16, ctx->GetS32(17) - ctx->GetS32(18)); //   subu $s0, $s1, $s2
        ctx->SetS32(16, ctx->GetS32(16) + -1); //   addiu $s0, $s0, -0x1
        bool noBackward = ctx->GetU64(16) == ctx->GetU64(2); //   beq $s0, $v0
        ctx->SetS32(2, 4849664); //   lui $v0, 0x4a
        if (!noBackward)
        {
            ctx->SetS32(20, -1); //   addiu $s4, $zero, -0x1
            ctx->SetS32(18, ctx->GetS32(2) + -2520); //   addiu $s2, $v0, -0x9d8
            ctx->SetS32(17, ctx->GetS32(17) + -1); //   addiu $s1, $s1, -0x1
            bool moreBackward;
            do
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))); //   lw $v1, 0x4($s3)
                ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 3)); //   sll $v0, $s1, 3
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //   addu $v0, $v0, $v1
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0))); //   lw $a0, 0x0($v0)
                if (ctx->GetU64(4) == ctx->GetU64(0)) //   beqz $a0
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v0, $zero, $zero
                    return;
                }
                if (ctx->GetU64(4) == ctx->GetU64(18)) //   beq $a0, $s2
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1); //   addiu $s0, $s0, -0x1
                }
                else
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0))); //   lw $a1, 0x0($s5)
                    if (!(ctx->GetU64(4) == ctx->GetU64(5))) //   beq $a0, $a1
                    {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 6)); //   lhu $v1, 0x6($a0)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 6)); //   lhu $v0, 0x6($a1)
                        bool hashDiffers = !(ctx->GetU64(3) == ctx->GetU64(2)); //   bne $v1, $v0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v0, $zero, $zero
                        if (!hashDiffers)
                        {
                            ctx->SetS32(4, ctx->GetS32(4) + 8); //   addiu $a0, $a0, 0x8
                            ctx->SetU64(31, 3814564ul); //   lui $ra, 0x3a
                            ctx->SetS32(5, ctx->GetS32(5) + 8); //   addiu $a1, $a1, 0x8
                            sub_0047DE90(ctx, ram); //   jal DMAtag_0047de90
                            ctx->SetU64(2, (ctx->GetU64(2) < 1 ? 1UL : 0UL)); //   sltiu $v0, $v0, 0x1
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 1); //   addiu $v0, $zero, 0x1
                    }
                    bool matched = !(ctx->GetU64(2) == ctx->GetU64(0)); //   bnez $v0
                    ctx->SetS32(16, ctx->GetS32(16) + -1); //   addiu $s0, $s0, -0x1
                    if (matched)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))); //   lw $v1, 0x4($s3)
                        ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 3)); //   sll $v0, $s1, 3
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); //   addu $v0, $v1, $v0
                        return;
                    }
                }
                moreBackward = !(ctx->GetU64(16) == ctx->GetU64(20)); //   bne $s0, $s4
                ctx->SetS32(17, ctx->GetS32(17) + -1); //   addiu $s1, $s1, -0x1
            } while (moreBackward);
        }
        // Nothing in the window matched.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v0, $zero, $zero
    }

    // [0x003A34E8-0x003A35A8)
    public static unsafe void sub_003A34E8(CpuContext* ctx, byte* ram)
    {
        // Sets or clears mask bits in the word at +16 of the object in a0. A zero a3 sets them; a
        // nonzero a3 clears them. Nothing is changed in four cases. The first is when the word
        // read via a1 has bits 25..31 in 12..19 and bit 4 set. The second is when sub_003A46B0
        // returns 0. The third is when the value at +4 of its result is below 200. The fourth is
        // when the table entry is -1.
        if (RuntimeDispatcher.CheckEntry(0x003A34E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); //   addiu $sp, $sp, -0x30
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $v1, $zero, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); //   sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); //   sq $s1, 0x10($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); //   addu $s0, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); //   sd $ra, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0))); //   lw $a1, 0x0($a1)
        ctx->SetS32(2, unchecked((int)ctx->GetU32(5) >>> 25)); //   srl $v0, $a1, 25
        ctx->SetS32(2, ctx->GetS32(2) + -12); //   addiu $v0, $v0, -0xc
        // One unsigned compare tests 12 <= x <= 19, since values below 12 wrap to huge numbers.
        // For example, 15 gives 3 and passes; 11 wraps and fails.
        ctx->SetU64(2, (ctx->GetU64(2) < 8 ? 1UL : 0UL)); //   sltiu $v0, $v0, 0x8
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0); //   beqz $v0
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0)); //   addu $s1, $a3, $zero
        if (!outOfRange)
        {
            ctx->SetS32(2, ctx->GetS32(5) >> 4); //   sra $v0, $a1, 4
            ctx->SetU64(3, ctx->GetU64(2) & 1); //   andi $v1, $v0, 0x1
        }
        // v1 was cleared at entry, so words outside the range always take the lookup path.
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) //   beqz $v1
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); //   lq $s0, 0x20($sp)
        }
        else
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0))); //   lw $a0, 0x0($a2)
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2)); //   lhu $a1, 0x2($a0)
            ctx->SetU64(31, 3814712ul); //   lui $ra, 0x3a
            // The record pointer plus 8 is the first argument, and its 16-bit field at +2 is the
            // second.
            ctx->SetS32(4, ctx->GetS32(4) + 8); //   addiu $a0, $a0, 0x8
            sub_003A46B0(ctx, ram); //   jal ViewSetPageForeLayer_003a46b0
            if (ctx->GetU64(2) == ctx->GetU64(0)) //   beqz $v0
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); //   lq $s0, 0x20($sp)
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4))); //   lw $v1, 0x4($v0)
                ctx->SetU64(2, (ctx->GetS64(3) < 200 ? 1UL : 0UL)); //   slti $v0, $v1, 0xc8
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) //   beqz $v0
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); //   lq $s0, 0x20($sp)
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(3) + -200); //   addiu $v0, $v1, -0xc8
                    ctx->SetS32(4, -1); //   addiu $a0, $zero, -0x1
                    ctx->SetS32(3, 5177344); //   lui $v1, 0x4f
                    // The table of 32-bit masks at 0x4F0000 - 0x5320 is indexed from 200. For
                    // example, value 203 reads the word at offset 12.
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2)); //   sll $v0, $v0, 2
                    ctx->SetS32(3, ctx->GetS32(3) + -21280); //   addiu $v1, $v1, -0x5320
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //   addu $v0, $v0, $v1
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0))); //   lw $v1, 0x0($v0)
                    // A table entry of -1 means no mask, so the object is left as it is.
                    if (ctx->GetU64(3) == ctx->GetU64(4)) //   beq $v1, $a0
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); //   lq $s0, 0x20($sp)
                    }
                    else
                    {
                        bool setFlag = ctx->GetU64(17) == ctx->GetU64(0); //   beqz $s1
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16))); //   lw $v0, 0x10($s0)
                        if (!setFlag)
                        {
                            // nor with zero is a bitwise NOT, so the and clears exactly the mask
                            // bits.
                            ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(3))); //   nor $v1, $zero, $v1
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); //   and $v0, $v0, $v1
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); //   or $v0, $v0, $v1
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2)); //   sw $v0, 0x10($s0)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); //   lq $s0, 0x20($sp)
                    }
                }
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); //   lq $s1, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); //   ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 48); //   addiu $sp, $sp, 0x30
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; //   jr $ra
    }

    // [0x003A35A8-0x003A3688)
    public static unsafe void sub_003A35A8(CpuContext* ctx, byte* ram)
    {
        // Calls the function whose address is stored at 0x4A0000 - 0xA54, always with the incoming
        // a1 (kept in s2) as the first argument. It is called for the word at +8 of the struct in
        // a0, then for +12, then for each 8-byte list entry at +4 whose word at +4 is nonzero. The
        // second argument is that word. The third is a data address plus 8. Zero words are
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x003A35A8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80); //   addiu $sp, $sp, -0x50
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); //   sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); //   sq $s2, 0x20($sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); //   addu $s1, $a0, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); //   sq $s0, 0x40($sp)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); //   addu $s2, $a1, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); //   sq $s3, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); //   sd $ra, 0x0($sp)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8))); //   lw $a1, 0x8($s1)
        bool noFirst = ctx->GetU64(5) == ctx->GetU64(0); //   beqz $a1
        ctx->SetS32(2, 5439488); //   lui $v0, 0x53
        if (!noFirst)
        {
            ctx->SetS32(3, 4849664); //   lui $v1, 0x4a
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945816))); //   lw $a2, -0x53e8($v0)
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); //   addu $a0, $s2, $zero
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294964652))); //   lw $v0, -0xa54($v1)
            // The call target is reread from the global before every call.
            uint indAddr = ctx->GetU32(2);
            ctx->SetU64(31, 3814892ul); //   lui $ra, 0x3a
            ctx->SetS32(6, ctx->GetS32(6) + 8); //   addiu $a2, $a2, 0x8
            RuntimeDispatcher.CallIndirect(indAddr, ctx, ram);
        }
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12))); //   lw $a1, 0xc($s1)
        bool noSecond = ctx->GetU64(5) == ctx->GetU64(0); //   beqz $a1
        ctx->SetS32(2, 5439488); //   lui $v0, 0x53
        if (!noSecond)
        {
            ctx->SetS32(3, 4849664); //   lui $v1, 0x4a
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946296))); //   lw $a2, -0x5208($v0)
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); //   addu $a0, $s2, $zero
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294964652))); //   lw $v0, -0xa54($v1)
            uint indAddr = ctx->GetU32(2);
            ctx->SetU64(31, 3814928ul); //   lui $ra, 0x3a
            ctx->SetS32(6, ctx->GetS32(6) + 8); //   addiu $a2, $a2, 0x8
            RuntimeDispatcher.CallIndirect(indAddr, ctx, ram);
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))); //   lw $v0, 0x4($s1)
        bool noList = ctx->GetU64(2) == ctx->GetU64(0); //   beqz $v0
        // s0 is restored early on both paths. When the list exists, the loop index overwrites it
        // and it is restored again after the loop.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); //   lq $s0, 0x40($sp)
        if (!noList)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0))); //   lw $v0, 0x0($s1)
            // The count at +0 is signed, so zero or a negative count skips the list.
            bool noEntries = ctx->GetS64(2) <= 0; //   blez $v0
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $s0, $zero, $zero
            if (!noEntries)
            {
                ctx->SetS32(19, 4849664); //   lui $s3, 0x4a
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))); //   lw $v1, 0x4($s1)
                while (true) {
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(16) << 3)); //   sll $v0, $s0, 3
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); //   addu $v0, $v0, $v1
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4))); //   lw $a1, 0x4($v0)
                    bool noHandler = ctx->GetU64(5) == ctx->GetU64(0); //   beqz $a1
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); //   addu $a0, $s2, $zero
                    if (!noHandler)
                    {
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0))); //   lw $a2, 0x0($v0)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294964652))); //   lw $v0, -0xa54($s3)
                        uint indAddr = ctx->GetU32(2);
                        ctx->SetU64(31, 3814996ul); //   lui $ra, 0x3a
                        ctx->SetS32(6, ctx->GetS32(6) + 8); //   addiu $a2, $a2, 0x8
                        RuntimeDispatcher.CallIndirect(indAddr, ctx, ram);
                    }
                    // The count and list base are reread after every call, so a call that changes
                    // the list changes how far this loop goes. The index is not adjusted.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0))); //   lw $v0, 0x0($s1)
                    ctx->SetS32(16, ctx->GetS32(16) + 1); //   addiu $s0, $s0, 0x1
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL)); //   slt $v0, $s0, $v0
                    if (ctx->GetU64(2) == ctx->GetU64(0)) //   beqz $v0
                    {
                        break;
                    }
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))); //   lw $v1, 0x4($s1)
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); //   lq $s0, 0x40($sp)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); //   lq $s1, 0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); //   lq $s2, 0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); //   lq $s3, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); //   ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 80); //   addiu $sp, $sp, 0x50
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; //   jr $ra
    }

    // [0x003A3688-0x003A36E0)
    public static unsafe void sub_003A3688(CpuContext* ctx, byte* ram)
    {
        // Gets a buffer of count * 8 bytes from sub_003AD6B8, stores its address at +4 of the
        // struct in a0, and zero-fills it. The count is the word at +0; for example, count 32
        // gives 256 bytes. This matches the layout the lookup above walks, where a zero slot reads
        // as empty.
        if (RuntimeDispatcher.CheckEntry(0x003A3688u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); //   addiu $sp, $sp, -0x20
        ctx->SetS32(2, 5439488); //   lui $v0, 0x53
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); //   sq $s0, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); //   sd $ra, 0x0($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); //   addu $s0, $a0, $zero
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952))); //   lw $a0, -0x66e8($v0)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0))); //   lw $a1, 0x0($s0)
        ctx->SetU64(31, 3815084ul); //   lui $ra, 0x3a
        ctx->SetS32(5, unchecked((int)ctx->GetU32(5) << 3)); //   sll $a1, $a1, 3
        sub_003AD6B8(ctx, ram); //   jal DecodeGSImage_003ad6b8
        // The count is reread from the struct because a2 is not kept across the call.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0))); //   lw $a2, 0x0($s0)
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); //   addu $a0, $v0, $zero
        // The address is stored before the fill call, which receives it, 0 and the byte size.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2)); //   sw $v0, 0x4($s0)
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); //   addu $a1, $zero, $zero
        ctx->SetU64(31, 3815108ul); //   lui $ra, 0x3a
        ctx->SetS32(6, unchecked((int)ctx->GetU32(6) << 3)); //   sll $a2, $a2, 3
        sub_0047C480(ctx, ram); //   jal CPUMemInit_0047c480
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); //   lq $s0, 0x10($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); //   ld $ra, 0x0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); //   addiu $sp, $sp, 0x20
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; //   jr $ra
    }
}
