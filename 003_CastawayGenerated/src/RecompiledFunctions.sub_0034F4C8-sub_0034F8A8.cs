/*
 * Translated guest routines that run directly on a CpuContext register file and the emulated RAM,
 * following the MIPS conventions the code shows: register 29 is the stack pointer, 31 the return
 * address, 4 to 7 carry arguments and 2 carries the result. Registers 16, 17 and 31 are spilled to
 * a stack frame and reloaded before returning. Every routine begins with
 * RuntimeDispatcher.CheckEntry, which may handle the call itself and return early, and ends with
 * OnReturn on the restored return address. Several routines make indirect calls through a table
 * reached from an object's word, pairing a signed 16-bit adjustment to the object pointer with a
 * function address. The first and fourth routines share a word flag at offset 12 of the object
 * whose pointer is stored at 0x4A0000 + 1800: the first zeroes it around an indirect call and then
 * sets it to 1, and the fourth sets it to 1.
 */
using Castaway.Core;

#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Clears the flag word at offset 12 of the object held at 0x4A0000 + 1800, makes one indirect
    /// call on the object held at 0x4A0000 + 16160 with the incoming argument passed on as the
    /// second argument, then sets the flag to 1.
    /// </summary>
    public static unsafe void sub_0034F4C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F4C8, ctx, ram)) return;
            // 32-byte frame: the return address goes at sp+0 and the 128-bit s0 at sp+16.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            // s0 keeps the 0x4A0000 base across the indirect call, because the argument and
            // temporary registers are not preserved by the callee; it is used to re-read the flag
            // object afterwards.
            ctx->SetS32(16, 4849664);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1800)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16160)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12), ctx->GetU32(0));
            // v1 is the table pointer taken from the object's first word; the entry at +104 is a
            // signed 16-bit adjustment and the one at +108 is the function address.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 104)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108)));
            uint callTarget_0034F4C8 = ctx->GetU32(2);
            // ra is set to the guest address just after the call site, as the guest jump-and-link
            // would leave it.
            ctx->SetU64(31, 3470592UL);
            // The adjustment is added to the object pointer to form the first argument; for
            // example, object 0x1000 with adjustment -8 gives a0 = 0xFF8.
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_0034F4C8, ctx, ram);
            // The flag object pointer is read again instead of reusing a2, which the call may have
            // overwritten.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1800)));
            ctx->SetS32(3, 1);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards its argument as the third argument of an indirect call on the object held at
    /// 0x4A0000 + 16160, using table entry +88 as the adjustment and +92 as the address. The word
    /// at 0x490000 + 9812 goes in as the second argument, and v0 is left as the callee returned it.
    /// </summary>
    public static unsafe void sub_0034F520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F520, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 4784128 is 0x490000, used as an upper-half base.
            ctx->SetS32(3, 4784128);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16160)));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 9812)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 88)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 92)));
            uint callTarget_0034F520 = ctx->GetU32(2);
            ctx->SetU64(31, 3470672UL);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_0034F520, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in v0 the result of sub_00252640 rounded up to a multiple of 1024, plus 8192, plus
    /// the word at 0x4A0000 - 20988.
    /// </summary>
    public static unsafe void sub_0034F560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F560, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 3470704UL);
            sub_00252640(ctx, ram);
            // Worked example: 1500 + 1023 = 2523, >>> 10 gives 2, + 8 gives 10, << 10 gives 10240.
            // An input of 0 gives 8192 and 1024 gives 9216; the logical shift keeps large values
            // from sign-extending.
            ctx->SetS32(2, ctx->GetS32(2) + 1023);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 10);
            // The uint constant wraps the 32-bit sum, so this reads 20988 bytes below 0x4A0000.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294946308)));
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 10);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns zero unless the word at offset 332 of the object held at 0x4A0000 - 592 is zero. In
    /// that case it calls sub_0020B040 with the word at 0x490000 + 9400, the incoming argument and
    /// two zeros, and returns that call's result. On both paths the flag at offset 12 of the object
    /// held at 0x4A0000 + 1800 is set to 1 before returning.
    /// </summary>
    public static unsafe void sub_0034F598(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F598, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            // a1 starts at zero and is copied to v0 at the shared exit, so the path that skips the
            // inner block returns 0.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966704)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 332)));
            bool condition_B = !(ctx->GetU64(2) == ctx->GetU64(0));
            // s1 keeps the incoming argument across the calls below, where it becomes the second
            // argument of sub_0020B040.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!condition_B)
            {
                ctx->SetS32(3, 5308416);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 19568)));
                bool condition_1A8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, 4784128);
                // When the word at 0x510000 + 19568 is zero, sub_00252D50 runs first with the word
                // at 0x490000 + 9400. That word is read again afterwards because the call may have
                // changed it or a0.
                if (!condition_1A8)
                {
                    ctx->SetU64(31, 3470808UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 9400)));
                    sub_00252D50(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 9400)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3470828UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0020B040(ctx, ram);
                // The result of sub_0020B040 moves into a1 so that the shared exit copies it to
                // v0.
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetS32(2, 4849664);
            ctx->SetS32(4, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1800)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), ctx->GetU32(4));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Builds a size in units of the value that sub_00488528 returns into s0: several rounded-up
    /// quotients by s0 are summed with 12 and multiplied back by s0 to give v0. Worked example with
    /// s0 = 1024, sub_00252640 returning 5000 and sub_00412A50 returning 100: (1024 + 8191) / 1024
    /// = 8, (5000 + 1023) / 1024 = 5, (1024 + 963) / 1024 = 1, and (100 + 1023) / 1024 = 1, tripled
    /// to 3. Then 8 + 5 + 1 + 3 + 12 = 29, and the result is 29 * 1024 = 29696.
    /// </summary>
    public static unsafe void sub_0034F618(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F618, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(4, 5111808);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            ctx->SetS32(4, ctx->GetS32(4) + -24352);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3470920UL);
            // Arguments for sub_00488528: a0 is 0x4E0000 - 24352, a1 is 20481, and a2 through a5
            // are zero.
            ctx->SetS32(5, 20481);
            sub_00488528(ctx, ram);
            ctx->SetU64(31, 3470928UL);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00252640(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 8191);
            // s1 is sub_00252640's result plus s0, and the next step subtracts 1, so dividing by
            // s0 rounds that result up.
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(16));
            uint divergent_dividend_3470932 = ctx->GetU32(3);
            uint divergent_divisor_3470932 = ctx->GetU32(16);
            // The division is unsigned on the 32-bit values. A zero divisor is handled here by
            // setting LO to all ones and HI to the dividend, so the host never throws; the
            // guest-level trap comes from the Break below.
            if (divergent_divisor_3470932 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)divergent_dividend_3470932; }
            else { ctx->LO = (ulong)(int)(divergent_dividend_3470932 / divergent_divisor_3470932); ctx->HI = (ulong)(int)(divergent_dividend_3470932 % divergent_divisor_3470932); }
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            ctx->SetS32(2, ctx->GetS32(16) + 963);
            // One zero check on s0 covers all three divisions by s0 around it;
            // RuntimeDispatcher.Break receives code 7.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetS32(4, 5767168);
            ctx->SetS32(5, -922222592);
            ctx->SetS32(4, ctx->GetS32(4) + 28624);
            // a1 is a high-half constant ORed with 16 low bits; together with a0 it goes to
            // sub_00412A50.
            ctx->SetU64(5, ctx->GetU64(5) | 59388UL);
            ctx->SetU64(3, ctx->LO);
            uint divergent_dividend_3470992 = ctx->GetU32(17);
            uint divergent_divisor_3470992 = ctx->GetU32(16);
            if (divergent_divisor_3470992 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)divergent_dividend_3470992; }
            else { ctx->LO = (ulong)(int)(divergent_dividend_3470992 / divergent_divisor_3470992); ctx->HI = (ulong)(int)(divergent_dividend_3470992 % divergent_divisor_3470992); }
            ctx->SetU64(17, ctx->LO);
            uint divergent_dividend_3470996 = ctx->GetU32(2);
            uint divergent_divisor_3470996 = ctx->GetU32(16);
            if (divergent_divisor_3470996 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)divergent_dividend_3470996; }
            else { ctx->LO = (ulong)(int)(divergent_dividend_3470996 / divergent_divisor_3470996); ctx->HI = (ulong)(int)(divergent_dividend_3470996 % divergent_divisor_3470996); }
            // s1 gathers the rounded-up result plus the first quotient, and the third quotient is
            // added two steps later.
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
            ctx->SetU64(2, ctx->LO);
            ctx->SetU64(31, 3471004UL);
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
            sub_00412A50(ctx, ram);
            // sub_00412A50's result gets the same add-s0-minus-1 round-up before its division.
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            uint divergent_dividend_3471024 = ctx->GetU32(2);
            uint divergent_divisor_3471024 = ctx->GetU32(16);
            if (divergent_divisor_3471024 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)divergent_dividend_3471024; }
            else { ctx->LO = (ulong)(int)(divergent_dividend_3471024 / divergent_divisor_3471024); ctx->HI = (ulong)(int)(divergent_dividend_3471024 % divergent_divisor_3471024); }
            ctx->SetU64(2, ctx->LO);
            // The shift and add multiply the quotient by 3.
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
            ctx->SetS32(17, ctx->GetS32(17) + 12);
            // The signed 64-bit product fills LO and HI as the guest multiply would; only its low
            // 32 bits become v0.
            long mult_3471036 = (long)ctx->GetS32(17) * (long)ctx->GetS32(16);
            ctx->LO = (ulong)(int)mult_3471036;
            ctx->HI = (ulong)(int)(mult_3471036 >> 32);
            ctx->SetS32(2, (int)mult_3471036);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes its argument to two indirect calls on the object held at 0x4A0000 + 1656, using table
    /// entries +32/+36 and then +40/+44. The float returned by the second call is stored at
    /// 0x530000 - 27468. That value is then multiplied by a fixed constant and converted to an
    /// integer by Ps2Float.CvtWS, and the integer is stored at 0x530000 - 27456. The routine
    /// returns 1.
    /// </summary>
    public static unsafe void sub_0034F6E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F6E0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            ctx->SetS32(17, 4849664);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(16, 4849664);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1656)));
            // The argument is parked at 0x4A0000 - 20980 because a1 is not preserved across the
            // first call; it is reloaded from there for the second call.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4294946316), ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
            uint callTarget_0034F6E0 = ctx->GetU32(3);
            ctx->SetU64(31, 3471128UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_0034F6E0, ctx, ram);
            // The object pointer is re-read from memory because a2 may have been overwritten by
            // the call.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1656)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294946316)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 40)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44)));
            uint callTarget_0034F6E0_1 = ctx->GetU32(3);
            ctx->SetU64(31, 3471156UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTarget_0034F6E0_1, ctx, ram);
            // A constant bit pattern is moved into f1 through an integer register, while f0 still
            // holds the second call's float result.
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(2, 5439488);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294939828), ctx->GetFpuBits(0));
            ctx->SetS32(3, 5439488);
            // The product is formed after the store, so the stored unscaled value and the scaled
            // one both come from the same f0.
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(2, 1);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294939840), ctx->GetFpuBits(0));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Leaf routine with no stack frame: returns in v0 the word at 0x530000 - 27460.
    /// </summary>
    public static unsafe void sub_0034F788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F788, ctx, ram)) return;
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294939836)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores the address 0x4E0000 - 18464 at offset 1256 of the object in a0, runs sub_0034F840 on
    /// that object, then calls sub_0040B620 with the object and zero. If bit 0 of the second
    /// argument is set, it also passes the result of sub_003BD250 and the object to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_0034F7D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F7D8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5111808);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            ctx->SetS32(2, ctx->GetS32(2) + -18464);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            // s1 and s0 keep the object and the second argument across the calls.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 3471360UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1256), ctx->GetU32(2));
            // a0 still holds the incoming object here, so sub_0034F840 receives it unchanged.
            sub_0034F840(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3471372UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040B620(ctx, ram);
            // Only bit 0 of the second argument decides the extra calls; for example, 2 skips them
            // and 3 runs them.
            ctx->SetU64(16, ctx->GetU64(16) & 1UL);
            bool condition_1EC = ctx->GetU64(16) == ctx->GetU64(0);
            // s0 is restored from the frame before the branch, and the branch reloads it again
            // after its calls.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            if (!condition_1EC)
            {
                ctx->SetU64(31, 3471392UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3471404UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Empties the list whose head is at offset 1124 of the object in a0. Each node gets an
    /// indirect call with a1 = 3 through the table whose pointer sits at node offset 132, using
    /// entry +8 as the adjustment and +12 as the address. The head word is written to zero when the
    /// walk ends or when the list is already empty.
    /// </summary>
    public static unsafe void sub_0034F840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F840, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1124)));
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1124), ctx->GetU32(0));
            }
            else
            {
                while (true)
                {
                    bool condition_200 = ctx->GetU64(6) == ctx->GetU64(0);
                    // The link in the node's first word is read before the call, so the walk
                    // continues from the value saved in s0 whatever the call does to the node.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    if (!condition_200)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132)));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                        uint callTarget_0034F840 = ctx->GetU32(3);
                        ctx->SetU64(31, 3471488UL);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget_0034F840, ctx, ram);
                    }
                    // Moves to the saved next node; a zero link clears the head and ends the loop.
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1124), ctx->GetU32(0));
                        break;
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores the float arguments f12, f13, f14 and f15 at offsets 1128, 1132, 1136 and 1140 of the
    /// object in a0. It then checks the pairs (f12, f14) and (f13, f15): when the second minus the
    /// first is at most zero, the stored second value is replaced by the first plus a fixed
    /// constant. For example, f12 = 5 and f14 = 5 give 0, so offset 1136 becomes 5 plus the
    /// constant, while f12 = 2 and f14 = 7 leave 7.
    /// </summary>
    public static unsafe void sub_0034F8A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034F8A8, ctx, ram)) return;
            ctx->F[0] = Ps2Float.Sub(ctx->F[14], ctx->F[12]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1128), ctx->GetFpuBits(12));
            // f1 takes the bits of register 0, which is zero, and serves as the bound for both
            // comparisons.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1132), ctx->GetFpuBits(13));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1136), ctx->GetFpuBits(14));
            bool condition_8F8 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1140), ctx->GetFpuBits(15));
            if (!condition_8F8)
            {
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1136), ctx->GetFpuBits(0));
            }
            ctx->F[0] = Ps2Float.Sub(ctx->F[15], ctx->F[13]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                // The first value of the second pair is read back from offset 1132, which holds
                // the f13 stored above.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1132)));
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1140), ctx->GetFpuBits(0));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

#pragma warning restore CS0219, CS0162
