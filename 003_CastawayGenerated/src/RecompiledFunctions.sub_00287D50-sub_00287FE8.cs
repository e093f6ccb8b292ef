/*
 * Runs three MIPS-style routines against a CpuContext register file and guest RAM, each taking an
 * object address in register 4 and a selector in register 5. Each routine first calls CheckEntry,
 * then builds a stack frame through register 29 and saves the registers it reuses. Each finishes
 * by restoring those registers and passing register 31 to OnReturn. sub_00287D50 and sub_00287EE8
 * choose targets by reading words from tables in RAM, switch only on the addresses they know, and
 * hand any other address to JumpIndirect. sub_00287FE8 either runs a long sequence with an
 * eight-step halfword comparison loop when the selector is -1, or checks one per-index word
 * against 7. Register 0 is read as zero throughout, so adding it simply copies a value.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Generated.RecompiledFunctions;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the object from r4 in register 16 for the whole call. Values of r5 from -1 to 4 go
    /// through the table: the known targets either call sub_0028B1B0 with a code from 7 to 10, or
    /// test a state word at offset 44. Any other r5 runs the same state test at L6 with different
    /// arguments.
    /// </summary>
    public static unsafe void sub_00287D50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before building a frame, so no register
        // or stack word is changed here.
        if (CheckEntry(0x00287D50, ctx, ram)) return;
        // Reserves 32 bytes, with register 16's full 128 bits at sp+16 and register 31 at sp;
        // every exit through L9 undoes both.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(3, (int)(ctx->GetS32(5) + 1));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Unsigned 64-bit compare: r5 = -1 gives index 0, and r5 = 5 gives 6, which fails and
        // leads to L6. Only r5 from -1 to 4 reaches the table.
        ctx->SetU64(2, ((ctx->GetU64(3) < 6) ? 1UL : 0UL));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool taken0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Runs before the branch is acted on, so register 16 holds the object on both paths.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!taken0)
        {
            ctx->SetS32(2, 4980736);
            // Index times 4 plus the base 4980736 + 24864 addresses one table word; for r5 = 2 the
            // index is 3 and the word read is at 5005612.
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 24864));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
            {
                uint jt = ctx->GetU32(4);
                // Any word that is not one of the listed addresses goes to JumpIndirect, and this
                // method then returns at once, skipping the L9 epilogue.
                switch (jt)
                {
                    case 0x00287D88: goto L0;
                    case 0x00287D94: goto L1;
                    case 0x00287DB8: goto L2;
                    case 0x00287DC4: goto L3;
                    case 0x00287DDC: goto L4;
                    case 0x00287E54: goto L6;
                    default: JumpIndirect(jt, ctx, ram); return;
                }
            }
            L0:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Every idelay value is 1, so each such goto always runs; the line between the
            // assignment and the goto belongs to the same step and runs first.
            int idelay0 = 1;
            ctx->SetS32(5, 7);
            if (idelay0 != 0) goto L5;
            // Calls sub_0028B1B0 with code 8 and r6 = 0, then sub_00293DC0 with r5 = 0, both on
            // the object kept in register 16.
            L1:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 8);
            // Register 31 gets a return link before each call and is reloaded from sp before the
            // final OnReturn, so these writes do not reach the caller.
            ctx->SetU64(31, 2653604UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0028B1B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2653616UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00293DC0(ctx, ram);
            int idelay1 = 1;
            // Restores register 16 from sp+16 before leaving, because the saved copy is the
            // caller's value.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            if (idelay1 != 0) goto L9;
            L2:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            int idelay2 = 1;
            ctx->SetS32(5, 9);
            if (idelay2 != 0) goto L5;
            L3:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 10);
            // Shared tail for codes 7, 9 and 10: sub_0028B1B0 gets the object in r4, the code in
            // r5 and zero in r6.
            L5:
            ctx->SetU64(31, 2653652UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0028B1B0(ctx, ram);
            int idelay3 = 1;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            if (idelay3 != 0) goto L9;
            L4:
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 136));
            ctx->SetS32(3, 9);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 44));
            bool taken1 = !(ctx->GetU64(4) == ctx->GetU64(3));
            // r2 is set to 1 only after the test for 9 has used r4, ready for the second
            // comparison.
            ctx->SetS32(2, 1);
            if (!taken1)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2653692UL);
                // On state 9 this path passes 1 to sub_0028CA80, where the L6 path passes 0.
                ctx->SetS32(5, 1);
                sub_0028CA80(ctx, ram);
                int idelay4 = 1;
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
                if (idelay4 != 0) goto L9;
            }
            bool taken2 = !(ctx->GetU64(4) == ctx->GetU64(2));
            // r4 is overwritten with the object only after the comparison has read the state
            // value, so both outcomes start with the object in r4.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!taken2)
            {
                ctx->SetS32(4, 5308416);
                ctx->SetS32(5, 4980736);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
                ctx->SetU64(31, 2653732UL);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 24800));
                // sub_0034A810 gets the addresses 5308416 + 19760 and 4980736 + 24800 and r6 = 0.
                // A nonzero result is followed as a pointer and its first word becomes r6; a zero
                // result leaves r6 at 0.
                sub_0034A810(ctx, ram);
                bool taken3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!taken3)
                {
                    ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
                }
                // r7 gets 4980736 + 22904 and r5 gets 2, then L7 adds r8 = 1 and r9 = 0 before
                // calling sub_0028CB48.
                ctx->SetS32(7, 4980736);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(7, (int)(ctx->GetS32(7) + 22904));
                int idelay5 = 1;
                ctx->SetS32(5, 2);
                if (idelay5 != 0) goto L7;
            }
            // Reached when the state is neither 9 nor 1.
            ctx->SetU64(31, 2653772UL);
            ctx->SetS32(5, 1);
            sub_00294018(ctx, ram);
            int idelay6 = 1;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            if (idelay6 != 0) goto L9;
        }
        // Reached for r5 outside -1..4 and for one table target. Runs the same state test as L4,
        // but passes 0 to sub_0028CA80 on state 9 and 3 to sub_0028CB48 on state 1.
        L6:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 136));
        ctx->SetS32(3, 9);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 44));
        bool taken4 = !(ctx->GetU64(4) == ctx->GetU64(3));
        ctx->SetS32(2, 1);
        if (!taken4)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2653812UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0028CA80(ctx, ram);
            int idelay7 = 1;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
            if (idelay7 != 0) goto L9;
        }
        bool taken5 = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Any state other than 9 or 1 skips to L8.
        if (taken5) goto L8;
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
        ctx->SetU64(31, 2653852UL);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 24800));
        sub_0034A810(ctx, ram);
        bool taken6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!taken6)
        {
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetS32(7, 4980736);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, (int)(ctx->GetS32(7) + 22904));
        ctx->SetS32(5, 3);
        // Shared by both state-1 paths, which differ only in the r5 value, 2 or 3.
        L7:
        ctx->SetS32(8, 1);
        ctx->SetU64(31, 2653892UL);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0028CB48(ctx, ram);
        int idelay8 = 1;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
        if (idelay8 != 0) goto L9;
        L8:
        ctx->SetU64(31, 2653908UL);
        ctx->SetS32(5, 1);
        sub_00294018(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
        L9:
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the state word at offset 44 behind the pointer at object+136 and uses it to pick one
    /// of two tables. States 1 and 9 use the table at 4980736 + 24896; any other state uses the one
    /// at 4980736 + 24928. Both index by r5 + 1 limited to 0..6, and every path ends in
    /// sub_002943F8(object) or sub_00294018(object, 1).
    /// </summary>
    public static unsafe void sub_00287EE8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00287EE8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(3, 1);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 136));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 44));
        bool taken0 = ctx->GetU64(4) == ctx->GetU64(3);
        // r3 starts as 1 for the first test and r2 is loaded with 9 for the second, so states 1
        // and 9 reach the first table and any other state jumps to L0.
        ctx->SetS32(2, 9);
        if (!taken0)
        {
            bool taken1 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(3, (int)(ctx->GetS32(5) + 1));
            if (taken1) goto L0;
        }
        ctx->SetS32(3, (int)(ctx->GetS32(5) + 1));
        // Unsigned compare, so r5 from -1 to 5 gives an in-range index; for r5 = 0 the word at
        // 5005636 is read. Anything else skips to L3 and calls sub_00294018 with r5 = 1.
        ctx->SetU64(2, ((ctx->GetU64(3) < 7) ? 1UL : 0UL));
        bool taken2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (taken2)
        {
            goto L3;
        }
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 24896));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
        {
            uint jt = ctx->GetU32(4);
            switch (jt)
            {
                // Follows the pointer at object+188 and calls sub_00145410 on its first word, then
                // calls sub_001249A0 on that result plus 136 with r5 = 0. A nonzero result goes to
                // sub_002943F8; zero goes to sub_00294018 with r5 = 1.
                case 0x00287F3C:
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 188));
                    ctx->SetU64(31, 2654024UL);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    sub_00145410(ctx, ram);
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + 136));
                    ctx->SetU64(31, 2654036UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001249A0(ctx, ram);
                    bool taken5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (taken5) goto L2;
                    goto L4;
                case 0x00287FA8: goto L2;
                case 0x00287FB8: goto L3;
                default: JumpIndirect(jt, ctx, ram); return;
            }
        }
        L0:
        ctx->SetU64(2, ((ctx->GetU64(3) < 7) ? 1UL : 0UL));
        bool taken3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (taken3)
        {
            goto L5;
        }
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 24928));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
        {
            uint jt = ctx->GetU32(4);
            switch (jt)
            {
                case 0x00287F88: goto L1;
                case 0x00287FA8: goto L2;
                case 0x00287FCC: goto L5;
                default: JumpIndirect(jt, ctx, ram); return;
            }
        }
        // Same lookup as the first table's inline case, with the test inverted: zero jumps to L4
        // and nonzero falls into L2.
        L1:
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 188));
        ctx->SetU64(31, 2654100UL);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
        sub_00145410(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(2) + 136));
        ctx->SetU64(31, 2654112UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
        bool taken4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (taken4) goto L4;
        L2:
        ctx->SetU64(31, 2654128UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002943F8(ctx, ram);
        int idelay0 = 1;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
        if (idelay0 != 0) goto L6;
        // Loads the object into r4 and falls into L4's call.
        L3:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        L4:
        ctx->SetU64(31, 2654148UL);
        ctx->SetS32(5, 1);
        sub_00294018(ctx, ram);
        int idelay1 = 1;
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
        if (idelay1 != 0) goto L6;
        L5:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2654168UL);
        ctx->SetS32(5, 1);
        sub_00294018(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Register 16 has already been restored on every path that reaches here.
        L6:
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves registers 16 to 22 in 128-bit slots from sp+64 to sp+160 and keeps the object in
    /// register 20. When r5 is -1 the long path runs; any other r5 checks the word at object + 1000
    /// + r5 * 4 against 7.
    /// </summary>
    public static unsafe void sub_00287FE8(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00287FE8, ctx, ram)) return;
        // Layout of the 176-byte frame: sp+0..11 holds a record for sub_00142DD8 and sub_00141A48;
        // sp+16 onward is passed to sub_001FA1F8 and read by the loop; sp+48 holds the link;
        // sp+64..175 holds the saved registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
        ctx->SetS32(2, -1);
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        bool taken0 = !(ctx->GetU64(5) == ctx->GetU64(2));
        Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        if (!taken0)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 188));
            ctx->SetU64(31, 2654244UL);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
            sub_00145410(ctx, ram);
            // Reads the pointer at result+816, then a signed halfword at its offset 16 and a code
            // address at offset 20. The halfword is added to the result to form r4 for
            // CallIndirect.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 816));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(3) + 20));
            {
                uint ptr = ctx->GetU32(5);
                ctx->SetU64(31, 2654264UL);
                ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                CallIndirect(ptr, ctx, ram);
            }
            // Builds a three-word record at sp: the value 1, the address 4980736 + 31888, and the
            // CallIndirect result. The record is passed to sub_00142DD8 together with the word at
            // object+184.
            ctx->SetS32(16, 4980736);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 184));
            ctx->SetS32(3, 1);
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 31888));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            ctx->SetU64(31, 2654300UL);
            Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(16));
            sub_00142DD8(ctx, ram);
            // Rewrites sp+4 with register 16 after the call, so sub_00141A48 sees the same address
            // there whatever sub_00142DD8 left in that word.
            Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(16));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2654316UL);
            ctx->SetS32(5, 2);
            sub_00141A48(ctx, ram);
            ctx->SetU64(31, 2654324UL);
            sub_0012A4B0(ctx, ram);
            // A zero result from sub_0012A4B0 skips the halfword loop, but the two closing calls
            // still run.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool taken1 = ctx->GetU64(17) == ctx->GetU64(0);
            // r5 = sp+16 is set before the zero test and becomes sub_001FA1F8's second argument.
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 16));
            if (!taken1)
            {
                ctx->SetU64(31, 2654344UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001FA1F8(ctx, ram);
                // Sets up the loop: r21 holds the next counter shifted left 16 and grows by r22 =
                // 65536; r18 walks halfwords from sp+18 and r19 walks those from object+962. r5
                // counts from 1 to 8, giving eight pairs: sp+18..sp+32 against
                // object+962..object+976.
                ctx->SetS32(21, 131072);
                ctx->SetS32(5, 1);
                ctx->SetS32(19, (int)(ctx->GetS32(20) + 962));
                ctx->SetS32(18, (int)(ctx->GetS32(29) + 18));
                ctx->SetS32(22, 65536);
                bool taken3;
                do
                {
                    ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(18)));
                    ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(19)));
                    // The shift pair keeps the low 16 bits of the difference as a signed value;
                    // for 0x0001 - 0xFFFF the raw -65534 becomes 2.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetS32(16, (int)(ctx->GetS32(2) >> 16));
                    // On a positive difference, sub_0024E388 is called with the sub_0012A4B0
                    // result and the counter, and what it returns is passed with the difference to
                    // sub_0024E4B0. For 5 against 3 the difference passed is 2.
                    if (ctx->GetS64(16) > 0)
                    {
                        ctx->SetU64(31, 2654404UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0024E388(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2654420UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0024E4B0(ctx, ram);
                        int idelay0 = 1;
                        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                        if (idelay0 != 0)
                        {
                            goto L0;
                        }
                    }
                    // On a negative difference, the same lookup runs, then sub_001F9608 gets the
                    // negated difference as a 16-bit signed value, 2 for 3 against 5. A zero
                    // difference makes no call.
                    bool taken2 = ctx->GetS64(16) >= 0;
                    ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                    if (!taken2)
                    {
                        ctx->SetU64(31, 2654444UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0024E388(ctx, ram);
                        ctx->SetS32(6, (int)(ctx->GetS32(0) - ctx->GetS32(16)));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2654468UL);
                        ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
                        sub_001F9608(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                    }
                    // r5 is rebuilt from r21 on each pass because the calls above take r5 as an
                    // argument. r21 is read before it is advanced, so after pass k r5 is k + 1,
                    // and the loop stops when it reaches 9.
                    L0:
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 2));
                    ctx->SetS32(5, (int)(ctx->GetS32(2) >> 16));
                    ctx->SetS32(21, (int)(ctx->GetS32(21) + ctx->GetS32(22)));
                    ctx->SetU64(2, ((ctx->GetS64(5) < 9) ? 1UL : 0UL));
                    taken3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(18, (int)(ctx->GetS32(18) + 2));
                } while (taken3);
            }
            // Runs after the loop, or directly when sub_0012A4B0 returned zero: calls
            // sub_00294018(object, 0), then sub_002943F8(object).
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2654508UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00294018(ctx, ram);
            ctx->SetU64(31, 2654516UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_002943F8(ctx, ram);
            int idelay1 = 1;
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (idelay1 != 0) goto L1;
        }
        // Other r5 values index words at object+1000 by r5 * 4; for r5 = 3 the word at object+1012
        // is read. Only the value 7 leads to further work.
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
        ctx->SetS32(4, 7);
        ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 1000));
        bool taken4 = !(ctx->GetU64(3) == ctx->GetU64(4));
        // Restores register 16 for the path that skips the block; the block reuses register 16 and
        // restores it again on each of its exits.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160));
        if (!taken4)
        {
            // Uses the same record layout as the -1 path, but with 3, the address 4980736 + 31856
            // and nothing written at sp+8, and with the word from object+136 instead of
            // object+184.
            ctx->SetS32(16, 4980736);
            ctx->SetS32(2, 3);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 136));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 31856));
            Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2654580UL);
            Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(16));
            sub_00142DD8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(16));
            ctx->SetU64(31, 2654596UL);
            ctx->SetS32(5, 2);
            sub_00141A48(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2654608UL);
            ctx->SetS32(5, 1);
            // sub_00294018(object, 1) runs once here, and once more when the word at object+1036
            // equals 8.
            sub_00294018(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(20) + 1036));
            ctx->SetS32(2, 8);
            bool taken5 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (!taken5)
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 2654636UL);
                ctx->SetS32(5, 1);
                sub_00294018(ctx, ram);
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160));
            }
        }
        // Restores registers 17 to 22 and the link; register 16 has already been restored on each
        // path to this point.
        L1:
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
        OnReturn(ctx, ctx->GetU32(31));
    }
}
