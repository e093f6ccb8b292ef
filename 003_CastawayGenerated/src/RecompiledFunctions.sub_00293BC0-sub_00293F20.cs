/*
 * Nine guest routines that run against a CpuContext register file and the emulated ram, each
 * entered through RuntimeDispatcher.CheckEntry and left through RuntimeDispatcher.OnReturn with
 * the address held in register 31. Register 29 is the stack pointer: each routine lowers it by its
 * frame size, saves register 31 and any of registers 16 and 17 it will overwrite, and reloads them
 * before raising it again. Most routines choose between callees such as sub_00294018, sub_002943F8
 * and sub_0028B1B0 from the value in register 5, passing register 4 on as the first argument. The
 * last two fill a stack buffer with sub_003D6990 and hand sub_00279D38 a pointer to a small record
 * built on the stack.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Branches on register 5: the value 2 goes to sub_002944B8, and any other value, -1 included,
    /// reaches L_0, which inspects two words near 0x514D30 and then calls either sub_0028CA80 or
    /// sub_0034A810 followed by sub_0028CB48. Register 4 is kept in register 16 across these calls
    /// and becomes the first argument of sub_0028CA80 and sub_0028CB48.
    /// </summary>
    public static unsafe void sub_00293BC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns at once, before touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x00293BC0u, ctx, ram)) return;
        // Opens a 32-byte frame; register 16 is saved at sp+16 and the return address at sp+0, and
        // both are reloaded on the way out through L_2.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-32);
        ctx->SetS32(2, /* addiu */ -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        // Register 5 is tested against -1 before register 2 is reused, so -1 skips the check for 2
        // and arrives at L_0 through the lui that follows the block.
        var beq_0 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(16, /* addu */ ctx->GetU64(4) + ctx->GetU64(0));
        if (!beq_0)
        {
            ctx->SetS32(2, /* addiu */ 2);
            var bne_1 = !(ctx->GetU64(5) == ctx->GetU64(2));
            // Register 2 gets 0x510000 before the branch is taken, so L_0 sees the same base
            // whether it is reached here or by falling through from the -1 path.
            ctx->SetS32(2, /* lui */ 5308416);
            if (bne_1) { goto L_0; }
            ctx->SetU64(31, (ulong)0x00293BEC);
            sub_002944B8(ctx, ram);
            // b_7 is constant 1, so after sub_002944B8 returns, control always jumps to the
            // epilogue; the reload of register 16 sits before the jump so it still runs on this
            // path.
            const int b_7 = 1; // slot of func_002944B8
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
            if (b_7 != 0) { goto L_2; }
        }
        ctx->SetS32(2, /* lui */ 5308416);
        L_0:
        ctx->SetS32(4, ctx->GetS32(2) + (int)19760);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1068));
        var bne_12 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(5, /* lui */ 4980736);
        // Only when both words are zero does the routine skip sub_0034A810 and sub_0028CB48 and go
        // to sub_0028CA80 with register 16 as its argument; a nonzero first word goes to the calls
        // without reading the second.
        if (!bne_12)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1072));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, /* addu */ ctx->GetU64(16) + ctx->GetU64(0));
                goto L_1;
            }
        }
        // Arguments for sub_0034A810: register 4 still holds 0x514D30, register 5 becomes 0x4C0000
        // + 24800 = 0x4C60E0, and register 6 is zero.
        ctx->SetU64(6, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00293C20);
        ctx->SetS32(5, ctx->GetS32(5) + (int)24800);
        sub_0034A810(ctx, ram);
        var beq_6 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 is cleared before the result test, so a zero result from sub_0034A810 passes
        // 0 on; a nonzero result is used as a pointer and the word it points to is passed instead.
        ctx->SetU64(6, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        if (!beq_6)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // Arguments for sub_0028CB48: register 4 is the saved register 16, registers 5 and 8 are
        // 1, register 7 is 0x4C0000 + 22904 = 0x4C5978, register 9 is 0, and register 6 carries
        // the word chosen above.
        ctx->SetS32(7, /* lui */ 4980736);
        ctx->SetU64(4, /* addu */ ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(7) + (int)22904);
        ctx->SetS32(5, /* addiu */ 1);
        ctx->SetS32(8, /* addiu */ 1);
        ctx->SetU64(31, (ulong)0x00293C48);
        ctx->SetU64(9, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        sub_0028CB48(ctx, ram);
        const int b_19 = 1; // slot of func_0028CB48
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        if (b_19 != 0) { goto L_2; }
        // Reached only from the both-words-zero case; sub_0028CA80 is called with register 5
        // cleared.
        L_1:
        ctx->SetU64(31, (ulong)0x00293C58);
        ctx->SetU64(5, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        sub_0028CA80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
        L_2:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + (int)32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps register 5 through a seven-entry table of code addresses and runs the matching case;
    /// values outside -1..5 go to the L_4 case, which calls sub_00294018 with register 5 set to 1.
    /// </summary>
    public static unsafe void sub_00293C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293C68u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        // The index is register 5 plus 1, so inputs -1 to 5 give indexes 0 to 6; a more negative
        // input wraps to a large unsigned value and fails the unsigned compare against 7.
        ctx->SetS32(3, /* addiu */ ctx->GetS32(5) + 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        ctx->SetU64(2, /* sltiu */ ctx->GetU64(3) < 7UL ? 1UL : 0UL);
        var beq_2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 is parked in register 6 because register 4 is about to hold the table entry;
        // every case copies it back before its call.
        ctx->SetU64(6, /* move */ ctx->GetU64(4) + ctx->GetU64(0));
        if (beq_2) { goto L_4; }
        // The table starts at 0x4D0000 - 29440 = 0x4C8D00; example: register 5 = 2 gives index 3,
        // byte offset 12, so the entry is read from 0x4C8D0C.
        ctx->SetS32(2, /* lui */ 5046272);
        ctx->SetS32(3, /* sll */ (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + (int)-29440);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
        // Known table entries are matched to local labels; any other entry is handed to
        // JumpIndirect and this method returns right after.
        uint jr_7 = ctx->GetU32(4);
        if (jr_7 <= 0x00293CA8u)
        {
            switch (jr_7)
            {
                case 0x00293C9Cu: goto L_0;
                case 0x00293CA8u: goto L_1;
            }
        }
        else
        {
            switch (jr_7)
            {
                case 0x00293CC0u: goto L_3;
                case 0x00293CD0u: goto L_4;
                case 0x00293CDCu: goto L_5;
            }
        }
        RuntimeDispatcher.JumpIndirect(jr_7, ctx, ram);
        return;
        // Cases L_0 and L_1 both call sub_0028B1B0 with the saved argument and register 6 cleared,
        // differing only in register 5: 3 for L_0, 4 for L_1.
        L_0:
        ctx->SetU64(4, /* addu */ ctx->GetU64(6) + ctx->GetU64(0));
        {
            // b_37 is constant 1, so this always jumps to L_2; register 5 is set to 3 first so the
            // value takes effect on the jump.
            const int b_37 = 1; // slot of L_2
            ctx->SetS32(5, /* addiu */ 3);
            if (b_37 != 0) { goto L_2; }
        }
        L_1:
        ctx->SetU64(4, /* addu */ ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(5, /* addiu */ 4);
        L_2:
        ctx->SetU64(31, (ulong)0x00293CB8);
        ctx->SetU64(6, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        sub_0028B1B0(ctx, ram);
        {
            // Constant-true jump: after sub_0028B1B0 the return address is reloaded and control
            // goes straight to L_6, skipping the other cases.
            const int b_38 = 1; // slot of func_0028B1B0
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
            if (b_38 != 0) { goto L_6; }
        }
        // This case calls sub_002943F8 with the saved argument and register 5 unchanged from the
        // caller.
        L_3:
        ctx->SetU64(31, (ulong)0x00293CC8);
        ctx->SetU64(4, /* addu */ ctx->GetU64(6) + ctx->GetU64(0));
        sub_002943F8(ctx, ram);
        {
            const int b_39 = 1; // slot of func_002943F8
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
            if (b_39 != 0) { goto L_6; }
        }
        // Reached both from the table and from out-of-range indexes; calls sub_00294018 with
        // register 5 set to 1.
        L_4:
        ctx->SetU64(4, /* addu */ ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00293CDC);
        ctx->SetS32(5, /* addiu */ 1);
        sub_00294018(ctx, ram);
        // The return address set above equals this label's address; a table entry of 0x00293CDC
        // also lands here directly and returns without calling anything.
        L_5:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        L_6:
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 5 equal to -1 selects a sequence through the word at +188 of the incoming pointer
    /// and an indirect call before the shared tail; any other value takes L_0. Both paths post a
    /// record built at sp+0 to sub_00142DD8 and sub_00141A48 and end with sub_00294018 called with
    /// the incoming pointer and 1.
    /// </summary>
    public static unsafe void sub_00293CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293CE8u, ctx, ram)) return;
        // 64-byte frame: registers 17 and 16 go to sp+32 and sp+48 and the return address to
        // sp+16, leaving sp+0 to sp+11 for the record passed to the callees.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-64);
        ctx->SetS32(2, /* addiu */ -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
        // Register 17 keeps the incoming register 4, the base pointer read at +184 and +188, for
        // the whole routine.
        ctx->SetU64(17, /* addu */ ctx->GetU64(4) + ctx->GetU64(0));
        var bne_0 = !(ctx->GetU64(5) == ctx->GetU64(2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        if (bne_0) { goto L_0; }
        // The pointer at +188 is dereferenced once, and that word is the argument to sub_00145410.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
        ctx->SetU64(31, (ulong)0x00293D10);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_00145410(ctx, ram);
        // Register 2 here is the result of sub_00145410. The word at its +816 points to an entry
        // whose signed halfword at +16 is added to that result to form register 4, and whose word
        // at +20 is the address called through CallIndirect.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 816));
        ctx->SetS32(4, /* lh */ (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        {
            uint jalr_14_1 = ctx->GetU32(5);
            ctx->SetU64(31, (ulong)0x00293D24);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalr_14_1, ctx, ram);
        }
        // Register 16 = 0x4C0000 + 31888 = 0x4C7C90, held in a saved register so it survives
        // sub_00142DD8 and can be stored again.
        ctx->SetS32(16, /* lui */ 4980736);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
        ctx->SetS32(16, ctx->GetS32(16) + (int)31888);
        ctx->SetS32(3, /* addiu */ 1);
        ctx->SetU64(5, /* move */ ctx->GetU64(29) + ctx->GetU64(0));
        // Record at sp: word 0 = 1, word 4 = 0x4C7C90, word 8 = the indirect call's result;
        // register 5 points at it and register 4 is the word at +184 of the base pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(3));
        ctx->SetU64(31, (ulong)0x00293D48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(16));
        sub_00142DD8(ctx, ram);
        ctx->SetU64(4, /* move */ ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, /* addiu */ 2);
        ctx->SetU64(31, (ulong)0x00293D58);
        // Word 4 is stored again before sub_00141A48, which gets the same record in register 4 and
        // 2 in register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(16));
        sub_00141A48(ctx, ram);
        ctx->SetU64(4, /* addu */ ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00293D64);
        ctx->SetS32(5, /* addiu */ 1);
        sub_00294018(ctx, ram);
        // Constant-true jump to L_1 after reloading register 16, so this path never runs the L_0
        // block.
        const int b_33 = 1; // slot of func_00294018
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        if (b_33 != 0) { goto L_1; }
        // Other-value path: the same two calls, with word 0 = 3 and word 4 = 0x4C0000 + 31856 =
        // 0x4C7C70.
        L_0:
        ctx->SetS32(16, /* lui */ 4980736);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
        ctx->SetS32(16, ctx->GetS32(16) + (int)31856);
        ctx->SetS32(2, /* addiu */ 3);
        ctx->SetU64(5, /* move */ ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU32(2));
        ctx->SetU64(31, (ulong)0x00293D8C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(16));
        sub_00142DD8(ctx, ram);
        ctx->SetU64(4, /* move */ ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, /* addiu */ 2);
        ctx->SetU64(31, (ulong)0x00293D9C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(16));
        sub_00141A48(ctx, ram);
        ctx->SetU64(4, /* addu */ ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00293DA8);
        ctx->SetS32(5, /* addiu */ 1);
        sub_00294018(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        // Tail: restores register 17 and the return address and releases the 64-byte frame.
        L_1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetS32(29, ctx->GetS32(29) + (int)64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 5 equal to zero calls sub_002943F8 with both arguments unchanged; any other value
    /// is replaced by 1 and sub_00294018 is called instead.
    /// </summary>
    public static unsafe void sub_00293DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293DC0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        {
            var bne_0 = !(ctx->GetU64(5) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
            if (bne_0) { goto L_1; }
        }
        ctx->SetU64(31, (ulong)0x00293DD4);
        sub_002943F8(ctx, ram);
        {
            // Constant-true jump: after sub_002943F8 the return address is reloaded and the
            // sub_00294018 call is skipped.
            const int b_42 = 1; // slot of func_002943F8
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
            if (b_42 != 0) { goto L_2; }
        }
        L_1:
        ctx->SetU64(31, (ulong)0x00293DE4);
        ctx->SetS32(5, /* addiu */ 1);
        sub_00294018(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        L_2:
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same split with a range: register 5 of 0 or 1 goes to sub_002943F8 unchanged; anything else,
    /// negatives included, leads to sub_00294018 with register 5 = 1.
    /// </summary>
    public static unsafe void sub_00293DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293DF0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        // Both tests are needed: slti rejects 2 and above, and the sign test after it rejects
        // negatives. Example: -3 passes slti but fails the sign test, so it goes to L_1.
        ctx->SetU64(2, /* slti */ ctx->GetS64(5) < 2L ? 1UL : 0UL);
        var beq_0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        if (beq_0) { goto L_1; }
        if (ctx->GetS64(5) < 0L) { goto L_1; }
        ctx->SetU64(31, (ulong)0x00293E10);
        sub_002943F8(ctx, ram);
        {
            const int b_44 = 1; // slot of func_002943F8
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
            if (b_44 != 0) { goto L_2; }
        }
        L_1:
        ctx->SetU64(31, (ulong)0x00293E20);
        ctx->SetS32(5, /* addiu */ 1);
        sub_00294018(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        L_2:
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_00293DF0 except the upper bound is 3, so values 0, 1 and 2 reach sub_002943F8.
    /// </summary>
    public static unsafe void sub_00293E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293E30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        ctx->SetU64(2, /* slti */ ctx->GetS64(5) < 3L ? 1UL : 0UL);
        var beq_0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        if (beq_0) { goto L_1; }
        if (ctx->GetS64(5) < 0L) { goto L_1; }
        ctx->SetU64(31, (ulong)0x00293E50);
        sub_002943F8(ctx, ram);
        {
            const int b_46 = 1; // slot of func_002943F8
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
            if (b_46 != 0) { goto L_2; }
        }
        L_1:
        ctx->SetU64(31, (ulong)0x00293E60);
        ctx->SetS32(5, /* addiu */ 1);
        sub_00294018(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        L_2:
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Ignores its incoming arguments and calls sub_00279D38 with register 4 = 0x4C0000 + 27096 =
    /// 0x4C69D8 and registers 5 through 8 cleared; it has no branches.
    /// </summary>
    public static unsafe void sub_00293E70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293E70u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)-16);
        ctx->SetS32(4, /* lui */ 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
        ctx->SetU64(5, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + (int)27096);
        ctx->SetU64(6, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00293E94);
        ctx->SetU64(8, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279D38(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0));
        ctx->SetS32(29, ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills a stack buffer with sub_003D6990, then passes sub_00279D38 a pointer to a two-word
    /// pair built from the incoming pointer and that buffer.
    /// </summary>
    public static unsafe void sub_00293EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293EA0u, ctx, ram)) return;
        // 96-byte frame: the buffer starts at sp+0, register 16 is saved at sp+80 and the return
        // address at sp+64.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-96);
        ctx->SetS32(5, /* lui */ 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + (int)27104);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU64(31));
        ctx->SetU64(16, /* move */ ctx->GetU64(4) + ctx->GetU64(0));
        // sub_003D6990 gets the buffer at sp in register 4, 0x4C0000 + 27104 = 0x4C69E0 in
        // register 5, and the word at +996 of the incoming register 4 in register 6.
        ctx->SetU64(4, /* addu */ ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00293EC4);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 996));
        sub_003D6990(ctx, ram);
        // Pair at sp+48: word 0 = incoming register 4 + 984, word 4 = the buffer address.
        ctx->SetS32(16, ctx->GetS32(16) + (int)984);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)52, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetU32(16));
        ctx->SetS32(4, /* lui */ 4980736);
        // Each left/right pair moves the eight bytes starting at its lower offset without needing
        // alignment; the pair is copied from sp+48 to sp+32 and then to sp+16, whose address goes
        // to the callee in register 8.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)55);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)48);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)32);
        // Register 4 = 0x4C0000 + 27112 = 0x4C69E8, registers 5 and 6 zero and register 7 = 2;
        // sub_00293E70 calls the same routine with 0x4C69D8 and all other arguments zero.
        ctx->SetS32(4, ctx->GetS32(4) + (int)27112);
        ctx->SetU64(5, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, /* addiu */ 2);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)16);
        ctx->SetU64(31, (ulong)0x00293F0C);
        ctx->SetS32(8, (int)(ctx->GetU32(29) + (uint)16));
        sub_00279D38(ctx, ram);
        // Restores register 16 and the return address and releases the 96-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetS32(29, ctx->GetS32(29) + (int)96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_00293EA0 but takes its data from a block at register 5: the 60 bytes there
    /// are copied to sp+0, then sub_003D6990 fills a buffer at sp+64.
    /// </summary>
    public static unsafe void sub_00293F20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00293F20u, ctx, ram)) return;
        // 160-byte frame: copy at sp+0 to sp+59, buffer from sp+64, pair records at sp+80, sp+96
        // and sp+112, register 16 saved at sp+144 and the return address at sp+128.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetU64(31));
        ctx->SetS32(16, /* addiu */ ctx->GetS32(29) + (int)64);
        // Seven unaligned doubleword moves cover bytes 0 to 55 of the source and one word load
        // covers bytes 56 to 59; registers 2, 3, 4 and 6 are reused in two batches.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + (uint)7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + (uint)0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + (uint)15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + (uint)8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + (uint)23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + (uint)16);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + (uint)31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + (uint)24);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)16);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)31);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)24);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + (uint)39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + (uint)32);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + (uint)47);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(5) + (uint)40);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + (uint)55);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + (uint)48);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + (uint)40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)56, ctx->GetU32(6));
        // Register 6 for sub_003D6990 is the word at offset 16 of the copied block, with register
        // 4 = the buffer at sp+64 and register 5 = 0x4C69E0.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(5, /* lui */ 4980736);
        ctx->SetU64(4, /* move */ ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x00293FBC);
        ctx->SetS32(5, ctx->GetS32(5) + (int)27104);
        sub_003D6990(ctx, ram);
        // Pair at sp+112: word 0 = sp+4, the copied block past its first word, and word 4 = the
        // buffer; it is copied to sp+96 and then to sp+80, whose address goes in register 8.
        ctx->SetS32(2, /* addiu */ ctx->GetS32(29) + (int)4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)116, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetU32(2));
        ctx->SetS32(4, /* lui */ 4980736);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)119);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)112);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)96);
        // The remaining arguments match sub_00293EA0: register 4 = 0x4C69E8, registers 5 and 6
        // zero, register 7 = 2.
        ctx->SetS32(4, ctx->GetS32(4) + (int)27112);
        ctx->SetU64(5, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, /* move */ ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(7, /* addiu */ 2);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)103);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)96);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + (uint)87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + (uint)80);
        ctx->SetU64(31, (ulong)0x00294004);
        ctx->SetS32(8, (int)(ctx->GetU32(29) + (uint)80));
        sub_00279D38(ctx, ram);
        // Restores register 16 and the return address and releases the 160-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetS32(29, ctx->GetS32(29) + (int)160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
