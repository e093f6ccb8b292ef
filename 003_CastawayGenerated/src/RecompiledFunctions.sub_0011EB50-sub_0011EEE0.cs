/*
 * Three routines act on the emulated CPU registers and RAM, and each starts with
 * RuntimeDispatcher.CheckEntry. sub_0011EB50 and sub_0011ECF0 share one shape. They save registers
 * 16–18 and 31 in a 64-byte stack frame, clear caller-supplied output words and pick a numeric
 * code from fields of the object passed in register 4. On most paths they pass that code to
 * sub_001210E8, then pass its result, the word at object+144 and the kept pointers to
 * sub_001C0238, and finally restore the frame and call RuntimeDispatcher.OnReturn. sub_0011EB50
 * picks its code through one of two word tables indexed by register 6 plus 5; sub_0011ECF0 picks
 * from a state word, a flag bit reached through object+144 and a byte at object+1637. sub_0011EEE0
 * copies register 5 into register 2 and hands control to sub_0011EEE8.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from sub_0011eb50 at 0x0011eb50.</summary>
    public static unsafe void sub_0011EB50(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has already handled this address, so the method
        // returns before building its stack frame.
        if (RuntimeDispatcher.CheckEntry(0x0011eb50u, ctx, ram))
            return;
        // Register 29 is the stack pointer: 64 bytes are reserved, registers 16, 17 and 18 go to
        // offsets 48, 32 and 16, and register 31 goes to offset 0. Every path that reaches the
        // exit reloads them from these slots before the frame is popped.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        // Register 2 holds the constant 1 that the field at object+164 is compared against below.
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy. Register 16 keeps the object
        // pointer from register 4 across the calls, and every later field read and the first
        // argument of sub_001210E8 come from it.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 18 keeps the pointer from register 8, and register 17 (set below) keeps
        // register 5; both are handed on as the third and fourth arguments of sub_001C0238.
        ctx->SetU64(18, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        // Both output words, at the addresses in registers 7 and 18, start at zero, so a path that
        // exits early leaves them cleared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        // The field at object+164 picks the path: 1 or 8 leads to the first table, and other
        // values depend on the field at +196.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 164u)));
        var __cmp_lhs_s64_88 = ctx->GetU64(4);
        var __cmp_rhs_s64_88 = ctx->GetU64(2);
        var __eq_88 = __cmp_lhs_s64_88 == __cmp_rhs_s64_88;
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // The test here is field != 1. Register 3 gets register 6 plus 5 on both branches, so the
        // table index is the same whichever branch runs.
        if (!__eq_88)
        {
            ctx->SetS32(2, 8);
            var __cmp_lhs_s64_91 = ctx->GetU64(4);
            var __cmp_rhs_s64_91 = ctx->GetU64(2);
            var __eq_91 = __cmp_lhs_s64_91 == __cmp_rhs_s64_91;
            // Example: register 6 = -2 gives index 3.
            ctx->SetS32(3, unchecked(ctx->GetS32(6) + 5));
            if (__eq_91)
                goto L_0011EB94;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 196u)));
            // Subtracting 9 and then testing unsigned < 6 accepts only field values 9 through 14;
            // a value below 9 wraps to a large unsigned number and fails.
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -9));
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) < 6ul ? 1 : 0)));
            var __cmp_lhs_s64_95 = ctx->GetU64(2);
            var __cmp_rhs_s64_95 = ctx->GetU64(0);
            var __eq_95 = __cmp_lhs_s64_95 == __cmp_rhs_s64_95;
            // The index range test is computed before the branch, because the second-table path at
            // L_0011EBEC reuses this result in register 2.
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(3) < 11ul ? 1 : 0)));
            // A +196 field outside 9..14 selects the second table; a value inside that range falls
            // through to the first.
            if (__eq_95)
                goto L_0011EBEC;
        }
        ctx->SetS32(3, unchecked(ctx->GetS32(6) + 5));
        // Index values of 11 or more, including negative sums that wrap, skip straight to the exit
        // at L_0011EC84 without any call.
        L_0011EB94:
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(3) < 11ul ? 1 : 0)));
        var __cmp_lhs_s64_100 = ctx->GetU64(2);
        var __cmp_rhs_s64_100 = ctx->GetU64(0);
        var __eq_100 = __cmp_lhs_s64_100 == __cmp_rhs_s64_100;
        // Register 2 is loaded before the branch but is used only on the table path, as the high
        // part of the table address.
        ctx->SetS32(2, 4915200);
        if (__eq_100)
            goto L_0011EC84;
        // The index is scaled by 4 to address a word, and the base is 4915200 - 29840 = 4885360.
        // Example: index 5 reads the word at 4885380.
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) << 2)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -29840));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The loaded word is a jump target. Known values go to local labels, and any other value
        // is passed to RuntimeDispatcher.JumpIndirect, which takes over, so this method returns at
        // once without reloading its saved registers.
        switch (ctx->GetU32(4))
        {
            case 1174476:
                goto L_0011EBB0;
            case 1174484:
                goto L_0011EBBC;
            case 1174496:
                goto L_0011EBD0;
            case 1174504:
                goto L_0011EBDC;
            case 1174516:
                goto L_0011EBF8;
            case 1174524:
                goto L_0011EC04;
            case 1174536:
                goto L_0011EC18;
            case 1174544:
                goto L_0011EC24;
            case 1174740:
                goto L_0011EC84;
            default:
            {
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);

                return;
            }
        }

        // The labels come in pairs. The first label of a pair stores 1 into the output word at
        // register 7 and falls into the second, which only sets the arguments. Both then call with
        // the same code: 29, 31, 33 or 35 in this table.
        L_0011EBB0:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011EBBC:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // The condition is the constant 1, so the jump to the shared call at L_0011EC48 is always
        // taken; the same pattern recurs below.
        var __cofunc_cond_98 = 1;
        ctx->SetS32(5, 29);
        if (__cofunc_cond_98 != 0)
            goto L_0011EC48;
        L_0011EBD0:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011EBDC:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        var __cofunc_cond_101 = 1;
        ctx->SetS32(5, 31);
        if (__cofunc_cond_101 != 0)
            goto L_0011EC48;
        L_0011EBF8:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011EC04:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        var __cofunc_cond_104 = 1;
        ctx->SetS32(5, 33);
        if (__cofunc_cond_104 != 0)
            goto L_0011EC48;
        L_0011EC18:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011EC24:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        var __cofunc_cond_107 = 1;
        ctx->SetS32(5, 35);
        if (__cofunc_cond_107 != 0)
            goto L_0011EC48;
        // Register 2 still holds the index range test from the branch above, so indices of 11 or
        // more exit without a call here too.
        L_0011EBEC:
        var __cmp_lhs_s64_110 = ctx->GetU64(2);
        var __cmp_rhs_s64_110 = ctx->GetU64(0);
        var __eq_110 = __cmp_lhs_s64_110 == __cmp_rhs_s64_110;
        ctx->SetS32(2, 4915200);
        if (__eq_110)
            goto L_0011EC84;
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) << 2)));
        // The second table starts at 4915200 - 29792 = 4885408, which is 48 bytes past the first
        // table's base.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -29792));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // Paired labels here pass codes 14, 8, 6 and 17 through L_0011EC48. The pair at
        // L_0011ECDC/L_0011ECE8 passes code 4 through its own copy of the call sequence. The value
        // 1174740 leads to the exit with no call.
        switch (ctx->GetU32(4))
        {
            case 1174588:
                goto L_0011EC50;
            case 1174596:
                goto L_0011EC5C;
            case 1174608:
                goto L_0011EC70;
            case 1174616:
                goto L_0011EC7C;
            case 1174628:
                goto L_0011EC90;
            case 1174636:
                goto L_0011EC9C;
            case 1174648:
                goto L_0011ECB0;
            case 1174656:
                goto L_0011ECBC;
            case 1174700:
                goto L_0011ECDC;
            case 1174708:
                goto L_0011ECE8;
            case 1174740:
                goto L_0011EC84;
            default:
            {
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);

                return;
            }
        }

        L_0011EC50:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011EC5C:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        var __cofunc_cond_108 = 1;
        ctx->SetS32(5, 14);
        if (__cofunc_cond_108 != 0)
            goto L_0011EC48;
        L_0011EC70:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011EC7C:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        var __cofunc_cond_110 = 1;
        ctx->SetS32(5, 8);
        if (__cofunc_cond_110 != 0)
            goto L_0011EC48;
        L_0011EC90:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011EC9C:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        var __cofunc_cond_112 = 1;
        ctx->SetS32(5, 6);
        if (__cofunc_cond_112 != 0)
            goto L_0011EC48;
        L_0011ECB0:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011ECBC:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(5, 17);
        // Shared call sequence. sub_001210E8 receives the object and the code in register 5. Its
        // result in register 2 becomes register 5 for sub_001C0238, with the word at object+144 in
        // register 4 and the kept pointers from registers 17 and 18 in registers 6 and 7.
        L_0011EC48:
        ctx->SetU64(31, 1174672ul);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 1174692ul);
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001C0238(ctx, ram);
        // Register 16 is reloaded here and the jump goes past L_0011EC84, whose first step would
        // reload it again.
        var __cofunc_cond_120 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        if (__cofunc_cond_120 != 0)
            goto L_0011EC94;
        // Same as the paired labels above but with code 4 and an inline call sequence. Control
        // then falls into the shared exit.
        L_0011ECDC:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        L_0011ECE8:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1174720ul);
        ctx->SetS32(5, 4);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 1174740ul);
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001C0238(ctx, ram);
        // Exit: reload the saved registers, release the 64-byte frame and report the return
        // through RuntimeDispatcher.OnReturn.
        L_0011EC84:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        L_0011EC94:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_0011ecf0 at 0x0011ecf0.</summary>
    public static unsafe void sub_0011ECF0(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has already handled this address, so the method
        // returns before building its stack frame.
        if (RuntimeDispatcher.CheckEntry(0x0011ecf0u, ctx, ram))
            return;
        // Same 64-byte frame layout as sub_0011EB50. Here register 18 keeps register 6, an output
        // pointer whose word is cleared below, register 16 keeps the object pointer and register
        // 17 keeps register 5.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        ctx->SetS32(2, 3);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        // The word at object+436 is a state value. States 3 and 4 each have their own branch,
        // states 1, 9 and 2 share one, and any other state goes to L_0011EDE4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 436u)));
        var __cmp_lhs_s64_33 = ctx->GetU64(3);
        var __cmp_rhs_s64_33 = ctx->GetU64(2);
        var __noteq_33 = __cmp_lhs_s64_33 != __cmp_rhs_s64_33;
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // The test here is state == 3.
        if (!__noteq_33)
        {
            // The same test recurs in every branch. Take the pointer at object+144. If its signed
            // halfword at +1376 is nonzero, follow the pointer at +1424 and take bit 2 of the
            // halfword at +192; otherwise the bit counts as 0. Example: a halfword of 6 (binary
            // 110) gives (6 >> 2) & 1 = 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 1376u)));
            var __cmp_lhs_bool_39 = ctx->GetU64(2) == ctx->GetU64(0);
            var __cmp_rhs_bool_39 = true;
            var __noteq_39 = __cmp_lhs_bool_39 != __cmp_rhs_bool_39;
            if (__noteq_39)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 1424u)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 192u)));
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) >> 2)));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            }
            else
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            var __cmp_lhs_bool_40 = ctx->GetU64(2) == ctx->GetU64(0);
            var __cmp_rhs_bool_40 = true;
            var __noteq_40 = __cmp_lhs_bool_40 != __cmp_rhs_bool_40;
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // The test here is bit == 0. For state 3, a clear bit sends code 18 through
            // L_0011EE40, which adds the sub_0040D9C0 check; a set bit sends code 74 through
            // L_0011EE44.
            if (!__noteq_40)
                goto L_0011ED38;
            var __cofunc_cond_50 = 1;
            ctx->SetS32(5, 74);
            if (__cofunc_cond_50 != 0)
                goto L_0011EE44;
            L_0011ED38:
            var __cofunc_cond_52 = 1;
            ctx->SetS32(5, 18);
            if (__cofunc_cond_52 != 0)
                goto L_0011EE40;
        }
        ctx->SetS32(2, 4);
        var __cmp_lhs_s64_56 = ctx->GetU64(3);
        var __cmp_rhs_s64_56 = ctx->GetU64(2);
        var __eq_56 = __cmp_lhs_s64_56 == __cmp_rhs_s64_56;
        // Register 2 is reset to 1 before the branch, so the state == 1 test after the state-4
        // block compares against 1.
        ctx->SetS32(2, 1);
        // For state 4, a clear bit leads to code 59 at L_0011EE38; a set bit leads to code 74.
        if (__eq_56)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 1376u)));
            var __cmp_lhs_bool_62 = ctx->GetU64(2) == ctx->GetU64(0);
            var __cmp_rhs_bool_62 = true;
            var __noteq_62 = __cmp_lhs_bool_62 != __cmp_rhs_bool_62;
            if (__noteq_62)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 1424u)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 192u)));
                ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) >> 2)));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            }
            else
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            var __cmp_lhs_bool_63 = ctx->GetU64(2) == ctx->GetU64(0);
            var __cmp_rhs_bool_63 = true;
            var __noteq_63 = __cmp_lhs_bool_63 != __cmp_rhs_bool_63;
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!__noteq_63)
                goto L_0011EE38;
            var __cofunc_cond_74 = 1;
            ctx->SetS32(5, 74);
            if (__cofunc_cond_74 != 0)
                goto L_0011EE44;
        }
        // States 1, 9 and 2 go to L_0011ED8C. For any other state, register 3 is first loaded with
        // the pointer at object+144, because L_0011EDE4 starts its halfword read from that
        // pointer.
        var __cmp_lhs_s64_77 = ctx->GetU64(3);
        var __cmp_rhs_s64_77 = ctx->GetU64(2);
        var __eq_77 = __cmp_lhs_s64_77 == __cmp_rhs_s64_77;
        ctx->SetS32(2, 9);
        if (!__eq_77)
        {
            var __cmp_lhs_s64_79 = ctx->GetU64(3);
            var __cmp_rhs_s64_79 = ctx->GetU64(2);
            var __eq_79 = __cmp_lhs_s64_79 == __cmp_rhs_s64_79;
            ctx->SetS32(2, 2);
            if (__eq_79)
                goto L_0011ED8C;
            var __cmp_lhs_s64_81 = ctx->GetU64(3);
            var __cmp_rhs_s64_81 = ctx->GetU64(2);
            var __eq_81 = __cmp_lhs_s64_81 == __cmp_rhs_s64_81;
            if (!__eq_81)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
                goto L_0011EDE4;
            }
        }
        // For states 1, 9 and 2, a set bit passes code 73 and a clear bit passes code 21. Both go
        // to L_0011EE44, so they skip the extra check.
        L_0011ED8C:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 1376u)));
        var __cmp_lhs_bool_88 = ctx->GetU64(2) == ctx->GetU64(0);
        var __cmp_rhs_bool_88 = true;
        var __noteq_88 = __cmp_lhs_bool_88 != __cmp_rhs_bool_88;
        if (__noteq_88)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 1424u)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 192u)));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) >> 2)));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        }
        else
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        var __cmp_lhs_bool_89 = ctx->GetU64(2) == ctx->GetU64(0);
        var __cmp_rhs_bool_89 = true;
        var __noteq_89 = __cmp_lhs_bool_89 != __cmp_rhs_bool_89;
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (!__noteq_89)
            goto L_0011EDA4;
        var __cofunc_cond_99 = 1;
        ctx->SetS32(5, 73);
        if (__cofunc_cond_99 != 0)
            goto L_0011EE44;
        L_0011EDA4:
        var __cofunc_cond_102 = 1;
        ctx->SetS32(5, 21);
        if (__cofunc_cond_102 != 0)
            goto L_0011EE44;
        // For other states, a set bit passes code 74. A clear bit moves on to the byte at
        // object+1637.
        L_0011EDE4:
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 1376u)));
        var __cmp_lhs_bool_105 = ctx->GetU64(2) == ctx->GetU64(0);
        var __cmp_rhs_bool_105 = true;
        var __noteq_105 = __cmp_lhs_bool_105 != __cmp_rhs_bool_105;
        if (__noteq_105)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 1424u)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 192u)));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) >> 2)));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        }
        else
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        var __cmp_lhs_bool_106 = ctx->GetU64(2) == ctx->GetU64(0);
        var __cmp_rhs_bool_106 = true;
        var __noteq_106 = __cmp_lhs_bool_106 != __cmp_rhs_bool_106;
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (!__noteq_106)
            goto L_0011EE1C;
        var __cofunc_cond_116 = 1;
        ctx->SetS32(5, 74);
        if (__cofunc_cond_116 != 0)
            goto L_0011EE44;
        // A byte of 5 leads to code 18 at L_0011EE40, and a byte of 9 leads to code 59 at
        // L_0011EE38; both take the checked path. Any other byte goes to L_0011EE78, which passes
        // code 20 directly.
        L_0011EE1C:
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(16) + 1637u)));
        ctx->SetS32(2, 5);
        var __cmp_lhs_s64_120 = ctx->GetU64(3);
        var __cmp_rhs_s64_120 = ctx->GetU64(2);
        var __eq_120 = __cmp_lhs_s64_120 == __cmp_rhs_s64_120;
        ctx->SetS32(2, 9);
        if (!__eq_120)
        {
            var __cmp_lhs_s64_122 = ctx->GetU64(3);
            var __cmp_rhs_s64_122 = ctx->GetU64(2);
            var __eq_122 = __cmp_lhs_s64_122 == __cmp_rhs_s64_122;
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (__eq_122)
                goto L_0011EE38;
            goto L_0011EE78;
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        var __cofunc_cond_128 = 1;
        ctx->SetS32(5, 18);
        if (__cofunc_cond_128 != 0)
            goto L_0011EE40;
        L_0011EE38:
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(5, 59);
        // Checked path. The first call pair runs, then the word at the address kept in register 17
        // is read. That read happens only after sub_001C0238 was given the same address in
        // register 6.
        L_0011EE40:
        ctx->SetU64(31, 1175116ul);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 1175136ul);
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001C0238(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The first argument is 5767168 + 21856 = 5789024, and the second is the word found
        // through two levels of pointer from register 17.
        ctx->SetS32(4, 5767168);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 21856));
        ctx->SetU64(31, 1175156ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        sub_0040D9C0(ctx, ram);
        var __cmp_lhs_bool_140 = ctx->GetU64(2) == ctx->GetU64(0);
        var __cmp_rhs_bool_140 = true;
        var __noteq_140 = __cmp_lhs_bool_140 != __cmp_rhs_bool_140;
        // A nonzero result from sub_0040D9C0 ends the method. A zero result makes a second call
        // pair with code 20 through L_0011EE44.
        if (__noteq_140)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            goto L_0011EEC4;
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(5, 20);
        // Unchecked call pair: the code in register 5 goes to sub_001210E8, and its result goes to
        // sub_001C0238 together with the object+144 word and registers 17 and 18. Control then
        // jumps to the exit.
        L_0011EE44:
        ctx->SetU64(31, 1175180ul);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 1175200ul);
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001C0238(ctx, ram);
        var __cofunc_cond_150 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        if (__cofunc_cond_150 != 0)
            goto L_0011EEC4;
        // Code 20 is passed through a separate copy of the same call pair, which then falls into
        // the exit.
        L_0011EE78:
        ctx->SetU64(31, 1175216ul);
        ctx->SetS32(5, 20);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 144u)));
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 1175236ul);
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001C0238(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        // Exit: reload registers 17, 18 and 31 and release the frame. Register 16 was already
        // reloaded on each path that arrives here.
        L_0011EEC4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_0011eee0 at 0x0011eee0.</summary>
    public static unsafe void sub_0011EEE0(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has already handled this address.
        if (RuntimeDispatcher.CheckEntry(0x0011eee0u, ctx, ram))
            return;
        // Register 5 is copied into register 2 before the call. No stack frame is built and no
        // OnReturn call is made here, so the return is left to sub_0011EEE8.
        ctx->SetU64(2, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_0011EEE8(ctx, ram);
    }
}
