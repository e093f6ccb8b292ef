/*
 * Three routines work on emulated CPU registers (ctx) and a flat memory image (ram). Each one
 * first lets RuntimeDispatcher.CheckEntry claim its entry address and ends by passing register 31
 * to RuntimeDispatcher.OnReturn. The first chooses argument values by the selector in register 5
 * (0, 1 or 2), may call sub_0027A1D0 with them, and then stores the selector at offset 144 of the
 * object in register 4. The second divides seven signed 16-bit fields of one record by 100 and
 * writes the quotients as 32-bit words into another record. The third fills a destination object
 * from a source record through several calls, may call sub_0027A1D0 with a table-chosen value, and
 * then copies five halfwords and divides them by 100 in place. The two routines that make calls
 * save registers 16 to 18 and 31 in a 64-byte stack frame and restore them before returning.
 */
#nullable disable
#pragma warning disable CS8632

using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function @ 0x0029A7F0
    public static unsafe void sub_0029A7F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, before any register or memory
        // is touched.
        if (RuntimeDispatcher.CheckEntry(0x0029A7F0u, ctx, ram)) return;

        // Allocates a 64-byte frame by moving the stack pointer in register 29 down, and the +64
        // before return must stay paired with it. The layout is register 31 at +0 and vector
        // registers 18, 17 and 16 at +16, +32 and +48.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // Register 2 holds 1 only as the constant for the selector comparison below, and it is
        // overwritten before it is used as a result.
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32), ctx->GetVec(17));
        // Adding register 0, which holds zero, is a plain move. Register 16 keeps the first
        // argument, the object base for every load and for the final store. Register 17 keeps the
        // third argument and register 18 the second, so all three outlive the calls below.
        ctx->SetU64(16, (ulong)((long)(ctx->GetS64(4)) + (long)(ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(6)) + (long)(ctx->GetS64(0))));
        ctx->SetU64(18, (ulong)((long)(ctx->GetS64(5)) + (long)(ctx->GetS64(0))));
        // The test reads register 2 while it still holds 1, so it captures "selector equals 1"
        // before register 2 is reused.
        var branchCond0_0029A834 = ctx->GetU64(18) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29))), ctx->GetU64(31));

        var handleZero = false;
        var handleTwo = false;
        if (!(branchCond0_0029A834))
        {
            // The compare is signed. For selector -3, register 2 becomes 1 and the else path tests
            // for zero, which fails. So negative selectors and selectors above 2 match no case,
            // and only the store at offset 144 runs.
            ctx->SetU64(2, (ulong)((long)(ctx->GetS64(18)) < (long)(2L) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Register 2 now holds 2 as a compare constant, so handleTwo is true only for a
                // selector of exactly 2. For 7 it stays false.
                ctx->SetS32(2, 2);
                handleTwo = ctx->GetU64(18) == ctx->GetU64(2);
            }
            else
            {
                handleZero = ctx->GetU64(18) == ctx->GetU64(0);
            }
        }

        // At most one case runs, because the three flags test the same register for 1, 0 and 2.
        // callDraw records whether the shared call after the cases should run.
        var callDraw = false;
        if (branchCond0_0029A834)
        {
            // Whether register 17 (the third argument) is zero only decides which constant pair
            // goes into register 6. The loads and checks are the same on both sides.
            var noObject = ctx->GetU64(17) == ctx->GetU64(0);
            // Register 5's argument is 5046272 plus a case offset. Case 1 uses -24152 and case 0
            // uses -24168. Case 2 uses -24168 or -24136, depending on what sub_002E8BA8 returns.
            ctx->SetS32(2, 5046272);
            if (!noObject)
            {
                // The word at offset 0 of the object acts as a gate: if it is zero, this case
                // makes no call. The word at offset 28 gates the same way and also becomes
                // register 4's argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) + -24152);
                if (!noFirst)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        // -1504247808 is a multiple of 65536, so its low 16 bits are zero and the
                        // OR below fills them with 10782 to make one 32-bit value. Every case
                        // builds register 6 this way from its own pair of constants.
                        ctx->SetS32(6, -1504247808);
                        // Register 7 receives the word at offset 124 as one more argument.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 10782ul);
                        callDraw = true;
                    }
                }
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) + -24152);
                if (!noFirst)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(6, -820772864);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 55206ul);
                        callDraw = true;
                    }
                }
            }
        }
        else if (handleZero)
        {
            var noObject = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!noObject)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) + -24168);
                if (!noFirst)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    var noSecond = ctx->GetU64(4) == ctx->GetU64(0);
                    // Here the upper part of register 6 is set before the offset-28 check. If that
                    // word is zero, the half-built value stays in register 6 and no call follows.
                    ctx->SetS32(6, 1814888448);
                    if (!noSecond)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 59471ul);
                        callDraw = true;
                    }
                }
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) + -24168);
                if (!noFirst)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(6, -1468137472);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 44370ul);
                        callDraw = true;
                    }
                }
            }
        }
        else if (handleTwo)
        {
            // Register 31 is given the value the callee returns to. Registers 4 to 6 still hold
            // the routine's incoming arguments when sub_002E8BA8 runs.
            ctx->SetU64(31, (ulong)(2730232ul));
            sub_002E8BA8(ctx, ram);
            // A nonzero result in register 2 selects offset -24168, and zero selects -24136.
            // Registers 16 to 18 are read after this call, so the call must leave them unchanged.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                var noObject = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!noObject)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(2) + -24168);
                    if (!noFirst)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        var noSecond = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(6, 645660672);
                        if (!noSecond)
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                            ctx->SetU64(6, ctx->GetU64(6) | 26437ul);
                            callDraw = true;
                        }
                    }
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(2) + -24168);
                    if (!noFirst)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        var noSecond = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(6, 1758986240);
                        if (!noSecond)
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                            ctx->SetU64(6, ctx->GetU64(6) | 46299ul);
                            callDraw = true;
                        }
                    }
                }
            }
            else
            {
                var noObject = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!noObject)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(2) + -24136);
                    if (!noFirst)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetS32(6, -2118123520);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                            ctx->SetU64(6, ctx->GetU64(6) | 34770ul);
                            callDraw = true;
                        }
                    }
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    var noFirst = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(2) + -24136);
                    if (!noFirst)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        var noSecond = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(6, 1349779456);
                        if (!noSecond)
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                            ctx->SetU64(6, ctx->GetU64(6) | 12116ul);
                            // This path calls sub_0027A1D0 directly, with its own return value in
                            // register 31, and never sets callDraw. So the shared call below does
                            // not run again, and control goes on to the store at offset 144.
                            ctx->SetU64(31, (ulong)(2730420ul));
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
            }
        }

        if (callDraw)
        {
            // This is the shared call for every case that set callDraw. Register 8 is cleared to
            // zero as the last argument, and registers 4 to 7 carry the values the case chose.
            ctx->SetU64(31, (ulong)(2730372ul));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }

        // The selector is written to offset 144 on every path, including out-of-range selectors
        // and cases that made no call. This relies on registers 16 and 18 keeping their values
        // across sub_0027A1D0.
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16))) + 144U, ctx->GetU32(18));

        // Reloads the saved registers and frees the frame. Register 31 must be reloaded before
        // OnReturn because the calls above overwrote it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16U)));
        ctx->SetU64(31, (ulong)((long)(Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // Function @ 0x0029A9D0
    public static unsafe void sub_0029A9D0(CpuContext* ctx, byte* ram)
    {
        // This is a leaf routine with no calls and no stack frame, so register 31 still holds the
        // caller's return value at the end.
        if (RuntimeDispatcher.CheckEntry(0x0029A9D0u, ctx, ram)) return;

        // 0x0029A9D0: lh $3, 140($5)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5)) + 140U))));
        // 0x0029A9D4: addiu $2, $0, 0x64
        ctx->SetS32(2, 100);
        // 0x0029A9D8: teq $2, $0, 0x7
        if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
        // 0x0029A9DC: addiu $6, $0, 0x64
        ctx->SetS32(6, 100);
        // 0x0029A9E0: div $2, $3, $2
        {
            // A zero divisor leaves LO at -1 for a non-negative dividend or 1 for a negative one,
            // with HI set to the dividend. int.MinValue divided by -1 gives LO int.MinValue and HI
            // 0 instead of overflowing. Otherwise LO is the quotient truncated toward zero and HI
            // is the remainder. With divisor 100, a field of -250 gives LO -2 and HI -50.
            var num = (int)ctx->GetU32(3);
            var den = (int)ctx->GetU32(2);
            if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
            else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
        }
        // 0x0029A9E4: addiu $7, $0, 0x64
        ctx->SetS32(7, 100);
        // 0x0029A9E8: addiu $8, $0, 0x64
        ctx->SetS32(8, 100);
        // 0x0029A9EC: addiu $9, $0, 0x64
        ctx->SetS32(9, 100);
        // 0x0029A9F0: addiu $10, $0, 0x64
        ctx->SetS32(10, 100);
        // 0x0029A9F4: addiu $11, $0, 0x64
        ctx->SetS32(11, 100);
        // 0x0029A9F8: mflo $3
        ctx->SetU64(3, (ulong)(ctx->LO));
        // 0x0029A9FC: sw $3, 172($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4))) + 172U, ctx->GetU32(3));
        // 0x0029AA00: lh $3, 128($5)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5)) + 128U))));
        // 0x0029AA04: div $2, $3, $2
        {
            // Each step divides by the constant 100 in register 2. The destinations do not follow
            // the source order: 140→172, 128→168, 126→160, 124→184, 136→180, 142→176, 130→164.
            var num = (int)ctx->GetU32(3);
            var den = (int)ctx->GetU32(2);
            if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
            else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
        }
        // 0x0029AA08: mflo $3
        ctx->SetU64(3, (ulong)(ctx->LO));
        // 0x0029AA0C: sw $3, 168($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4))) + 168U, ctx->GetU32(3));
        // 0x0029AA10: lh $3, 126($5)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5)) + 126U))));
        // 0x0029AA14: div $2, $3, $2
        {
            // The sources are sign-extended halfwords, so 32767 scales to 327 and -32768 to -327,
            // and every quotient fits the 32-bit store.
            var num = (int)ctx->GetU32(3);
            var den = (int)ctx->GetU32(2);
            if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
            else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
        }
        // 0x0029AA18: mflo $3
        ctx->SetU64(3, (ulong)(ctx->LO));
        // 0x0029AA1C: sw $3, 160($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4))) + 160U, ctx->GetU32(3));
        // 0x0029AA20: lh $3, 124($5)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5)) + 124U))));
        // 0x0029AA24: div $2, $3, $2
        {
            // Only the LO quotient is kept; the HI remainder is left unread, so each scaled field
            // drops its last two decimal digits toward zero.
            var num = (int)ctx->GetU32(3);
            var den = (int)ctx->GetU32(2);
            if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
            else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
        }
        // 0x0029AA28: mflo $3
        ctx->SetU64(3, (ulong)(ctx->LO));
        // 0x0029AA2C: sw $3, 184($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4))) + 184U, ctx->GetU32(3));
        // 0x0029AA30: lh $3, 136($5)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5)) + 136U))));
        // 0x0029AA34: div $2, $3, $2
        {
            var num = (int)ctx->GetU32(3);
            var den = (int)ctx->GetU32(2);
            if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
            else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
        }
        // 0x0029AA38: mflo $3
        ctx->SetU64(3, (ulong)(ctx->LO));
        // 0x0029AA3C: sw $3, 180($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4))) + 180U, ctx->GetU32(3));
        // 0x0029AA40: lh $3, 142($5)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5)) + 142U))));
        // 0x0029AA44: div $2, $3, $2
        {
            var num = (int)ctx->GetU32(3);
            var den = (int)ctx->GetU32(2);
            if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
            else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
        }
        // 0x0029AA48: mflo $3
        ctx->SetU64(3, (ulong)(ctx->LO));
        // 0x0029AA4C: sw $3, 176($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4))) + 176U, ctx->GetU32(3));
        // 0x0029AA50: lh $3, 130($5)
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(5)) + 130U))));
        // 0x0029AA54: div $2, $3, $2
        {
            var num = (int)ctx->GetU32(3);
            var den = (int)ctx->GetU32(2);
            if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
            else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
            else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
        }
        // 0x0029AA58: mflo $2
        ctx->SetU64(2, (ulong)(ctx->LO));
        // 0x0029AA5C: sw $2, 164($4)
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4))) + 164U, ctx->GetU32(2));
        // 0x0029AA60: jr $31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // On return, register 2 holds the last quotient, taken from offset 130.
        return;
    }

    // Function @ 0x0029AA68
    public static unsafe void sub_0029AA68(CpuContext* ctx, byte* ram)
    {
        // As in the other routines, a true result from CheckEntry skips the body.
        if (RuntimeDispatcher.CheckEntry(0x0029AA68u, ctx, ram)) return;

        // Uses the same 64-byte frame layout as the first routine: register 31 at +0 and vector
        // registers 18, 17 and 16 at +16, +32 and +48.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32U), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16U), ctx->GetVec(18));
        // Register 17 keeps the destination object (first argument) and register 18 the source
        // record (second argument) across every call below.
        ctx->SetU64(17, (ulong)((long)(ctx->GetS64(4)) + (long)(ctx->GetS64(0))));
        ctx->SetU64(18, (ulong)((long)(ctx->GetS64(5)) + (long)(ctx->GetS64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48U), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29))), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)(2730636ul));
        // sub_001319A8 receives the source record address plus 108 in register 4. Its register 2
        // result is then saved at offset 208 of the destination.
        ctx->SetS32(4, (int)((int)ctx->GetS32(18) + 108));
        sub_001319A8(ctx, ram);
        // Register 16 is set to destination + 212 here so that address is ready as sub_00261738's
        // first argument.
        ctx->SetS32(16, (int)((int)ctx->GetS32(17) + 212));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17))) + 208U, ctx->GetU32(2));
        ctx->SetU64(31, (ulong)(2730652ul));
        // The value just stored at offset 208 is read back as a sign-extended halfword and passed
        // to sub_001456E8. That call's result goes to sub_00261738 as register 5.
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(17)) + 208U))));
        sub_001456E8(ctx, ram);
        ctx->SetU64(4, (ulong)((long)(ctx->GetS64(16)) + (long)(ctx->GetS64(0))));
        ctx->SetU64(31, (ulong)(2730664ul));
        ctx->SetU64(5, (ulong)((long)(ctx->GetS64(2)) + (long)(ctx->GetS64(0))));
        sub_00261738(ctx, ram);
        // Register 2 no longer holds the sub_001319A8 result, so the word at 208 is reloaded to
        // serve as an index into a 13-entry word table.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 208U)));
        // The compare is unsigned. Indices 0 to 12 take the table path; anything else, including
        // values that are negative as signed numbers, takes the sub_00279D80 path.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 13ul ? 1 : 0)));
        var branchCond1009_0029AAC4 = ctx->GetU64(2) == 0UL;
        ctx->SetS32(2, 5046272);
        if (!(branchCond1009_0029AAC4))
        {
            // The entry address is the index times 4 plus (5046272 - 5656). For index 3, the word
            // at 5046272 - 5656 + 12 becomes register 6.
            ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -5656));
            ctx->SetS32(4, 5046272);
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(4) + -23440));
            // As in the first routine, the call happens only when both the word at offset 0 and
            // the word at offset 28 of the destination are nonzero. Register 5 gets 5046272 -
            // 23440 on both paths.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 0U)));
            var branchCond1011_0029AAE4 = ctx->GetU64(2) == 0UL;
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3)) + 0U)));
            if (!(branchCond1011_0029AAE4))
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 28U)));
                if (ctx->GetU64(4) != 0UL)
                {
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 124U)));
                    ctx->SetU64(31, (ulong)(2730736ul));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
        }
        else
        {
            // For an out-of-range index, register 6 comes from sub_00279D80's register 2 result
            // instead of the table, and then the same gated call follows.
            ctx->SetU64(31, (ulong)(2730752ul));
            sub_00279D80(ctx, ram);
            ctx->SetU64(6, (ulong)((long)(ctx->GetS64(2)) + (long)(ctx->GetS64(0))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 0U)));
            ctx->SetS32(2, 5046272);
            var noObject = ctx->GetU64(3) == 0UL;
            ctx->SetS32(5, (int)((int)ctx->GetS32(2) + -23440));
            if (!noObject)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 28U)));
                if (ctx->GetU64(4) != 0UL)
                {
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17)) + 124U)));
                    ctx->SetU64(31, (ulong)(2730796ul));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
        }

        // Copies five sign-extended source halfwords into consecutive words: 118→188, 110→192,
        // 116→196, 120→200, 112→204. Registers 4 to 7 are set up in between as the loop's counter,
        // divisor, zero and pointer.
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(18)) + 118U))));
        ctx->SetS32(6, (int)((int)ctx->GetS32(17) + 188));
        ctx->SetS32(5, 100);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17))) + 188U, ctx->GetU32(2));
        ctx->SetS32(4, 4);
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(18)) + 110U))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17))) + 192U, ctx->GetU32(2));
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(18)) + 116U))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17))) + 196U, ctx->GetU32(3));
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(18)) + 120U))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17))) + 200U, ctx->GetU32(2));
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)((int)ctx->GetU32(18)) + 112U))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17))) + 204U, ctx->GetU32(3));

        bool loopAgain;
        do
        {
            // Each pass divides one word in place by 100. Register 4 starts at 4 and the loop
            // repeats while it is non-negative after the decrement, so it runs five times and
            // covers offsets 188 to 204.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            // Compares the divisor in register 5 with register 7, which holds zero.
            if (ctx->GetU64(5) == ctx->GetU64(7)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + -1));
            {
                var num = (int)ctx->GetU32(2);
                var den = (int)ctx->GetU32(5);
                if (den == 0) { ctx->LO = (ulong)(num >= 0 ? -1L : 1L); ctx->HI = (ulong)num; }
                else if ((int)num == int.MinValue && (int)den == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
                else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }
            }
            ctx->SetU64(2, (ulong)(ctx->LO));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            // The exit test uses the counter after its decrement, and the pointer advances one
            // word per pass after the store.
            loopAgain = ctx->GetS64(4) >= 0L;
            ctx->SetS32(6, (int)((int)ctx->GetS32(6) + 4));
        } while (loopAgain);

        // Reloads the saved registers and frees the frame before OnReturn, as the first routine
        // does.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16U)));
        ctx->SetU64(31, (ulong)((long)(Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29))))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
