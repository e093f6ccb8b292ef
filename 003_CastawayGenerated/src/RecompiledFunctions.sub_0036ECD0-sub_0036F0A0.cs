/*
 * Three routines run against a CpuContext register file and a guest memory image, touching memory
 * only through Ps2Memory, taking arguments in registers 4 to 11 and getting results back in
 * register 2. The first two work on a structure pointed to by register 4 that holds an element
 * count at offset 0 and a pointer array at offset 8. They read its top two entries, call helpers
 * and indirect handlers on them, then drop both entries by lowering the count by 2. Before every
 * call, register 31 is loaded with the address the callee returns to, and each routine ends by
 * passing register 31 to RuntimeDispatcher.OnReturn, with register 29 serving as the stack pointer
 * for saved registers and locals.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads the top two entries of the structure in register 4, takes one of two call paths chosen
    /// by the word at offset 48, then runs a handler on each of the top two entries and removes
    /// them.
    /// </summary>
    public static unsafe void sub_0036ECD0(CpuContext* ctx, byte* ram)
    {
        // A true result returns at once, before the frame is built, so no register or memory is
        // changed by this routine.
        if (RuntimeDispatcher.CheckEntry(0x0036ECD0, ctx, ram)) return;
        // Reserves a 96-byte frame: registers 16 to 20 are saved as 128-bit values at offsets 16
        // to 80 and register 31 as 64 bits at offset 0, and the restore block at the end reads the
        // same offsets, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Register 17 keeps the structure pointer for the whole routine because register 4 is
        // reused for arguments; adding register 0, which the code treats as zero, is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // With count n at offset 0 and base b at offset 8, entry i sits at b + 4i. Example: n = 3,
        // b = 0x1000 gives 0x100C and 0x1008, and reading each minus 4 (4294967292u wraps to -4)
        // loads entry 2, the top, into register 19 and entry 1 into register 7. With n below 2 the
        // second read lands before b.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(3, (int)(ctx->GetS32(2) + -1));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        // A nonzero word at offset 48 takes the first branch, zero takes the second; register 7 is
        // loaded after the test so both branches see the second-from-top entry.
        bool nz_0036ED4C = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        if (nz_0036ED4C)
        {
            // The unsigned shift by 25 keeps the top 7 bits as a tag from 0 to 127; tag 1 uses the
            // entry itself, any other tag replaces it with the pointer at offset 36.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0u));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
            bool ne_0036ED6C = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            if (ne_0036ED6C)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
            }
            // Register 18 keeps this base across the call below so the word at its -2576 offset
            // (4294964720u wraps) can be read again afterwards.
            ctx->SetS32(18, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294964720u));
            // When that word is zero, sub_003B0458 runs with the offset-48 word as its argument
            // before the word is read again, so the re-read sees whatever that call left there.
            bool eq_0036ED7C = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 holds the chosen entry plus 12 and survives the call, becoming the
            // second argument of sub_003A26B0.
            ctx->SetS32(16, (int)(ctx->GetS32(5) + 12));
            if (eq_0036ED7C)
            {
                ctx->SetU64(31, 0x36ED4C);
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                sub_003B0458(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294964720u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x36ED60);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
            // sub_003A26B0 receives the re-read word plus 12, the adjusted entry and the top entry
            // in registers 4, 5 and 6.
            sub_003A26B0(ctx, ram);
            // The count is reloaded after the call because the shared tail compares it with 2; a
            // callee that changes offset 0 changes whether the pop loop runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        }
        else
        {
            // Same tag rule as the first branch, but the result stays in register 7, and register
            // 5 still holds the caller's value, whose words at offsets 8 and 4 become arguments.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0u));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
            bool ne_0036ED60 = ctx->GetU64(2) != ctx->GetU64(3);
            if (ne_0036ED60)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            ctx->SetS32(7, (int)(ctx->GetS32(7) + 12));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(10, 1);
            ctx->SetU64(31, 0x36EDA0);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_00365690 gets the structure in register 4, the adjusted entry in register 7, the
            // top entry in register 8, zero in registers 9 and 11 and 1 in register 10.
            sub_00365690(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        }
        // Counts below 2, negative ones included, skip the pop loop, leaving the count unchanged.
        ctx->SetU64(2, (ctx->GetS64(2) < 2) ? 1UL : 0UL);
        bool ne_0036EE34 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(20, 2);
        if (!ne_0036EE34)
        {
            // Register 16 is a 1-based depth: pass k handles entry count - k, so the first pass
            // takes the top entry and the second the one beneath it.
            ctx->SetS32(16, 1);
            ctx->SetS32(19, 5111808);
            ctx->SetS32(18, 5111808);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            bool nz_0036EE80;
            // The loop runs exactly twice: after the first pass the depth is 2 and 2 < 2 fails,
            // after the second it is 3 and the exit test holds. Count and base are re-read from
            // memory on each pass, so a handler that changes them shifts which entry the second
            // pass picks.
            do
            {
                ctx->SetS32(5, (int)(ctx->GetS32(19) + -6224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->SetS32(6, (int)(ctx->GetS32(18) + -6424));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(16)));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                // The entry's word at offset 8 points to a record whose signed 16-bit value at 16
                // is added to the entry pointer to form the first argument and whose word at 20 is
                // the call target.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                {
                    uint t0 = ctx->GetU32(8);
                    ctx->SetU64(31, 0x36EDF8);
                    ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                    // Registers 5 and 6 carry values built from fixed constants and register 7 the
                    // constant 180 for every handler.
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                }
                ctx->SetU64(2, (ctx->GetS64(20) < ctx->GetS64(16)) ? 1UL : 0UL);
                nz_0036EE80 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            } while (!nz_0036EE80);
            // Both entries are dropped by storing count - 2, using the count read after the second
            // handler returned.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(2));
        }
        // Restores the saved registers from the offsets used at entry and releases the 96-byte
        // frame before returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes the top two entries of the structure in register 4 like the routine above, but
    /// brackets the work with a 16-bit counter, may convert the top entry, calls helpers with
    /// locals in its frame, pops both entries and acts when the counter falls back to zero.
    /// </summary>
    public static unsafe void sub_0036EE30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0036EE30, ctx, ram)) return;
        // The 192-byte frame holds registers 16 to 23 and 30 as 128-bit values at 48 to 176,
        // register 31 at 32, the counter address at 0 and an output slot at 16; the restore block
        // must match these offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
        ctx->SetS32(6, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        // Register 7 and the halfword read both address base - 2520 (4294964776u wraps to -2520);
        // its address is parked at stack offset 0 for the decrement at the end.
        ctx->SetS32(7, (int)(ctx->GetS32(6) + -2520));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The counter is zero-extended, incremented and stored back as 16 bits, so 65535 wraps to
        // 0.
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
        // Register 16 gets the top entry (index count - 1) and register 4 the one beneath (index
        // count - 2), using the same base + 4 * index layout as above.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
        ctx->SetS32(2, (int)(ctx->GetS32(3) + -1));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)ctx->GetU32(5));
        ctx->SetU64(31, 0x36EEA4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(7));
        // sub_003A8700 is called with the second-from-top entry; its result stays in register 30
        // until it is passed to sub_00367E70 near the end.
        sub_003A8700(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        // Clearing the slot at stack offset 16 means a path that skips sub_00365310 leaves it
        // zero, which later selects the fallback from register 19's word at offset 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        // Only tag 22 with bit 4 set leads to sub_0037F780. Example: the word 0x2C000010 has tag
        // 22 and bit 4 set, so the top entry is replaced by that call's result; the arithmetic
        // shift does not affect bit 4.
        ctx->SetS32(3, (int)(ctx->GetU32(4) >>> 25));
        ctx->SetS32(2, 22);
        bool ne_0036EEE4 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!ne_0036EEE4)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> 4));
            ctx->SetU64(5, ctx->GetU64(2) & 1u);
        }
        bool eq_0036EEF8 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!eq_0036EEF8)
        {
            ctx->SetU64(31, 0x36EED8);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_0037F780 gets the top entry and zero, and its result becomes the entry used from
            // here on.
            sub_0037F780(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Tag 1 or 42 with bit 4 set makes register 5 equal 1 and selects the conversion path; any
        // other word leaves it zero, and register 18 then takes the entry unchanged.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)ctx->GetU32(2) >>> 25);
        bool eq_0036EF20 = ctx->GetU64(4) == ctx->GetU64(6);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool eq_0036EF28 = false;
        if (!eq_0036EF20)
        {
            ctx->SetS32(2, 42);
            eq_0036EF28 = ctx->GetU64(4) == ctx->GetU64(2);
        }
        if (eq_0036EF20 || eq_0036EF28)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1u);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(5, ctx->GetU64(6));
            }
        }
        bool eq_0036EF38 = ctx->GetU64(5) == ctx->GetU64(0);
        // On the conversion path, tag 1 keeps the entry itself and any other tag, 42 here, uses
        // the pointer at offset 36, then 12 is added.
        ctx->SetS32(3, (int)(ctx->GetU32(3) >>> 25));
        if (!eq_0036EF38)
        {
            ctx->SetS32(2, 1);
            bool eq_0036EF44 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            if (!eq_0036EF44)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(7, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x36EF40);
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 12));
            // sub_00365310 receives register 19's words at offsets 4 and 8, the adjusted entry,
            // the address of the stack slot at 16 in register 7 and the stack pointer in register
            // 8; the slot is read back right after.
            sub_00365310(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(8, 1);
            ctx->SetS32(9, 1);
            ctx->SetU64(31, 0x36EF60);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_00367848 takes the structure, the slot value, register 19's word at 8, the stack
            // pointer, then 1, 1 and 0; its result becomes the entry in register 18.
            sub_00367848(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // The entry's record at offset 8 supplies a signed 16-bit adjustment at 8 and a call
        // target at 12, and the handler gets 5116 in register 7; register 23 keeps the shared base
        // so a later call can rebuild register 6.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(5, 5111808);
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -3912));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + -6008));
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
        {
            uint t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x36EF98);
            ctx->SetS32(7, 5116);
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        // Same two-pass pop as the routine above, using registers 20 to 22 in place of 18 to 20
        // because register 18 must survive until the final calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetU64(2, (ctx->GetS64(2) < 2) ? 1UL : 0UL);
        bool ne_0036F008 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(22, 2);
        if (!ne_0036F008)
        {
            ctx->SetS32(16, 1);
            ctx->SetS32(21, 5111808);
            ctx->SetS32(20, 5111808);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            bool nz_0036F050;
            do
            {
                ctx->SetS32(5, (int)(ctx->GetS32(21) + -6224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->SetS32(6, (int)(ctx->GetS32(20) + -6424));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(16)));
                ctx->SetS32(7, 180);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                {
                    uint t0 = ctx->GetU32(8);
                    ctx->SetU64(31, 0x36EFF0);
                    ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                }
                ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(16)) ? 1UL : 0UL);
                nz_0036F050 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            } while (!nz_0036F050);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(2));
        }
        // A zero slot, whether sub_00365310 never ran or left it zero, falls back to the word at
        // offset 4 of register 19's structure.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        bool eq_0036F044 = ctx->GetU64(5) == ctx->GetU64(0);
        if (eq_0036F044)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        }
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x36F020);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_00367E70 gets the structure, the slot value or fallback, the entry in register 18
        // and sub_003A8700's result in register 7.
        sub_00367E70(ctx, ram);
        // Calls the entry's handler through offsets 16 and 20 of its record, the layout the pop
        // loop uses, with 5144 in register 7.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(2, 5111808);
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -3912));
        ctx->SetS32(6, (int)(ctx->GetS32(23) + -6008));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(7, 5144);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        {
            uint t0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x36F044);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        // Decrements the counter whose address was parked at stack offset 0; sub_003AD7F8 runs
        // only when the low 16 bits reach zero, with the word at base - 26344 and the halfword 4
        // bytes after the counter plus 9. Example: a counter at 0 on entry rises to 1 and returns
        // to 0 here, so the call runs; one found at 1 returns to 1 and the call is skipped.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        ctx->SetU64(3, ctx->GetU64(2) & 65535u);
        bool ne_0036F090 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, (ushort)ctx->GetU32(2));
        if (!ne_0036F090)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 0x36F070);
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
            sub_003AD7F8(ctx, ram);
        }
        // Restores registers from the frame offsets used at entry and releases the 192 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores 1 into the word at offset 20 of the structure in register 5 and returns, leaving 1 in
    /// register 2.
    /// </summary>
    public static unsafe void sub_0036F0A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0036F0A0, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
