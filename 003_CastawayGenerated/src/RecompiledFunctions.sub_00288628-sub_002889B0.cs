/*
 * Two guest routines run against a CpuContext register file and a byte array of guest RAM, using
 * MIPS register roles: 29 is the stack pointer, 31 the return address, 4 to 11 carry arguments, 2
 * holds the integer result, F0 holds the float result, and register 0 always reads zero.
 * sub_00288628 gets a buffer from sub_00344028 and clears its first byte. It then compares its
 * second argument against a run of constant addresses with sub_0047C808 and sub_0047CBB0, and the
 * matching branch passes the buffer to sub_0047C954, sub_003D6A70 or sub_003D6990. One branch
 * calls sub_002889B0, which reduces its two arguments to a float in F0 that the caller multiplies
 * by a constant. Both routines save callee-saved registers on entry and restore them before
 * OnReturn, and each call is preceded by storing its resume address in register 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4, kept in r18 (fields at 196, 920 and 984 are used),
    /// and the value to match in register 5, kept in r17. It returns the buffer pointer in register
    /// 2.
    /// </summary>
    public static void sub_00288628(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has already handled this entry, so the body
        // must not run.
        if (RuntimeDispatcher.CheckEntry(0x00288628, ctx, ram)) return;
        // Reserves 128 bytes of stack. Saved registers sit at offsets 48 to 127, the record filled
        // by sub_001FA1F8 sits at 16 to 33, and offsets 0 and 8 carry outgoing stack arguments.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Adding register 0 is a plain move because it reads zero. r18 survives later calls
        // because the prologue saved it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 32 is the argument to sub_00344028. That call's result becomes the buffer kept in r19,
        // and every exit path uses it.
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Each resume address is stored before its call because the callee's OnReturn jumps back
        // through register 31.
        ctx->SetU64(31, 0x00288650);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 4980736);
        // Stores the low byte of register 0, a zero, at the buffer's start. Paths that pass
        // nothing further, such as case 8 when sub_001249A0 returns zero, still leave a zero first
        // byte.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (byte)(ctx->GetU32(0)));
        // 4980736 plus a small offset builds a constant address in two steps. Each sub_0047C808
        // call pairs one such address with the second argument, and a zero result selects that
        // branch.
        ctx->SetS32(4, ctx->GetS32(4) + 25056);
        ctx->SetU64(31, 0x00288668);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // The flag is captured before the next instruction because that instruction runs on both
        // paths. Here it preloads the base for the following constant, and this pattern repeats at
        // every branch below.
        bool branch_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        // A zero result from any of the first three comparisons leads to the same L0 handling.
        if (branch_1) goto L0;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028867c);
        ctx->SetS32(4, ctx->GetS32(4) + 25072);
        sub_0047C808(ctx, ram);
        bool branch_2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (branch_2) goto L0;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288690);
        ctx->SetS32(4, ctx->GetS32(4) + 25088);
        sub_0047C808(ctx, ram);
        bool branch_3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (!branch_3) goto L1;
        L0: ;
        // Calls sub_001249A0 with the address 196 bytes into the first argument and 8. A zero
        // result goes straight to the exit with the buffer untouched.
        ctx->SetS32(4, ctx->GetS32(18) + 196);
        ctx->SetU64(31, 0x002886a4);
        ctx->SetS32(5, 8);
        sub_001249A0(ctx, ram);
        bool branch_4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 4980736);
        if (branch_4) goto L12;
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002886b8);
        ctx->SetS32(5, ctx->GetS32(5) + 23528);
        sub_0047C954(ctx, ram);
        goto L12;
        // A match here calls sub_001249A0 with 10, then picks the constant at offset 23536 on a
        // nonzero result or 23544 on zero, and both reach the shared call at L4.
        L1: ;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002886cc);
        ctx->SetS32(4, ctx->GetS32(4) + 25104);
        sub_0047C808(ctx, ram);
        bool branch_5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (!branch_5) goto L2;
        ctx->SetS32(4, ctx->GetS32(18) + 196);
        ctx->SetU64(31, 0x002886e0);
        ctx->SetS32(5, 10);
        sub_001249A0(ctx, ram);
        bool branch_6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (branch_6) goto L3;
        ctx->SetS32(5, ctx->GetS32(2) + 23536);
        goto L4;
        L3: ;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(5, ctx->GetS32(2) + 23544);
        goto L4;
        L2: ;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288708);
        ctx->SetS32(4, ctx->GetS32(4) + 25120);
        sub_0047C808(ctx, ram);
        bool branch_7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (!branch_7) goto L5;
        // A match on 25120 passes the address 984 bytes into the first argument, rather than a
        // constant, as the second argument at L4.
        ctx->SetS32(5, ctx->GetS32(18) + 984);
        // Shared tail: sub_0047C954 gets the buffer in register 4 and whatever register 5 was set
        // to on the way in.
        L4: ;
        ctx->SetU64(31, 0x0028871c);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047C954(ctx, ram);
        goto L12;
        L5: ;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288730);
        ctx->SetS32(4, ctx->GetS32(4) + 25144);
        sub_0047C808(ctx, ram);
        bool branch_8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (!branch_8) goto L6;
        // A match on 25144 first passes the 23544 constant. Only if sub_00143C58 returns zero and
        // the checks below pass does it reach L14 for a second call with 23536.
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288748);
        ctx->SetS32(5, ctx->GetS32(5) + 23544);
        sub_0047C954(ctx, ram);
        ctx->SetU64(31, 0x00288750);
        sub_00143C58(ctx, ram);
        bool branch_9 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!branch_9) goto L12;
        // Reads the pointer at offset 920. A null pointer ends at the exit.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 920u));
        bool branch_10 = ctx->GetU64(4) == ctx->GetU64(0);
        if (branch_10) goto L12;
        // The index at +144 selects an 8-byte element from an array bounded by the words at +232
        // (start) and +236 (end), with count = (end - start) >> 3. For example, start 0x1000 and
        // end 0x1040 give 8 elements, and index 3 reaches 0x1018. A negative or too-large index
        // yields 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
        bool branch_11 = ctx->GetS64(3) < 0;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch_11) goto L7;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u);
        bool branch_12 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
        if (branch_12) goto L8;
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 7u));
        // Yields 1 only when bit 0 of the element's byte 7 is clear.
        ctx->SetU64(3, ctx->GetU64(3) ^ 1u);
        // branch_14 is always true, so L8 is reached only from the out-of-range test.
        bool branch_14 = true;
        ctx->SetU64(2, ctx->GetU64(3) & 1u);
        if (branch_14) goto L9;
        L8: ;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L7: ;
        L9: ;
        bool branch_13 = ctx->GetU64(2) == ctx->GetU64(0);
        if (branch_13) goto L12;
        // The index is re-read and re-checked before reading the halfword at element offset 4. An
        // out-of-range index yields 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
        bool branch_15 = ctx->GetS64(3) < 0;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch_15) goto L10;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u);
        bool branch_16 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 3);
        if (branch_16) goto L11;
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        bool branch_18 = true;
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
        if (branch_18) goto L13;
        L11: ;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L10: ;
        L13: ;
        // Shifting left then arithmetically right by 16 sign-extends the halfword: 0xFFFF becomes
        // -1 and 0x0005 stays 5. The result is kept in r16 across the next calls.
        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
        ctx->SetU64(31, 0x002887f0);
        ctx->SetS32(16, ctx->GetS32(2) >> 16);
        // Register 4 still holds the pointer read from offset 920, since nothing has written it
        // since. A zero result, or a zero halfword in r16, ends at the exit.
        sub_0012A4B0(ctx, ram);
        bool branch_17 = ctx->GetU64(2) == ctx->GetU64(0);
        if (branch_17) goto L12;
        bool branch_19 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (branch_19) goto L12;
        ctx->SetU64(31, 0x00288808);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // Passes the sub_0012A4B0 result and the sign-extended halfword. A zero result ends at the
        // exit.
        sub_0024E080(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool branch_20 = ctx->GetU64(16) == ctx->GetU64(0);
        if (branch_20) goto L12;
        // The object's word at +4 points to a table: the signed halfword at 216 is added to the
        // object pointer to form the first argument, and the word at 220 is the function address
        // called. sub_002889B0 reads the same layout at 16/20, 184/188 and 200/204.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220u));
        uint target_1 = (ctx->GetU32(2));
        ctx->SetU64(31, 0x00288828);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        bool branch_21 = ctx->GetU64(2) == ctx->GetU64(0);
        if (branch_21) goto L12;
        // The 23536 call at L14 happens only when the indirect call returned nonzero and the
        // object's halfword at +12 is zero.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12u));
        bool branch_22 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 4980736);
        if (!branch_22) goto L12;
        bool branch_24 = true;
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (branch_24) goto L14;
        // Reached when none of the earlier constants matched.
        L6: ;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288850);
        ctx->SetS32(4, ctx->GetS32(4) + 25168);
        sub_0047C808(ctx, ram);
        bool branch_23 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (branch_23) goto L15;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288864);
        ctx->SetS32(4, ctx->GetS32(4) + 25184);
        sub_0047C808(ctx, ram);
        bool branch_25 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (!branch_25) goto L16;
        ctx->SetS32(4, ctx->GetS32(18) + 196);
        ctx->SetU64(31, 0x00288878);
        ctx->SetS32(5, 16);
        sub_001249A0(ctx, ram);
        bool branch_26 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 4980736);
        if (branch_26) goto L15;
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        L14: ;
        ctx->SetU64(31, 0x0028888c);
        ctx->SetS32(5, ctx->GetS32(5) + 23536);
        sub_0047C954(ctx, ram);
        goto L12;
        L15: ;
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002888a4);
        ctx->SetS32(5, ctx->GetS32(5) + 23544);
        sub_0047C954(ctx, ram);
        goto L12;
        L16: ;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_0047CBB0 takes a third argument, 12 here and 15 below. As with sub_0047C808, zero
        // selects the branch.
        ctx->SetS32(4, ctx->GetS32(4) + 25200);
        ctx->SetU64(31, 0x002888bc);
        ctx->SetS32(6, 12);
        sub_0047CBB0(ctx, ram);
        bool branch_27 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 4980736);
        if (!branch_27) goto L17;
        // The constant address is held in r16 because r16 survives the call to sub_002889B0, while
        // argument registers need not.
        ctx->SetS32(16, 4980736);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 25216);
        ctx->SetU64(31, 0x002888d8);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002889B0(ctx, ram);
        // Moves a constant bit pattern into F12 through register 1. F12 is then multiplied by F0,
        // the float returned by sub_002889B0.
        ctx->SetS32(1, 1120403456);
        ctx->SetFpuBits(12, (ctx->GetU32(1)));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, 32);
        ctx->SetU64(31, 0x002888f4);
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        // Called with the buffer, 32, the constant address at 25216, and the product in F12.
        sub_003D6A70(ctx, ram);
        goto L12;
        L17: ;
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 25224);
        ctx->SetU64(31, 0x0028890c);
        ctx->SetS32(6, 15);
        sub_0047CBB0(ctx, ram);
        bool branch_28 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!branch_28) goto L12;
        ctx->SetU64(31, 0x0028891c);
        // Reached only when the constant at 25224 matched. A zero result goes to L18.
        sub_0012A4B0(ctx, ram);
        bool branch_29 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, 4980736);
        if (branch_29) goto L18;
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288930);
        // The stack address 16 is the record that sub_001FA1F8 fills.
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        sub_001FA1F8(ctx, ram);
        // Reads eight signed halfwords from offsets 18 to 32. Six go into registers 6 to 11, and
        // the values from 30 and 32 are stored at stack offsets 0 and 8 as extra arguments.
        // Register 5 gets the constant at 25240.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 30u));
        ctx->SetS32(5, 4980736);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(5, ctx->GetS32(5) + 25240);
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
        ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetS32(10, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 26u));
        ctx->SetS32(11, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 28u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(2)));
        ctx->SetU64(31, 0x00288968);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (ctx->GetU32(3)));
        sub_003D6990(ctx, ram);
        goto L12;
        L18: ;
        // Register 6 was set to 4980736 just before the branch, so sub_003D6A70 receives the
        // constants at 25272 and 25280 along with the buffer and 32.
        ctx->SetS32(7, 4980736);
        ctx->SetS32(6, ctx->GetS32(6) + 25272);
        ctx->SetS32(7, ctx->GetS32(7) + 25280);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288988);
        ctx->SetS32(5, 32);
        sub_003D6A70(ctx, ram);
        // Common exit: sub_0047CA6C gets the buffer, register 2 is set to the buffer as the return
        // value, and saved registers are reloaded from the offsets used in the prologue.
        L12: ;
        ctx->SetU64(31, 0x00288990);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releases the 128-byte frame before OnReturn resumes at the restored address.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a pointer in register 4, kept in r17, and a pointer in register 5, kept in r16 (bytes
    /// 13 and 14 are read). It returns a float in F0, which is 0 when the lookup fails or the
    /// computed index is outside 0 to 7.
    /// </summary>
    public static void sub_002889B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002889b0, ctx, ram)) return;
        // Reserves 112 bytes. F20 is saved at +96 because it carries the result across the calls
        // below.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        ctx->SetU64(31, 0x002889dc);
        // Looks up r18 from the word at offset 136 of the first argument. A zero result goes to
        // L0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136u));
        sub_00142EE8(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool branch_1 = !(ctx->GetU64(18) == ctx->GetU64(0));
        if (!branch_1) goto L0;
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 14u));
        goto L1;
        L0: ;
        // F0 receives register 0's bits, giving float 0.0. r16 is restored here because L2 skips
        // that restore.
        ctx->SetFpuBits(0, (ctx->GetU32(0)));
        bool branch_2 = true;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        if (branch_2) goto L2;
        L1: ;
        // Builds a three-byte record at the stack pointer (byte 13, byte 14, then zero) and passes
        // it to sub_003E0188.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 13u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)(ctx->GetU32(3)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(2)));
        ctx->SetU64(31, 0x00288a0c);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)(ctx->GetU32(0)));
        sub_003E0188(ctx, ram);
        // F20 starts at 0.0, so paths that skip both computations return 0.0.
        ctx->SetFpuBits(20, (ctx->GetU32(0)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288a20);
        // sub_00294508 gets the first argument, its word at offset 1036, and the sub_003E0188
        // result. Its result in r16 is used as an index below.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1036u));
        sub_00294508(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint target_1 = (ctx->GetU32(2));
        ctx->SetU64(31, 0x00288a38);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        // A negative index returns 0.0. Both comparisons are made up front: the below-4 test picks
        // the first path, and the below-8 result stays in register 2 for L4. For example, index 5
        // takes the L4 path, while index 9 leaves 0 and returns 0.0.
        bool branch_3 = ctx->GetS64(16) < 0;
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        bool branch_4 = branch_3;
        if (branch_4) goto L5;
        ctx->SetU64(2, (ctx->GetS64(16) < 4) ? 1u : 0u);
        bool branch_5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ctx->GetS64(16) < 8) ? 1u : 0u);
        if (branch_5) goto L4;
        ctx->SetU64(31, 0x00288a54);
        // Path for indices 0 to 3: the sub_00133C98 result and the index go to sub_00146B70, whose
        // result is kept in r17. A second sub_00133C98 result is kept in r16.
        sub_00133C98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288a60);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00146B70(ctx, ram);
        ctx->SetU64(31, 0x00288a68);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00133C98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
        uint target_2 = (ctx->GetU32(2));
        ctx->SetU64(31, 0x00288a84);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
        // The float returned by the indirect call moves to F12. sub_00133F38 then gets r16, the
        // earlier indirect result in r19, and r17, and its float is kept in F20.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(12, (ctx->GetFpuBits(0)));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288a98);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00133F38(ctx, ram);
        bool branch_6 = true;
        ctx->SetFpuBits(20, (ctx->GetFpuBits(0)));
        if (branch_6) goto L5;
        L4: ;
        // Register 0 of the flag means the index is 8 or more. F0 is set from F20, still 0.0, on
        // both paths.
        bool branch_7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetFpuBits(0, (ctx->GetFpuBits(20)));
        if (branch_7) goto L6;
        ctx->SetU64(31, 0x00288ab0);
        // Path for indices 4 to 7: it mirrors the first path using sub_001339D8, sub_001469A0,
        // table entry 200/204 and sub_00133BC8.
        sub_001339D8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288abc);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001469A0(ctx, ram);
        ctx->SetU64(31, 0x00288ac4);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001339D8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u));
        uint target_3 = (ctx->GetU32(2));
        ctx->SetU64(31, 0x00288ae0);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_3, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(12, (ctx->GetFpuBits(0)));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00288af4);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00133BC8(ctx, ram);
        ctx->SetFpuBits(20, (ctx->GetFpuBits(0)));
        L5: ;
        // The value in F20 becomes the float result in F0.
        ctx->SetFpuBits(0, (ctx->GetFpuBits(20)));
        L6: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        L2: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // F20 is restored after F0 was set, so the returned value is unaffected.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
