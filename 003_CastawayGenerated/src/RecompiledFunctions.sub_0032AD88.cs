/*
 * Looks up an object and returns its pointer in r2, or 0 when nothing matches. It uses a handle
 * read from a global at 0x510000 + 0xFFFFA684, which wraps in 32 bits to 0x50A684, and a group
 * collection read from 0x50A6AC. It first finds the group and position where the argument in r5
 * appears. It then scans forward from the next position in that group for a candidate that passes
 * a field match and a flag test. If none passes, it visits every other group in rotating order,
 * ending back at the first group. The frame slots sp+0 (the r6 flag), sp+4 (group index) and sp+8
 * (pass limit) hold state that must survive the nested calls.
 */
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Address: 0x0032AD88
    public static unsafe void sub_0032AD88(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once, before any frame or register
        // is touched, so nothing needs restoring.
        if (CheckEntry(0x0032AD88u, ctx, ram)) return;
        uint indirect;
        // Reserves a 176-byte frame on the stack pointer (r29); the epilogue adds the same 176
        // back, so the two constants must stay equal.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 0x510000);
        // Callee-saved registers r16 to r23 and r30 are saved as full 128-bit values, and r31 as
        // 64 bits. The register restores at the end read these same offsets back.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        // r19 gets the handle from the first global; r0 is always zero, so "x + r0" throughout is
        // a plain register copy.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA684u));
        // r23 keeps the incoming second argument, which is the value being searched for.
        // Candidates equal to it are later excluded.
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // When the global handle is zero, the whole search is skipped and the method returns 0.
        bool noManager = ctx->GetU64(19) == ctx->GetU64(0);
        // The third argument (r6) is parked at sp+0, because r6 is overwritten by calls. The
        // acceptance test reads it back to decide whether a second check is allowed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        if (!noManager)
        {
            ctx->SetU64(31, 0x0032ADD0ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // A zero result from this call on the handle makes the method return 0 without
            // scanning anything.
            sub_002554B8(ctx, ram);
            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x510000);
            if (!noResult)
            {
                // r16 is the position of the target within its group; -1 means not found. That
                // value lets the forward scan below start at position 0.
                ctx->SetS32(16, -1);
                ctx->SetU64(31, 0x0032ADE4ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACu));
                // The group count from this call is kept in r30 and used as the loop bound and,
                // later, as the divisor.
                sub_002518A8(ctx, ram);
                bool noTarget = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                // With a zero target, no group is searched; the group index is set to 0 and r16
                // stays -1, so the scan starts at group 0, position 0.
                if (!noTarget)
                {
                    // When there are no groups (count 0 or negative), the loop is skipped with
                    // sp+4 already 0.
                    bool noGroups = ctx->GetS64(30) <= 0L;
                    // The group index lives in the frame at sp+4 rather than in a register, so it
                    // is reread after every call.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    if (!noGroups)
                    {
                        do
                        {
                            ctx->SetS32(2, 0x510000);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            ctx->SetU64(31, 0x0032AE08ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACu));
                            // Fetches group number sp+4 from the collection. The result in r17 is
                            // the group object that the two method calls below act on.
                            sub_002518C0(ctx, ram);
                            bool found = false;
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(23) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                // Each call through the group object uses a table whose pointer is
                                // the object's first word. It adds the signed 16-bit adjustment at
                                // table+64 to the object pointer, passes that as a0, and calls the
                                // word at table+68. This pair gives the group's entry count; the
                                // pair at +72/+76 gives entry r5.
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                                indirect = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0032AE28ul);
                                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(indirect, ctx, ram);
                                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                // An empty or negative count leaves found false, so r16 becomes -1
                                // for this group.
                                if (ctx->GetS64(18) > 0L)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    while (true)
                                    {
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                                        indirect = ctx->GetU32(2);
                                        ctx->SetU64(31, 0x0032AE4Cul);
                                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(indirect, ctx, ram);
                                        // The entry accessor returns a pointer. The word it points
                                        // to is resolved against the global handle, and the result
                                        // is compared with the target.
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetU64(31, 0x0032AE58ul);
                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                        sub_00254F20(ctx, ram);
                                        // A match leaves r16 at the matching position and ends the
                                        // inner scan.
                                        if (ctx->GetU64(2) == ctx->GetU64(23))
                                        {
                                            found = true;
                                            break;
                                        }

                                        // Advances the position; the scan stops after position
                                        // count-1.
                                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    }
                                }
                            }

                            // Resets r16 to -1 so that a miss in this group is distinguished from
                            // a hit at position 0.
                            if (!found)
                            {
                                ctx->SetS32(16, -1);
                            }

                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            // Leaving on a hit keeps sp+4 at the group index where the target was
                            // found. A miss advances the index and stores it back before the loop
                            // test.
                            if (ctx->GetS64(16) >= 0L) break;
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(30) ? 1 : 0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                    }

                    ctx->SetS32(2, 0x510000);
                    // If no group held the target, the forward scan is rooted at group 0 from
                    // position 0.
                    if (ctx->GetS64(16) < 0L)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                        ctx->SetS32(16, -1);
                    }
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    ctx->SetS32(2, 0x510000);
                }

                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACu));
                ctx->SetU64(31, 0x0032AEB8ul);
                // r18 = r16 + 1 is the first position to examine. For example, a target found at
                // position 2 starts the scan at 3, and r16 = -1 starts it at 0.
                ctx->SetS32(18, ctx->GetS32(16) + 1);
                sub_002518C0(ctx, ram);
                ctx->SetS32(3, 0x510000);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                // The global handle is read again into r21, since r19 is reused for the group
                // object.
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA684u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                indirect = ctx->GetU32(2);
                ctx->SetU64(31, 0x0032AED8ul);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                CallIndirect(indirect, ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // The forward scan runs only if positions remain after r18 in this group.
                // Otherwise r2 is 0 and the rotation pass below takes over.
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                bool noRest = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noRest)
                {
                    bool picked = false;
                    // r22 holds 1, the value that sub_002535B0's result is compared against in the
                    // second check.
                    ctx->SetS32(22, 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    while (true)
                    {
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                        indirect = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0032AF04ul);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        CallIndirect(indirect, ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(31, 0x0032AF10ul);
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        // Each entry is resolved against the handle to get a candidate pointer in
                        // r17. A zero candidate is skipped.
                        sub_00254F20(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(17) + 0x84);
                        if (ctx->GetU64(17) != ctx->GetU64(0))
                        {
                            // The signed 16-bit value at candidate+192 must equal the 16-bit value
                            // read from the pointer returned by sub_00215868. That call receives
                            // candidate+0x84 and the constant 11.
                            ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192u));
                            ctx->SetU64(31, 0x0032AF28ul);
                            ctx->SetS32(5, 11);
                            sub_00215868(ctx, ram);
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            // The candidate must also differ from the target itself, so the object
                            // being searched for is never returned.
                            if (ctx->GetU64(16) == ctx->GetU64(3) && ctx->GetU64(17) != ctx->GetU64(23))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228u));
                                // Candidates with bit 0x40 set in the word at +228 are rejected.
                                ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    // With the saved r6 flag at zero, only sub_001B0898 decides. A
                                    // nonzero result accepts the candidate.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 0x0032AF60ul);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_001B0898(ctx, ram);
                                        picked = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x0032AF78ul);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_001B0898(ctx, ram);
                                        picked = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                        if (!picked)
                                        {
                                            ctx->SetU64(31, 0x0032AF88ul);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            // When the flag is nonzero and the first check fails,
                                            // the candidate is still accepted if sub_002535B0
                                            // returns any value other than 1.
                                            sub_002535B0(ctx, ram);
                                            picked = ctx->GetU64(2) != ctx->GetU64(22);
                                            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                        }
                                    }

                                    // On acceptance r2 already holds the candidate pointer, which
                                    // becomes the return value.
                                    if (picked) break;
                                }
                            }
                        }

                        // Moves to the next position and exits once r18 reaches the entry count
                        // r20.
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    }

                    // Ending the scan without acceptance must leave 0, because r2 may still hold a
                    // rejected candidate.
                    if (!picked)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }

                bool hasResult = ctx->GetU64(2) != ctx->GetU64(0);
                // r16 is restored here because the success path no longer needs it. The rotation
                // pass overwrites it again and restores it once more afterwards.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                if (!hasResult)
                {
                    // The pass counter r21 runs from 1 while it is below count+1, which is stored
                    // at sp+8. So there are exactly count passes, and none when the count is 0 or
                    // less.
                    ctx->SetS32(2, ctx->GetS32(30) + 1);
                    ctx->SetS32(21, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(2) ? 1 : 0));
                    bool noPass = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noPass)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        do
                        {
                            // Raises break code 7 when the divisor is zero. It cannot fire here,
                            // because passes only run when r30 is at least 1 and r30 is not
                            // changed inside the loop.
                            if (ctx->GetU64(30) == ctx->GetU64(0))
                            {
                                Break(ctx, ram, 7u);
                            }

                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            // The group for this pass is (start group + pass) mod count. For
                            // example, with 4 groups and start group 2, passes 1 to 4 visit groups
                            // 3, 0, 1, 2. The start group is therefore rescanned last, from
                            // position 0.
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(21));
                            {
                                int lo_dividend = ctx->GetS32(2);
                                int lo_divisor = ctx->GetS32(30);
                                if (lo_divisor == 0)
                                {
                                    // Division by zero is emulated by setting LO to ±1 and HI to
                                    // the dividend, instead of letting C# throw.
                                    ctx->LO = (ulong)(lo_dividend < 0 ? (long)1 : (long)-1);
                                    ctx->HI = (ulong)lo_dividend;
                                }
                                else if (lo_dividend == int.MinValue && lo_divisor == -1)
                                {
                                    // int.MinValue / -1 would throw OverflowException in C#, so
                                    // the wrapped quotient and a zero remainder are stored
                                    // directly.
                                    ctx->LO = 0xFFFF_FFFF_8000_0000UL;
                                    ctx->HI = 0UL;
                                }
                                else
                                {
                                    ctx->LO = (ulong)(long)(lo_dividend / lo_divisor);
                                    ctx->HI = (ulong)(long)(lo_dividend % lo_divisor);
                                }
                            }

                            ctx->SetS32(2, 0x510000);
                            // Only the remainder in HI is used, as the group index passed to the
                            // group lookup.
                            ctx->SetU64(5, ctx->HI);
                            ctx->SetU64(31, 0x0032AFECul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6ACu));
                            sub_002518C0(ctx, ram);
                            ctx->SetS32(3, 0x510000);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            // The handle is reread into r22 because r21 now holds the pass
                            // counter.
                            ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA684u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                            indirect = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0032B00Cul);
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                            CallIndirect(indirect, ctx, ram);
                            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                            // Each rotated group is scanned from position 0, since r18 was cleared
                            // above. An empty group leaves r2 at 0 and moves on to the next pass.
                            bool noEntries = ctx->GetS64(20) <= 0L;
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!noEntries)
                            {
                                bool chosen = false;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                while (true)
                                {
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                                    indirect = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x0032B034ul);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    CallIndirect(indirect, ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetU64(31, 0x0032B040ul);
                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                    sub_00254F20(ctx, ram);
                                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, ctx->GetS32(17) + 0x84);
                                    if (ctx->GetU64(17) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192u));
                                        ctx->SetU64(31, 0x0032B058ul);
                                        ctx->SetS32(5, 11);
                                        sub_00215868(ctx, ram);
                                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                        // The acceptance rules are the same as in the forward
                                        // scan: the match on the 16-bit field, exclusion of the
                                        // target, the 0x40 bit clear, then the one or two checks
                                        // depending on the saved flag.
                                        if (ctx->GetU64(16) == ctx->GetU64(3) && ctx->GetU64(17) != ctx->GetU64(23))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228u));
                                            ctx->SetU64(2, ctx->GetU64(2) & 64ul);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                                {
                                                    ctx->SetU64(31, 0x0032B090ul);
                                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                    sub_001B0898(ctx, ram);
                                                    chosen = ctx->GetU64(2) != ctx->GetU64(0);
                                                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                                }
                                                else
                                                {
                                                    ctx->SetU64(31, 0x0032B0A8ul);
                                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                    sub_001B0898(ctx, ram);
                                                    chosen = ctx->GetU64(2) != ctx->GetU64(0);
                                                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                                    if (!chosen)
                                                    {
                                                        ctx->SetU64(31, 0x0032B0B8ul);
                                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                        sub_002535B0(ctx, ram);
                                                        // The comparison value 1 is loaded into r3 here,
                                                        // because r22 is in use for the handle.
                                                        ctx->SetS32(3, 1);
                                                        chosen = ctx->GetU64(2) != ctx->GetU64(3);
                                                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                                    }
                                                }

                                                if (chosen) break;
                                            }
                                        }
                                    }

                                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(20) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                }

                                // A pass without acceptance clears r2 so that the loop test below
                                // does not mistake a rejected candidate for a result.
                                if (!chosen)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }

                            bool done = ctx->GetU64(2) != ctx->GetU64(0);
                            // r3 is loaded with the pass limit from sp+8 before the exit test, so
                            // the counter comparison below can use it.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            if (done) break;
                            ctx->SetS32(21, ctx->GetS32(21) + 1);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(3) ? 1 : 0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        } while (ctx->GetU64(2) != ctx->GetU64(0));

                        // r16 was clobbered by the field reads in the scans, so its saved value is
                        // restored after the rotation.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                    }
                }
            }
            else
            {
                // A zero result from the first handle check returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            }
        }
        else
        {
            // A zero global handle returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        }

        // The remaining callee-saved registers and r31 are read back from the same frame offsets
        // used in the prologue.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The frame is released only after all the restores, since they address memory relative to
        // r29.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control returns to the address in r31 that was saved at entry. The result in r2 is
        // either the accepted candidate or 0.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
