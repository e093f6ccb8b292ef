/*
 * Runs routines over an emulated MIPS register file (ctx) and byte-addressed memory (ram) reached
 * through Ps2Memory. Each routine first asks RuntimeDispatcher.CheckEntry whether to skip its
 * body, and normally ends by handing register 31 to RuntimeDispatcher.OnReturn. Arguments arrive
 * in registers 4 to 6, results leave in register 2, and register 29 is moved to make stack frames.
 * Three routines share one body that makes an indirect call through a small record. Two map a
 * value through a 31-word memory table onto small codes, and one fills a buffer through calls
 * chosen by comparison results.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls through the record addressed by register 4, whose fields are a halfword at +0, a
    /// signed halfword at +2 that picks the mode, a word at +4 and a base word at +8. If the +2
    /// halfword is negative, the +4 word is the target. Otherwise the target comes from an 8-byte
    /// table entry. The callee gets base plus adjustments in register 4, and its register 2 is left
    /// as this routine's result.
    /// </summary>
    public static unsafe void sub_00295170(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x295170, ctx, ram))
            return;

        // The 32-byte frame holds a copy of one table entry at offsets 0-7 and the saved register
        // 31 at offset 16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 0 is the MIPS zero register, so this is a copy. The record address is kept in
        // register 5 because register 4 is rebuilt as the callee's argument.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(
            6,
            (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u)
        );
        // A non-negative +2 halfword selects the table path. The same sign test is repeated at the
        // second branch because register 6 is unchanged by then.
        bool b_0_0 = ctx->GetS64(6) < 0;
        ctx->SetS32(
            7,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)
        );
        if (!b_0_0)
        {
            ctx->SetS32(
                2,
                (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)
            );
            // The +2 value scaled by 8 is the byte offset into a table of 8-byte entries.
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            // The table's address is the word stored at base plus the +4 halfword.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Together with the LoadDoubleRight below, this reads the 8 bytes that start at
            // register 3 minus 8, which is the entry for index minus one. For example, index 3
            // with a table at 5000 reads bytes 5016 to 5023, and index 0 reads the 8 bytes just
            // before the table.
            Ps2Memory.LoadDoubleLeft(
                ctx,
                ram,
                2,
                ctx->GetU32(3) + 0xffffffff
            );
            Ps2Memory.LoadDoubleRight(
                ctx,
                ram,
                2,
                ctx->GetU32(3) + 4294967288
            );
            // The entry is spilled to the stack so its halfword at offset 0 and its word at offset
            // 4 can be read separately.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int slot1 = 1;
            // Bytes 4-7 of the entry become the call target.
            ctx->SetS32(
                3,
                (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)
            );
            // Because slot1 is the constant 1, this jump is always taken, so the direct-target
            // load below runs only for a negative +2 halfword.
            if (slot1 != 0)
                goto l_295198;
        }

        // In the direct case, the +4 word itself is the target.
        ctx->SetS32(
            3,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)
        );

        l_295198:
        bool b_16_0 = ctx->GetS64(6) < 0;
        ctx->SetS32(
            4,
            (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))
        );
        if (!b_16_0)
        {
            // In the table case, the entry's first halfword is added to the record's +0 halfword.
            ctx->SetS32(
                2,
                (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))
            );
            const int slot1 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (slot1 != 0)
                goto l_2951B4;
        }

        // In the direct case, only the +0 halfword adjusts the base.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));

        l_2951B4:
        uint target = ctx->GetU32(3);
        // Register 31 gets a fixed return address for the callee to return through.
        ctx->SetU64(31, 2707928);
        // For example, base 1000, a +0 halfword of 4 and an entry halfword of 8 give 1012, while
        // the direct case gives 1004.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr $3
        // The call may overwrite register 31, so it is reloaded from the frame before returning.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same steps as sub_00295170, but keeps the record in register 6 and the mode and
    /// base in registers 7 and 8. The only other difference is the constant placed in register 31
    /// before the call.
    /// </summary>
    public static unsafe void sub_002951E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2951E8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(
            7,
            (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)
        );
        bool b_0_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(
            8,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)
        );
        if (!b_0_0)
        {
            ctx->SetS32(
                2,
                (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)
            );
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(
                ctx,
                ram,
                2,
                ctx->GetU32(3) + 0xffffffff
            );
            Ps2Memory.LoadDoubleRight(
                ctx,
                ram,
                2,
                ctx->GetU32(3) + 4294967288
            );
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int slot1 = 1;
            ctx->SetS32(
                3,
                (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)
            );
            if (slot1 != 0)
                goto l_29520E;
        }

        ctx->SetS32(
            3,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)
        );

        l_29520E:
        bool b_16_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(
            4,
            (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))
        );
        if (!b_16_0)
        {
            ctx->SetS32(
                2,
                (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))
            );
            const int slot1 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (slot1 != 0)
                goto l_29522A;
        }

        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));

        l_29522A:
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 2708048);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr $3
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and a second argument in register 5. It passes three times the
    /// object's +152 word (at least one) to sub_00344028, uses the returned address as a buffer,
    /// clears the buffer's first byte and may fill it through sub_003D6990. Which path runs depends
    /// on zero or nonzero results of sub_0047C808 called with fixed addresses and the second
    /// argument. Finally it calls sub_0047CA6C on the buffer and returns the buffer address.
    /// </summary>
    public static unsafe void sub_00295260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295260, ctx, ram))
            return;

        // The 64-byte frame saves registers 16, 17 and 18 as 128-bit values at offsets 48, 32 and
        // 16 and register 31 at offset 0. All are restored at exit because the body reuses them
        // across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 6 holds 1, the fallback count used when the +152 word is not positive.
        ctx->SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(
            4,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u)
        );
        // This is a signed test of 0 < count. For example, 10 gives a request of 30, while 0 or -5
        // is replaced by 1 and gives 3.
        ctx->SetU64(2, (ulong)(ctx->GetS64(0) < ctx->GetS64(4) ? 1 : 0));
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(4, ctx->GetU64(6));
        }

        ctx->SetS32(3, (int)ctx->GetU32(4) << 1);
        ctx->SetU64(31, 2708120);
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        sub_00344028(ctx, ram);
        // Register 18 keeps the buffer address across every later call.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        // Storing a zero first byte leaves the buffer empty on paths that never write to it.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18), (byte)(uint)ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 30432);
        ctx->SetU64(31, 2708144);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // This is the first comparison, with a fixed address in register 4 and the caller's second
        // argument copied from register 16 into register 5.
        sub_0047C808(ctx, ram);
        bool b_118_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is reloaded after each call because the call may change it. The next path
        // either overwrites it or adds an offset to it.
        ctx->SetS32(4, 4980736);
        // On a zero first result, the object's +136 word goes to sub_00142EE8, and sub_002911A8
        // then gets the object and that result. That value and a fixed address are passed with the
        // buffer to sub_003D6990.
        if (!b_118_0)
        {
            ctx->SetS32(
                4,
                (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u)
            );
            // Register 16 is free to reuse here because the caller's second argument is not read
            // again on this path.
            ctx->SetS32(16, 4980736);
            ctx->SetU64(31, 2708168);
            ctx->SetS32(16, ctx->GetS32(16) + 27104);
            sub_00142EE8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2708180);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_002911A8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            const int slot1 = 1;
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            if (slot1 != 0)
                goto l_295338;
        }

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2708204);
        ctx->SetS32(4, ctx->GetS32(4) + 30448);
        sub_0047C808(ctx, ram);
        // A zero result from this second comparison skips all filling and goes straight to the
        // final call.
        bool b_252_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (b_252_0)
        {
            goto l_295404;
        }

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2708224);
        ctx->SetS32(4, ctx->GetS32(4) + 30472);
        sub_0047C808(ctx, ram);
        // A nonzero third result goes to the fourth comparison. A zero result fills the buffer
        // using the object's +152 word as register 6.
        bool b_276_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        if (b_276_0)
        {
            goto l_2953E8;
        }

        ctx->SetS32(5, 4980736);
        ctx->SetS32(
            6,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u)
        );
        ctx->SetS32(5, ctx->GetS32(5) + 27104);

        // This is the shared fill call, with the buffer in register 4, a fixed address in register
        // 5 and a value in register 6.
        l_295338:
        ctx->SetU64(31, 2708252);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        goto l_295404;

        // A nonzero fourth result triggers a fifth comparison whose result is not used. Every path
        // then reaches the final call.
        l_2953E8:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2708272);
        ctx->SetS32(4, ctx->GetS32(4) + 30488);
        sub_0047C808(ctx, ram);
        bool b_418_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (!b_418_0)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2708292);
            ctx->SetS32(4, ctx->GetS32(4) + 30504);
            sub_0047C808(ctx, ram);
        }

        l_295404:
        ctx->SetU64(31, 2708300);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // The buffer address is the return value.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Always returns 0 in register 2.
    /// </summary>
    public static unsafe void sub_00295368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295368, ctx, ram))
            return;

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once without changing any register.
    /// </summary>
    public static unsafe void sub_00295370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295370, ctx, ram))
            return;

        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps register 5 through a 31-word table in memory. For a recognized entry, it writes a code
    /// to the word addressed by register 6 and returns 1. An out-of-range value, or the entry
    /// handled at l_295420, returns 0 with nothing written.
    /// </summary>
    public static unsafe void sub_00295380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295380, ctx, ram))
            return;

        // The range check is unsigned on value minus 12, so 12 to 42 pass. Smaller values wrap to
        // huge numbers and fail; for example, 11 gives -1.
        ctx->SetS32(3, ctx->GetS32(5) + -12);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 31 ? 1 : 0));
        bool b_0_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!b_0_0)
        {
            // Each table word is 4 bytes, so a value of 14 gives index 2 and reads the word 8
            // bytes past the table base.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -29184);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(
                4,
                (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))
            );
            // The loaded table word is matched against known values, and each match selects one
            // code.
            var __sw_v0_key = ctx->GetU32(4);
            if (__sw_v0_key <= 2708440u)
            {
                switch (__sw_v0_key)
                {
                    case 2708392u: goto case_2708392;
                    case 2708404u: goto case_2708404;
                    case 2708416u: goto case_2708416;
                    case 2708428u: goto case_2708428;
                    case 2708440u: goto case_2708440;
                }
            }
            else if (__sw_v0_key <= 2708476u)
            {
                switch (__sw_v0_key)
                {
                    case 2708452u: goto case_2708452;
                    case 2708464u: goto case_2708464;
                    case 2708476u: goto case_2708476;
                }
            }
            else
            {
                switch (__sw_v0_key)
                {
                    case 2708488u: goto case_2708488;
                    case 2708500u: goto case_2708500;
                    // This entry writes nothing and returns 0.
                    case 2708512u: goto l_295420;
                }
            }

            // An unmatched table word is passed to JumpIndirect, and this routine returns without
            // calling OnReturn itself.
            RuntimeDispatcher.JumpIndirect(__sw_v0_key, ctx, ram); // jr $4
            return;

            // Each case stores its code at register 6 and then returns 1. The constant slot makes
            // each jump unconditional, so cases never fall into one another.
            case_2708392:
            ctx->SetS32(2, 28);
            const int slot1 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot1 != 0)
                goto l_295428;

            case_2708404:
            ctx->SetS32(2, 27);
            const int slot2 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot2 != 0)
                goto l_295428;

            case_2708416:
            ctx->SetS32(2, 33);
            const int slot3 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot3 != 0)
                goto l_295428;

            case_2708428:
            ctx->SetS32(2, 29);
            const int slot4 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot4 != 0)
                goto l_295428;

            case_2708440:
            ctx->SetS32(2, 30);
            const int slot5 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot5 != 0)
                goto l_295428;

            case_2708452:
            ctx->SetS32(2, 31);
            const int slot6 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot6 != 0)
                goto l_295428;

            case_2708464:
            ctx->SetS32(2, 32);
            const int slot7 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot7 != 0)
                goto l_295428;

            case_2708476:
            ctx->SetS32(2, 35);
            const int slot8 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot8 != 0)
                goto l_295428;

            case_2708488:
            ctx->SetS32(2, 36);
            const int slot9 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot9 != 0)
                goto l_295428;

            case_2708500:
            ctx->SetS32(2, 34);
            const int slot10 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            if (slot10 != 0)
                goto l_295428;
        }

        // This path returns 0 with nothing written.
        l_295420:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;

        // This path returns 1 after a code has been written.
        l_295428:
        ctx->SetS32(2, 1);
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If register 5 equals 33, it stores 3 at the address in register 6 and returns 1. Otherwise
    /// it returns 0 and writes nothing.
    /// </summary>
    public static unsafe void sub_00295430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295430, ctx, ram))
            return;

        ctx->SetS32(2, 33);
        // Register 2 holds 33 only for this comparison and is overwritten on both paths.
        bool b_0_0 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(3, 3);
        if (!b_0_0)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // jr $31 (OnReturn)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        else
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            // jr $31 (OnReturn)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Maps the object's +156 word through a second 31-word table onto the same codes, in the same
    /// order, as sub_00295380. It returns the matched code, or 40 when the value is out of range or
    /// hits the entry handled at l_2954DC. A stack word serves as the result slot.
    /// </summary>
    public static unsafe void sub_00295450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x295450, ctx, ram))
            return;

        ctx->SetS32(
            2,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156u)
        );
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, 40);
        // The result slot starts at 40, the default kept whenever no case writes to it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(2) + -12);
        // This uses the same unsigned window as sub_00295380, so values 12 to 42 pass.
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 31 ? 1 : 0));
        bool b_0_0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 5 points at the stack result slot, and every case writes its code through it.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!b_0_0)
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -29056);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(
                4,
                (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))
            );
            var __sw_v0_key = ctx->GetU32(4);
            if (__sw_v0_key <= 2708652u)
            {
                switch (__sw_v0_key)
                {
                    case 2708620u: goto case_2708620;
                    case 2708628u: goto case_2708628;
                    case 2708636u: goto case_2708636;
                    case 2708644u: goto case_2708644;
                    case 2708652u: goto case_2708652;
                }
            }
            else if (__sw_v0_key <= 2708676u)
            {
                switch (__sw_v0_key)
                {
                    case 2708660u: goto case_2708660;
                    case 2708668u: goto case_2708668;
                    case 2708676u: goto case_2708676;
                }
            }
            else
            {
                switch (__sw_v0_key)
                {
                    case 2708684u: goto case_2708684;
                    case 2708692u: goto case_2708692;
                    // This entry leaves the default 40 in place.
                    case 2708700u: goto l_2954DC;
                }
            }

            RuntimeDispatcher.JumpIndirect(__sw_v0_key, ctx, ram); // jr $4
            return;

            // Each case sets register 2 to its code and jumps to the shared store.
            case_2708620:
            const int slot1 = 1;
            ctx->SetS32(2, 28);
            if (slot1 != 0)
                goto l_2954D8;

            case_2708628:
            const int slot2 = 1;
            ctx->SetS32(2, 27);
            if (slot2 != 0)
                goto l_2954D8;

            case_2708636:
            const int slot3 = 1;
            ctx->SetS32(2, 33);
            if (slot3 != 0)
                goto l_2954D8;

            case_2708644:
            const int slot4 = 1;
            ctx->SetS32(2, 29);
            if (slot4 != 0)
                goto l_2954D8;

            case_2708652:
            const int slot5 = 1;
            ctx->SetS32(2, 30);
            if (slot5 != 0)
                goto l_2954D8;

            case_2708660:
            const int slot6 = 1;
            ctx->SetS32(2, 31);
            if (slot6 != 0)
                goto l_2954D8;

            case_2708668:
            const int slot7 = 1;
            ctx->SetS32(2, 32);
            if (slot7 != 0)
                goto l_2954D8;

            case_2708676:
            const int slot8 = 1;
            ctx->SetS32(2, 35);
            if (slot8 != 0)
                goto l_2954D8;

            case_2708684:
            const int slot9 = 1;
            ctx->SetS32(2, 36);
            if (slot9 != 0)
                goto l_2954D8;

            case_2708692:
            ctx->SetS32(2, 34);

            l_2954D8:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        }

        // Reads the slot back, which yields either the mapped code or 40.
        l_2954DC:
        ctx->SetS32(
            2,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))
        );
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same steps as sub_00295170, with registers 6, 7 and 8 in the roles of 5, 6 and
    /// 7. Only the constant placed in register 31 before the call differs.
    /// </summary>
    public static unsafe void sub_002954F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2954F8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(
            7,
            (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)
        );
        bool b_0_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(
            8,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)
        );
        if (!b_0_0)
        {
            ctx->SetS32(
                2,
                (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)
            );
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(
                ctx,
                ram,
                2,
                ctx->GetU32(3) + 0xffffffff
            );
            Ps2Memory.LoadDoubleRight(
                ctx,
                ram,
                2,
                ctx->GetU32(3) + 4294967288
            );
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int slot1 = 1;
            ctx->SetS32(
                3,
                (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)
            );
            if (slot1 != 0)
                goto l_29551C;
        }

        ctx->SetS32(
            3,
            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)
        );

        l_29551C:
        bool b_16_0 = ctx->GetS64(7) < 0;
        ctx->SetS32(
            4,
            (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))
        );
        if (!b_16_0)
        {
            ctx->SetS32(
                2,
                (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))
            );
            const int slot1 = 1;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (slot1 != 0)
                goto l_295538;
        }

        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));

        l_295538:
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 2708832);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr $3
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // jr $31 (OnReturn)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
