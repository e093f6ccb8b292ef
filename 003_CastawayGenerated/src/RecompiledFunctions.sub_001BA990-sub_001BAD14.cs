using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Counts entries in the range from the word at a0+0xC up to the word at a0+0x10, stepping by
    /// 3, that pass the test inside the loop. It divides that count by half of the word at a0+0x54
    /// and clamps the ratio to 0..1. It leaves 1.0 + 0.25 * ratio in $f0. For example, 3 hits and a
    /// word of 8 give 3 / 4 = 0.75 and then 1.1875. The halving adds the sign bit before SRA, so it
    /// truncates toward zero: 5 gives 2 and -5 gives -2. A negative ratio or NaN fails C.LE and
    /// leaves 0.0, which gives exactly 1.0. $16 to $20, $31, $f20 and $f21 are saved first and
    /// restored before the return.
    /// </summary>
    public static void sub_001BA990(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes this entry, the method returns before the stack pointer or any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x1BA990, ctx, ram)) return;
        /* 0x001BA990  ADDIU $29, $29, -0x70 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        /* 0x001BA994  SQ $18, 0x30($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        /* 0x001BA998  SQ $17, 0x40($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        /* 0x001BA99C  ADDU $18, $4, $0 */
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x001BA9A0  SWC1 $f20, 0x60($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(20));
        /* 0x001BA9A4  ADDIU $17, $18, 0xC */
        ctx->SetS32(17, (int)(ctx->GetS32(18) + 12));
        /* 0x001BA9A8  SQ $16, 0x50($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        /* 0x001BA9AC  SQ $19, 0x20($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        /* 0x001BA9B0  SQ $20, 0x10($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        /* 0x001BA9B4  SD $31, 0x0($29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        /* 0x001BA9B8  SWC1 $f21, 0x68($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(21));
        /* 0x001BA9BC  MTC1 $0, $f20 */
        ctx->SetFpuBits(20, ctx->GetU32(0));
        /* 0x001BA9C0  LW $16, 0xC($18) */
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        /* 0x001BA9C4  LW $2, 0x4($17) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        /* 0x001BA9C8  BEQ $16, $2, 0x001baa20 */
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        /* 0x001BA9CC  LUI $19, 0x0051 */
        ctx->SetS32(19, 5308416);
        // Skipped when start equals end. In that case $f20 stays 0.0, so the count is zero.
        if (!listEmpty)
        {
            /* 0x001BA9D0  LUI $1, 0x3f80 */
            ctx->SetS32(1, 1065353216);
            /* 0x001BA9D4  MTC1 $1, $f21 */
            ctx->SetFpuBits(21, ctx->GetU32(1));
            /* 0x001BA9D8  ADDIU $20, $0, 0x8 */
            ctx->SetS32(20, 8);
            /* 0x001BA9DC  LW $4, -0x9c4($19) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388));
            // $19 + 4294944388 is 0x510000 plus the sign-extended offset -0x9C4, wrapping in 32
            // bits to 0x50F63C. $4 is reloaded from there before every call, so each call sees the
            // word as it is at that moment.
            bool again;
            // The loop ends only when $16 equals the end word exactly. With a step of 3, end minus
            // start has to be a multiple of 3 for the two to meet.
            do
            {
                /* 0x001BA9E0  JAL 0x00255790 */
                ctx->SetU64(31, 1812968);
                /* 0x001BA9E4  ADDU $5, $16, $0 */
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                // $5 and $31 are set ahead of the call because the MIPS delay-slot instruction
                // runs before the jump lands. $31 = 0x1BA9E8, the address after the delay slot.
                sub_00255790(ctx, ram);
                /* 0x001BA9E8  LW $4, -0x9c4($19) */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388));
                /* 0x001BA9EC  JAL 0x00255750 */
                ctx->SetU64(31, 1812980);
                /* 0x001BA9F0  ADDU $5, $2, $0 */
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                // Gets the result of the previous call as $5. A zero result counts nothing.
                // Otherwise the pointer at +0xE8 is followed, and its signed halfword at +0x12
                // must equal 8 for $f20 to gain 1.0 (0x3F800000 via $f21).
                sub_00255750(ctx, ram);
                /* 0x001BA9F4  BEQ $2, $0, 0x001baa10 */
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    /* 0x001BA9FC  LW $2, 0xE8($2) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232));
                    /* 0x001BAA00  LH $3, 0x12($2) */
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18));
                    /* 0x001BAA04  BNE $3, $20, 0x001baa10 */
                    if (ctx->GetU64(3) == ctx->GetU64(20))
                    {
                        /* 0x001BAA0C  ADD.S $f20, $f20, $f21 */
                        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[21]);
                    }
                }
                /* 0x001BAA10  LW $2, 0x4($17) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                /* 0x001BAA14  ADDIU $16, $16, 0x3 */
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 3));
                /* 0x001BAA18  BNE $16, $2, 0x001ba9e0 */
                again = ctx->GetU64(16) != ctx->GetU64(2);
                /* 0x001BAA1C  LW $4, -0x9c4($19) */
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388));
            } while (again);
        }
        /* 0x001BAA20  LW $2, 0x54($18) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 84));
        /* 0x001BAA24  MTC1 $0, $f2 */
        ctx->SetFpuBits(2, ctx->GetU32(0));
        /* 0x001BAA28  SRL $3, $2, 31 */
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
        /* 0x001BAA2C  ADDU $2, $2, $3 */
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        /* 0x001BAA30  SRA $2, $2, 1 */
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
        /* 0x001BAA34  MTC1 $2, $f0 */
        ctx->SetFpuBits(0, ctx->GetU32(2));
        /* 0x001BAA38  CVT.S.W $f0, $f0 */
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        /* 0x001BAA3C  DIV.S $f1, $f20, $f0 */
        ctx->F[1] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
        /* 0x001BAA40  C.LE.S $f2, $f1 */
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[1]);
        /* 0x001BAA44  BC1F 0x001baa58 */
        if (ctx->Cop1Condition)
        {
            /* 0x001BAA4C  LUI $1, 0x3f80 */
            ctx->SetS32(1, 1065353216);
            /* 0x001BAA50  MTC1 $1, $f0 */
            ctx->SetFpuBits(0, ctx->GetU32(1));
            /* 0x001BAA54  MIN.S $f2, $f1, $f0 */
            ctx->F[2] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
        }
        /* 0x001BAA58  LUI $1, 0x3e80 */
        ctx->SetS32(1, 1048576000);
        /* 0x001BAA5C  MTC1 $1, $f0 */
        ctx->SetFpuBits(0, ctx->GetU32(1));
        /* 0x001BAA60  LUI $1, 0x3f80 */
        ctx->SetS32(1, 1065353216);
        /* 0x001BAA64  MTC1 $1, $f1 */
        ctx->SetFpuBits(1, ctx->GetU32(1));
        /* 0x001BAA68  MUL.S $f0, $f2, $f0 */
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        /* 0x001BAA6C  LQ $16, 0x50($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        /* 0x001BAA70  LQ $17, 0x40($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        /* 0x001BAA74  LQ $18, 0x30($29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        /* 0x001BAA78  ADD.S $f0, $f0, $f1 */
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        /* 0x001BAA7C  LQ $19, 0x20($29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        /* 0x001BAA80  LQ $20, 0x10($29) */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        /* 0x001BAA84  LD $31, 0x0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        /* 0x001BAA88  LWC1 $f21, 0x68($29) */
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
        /* 0x001BAA8C  LWC1 $f20, 0x60($29) */
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
        /* 0x001BAA94  ADDIU $29, $29, 0x70 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // $31 has to come from the stack copy, because every JAL above overwrote it with an
        // address inside this method.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps a 16-bit id through two lookups. The first entry's halfword at +0xA is the second key,
    /// and the second entry's halfword at +8 is returned in $2. If either lookup finds nothing, or
    /// an id is above 65530 (0xFFFA), the input id is returned instead. Only the low 16 bits of a0
    /// are used: 0x12345 is treated as 0x2345, and 65531 comes straight back.
    /// </summary>
    public static void sub_001BAAA8(CpuContext* ctx, byte* ram)
    {
        // Nothing has been pushed yet, so an early return here leaves the stack as the caller had
        // it.
        if (RuntimeDispatcher.CheckEntry(0x1BAAA8, ctx, ram)) return;
        /* 0x001BAAA8  ADDIU $29, $29, -0x60 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        /* 0x001BAAAC  ORI $2, $0, 0xFFFA */
        ctx->SetU64(2, ctx->GetU64(0) | 65530);
        /* 0x001BAAB0  SQ $17, 0x40($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        /* 0x001BAAB4  LUI $3, 0x0051 */
        ctx->SetS32(3, 5308416);
        /* 0x001BAAB8  ANDI $17, $4, 0xFFFF */
        ctx->SetU64(17, ctx->GetU64(4) & 65535);
        /* 0x001BAABC  SQ $16, 0x50($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        /* 0x001BAAC0  SH $17, 0x0($29) */
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0, (ushort)ctx->GetU32(17));
        /* 0x001BAAC4  SD $31, 0x30($29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        /* 0x001BAAC8  ANDI $4, $17, 0xFFFF */
        ctx->SetU64(4, ctx->GetU64(17) & 65535);
        /* 0x001BAACC  SLTU $2, $2, $4 */
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(4) ? 1 : 0));
        /* 0x001BAAD0  XORI $2, $2, 0x1 */
        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
        /* 0x001BAAD4  BEQ $2, $0, 0x001bab18 */
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        /* 0x001BAAD8  LW $16, -0x9ec($3) */
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944408));
        // $16 is loaded from 0x510000 - 0x9EC = 0x50F614 in the branch delay slot, so the load
        // happens even for an out-of-range id, where it goes unused. The key is passed by address:
        // $6 = $29 points at the halfword stored at sp+0.
        if (!outOfRange)
        {
            /* 0x001BAADC  ADDIU $4, $29, 0x10 */
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            /* 0x001BAAE0  ADDU $5, $16, $0 */
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            /* 0x001BAAE4  JAL 0x001e5a98 */
            ctx->SetU64(31, 1813228);
            /* 0x001BAAE8  ADDU $6, $29, $0 */
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            // $6 is set on the line after the JAL but still before the call, because the delay
            // slot runs first.
            sub_001E5A98(ctx, ram);
            /* 0x001BAAEC  ADDIU $4, $29, 0x20 */
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
            /* 0x001BAAF0  JAL 0x001e5630 */
            ctx->SetU64(31, 1813240);
            /* 0x001BAAF4  ADDIU $5, $16, 0x4 */
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 4));
            // The words at sp+0x10 and sp+0x20, passed as $4 to the two calls, are compared next.
            // Equal words mean no entry and give $2 = 0.
            sub_001E5630(ctx, ram);
            /* 0x001BAAF8  LW $3, 0x10($29) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            /* 0x001BAAFC  LW $2, 0x20($29) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            /* 0x001BAB00  BEQL $3, $2, 0x001bab1c */
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                /* 0x001BAB04  ADDU $2, $0, $0 */
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                /* 0x001BAB08  JAL 0x001e5688 */
                ctx->SetU64(31, 1813264);
                /* 0x001BAB0C  ADDIU $4, $29, 0x10 */
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                // The pointer returned here is dereferenced at +4 to reach the entry. A zero entry
                // takes the not-found path.
                sub_001E5688(ctx, ram);
                /* 0x001BAB14  LW $2, 0x4($2) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            }
        }
        else
        {
            /* 0x001BAB18  ADDU $2, $0, $0 */
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        /* 0x001BAB1C  BEQ $2, $0, 0x001bab8c */
        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
        /* 0x001BAB20  ORI $3, $0, 0xFFFA */
        ctx->SetU64(3, ctx->GetU64(0) | 65530);
        // The SH to sp+0 sits in the branch delay slot, so the next key is written even when it is
        // above 65530. In that case it is never looked up.
        if (!notFound)
        {
            /* 0x001BAB24  LHU $2, 0xA($2) */
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 10));
            /* 0x001BAB28  ANDI $4, $2, 0xFFFF */
            ctx->SetU64(4, ctx->GetU64(2) & 65535);
            /* 0x001BAB2C  SLTU $3, $3, $4 */
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            /* 0x001BAB30  XORI $3, $3, 0x1 */
            ctx->SetU64(3, ctx->GetU64(3) ^ 1);
            /* 0x001BAB34  BEQ $3, $0, 0x001bab78 */
            bool nextOutOfRange = ctx->GetU64(3) == ctx->GetU64(0);
            /* 0x001BAB38  SH $2, 0x0($29) */
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0, (ushort)ctx->GetU32(2));
            // The second lookup reuses the table word in $16 and the same stack slots, which
            // overwrites what the first lookup left at sp+0x10 and sp+0x20.
            if (!nextOutOfRange)
            {
                /* 0x001BAB3C  ADDIU $4, $29, 0x10 */
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                /* 0x001BAB40  ADDU $5, $16, $0 */
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                /* 0x001BAB44  JAL 0x001e5a98 */
                ctx->SetU64(31, 1813324);
                /* 0x001BAB48  ADDU $6, $29, $0 */
                ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_001E5A98(ctx, ram);
                /* 0x001BAB4C  ADDIU $5, $16, 0x4 */
                ctx->SetS32(5, (int)(ctx->GetS32(16) + 4));
                /* 0x001BAB50  JAL 0x001e5630 */
                ctx->SetU64(31, 1813336);
                /* 0x001BAB54  ADDIU $4, $29, 0x20 */
                ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
                sub_001E5630(ctx, ram);
                /* 0x001BAB58  LW $3, 0x10($29) */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                /* 0x001BAB5C  LW $2, 0x20($29) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                /* 0x001BAB60  BEQL $3, $2, 0x001bab7c */
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    /* 0x001BAB64  ADDU $2, $0, $0 */
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    /* 0x001BAB68  JAL 0x001e5688 */
                    ctx->SetU64(31, 1813360);
                    /* 0x001BAB6C  ADDIU $4, $29, 0x10 */
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                    // A failed second lookup returns the original id from $17, not the
                    // intermediate key.
                    sub_001E5688(ctx, ram);
                    /* 0x001BAB74  LW $2, 0x4($2) */
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                }
            }
            else
            {
                /* 0x001BAB78  ADDU $2, $0, $0 */
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            /* 0x001BAB7C  BEQL $2, $0, 0x001bab90 */
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                /* 0x001BAB80  ADDU $2, $17, $0 */
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                /* 0x001BAB88  LHU $2, 0x8($2) */
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            }
        }
        else
        {
            /* 0x001BAB8C  ADDU $2, $17, $0 */
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        /* 0x001BAB90  LQ $16, 0x50($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        /* 0x001BAB94  LQ $17, 0x40($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        /* 0x001BAB98  LD $31, 0x30($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        /* 0x001BABA0  ADDIU $29, $29, 0x60 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        // $31 is reloaded from sp+0x30 because the nested calls overwrote it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Picks two 20-byte records by the words at a2+4 and a3+4, from the array whose base is the
    /// word at a1+0xC. It copies the first 16 bytes of each to sp+0x10 and sp+0x20. In each copy
    /// the first two words are decremented and the last two incremented, and then sub_002604E0 runs
    /// on the copies. It writes two midpoints to *a0: (word 0x14 + word 0x1C) / 2, then (word 0x10
    /// + word 0x18) / 2. Each midpoint truncates toward zero, so 3 + 10 = 13 gives 6 and -13 gives
    /// -6. The sums wrap at 32 bits. Returns a0 in $2.
    /// </summary>
    public static void sub_001BABA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1BABA8, ctx, ram)) return;
        /* 0x001BABA8  ADDIU $29, $29, -0x50 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        /* 0x001BABAC  ADDIU $9, $0, 0x14 */
        ctx->SetS32(9, 20);
        /* 0x001BABB0  SQ $16, 0x40($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        /* 0x001BABB4  SD $31, 0x30($29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        /* 0x001BABB8  ADDU $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x001BABBC  ADDIU $4, $29, 0x10 */
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        /* 0x001BABC0  LW $3, 0x4($6) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        /* 0x001BABC4  LW $8, 0xC($5) */
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        /* 0x001BABC8  ADDU $6, $4, $0 */
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x001BABCC  MULT $3, $3, $9 */
        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
        // Record offset = index * 20, and only LO is used. HI is still written, because a later
        // MFHI would read it. For example, index 3 gives 60. A 20-byte stride leaves records
        // 8-byte misaligned (index 1 starts at 20), so the doublewords are moved with LDL/LDR and
        // SDL/SDR pairs rather than LD/SD.
        ctx->SetS32(3, (int)ctx->LO);
        /* 0x001BABD0  ADDIU $5, $29, 0x20 */
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        /* 0x001BABD4  ADDU $3, $8, $3 */
        ctx->SetS32(3, (int)(ctx->GetS32(8) + ctx->GetS32(3)));
        /* 0x001BABD8  LDL $2, 0x7($3) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 7));
        /* 0x001BABDC  LDR $2, 0x0($3) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 0));
        /* 0x001BABE0  LDL $10, 0xF($3) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (ctx->GetU32(3) + 15));
        /* 0x001BABE4  LDR $10, 0x8($3) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (ctx->GetU32(3) + 8));
        /* 0x001BABE8  SDL $2, 0x17($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23));
        /* 0x001BABEC  SDR $2, 0x10($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16));
        /* 0x001BABF0  SDL $10, 0x1F($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (ctx->GetU32(29) + 31));
        /* 0x001BABF4  SDR $10, 0x18($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (ctx->GetU32(29) + 24));
        /* 0x001BABF8  LW $2, 0x4($7) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        /* 0x001BABFC  MULT $3, $2, $9 */
        long product2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)product2; ctx->HI = (ulong)(int)(product2 >> 32);
        // The array base in $8 is reused. $9 still holds 20 here and is overwritten just after.
        ctx->SetS32(3, (int)ctx->LO);
        /* 0x001BAC00  ADDU $2, $3, $8 */
        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(8)));
        /* 0x001BAC04  LDL $7, 0x7($2) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(2) + 7));
        /* 0x001BAC08  LDR $7, 0x0($2) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(2) + 0));
        /* 0x001BAC0C  LDL $8, 0xF($2) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(2) + 15));
        /* 0x001BAC10  LDR $8, 0x8($2) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(2) + 8));
        /* 0x001BAC14  SDL $7, 0x27($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 39));
        /* 0x001BAC18  SDR $7, 0x20($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 32));
        /* 0x001BAC1C  SDL $8, 0x2F($29) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 47));
        /* 0x001BAC20  SDR $8, 0x28($29) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 40));
        /* 0x001BAC24  LW $9, 0x24($29) */
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        /* 0x001BAC28  LW $11, 0x2C($29) */
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        /* 0x001BAC2C  LW $12, 0x20($29) */
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        /* 0x001BAC30  ADDIU $9, $9, -0x1 */
        ctx->SetS32(9, (int)(ctx->GetS32(9) + -1));
        /* 0x001BAC34  LW $10, 0x28($29) */
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        /* 0x001BAC38  ADDIU $11, $11, 0x1 */
        ctx->SetS32(11, (int)(ctx->GetS32(11) + 1));
        /* 0x001BAC3C  LW $8, 0x14($29) */
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        /* 0x001BAC40  ADDIU $12, $12, -0x1 */
        ctx->SetS32(12, (int)(ctx->GetS32(12) + -1));
        /* 0x001BAC44  LW $7, 0x1C($29) */
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        /* 0x001BAC48  ADDIU $10, $10, 0x1 */
        ctx->SetS32(10, (int)(ctx->GetS32(10) + 1));
        /* 0x001BAC4C  LW $3, 0x10($29) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        /* 0x001BAC50  ADDIU $8, $8, -0x1 */
        ctx->SetS32(8, (int)(ctx->GetS32(8) + -1));
        /* 0x001BAC54  LW $2, 0x18($29) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        /* 0x001BAC58  ADDIU $7, $7, 0x1 */
        ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
        /* 0x001BAC5C  ADDIU $3, $3, -0x1 */
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        /* 0x001BAC60  SW $11, 0x2C($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, (uint)ctx->GetU32(11));
        /* 0x001BAC64  ADDIU $2, $2, 0x1 */
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        /* 0x001BAC68  SW $12, 0x20($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, (uint)ctx->GetU32(12));
        /* 0x001BAC6C  SW $7, 0x1C($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, (uint)ctx->GetU32(7));
        /* 0x001BAC70  SW $3, 0x10($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)ctx->GetU32(3));
        /* 0x001BAC74  SW $9, 0x24($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, (uint)ctx->GetU32(9));
        /* 0x001BAC78  SW $10, 0x28($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, (uint)ctx->GetU32(10));
        /* 0x001BAC7C  SW $8, 0x14($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, (uint)ctx->GetU32(8));
        /* 0x001BAC80  JAL 0x002604e0 */
        ctx->SetU64(31, 1813640);
        /* 0x001BAC84  SW $2, 0x18($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)ctx->GetU32(2));
        // All eight adjusted words must be in memory before the call. The last store, to sp+0x18,
        // is the delay-slot instruction, so it still lands first. $4 and $6 both point at sp+0x10,
        // and $5 points at sp+0x20.
        sub_002604E0(ctx, ram);
        /* 0x001BAC88  LW $6, 0x14($29) */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        /* 0x001BAC8C  ADDU $2, $16, $0 */
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        /* 0x001BAC90  LW $4, 0x1C($29) */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        /* 0x001BAC94  LW $3, 0x18($29) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        /* 0x001BAC98  LW $7, 0x10($29) */
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        /* 0x001BAC9C  ADDU $4, $4, $6 */
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
        /* 0x001BACA0  SRL $5, $4, 31 */
        ctx->SetS32(5, (int)(ctx->GetU32(4) >> 31));
        /* 0x001BACA4  LD $31, 0x30($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        /* 0x001BACA8  ADDU $3, $3, $7 */
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(7)));
        /* 0x001BACAC  ADDU $4, $4, $5 */
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        /* 0x001BACB0  SRL $6, $3, 31 */
        ctx->SetS32(6, (int)(ctx->GetU32(3) >> 31));
        /* 0x001BACB4  SRA $4, $4, 1 */
        ctx->SetS32(4, (int)(ctx->GetS32(4) >> 1));
        /* 0x001BACB8  ADDU $3, $3, $6 */
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(6)));
        /* 0x001BACBC  SW $4, 0x0($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetU32(4));
        /* 0x001BACC0  SRA $3, $3, 1 */
        ctx->SetS32(3, (int)(ctx->GetS32(3) >> 1));
        /* 0x001BACC4  SW $3, 0x4($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU32(3));
        /* 0x001BACC8  LDL $11, 0x7($29) */
        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (ctx->GetU32(29) + 7));
        /* 0x001BACCC  LDR $11, 0x0($29) */
        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (ctx->GetU32(29) + 0));
        /* 0x001BACD0  SDL $11, 0x7($16) */
        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (ctx->GetU32(16) + 7));
        /* 0x001BACD4  SDR $11, 0x0($16) */
        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (ctx->GetU32(16) + 0));
        /* 0x001BACD8  LQ $16, 0x40($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        /* 0x001BACE0  ADDIU $29, $29, 0x50 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        // $31 was reloaded from sp+0x30 among the final loads, since the call overwrote it. The
        // 8-byte result goes through sp+0 and unaligned pairs, so a0 needs no 8-byte alignment.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the words at a0+0xC, +0x10, +0x14, +0x20, +0x24 and +0x28. It sets $5, $6 and $7 to
    /// a0+0x30, +0x40 and +0x50 for sub_001BAD14, which clears three words in each of those blocks.
    /// Returns a0 in $2.
    /// </summary>
    public static void sub_001BACE8(CpuContext* ctx, byte* ram)
    {
        // The early exit comes before any store, so nothing is cleared when the dispatcher takes
        // the entry.
        if (RuntimeDispatcher.CheckEntry(0x1BACE8, ctx, ram)) return;
        /* 0x001BACE8  SW $0, 0xC($4) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, (uint)ctx->GetU32(0));
        /* 0x001BACEC  ADDIU $2, $4, 0xC */
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 12));
        /* 0x001BACF0  SW $0, 0x8($2) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, (uint)ctx->GetU32(0));
        /* 0x001BACF4  ADDIU $3, $4, 0x20 */
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 32));
        /* 0x001BACF8  SW $0, 0x4($2) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, (uint)ctx->GetU32(0));
        /* 0x001BACFC  ADDIU $5, $4, 0x30 */
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 48));
        /* 0x001BAD00  SW $0, 0x20($4) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, (uint)ctx->GetU32(0));
        /* 0x001BAD04  ADDIU $6, $4, 0x40 */
        ctx->SetS32(6, (int)(ctx->GetS32(4) + 64));
        /* 0x001BAD08  SW $0, 0x8($3) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, (uint)ctx->GetU32(0));
        /* 0x001BAD0C  ADDIU $7, $4, 0x50 */
        ctx->SetS32(7, (int)(ctx->GetS32(4) + 80));
        /* 0x001BAD10  SW $0, 0x4($3) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, (uint)ctx->GetU32(0));
        // Execution runs on into sub_001BAD14 with no return of its own. $31 is left untouched, so
        // that method's OnReturn goes back to this method's caller.
        sub_001BAD14(ctx, ram);
    }

    /// <summary>
    /// Writes zero to a0+0x30, +0x40 and +0x50 through $4, and to +4 and +8 of $5, $6 and $7. The
    /// caller must set those three registers to a0+0x30, +0x40 and +0x50, or the +4 and +8 stores
    /// land elsewhere. Returns a0 in $2.
    /// </summary>
    public static void sub_001BAD14(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1BAD14, ctx, ram)) return;
        /* 0x001BAD14  ADDIU $29, $29, -0x50 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        /* 0x001BAD18  SW $0, 0x30($4) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, (uint)ctx->GetU32(0));
        /* 0x001BAD1C  ADDU $2, $4, $0 */
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x001BAD20  SW $0, 0x8($5) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, (uint)ctx->GetU32(0));
        /* 0x001BAD24  SW $0, 0x4($5) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, (uint)ctx->GetU32(0));
        /* 0x001BAD28  SW $0, 0x40($4) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64, (uint)ctx->GetU32(0));
        /* 0x001BAD2C  SW $0, 0x8($6) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, (uint)ctx->GetU32(0));
        /* 0x001BAD30  SW $0, 0x4($6) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, (uint)ctx->GetU32(0));
        /* 0x001BAD34  SW $0, 0x50($4) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80, (uint)ctx->GetU32(0));
        /* 0x001BAD38  SW $0, 0x8($7) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, (uint)ctx->GetU32(0));
        /* 0x001BAD3C  SW $0, 0x4($7) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, (uint)ctx->GetU32(0));
        /* 0x001BAD44  ADDIU $29, $29, 0x50 */
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        // Nothing here changes $31, so the return goes to whoever called, or fell into, this
        // method.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
