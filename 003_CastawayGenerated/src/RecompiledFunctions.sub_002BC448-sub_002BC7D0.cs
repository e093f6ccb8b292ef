/*
 * These methods run routines on a register context and a RAM byte array, using MIPS-style register
 * roles: register 4 carries an object address, register 2 the result, register 29 the stack
 * pointer and register 31 the return address. Each routine first lets RuntimeDispatcher.CheckEntry
 * claim its entry address, and ends by passing the return address to RuntimeDispatcher.OnReturn.
 * Before each call to another routine, register 31 is set. Fields of the object are shared: a
 * counter at +344 alternated by sub_002BC740 and read by sub_002BC7D0, four slot words at +7336
 * walked by sub_002BC5F8 and indexed by sub_002BC720, record and entry indices at +7352 and +7356
 * resolved by both sub_002BC508 and sub_002BC6D8, and a pending word, float timer and flag at
 * +7384, +7372 and +7376 driven by sub_002BC448.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Mmi;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002BC448(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken this entry address, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(0x002BC448u, ctx, ram)) return;
        // Opens a 48-byte frame: registers 16 and 17 are saved as full 128-bit values at +32 and
        // +16 and the return address at +0, and they are restored from the same slots at L1.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Adding register 0, which always reads as zero, copies the object address from register 4
        // into register 16 so it survives the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 7384u));
        // The test is taken before register 2 is reused for the base value, so it reflects the
        // pending word at +7384.
        var t0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!t0) {
            // The calls here all take, in register 4, a word read from 5308416 + 19760 + 496;
            // sub_0027EDB8 gets 71 in register 5, and sub_00277070 is called with 71 and then 77.
            ctx->SetS32(5, 71);
            ctx->SetS32(17, ctx->GetS32(2) + 19760);
            ctx->SetU64(31, 0x002BC478u);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
            sub_0027EDB8(ctx, ram);
            // A nonzero result from sub_0027EDB8 skips both sub_00277070 calls and leaves +7384
            // set, so the step is tried again on the next call; only a zero result runs them and
            // clears +7384.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 7376u));
                goto L0;
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
            ctx->SetU64(31, 0x002BC48Cu);
            ctx->SetS32(5, 71);
            sub_00277070(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 496u));
            ctx->SetU64(31, 0x002BC498u);
            ctx->SetS32(5, 77);
            sub_00277070(ctx, ram);
            Write32(ctx, ram, ctx->GetU32(16) + 7384u, ctx->GetU32(0));
        }
        // Both paths reach L0 with the flag at +7376 in register 2; a set flag ends the method
        // without touching the timer.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 7376u));
        L0:
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L1;
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(16) + 7372u));
        // Zero bits in float register 2 give 0.0, so the test is 0.0 < timer; a timer already at
        // or below zero is left unchanged.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        var t1 = CompareLt(ctx->F[2], ctx->F[1]);
        ctx->Cop1Condition = t1;
        var t2 = !t1;
        ctx->SetS32(2, 4849664);
        if (!t2) {
            // Adding 4294966724u wraps in 32 bits to subtracting 572, so the decrement is read
            // from 4849664 - 572 = 4849092.
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            // Example: a timer of 0.5 with a decrement of 0.25 stores 0.25 and stops; a timer of
            // 0.1 stores -0.15, which is at or below 0.0, so the flag is set and sub_002A3898 is
            // called.
            ctx->F[0] = Sub(ctx->F[1], ctx->F[0]);
            var t3 = CompareLe(ctx->F[0], ctx->F[2]);
            ctx->Cop1Condition = t3;
            var t4 = !t3;
            Write32(ctx, ram, ctx->GetU32(16) + 7372u, ctx->GetFpuBits(0));
            if (!t4) {
                // Setting +7376 to 1 makes later calls exit at L0, so the expiry call runs once
                // until the flag is cleared elsewhere; sub_002A3898 gets the object in register 4
                // and 0 in register 5.
                ctx->SetS32(2, 1);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(16) + 7376u, ctx->GetU32(2));
                ctx->SetU64(31, 0x002BC4F0u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002A3898(ctx, ram);
            }
        }
        L1:
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002BC508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC508u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 6 is object+348, the base of 776-byte records; the record index comes from
        // +7352, and the entry index from +7356 is loaded into register 4 before the branch, so it
        // is set on both paths.
        ctx->SetS32(6, ctx->GetS32(17) + 348);
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 7352u));
        // A signed record index of 9 or more takes the branch with register 16 set to zero,
        // treated as no entry.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 9L ? 1 : 0));
        var t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 7356u));
        if (!t0) {
            int which;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // which is always 1, so this goto is always taken; the same pattern recurs below.
            which = 1;
            if ((uint)which != 0) goto L1;
        }
        ctx->SetS32(3, 776);
        { var t1p = (long)ctx->GetS32(5) * ctx->GetS32(3); ctx->LO = (ulong)(int)t1p; ctx->HI = (ulong)(int)(t1p >> 32); ctx->SetS32(2, (int)t1p); }
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(6));
        // The word at +768 of the record is the entry count; the entry index must be below it and
        // not negative, otherwise the entry address is 0.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 768u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
        var t2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t2) {
            var t3 = ctx->GetS64(4) >= 0L;
            // Entries are 16 bytes: entry index 3 in the record above gives object+1900+48 =
            // object+1948.
            ctx->SetS32(2, (int)ctx->GetU32(4) << 4);
            if (!t3) {
                int which;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                which = 1;
                if ((uint)which != 0) goto L0;
            }
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        }
        L0:
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        L1:
        if (ctx->GetU64(16) == ctx->GetU64(0)) goto L2;
        // When the entry's first word is nonzero and sub_0024F968 returns nonzero for it,
        // sub_0024F968 is called again on the same word and that result becomes register 6; a
        // failed test falls through to the fixed value below.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
            ctx->SetU64(31, 0x002BC588u);
            sub_0024F968(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetU64(31, 0x002BC598u);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                sub_0024F968(ctx, ram);
                int which;
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                which = 1;
                if ((uint)which != 0) goto L3;
            }
        }
        // The upper and lower halves combine into one fixed 32-bit value for register 6.
        ctx->SetS32(6, -1617756160);
        int which2;
        ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
        which2 = 1;
        if ((uint)which2 != 0) goto L3;
        L2:
        ctx->SetU64(31, 0x002BC5ACu);
        sub_00279D80(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        L3:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)));
        var t4 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -18880);
        if (!t4) {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 28u));
            var t5 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 is restored before the branch because L4 lies past the second restore of
            // it.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (t5) goto L4;
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(17) + 124u));
            ctx->SetU64(31, 0x002BC5D8u);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        L4:
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002BC5F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC5F8u, ctx, ram)) return;
        // A 96-byte frame saves registers 16 to 20, which hold the object, the result of
        // sub_002E8688, the slot pointer and the counter across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Register 19 walks the slot words at object+7336, +7340, +7344 and +7348, and register 16
        // holds the word from the current slot.
        ctx->SetS32(19, ctx->GetS32(17) + 7336);
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(19)));
        while (true) {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(17) + 148);
            ctx->SetU64(31, 0x002BC638u);
            // The slot pointer moves on before the call, so the read at the loop end fetches the
            // next slot.
            ctx->SetS32(19, ctx->GetS32(19) + 4);
            sub_002E8688(ctx, ram);
            ctx->SetS32(20, ctx->GetS32(20) + 1);
            var t0 = ctx->GetU64(16) == ctx->GetU64(0);
            // The result of sub_002E8688, called with object+148 and the counter, is kept in
            // register 18 and later passed as register 5 to sub_0027A1D0.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            if (!t0) {
                // Register 6 is chosen as in sub_002BC508 but with sub_0024F9A0: its second result
                // when the slot's first word passes, the fixed value when either test fails, and
                // the result of sub_00279D80 for a zero slot.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    ctx->SetU64(31, 0x002BC658u);
                    sub_0024F9A0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 0x002BC668u);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16)));
                        sub_0024F9A0(ctx, ram);
                        int which;
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        which = 1;
                        if ((uint)which != 0) goto L0;
                    }
                }
                ctx->SetS32(6, -1617756160);
                int which2;
                ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                which2 = 1;
                if ((uint)which2 != 0) goto L0;
            }
            ctx->SetU64(31, 0x002BC684u);
            sub_00279D80(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            L0:
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
            var t1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            if (!t1) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 28u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                var t2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!t2) {
                    ctx->SetU64(31, 0x002BC6ACu);
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(17) + 124u));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // Counter values 0 to 3 are used in turn; after the fourth pass register 20 is 4 and
            // the loop ends.
            ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 4L ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                break;
            }
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(19)));
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002BC6D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC6D8u, ctx, ram)) return;
        // Returns in register 2 the same 16-byte entry address that sub_002BC508 builds inline, or
        // 0 when the record index is 9 or more or the entry index is negative or not below the
        // record's count.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 7356u));
        ctx->SetS32(6, ctx->GetS32(4) + 348);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + 7352u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 9L ? 1 : 0));
        var t0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, 776);
        if (t0) goto L1;
        L0:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        L1:
        { var t1p = (long)ctx->GetS32(4) * ctx->GetS32(3); ctx->LO = (ulong)(int)t1p; ctx->HI = (ulong)(int)(t1p >> 32); ctx->SetS32(2, (int)t1p); }
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(6));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 768u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        var t2 = ctx->GetS64(5) < 0L;
        ctx->SetS32(2, (int)ctx->GetU32(5) << 4);
        if (t2) goto L0;
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002BC720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC720u, ctx, ram)) return;
        // Returns the slot word at object+7336 + 4 × (index at +7360); index 2 reads object+7344,
        // the third slot walked by sub_002BC5F8.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 7360u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 7336u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002BC738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC738u, ctx, ram)) return;
        // Gives back 48 bytes of stack, then runs sub_002BC740, which reports the return through
        // the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_002BC740(ctx, ram);
    }

    public static void sub_002BC740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC740u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The counter at +344 is incremented and stored back. When the new value is below 2
        // unsigned (0 → 1), the indirect call runs; a step from 1 to 2 resets it to 0, so from 0
        // the call happens every other time.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 344u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
        var t0 = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(7) + 344u, ctx->GetU32(2));
        if (!t0) {
            // The word at +132 points to a table entry: its signed halfword at +16 is added to the
            // object to form register 4, and its word at +20 is the address called through the
            // dispatcher, with fixed addresses in registers 5 and 6.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 132u));
            ctx->SetS32(5, 5046272);
            ctx->SetS32(6, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -19656);
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(6, ctx->GetS32(6) + -28864);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
            var t1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002BC784u);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1, ctx, ram);
            int which;
            // The return address is reloaded after the call, and both paths pop the 16-byte frame
            // at L0.
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            which = 1;
            if ((uint)which != 0) goto L0;
        }
        Write32(ctx, ram, ctx->GetU32(7) + 344u, ctx->GetU32(0));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        L0:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002BC7A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC7A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sub_002A3898 is called, with register 4 passed through and register 5 zero, only when
        // register 5 is already zero; a nonzero register 5 returns at once.
        var t0 = !(ctx->GetU64(5) == ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!t0) {
            ctx->SetU64(31, 0x002BC7B4u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002A3898(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002BC7D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BC7D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A counter of 2 or more at +344 is reset to 0 first, so the value used below is 0 or 1
        // and the table index stays within two words.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 344u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            Write32(ctx, ram, ctx->GetU32(4) + 344u, ctx->GetU32(0));
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 344u));
        ctx->SetS32(2, 1);
        var t0 = ctx->GetU64(3) == ctx->GetU64(2);
        // Register 9 stays 0 when the counter is 1 and is otherwise the fixed address 5046272 -
        // 18336.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (!t0) {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(9, ctx->GetS32(2) + -18336);
        }
        ctx->SetS32(2, 5046272);
        // Counter × 4 indexes a word table at 5046272 - 20552, so counter 1 reads the word at
        // 5046272 - 20548. That word is passed to sub_00272378 in register 6, with object+184 in
        // register 4, a fixed address in register 5, object+136 in register 7 and 0 in register 8.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -20552);
        ctx->SetS32(7, ctx->GetS32(4) + 136);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(5, 5046272);
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(5, ctx->GetS32(5) + -18328);
        ctx->SetS32(4, ctx->GetS32(4) + 184);
        ctx->SetU64(31, 0x002BC82Cu);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00272378(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
