/*
 * Implements a set of routines on a MIPS register file held in CpuContext and on emulated RAM. r4
 * to r9 carry arguments, r2 carries the result, r29 is the stack pointer and r0 is always zero.
 * Each routine first checks RuntimeDispatcher.CheckEntry and ends through
 * RuntimeDispatcher.OnReturn with the address in r31, and each call, direct or through
 * CallIndirect, loads r31 with the address that follows it. The callee-saved registers r16 and up,
 * and f20, are stored in the routine's stack frame and reloaded before it returns. Some routines
 * find a target through a pointer table in an object and call it, some map an input value to a
 * small table index, and others update flag, counter and accumulator fields or fill a work area on
 * the stack with a fixed series of calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in r4 and gets an index from it through an indirect call. Returns in
    /// r2 the first word of the 24-byte record at that index. The array of records starts at the
    /// address stored in the first word of the block at object+144.
    /// </summary>
    public static unsafe void sub_00144960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144960u, ctx, ram))
            return;

        // Opens a 32-byte frame: r16 is stored at +16 as a full 128-bit value and r31 at +0, and
        // both are reloaded before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r16 keeps the object pointer across the indirect call, because r4 is replaced with the
        // adjusted pointer.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The block at object+816 holds a signed 16-bit adjustment at +512 and a call target at
        // +516; the adjustment is added to the object pointer to form the callee's r4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 816u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516u));
        uint target = ctx->GetU32(2);
        // r31 carries the address the callee hands to its own OnReturn, as every routine here
        // does.
        ctx->SetU64(31, 0x00144984ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(4, 24);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        // Scales the callee's r2 by the 24-byte record size, so an index of 3 gives 72. LO and HI
        // receive the sign-extended low and high halves of the 64-bit product, and r2 keeps only
        // the low 32 bits.
        long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);
        // r16 can be reloaded here because its last use, the read at object+144, is already done.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps the value in r5 to a byte in r2. Values 26 to 40 give 0 to 14, and anything
    /// unsigned-above 40 gives 14. Values below 26 go to sub_00129E30, and 26 is subtracted from
    /// its result. For example 30 gives 4, 50 gives 14, and a low value that sub_00129E30 turns
    /// into 28 gives 2.
    /// </summary>
    public static unsafe void sub_001449B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001449B0u, ctx, ram))
            return;

        // Copying r5 into r4 makes the input the first argument of sub_00129E30 on the low path.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) - 16);
        ctx->SetS32(3, ctx->GetS32(4) - 26);
        // Subtracting 26 and testing unsigned below 15 checks 26..40 with one compare, because
        // values under 26 wrap to huge unsigned numbers and fail it.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 15ul ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // The return address is saved before the branch because only one path makes a call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!outOfRange)
        {
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        }
        else
        {
            // Reached only for inputs outside 26..40; this unsigned test splits the values above
            // 40 from those below 26. A negative input is a huge unsigned number, so it gets the
            // clamp to 14.
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 26ul ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 14);
            }
            else
            {
                ctx->SetU64(31, 0x001449E4ul);
                sub_00129E30(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(2) - 26);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Every path ends with this mask, so r2 always holds 0..255; a shifted result of -1, for
        // example, becomes 255.
        ctx->SetU64(2, ctx->GetU64(2) & 255ul);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Picks a slot from the value in r5 and then either calls through the object stored at
    /// object+148+slot*4 and returns that call's r2, or returns 0 when the slot is 127. Values
    /// 26..38 give slots 0..12 and 39 gives slot 4. Other values above 38 give 127. Values below 26
    /// are first converted by sub_00129E30 and the result is sorted the same way, except that a
    /// result still below 26 gives 127.
    /// </summary>
    public static unsafe void sub_001449F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001449F8u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 32);
        // Subtracting 26 and testing unsigned below 13 accepts exactly 26..38.
        ctx->SetS32(3, ctx->GetS32(5) - 26);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 13ul ? 1 : 0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        // r16 holds the object pointer because the sub_00129E30 path reuses r4 for its argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool compareNeeded = false;
        if (!inRange)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 26ul ? 1 : 0));
            bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
            // 39 is loaded before the branch so both the direct path and the converted path
            // compare against it; 39 maps to slot 4, the same slot as 30.
            ctx->SetS32(2, 39);
            if (notBelow)
            {
                compareNeeded = true;
            }
            else
            {
                ctx->SetU64(31, 0x00144A28ul);
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                sub_00129E30(ctx, ram);
                // The converted value is copied into r5 so the shared comparison below tests it
                // rather than the original input.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(4) - 26);
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 13ul ? 1 : 0));
                bool stillOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                if (stillOutOfRange)
                {
                    ctx->SetS32(2, 39);
                    compareNeeded = true;
                }
            }
        }

        if (compareNeeded)
        {
            bool differs = ctx->GetU64(5) != ctx->GetU64(2);
            // 127 marks "no slot" and is tested after the byte mask below.
            ctx->SetS32(2, 127);
            if (!differs)
                ctx->SetS32(2, 4);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        }

        ctx->SetU64(3, ctx->GetU64(2) & 255ul);
        ctx->SetS32(2, 127);
        // On a match with 127 the routine returns 0 without calling anything.
        bool isInvalid = ctx->GetU64(3) == ctx->GetU64(2);
        // The slot is scaled to a 4-byte pointer index before the branch, but only the call path
        // uses it; slot 4 reads the pointer at object+164.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        if (!isInvalid)
        {
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            // The object's table, reached through its word at +32, holds a signed 16-bit
            // adjustment at +568 and a target at +572; the adjusted object pointer becomes the
            // callee's r4.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 568u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 572u));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00144A80ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // r2 is left as the callee returned it, so its result becomes this routine's result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a fixed address into the word at r4+4. It then calls sub_003C0480 with the same r4
    /// only when bit 0 of r5 is set, and r5 reaches that callee as 1.
    /// </summary>
    public static unsafe void sub_00144AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144AA0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 16);
        // The address is built from an upper half and a signed addend, so the two lines change
        // together.
        ctx->SetS32(2, 0x004B0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) - 3168);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool flagClear = ctx->GetU64(5) == ctx->GetU64(0);
        // The store comes before the flag test, so the word is written whether or not the call
        // follows.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x00144AC4ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does no work of its own beyond the entry check and the return.
    /// </summary>
    public static unsafe void sub_00144AD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144AD0u, ctx, ram))
            return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 4 (value 16) of the word at r4+280 and keeps its other bits; r2 is left holding the
    /// updated word.
    /// </summary>
    public static unsafe void sub_00144AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144AD8u, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 280u));
        ctx->SetU64(2, ctx->GetU64(2) | 16ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 280u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when sub_00145060 gives a nonzero result for the object in r4. Otherwise it passes
    /// the word at object+196 to sub_00132F28 and returns what that call leaves in r2, or returns 1
    /// when the word is 0.
    /// </summary>
    public static unsafe void sub_00144AE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144AE8u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00144AFCul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00145060(ctx, ram);
        bool nonZero = ctx->GetU64(2) != ctx->GetU64(0);
        // r2 is cleared before the branch so the nonzero path returns 0 with no further work.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!nonZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
            // 1 is set in advance as the result for a zero word; when the call is made, the
            // callee's r2 replaces it.
            ctx->SetS32(2, 1);
            if (!noHandle)
            {
                ctx->SetU64(31, 0x00144B18ul);
                sub_00132F28(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds the float in f12, scaled by 1000, to a fractional accumulator on the object in r4 and
    /// moves whole units into a counter. sub_0012F948 is told about each new unit, and the counter
    /// is reset when it exceeds a limit. The limit is read from the record that sub_0040D9C0 finds
    /// for the value sub_003F1458 builds from object+12.
    /// </summary>
    public static unsafe void sub_00144B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144B28u, ctx, ram))
            return;

        // The 112-byte frame stores r16 to r20 as 128-bit values from +80 down to +16, r31 at +0
        // and f20 at +96, and all of them are reloaded before the return.
        ctx->SetS32(29, ctx->GetS32(29) - 112);
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetS32(18, ctx->GetS32(17) + 12);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // f20 keeps a copy of the f12 argument for use after the two calls.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00144B64ul);
        // r20 is the limit; zeroing it first means a failed lookup leaves a limit of 0, so any
        // positive counter is then reset.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003F1458(ctx, ram);
        // r19 keeps sub_003F1458's result; it is the lookup key and is passed again to both
        // sub_0012F948 calls.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 0x00580000);
        ctx->SetS32(4, ctx->GetS32(4) + 0x5560);
        ctx->SetU64(31, 0x00144B78ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0040D9C0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        }

        // 1000.0f
        ctx->SetS32(1, 0x447A0000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The word at object+188 is the accumulator: the scaled input is added, the whole part
        // goes to r16, and only the remainder is written back. For example 0.0025*1000 = 2.5 added
        // to 0.7 gives 3.2; if CvtWS yields 3, then 0.2 is stored.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(16, (int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, ctx->GetU32(16));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        // When no whole unit has built up, the counter update and its notice are skipped.
        bool noWholeUnits = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetFpuBits(1));
        if (!noWholeUnits)
        {
            // sub_0012F948 receives the object, the key, the counter before the increase and the
            // number of new units, in r4 to r7.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144BC8ul);
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0012F948(ctx, ram);
            // The counter is read again after the call rather than taken from r6, so it includes
            // anything sub_0012F948 stored there.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(2));
        }

        // The word at object+20 indexes 208-byte records whose base is the word at object+88; -1
        // means no record and skips the limit check.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(2, -1);
        bool noIndex = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noIndex)
        {
            ctx->SetS32(2, 208);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // The limit check runs only when byte 17 of the selected record is 0; for index 2 that
            // byte is at base+433.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 17u));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) < 1ul ? 1 : 0));
        }

        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
            // Signed compare: the reset happens only when the limit is strictly below the counter,
            // so a counter equal to the limit is kept.
            ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(3) ? 1 : 0));
            bool withinLimit = ctx->GetU64(2) == ctx->GetU64(0);
            // The counter plus this call's new units is computed before the branch, but only the
            // reset path uses it.
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(16));
            if (!withinLimit)
            {
                // On reset the counter is zeroed and the accumulator is overwritten with the
                // excess as a float, and sub_0012F948 is told the count rose from 0 by that
                // excess. With a limit of 10, a counter of 12 and 3 new units, the excess is
                // 12+3-10 = 5 and 5.0 is stored.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(0));
                ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(20));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetFpuBits(0, ctx->GetU32(16));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00144C40ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188u, ctx->GetFpuBits(0));
                sub_0012F948(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when the word at object+196 is 0. Otherwise it builds a work area in the lowest
    /// 576 bytes of its frame and fills it through a fixed series of calls that use the values from
    /// r5 to r9. It returns the r2 produced by sub_00134E78. The frame from +576 upward holds r31
    /// and r16 to r21.
    /// </summary>
    public static unsafe void sub_00144C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144C68u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 688);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656u, ctx->GetVec(17));
        // The incoming r4, r9, r5, r6, r7 and r8 are copied into r16 to r21 so they survive the
        // calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        bool hasHandle = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        if (!hasHandle)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x00144CB8ul);
            // sub_00145888 receives the word at object+196. The object it returns is then called
            // through its table at +816, with the adjustment at +16 and the target at +20, and
            // that call's result is later passed to sub_00147228.
            sub_00145888(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 816u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint target = ctx->GetU32(5);
            ctx->SetU64(31, 0x00144CCCul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The word at object+196 is read again here because r16 is about to be replaced by the
            // indirect call's result.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            // Every call from here gets the work area's address, sp, as r4; sub_00146F58 also
            // receives the word from object+196.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144CDCul);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00146F58(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144CE8ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00147228(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144CF4ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00147138(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144D08ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00146E88(ctx, ram);
            // The value from r9 is applied through sub_00146E98 only when it is nonzero.
            bool noExtra = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!noExtra)
            {
                ctx->SetU64(31, 0x00144D18ul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00146E98(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144D24ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_00134E78's result is kept in r16 across the later call to sub_00146FA8 with 2,
            // so the routine returns sub_00134E78's value and not sub_00146FA8's.
            sub_00134E78(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00144D34ul);
            ctx->SetS32(5, 2);
            sub_00146FA8(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetS32(29, ctx->GetS32(29) + 688);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
