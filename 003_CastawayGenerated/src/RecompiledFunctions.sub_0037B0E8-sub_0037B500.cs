/*
 * Routines that run against an emulated CPU state and a RAM buffer through numbered registers: 29
 * acts as the stack pointer, 31 holds the return address, 0 reads as zero, 4 to 7 carry arguments
 * and 2 carries the result. Each routine first lets RuntimeDispatcher.CheckEntry claim its address
 * and returns at once if it does, and each normal exit hands register 31 to
 * RuntimeDispatcher.OnReturn. Before every direct or indirect call, register 31 is set to a
 * constant address inside the calling routine, so the callee's OnReturn resumes there. Several
 * routines share one shape: write a fixed address into an object's word at offset 8, call helpers,
 * and, only when bit 0 of the second argument is set, pass the object to a routine along with a
 * global word and a byte count. sub_0037B370 stores a pointer at an object's offset 36 that
 * sub_0037B2C0 and sub_0037B3C8 later read, and sub_0037B4E0 and sub_0037B500 enter sub_0037B0E8's
 * two working paths.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// If register 5 is not 65535, only saves and restores registers and returns. Otherwise
    /// register 4 picks one of two paths over four 12-byte records starting at 0x530000 - 26280
    /// (record offsets 0, 12, 24 and 36), each with a word at +4 and a word at +8.
    /// </summary>
    public static void sub_0037B0E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B0E8u, ctx, ram)) return;
        // Reserves 32 bytes of stack. Register 16 is saved at sp+16 and register 31 at sp, and
        // both are restored before the stack adjustment is undone at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 2 becomes 65535 (zero OR 65535), the only value of register 5 that lets any
        // work happen.
        ctx->SetU64(2, ctx->GetU64(0) | 65535UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        bool br0 = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!br0)
        {
            bool br1 = ctx->GetU64(4) == ctx->GetU64(0);
            // 5439488 is 0x530000. Adding the unsigned 4294941016, which is 2^32 - 26280, wraps in
            // 32-bit addressing to the same base that register 2 gets next.
            ctx->SetS32(3, 5439488);
            if (!br1)
            {
                // Register 4 is nonzero: zeroes all twelve words from base+0 to base+44, which
                // covers every record's three words, without calling anything.
                ctx->SetS32(2, ctx->GetS32(3) + -26280);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294941016u, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(2) + 12);
                ctx->SetS32(3, ctx->GetS32(2) + 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(2) + 36);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
            }
            else
            {
                // Register 4 is zero: walks the records from base+36 down to base+0. For each one
                // whose +8 word is nonzero, it calls sub_003AD7F8 with register 4 = the global
                // word at 0x530000 - 26344 (4294940952 wrapped), register 5 = the +8 word, and
                // register 6 = the +4 word times four. The records themselves are not written
                // here.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(16, ctx->GetS32(2) + -26280);
                ctx->SetS32(2, ctx->GetS32(16) + 36);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3649908UL);
                    // The shift runs after register 31 is set but before the call, so register 6
                    // arrives already scaled: a +4 word of 10 gives 40.
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, ctx->GetS32(16) + 24);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3649944UL);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(2, ctx->GetS32(16) + 12);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3649980UL);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                    sub_003AD7F8(ctx, ram);
                }
                // The last record is addressed directly from register 16, the base itself, not
                // through an offset held in register 2.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                bool br3 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (!br3)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 3650008UL);
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                    sub_003AD7F8(ctx, ram);
                }
            }
        }
        // Restores register 16 and the return address from the slots written at entry, on every
        // path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sets result register 2 to 1 and returns.
    /// </summary>
    public static void sub_0037B1E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B1E8u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Sets result register 2 to 0 (zero plus zero) and returns.
    /// </summary>
    public static void sub_0037B1F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B1F0u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Does nothing beyond the dispatcher check and the return.
    /// </summary>
    public static void sub_0037B1F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B1F8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object in register 4 and flags in register 5. Stamps 0x4E0000 - 2128 into the
    /// object's word at +8, then calls sub_003ACCC8 with the object and 0. Only if bit 0 of the
    /// flags is set does it call sub_003AD7F8 with the global word at 0x530000 - 26344, the object
    /// and 16.
    /// </summary>
    public static void sub_0037B200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B200u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -2128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Registers 16 and 17 hold the flags and the object across the calls, so their caller
        // values are first saved at sp+32 and sp+16.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // 3650092 is 0x0037B200 + 44, an address inside this routine where OnReturn resumes after
        // sub_003ACCC8.
        ctx->SetU64(31, 3650092UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // Only bit 0 of the saved flags matters: flag values 3 and 1 lead to the extra call, while
        // 2 and 0 do not.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool br4 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!br4)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3650120UL);
            ctx->SetS32(6, 16);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same sequence as sub_0037B200, differing only in the stamped address 0x4E0000 - 2264 and in
    /// its own return addresses.
    /// </summary>
    public static void sub_0037B260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B260u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        ctx->SetU64(31, 3650188UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool br5 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!br5)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3650216UL);
            ctx->SetS32(6, 16);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Object in register 4, flags in register 5. Stamps 0x4E0000 - 2400 at +8. If the word at +36
    /// (stored by sub_0037B370) is nonzero, calls through that pointer's table. It then clears +36,
    /// stamps 0x4F0000 + 17464 at +8, calls sub_003A2478 on object+12 with 2, and calls
    /// sub_003ACCC8 with the object and 0. With flag bit 0 set, it finally calls sub_003AD028 with
    /// the global word at 0x530000 - 26340, the object and 40.
    /// </summary>
    public static void sub_0037B2C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B2C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -2400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        bool br6 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!br6)
        {
            // The pointer from +36 holds a table address at its own +8. The table's signed
            // halfword at +16 is added to the pointer to form register 4, and the word at +20 is
            // the call target. Registers 5, 6 and 7 get 0x4E0000 - 6768, 0x4E0000 - 6848 and 329.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -6768);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(6, ctx->GetS32(6) + -6848);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            ctx->SetS32(7, 329);
            uint br7 = ctx->GetU32(2);
            ctx->SetU64(31, 3650324UL);
            // This add runs after register 31 is set, just before the jump. A halfword of -4 with
            // the pointer at 0x1000 gives 0xFFC.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(br7, ctx, ram); // jalr ra, v0
        }
        ctx->SetS32(2, 5177344);
        // The +36 slot is cleared on both paths, after any indirect call has used it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + 17464);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetU64(31, 3650352UL);
        ctx->SetS32(5, 2);
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3650364UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        // Bit 0 of register 17, the flags kept from register 5, decides the final call. Register 2
        // is reused for the test and then overwritten with 0x530000.
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        bool br8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!br8)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
            ctx->SetU64(31, 3650392UL);
            ctx->SetS32(6, 40);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Object in register 4, second pointer in register 5. Calls through the second pointer's table
    /// (signed halfword adjustment at +8, target at +12) with registers 5, 6 and 7 set to 0x4E0000
    /// - 6728, 0x4E0000 - 6848 and 335. It then stores the second pointer in the object's +36 word,
    /// the slot that sub_0037B2C0 and sub_0037B3C8 read.
    /// </summary>
    public static void sub_0037B370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B370u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(6) + -6848);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(7, 335);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(5, ctx->GetS32(5) + -6728);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        uint br9 = ctx->GetU32(2);
        ctx->SetU64(31, 3650480UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(br9, ctx, ram); // jalr ra, v0
        // Registers 16 and 17 keep the caller's registers 5 and 4 across the indirect call, so the
        // stored value is the original second argument and the target is the original object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Arguments in registers 4, 5 and 6 are kept in 17, 18 and 16. Reads the pointer at the
    /// object's +36, adds the signed halfword at +64 of its table to form register 4, and calls the
    /// word at +68. Registers 5 and 6 are left as the caller passed them, and register 7 holds the
    /// unadjusted pointer. A nonzero result in register 2 is returned as is; a zero result instead
    /// calls sub_003ADC10 with the original three arguments and returns that result.
    /// </summary>
    public static void sub_0037B3C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B3C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
        uint br10 = ctx->GetU32(2);
        ctx->SetU64(31, 3650560UL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(br10, ctx, ram); // jalr ra, v0
        bool br11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        if (br11)
        {
            // Register 16 is restored in both branches; the branch only decides whether
            // sub_003ADC10 runs.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3650584UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ADC10(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same tail as sub_0037B2C0 without the indirect call or the +36 clear. Stamps 0x4F0000 +
    /// 17464 at +8, calls sub_003A2478 on object+12 with 2, then sub_003ACCC8 with the object and
    /// 0. With flag bit 0 set, it calls sub_003AD028 with the global word at 0x530000 - 26340, the
    /// object and 36 instead of 40.
    /// </summary>
    public static void sub_0037B430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B430u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5177344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 17464);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        // Register 4 becomes object+12 for this call, while register 17 keeps the object itself
        // for the calls that follow.
        ctx->SetS32(4, ctx->GetS32(17) + 12);
        ctx->SetU64(31, 3650656UL);
        ctx->SetS32(5, 2);
        sub_003A2478(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3650668UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003ACCC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool br12 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if (!br12)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
            ctx->SetU64(31, 3650696UL);
            ctx->SetS32(6, 36);
            sub_003AD028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads the pointer stored at the address in register 4, adds 8, and passes the result to
    /// sub_0047C808. The result register is then turned into 1 if that call returned 0, and into 0
    /// otherwise.
    /// </summary>
    public static void sub_0037B4B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B4B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(31, 3650764UL);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0047C808(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Unsigned compare with 1: only 0 is below 1, so 0 gives 1 and any other value, including
        // ones with the top bit set, gives 0.
        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0037B0E8 with register 4 = 1 and register 5 = 65535, which selects its path that
    /// zeroes all four records.
    /// </summary>
    public static void sub_0037B4E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B4E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3650804UL);
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_0037B0E8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0037B0E8 with register 4 = 0 and register 5 = 65535, which selects its path that
    /// calls sub_003AD7F8 for each record with a nonzero +8 word.
    /// </summary>
    public static void sub_0037B500(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037B500u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3650836UL);
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_0037B0E8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
