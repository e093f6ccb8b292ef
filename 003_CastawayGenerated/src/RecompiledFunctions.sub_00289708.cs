/*
 * Compares the value passed in register 5 against up to seven fixed addresses by calling
 * sub_0047C808 on each in turn; the first call that returns zero picks that entry's handling.
 * Arguments arriving in registers 4, 5 and 6 are kept in registers 17, 16 and 18 across calls, and
 * those registers and register 31 are saved in a 64-byte stack frame. A matched entry usually
 * calls sub_0034A810, then sub_003DFCA0, then, when the words at register 17 and at register 17 +
 * 28 are nonzero, sub_0027A1D0 with an entry-specific constant. All paths meet at L3, which
 * restores the frame and hands register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from PS2 function at 0x00289708
    /// </summary>
    public static unsafe void sub_00289708(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns at once, before any stack or
        // register change, so none of the restore code below runs on that path.
        if (RuntimeDispatcher.CheckEntry(0x00289708, ctx, ram)) return;
        // Register 29 acts as the stack pointer; the 64-byte frame holds register 31 at offset 0,
        // register 18 at 16, register 17 at 32 and register 16 at 48, and every exit path restores
        // them.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding register 0, which always reads as zero, is a plain copy; registers 16, 17 and 18
        // keep the three incoming arguments because the argument registers are overwritten before
        // each call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 4 is built in two steps, a high constant here and an offset added after the
        // save below, so the first compare address is 4980736 + 25360 = 5006096.
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 31 holds the address to resume at after the call; it is set before every call,
        // and the value saved at offset 0 is restored only at L3.
        ctx->SetU64(31, 2660148);
        ctx->SetS32(4, ctx->GetS32(4) + 25360);
        // Register 5 still holds the incoming argument here; later compares copy it back from
        // register 16, because each call may change register 5.
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, 4980736);
        // A zero result in register 2 selects the first entry; any other result falls through to
        // the next compare with a new offset on the same 4980736 base.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The arguments for sub_0034A810 are register 4 = 5308416 + 19760 = 5328176, which
            // every entry shares, register 5 = 4980736 + 25896, which differs by entry, and
            // register 6 = 0.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 25896);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2660180);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            // Register 5 defaults to zero and is replaced by the word at the address in register 2
            // only when sub_0034A810 returned a nonzero value, so a zero result is never
            // dereferenced.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2660200);
            // The third incoming argument, kept in register 18, is passed as register 4 to
            // sub_003DFCA0 together with the register 5 value chosen above.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            // A zero word at the address in register 17 ends this entry at L2 without calling
            // sub_0027A1D0; register 5 is loaded with the entry's second address first so it is
            // ready for that call.
            ctx->SetS32(2, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(3) + 25392);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L2;
            ctx->SetS32(4, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            // Register 16 is no longer needed as an argument, so it is restored here; L3 restores
            // only registers 17, 18 and 31, and each jump to L3 must reload register 16 first.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (ctx->GetU64(4) == ctx->GetU64(0)) goto L3;
            // Registers 6 and 7 are the third and fourth arguments for sub_0027A1D0: a high
            // constant ORed with a low part (here -2108751872 | 33723), and the word at register
            // 17 + 124.
            ctx->SetS32(6, -2108751872);
            ctx->SetS32(7, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
            ctx->SetU64(6, ctx->GetU64(6) | 33723);
            goto L0;
        }
        // No match on the first address: the saved argument is copied back into register 5 for the
        // next compare.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2660256);
        ctx->SetS32(4, ctx->GetS32(4) + 25408);
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, 4980736);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 26032);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2660288);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2660308);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(3) + 25608);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L2;
            ctx->SetS32(4, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (ctx->GetU64(4) == ctx->GetU64(0)) goto L3;
            ctx->SetS32(6, -1855586304);
            ctx->SetS32(7, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
            ctx->SetU64(6, ctx->GetU64(6) | 6952);
            goto L0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2660364);
        ctx->SetS32(4, ctx->GetS32(4) + 25448);
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, 4980736);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 26048);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2660396);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2660416);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(3) + 25656);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L2;
            ctx->SetS32(4, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (ctx->GetU64(4) == ctx->GetU64(0)) goto L3;
            ctx->SetS32(6, -1852899328);
            ctx->SetS32(7, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
            ctx->SetU64(6, ctx->GetU64(6) | 55586);
            goto L0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2660472);
        ctx->SetS32(4, ctx->GetS32(4) + 25488);
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, 4980736);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Unlike the other entries, the fourth checks the words at register 17 and register 17
            // + 28 and may call sub_0027A1D0 before sub_0034A810 and sub_003DFCA0, and its
            // sub_0027A1D0 call uses 4980736 + 25744 as register 5.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(2) + 25744);
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(4, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                ctx->SetS32(6, 1771110400);
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(7, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                    ctx->SetU64(6, ctx->GetU64(6) | 40487);
                    ctx->SetU64(31, 2660524);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // The sub_0034A810 and sub_003DFCA0 pair runs whether or not sub_0027A1D0 was called
            // above.
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 26064);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2660548);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2660568);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            goto L3;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2660588);
        ctx->SetS32(4, ctx->GetS32(4) + 25528);
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, 4980736);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 4980736);
            ctx->SetS32(5, ctx->GetS32(5) + 26080);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 2660620);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0034A810(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 2660640);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, 4980736);
            ctx->SetS32(2, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(3) + 25704);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L2;
            ctx->SetS32(4, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (ctx->GetU64(4) == ctx->GetU64(0)) goto L3;
            ctx->SetS32(6, -1234632704);
            ctx->SetS32(7, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
            ctx->SetU64(6, ctx->GetU64(6) | 33127);
            goto L0;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2660696);
        ctx->SetS32(4, ctx->GetS32(4) + 25768);
        sub_0047C808(ctx, ram);
        ctx->SetS32(4, 4980736);
        // A nonzero result from the sixth compare moves on to the seventh and last address at L1;
        // the sixth entry's handling follows inline.
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L1;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + 26096);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 2660728);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2660748);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(5, ctx->GetS32(3) + 25928);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L2;
        ctx->SetS32(4, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto L3;
        ctx->SetS32(6, -1557331968);
        ctx->SetS32(7, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
        ctx->SetU64(6, ctx->GetU64(6) | 19311);
    // Shared tail for the entries that reach sub_0027A1D0 through a jump or by falling through;
    // register 8 is cleared to zero as a further argument.
    L0:
        ctx->SetU64(31, 2660796);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        goto L3;
    // The seventh entry calls only sub_0034A810 and sub_003DFCA0; when this compare is also
    // nonzero, no handling runs and the method goes straight to the restore.
    L1:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2660816);
        ctx->SetS32(4, ctx->GetS32(4) + 25952);
        sub_0047C808(ctx, ram);
        // Register 16 is restored before the branch so that both the no-match exit and the match
        // path reach L3 with its saved value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L3;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + 25968);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 2660848);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, /* lw */ (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2660868);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
    // L2 is the exit for paths that have not yet reloaded register 16.
    L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    L3:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Register 31 is reloaded from the frame because every call above overwrote it, and the
        // stack pointer goes back up by the 64 bytes taken on entry.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control is handed back through the dispatcher with the restored return address and not
        // through a direct C# return value; register 2 keeps whatever the last call or load left
        // in it.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
