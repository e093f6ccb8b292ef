/*
 * Runs one step of a state machine for the object whose address arrives in register 4 and is kept
 * in register 19. The state word at offset 416, when below 6, selects a code address from a word
 * table; three known targets are handled inside this method, and any other goes through
 * RuntimeDispatcher.JumpIndirect. One target calls sub_002A8C40. Another resets four object
 * fields, updates a shared record, then drives the helper at offset 304 through fixed calls and
 * three loops over a word table bounded by the count at offset 440 and by 8. Except on the
 * indirect path, the state word is then copied to offset 420 and passed with the object to
 * sub_002A9400, and registers 16 to 23 and 31 are restored from a 144-byte stack frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002A8900(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before any stack frame or
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x002A8900, ctx, ram)) return;
        // Reserves 144 bytes of stack through register 29; the stores below fill offsets 0 to 143
        // and the epilogue releases the same amount, so both numbers must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // Adding register 0 serves as a plain copy throughout. Register 19 takes the object
        // address from register 4 only after its old value was saved just above; moving this copy
        // ahead of that store would lose the caller's value.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 416));
        // The state word is compared unsigned, so a negative value counts as large and, like 6 or
        // more, skips the table and falls to the tail at L_2788860.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 6u ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, 5046272);
        // Table entries are 4 bytes: state 2 is shifted to 8 and added to the base 5046272 +
        // -15072, giving the address of the third word.
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -15072);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        {
            // The loaded word is a code address. The three listed values resolve to labels here;
            // any other is handed to JumpIndirect, and this method returns without running its
            // shared tail or epilogue.
            uint _key = unchecked((uint)(ctx->GetU32(4)));
            switch (_key)
            {
                case 0x002A8954: goto L_2788828;
                case 0x002A8964: goto L_2788836;
                case 0x002A8BFC: goto L_2788860;
            }
        }
        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
        return;
        L_2788828:
        ctx->SetU64(31, 2787676);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_002A8C40(ctx, ram);
        // The state word is reloaded after sub_002A8C40, so any change the call made at offset 416
        // is what reaches offset 420; _branchTaken is always 1, so the jump is unconditional.
        int _branchTaken = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 416));
        if (_branchTaken != 0) goto L_2788916;
        L_2788836:
        ctx->SetS32(6, -65536);
        // The same call with register 5 at zero and register 6 at all ones is made for object
        // offsets 180, 188, 192 and 196, in that order.
        ctx->SetS32(4, ctx->GetS32(19) + 180);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787704);
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 65535));
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(19) + 188);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787724);
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 65535));
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(19) + 192);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787744);
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 65535));
        sub_0025EC88(ctx, ram);
        ctx->SetS32(6, -65536);
        ctx->SetS32(4, ctx->GetS32(19) + 196);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787764);
        ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 65535));
        sub_0025EC88(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, 3);
        // Register 3 is a record pointer read from 5308416 + 20252; its field 332 is compared with
        // the 3 held in register 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20252));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332));
        if (ctx->GetU64(2) != ctx->GetU64(4))
        {
            // When field 332 is not 3, sub_002BAE68 gets the address 5046272 + -22344 and the
            // record is left as is; register 16 is still set to the helper at offset 304, so both
            // paths reach L_2788880 with the same register 16.
            ctx->SetU64(31, 2787796);
            ctx->SetS32(4, 5046272);
            ctx->SetS32(4, ctx->GetS32(4) + -22344);
            sub_002BAE68(ctx, ram);
            int _branchTaken2 = 1;
            ctx->SetS32(16, ctx->GetS32(19) + 304);
            if (_branchTaken2 != 0) goto L_2788880;
        }
        // A zero field 200 also clears field 312. Fields 304 and 308 are then cleared and field
        // 332 moves from 3 to 4, so a second pass sees 4 and takes the branch above.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 312, ctx->GetU32(0));
        }
        ctx->SetS32(2, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 304, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 332, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 308, ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(19) + 304);
        L_2788880:
        ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787852);
        ctx->SetU64(20, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D850(ctx, ram);
        ctx->SetS32(17, 5046272);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Register 17 holds 5046272 + -15136. It is passed to sub_0027DA00 here and again as
        // register 5 to sub_00275C98 below, so it must stay unchanged in between.
        ctx->SetS32(17, ctx->GetS32(17) + -15136);
        ctx->SetU64(31, 2787872);
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0027DA00(ctx, ram);
        // Three rounds of sub_0027DA00 then sub_00276758 with 1 use the addresses at -15136,
        // -15128 and -15112 from 5046272. sub_0027E2A0 with 0 sits between the first two rounds,
        // and sub_0027D850 before and sub_0027D910 after bracket the sequence.
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787884);
        ctx->SetS32(5, 1);
        sub_00276758(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787896);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027E2A0(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787912);
        ctx->SetS32(5, ctx->GetS32(5) + -15128);
        sub_0027DA00(ctx, ram);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 2787924);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00276758(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787940);
        ctx->SetS32(5, ctx->GetS32(5) + -15112);
        sub_0027DA00(ctx, ram);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 2787952);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00276758(ctx, ram);
        ctx->SetU64(31, 2787960);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D910(ctx, ram);
        // sub_00275C98 gets the helper, the -15136 address, 250, zero and 5046272 + -15096 in
        // registers 4 to 8.
        ctx->SetS32(8, 5046272);
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(8, ctx->GetS32(8) + -15096);
        ctx->SetS32(6, 250);
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2787988);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00275C98(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2788000);
        ctx->SetS32(5, 255);
        sub_00276218(ctx, ram);
        ctx->SetU64(31, 2788008);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D190(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 440));
        // The count at offset 440 is tested as signed, so zero or a negative value skips the first
        // loop. With a count of 3, register 18 runs 1, 2, 3 over table words 0, 1 and 2 from
        // 4849664 + -26616, then stops because 3 is not below 3.
        if ((long)(ctx->GetS64(2)) > 0)
        {
        ctx->SetS32(2, 4849664);
        ctx->SetS32(17, ctx->GetS32(2) + -26616);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        while (true)
        {
            ctx->SetU64(31, 2788040);
            // The counter is bumped before the calls and the count is reloaded at the bottom, so
            // the body runs at least once, and a count changed during the calls changes the number
            // of rounds.
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2788056);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2788068);
            ctx->SetS32(5, 1);
            // Entries below the count get 1 in register 5; the second loop gives the remaining
            // entries 0.
            sub_00276758(ctx, ram);
            ctx->SetU64(31, 2788076);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D910(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 440));
            ctx->SetU64(2, (ulong)((long)(ctx->GetS64(18)) < (long)(ctx->GetS64(2)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 440));
        // The second loop fills from the count up to 8. A count of 3 starts at word 3 and runs
        // five rounds over words 3 to 7; a count of 8 or more skips it.
        ctx->SetU64(2, (ulong)((long)(ctx->GetS64(17)) < 8 ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -26616);
        // Register 16 is reset from register 20, which holds the same helper address.
        ctx->SetU64(16, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        while (true)
        {
            ctx->SetU64(31, 2788136);
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2788152);
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2788164);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00276758(ctx, ram);
            ctx->SetU64(31, 2788172);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D910(ctx, ram);
            ctx->SetU64(2, (ulong)((long)(ctx->GetS64(17)) < 8 ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        }
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 2788196);
        // Register 16 is cleared to become index i of the third loop. Register 17 walks 4-byte
        // slots from object offset 368, and register 18 walks the table in step with i.
        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0027D850(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 440));
        if ((long)(ctx->GetS64(2)) > 0)
        {
        ctx->SetS32(2, 4849664);
        ctx->SetS32(23, 1);
        ctx->SetS32(18, ctx->GetS32(2) + -26616);
        ctx->SetS32(22, 5046272);
        ctx->SetS32(21, 5046272);
        ctx->SetS32(17, ctx->GetS32(19) + 368);
        while (true)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(31, 2788244);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 444));
            // When the value at offset 444 equals i, sub_002BDA00 is called with the object and i.
            // A nonzero result stores 1 in slot i and calls sub_0027E2C0 with 5046272 + -22400; a
            // zero result leaves the slot untouched.
            if (ctx->GetU64(2) == ctx->GetU64(16))
            {
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 2788268);
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002BDA00(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(23));
                ctx->SetU64(31, 2788288);
                ctx->SetS32(5, ctx->GetS32(22) + -22400);
                sub_0027E2C0(ctx, ram);
            }
            // Offset 444 is read again after the call, so if the call changed it, the branch below
            // can also run for the same i.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 444));
            }
            // A value at 444 other than i stores 0 in slot i and calls sub_0027E2C0 with 5046272 +
            // -22392. Both branches reload the count at 440, which bounds i at the bottom of the
            // loop.
            if (ctx->GetU64(2) != ctx->GetU64(16))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 2788316);
                ctx->SetS32(5, ctx->GetS32(21) + -22392);
                sub_0027E2C0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 440));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 440));
            }
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetS32(17, ctx->GetS32(17) + 4);
            ctx->SetU64(2, (ulong)((long)(ctx->GetS64(16)) < (long)(ctx->GetS64(2)) ? 1 : 0));
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        }
        }
        ctx->SetU64(31, 2788348);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_0027D910(ctx, ram);
        }
        L_2788860:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 416));
        L_2788916:
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        // Each path reaching this point copies the state word in register 2 to offset 420 and
        // passes it with the object to sub_002A9400.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 420, ctx->GetU32(2));
        ctx->SetU64(31, 2788368);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_002A9400(ctx, ram);
        // Saved registers return from the offsets used in the prologue, and register 29 gets its
        // 144 bytes back before OnReturn receives the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
