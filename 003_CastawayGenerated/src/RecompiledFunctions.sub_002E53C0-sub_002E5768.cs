/*
 * Carries out eight routines on a shared emulated register file (CpuContext) and RAM buffer, and
 * they follow MIPS register conventions. Register 29 is the stack pointer and 31 the return
 * address. Registers 4, 5 and 6 carry the first arguments and 2 the result, and register 0 is a
 * constant zero, so "x + register 0" is a plain copy. Five routines resolve a call target from a
 * descriptor and jump to it through RuntimeDispatcher.CallIndirect, adjusting the first argument
 * on the way. One does nothing, and the last two allocate and fill a buffer through fixed helpers
 * and return it in register 2. Every routine first passes its own address to
 * RuntimeDispatcher.CheckEntry and stops if that returns true, and those that open a frame restore
 * the saved registers before handing register 31 to OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls through the descriptor whose address arrives in register 4. It uses the signed
    /// halfword at +0 (adjustment), the signed halfword at +2 (selector), the field at +4 and the
    /// word at +8 (base). The target receives base plus adjustment in register 4. Registers 6 to 8
    /// are scratch, so register 5 reaches the target exactly as it arrived.
    /// </summary>
    public static unsafe void sub_002E53C0(CpuContext* ctx, byte* ram)
    {
        // 3036096 is the decimal form of the address in the method name; when CheckEntry returns
        // true the body is skipped and no frame is made.
        if (RuntimeDispatcher.CheckEntry(3036096u, ctx, ram)) return;
        // Opens a 32-byte frame: register 31 is kept at offset 16 because the indirect call
        // overwrites it, and bytes 0 to 7 later hold a copied table entry.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Copies the descriptor pointer into register 6 so register 4 can be rebuilt as the
        // target's first argument.
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u)));
        // A negative selector means the descriptor holds the target directly, and zero or positive
        // means a table lookup. The same test is repeated below on the unchanged register 7.
        bool ccompare = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
        if (!ccompare)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
            // Entry offset is selector times 8, e.g. selector 3 gives 24.
            ctx->SetS32(3, (int)ctx->GetU32(7) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            // The table's address is the word stored at base plus the signed halfword at
            // descriptor +4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // Reads the 8 bytes that end one byte before table + selector*8, so the entry used is
            // number selector minus 1. With the table at 4096 and selector 2, register 3 is 4112
            // and bytes 4104 to 4111 are read. The 64-bit sum here and the 32-bit sum below both
            // wrap on the uint cast, giving register 3 minus 1 and minus 8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295ul));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            // Parks the unaligned entry on the stack so its leading halfword and its second word
            // can be read back separately.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The second word of the copied entry is the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw
        }
        else
        {
            // Without a table, the word at descriptor +4 is the target itself.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lw
        }
        bool ccompare2 = ctx->GetS64(7) < 0L;
        // The signed adjustment at descriptor +0 takes part in every case.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh
        if (!ccompare2)
        {
            // With a table entry, its leading signed halfword is added to the descriptor's
            // adjustment; e.g. entry value 8 and adjustment -4 give 4.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            // Without a table, the adjustment alone is used.
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint fcr00 = ctx->GetU32(3);
        // 3036200 lies inside this routine, so the target returns here; the saved value is
        // reloaded afterwards.
        ctx->SetU64(31, 3036200ul);
        // First argument to the target is the base word from +8 plus the combined adjustment.
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(fcr00, ctx, ram);
        // Restores the caller's return address saved at entry, then releases the 32-byte frame
        // before OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same lookup and indirect call as sub_002E53C0, but the descriptor goes into register 7 and
    /// scratch uses registers 8 and 9. This means both register 5 and register 6 pass through to
    /// the target unchanged.
    /// </summary>
    public static unsafe void sub_002E5438(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3036216u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(7, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 2u)));
        // The selector in register 8 picks table lookup or direct target; it is tested again below
        // without change.
        bool ccompare = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8u)));
        if (!ccompare)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 4u)));
            ctx->SetS32(3, (int)ctx->GetU32(8) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // Same wrap-around addressing as in sub_002E53C0: the entry read sits 8 bytes before
            // table + selector*8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295ul));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4u))); // lw
        }
        bool ccompare2 = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))); // lh
        if (!ccompare2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint fcr1 = ctx->GetU32(3);
        // Return point 3036320 lies inside this routine.
        ctx->SetU64(31, 3036320ul);
        ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(fcr1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same register use and layout as sub_002E53C0 (descriptor in register 6, scratch in 7 and 8,
    /// register 5 passed through); only its entry address and return point differ.
    /// </summary>
    public static unsafe void sub_002E54B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3036336u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u)));
        bool ccompare = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
        if (!ccompare)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
            ctx->SetS32(3, (int)ctx->GetU32(7) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295ul));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lw
        }
        bool ccompare2 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh
        if (!ccompare2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint fcr2 = ctx->GetU32(3);
        ctx->SetU64(31, 3036440ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(fcr2, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same call-through-descriptor logic shifted down one register: the descriptor sits in
    /// register 5 and scratch uses 6 and 7. The target therefore receives the descriptor pointer in
    /// register 5 rather than the caller's value.
    /// </summary>
    public static unsafe void sub_002E5528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3036456u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 2u)));
        bool ccompare = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8u)));
        if (!ccompare)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
            ctx->SetS32(3, (int)ctx->GetU32(6) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295ul));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4u))); // lw
        }
        bool ccompare2 = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lh
        if (!ccompare2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint fcr3 = ctx->GetU32(3);
        ctx->SetU64(31, 3036560ul);
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(fcr3, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same as sub_002E53C0 apart from entry address 3036576 and return point 3036680.
    /// </summary>
    public static unsafe void sub_002E55A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3036576u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31)); // sd
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 2u)));
        bool ccompare = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8u)));
        if (!ccompare)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 4u)));
            ctx->SetS32(3, (int)ctx->GetU32(7) << (int)3);
            ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967295ul));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 4294967288u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u))); // lw
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4u))); // lw
        }
        bool ccompare2 = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh
        if (!ccompare2)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint fcr4 = ctx->GetU32(3);
        ctx->SetU64(31, 3036680ul);
        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        RuntimeDispatcher.CallIndirect(fcr4, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// After the entry check it returns straight to register 31, with no frame and no register
    /// changes.
    /// </summary>
    public static unsafe void sub_002E5618(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3036696u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Passes the caller's register 5 and a fixed address to sub_0047C808. Only when that returns
    /// zero does it map the caller's register 6 through sub_003E0188 to an index into a seven-word
    /// table. It then calls sub_002D0F38 with the original register 4 and the selected word.
    /// </summary>
    public static unsafe void sub_002E5620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3036704u, ctx, ram)) return;
        // 80-byte frame: registers 17 and 16 saved as full 128-bit values at +48 and +64, return
        // address at +32, and bytes 0 to 27 kept for a table copy.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17)); // sq
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16)); // sq
        // Register 4 is built in two steps (this constant, then +4904) as sub_0047C808's first
        // argument; register 5 goes through untouched.
        ctx->SetS32(4, (int)5046272u);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31)); // sd
        // Keeps the caller's register 6 in register 16 because it is needed after the first call.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(31, 3036740ul);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 4904));
        sub_0047C808(ctx, ram);
        // A non-zero result skips all further work, while zero runs the lookup.
        bool cequal = ctx->GetU64(2) == ctx->GetU64(0); // beq
        if (!cequal)
        {
            // Register 16 is restored on both paths, since each path has used it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u))); // lq
        }
        else
        {
            ctx->SetU64(31, 3036756ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_003E0188 receives the caller's register 6; its result, times 4, becomes a byte
            // offset into the copied table.
            sub_003E0188(ctx, ram);
            ctx->SetS32(3, (int)5046272u);
            ctx->SetS32(2, (int)ctx->GetU32(2) << (int)2);
            ctx->SetS32(7, (int)(ctx->GetS32(3) + 5016));
            // Copies 28 bytes from the fixed address (constant plus 5016) to frame offsets 0 to
            // 27, as three unaligned doublewords here and one word below, giving seven 32-bit
            // entries.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(7) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(7) + 15u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(7) + 8u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(7) + 23u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(7) + 16u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 24u))); // lw
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(4)); // sw
            // Entry address is frame base plus result*4, so results 0 through 6 select one of the
            // seven copied words; e.g. result 2 reads frame offset 8. Register 6 keeps this
            // address as the third argument.
            ctx->SetS32(6, (int)(ctx->GetS32(29) + ctx->GetS32(2)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3036840ul);
            // sub_002D0F38 gets the original register 4 as first argument and the selected word as
            // second.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))); // lw
            sub_002D0F38(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u))); // lq
        }
        // Shared exit restores register 17, the return address and the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Allocates 32 bytes through sub_00344028, writes zero to the first byte and returns that
    /// pointer in register 2. Register 5 is passed to sub_0047C808 with each of two fixed addresses
    /// in turn. Register 4 is an object whose word at +136 may be set to 1.
    /// </summary>
    public static unsafe void sub_002E56C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3036864u, ctx, ram)) return;
        // 64-byte frame: return address at offset 0 and registers 18, 17 and 16 saved as 128-bit
        // values at 16, 32 and 48.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(18)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(17)); // sq
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Request size for sub_00344028 is 32; its result becomes the buffer held in register 16
        // for the rest of the routine.
        ctx->SetS32(4, (int)32u);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(16)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 3036900ul);
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_00344028(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)5046272u);
        // Zeroes only the buffer's first byte before the helpers below receive it.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0)); // sb
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 4920));
        ctx->SetU64(31, 3036924ul);
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0047C808(ctx, ram);
        // Zero from the first check takes the first branch, and otherwise the second fixed address
        // is tried. Register 4 is set to the constant before the branch because the else path adds
        // 4936 to it.
        bool cnotEqual = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
        ctx->SetS32(4, (int)5046272u);
        if (!cnotEqual)
        {
            ctx->SetS32(2, (int)1u);
            ctx->SetS32(5, (int)5046272u);
            // Only the first branch writes 1 to the word at +136 of the object passed in register
            // 4.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 136u), ctx->GetU32(2)); // sw
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -840));
            ctx->SetU64(31, 3036956ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_0047C954 receives the buffer and a fixed address (constant minus 840).
            sub_0047C954(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3036976ul);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 4936));
            // Second check with the same register 5 value and another fixed address. If it also
            // returns non-zero, no sub_0047C954 call runs and the buffer keeps only its zero byte.
            sub_0047C808(ctx, ram);
            bool cnotEqual2 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
            ctx->SetS32(5, (int)5046272u);
            if (!cnotEqual2)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3036996ul);
                // Uses a different fixed address (constant minus 984), with no write to the object
                // on this path.
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -984));
                sub_0047C954(ctx, ram);
            }
        }
        ctx->SetU64(31, 3037004ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Runs on every path with the buffer as its argument; afterwards the buffer pointer, not
        // this call's result, is returned in register 2.
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u))); // lq
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u))); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Allocates an 8192-byte buffer and clears its first halfword. It runs the buffer through
    /// sub_003DFC40, sub_002753B8 and two more sub_003DFC40 calls. Then it allocates a second block
    /// sized from the last result, fills it with sub_003DFCA0 from the first, passes the first
    /// buffer to sub_00344060 and returns the second in register 2.
    /// </summary>
    public static unsafe void sub_002E5768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3037032u, ctx, ram)) return;
        // 48-byte frame: return address at 0, and registers 17 and 16 saved as 128-bit values at
        // 16 and 32.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 3037056ul);
        ctx->SetS32(4, (int)8192u);
        sub_00344028(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // Writes zero to the buffer's first halfword before any helper receives it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(0)); // sh
        ctx->SetU64(31, 3037072ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Results of this call and the next two are discarded; only the final sub_003DFC40 result
        // is used.
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3037080ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 3037088ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3037096ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        // Size of the second allocation is (result + 1) * 2 bytes; e.g. result 99 requests 200
        // bytes.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        ctx->SetU64(31, 3037108ul);
        ctx->SetS32(4, (int)ctx->GetU32(2) << (int)1);
        sub_00344028(ctx, ram);
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3037124ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        // sub_003DFCA0 gets the new block as first argument and the 8192-byte buffer as second.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 3037132ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // The 8192-byte buffer goes to sub_00344060 after sub_003DFCA0 has used it. The new block
        // stays in register 17 across this call and is then returned.
        sub_00344060(ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u))); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u))); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
