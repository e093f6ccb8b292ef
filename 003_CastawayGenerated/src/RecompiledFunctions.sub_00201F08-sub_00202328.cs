/*
 * Classifies a signed value against tables of numeric ranges and counts list entries by that
 * class, working on PS2 registers held in CpuContext and on guest memory in ram. sub_00201F08
 * takes a value in register 4 and a second argument in register 5, and returns a class number in
 * register 2. sub_00202058 and sub_00202120 gather those two arguments from an object, calling
 * through function addresses read from the object's first-word table, and then call sub_00201F08.
 * sub_00202120 loops over an indexed collection and counts the entries whose class passes a test
 * picked by its second argument. The first three methods save the registers they change in a frame
 * under register 29 and restore them before handing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
#pragma warning disable CS0219, CS0164, CS0105

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x201F08</summary>
    public static void sub_00201F08(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the body is skipped entirely; every
        // method here begins with this check.
        if (RuntimeDispatcher.CheckEntry(0x201F08, ctx, ram)) return;
        // Reserves a 64-byte frame: register 31 goes at offset 0, and registers 18, 17 and 16 go
        // at offsets 16, 32 and 48, matching the reloads after L2.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(17, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Adding register 0 is a plain copy: the value to classify moves from register 4 into
        // register 16 and the second argument from register 5 into register 18, so both survive
        // the calls below.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        // Acts as a one-time flag: while the word at register 17's base plus 9704 is zero,
        // sub_00201928 runs and the flag is then set to 1, so later calls skip it.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9704u)));
        ctx->SetU64(18, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        var condBase0_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 31 is stored before any call below overwrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!condBase0_2)
        {
            // Register 31 is loaded with the address to resume at before each direct call.
            ctx->SetU64(31, 2105144ul);
            sub_00201928(ctx, ram);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 9704u, ctx->GetU32(2));
        }
        // The low-bound table starts at 6029312 - 31336 and the high-bound table at 6029312 -
        // 29568, with entry k at offset 4k in each. Offsets 36 and 32 below are entries 9 and 8,
        // and the offsets near 2^32 reach the matching high-bound words by wrap-around.
        ctx->SetS32(3, 6029312);
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(3) + (long)ctx->GetU64(0)));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -31336));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
        // Entry 9 test, part one: the entry is skipped unless the value is at least low bound 9.
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
        var condBase1_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(17) + -31336));
        if (!condBase1_2)
        {
            ctx->SetS32(3, 6029312);
            // Part two: the entry is skipped unless the value is at most high bound 9.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294937764u)));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
            var condBase2_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, unchecked(ctx->GetS32(17) + -31336));
            if (!condBase2_2)
            {
                // When the value is in range, sub_001E0668 is called with the second argument and
                // 5; its result must reach the word at 5308416 - 22796, or the entry is passed
                // over.
                ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
                ctx->SetU64(31, 2105212ul);
                ctx->SetS32(5, 5);
                sub_001E0668(ctx, ram);
                ctx->SetS32(3, 5308416);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944500u)));
                // A result at or above the threshold returns 9 straight away through L2. Example:
                // value 40 with bounds 30..50 and a result at or above the threshold gives 9; a
                // lower result falls through to entry 8.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1UL : 0UL);
                var condBase3_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 3 is reset to the low-bound table base on every path, since the read
                // after this block goes through it.
                ctx->SetS32(3, unchecked(ctx->GetS32(17) + -31336));
                if (!condBase3_2)
                {
                    const bool cond0 = true;
                    ctx->SetS32(2, 9);
                    if (cond0) goto L2;
                }
            }
        }
        // Entry 8 repeats the same pattern, using sub_001E0668 argument 6, the threshold word four
        // bytes lower, and return value 8.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u)));
        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
        var condBase4_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, 6029312);
        if (!condBase4_2)
        {
            ctx->SetS32(3, 6029312);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294937760u)));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
            var condBase5_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, 6029312);
            if (!condBase5_2)
            {
                ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
                ctx->SetU64(31, 2105288ul);
                ctx->SetS32(5, 6);
                sub_001E0668(ctx, ram);
                ctx->SetS32(3, 5308416);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944496u)));
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(4) ? 1UL : 0UL);
                var condBase6_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, 6029312);
                if (!condBase6_2)
                {
                    const bool cond1 = true;
                    ctx->SetS32(2, 8);
                    if (cond1) goto L2;
                }
            }
        }
        // Registers 3 and 5 walk the low- and high-bound tables from entry 2, while register 4
        // counts from 2 to 7. Entry 5 is skipped, so entries 2, 3, 4, 6 and 7 are tried in order,
        // and the first whose bounds contain the value (both ends inclusive) is returned.
        ctx->SetS32(2, 6029312);
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -31336));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -29568));
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + 8));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 8));
        ctx->SetS32(4, 2);
        ctx->SetS32(6, 5);
        var condBase7_2 = false;
        do
        {
            // Skipping entry 5 still advances both pointers, because the steps at the bottom of
            // the loop run on every pass.
            if (ctx->GetU64(4) == ctx->GetU64(6))
            {
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
                    // Register 4 is copied to register 2 before the jump, so a hit returns the
                    // entry index.
                    var condBase8_8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
                    if (condBase8_8)
                    {
                        const bool cond2 = true;
                        if (cond2) goto L2;
                    }
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                }
            }
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 4));
            ctx->SetU64(2, ctx->GetS64(4) < 8L ? 1UL : 0UL);
            condBase7_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
        } while (condBase7_2);
        // No entry matched, so the result is 4. Example: a value outside every tried range ends
        // here.
        ctx->SetS32(2, 4);
    // Shared exit: register 2 already holds the class, the saved registers are reloaded and the
    // frame is released.
    L2:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x202058</summary>
    public static void sub_00202058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x202058, ctx, ram)) return;
        // Sets up an 80-byte frame holding registers 16 to 19 and register 31. Register 16 keeps
        // the object pointer from register 4, register 17 keeps the pointer from register 5, and
        // register 19 starts at 0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        // The word at object+16 points to a second object whose first word is a table. Each slot
        // pairs a signed 16-bit adjustment with a function address, and the call receives that
        // second object plus the adjustment in register 4. Here the slot at +32/+36 is used, with
        // register 5 set to the signed halfword at register 17 + 4.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
        // The target is copied into a local before register 4 is rebuilt, and register 31 is set
        // to the resume address for the indirect call.
        var t911235910 = ctx->GetU32(2);
        ctx->SetU64(31, 2105496ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t911235910, ctx, ram);
        ctx->SetU64(18, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
        // Register 18 keeps this first result. When it is 3 or more, the +64/+68 slot is called
        // with the same halfword and 2 in register 6, and its result replaces 0 in register 19;
        // when it is 1 or 2, register 19 stays 0.
        ctx->SetU64(2, ctx->GetS64(18) < 3L ? 1UL : 0UL);
        var condBase0_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 6 is set before the branch so that the call inside sees 2.
        ctx->SetS32(6, 2);
        if (!condBase0_2)
        {
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
            ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u)));
            var t836630256 = ctx->GetU32(2);
            ctx->SetU64(31, 2105540ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t836630256, ctx, ram);
            ctx->SetU64(19, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
        }
        // A first result of 0 or below ends the method with 4, without calling sub_00201F08.
        if (ctx->GetS64(18) > 0L)
        {
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
        }
        else
        {
            const bool cond0 = true;
            ctx->SetS32(2, 4);
            if (cond0) goto L0;
        }
        // Calls the same slot again with 0 in register 6; its result becomes the value to
        // classify.
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u)));
        var t1858772083 = ctx->GetU32(2);
        ctx->SetU64(31, 2105588ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t1858772083, ctx, ram);
        // sub_00201F08 receives that value, with register 19 as its second argument, and its class
        // stays in register 2 as this method's result. Example: a first result of 2 skips the
        // middle call, so the class is computed with second argument 0.
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 2105600ul);
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
        sub_00201F08(ctx, ram);
    // This exit is shared with the early return of 4.
    L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x202120</summary>
    public static void sub_00202120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x202120, ctx, ram)) return;
        // Sets up a 160-byte frame saving registers 16 to 23, register 30 and register 31.
        // Register 19 is the match count, register 21 the loop index, register 22 keeps the
        // selector from register 5, and register 30 keeps the flag from register 6.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetU64(19, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetU64(21, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        ctx->SetU64(22, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetU64(30, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Register 17 is the object read from register 4 + 16; its table slot at +88/+92 gives the
        // entry count, kept in register 23.
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u)));
        var t764356014 = ctx->GetU32(2);
        ctx->SetU64(31, 2105716ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(t764356014, ctx, ram);
        ctx->SetU64(23, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
        // With a count of 0 or less, the loop is skipped and 0 is returned, since register 2 is
        // copied from register 19 here.
        var condBase0_2 = ctx->GetS64(23) <= 0L;
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
        if (!condBase0_2)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            while (true)
            {
                // For each index in register 21, slot +96/+100 maps the index to a key kept in
                // register 18; register 20 is cleared so that it defaults to 0.
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(21) + (long)ctx->GetU64(0)));
                ctx->SetU64(20, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
                var t577372061 = ctx->GetU32(2);
                ctx->SetU64(31, 2105760ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t577372061, ctx, ram);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                ctx->SetU64(18, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
                // Slot +32/+36 applied to the key gives register 16; the next steps mirror
                // sub_00202058, including the extra call with 2 when register 16 is 3 or more.
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
                var t1300029128 = ctx->GetU32(2);
                ctx->SetU64(31, 2105788ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t1300029128, ctx, ram);
                ctx->SetU64(16, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                ctx->SetU64(2, ctx->GetS64(16) < 3L ? 1UL : 0UL);
                var condBase1_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
                if (!condBase1_2)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetS32(6, 2);
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u)));
                    var t344443383 = ctx->GetU32(2);
                    ctx->SetU64(31, 2105828ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t344443383, ctx, ram);
                    ctx->SetU64(20, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                }
                // If register 16 is 0 or below, the entry is neither classified nor counted, and
                // only the index advances.
                var condBase2_2 = ctx->GetS64(16) <= 0L;
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
                if (!condBase2_2)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u)));
                    var t1965710832 = ctx->GetU32(2);
                    ctx->SetU64(31, 2105864ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t1965710832, ctx, ram);
                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(20) + (long)ctx->GetU64(0)));
                    ctx->SetU64(31, 2105876ul);
                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                    // The class returned by sub_00201F08 goes into register 5 for the tests below.
                    sub_00201F08(ctx, ram);
                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                    // The selector picks a test. Selector values of 10 and above go to L8, a
                    // failed test. Below 10, the word at 4980736 - 25872 + 4 × selector names the
                    // test; a word that is not one of the listed cases is passed to
                    // RuntimeDispatcher.JumpIndirect, and this method then returns at once without
                    // its own epilogue.
                    ctx->SetU64(2, ctx->GetU64(22) < 10UL ? 1UL : 0UL);
                    var condBase3_11 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4980736);
                    if (!condBase3_11)
                    {
                        ctx->SetS32(3, unchecked((int)ctx->GetU32(22) << 2));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -25872));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        var switch_val = ctx->GetU32(4);
                        switch (switch_val)
                        {
                            case 0x20223C: goto L0;
                            case 0x202244: goto L1;
                            case 0x202250: goto L2;
                            case 0x20225C: goto L3;
                            case 0x202268: goto L4;
                            case 0x202274: goto L5;
                            case 0x202280: goto L6;
                            case 0x20228C: goto L7;
                            case 0x202298: goto L8;
                            default:
                                RuntimeDispatcher.JumpIndirect(switch_val, ctx, ram);
                                return;
                        }
                    // Each test leaves 1 in register 2 on a match. L0 always matches; L1 needs
                    // class 2, L2 class 2 or 3, L3 class 4, L4 classes 6 to 9, L5 class 7, L6
                    // class 8 and L7 class 9.
                    L0:
                        const bool cond0 = true;
                        ctx->SetS32(2, 1);
                        if (cond0) goto L9;
                    L1:
                        ctx->SetU64(2, ctx->GetU64(5) ^ (ulong)2);
                        const bool cond1 = true;
                        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        if (cond1) goto L9;
                    L2:
                        ctx->SetS32(2, unchecked(ctx->GetS32(5) + -2));
                        const bool cond2 = true;
                        ctx->SetU64(2, ctx->GetU64(2) < 2UL ? 1UL : 0UL);
                        if (cond2) goto L9;
                    L3:
                        ctx->SetU64(2, ctx->GetU64(5) ^ (ulong)4);
                        const bool cond3 = true;
                        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        if (cond3) goto L9;
                    L4:
                        ctx->SetS32(2, unchecked(ctx->GetS32(5) + -6));
                        const bool cond4 = true;
                        ctx->SetU64(2, ctx->GetU64(2) < 4UL ? 1UL : 0UL);
                        if (cond4) goto L9;
                    L5:
                        ctx->SetU64(2, ctx->GetU64(5) ^ (ulong)7);
                        const bool cond5 = true;
                        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        if (cond5) goto L9;
                    L6:
                        ctx->SetU64(2, ctx->GetU64(5) ^ (ulong)8);
                        const bool cond6 = true;
                        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        if (cond6) goto L9;
                    L7:
                        ctx->SetU64(2, ctx->GetU64(5) ^ (ulong)9);
                        const bool cond7 = true;
                        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
                        if (cond7) goto L9;
                    }
                L8:
                    ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                L9:
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(21, unchecked(ctx->GetS32(21) + 1));
                        goto L11;
                    }
                    // If register 30 is zero, each match adds 1 to the count. Otherwise the
                    // sign-extended low 16 bits of the key, together with the word at 5308416 -
                    // 22868, go to sub_00251578; the count grows by 1 only when the word at the
                    // returned address + 12 is nonzero and sub_002455B8 on it returns nonzero.
                    var condBase4_19 = ctx->GetU64(30) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (!condBase4_19)
                    {
                        // Shifting left and then arithmetically right by 16 sign-extends the low
                        // halfword; for example, key 0x1FFFF becomes -1.
                        ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(18) << 16)));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u)));
                        ctx->SetU64(31, 2106044ul);
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) >> 16));
                        sub_00251578(ctx, ram);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                        var condBase5_7 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                        if (!condBase5_7)
                        {
                            ctx->SetU64(31, 2106064ul);
                            sub_002455B8(ctx, ram);
                            // Any nonzero result counts as exactly 1.
                            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                        }
                        const bool cond8 = true;
                        ctx->SetS32(19, unchecked(ctx->GetS32(19) + ctx->GetS32(2)));
                        if (cond8) goto L10;
                    }
                    ctx->SetS32(19, unchecked(ctx->GetS32(19) + 1));
                }
            L10:
                ctx->SetS32(21, unchecked(ctx->GetS32(21) + 1));
            L11:
                ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(23) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            }
            // The count is the return value.
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
        }
        // Restores every saved register from the same offsets the prologue used.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x202328</summary>
    public static void sub_00202328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x202328, ctx, ram)) return;
        // Releases 144 bytes of stack by raising register 29, then runs sub_00202330 directly.
        // Register 31 is left unchanged and no OnReturn call is made here, so whatever
        // sub_00202330 does finishes this path.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 144));
        sub_00202330(ctx, ram);
    }
}
