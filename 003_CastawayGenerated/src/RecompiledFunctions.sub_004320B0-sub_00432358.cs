using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls through the pair at offsets 0xB0 and 0xB4 of the object whose address is stored at $4,
    /// then writes a zero word to the address that came in as $5. $2 is not touched after the call,
    /// so the callee's result is what this routine returns.
    /// </summary>
    public static void sub_004320B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped and none of the emulated instructions
        // below run for this entry.
        if (RuntimeDispatcher.CheckEntry(0x004320B0, ctx, ram)) return;
        /* 0x004320B0 addiu $sp, $sp, -0x20 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        /* 0x004320B4 sq $16, 0x10($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        /* 0x004320B8 sd $31, 0x0($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        /* 0x004320BC daddu $16, $5, $0 */
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
        /* 0x004320C0 lw $2, 0x0($4) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
        /* 0x004320C4 lh $3, 0xB0($2) */
        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 176))));
        /* 0x004320C8 lw $6, 0xB4($2) */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 180)));
        /* 0x004320CC jalr $6 */
        uint target_0x004320CC = ctx->GetU32(6);
        /* 0x004320D0 addu $4, $4, $3 */
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
        // The delay-slot add above has already run, so the callee gets $4 plus the signed halfword
        // from offset 0xB0. The return address is 0x4320D4, the jalr address plus 8.
        ctx->SetU64(31, 0x004320D4UL);
        // $5 was copied to $16 before the call because $16 is restored from the frame afterwards,
        // so the zero store still reaches the address passed in.
        RuntimeDispatcher.CallIndirect(target_0x004320CC, ctx, ram);
        /* 0x004320D4 sw $0, 0x0($16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(0));
        /* 0x004320D8 lq $16, 0x10($sp) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        /* 0x004320DC ld $31, 0x0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        /* 0x004320E0 jr $31 */
        /* 0x004320E4 addiu $sp, $sp, 0x20 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // $sp is restored in the delay slot before $31 goes to OnReturn, so the caller sees its
        // own frame again.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills the record at $6, held in $16, from the record at $5, held in $17. Offset 0 gets 31,
    /// and offsets 0x4, 0x8, 0xC, 0x10 and 0x14 are filled on every path.
    /// </summary>
    public static void sub_004320E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004320E8, ctx, ram)) return;
        /* 0x004320E8 addiu $sp, $sp, -0x40 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        /* 0x004320EC addiu $2, $zero, 0x1F */
        ctx->SetS32(2, (int)(0 + 31));
        /* 0x004320F0 sq $16, 0x30($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        /* 0x004320F4 sq $17, 0x20($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        /* 0x004320F8 daddu $16, $6, $0 */
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));
        /* 0x004320FC sq $18, 0x10($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        /* 0x00432100 daddu $17, $5, $0 */
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
        /* 0x00432104 sd $31, 0x0($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        /* 0x00432108 sw $2, 0x0($16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
        /* 0x0043210C lw $2, 0x4($17) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
        // A zero pointer read from offset 4 of $17 is not dereferenced. Offset 0x14 of $16 is set
        // to zero instead.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            /* 0x00432110 sw $0, 0x14($16) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));
        }
        else
        {
            /* 0x00432114 lw $2, 0x18($2) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
            /* 0x00432118 sw $2, 0x14($16) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(2));
        }
        /* 0x0043211C lw $2, 0x14($17) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
        /* 0x00432120 bnel $2, $zero */
        bool likely_t3_0x00432120 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        /* 0x00432124 sw $2, 0x10($16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(2));
        // Storing $2 before this test, whichever way the likely branch goes, gives the same
        // memory. On the fall-through path $2 is zero, and offset 0x10 is written again below.
        if (!likely_t3_0x00432120)
        {
            // $18 keeps $4 + 88 across sub_003DC988 because the same pointer goes to sub_003DC9A8
            // at the end of this block.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 88));
            // With the OR below, $5 ends as 0xFFFF0000 | 0xFFFF, every bit of the low word set.
            ctx->SetS32(5, (int)(0 | (0xFFFF << 16)));
            ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
            ctx->SetU64(31, 0x00432140UL);
            ctx->SetU64(5, (ulong)(ulong)(ctx->GetU64(5) | 65535UL));
            sub_003DC988(ctx, ram);
            // $4 stays 0 unless three things hold: the pointer at $17+0x1C is non-null, the bit
            // with value 8 in its word at +4 is set, and its word at +0x14 is nonzero. The
            // unsigned compare turns any nonzero word into 1, negative ones included.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
            bool branch_0x0043214C = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
            if (!branch_0x0043214C)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) & 8)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL));
                }
            }
            bool likely_skip = !(ctx->GetU64(4) == ctx->GetU64(0));
            // Offset 0x10 of $16 gets that 0 or 1 on both paths.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(4));
            if (!likely_skip)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)));
                // Only a non-negative word at $17+0x20 reaches sub_00439708. A negative one leaves
                // offset 0x10 at the 0 just stored.
                bool likely_t11_0x00432174 = (ctx->GetS64(5) < 0L);
                ctx->SetS32(4, (int)(0 | (0x59 << 16)));
                if (!likely_t11_0x00432174)
                {
                    /* 0x00432178 jal 0x00439708 */
                    ctx->SetU64(31, 0x00432180UL);
                    /* 0x0043217C addiu $4, $4, 0x6E90 */
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 28304));
                    // $4 is 0x590000 + 0x6E90 = 0x596E90, the same value sub_00432358 passes to
                    // sub_0042F6C8.
                    sub_00439708(ctx, ram);
                    /* 0x00432180 sw $2, 0x10($16) */
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(2));
                }
            }
            /* 0x00432184 jal 0x003DC9A8 */
            ctx->SetU64(31, 0x0043218CUL);
            /* 0x00432188 daddu $4, $18, $0 */
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));
            sub_003DC9A8(ctx, ram);
        }
        /* 0x0043218C lwc1 $f0, 0x10($17) */
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
        // The register restores are interleaved with three 32-bit copies from $17 (+0x10, +0x8,
        // +0xC) to $16 (+0xC, +0x4, +0x8). The words pass through FPU registers as raw bits, so no
        // float conversion touches them.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetFpuBits(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
        // $17 is reloaded only after its last use as a base, and $16 only after its last store.
        // Moving either restore earlier would send those accesses to the caller's values.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 0x20 bytes of stack, then continues into sub_004321C8, the routine at the next
    /// address.
    /// </summary>
    public static void sub_004321C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004321C0, ctx, ram)) return;
        /* 0x004321C0 addiu $sp, $sp, 0x20 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        sub_004321C8(ctx, ram);
    }

    /// <summary>
    /// Stores 0x500000 + 0x3718 = 0x503718 at offset 0xD34 of $4, then calls sub_004121D8 with $4
    /// unchanged. sub_004321F8 has the same body.
    /// </summary>
    public static void sub_004321C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004321C8, ctx, ram)) return;
        /* 0x004321C8 addiu $sp, $sp, -0x10 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        /* 0x004321CC lui $2, 0x50 */
        ctx->SetS32(2, (int)(0 | (0x50 << 16)));
        /* 0x004321D0 sd $31, 0x0($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        /* 0x004321D4 daddu $3, $4, $0 */
        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        /* 0x004321D8 addiu $2, $2, 0x3718 */
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 14104));
        /* 0x004321DC jal 0x004121D8 */
        ctx->SetU64(31, 0x004321E4UL);
        /* 0x004321E0 sw $2, 0xD34($3) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 3380), ctx->GetU32(2));
        // That store sits in the jal delay slot, so it lands before sub_004121D8 runs.
        sub_004121D8(ctx, ram);
        /* 0x004321E4 ld $31, 0x0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        /* 0x004321E8 jr $31 */
        /* 0x004321EC addiu $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes offset 0x10 of $4, then runs sub_004321F8 as the next routine.
    /// </summary>
    public static void sub_004321F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004321F0, ctx, ram)) return;
        /* 0x004321F0 sw $0, 0x10($4) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(0));
        sub_004321F8(ctx, ram);
    }

    public static void sub_004321F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004321F8, ctx, ram)) return;
        /* 0x004321F8 addiu $sp, $sp, -0x10 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        /* 0x004321FC lui $2, 0x50 */
        ctx->SetS32(2, (int)(0 | (0x50 << 16)));
        /* 0x00432200 sd $31, 0x0($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        /* 0x00432204 daddu $3, $4, $0 */
        ctx->SetU64(3, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        /* 0x00432208 addiu $2, $2, 0x3718 */
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 14104));
        /* 0x0043220C jal 0x004121D8 */
        ctx->SetU64(31, 0x00432214UL);
        /* 0x00432210 sw $2, 0xD34($3) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 3380), ctx->GetU32(2));
        sub_004121D8(ctx, ram);
        /* 0x00432214 ld $31, 0x0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        /* 0x00432218 jr $31 */
        /* 0x0043221C addiu $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes offsets 0xD40 and 0xD44 of $4, then calls sub_00416C68 and sub_00410BB0 with the same
    /// $4 and $5.
    /// </summary>
    public static void sub_00432220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432220, ctx, ram)) return;
        /* 0x00432220 addiu $sp, $sp, -0x30 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        /* 0x00432224 sq $16, 0x20($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        /* 0x00432228 sq $17, 0x10($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        /* 0x0043222C daddu $16, $4, $0 */
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));
        /* 0x00432230 sd $31, 0x0($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        /* 0x00432234 daddu $17, $5, $0 */
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
        /* 0x00432238 sw $0, 0xD44($16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 3396), ctx->GetU32(0));
        /* 0x0043223C jal 0x00416C68 */
        ctx->SetU64(31, 0x00432244UL);
        /* 0x00432240 sw $0, 0xD40($16) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 3392), ctx->GetU32(0));
        // $4 and $5 are reloaded from $16 and $17 after this call because the callee is free to
        // change argument registers.
        sub_00416C68(ctx, ram);
        /* 0x00432244 daddu $4, $16, $0 */
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0))));
        /* 0x00432248 jal 0x00410BB0 */
        ctx->SetU64(31, 0x00432250UL);
        /* 0x0043224C daddu $5, $17, $0 */
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        sub_00410BB0(ctx, ram);
        /* 0x00432250 lq $16, 0x20($sp) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        /* 0x00432254 lq $17, 0x10($sp) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        /* 0x00432258 ld $31, 0x0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        /* 0x0043225C jr $31 */
        /* 0x00432260 addiu $sp, $sp, 0x30 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes a buffer at $sp to sub_004166C8. A zero result gives $2 = -1. Otherwise the word at
    /// buffer+0xC is converted to float and multiplied by the float whose bits are 0x44DAC000. The
    /// product is converted back to an integer and divided by the word at buffer+0x10, and the
    /// quotient is returned in $2.
    /// </summary>
    public static void sub_00432268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432268, ctx, ram)) return;
        /* 0x00432268 addiu $sp, $sp, -0x50 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        /* 0x0043226C sd $31, 0x40($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31));
        /* 0x00432270 jal 0x004166C8 */
        ctx->SetU64(31, 0x00432278UL);
        /* 0x00432274 daddu $6, $sp, $0 */
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
        sub_004166C8(ctx, ram);
        // The callee's result is tested here, before the load below overwrites $2.
        bool branch_0x00432278 = ctx->GetU64(2) == ctx->GetU64(0);
        /* lw $2, 0xC($sp) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12)));
        if (branch_0x00432278)
        {
            /* addiu $2, $zero, -0x1 */
            ctx->SetS32(2, (int)(0 + -1));
        }
        else
        {
            /* bgez $2 */
            bool cond_0x00432284 = (ctx->GetS64(2) < 0L);
            /* sra $3, $2, 1 */
            ctx->SetS32(3, (int)((ctx->GetU32(2) >> 1)));
            // A word with its top bit set is treated as unsigned. It is halved with the dropped
            // low bit ORed back in, so rounding stays correct, then converted and doubled. For
            // example, 0x80000001 becomes 0x40000001, converts to 1073741824.0 and doubles to
            // 2147483648.0.
            if (!cond_0x00432284)
            {
                /* mtc1 $2, $f1 */
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            }
            else
            {
                /* andi $2, $2, 0x1 */
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) & 1)));
                /* or $2, $2, $3 */
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) | ctx->GetU64(3))));
                /* mtc1 $2, $f1 */
                ctx->SetFpuBits(1, ctx->GetU32(2));
                /* cvt.s.w $f1, $f1 */
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                /* add.s $f1, $f1, $f1 */
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
            }
            /* lui $1, 0x44DA */
            ctx->SetS32(1, (int)(0 | (0x44DA << 16)));
            /* ori $1, $1, 0xC000 */
            ctx->SetU64(1, (ulong)((ctx->GetU64(1) | 49152)));
            /* mtc1 $1, $f0 */
            ctx->SetFpuBits(0, ctx->GetU32(1));
            /* lw $3, 0x10($sp) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            /* mul.s $f0, $f1, $f0 */
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // A zero word at buffer+0x10 raises Break with code 7 before the division.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                /* break */
                RuntimeDispatcher.Break(ctx, ram, 0x7);
            }
            /* cvt.w.s $f1, $f0 */
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            /* mfc1 $2, $f1 */
            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
            /* div $0, $2, $3 */
            uint dividend = ctx->GetU32(2);
            uint divisor = ctx->GetU32(3);
            // A zero divisor gets fixed LO and HI values instead of reaching C# division, which
            // would throw if execution continues past Break.
            if (divisor == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(long)(int)dividend; }
            else { ctx->LO = (ulong)(long)(int)((long)(int)dividend / (int)divisor); ctx->HI = (ulong)(long)(int)((long)(int)dividend % (int)divisor); }
            /* mflo $2 */
            ctx->SetU64(2, ctx->LO);
        }
        /* ld $31, 0x40($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        /* addiu $sp, $sp, 0x50 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 0x70 bytes of stack, then continues into sub_00432300.
    /// </summary>
    public static void sub_004322F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004322F8, ctx, ram)) return;
        /* 0x004322F8 addiu $sp, $sp, 0x70 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        sub_00432300(ctx, ram);
    }

    /// <summary>
    /// Calls sub_00412288 with the argument registers untouched. Only $31 is saved, so the return
    /// goes back to this routine's caller.
    /// </summary>
    public static void sub_00432300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432300, ctx, ram)) return;
        /* 0x00432300 addiu $sp, $sp, -0x10 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        /* 0x00432304 sd $31, 0x0($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        /* 0x00432308 jal 0x00412288 */
        ctx->SetU64(31, 0x00432310UL);
        /* 0x0043230C nop */
        sub_00412288(ctx, ram);
        /* 0x00432310 ld $31, 0x0($sp) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        /* 0x00432314 jr $31 */
        /* 0x00432318 addiu $sp, $sp, 0x10 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once and leaves every other register as it was.
    /// </summary>
    public static void sub_00432320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432320, ctx, ram)) return;
        /* 0x00432320 jr $31 */
        /* 0x00432324 nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns $2 = 1 when $5 is zero. Otherwise it follows the pointer at $5+0x14 and returns 0 if
    /// that record's word at +8 equals 0x5000, else 1. $3, $4 and $5 are overwritten.
    /// </summary>
    public static void sub_00432328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432328, ctx, ram)) return;
        /* 0x00432328 beq $5, $zero, 0x00432350 */
        bool branch_0x00432328 = ctx->GetU64(5) == ctx->GetU64(0);
        /* 0x0043232C daddiu $2, $zero, 0x1 */
        ctx->SetS32(2, (int)(0 + 1));
        if (!branch_0x00432328)
        {
            /* 0x00432330 lw $3, 0x14($5) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 20)));
            /* 0x00432334 ori $5, $zero, 0x5000 */
            ctx->SetS32(5, (int)(0 | 0x5000));
            /* 0x00432338 lw $4, 0x8($3) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            /* 0x0043233C beq $4, $5, 0x00432350 */
            bool branch_0x0043233C = ctx->GetU64(4) == ctx->GetU64(5);
            /* 0x00432340 daddu $2, $zero, $zero */
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            if (!branch_0x0043233C)
            {
                /* 0x00432344 daddiu $2, $zero, 0x1 */
                ctx->SetS32(2, (int)(0 + 1));
            }
        }
        /* 0x00432348 jr $31 */
        /* 0x0043234C nop */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 0x30 bytes of stack, then continues into sub_00432358.
    /// </summary>
    public static void sub_00432350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432350, ctx, ram)) return;
        /* 0x00432350 addiu $sp, $sp, 0x30 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        sub_00432358(ctx, ram);
    }

    /// <summary>
    /// Builds a record at $sp and passes it to sub_0042F6C8 with $4 = 0x596E90. Word 0 is 40, word
    /// 4 and word 0xC hold the two indirect call results, word 0x1C is 8, word 0x20 is $7, and word
    /// 0x24 is $6. At offset 8, only the low byte is set to 10 first. The doubleword there is then
    /// ANDed with 0xFFC0FFFF, which clears bits 16–21, and ORed with 0x30000, which sets those bits
    /// to 3. Its other bits keep what the stack already held.
    /// </summary>
    public static void sub_00432358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00432358, ctx, ram)) return;
        /* 0x00432358 addiu $sp, $sp, -0x80 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
        /* 0x0043235C daddiu $2, $zero, 0xA */
        ctx->SetS32(2, (int)(0 + 10));
        /* 0x00432360 sb $2, 0x8($sp) */
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 8), (byte)ctx->GetU32(2));
        /* 0x00432364 lui $4, 0xFFC0 */
        ctx->SetS32(4, (int)(0 | (0xFFC0 << 16)));
        /* 0x00432368 ori $4, $4, 0xFFFF */
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 65535UL));
        /* 0x0043236C sq $16, 0x70($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        /* 0x00432370 daddiu $3, $zero, 0x28 */
        ctx->SetS32(3, (int)(0 + 40));
        /* 0x00432374 ld $2, 0x8($sp) */
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
        /* 0x00432378 daddu $16, $5, $0 */
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));
        /* 0x0043237C sq $17, 0x60($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        /* 0x00432380 lui $9, 0x3 */
        ctx->SetS32(9, (int)(0 | (0x3 << 16)));
        /* 0x00432384 sq $18, 0x50($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        /* 0x00432388 and $2, $2, $4 */
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) & (ulong)(ctx->GetU64(4))));
        /* 0x0043238C sq $19, 0x40($sp) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        /* 0x00432390 or $2, $2, $9 */
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) | (ulong)(ctx->GetU64(9))));
        /* 0x00432394 sd $31, 0x30($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        /* 0x00432398 daddu $19, $6, $0 */
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));
        /* 0x0043239C sw $3, 0x0($sp) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(3));
        /* 0x004323A0 daddu $18, $7, $0 */
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(7)) + (ulong)(ctx->GetU64(0))));
        /* 0x004323A4 lw $3, 0x28($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
        /* 0x004323A8 daddu $17, $8, $0 */
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(8)) + (ulong)(ctx->GetU64(0))));
        /* 0x004323AC sd $2, 0x8($sp) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU64(2));
        /* 0x004323B0 lh $4, 0x30($3) */
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 48))));
        /* 0x004323B4 lw $2, 0x34($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 52)));
        /* 0x004323B8 jalr $2 */
        uint target_0x004323B8 = ctx->GetU32(2);
        // The return address is set before the delay-slot add. The callee still gets $4 = $16 plus
        // the signed halfword at +0x30 of the object stored at $16+0x28, and the target is that
        // object's word at +0x34.
        ctx->SetU64(31, 0x004323C0UL);
        /* 0x004323BC addu $4, $16, $4 */
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        // The result is stored at $sp+0xC after the doubleword at $sp+8 was written, so it
        // replaces that doubleword's upper half.
        RuntimeDispatcher.CallIndirect(target_0x004323B8, ctx, ram);
        /* 0x004323C0 daddiu $4, $zero, 0x8 */
        ctx->SetS32(4, (int)(0 + 8));
        /* 0x004323C4 sw $2, 0xC($sp) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(2));
        /* 0x004323C8 sw $4, 0x1C($sp) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetU32(4));
        /* 0x004323CC lw $3, 0x28($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40)));
        /* 0x004323D0 lh $4, 0x48($3) */
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72))));
        /* 0x004323D4 lw $2, 0x4C($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
        /* 0x004323D8 jalr $2 */
        uint target_0x004323D8 = ctx->GetU32(2);
        // Same pattern through the halfword at +0x48 and the target word at +0x4C. The result goes
        // to word 4 of the record.
        ctx->SetU64(31, 0x004323E0UL);
        /* 0x004323DC addu $4, $16, $4 */
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target_0x004323D8, ctx, ram);
        /* 0x004323E0 sw $18, 0x20($sp) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(18));
        /* 0x004323E4 sw $2, 0x4($sp) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(2));
        /* 0x004323E8 beq $17, $zero, 0x00432404 */
        bool branch_0x004323E8 = ctx->GetU64(17) == ctx->GetU64(0);
        /* 0x004323EC sw $19, 0x24($sp) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(19));
        // A nonzero $8 sets bits 1 and 2 in the word at $sp+0x1C (8 | 6 = 14) and lowers the word
        // at $sp+0x24 from $6 to $6 - 64.
        if (!branch_0x004323E8)
        {
            /* 0x004323F0 lw $2, 0x1C($sp) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
            /* 0x004323F4 addiu $3, $19, -0x40 */
            ctx->SetS32(3, (int)(ctx->GetS32(19) + -64));
            /* 0x004323F8 sw $3, 0x24($sp) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(3));
            /* 0x004323FC ori $2, $2, 0x6 */
            ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2)) | 6UL));
            /* 0x00432400 sw $2, 0x1C($sp) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetU32(2));
        }
        /* 0x00432404 lui $4, 0x59 */
        ctx->SetS32(4, (int)(0 | (0x59 << 16)));
        /* 0x00432408 daddu $5, $29, $0 */
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
        /* 0x0043240C jal 0x0042F6C8 */
        ctx->SetU64(31, 0x00432414UL);
        /* 0x00432410 addiu $4, $4, 0x6E90 */
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 28304));
        // $5 points at the record in this frame, so it is valid only while this call runs.
        sub_0042F6C8(ctx, ram);
        // The saved 128-bit registers are restored in full, upper halves included.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
