/*
 * Each method works on an emulated CPU context and its RAM. Arguments arrive in registers 4 to 7
 * and results come back in register 2. Registers 16 to 19 and 31 are saved in a frame below
 * register 29 and restored before OnReturn. The methods share a table in RAM at 5963776 − 11696 =
 * 5952080. An entry is found at the caller's r5 times 28, plus a term that Mult1 forms from the
 * caller's r4 and 112, and the word 16 bytes into the entry gates each operation. sub_00479958 is
 * the shared worker: it follows the entry to a record, picks one of the record's two 128-byte
 * halves and can copy that half out. sub_00479AB0, sub_00479B28, sub_00479C60 and sub_00479CC0
 * only compute the entry offset and then continue straight into the method that follows them.
 * sub_00479BA8 writes byte 113 of the chosen half, which sub_00479C74 reads back and sub_00479B3C
 * checks in its copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from function sub_004798B8
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_004798B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, so no frame is built and
        // OnReturn is not called from this method.
        if (RuntimeDispatcher.CheckEntry(0x004798B8, ctx, ram)) return;
        // The 64-byte frame holds r16, r17 and r31 at offsets 16, 32 and 48. Every path restores
        // them before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // r2 comes from the caller and is not set here. The word read below is at r2 − 11696 + 16
        // + r4 + r3. For example, with r2 = 5963776 this is 5952096 + r4 + r3, the same +16 word
        // the other methods test.
        ctx->SetS32(2, ctx->GetS32(2) + -11696);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        ctx->SetS32(17, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // A zero word means there is nothing to send. r2 was already cleared, so the method
        // returns 0 without making the call.
        bool entryEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!entryEmpty)
        {
            // This builds a block at 5963776 − 11200 = 5952576. Word 0 is 14, word 1 is the
            // caller's r7, word 2 is the caller's r5 and word 4 is 1. r5 and r7 are stored before
            // they are overwritten as call arguments.
            ctx->SetS32(2, 5963776);
            ctx->SetS32(3, 14);
            ctx->SetS32(16, ctx->GetS32(2) + -11200);
            // The offset 4294956096 wraps modulo 2^32 to −11200, so this store lands at r16 + 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294956096u, ctx->GetU32(3));
            ctx->SetS32(6, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(5));
            // Arguments for sub_00485C18: r4 = 5963776 − 11776, r5 = 1, r6 = 0, r7 and r9 both
            // point to the block, r8 and r10 are 128, r11 is 0, and a zero word is placed at the
            // bottom of the frame.
            ctx->SetS32(4, 5963776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(6));
            ctx->SetS32(4, ctx->GetS32(4) + -11776);
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(8, 128);
            ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(10, 128);
            ctx->SetU64(31, 4692272uL);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00485C18(ctx, ram);
            // A negative r2 from the call makes the result 0 and leaves the entry word as it was.
            // Otherwise the entry word is cleared and the result is the block word at offset 12,
            // which this method never writes.
            if (!(ctx->GetS64(2) < 0L))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from function sub_00479958
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479958(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479958, ctx, ram)) return;
        // The 80-byte frame saves r16 to r19 and r31, because r16 to r19 carry values across the
        // three calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        // r18 keeps the destination from r6, r17 keeps the caller's r4 and r16 keeps the caller's
        // r5.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetU64(31, 4692352uL);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_004894F0(ctx, ram);
        // The result of sub_004894F0 is kept in r19 until the end, where it decides whether
        // sub_00489540 is called.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, 112);
        ctx->SetS32(2, 28);
        // Mult1 receives register 17 (the caller's r4) and register 3 (112) and writes register
        // 17, which is added to the entry offset below.
        Ps2Mmi.Mult1(ctx, 17, 17, 3);
        // This multiplies the caller's r5 by 28 as a 64-bit product, keeping the sign-extended low
        // and high halves in LO and HI and the low half in r16. For example, r5 = 3 gives 84.
        long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)(product);
        ctx->HI = (ulong)(int)((product) >> 32);
        ctx->SetS32(16, (int)(product));
        ctx->SetS32(2, 5963776);
        ctx->SetS32(2, ctx->GetS32(2) + -11696);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
        // The entry address is 5952080 + r5*28 + r17. The word stored there is a record pointer,
        // and it replaces r16.
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4692404uL);
        ctx->SetS32(5, ctx->GetS32(16) + 255);
        // sub_00482D10 is given the span from the record start to start + 255, which is 256 bytes.
        sub_00482D10(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 216u)));
        bool noDestination = ctx->GetU64(18) == ctx->GetU64(0);
        // The words at +88 and +216 are compared as signed values, giving 1 when +88 is less than
        // +216. Shifted left by 7, this becomes 0 or 128 and selects the first or second half. For
        // example, 5 at +88 and 9 at +216 select offset 128.
        ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u));
        if (!noDestination)
        {
            ctx->SetS32(17, (int)(ctx->GetU32(3)) << 7);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(16));
            // OR-ing source and destination and masking with 7 is nonzero if either address is not
            // 8-byte aligned. For example, a destination ending in 4 gives 4, which takes the
            // left/right path.
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(6));
            ctx->SetU64(2, ctx->GetU64(2) & 7uL);
            bool aligned = ctx->GetU64(2) == ctx->GetU64(0);
            // The copy loop stops when the source reaches half + 128. Each pass moves 32 bytes, so
            // it runs exactly four passes, and the equality test depends on that step.
            ctx->SetS32(2, ctx->GetS32(3) + 128);
            if (!aligned)
            {
                do
                {
                    // Each LoadDoubleLeft/LoadDoubleRight pair builds one 8-byte value at an
                    // address that may be unaligned, covering bytes +0 to +7. The matching store
                    // pairs write those values back the same way.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(6));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(6) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 24u);
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    ctx->SetS32(6, ctx->GetS32(6) + 32);
                }
                while (!(ctx->GetU64(3) == ctx->GetU64(2)));
            }
            else
            {
                do
                {
                    // Both addresses are multiples of 8 here, so plain 64-bit reads and writes
                    // move the same four doublewords per pass.
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(6), ctx->GetU64(4));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetU64(7));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 24u, ctx->GetU64(8));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    ctx->SetS32(6, ctx->GetS32(6) + 32);
                }
                while (!(ctx->GetU64(3) == ctx->GetU64(2)));
            }
            // Both branches leave 1 in r2, so the check below compares the sub_004894F0 result
            // with 1.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetS32(17, (int)(ctx->GetU32(3)) << 7);
            ctx->SetS32(2, 1);
        }
        bool skipRestore = !(ctx->GetU64(19) == ctx->GetU64(2));
        // The result is the address of the chosen half. It is computed again after sub_00489540
        // because that call overwrites r2.
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
        if (!skipRestore)
        {
            ctx->SetU64(31, 4692624uL);
            sub_00489540(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from function sub_00479AB0
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479AB0, ctx, ram)) return;
        // r7 keeps the caller's r4 so sub_00479AC4 can pass it on. Mult1 places the 112-based term
        // in r3 and r4 becomes r5*28. Execution then runs straight into sub_00479AC4, which
        // returns to this method's caller through the unchanged r31.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 112);
        ctx->SetS32(4, 28);
        Ps2Mmi.Mult1(ctx, 3, 7, 3);
        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)(product);
        ctx->HI = (ulong)(int)((product) >> 32);
        ctx->SetS32(4, (int)(product));
        sub_00479AC4(ctx, ram);
    }

    /// <summary>
    /// Recompiled from function sub_00479AC4
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479AC4(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479AC4, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -11696);
        // The entry offset is r4 + r3, and the word 16 bytes into the entry decides whether
        // anything is done.
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
        bool active = !(ctx->GetU64(3) == ctx->GetU64(0));
        // r16 keeps the caller's r6 across the first call so it can become r4 for sub_00463750.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (!active)
        {
            // An inactive entry returns 0 without calling anything.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 4692736uL);
            // Passing r6 = r29 makes sub_00479958 copy the chosen 128 bytes to the bottom of this
            // 160-byte frame, below the saved r16 at +128 and r31 at +144.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00479958(ctx, ram);
            // sub_00463750 receives the caller's r6 in r4, the copy's address in r5 and the copy's
            // word at +96 in r6.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4692752uL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The result is read again from the copy's +96 after the call, so it is whatever that
            // call left there.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from function sub_00479B28
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479B28, ctx, ram)) return;
        // This works like sub_00479AB0, but the caller's r4 is kept in r6, where sub_00479B3C
        // expects it.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 112);
        ctx->SetS32(4, 28);
        Ps2Mmi.Mult1(ctx, 3, 6, 3);
        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)(product);
        ctx->HI = (ulong)(int)((product) >> 32);
        ctx->SetS32(4, (int)(product));
        sub_00479B3C(ctx, ram);
    }

    /// <summary>
    /// Recompiled from function sub_00479B3C
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479B3C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479B3C, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -11696);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
        bool active = !(ctx->GetU64(3) == ctx->GetU64(0));
        // r4 gets back the caller's r4 from r6, and r5 still holds the caller's r5, so
        // sub_00479958 resolves the same entry.
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        if (!active)
        {
            // An inactive entry returns 99.
            ctx->SetS32(2, 99);
        }
        else
        {
            ctx->SetU64(31, 4692848uL);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00479958(ctx, ram);
            // The result depends on copy bytes 112 and 113. The pair (6, 2) returns 5 and (6, 3)
            // returns 6. A first byte of 4 returns 4, whatever the second byte is.
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 112u)));
            ctx->SetS32(2, 6);
            bool firstMismatch = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 112u)));
            if (!firstMismatch)
            {
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 113u)));
                ctx->SetS32(2, 2);
                bool secondMismatch = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 112u)));
                if (!secondMismatch)
                {
                    ctx->SetS32(2, 5);
                }
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from function sub_00479BA0
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479BA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479BA0, ctx, ram)) return;
        // The low byte of r3 is stored at the address in r5 before sub_00479BA8 runs with the
        // registers unchanged.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)(ctx->GetU32(3)));
        sub_00479BA8(ctx, ram);
    }

    /// <summary>
    /// Recompiled from function sub_00479BA8
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479BA8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // The entry offset is computed inline: Mult1 turns r17 (the caller's r4) and 112 into r3,
        // and r4 becomes r5*28.
        ctx->SetS32(3, 112);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 28);
        Ps2Mmi.Mult1(ctx, 3, 17, 3);
        long product = (long)ctx->GetS32(18) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)(product);
        ctx->HI = (ulong)(int)((product) >> 32);
        ctx->SetS32(4, (int)(product));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
        ctx->SetS32(2, ctx->GetS32(2) + -11696);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
        bool active = !(ctx->GetU64(3) == ctx->GetU64(0));
        // r19 keeps the caller's r6, and its low byte is written into the chosen half later.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!active)
        {
            // An inactive entry returns 0. r31 is reloaded here because the other branch reloads
            // it on its own.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            ctx->SetU64(31, 4692996uL);
            sub_004894F0(ctx, ram);
            // r6 = 0 tells sub_00479958 to skip the copy, so it only returns the chosen half's
            // address.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4693016uL);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00479958(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // This writes the value byte at half + 113, the byte that sub_00479C74 returns.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 113u, (byte)(ctx->GetU32(19)));
            ctx->SetU64(31, 4693032uL);
            // sub_00482D10 is given the chosen half from its start to start + 127, which is 128
            // bytes.
            ctx->SetS32(5, ctx->GetS32(4) + 127);
            sub_00482D10(ctx, ram);
            ctx->SetS32(2, 1);
            // sub_00489540 runs only when this method's own sub_004894F0 call returned 1. The
            // result is 1 either way.
            bool skipRestore = !(ctx->GetU64(16) == ctx->GetU64(2));
            // r31 is reloaded before the branch and again after the call, because setting up the
            // call overwrote it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            if (!skipRestore)
            {
                ctx->SetU64(31, 4693052uL);
                sub_00489540(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            }
        }
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from function sub_00479C60
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479C60, ctx, ram)) return;
        // This works like sub_00479B28, keeping the caller's r4 in r6 for sub_00479C74.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 112);
        ctx->SetS32(4, 28);
        Ps2Mmi.Mult1(ctx, 3, 6, 3);
        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)(product);
        ctx->HI = (ulong)(int)((product) >> 32);
        ctx->SetS32(4, (int)(product));
        sub_00479C74(ctx, ram);
    }

    /// <summary>
    /// Recompiled from function sub_00479C74
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479C74(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479C74, ctx, ram)) return;
        // The 16-byte frame saves only r31, since no value has to survive the call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -11696);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
        bool active = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        if (!active)
        {
            // An inactive entry returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 4693160uL);
            // r6 = 0 skips the copy, so r2 comes back as the chosen half's address.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00479958(ctx, ram);
            // The result is byte 113 of that half, zero-extended. sub_00479BA8 writes this byte.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 113u)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from function sub_00479CC0
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00479CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00479CC0, ctx, ram)) return;
        // r8 keeps the caller's r4, r3 gets the 112-based term and r4 becomes r5*28 before
        // execution continues into sub_00479CD4.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 112);
        ctx->SetS32(4, 28);
        Ps2Mmi.Mult1(ctx, 3, 8, 3);
        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)(product);
        ctx->HI = (ulong)(int)((product) >> 32);
        ctx->SetS32(4, (int)(product));
        sub_00479CD4(ctx, ram);
    }
}
