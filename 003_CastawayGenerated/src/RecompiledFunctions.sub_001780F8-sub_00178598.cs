/*
 * Six routines work on a shared CpuContext and a flat ram buffer. Arguments arrive in registers 4
 * to 7, results leave in register 2, register 29 addresses a stack in ram and register 31 holds
 * the return address. Each routine first lets RuntimeDispatcher.CheckEntry claim the entry. It
 * then lowers register 29, spills the registers it will overwrite into that frame, and restores
 * them before handing register 31 to RuntimeDispatcher.OnReturn. Before every direct or indirect
 * call, register 31 is set to the address where execution resumes. Several routines read words
 * from a global block addressed from 0x00510000, some of them through 32-bit offsets that wrap to
 * a point below that base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Fills three floats at offsets 0, 4 and 8 of the buffer whose address arrives in register 4.
    /// It works from the object in register 5 and two flags in registers 6 and 7, which are moved
    /// to registers 17, 19, 20 and 16. When register 5 is zero nothing is written. Otherwise the
    /// object at offset 1520 of it, held in register 18, is queried through its table. If register
    /// 18 is zero, or the queried vector's squared length is below 0.5, the vector is rebuilt
    /// through sub_00253ED0 and sub_00248A48.
    /// </summary>
    public static void sub_001780F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, before any frame is built or
        // any register changes.
        if (RuntimeDispatcher.CheckEntry(0x001780F8u, ctx, ram)) return;
        // Lowers the stack by 128 bytes. Registers 16 to 20 are spilled at offsets 48 to 112 and
        // register 31 at 32, which leaves offsets 0 to 31 as scratch space for the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        var t6 = ctx->GetU64(19) == ctx->GetU64(0);
        Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        if (!t6)
        {
            // Register 6 is preset to the destination, so the first table call receives it
            // directly.
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(19) + 1520u));
            var t7 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            if (!t7)
            {
                // The object's first word points to a table. The signed halfword at offset 224 of
                // that table is added to the object address to form the first argument, and the
                // word at offset 228 is the call target; 2 goes in register 5.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(5, 2);
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 224u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 228u));
                var t8 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0017814Cu);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t8, ctx, ram);
                // With the register 6 flag set, offset 8 of the destination is zeroed before the
                // jump, which skips the second query and the maximum step.
                if (ctx->GetU64(20) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                }
                else
                {
                    const int __delay = 1;
                    Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                    if (__delay != 0)
                    {
                        goto __L_00178198;
                    }
                }
                // The second query uses the same table slot, with 3 in register 5 and the scratch
                // area at the frame base as destination.
                ctx->SetS32(5, 3);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 224u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 228u));
                var t9 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00178174u);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // With the register 7 flag set, offset 8 of the destination is replaced by the
                // scratch result's third float when that one is larger, so it keeps the maximum of
                // the two.
                var t10 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 8u));
                if (!t10)
                {
                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(1));
                    }
                }
            // Both flag paths rejoin here, with register 16 now pointing at the scratch area at
            // frame offset 16.
            __L_00178198:;
                var t11 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(29) + 16);
                if (t11) goto __L_001781A8;
                // Computes x*x + y*y + z*z over the destination and compares it with 1056964608,
                // the bit pattern of 0.5f. For (0.5, 0.5, 0) the sum is 0.5, which is not below
                // 0.5, so the routine returns. For (0.3, 0.4, 0) the sum is 0.25, so the fallback
                // rebuilds the vector.
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
                var t12 = !ctx->Cop1Condition;
                // Register 16 is restored before the branch, because the return label it jumps to
                // lies past the usual restore.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 112u));
                if (t12) goto __L_001783A4;
            }
            // This line is reached when register 18 is zero or when the squared length fell below
            // 0.5.
            ctx->SetS32(16, ctx->GetS32(29) + 16);
        __L_001781A8:;
            // sub_00253ED0 gets the scratch area at offset 16 and the object from register 5.
            // sub_00248A48 then gets the frame base first and that scratch area second.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001781E0u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00253ED0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001781ECu);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00248A48(ctx, ram);
            // Copies 12 bytes from the frame base to the destination. A left/right doubleword pair
            // moves offsets 0 to 7 without needing alignment, and a plain word moves offset 8.
            LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29) + 8u));
            StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 0x00178210u);
            Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
            sub_00248BE0(ctx, ram);
            // With the register 6 flag set, offset 8 is zeroed and the routine returns. Otherwise
            // the table slot is queried with 2 into the frame base, and only that result's third
            // float overwrites offset 8.
            if (ctx->GetU64(20) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18)));
            }
            else
            {
                const int __delay = 1;
                Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                if (__delay != 0)
                {
                    goto __L_001783A0;
                }
            }
            ctx->SetS32(5, 2);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 224u));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 228u));
            var t16 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00178238u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t16, ctx, ram);
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(0));
        }
    // This is the common exit; the early return after a long enough vector enters one label later,
    // since it has already restored register 16.
    __L_001783A0:;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 112u));
    __L_001783A4:;
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 80 without restoring anything, then runs sub_00178268 directly. That
    /// routine's 64-byte frame is balanced, so register 29 ends 80 above its entry value.
    /// </summary>
    public static void sub_00178260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178260u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        sub_00178268(ctx, ram);
    }

    /// <summary>
    /// Returns 1 in register 2 when the point with x and y floats at offsets 0 and 4 of register 4
    /// lies outside a range, and 0 otherwise. The x bound is one less than the integer from
    /// sub_001E4380, and the y bound one less than that from sub_001E4378. Inside means 1 &lt;= x
    /// &lt;= x bound and 1 &lt;= y &lt;= y bound. For a first result of 640, x = 639.0 is inside,
    /// while 639.5 and 0.5 are outside.
    /// </summary>
    public static void sub_00178268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178268u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // The offset 4294944416 wraps the 32-bit add, so the address is 0x00510000 minus 22880;
        // both calls receive the word stored there.
        ctx->SetS32(16, 0x00510000);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // f20 and f21 are spilled as words because they carry 1.0 and the x bound across the
        // second call.
        Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00178294u);
        sub_001E4380(ctx, ram);
        // 1065353216 is the bit pattern of 1.0f; subtracting it from the converted integer leaves
        // the x bound in f21.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4294944416u));
        ctx->SetU64(31, 0x001782B4u);
        ctx->F[21] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
        sub_001E4378(ctx, ram);
        // x is checked first. Below 1.0, or above the x bound, returns 1, and register 2 is set to
        // 1 before the branch so the early exit already carries that result.
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
        var t6 = ctx->Cop1Condition;
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
        if (!t6)
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[1]);
            var t7 = ctx->Cop1Condition;
            ctx->SetS32(2, 1);
            if (t7) goto __L_0017835C;
            // A y below 1.0 jumps with register 2 still 1. Register 16 is restored first, because
            // that jump passes its usual restore.
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
            var t8 = ctx->Cop1Condition;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (t8) goto __L_00178368;
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            var t9 = !ctx->Cop1Condition;
            // Register 2 is cleared before the branch, so a y within its bound returns 0; a y
            // above the bound in f0 falls through to return 1.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (t9) goto __L_00178368;
        }
        ctx->SetS32(2, 1);
    __L_0017835C:;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
    __L_00178368:;
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes register 4 to sub_00254590, with the word 22884 below 0x00510000 as first argument; a
    /// zero result returns 0 with no further calls. Otherwise sub_001D9E48's result goes to
    /// sub_002215D0 along with the word 22908 below 0x00510000 and zero. sub_002215D0's result then
    /// goes to sub_00255750 along with that word, and register 2 is whatever that last call leaves.
    /// </summary>
    public static void sub_00178338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178338u, ctx, ram)) return;
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x0017835Cu);
        sub_00254590(ctx, ram);
        // Register 2 is cleared before the jump, so a zero from the first call returns 0.
        var t3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(17, 0x00510000);
        if (!t3)
        {
            const int __delay = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (__delay != 0)
            {
                goto __L_00178454;
            }
        }
        {
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00178378u);
            // The global word goes into register 16, which this routine spills and restores, so it
            // is still on hand as sub_002215D0's first argument.
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 4294944388u));
            sub_001D9E48(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00178388u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002215D0(ctx, ram);
            // For sub_00255750 the same word is read again from memory instead of being taken from
            // register 16.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 4294944388u));
            ctx->SetU64(31, 0x00178394u);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00255750(ctx, ram);
        }
    __L_00178454:;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4, kept in register 16, and decides whether to call sub_00317F78
    /// on the object stored at offset 376 of the block at 0x00510000 + 19760. That call is skipped
    /// only when the object's table call returns 0, the halfword from sub_00215868 differs from 1,
    /// and sub_0034B200 returns 0.
    /// </summary>
    public static void sub_001783C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001783C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 0x00510000);
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // sub_001C64E8 first receives zero and the word 22880 below 0x00510000, the same word
        // sub_00178268 reads.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x001783E8u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001C64E8(ctx, ram);
        ctx->SetS32(2, 0x00510000);
        // Register 18 becomes 0x00514D30. The word at offset 376 there goes to register 17, and
        // that object's field at offset 4 goes to register 4.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(18) + 376u));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 4u));
        var t5 = ctx->GetU64(4) == ctx->GetU64(0);
        // sub_0034D250 runs only when that field is nonzero, with zero as its second argument.
        if (t5)
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 80u));
        }
        else
        {
            ctx->SetU64(31, 0x00178408u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034D250(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 80u));
        }
        // The object's table sits at offset 80. Its signed halfword at offset 8 is added to the
        // object address to form the first argument, and its word at offset 12 is the target.
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 12u));
        var t6 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0017841Cu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        // A nonzero result goes straight to sub_00317F78; register 4 is set to object + 132 before
        // the test but is used only on the zero path.
        var t9 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + 132);
        if (!t9)
        {
            ctx->SetU64(31, 0x0017842Cu);
            // sub_00215868 gets object + 132 and 16, and the signed halfword at the address it
            // returns is compared with 1.
            ctx->SetS32(5, 16);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(2, 1);
            var t11 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // When that halfword is not 1, sub_0034B200 gets the block at 0x00514D30 and the
            // object. A zero result skips sub_00317F78, with register 16 restored first.
            if (!t11)
            {
                ctx->SetU64(31, 0x00178444u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0034B200(ctx, ram);
                var t13 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
                if (t13)
                {
                    goto __L_001783D4;
                }
            }
        }
        ctx->SetU64(31, 0x00178454u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00317F78(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48u));
    __L_001783D4:;
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the entry check and returns to the address in register 31.
    /// </summary>
    public static void sub_00178470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178470u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the pointer stored at 0x00510000 + 20224 is nonzero and the
    /// word at offset 688 of its target is neither 0 nor 8; otherwise it returns 0. No frame is
    /// needed because nothing is called.
    /// </summary>
    public static void sub_00178598(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00178598u, ctx, ram)) return;
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 20224u));
        var t0 = ctx->GetU64(2) == ctx->GetU64(0);
        if (t0)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 688u));
            var t1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!t1)
            {
                // XOR with 8 yields zero only for 8, and the unsigned 0 < value test turns every
                // other value into 1. For example, 8 yields 0, while 3 becomes 11 and so 1; a zero
                // field never reaches this step and leaves register 3 at 0.
                ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
                ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1ul : 0ul);
            }
            var t5 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // Register 2 is preset to 1 and cleared only when register 3 is 0.
            ctx->SetS32(2, 1);
            if (!t5)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

};
