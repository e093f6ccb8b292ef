/*
 * Small routines that work on the emulated CPU context and RAM: each starts with CheckEntry, takes
 * arguments in registers 4 to 10 and leaves its result in register 2. Most return through
 * OnReturn, but sub_001E3158 and sub_001E31F8 continue straight into sub_001E31BC and
 * sub_001E3264, which rely on the registers those callers have half built. sub_001E3158 and
 * sub_001E31F8 pack six signed 16-bit fields into one 32-bit word using the weights 29030400,
 * 2419200, 86400, 3600, 60 and 1. sub_001E3290 splits such a word back into six halfwords by
 * successive division. The rest are 16-bit slot selectors, indexed table loads, word copies and a
 * routine that updates a structure and chains four external calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_001E3090 @ 0x1E3090
    // Calls: none
    public static unsafe void sub_001E3090(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry reports true; the same guard opens every routine here.
        if (CheckEntry(0x1E3090, ctx, ram)) return;
        // Subtracting 1 and then testing unsigned below 2 accepts only selector values 1 and 2. A
        // selector of 0 becomes -1, which is huge as a 64-bit unsigned value, and 3 becomes 2;
        // both fail the test.
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetU64(5, ctx->GetU64(5) < 2ul ? 1ul : 0ul);
        // A zero test result (any selector other than 1 or 2) reads the halfword at offset 20 of
        // the record in register 4; selectors 1 and 2 read offset 8.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, Read16(ctx,ram, ctx->GetU32(4) + 20));
            // Register 31 holds the return address that OnReturn resumes at.
            OnReturn(ctx,ctx->GetU32(31));
            return;
        }
        ctx->SetZ32(2, Read16(ctx,ram, ctx->GetU32(4) + 8));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E30B0 @ 0x1E30B0
    // Calls: none
    public static unsafe void sub_001E30B0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E30B0, ctx, ram)) return;
        // Same 1-or-2 test as sub_001E3090, here on register 6; register 5 carries the new value
        // to store.
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetU64(6, ctx->GetU64(6) < 2ul ? 1ul : 0ul);
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            // Offset 20 path: the old halfword goes to register 2 before the low 16 bits of
            // register 5 overwrite it below, so the caller gets the previous value.
            ctx->SetZ32(2, Read16(ctx,ram, ctx->GetU32(4) + 20));
        }
        else
        {
            ctx->SetZ32(2, Read16(ctx,ram, ctx->GetU32(4) + 8));
            // Selectors 1 and 2 use offset 8 the same way: read first, then store, so register 2
            // holds the value from before the write.
            Write16(ctx,ram, ctx->GetU32(4) + 8, (ushort)(ctx->GetU32(5) & 0xFFFF));
            OnReturn(ctx,ctx->GetU32(31));
            return;
        }
        Write16(ctx,ram, ctx->GetU32(4) + 20, (ushort)(ctx->GetU32(5) & 0xFFFF));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E30E0 @ 0x1E30E0
    // Calls: none
    public static unsafe void sub_001E30E0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E30E0, ctx, ram)) return;
        // The address is base + register 4 * 4 + register 5 * 256, which gives rows of 64 words.
        // For register 4 = 3 and register 5 = 2 the offset is 12 + 512 = 524.
        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 8));
        ctx->SetS32(2, 6029312);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + -32440);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        // No index is range-checked, so callers must keep both indexes inside the table.
        ctx->SetS32(2, (int)Read32(ctx,ram, ctx->GetU32(4)));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3100 @ 0x1E3100
    // Calls: none
    public static unsafe void sub_001E3100(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3100, ctx, ram)) return;
        // Rows are 20 bytes (five words), so the offset is register 4 * 4 + register 5 * 20.
        // Indexes 1 and 3 give 4 + 60 = 64 bytes past the base 6029312 - 31416.
        ctx->SetS32(3, 20);
        ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
        // LO and HI are set as a side effect of the multiply; only the 32-bit product in register
        // 5 feeds the address.
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(5) * ctx->GetS32(3)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(5) * ctx->GetS32(3) >> 32));
        ctx->SetS32(5, (int)((long)ctx->GetS32(5) * ctx->GetS32(3)));
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -31416);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Read32(ctx,ram, ctx->GetU32(4)));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3128 @ 0x1E3128
    // Calls: none
    public static unsafe void sub_001E3128(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3128, ctx, ram)) return;
        // Register 2 gets the pointer from register 4 (adding register 0, used here as zero, is a
        // plain move), and the word it addresses is cleared.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx,ram, ctx->GetU32(4), (uint)(ctx->GetU64(0) & 0xFFFFFFFF));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3138 @ 0x1E3138
    // Calls: none
    public static unsafe void sub_001E3138(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3138, ctx, ram)) return;
        // Copies the word at the register 5 address to the register 4 address and returns the
        // destination pointer in register 2.
        ctx->SetS32(3, (int)Read32(ctx,ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx,ram, ctx->GetU32(4), (uint)(ctx->GetU64(3) & 0xFFFFFFFF));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3148 @ 0x1E3148
    // Calls: none
    public static unsafe void sub_001E3148(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3148, ctx, ram)) return;
        // Same body as sub_001E3138: a one-word copy from the register 5 address to the register 4
        // address, with the destination returned in register 2.
        ctx->SetS32(3, (int)Read32(ctx,ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx,ram, ctx->GetU32(4), (uint)(ctx->GetU64(3) & 0xFFFFFFFF));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3158 @ 0x1E3158
    // Calls: sub_001E31BC
    public static unsafe void sub_001E3158(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3158, ctx, ram)) return;
        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword, so 0xFFFF
        // becomes -1; registers 6 to 10 get the same treatment.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        // 28966912 OR 63488 is 29030400, the weight of the first field, which is offset by -2000
        // before the multiply.
        ctx->SetS32(2, 28966912);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetU64(2, ctx->GetU64(2) | 63488);
        ctx->SetS32(5, ctx->GetS32(5) + -2000);
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(5) * ctx->GetS32(2)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(5) * ctx->GetS32(2) >> 32));
        // Products and sums wrap at 32 bits, so a first field of 2074 or more already overflows
        // the total.
        ctx->SetS32(5, (int)((long)ctx->GetS32(5) * ctx->GetS32(2)));
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        // 65536 OR 20864 gives 86400, the weight of register 7 after it is reduced by 1.
        ctx->SetS32(2, 65536);
        ctx->SetU64(2, ctx->GetU64(2) | 20864);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        // 2359296 OR 59904 gives 2419200, the weight of register 6 after it is reduced by 1.
        ctx->SetS32(3, 2359296);
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(7) * ctx->GetS32(2)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(7) * ctx->GetS32(2) >> 32));
        ctx->SetS32(7, (int)((long)ctx->GetS32(7) * ctx->GetS32(2)));
        ctx->SetU64(3, ctx->GetU64(3) | 59904);
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(6) * ctx->GetS32(3)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(6) * ctx->GetS32(3) >> 32));
        ctx->SetS32(6, (int)((long)ctx->GetS32(6) * ctx->GetS32(3)));
        // Register 8 is weighted by 3600 with no offset; register 9 is only sign-extended here and
        // left for sub_001E31BC to multiply.
        ctx->SetS32(2, 3600);
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        ctx->SetS32(9, (int)(ctx->GetU32(9) << 16));
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(8) * ctx->GetS32(2)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(8) * ctx->GetS32(2) >> 32));
        ctx->SetS32(8, (int)((long)ctx->GetS32(8) * ctx->GetS32(2)));
        ctx->SetS32(9, ctx->GetS32(9) >> 16);
        // Register 2 is preloaded with 60 and register 5 holds the sum of the first four fields;
        // sub_001E31BC needs both and finishes the job, so there is no OnReturn here. Example: the
        // fields 2001, 3, 4, 4, 5, 6 give 29030400 + 4838400 + 259200 + 14400 + 300 + 6 =
        // 34142706.
        ctx->SetS32(2, 60);
        sub_001E31BC(ctx, ram);
    }

    // sub_001E31BC @ 0x1E31BC
    // Calls: none
    // Callers: sub_001E3158
    public static unsafe void sub_001E31BC(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E31BC, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Multiplies register 9 by register 2. Any caller other than sub_001E3158 must therefore
        // first load register 2 with 60 and register 5 with the partial sum.
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(9) * ctx->GetS32(2)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(9) * ctx->GetS32(2) >> 32));
        ctx->SetS32(9, (int)((long)ctx->GetS32(9) * ctx->GetS32(2)));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
        // Register 10, the last field, is sign-extended and added without a weight.
        ctx->SetS32(10, (int)(ctx->GetU32(10) << 16));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(8));
        Write128(ctx,ram, ctx->GetU32(29), ctx->GetVec(16));
        ctx->SetS32(10, ctx->GetS32(10) >> 16);
        ctx->SetVec(16, Read128(ctx,ram, ctx->GetU32(29)));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(9));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
        // The finished total replaces the word at the register 4 address; register 2 still holds
        // 60, not the total.
        Write32(ctx,ram, ctx->GetU32(4), (uint)(ctx->GetU32(5)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E31F8 @ 0x1E31F8
    // Calls: sub_001E3264
    public static unsafe void sub_001E31F8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E31F8, ctx, ram)) return;
        // Unlike sub_001E3158, no field is offset here. The weights 29030400, 2419200, 86400, 3600
        // and 60 apply to registers 5 to 9 as given, so the result is a signed amount with no 2000
        // or 1 base.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        ctx->SetS32(3, 28966912);
        ctx->SetS32(11, 2359296);
        ctx->SetU64(3, ctx->GetU64(3) | 63488);
        ctx->SetU64(11, ctx->GetU64(11) | 59904);
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        ctx->SetS32(2, 65536);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(5) * ctx->GetS32(3)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(5) * ctx->GetS32(3) >> 32));
        ctx->SetS32(5, (int)((long)ctx->GetS32(5) * ctx->GetS32(3)));
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(6) * ctx->GetS32(11)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(6) * ctx->GetS32(11) >> 32));
        ctx->SetS32(6, (int)((long)ctx->GetS32(6) * ctx->GetS32(11)));
        ctx->SetU64(2, ctx->GetU64(2) | 20864);
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(7) * ctx->GetS32(2)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(7) * ctx->GetS32(2) >> 32));
        ctx->SetS32(7, (int)((long)ctx->GetS32(7) * ctx->GetS32(2)));
        ctx->SetS32(3, 3600);
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        ctx->SetS32(9, (int)(ctx->GetU32(9) << 16));
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(8) * ctx->GetS32(3)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(8) * ctx->GetS32(3) >> 32));
        ctx->SetS32(8, (int)((long)ctx->GetS32(8) * ctx->GetS32(3)));
        ctx->SetS32(2, 60);
        ctx->SetS32(9, ctx->GetS32(9) >> 16);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(9) * ctx->GetS32(2)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(9) * ctx->GetS32(2) >> 32));
        ctx->SetS32(9, (int)((long)ctx->GetS32(9) * ctx->GetS32(2)));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
        // Register 10 is only shifted left here and sub_001E3264 finishes its sign extension, so
        // the two routines must run in this order.
        ctx->SetS32(10, (int)(ctx->GetU32(10) << 16));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(8));
        // Continues with the sum of four fields in register 5, register 9 already weighted and
        // register 4 still pointing at the target word.
        sub_001E3264(ctx, ram);
    }

    // sub_001E3264 @ 0x1E3264
    // Calls: none
    // Callers: sub_001E31F8
    public static unsafe void sub_001E3264(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3264, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Loads the current word at the register 4 address so the packed amount is added to it.
        // For example, a stored 34142706 plus the fields 0, 0, 1, 0, 0, 0 becomes 34229106.
        ctx->SetS32(2, (int)Read32(ctx,ram, ctx->GetU32(4)));
        ctx->SetS32(10, ctx->GetS32(10) >> 16);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(9));
        Write128(ctx,ram, ctx->GetU32(29), ctx->GetVec(17));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(10));
        ctx->SetVec(17, Read128(ctx,ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        // The sum is written back in place and also left in register 2; it wraps on 32-bit
        // overflow.
        Write32(ctx,ram, ctx->GetU32(4), (uint)(ctx->GetU32(2)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3290 @ 0x1E3290
    // Calls: none
    public static unsafe void sub_001E3290(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3290, ctx, ram)) return;
        // Splits the packed word at the register 4 address by successive division and stores six
        // halfwords through the pointers in registers 5 to 10. This reverses sub_001E3158.
        ctx->SetS32(3, (int)Read32(ctx,ram, ctx->GetU32(4)));
        ctx->SetS32(11, 2359296);
        ctx->SetS32(4, 28966912);
        ctx->SetU64(11, ctx->GetU64(11) | 59904);
        ctx->SetU64(4, ctx->GetU64(4) | 63488);
        ctx->SetS32(12, 65536);
        // Emulated signed division puts the quotient in LO and the remainder in HI. A zero divisor
        // and int.MinValue / -1 are handled explicitly, because C# integer division would throw on
        // both.
        if (ctx->GetS32(4) == 0) { ctx->LO = (ulong)(ctx->GetS32(3) < 0 ? 1L : -1L); ctx->HI = (ulong)ctx->GetS32(3); }
        else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(4) == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
        else { ctx->LO = (ulong)(ctx->GetS32(3) / ctx->GetS32(4)); ctx->HI = (ulong)(ctx->GetS32(3) % ctx->GetS32(4)); }
        if (ctx->GetU64(4) == ctx->GetU64(0)) Break(ctx,ram,7);
        ctx->SetU64(12, ctx->GetU64(12) | 20864);
        ctx->SetS32(13, 3600);
        ctx->SetS32(14, 60);
        ctx->SetU64(2, ctx->LO);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(4)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(4) >> 32));
        ctx->SetS32(4, (int)((long)ctx->GetS32(2) * ctx->GetS32(4)));
        // The first quotient is stored plus 2000, undoing the -2000 applied when packing.
        ctx->SetS32(2, ctx->GetS32(2) + 2000);
        Write16(ctx,ram, ctx->GetU32(5), (ushort)(ctx->GetU32(2) & 0xFFFF));
        // Subtracting quotient * divisor leaves the remainder for the next, smaller divisor.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        if (ctx->GetS32(11) == 0) { ctx->LO = (ulong)(ctx->GetS32(3) < 0 ? 1L : -1L); ctx->HI = (ulong)ctx->GetS32(3); }
        else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(11) == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
        else { ctx->LO = (ulong)(ctx->GetS32(3) / ctx->GetS32(11)); ctx->HI = (ulong)(ctx->GetS32(3) % ctx->GetS32(11)); }
        ctx->SetU64(2, ctx->LO);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(11)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(11) >> 32));
        ctx->SetS32(11, (int)((long)ctx->GetS32(2) * ctx->GetS32(11)));
        // The second and third quotients are stored plus 1, matching the -1 applied in
        // sub_001E3158; the fourth and fifth are stored as they are.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write16(ctx,ram, ctx->GetU32(6), (ushort)(ctx->GetU32(2) & 0xFFFF));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(11));
        if (ctx->GetS32(12) == 0) { ctx->LO = (ulong)(ctx->GetS32(3) < 0 ? 1L : -1L); ctx->HI = (ulong)ctx->GetS32(3); }
        else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(12) == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
        else { ctx->LO = (ulong)(ctx->GetS32(3) / ctx->GetS32(12)); ctx->HI = (ulong)(ctx->GetS32(3) % ctx->GetS32(12)); }
        ctx->SetU64(2, ctx->LO);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(12)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(12) >> 32));
        ctx->SetS32(12, (int)((long)ctx->GetS32(2) * ctx->GetS32(12)));
        // For a non-negative word the second field lands in 1 to 12 and the third in 1 to 28,
        // since each remainder is below the previous divisor.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write16(ctx,ram, ctx->GetU32(7), (ushort)(ctx->GetU32(2) & 0xFFFF));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(12));
        if (ctx->GetS32(13) == 0) { ctx->LO = (ulong)(ctx->GetS32(3) < 0 ? 1L : -1L); ctx->HI = (ulong)ctx->GetS32(3); }
        else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(13) == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
        else { ctx->LO = (ulong)(ctx->GetS32(3) / ctx->GetS32(13)); ctx->HI = (ulong)(ctx->GetS32(3) % ctx->GetS32(13)); }
        ctx->SetU64(2, ctx->LO);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(13)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(13) >> 32));
        ctx->SetS32(13, (int)((long)ctx->GetS32(2) * ctx->GetS32(13)));
        Write16(ctx,ram, ctx->GetU32(8), (ushort)(ctx->GetU32(2) & 0xFFFF));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(13));
        if (ctx->GetS32(14) == 0) { ctx->LO = (ulong)(ctx->GetS32(3) < 0 ? 1L : -1L); ctx->HI = (ulong)ctx->GetS32(3); }
        else if (ctx->GetS32(3) == int.MinValue && ctx->GetS32(14) == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
        else { ctx->LO = (ulong)(ctx->GetS32(3) / ctx->GetS32(14)); ctx->HI = (ulong)(ctx->GetS32(3) % ctx->GetS32(14)); }
        ctx->SetU64(2, ctx->LO);
        ctx->LO = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(14)));
        ctx->HI = (ulong)unchecked((int)((long)ctx->GetS32(2) * ctx->GetS32(14) >> 32));
        ctx->SetS32(14, (int)((long)ctx->GetS32(2) * ctx->GetS32(14)));
        Write16(ctx,ram, ctx->GetU32(9), (ushort)(ctx->GetU32(2) & 0xFFFF));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(14));
        // The final remainder is the last field. Example: 34142706 yields 2001, 3, 4, 4, 5, 6. C#
        // division truncates toward zero, so a negative word gives negative remainders and fields
        // below their bases.
        Write16(ctx,ram, ctx->GetU32(10), (ushort)(ctx->GetU32(3) & 0xFFFF));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3338 @ 0x1E3338
    // Calls: none
    public static unsafe void sub_001E3338(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3338, ctx, ram)) return;
        // Returns the word at the register 5 address minus the word at the register 4 address, as
        // a wrapping 32-bit difference.
        ctx->SetS32(3, (int)Read32(ctx,ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)Read32(ctx,ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3348 @ 0x1E3348
    // Calls: sub_001C20D8
    public static unsafe void sub_001E3348(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3348, ctx, ram)) return;
        // Builds a 48-byte frame that saves register 16 and the return address, then zeroes a
        // scratch word at the top of the stack.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx,ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx,ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Write32(ctx,ram, ctx->GetU32(29), (uint)(ctx->GetU32(0)));
        // Register 31 is set to the resume address before the call and reloaded from the frame
        // afterwards.
        ctx->SetU64(31, 1979236);
        // sub_001C20D8 receives a pointer to the zeroed scratch word. Whatever word is there
        // afterwards is copied to the destination kept in register 16, so zero is stored if the
        // callee leaves the word untouched.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001C20D8(ctx, ram);
        ctx->SetS32(3, (int)Read32(ctx,ram, ctx->GetU32(29)));
        // Register 2 returns the destination pointer.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Read64(ctx,ram, ctx->GetU32(29) + 16));
        Write32(ctx,ram, ctx->GetU32(16), (uint)(ctx->GetU32(3)));
        ctx->SetVec(16, Read128(ctx,ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E3380 @ 0x1E3380
    // Calls: none
    public static unsafe void sub_001E3380(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E3380, ctx, ram)) return;
        // Stores 32400 to the word at register 4 and returns that pointer in register 2; the copy
        // in the 16-byte stack slot is released straight away.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, 32400);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write32(ctx,ram, ctx->GetU32(2), (uint)(ctx->GetU32(3)));
        Write32(ctx,ram, ctx->GetU32(29), (uint)(ctx->GetU32(3)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }

    // sub_001E33C0 @ 0x1E33C0
    // Calls: sub_003BD250, sub_003BFF60, sub_003C0480, sub_003C0540
    public static unsafe void sub_001E33C0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x1E33C0, ctx, ram)) return;
        // Saves registers 16, 17 and 31 in a 48-byte frame. Across the calls, register 16 keeps
        // the structure pointer from register 4 and register 17 keeps the flags from register 5.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Write128(ctx,ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // The word at offset 80 of the structure is set to 4980736 - 32224 before any call is
        // made.
        ctx->SetS32(2, ctx->GetS32(2) + -32224);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx,ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Write64(ctx,ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 1979368);
        Write32(ctx,ram, ctx->GetU32(16) + 80, (uint)(ctx->GetU32(2)));
        // sub_003BD250 gets the original registers 4 and 5. Its register 2 result then becomes
        // register 4 for sub_003BFF60, with the word at offset 32 in register 5.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Read32(ctx,ram, ctx->GetU32(16) + 32));
        ctx->SetU64(31, 1979380);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Once sub_003BFF60 returns, the word at offset 32 is cleared.
        Write32(ctx,ram, ctx->GetU32(16) + 32, (uint)(ctx->GetU32(0)));
        ctx->SetS32(4, ctx->GetS32(16) + 40);
        ctx->SetS32(3, (int)Read32(ctx,ram, ctx->GetU32(16) + 40));
        ctx->SetS32(5, (int)Read32(ctx,ram, ctx->GetU32(4) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
        }
        // The word at offset 40 decides whether sub_003C0540 runs; when it is zero the call is
        // skipped.
        ctx->SetS32(4, (int)Read32(ctx,ram, ctx->GetU32(4)));
        bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
        // Bit 0 of the flags is computed before the call and again after it, because the callee
        // may change register 2.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (!isZero)
        {
            ctx->SetU64(31, 1979460);
            sub_003C0540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        }
        // When flag bit 0 is set, sub_003C0480 receives the structure pointer; in both branches
        // register 16 is restored from the frame.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx,ram, ctx->GetU32(29) + 32));
        }
        else
        {
            ctx->SetU64(31, 1979480);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Read128(ctx,ram, ctx->GetU32(29) + 32));
        }
        // Restores register 17 and the return address and releases the frame before returning.
        ctx->SetVec(17, Read128(ctx,ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx,ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        OnReturn(ctx,ctx->GetU32(31));
        return;
    }
}
