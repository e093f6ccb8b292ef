/*
 * Computes a randomized float for the object whose address arrives in register 4, returning it in
 * FPU register 0 and writing a count result through the pointer in register 6. It takes
 * pseudo-random words from a table by a cursor kept in memory and maps each to [0,1) through the
 * float mantissa. It then scales a base value and adds the result into the object at offset 348.
 * It also clamps an integer count against halfword limits and, when every check passes and flag
 * bit 2048 is clear, calls sub_003E4F78. Registers 16, 31 and FPU 20 live in a 48-byte frame and
 * are restored on each exit.
 */
using static System.Runtime.Intrinsics.X86.Sse;
using static System.Runtime.Intrinsics.X86.Sse2;
using static System.Runtime.Intrinsics.X86.Sse41;
using static System.Runtime.Intrinsics.X86.Avx;
using static System.Runtime.Intrinsics.X86.Avx2;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs: register 4 object pointer, register 5 a value subtracted from a limit, register 6
    /// output pointer, register 7 forwarded to the callee.
    /// </summary>
    public unsafe static void sub_003E4D98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry, the body is skipped before any frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x003E4D98, ctx, ram)) return;

        // Frame allocation
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        // Adding register 0, which is always zero, is a copy; the arguments move to registers 10,
        // 12, 16 and 13 because 4 through 7 are reused as scratch.
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(12, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
        // The output word is zeroed first, so every early return leaves 0 there.
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(10) + 384));
        // True when the float at offset 384 is below +0.0, the value given by register 0's bits.
        ctx->Cop1Condition = CompareLt(ref ctx->F[0], ref ctx->F[1]);
        var delaySlotCondition = !ctx->Cop1Condition;
        ctx->SetU64(13, ctx->GetU64(7) + ctx->GetU64(0));
        if (delaySlotCondition) goto L1;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(10) + 336));
        ctx->SetU64(2, ctx->GetU64(2) & 16);
        // A negative base with bit 16 of the flags at 336 set falls into L0 and returns 0.0; with
        // the bit clear it continues like a non-negative base.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(11, (int)Read32(ctx, ram, ctx->GetU32(10) + 400));
            goto L2;
        }
    // Shared early exit: FPU 0 becomes 0.0 and register 16 is restored. The constant flag models
    // an unconditional branch whose delay slot still runs the restore.
    L0:
        ctx->SetFpuBits(0, ctx->GetU32(0));
        var delaySlotTaken = 1;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
        if (delaySlotTaken != 0) goto L4;
    L1:
        ctx->SetS32(11, (int)Read32(ctx, ram, ctx->GetU32(10) + 400));
    L2:
        ctx->SetS32(3, 262144);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(11) + 72));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        var delaySlotCondition2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(9, 5242880);
        if (!delaySlotCondition2)
        {
            ctx->SetS32(5, 4849664);
            // The wrapped offsets act as negative displacements. The decremented word masks the
            // cursor, and the masked cursor times 4 indexes the table. The cursor is stored back
            // incremented.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(9) + 4294965636));
            ctx->SetS32(7, 5767168);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 4294966808));
            ctx->SetS32(6, ctx->GetS32(7) - 19712);
            ctx->SetS32(4, ctx->GetS32(4) - 1);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
            Write32(ctx, ram, ctx->GetU32(5) + 4294966808, ctx->GetU32(2));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
            // Shifting left then right by 9 keeps the low 23 mantissa bits. ORing 0x3F800000, the
            // bits of 1.0f, gives a float in [1,2), and subtracting 1.0 gives [0,1); mantissa
            // 0x400000 gives 1.5, then 0.5.
            ctx->SetS32(4, (int)(ctx->GetU32(4) << 9));
            ctx->SetS32(4, (int)(ctx->GetU32(4) >>> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(8));
            ctx->SetFpuBits(2, ctx->GetU32(4));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[2] = Sub(ref ctx->F[2], ref ctx->F[4]);
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(11) + 140));
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(10) + 384));
            ctx->F[0] = Add(ref ctx->F[0], ref ctx->F[2]);
            var delaySlotTaken3 = 1;
            // FPU 20 = base at 384 times (offset 140 + random), e.g. 2.0 * (0.25 + 0.5) = 1.5;
            // this is the later return value.
            ctx->F[20] = Mul(ref ctx->F[1], ref ctx->F[0]);
            if (delaySlotTaken3 != 0) goto L3;
        }
        // Without the flag, FPU 20 is just the base, and registers 8 and 7 get the same bases the
        // other path set.
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(10) + 384));
        ctx->SetS32(8, 4849664);
        ctx->SetS32(7, 5767168);
    L3:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 4294965636));
        ctx->SetS32(6, ctx->GetS32(7) - 19712);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(8) + 4294966808));
        ctx->SetS32(2, ctx->GetS32(2) - 1);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(4, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(5, ctx->GetS32(3) + 1);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        Write32(ctx, ram, ctx->GetU32(8) + 4294966808, ctx->GetU32(3));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        // The masked cursor is written, then overwritten with masked+1 after the table read.
        Write32(ctx, ram, ctx->GetU32(8) + 4294966808, ctx->GetU32(5));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 9));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 9));
        ctx->SetS32(8, 1065353216);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->SetFpuBits(4, ctx->GetU32(8));
        ctx->F[2] = Sub(ref ctx->F[2], ref ctx->F[4]);
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(10) + 400));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(10) + 348));
        ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(6) + 98));
        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(6) + 96));
        ctx->F[0] = Add(ref ctx->F[0], ref ctx->F[20]);
        ctx->SetFpuBits(4, ctx->GetU32(2));
        ctx->F[4] = CvtSW((int)ctx->GetFpuBits(4));
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(10) + 388));
        ctx->SetFpuBits(1, ctx->GetU32(4));
        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(3, (short)Read16(ctx, ram, ctx->GetU32(6) + 70));
        // Offset 348 accumulates FPU 20 on every path reaching here, even when 0.0 is returned
        // later.
        Write32(ctx, ram, ctx->GetU32(10) + 348, ctx->GetFpuBits(0));
        // The count is factor at 388 times (low at 96 + random * range at 98); e.g. 1.0 * (2 + 0.5
        // * 4) = 4.
        ctx->F[2] = Mul(ref ctx->F[2], ref ctx->F[4]);
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(12));
        ctx->F[1] = Add(ref ctx->F[1], ref ctx->F[2]);
        ctx->F[3] = Mul(ref ctx->F[3], ref ctx->F[1]);
        ctx->SetFpuBits(0, (uint)CvtWS(ref ctx->F[3]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(0));
        // Register 5 becomes the signed minimum of the count and (halfword at 70 minus the
        // register 5 argument).
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(5) ? 1u : 0u);
        if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(3));
        // A zero count returns 0.0.
        if (ctx->GetU64(5) == ctx->GetU64(0)) goto L0;
        ctx->SetS32(3, (short)Read16(ctx, ram, ctx->GetU32(6) + 68));
        // A negative limit at 68 skips the check; otherwise the word at 356 must be below it, or
        // 0.0 is returned.
        if (ctx->GetS64(3) < 0) ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(10) + 336));
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(10) + 356));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(10) + 336));
        }
        ctx->SetU64(2, ctx->GetU64(2) & 2048);
        var delaySlotCondition4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        if (!delaySlotCondition4)
        {
            ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));
            // Register 31 holds an address inside this function as the callee's return target.
            ctx->SetU64(31, 4083548);
            ctx->SetU64(6, ctx->GetU64(13) + ctx->GetU64(0));
            sub_003E4F78(ctx, ram);
            // The callee's register 2 result replaces the zero in the output word.
            Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
    L4:
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
    }
}
