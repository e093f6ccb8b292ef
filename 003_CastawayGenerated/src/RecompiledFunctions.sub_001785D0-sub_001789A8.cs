#nullable enable
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Looks up an entry 32 bytes wide in a table reached through the pointer stored at 0x490000 +
    /// 8160. Returns 1 in $v0 when both calls find a value, otherwise 0. $s0 and $ra are saved in a
    /// 32-byte frame and restored on every path.
    /// </summary>
    public static unsafe void sub_001785D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry, nothing below runs, including the frame setup
        // and the OnReturn notification.
        if (RuntimeDispatcher.CheckEntry(0x001785D0u, ctx, ram)) return;
        // 001785d0 ADDIU addiu $sp,$sp,-0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 001785d4 LUI lui $v1,0x490
        ctx->SetS32(3, 4784128);
        // 001785d8 SQ sq $s0,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 001785dc SD sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001785e0 LW lw $v0,0x1fe0($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160u));
        // 001785e4 LW lw $v1,0x0($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // 001785e8 BEQ beq $v1,$zero,0x00178620
        bool bcond0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // 001785ec _SLL sll $v0,$a0,0x5
        ctx->SetS32(2, (int)ctx->GetU32(4) << 5);
        // The delay-slot shift has already run on both paths. A zero table pointer forces $s0 to
        // zero so the next test skips both calls and $v0 stays 0.
        if (!bcond0)
        {
            // $zero + $zero writes 0 to all 64 bits of $s0, not only the low word.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 001785ec _SLL delay slot
            ctx->SetS32(16, (int)((int)ctx->GetU32(3) + (int)ctx->GetU32(2)));
        }
        // 001785f0 BEQ beq $s0,$zero,0x00178618
        bool bcond1 = ctx->GetU64(16) == ctx->GetU64(0);
        // 001785f8 _ADDU addu $v0,$zero,$zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // $s0 is the table base plus $a0 * 32; for example, $a0 = 3 gives base + 96. A zero $s0
        // skips the calls and the routine returns 0.
        if (!bcond1)
        {
        // 001785f8 _ADDU delay slot
        // 001785fc JAL jal 0x000d18d0
        ctx->SetU64(31, 1541644ul);
        // $ra is loaded before each call because the guest jal sets it, and it is reloaded from
        // the stack before return.
        sub_00346710(ctx, ram);
        // 00178604 JAL jal 0x000d19d0
        ctx->SetU64(31, 1541652ul);
        // The first call's $v0 becomes the second call's $a0, so this copy must follow the first
        // call.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        // A zero result from the second call ends with $v0 = 0 and no third call.
        if (ctx->GetU64(2) == ctx->GetU64(0)) // BEQ
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 0017860c _LW delay slot
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // 00178610 JAL jal 0x000d0f80
            ctx->SetU64(31, 1541672ul);
            // $a1 was read from offset 20 of the entry before this point. $a0 takes the second
            // call's result.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // $v0 is overwritten with 1 after this call, so the callee's own result is discarded.
            sub_003460D0(ctx, ram);
            // 00178618 ADDIU addiu $v0,$zero,0x1
            ctx->SetS32(2, 1);
        }
        }
        // 0017861c LQ lq $s0,0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00178620 LD ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00178624 JR jr $ra
        // 00178628 _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 32));
        // Must follow the $ra reload and the $sp restore so the dispatcher sees the caller's frame
        // and return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same lookup and 32-byte stride as sub_001785D0, but only $ra is saved (16-byte frame). The
    /// last call is sub_003460E0 and takes only $a0.
    /// </summary>
    public static unsafe void sub_00178640(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178640u, ctx, ram)) return;
        // 00178640 LUI lui $v1,0x490
        ctx->SetS32(3, 4784128);
        // 00178644 ADDIU addiu $sp,$sp,-0x10
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -16));
        // 00178648 SD sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017864c LW lw $v0,0x1fe0($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8160u));
        // 00178650 LW lw $v1,0x0($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // 00178654 BEQ beq $v1,$zero,0x00178678
        bool bcond2 = ctx->GetU64(3) == ctx->GetU64(0);
        // 00178658 _ADDU addu $v0,$zero,$zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // $v0 was cleared in the delay slot, so a zero table pointer leaves $v0 = 0 and the next
        // test skips both calls.
        if (!bcond2)
        {
        // 00178658 _ADDU delay slot
        // 0017865c SLL sll $v0,$a0,0x5
        ctx->SetS32(2, (int)ctx->GetU32(4) << 5);
        // 00178660 ADDU addu $v0,$v1,$v0
        ctx->SetS32(2, (int)((int)ctx->GetU32(3) + (int)ctx->GetU32(2)));
        }
        // 00178664 BEQ beq $v0,$zero,0x0017868c
        bool bcond3 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0017866c _ADDU addu $v0,$zero,$zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // Here $v0 holds the entry address; a zero entry returns 0.
        if (!bcond3)
        {
        // 0017866c _ADDU delay slot
        // 00178670 JAL jal 0x000d18d0
        ctx->SetU64(31, 1541748ul);
        sub_00346710(ctx, ram);
        // 00178674 JAL jal 0x000d19d0
        ctx->SetU64(31, 1541756ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00346758(ctx, ram);
        // A zero result from the second call returns 0 without calling sub_003460E0.
        if (ctx->GetU64(2) == ctx->GetU64(0)) // BEQ
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 0017867c _ADDU delay slot
            // 00178680 JAL jal 0x000d0fc0
            ctx->SetU64(31, 1541772ul);
            // The second call's result is the only argument passed on.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003460E0(ctx, ram);
            // 00178688 ADDIU addiu $v0,$zero,0x1
            ctx->SetS32(2, 1);
        }
        }
        // 0017868c LD ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00178690 JR jr $ra
        // 00178694 _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 16));
        // Runs after $sp is restored by 16.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks a range of 128-byte records and calls sub_00150E60 on each. It then may call
    /// sub_003C0540 and, when bit 0 of $a1 is set, sub_003C0480. Saves $s0–$s4 and $ra in a 96-byte
    /// frame.
    /// </summary>
    public static unsafe void sub_001786B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001786B0u, ctx, ram)) return;
        // 001786b0 ADDIU addiu $sp,$sp,-0x60
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -96));
        // 001786b4 SQ sq $s2,0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // 001786b8 SQ sq $s3,0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // 001786bc ADDU addu $s2,$a0,$zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 001786c0 SQ sq $s4,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // 001786c4 ADDIU addiu $s3,$s2,0x8
        ctx->SetS32(19, (int)((int)ctx->GetU32(18) + 8));
        // 001786c8 SQ sq $s0,0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 001786cc SQ sq $s1,0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 001786d0 SD sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001786d4 LW lw $s0,0x8($s2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // 001786d8 LW lw $s1,0x4($s3)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        // 001786dc SLTU sltu $v0,$s0,$s1
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
        // 001786e0 BEQ beq $v0,$zero,0x00178720
        bool bcond4 = ctx->GetU64(2) == ctx->GetU64(0);
        // 001786f4 _ADDU addu $s4,$a1,$zero
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        // The start is the word at $a0 + 8 and the end is the word at $a0 + 12. When start >= end
        // (unsigned), the loop body never runs. For example, start 0x1000 and end 0x1200 give four
        // calls with $a0 = 0x1004, 0x1084, 0x1104 and 0x1184.
        if (!bcond4)
        {
        // 001786f4 _ADDU delay slot
        // 001786e4 ADDIU addiu $a0,$s0,0x4
        ctx->SetS32(4, (int)((int)ctx->GetU32(16) + 4));
        // 001786e8 JAL jal 0x00150e60
        // 001786ec _ADDIU delay slot
        do
        {
            // 001786ec _ADDIU delay slot
            ctx->SetU64(31, 1541880ul);
            // $a1 = 2 is set again on every pass because argument registers are not kept across
            // calls.
            ctx->SetS32(5, 2);
            // The loop bound in $s1 and the cursor in $s0 are callee-saved, so the compare after
            // the call still sees them.
            sub_00150E60(ctx, ram);
            // 001786f0 ADDIU addiu $s0,$s0,0x80
            ctx->SetS32(16, (int)((int)ctx->GetU32(16) + 128));
            // 001786dc SLTU sltu $v0,$s0,$s1
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
            // 001786e0 BEQ beq $v0,$zero,0x00178720
            // 001786e4 ADDIU addiu $a0,$s0,0x4
            ctx->SetS32(4, (int)((int)ctx->GetU32(16) + 4));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0))); // BNE
        }
        // 001786f4 _ADDU delay slot
        // 001786f8 LW lw $a0,0x0($s3)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // 001786fc ANDI andi $v0,$s4,0x1
        ctx->SetU64(2, ctx->GetU64(20) & 1ul);
        // 00178700 BEQ beq $a0,$zero,0x00178714
        bool bcond6 = ctx->GetU64(4) == ctx->GetU64(0);
        // The start word is re-read from $a0 + 8. The call happens only when it is nonzero, and
        // the flag bit is taken again afterwards because the callee may overwrite $v0.
        if (!bcond6)
        {
            // 00178704 JAL jal 0x003c0540
            ctx->SetU64(31, 1541916ul);
            sub_003C0540(ctx, ram);
            // 00178708 _ANDI andi $v0,$s4,0x1
            ctx->SetU64(2, ctx->GetU64(20) & 1ul);
        }
        // 0017870c BEQ beq $v0,$zero,0x00178738
        bool bcond7 = ctx->GetU64(2) == ctx->GetU64(0);
        // 00178710 _LQ delay slot
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // Bit 0 of the original $a1, kept in $s4, decides whether sub_003C0480 runs. $s0 is
        // restored on both paths.
        if (!bcond7)
        {
        // 00178714 JAL jal 0x003c0480
        ctx->SetU64(31, 1541936ul);
        // 00178718 ADDU addu $a0,$s2,$zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Receives the original $a0 from $s2, not the range start.
        sub_003C0480(ctx, ram);
        // 0017871c LQ lq $s0,0x50($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        // 00178720 LQ lq $s1,0x40($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 00178724 LQ lq $s2,0x30($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 00178728 LQ lq $s3,0x20($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 0017872c LQ lq $s4,0x10($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00178730 LD ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00178734 JR jr $ra
        // 00178738 _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 96));
        // Runs after all five saved registers and $ra are reloaded and $sp is restored by 96.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes each of the two words at $a0 and $a0 + 4 to sub_003C0480 and leaves both words zero.
    /// </summary>
    public static unsafe void sub_00178750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178750u, ctx, ram)) return;
        // 00178750 ADDIU addiu $sp,$sp,-0x20
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -32));
        // 00178754 SQ sq $s0,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 00178758 SD sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017875c ADDU addu $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00178760 JAL jal 0x003c0480
        ctx->SetU64(31, 1541992ul);
        // 00178764 LW lw $a0,0x0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // $a0 was read before this call, so the callee gets the word's old value.
        sub_003C0480(ctx, ram);
        // 0017876c LW lw $a0,0x4($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // 00178768 JAL jal 0x003c0480
        ctx->SetU64(31, 1542004ul);
        // 00178770 SW sw $zero,0x0($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // The word at $s0 + 0 is zeroed before this call and the word at $s0 + 4 only after it.
        // Each callee still receives the value that was there before.
        sub_003C0480(ctx, ram);
        // 00178780 SW sw $zero,0x4($s0)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        // 00178774 LQ lq $s0,0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00178778 LD ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017877c JR jr $ra
        // 00178784 _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00178788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178788u, ctx, ram)) return;
        // 00178788 ADDIU addiu $sp,$sp,-0x10
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -16));
        // 0017878c SD sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00178790 JAL jal 0x00159ed0
        ctx->SetU64(31, 1542040ul);
        // The frame exists only to keep $ra across the call. $v0 from sub_00159ED0 passes through
        // unchanged.
        sub_00159ED0(ctx, ram);
        // 00178794 LD ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00178798 JR jr $ra
        // 0017879c _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001787A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001787A8u, ctx, ram)) return;
        // 001787a8 ADDIU addiu $sp,$sp,-0x20
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -32));
        // 001787ac SQ sq $s0,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // 001787b0 SD sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001787b4 JAL jal 0x0015a078
        ctx->SetU64(31, 1542076ul);
        // 001787b8 ADDU addu $s0,$a1,$zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // $s0 keeps the original $a1 across the call. A zero $v0 skips straight to the epilogue
        // with $v0 still 0.
        sub_0015A078(ctx, ram);
        // 001787bc BEQ beq $v0,$zero,0x001787f0
        bool bcond8 = ctx->GetU64(2) == ctx->GetU64(0);
        if (bcond8)
        {
            // 001787dc _SQ delay slot, taken
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            // 001787c4 LW lw $a0,0x6c($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
            // 001787c8 LUI lui $v1,0xeeee
            ctx->SetS32(3, -286392320);
            // 001787cc LW lw $v0,0x70($v0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112u));
            // 001787d0 ORI ori $v1,$v1,0xeeef
            ctx->SetU64(3, ctx->GetU64(3) | 61167ul);
            // 001787d4 SUBU subu $v0,$v0,$a0
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) - (int)ctx->GetU32(4)));
            { long m = (long)(int)ctx->GetU32(2) * (long)(int)(int)ctx->GetU32(3); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)(m >> 32); ctx->SetS32(2, (int)m); }
            // 001787d8 SRA sra $v0,$v0,0x2
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // 001787dc _SQ delay slot
            if (ctx->GetU64(2) == 0ul)
            {
                // The difference of the words at +0x70 and +0x6c is multiplied by 0xEEEEEEEF (low
                // 32 bits) and then shifted right arithmetically by 2. For a difference that is a
                // multiple of 60 this yields the difference / 60; for example, 120 gives 8, then
                // 2. A zero count clears $a0 so the store and call below are skipped.
                ctx->SetU64(4, 0ul);
            }
            // 001787e0 BEQ beq $a0,$zero,0x001787f0
            bool bcond9 = ctx->GetU64(4) == ctx->GetU64(0);
            // 001787e4 LUI lui $v1,0x51
            ctx->SetS32(3, 5308416);
            // Runs only when the word at +0x6c is nonzero and the count above is nonzero.
            if (!bcond9)
            {
                // 001787e8 LW lw $v0,0x0($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // 001787ec _ADDU delay slot
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                // 001787f0 SW sw $v0,0x2c($a0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(2));

                // 001787f4 JAL jal 0x000d1eb0
                ctx->SetU64(31, 1542144ul);
                // 001787f8 LW lw $a0,0x4ec8($v1)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
                // Receives the global word loaded into $a0 and the object in $a1. The word read
                // through $s0 (the original $a1) has already been stored at +0x2c of that object.
                sub_00347AB0(ctx, ram);
            }
            // 001787fc LQ lq $s0,0x10($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        // 00178800 LD ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00178804 JR jr $ra
        // 00178808 _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00178828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178828u, ctx, ram)) return;
        // 00178828 ADDIU addiu $sp,$sp,-0x40
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -64));
        // 0017882c SQ sq $s0,0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 00178830 SQ sq $s1,0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 00178834 ADDU s0,a0,zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00178838 SQ s2,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 0017883c ADDU s1,a1,zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 00178840 SD ra,0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00178844 JAL 0x00158de0
        ctx->SetU64(31, 1542220ul);
        // 00178848 ADDU s2,a2,zero
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // $a0–$a2 are copied into $s0–$s2 so the same three arguments can be passed again after
        // this call.
        sub_00158DE0(ctx, ram);
        // 0017884c ADDU a0,s0,zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // 00178850 ADDU a1,s1,zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 00178854 JAL 0x00158538
        ctx->SetU64(31, 1542236ul);
        // 00178858 ADDU a2,s2,zero
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // The three arguments are restored from the saved copies because the first call may change
        // $a0–$a2.
        sub_00158538(ctx, ram);
        // 0017885c LQ s0,0x30(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 00178860 LQ s1,0x20(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 00178864 LQ s2,0x10(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00178868 LD ra,0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017886c JR ra
        // 00178870 _ADDIU sp,sp,64
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00178898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178898u, ctx, ram)) return;
        // 00178898 JR jr $ra
        // 0017889c _ADDIU delay slot
        ctx->SetS32(2, 1);
        // Returns 1 in $v0 with no frame. $ra is never touched, so the caller's value is reported.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001788A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001788A0u, ctx, ram)) return;
        // 001788a0 JR jr $ra
        // 001788a4 _ADDIU delay slot
        ctx->SetS32(2, 1);
        // Returns 1 in $v0 with no frame. $ra is never touched, so the caller's value is reported.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001788A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001788A8u, ctx, ram)) return;
        // 001788a8 ADDIU addiu $sp,$sp,-0x10
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -16));
        // 001788ac ADDU addu $a2,$a0,$zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 001788b0 SD sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 001788b4 ADDIU addiu $a3,$a1,0x8
        ctx->SetS32(7, (int)((int)ctx->GetU32(5) + 8));
        // 001788b8 LUI lui $t0,0x51
        ctx->SetS32(8, 5308416);
        // 001788bc LW lw $a0,0x0($a1)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 001788c0 SLL sll $v0,$a0,0x2
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        // 001788c4 ADDU addu $v0,$a2,$v0
        ctx->SetS32(2, (int)((int)ctx->GetU32(6) + (int)ctx->GetU32(2)));
        // 001788c8 LW lw $v1,0x0($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // 001788cc SW sw $a0,0x2c($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44u, ctx->GetU32(4));
        // 001788d0 LW lw $v0,0x0($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 001788d4 SLL sll $v0,$v0,0x2
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // 001788d8 ADDU addu $v0,$a2,$v0
        ctx->SetS32(2, (int)((int)ctx->GetU32(6) + (int)ctx->GetU32(2)));
        // 001788dc LW lw $v1,0x0($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // 001788e0 SW sw $a3,0x14($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(7));
        // 001788e4 LW lw $v0,0x0($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // 001788e8 LW lw $a0,0x4ec8($t0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 20136u));
        // 001788ec SLL sll $v0,$v0,0x2
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // ADDU addu $a2,$a2,$v0
        ctx->SetS32(6, (int)((int)ctx->GetU32(6) + (int)ctx->GetU32(2)));
        // 001788f0 JAL jal 0x000d1eb0
        ctx->SetU64(31, 1542396ul);
        // LW lw $a1,0x0($a2)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The index at $a1 + 0 selects a pointer from the array at $a0; for example, index 3 reads
        // the word at $a0 + 12. The index is re-read after each store into the selected object.
        // That object gets the index at +0x2c and $a1 + 8 at +0x14, then is passed in $a1.
        sub_00347AB0(ctx, ram);
        // 001788f8 LD ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 001788fc JR jr $ra
        // 00178900 _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00178908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178908u, ctx, ram)) return;
        // 00178908 ADDIU addiu $sp,$sp,-0x40
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -64));
        // 0017890c LUI lui $v0,0x51
        ctx->SetS32(2, 5308416);
        // 00178910 SQ sq $s2,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 00178914 LUI lui $v1,0x51
        ctx->SetS32(3, 5308416);
        // 00178918 SQ sq $s1,0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 0017891c ADDIU s2,v0,0x4d30
        ctx->SetS32(18, (int)((int)ctx->GetU32(2) + 19760));
        // 00178920 SQ s0,0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 00178924 ADDU a0,s2,zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 00178928 SD ra,0x0(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0017892c JAL 0x000c0fb0
        ctx->SetU64(31, 1542452ul);
        // 00178930 LW s1,-27504(v1)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944432u));
        // $s2 (0x510000 + 19760) is the argument and the result is kept in $s0. $s1 was loaded in
        // the delay slot; the offset 4294944432 wraps to 0x510000 − 22864.
        sub_0034ABB0(ctx, ram);
        // 00178934 ADDU s0,v0,zero
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 00178938 BEQ s1,zero,0x00178960
        bool bcond10 = ctx->GetU64(17) == ctx->GetU64(0);
        // A zero word in $s1 skips every later call.
        if (!bcond10)
        {
            // 0017893c JAL 0x000ce5e0
            ctx->SetU64(31, 1542468ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0034E5E0(ctx, ram);
            // A zero result from the first call ends the routine here.
            if (ctx->GetU64(16) == ctx->GetU64(0)) // BEQ
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
            else
            {
                // 00178944 _ADDU delay slot
                // 00178948 JAL 0x002535b0
                ctx->SetU64(31, 1542484ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002535B0(ctx, ram);
                // $a0 is set to $s0 + 132 next on both paths, because it sat in the branch delay
                // slot.
                bool bcondCall = ctx->GetU64(2) == ctx->GetU64(0);
                // 00178950 _ADDIU delay slot
                ctx->SetS32(4, (int)ctx->GetU32(16) + 132);
                if (!bcondCall) // BNE
                {
                    // 00178954 JAL 0x00215868
                    ctx->SetU64(31, 1542500ul);
                    // The constant 34 is passed as $a1 unchanged.
                    ctx->SetS32(5, 34);
                    sub_00215868(ctx, ram);
                    // 00178958 LH lh $v1,0x0($v0)
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // 0017895c BNE v1,zero,0x0017897c
                    bool bcond11 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // 00178968 _LQ delay slot
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    // A nonzero halfword at the returned address ends the routine.
                    if (!bcond11)
                    {
                    // 00178960 LW v1,0x1d0(s2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 464u));
                    // 00178964 LW v0,0x2b0(v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 688u));
                    // 00178968 LQ delay slot
                    ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
                    // 0017896c BEQ v0,zero,0x0017897c
                    bool bcond12 = ctx->GetU64(2) == ctx->GetU64(0);
                    // 00178974 _LUI delay slot
                    ctx->SetS32(2, 4784128);
                    // XOR with 8 makes the value zero only when the word at +0x2b0 equals 8, so
                    // sub_0033AE28 runs for every other value.
                    if (!bcond12)
                    {
                        // 00178970 JAL 0x0033ae28
                        ctx->SetU64(31, 1542544ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // $v0 was set to 0x490000 in the delay slot, so this reads the global at
                        // 0x490000 + 8168.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8168u));
                        sub_0033AE28(ctx, ram);
                    }
                    }
                }
            }
        }
        // 0017897c LQ s0,0x30(sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 00178980 LQ s1,0x20(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 00178984 LQ s2,0x10(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00178988 LD ra,0x0(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0017898c JR ra
        // 00178990 _ADDIU sp,sp,64
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_001789A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001789A8u, ctx, ram)) return;
        // 001789a8 ADDIU addiu $sp,$sp,-0x40
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -64));
        // 001789ac SQ sq $s0,0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 001789b0 LUI lui $s0,0x490
        ctx->SetS32(16, 4784128);
        // 001789b4 SQ sq $s1,0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 001789b8 SQ sq $s2,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 001789bc ADDU s1,a2,zero
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 001789c0 LW v0,0xfec($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));
        // 001789c4 ADDU s2,a0,zero
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 001789c8 BNE v0,zero,0x001789e8
        bool bcond13 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 001789d4 _SD delay slot
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The object at 0x490000 + 8156 is created on first use: sub_003C03B0 is called with 80,
        // its result is passed to sub_0014FD60, and that result is stored. A stored zero means the
        // next call tries again.
        if (!bcond13)
        {
            // 001789cc JAL 0x003c03b0
            ctx->SetU64(31, 1542616ul);
            // 001789d0 ADDIU a0,zero,0x50
            ctx->SetS32(4, 80);
            sub_003C03B0(ctx, ram);
            // 001789d4 JAL 0x0014fd60
            ctx->SetU64(31, 1542624ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0014FD60(ctx, ram);
            // 001789d8 SW v0,0xfec($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8156u, ctx->GetU32(2));
        }
        // 001789dc LW s0,0xfec($s0)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8156u));
        // 001789e0 ADDU a1,s1,zero
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // 001789e4 JAL 0x00178038
        ctx->SetU64(31, 1542644ul);
        // The global is re-read even right after storing it, so both paths use the same value.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00178038(ctx, ram);
        // 001789f0 SLL sll $v1,$s1,0x3
        // 001789f4 BEQ v0,zero,0x00178a2c
        bool bcond14 = ctx->GetU64(2) == ctx->GetU64(0);
        // $v1 = original $a2 * 8 is computed on both paths. For example, $a2 = 2 reads the word at
        // table + 16 + 4.
        ctx->SetS32(3, (int)ctx->GetU32(17) << 3);
        if (!bcond14)
        {
            // 001789f8 LW v0,0x1c(s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            // 001789fc ADDU v0,v0,v1
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) + (int)ctx->GetU32(3)));
            // 00178a00 LW a2,0x4(v0)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        }
        else
        {
            // A zero from sub_00178038 leaves $a2 zero, which skips the indirect call.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 00178a04 BEQ a2,zero,0x00178a2c
        bool bcond15 = ctx->GetU64(6) == ctx->GetU64(0);
        // The original $a0 becomes $a1 whether or not the call happens.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (!bcond15)
        {
            // 00178a08 LW v0,0x68(a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
            // 00178a0c LH a0,0xb8(v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184u));
            // 00178a10 LW v1,0xbc(v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
            // 00178a14 JALR jalr $v1
            uint uintTmp25 = ctx->GetU32(3);
            // 00178a18 _ADDU delay slot
            ctx->SetU64(31, 1542700ul);
            // $a0 is the object in $a2 plus the signed 16-bit value at +0xb8 of the table it
            // points to at +0x68.
            ctx->SetS32(4, (int)((int)ctx->GetU32(6) + (int)ctx->GetU32(4)));
            // The target address comes from +0xbc of that table at run time, so the call goes
            // through the dispatcher.
            Castaway.Core.RuntimeDispatcher.CallIndirect(uintTmp25, ctx, ram);
        }
        // 00178a20 LQ s0,0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 00178a24 LQ s1,0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 00178a28 LQ s2,0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 00178a2c LD ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 00178a30 JR jr $ra
        // 00178a34 _ADDIU delay slot
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 64));
        // $v0 is whatever the last call left, or the value from sub_00178038 when the indirect
        // call was skipped.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
