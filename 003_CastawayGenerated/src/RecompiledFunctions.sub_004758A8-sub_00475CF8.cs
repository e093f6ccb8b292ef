/*
 * Routines that work on a structure whose address arrives in register 4 and stays in register 16
 * across calls. A second argument goes in register 5, results come back in register 2, and
 * register 29 is the stack pointer for the frames that save registers 16–23 and 31. sub_004758A8
 * and sub_00475AB8 are dispatch loops. Each calls sub_00473820 with 24 until it returns 1,
 * stepping through sub_00475AB0 between tries, then reads a 32-argument value and branches on it.
 * Both stop scanning once the word at offset 2168 of the structure is nonzero. sub_00475C18 runs
 * sub_00475A78 first and then steps by an amount taken from the word at 268435456 | 8224, while
 * the last two routines issue fixed runs of sub_00473738 calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Scans, then repeatedly reads a value with sub_00473820(32): 437 selects a handler from a
    /// copied table and calls it, 434 only steps and rescans, and any other value returns.
    /// </summary>
    public static unsafe void sub_004758A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine ends here without touching the frame or
        // registers.
        if (RuntimeDispatcher.CheckEntry(4675752u, ctx, ram)) { return; }
        // A 144-byte frame holds the copied table at offsets 0–43 and saves registers 16–20 and 31
        // at 48–128. These are restored before OnReturn, so callers see them unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(17));
        // Register 4 is set again from register 16 before each call, so every callee receives the
        // same structure pointer.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(18));
        // Copies 44 bytes from 5308416 - 29112 to frame offsets 0–43 with left/right pairs that
        // tolerate unaligned addresses. The bytes go as three doublewords, two doublewords and one
        // word, giving 11 32-bit entries read by the indirect call below.
        ctx->SetS32(7, ctx->GetS32(2) + -29112);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7) + 24u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 32u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(6));
        ctx->SetU64(31, 4675888ul);
        // Register 17 holds 1, the result the 24-argument call must return to end a scan.
        ctx->SetS32(17, 1);
        sub_00475C18(ctx, ram);
        // b is always 1, so the first pass skips L0 and starts with the check at L1.
        var b = 1;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (b != 0) goto L1;
    L0: ;
        ctx->SetU64(31, 4675904ul);
        sub_00475AB0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    L1: ;
        ctx->SetU64(31, 4675916ul);
        ctx->SetS32(5, 24);
        sub_00473820(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Scan loop: while the result is not 1 and the word at offset 2168 is zero, sub_00475AB0
        // runs with register 5 = 8 and the check repeats. Either exit leads to L9.
        var c = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetS32(5, 8);
        if (!c)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
        }
        // 437 and 434 are the values dispatched on at L10, and 10 is the highest table index; they
        // sit in saved registers so they survive the calls.
        ctx->SetS32(18, 437);
        ctx->SetS32(20, 434);
        var d = 1;
        ctx->SetS32(19, 10);
        if (d != 0) goto L9;
    L2: ;
        // Reached from L10 only when the value was 434, so e is true there and control goes to L6.
        // The fall-through into L3 happens only when register 2 equals 437.
        var e = !(ctx->GetU64(2) == ctx->GetU64(18));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (e) goto L6;
    L3: ;
        // Case 437: steps via sub_00475C10, then reads an index with sub_00473738 and register 5 =
        // 4.
        ctx->SetU64(31, 4675976ul);
        ctx->SetS32(17, 1);
        sub_00475C10(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4675988ul);
        ctx->SetS32(5, 4);
        sub_00473738(ctx, ram);
        // An index above 10 (unsigned) is replaced by 0, keeping the lookup inside the 11 entries.
        // For example, 12 selects entry 0 at frame offset 0, while 3 selects offset 12.
        ctx->SetU64(3, (ulong)(ctx->GetU64(19) < ctx->GetU64(2) ? 1 : 0));
        if (ctx->GetU64(3) != 0UL) ctx->SetU64(2, ctx->GetU64(0));
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)2);
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var f = ctx->GetU32(2);
        ctx->SetU64(31, 4676016ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The selected handler receives the structure pointer in register 4 and returns to the
        // resume value placed in register 31.
        RuntimeDispatcher.CallIndirect(f, ctx, ram);
        ctx->SetU64(31, 4676024ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // After the handler the same 24-argument scan as at entry repeats. A result of 1 jumps to
        // L10, and a nonzero offset-2168 word goes through L9.
        sub_00475C18(ctx, ram);
        var g = 1;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (g != 0) goto L5;
    L4: ;
        ctx->SetU64(31, 4676040ul);
        sub_00475AB0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    L5: ;
        ctx->SetU64(31, 4676052ul);
        ctx->SetS32(5, 24);
        sub_00473820(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        var h = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetS32(5, 8);
        if (h) goto L10;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L4;
        goto L9;
    L6: ;
        // Case 434 does the same stepping and scan as case 437, but reads no index and calls no
        // handler.
        ctx->SetU64(31, 4676092ul);
        ctx->SetS32(17, 1);
        sub_00475C10(ctx, ram);
        ctx->SetU64(31, 4676100ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00475C18(ctx, ram);
        var i = 1;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (i != 0) goto L8;
    L7: ;
        ctx->SetU64(31, 4676120ul);
        sub_00475AB0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    L8: ;
        ctx->SetU64(31, 4676132ul);
        ctx->SetS32(5, 24);
        sub_00473820(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        var j = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetS32(5, 8);
        if (j) goto L10;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L7;
    L9: ;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    L10: ;
        // Dispatch point: the 32-argument result is compared with 437 and then 434.
        ctx->SetU64(31, 4676168ul);
        ctx->SetS32(5, 32);
        sub_00473820(ctx, ram);
        var k = ctx->GetU64(2) == ctx->GetU64(18);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (k) goto L3;
        var l = ctx->GetU64(2) == ctx->GetU64(20);
        // Register 31 is reloaded before the 434 test; the 434 path overwrites it at its next
        // call, and every other value falls into the epilogue with it restored.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        if (l) goto L2;
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the word at 268435456 | 8208 and masks it with bits 31 and 14. If only bit 31 of the
    /// two is set, it hands off to sub_00473450 without changing register 31, so that routine
    /// returns to this one's caller; otherwise it returns at once.
    /// </summary>
    public static unsafe void sub_00475A78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4676216u, ctx, ram)) { return; }
        ctx->SetS32(2, 268435456);
        ctx->SetS32(5, int.MinValue);
        ctx->SetU64(2, ctx->GetU64(2) | 8208UL);
        // Example: a word with bit 31 set and bit 14 clear masks to int.MinValue and matches,
        // while one with both bits set does not.
        ctx->SetU64(5, ctx->GetU64(5) | 16384UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, int.MinValue);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        if (ctx->GetU64(3) == ctx->GetU64(2)) { sub_00473450(ctx, ram); return; }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_004738B0 without setting any register, so callers choose register 5
    /// beforehand (8 or 32 in this file).
    /// </summary>
    public static unsafe void sub_00475AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4676272u, ctx, ram)) { return; }
        sub_004738B0(ctx, ram);
    }

    /// <summary>
    /// Loops over values read with sub_00473738(32) after each 24-argument scan. It returns -1 once
    /// the word at offset 2168 is nonzero at the loop top, 0 on value 439, and the word at offset
    /// 352 after value 256.
    /// </summary>
    public static unsafe void sub_00475AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4676280u, ctx, ram)) { return; }
        // A 176-byte frame saves registers 16–23 at offsets 32–144 and register 31 at 160. Offsets
        // 0–23 are left free for the block passed to sub_0046CC78.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(22));
        // Constants kept across calls: 435, 256, 439 and 440 are compared with read values, 5 and
        // -1 fill the block for sub_0046CC78.
        ctx->SetS32(23, 435);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(21));
        ctx->SetS32(22, 5);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(20));
        ctx->SetS32(21, 256);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(19));
        ctx->SetS32(20, 439);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(18));
        ctx->SetS32(19, 440);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(16));
        ctx->SetS32(18, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(17));
        // The offset-2168 word is read before every iteration; the loop top tests it first.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
        while (true)
        {
            var b = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is preset to -1 so that the jump to L3 returns -1.
            ctx->SetS32(2, -1);
            if (b) goto L3;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4676372ul);
            ctx->SetS32(17, 1);
            sub_00475C18(ctx, ram);
            var c = 1;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (c != 0) goto L1;
        L0: ;
            ctx->SetU64(31, 4676392ul);
            ctx->SetS32(5, 8);
            sub_00475AB0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        L1: ;
            ctx->SetU64(31, 4676404ul);
            // Same scan as in sub_004758A8: retry through L0 with register 5 = 8 until the result
            // is 1 or the offset-2168 word turns nonzero.
            ctx->SetS32(5, 24);
            sub_00473820(ctx, ram);
            var d = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!d)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
                if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
            }
            // This 32-argument read still happens when the scan ended on a nonzero offset-2168
            // word; the next iteration then returns -1.
            ctx->SetU64(31, 4676432ul);
            ctx->SetS32(5, 32);
            sub_00473738(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            var e = ctx->GetU64(3) == ctx->GetU64(23);
            // Classification: 435 calls sub_00474FC0; other values below 436 end the loop only
            // when equal to 256; 439 returns 0; 440 calls sub_00475270; any other value restarts
            // the loop.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 436UL ? 1 : 0));
            if (!e)
            {
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    if (ctx->GetU64(3) == ctx->GetU64(21)) break;
                    var f = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
                    if (f != 0) continue;
                }
                var g = ctx->GetU64(3) == ctx->GetU64(20);
                // Register 2 is cleared before the 439 test so that exit returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (g) goto L3;
                if (ctx->GetU64(3) == ctx->GetU64(19)) goto L2;
                var h = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
                if (h != 0) continue;
            }
            ctx->SetU64(31, 4676500ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Case 435: after sub_00474FC0 the flag is re-read and the loop restarts.
            sub_00474FC0(ctx, ram);
            var i = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
            if (i != 0) continue;
        L2: ;
            ctx->SetU64(31, 4676516ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Case 440: after sub_00475270 the flag is re-read and the loop restarts.
            sub_00475270(ctx, ram);
            var j = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2168u));
            // j is always 1, so this break never happens and the loop leaves only through the 256
            // break or the L3 jumps.
            if (j == 0) break;
        }
        ctx->SetU64(31, 4676532ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // After value 256, sub_00475310 runs, then sub_0046CC78 gets the word at offset 2152 in
        // register 4 and the frame address in register 5.
        sub_00475310(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 2152u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The block holds the word 5 at offset 0 and -1 in the doublewords at 8 and 16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(18));
        ctx->SetU64(31, 4676556ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU64(18));
        sub_0046CC78(ctx, ram);
        // Whatever sub_0046CC78 leaves at offsets 16 and 8 is copied to offsets 2112 and 2104 of
        // the structure. If it writes nothing there, both get -1.
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 2112u, ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 2104u, ctx->GetU64(3));
        // On this path the returned value is the word at offset 352.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352u));
    L3: ;
        // The common exit restores register 31 and registers 23 down to 16 from the frame, then
        // releases its 176 bytes.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00475AB0 with register 5 = 32. Register 31 is left alone, so the chain returns
    /// straight to this routine's caller.
    /// </summary>
    public static unsafe void sub_00475C10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4676624u, ctx, ram)) { return; }
        ctx->SetS32(5, 32);
        sub_00475AB0(ctx, ram);
    }

    /// <summary>
    /// Calls sub_00475A78, then steps via sub_00475AB0 by the amount that brings the low three bits
    /// of the word at 268435456 | 8224 up to a multiple of 8, if that amount is nonzero.
    /// </summary>
    public static unsafe void sub_00475C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4676632u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 4676652ul);
        // The structure pointer is parked in register 16 because sub_00475A78 may change register
        // 4, and the tail call below needs it back.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00475A78(ctx, ram);
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 8224UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // The amount is (0 - low3) & 7. For example, low bits 3 give 5, low bits 7 give 1, and low
        // bits 0 give 0.
        ctx->SetU64(3, ctx->GetU64(3) & 7UL);
        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
        ctx->SetU64(5, ctx->GetU64(3) & 7UL);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // For a nonzero amount, the frame, register 16 and register 31 are restored before the
        // final call. sub_00475AB0 then gets the amount in register 5 and returns directly to this
        // routine's caller.
        if (!b)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            sub_00475AB0(ctx, ram);
            return;
        }
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00473738 with a fixed series of register 5 values and stores three of the results
    /// in the structure at offsets 340, 344 and 348.
    /// </summary>
    public static unsafe void sub_00475C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4676712u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 3);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 4676736ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Nothing here reads the result of the call with 3; the next call replaces register 2.
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676748ul);
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Only a nonzero result from the call with 1 leads to the three calls with 8. The third
        // result goes to offset 340; otherwise offset 340 keeps its earlier value.
        if (!b)
        {
            ctx->SetU64(31, 4676764ul);
            ctx->SetS32(5, 8);
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4676776ul);
            ctx->SetS32(5, 8);
            sub_00473738(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4676788ul);
            ctx->SetS32(5, 8);
            sub_00473738(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340u, ctx->GetU32(2));
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676804ul);
        ctx->SetS32(5, 14);
        sub_00473738(ctx, ram);
        // The first 14-argument result is stored at offset 344.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 344u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676820ul);
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676832ul);
        ctx->SetS32(5, 14);
        sub_00473738(ctx, ram);
        // The result of the call with 1 before this is not kept; the second 14-argument result
        // goes to offset 348.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348u, ctx->GetU32(2));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00473738 ten times with register 5 = 1, 8, 1, 7, 1, 20, 1, 22, 1, 22, which adds
    /// up to 84. No result is stored, and register 2 still holds the last one on return.
    /// </summary>
    public static unsafe void sub_00475CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4676856u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 4676880ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676892ul);
        ctx->SetS32(5, 8);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676904ul);
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676916ul);
        ctx->SetS32(5, 7);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676928ul);
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676940ul);
        ctx->SetS32(5, 20);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676952ul);
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676964ul);
        ctx->SetS32(5, 22);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676976ul);
        ctx->SetS32(5, 1);
        sub_00473738(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4676988ul);
        ctx->SetS32(5, 22);
        sub_00473738(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
