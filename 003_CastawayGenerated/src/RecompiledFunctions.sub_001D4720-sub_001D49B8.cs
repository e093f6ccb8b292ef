/*
 * Both methods resize a list of 4-byte entries to a count that sub_001B7348 hands back, and then
 * act on each entry. The list is held as a begin pointer at +0 and an end pointer at +4. Each
 * method stores the current entry count in a stack slot, passes that slot's address to
 * sub_001B7348 with a count of 1, and reads the slot back. If the count grew, a helper extends the
 * list. If it shrank, entries are dropped from the end. sub_001D4720 treats each entry as a
 * pointer to a 20-byte object, creating or releasing objects by a per-entry flag that also goes
 * through sub_001B7348, and hands each kept object's own list to sub_001D49B8.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the list header in a0, the value passed as the first argument to every sub_001B7348
    /// call in a1, and a value in a2 that decides whether the object field at +0x10 is also passed
    /// through. The list header is kept in s2, a1 in s4 and a2 in s5 across all calls.
    /// </summary>
    public static void sub_001D4720(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, the whole body is skipped, and
        // the frame and saved registers are never touched.
        if (RuntimeDispatcher.CheckEntry(0x001D4720, ctx, ram)) return;
        // Opens a 0x90-byte frame: s0 through s5 go to 0x80 down to 0x30 and ra to 0x20, and the
        // slots at 0x10, 0x14 and 0x18 hold locals.
        ctx->SetS32(29, ctx->GetS32(29) + -0x00000090);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetVec(17));
        // a1 points at the count slot at sp+0x10, and a2 = 1 is the count argument, so
        // sub_001B7348 works on that one word.
        ctx->SetS32(5, ctx->GetS32(29) + 0x00000010);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetVec(18));
        ctx->SetS32(6, 0x00000001);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // Entry count is (end - begin) >> 2. For example, begin 0x1000 and end 0x100C give 3.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // ra is set to the address after the call, so that OnReturn in the callee resumes here.
        ctx->SetU64(31, 0x001D4770);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU32(2));
        sub_001B7348(ctx, ram);
        // Reloads both pointers, because the call may have changed the list. It then compares the
        // returned count (a2) with the current size.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(6) ? 1UL : 0UL);
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
        // Grows the list when the current size is below the returned count. For example, size 3
        // and count 5 pass a2 = 2 along with the end pointer in a1.
        if (ctx->GetU64(3) != 0)
        {
            // a3 points at a zero word at sp+0x14, so the list header, end pointer, number to add
            // and this pointer all reach sub_001D4478 in the argument registers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000014, 0x00000000);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001D47A0);
            ctx->SetS32(7, ctx->GetS32(29) + 0x00000014);
            sub_001D4478(ctx, ram);
        }

        // Size and count are read again after the grow step. v1 becomes 1 only when the count is
        // below the size, which means entries must be removed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
        if (ctx->GetU64(3) == 0)
        {
            // With nothing to remove, s1 starts at begin for the walk below.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000));
        }
        else
        {
            // Each pass removes the last entry, until the size no longer exceeds the count. For
            // example, size 5 and count 3 run twice.
            do
            {
                // s0 takes the last entry (the word at end - 4), and s1 points at that slot.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFFFFC));
                ctx->SetS32(17, ctx->GetS32(2) + -0x00000004);
                // A null entry has nothing to release. A non-null one first has its +0 word passed
                // to sub_003C0540 if that word is nonzero, and the object is then passed to
                // sub_003C0480.
                if (ctx->GetU64(16) != 0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != 0)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                        do
                        {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                            ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                        }
                        while (ctx->GetU64(2) != 0);
                    }

                    if (ctx->GetU64(4) != 0)
                    {
                        ctx->SetU64(31, 0x001D4810);
                        sub_003C0540(ctx, ram);
                    }

                    ctx->SetU64(31, 0x001D4818);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C0480(ctx, ram);
                }

                // sub_00463750 receives the slot, the slot after it and the byte length from there
                // to end. For the last slot that length is 0.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
                ctx->SetS32(18, ctx->GetS32(17) + 0x00000004);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
                ctx->SetU64(31, 0x001D4834);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                    do
                    {
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                        ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                    }
                    while (ctx->GetU64(2) != 0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
                }

                // The end pointer is moved back by s2 - s1, which is 4 bytes, so each pass
                // shortens the list by one entry.
                ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(17));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010));
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // The loop repeats while the stored count is still below the new size.
                ctx->SetU64(4, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x00000004, ctx->GetU32(3));
            }
            while (ctx->GetU64(4) != 0);
            // The removal loop leaves s1 pointing into the list, so it is reset to begin before
            // the walk.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000000));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));
        // An empty list (begin equals end) skips the per-entry walk.
        if (ctx->GetU64(17) != ctx->GetU64(2))
        {
            // s0 is reloaded early for the empty path. The walk overwrites s0, so it is reloaded
            // again after the loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // The flag word at sp+0x18 starts as 1 when the slot holds a non-null pointer and
                // 0 otherwise. It goes through sub_001B7348 like the count, and the value read
                // back decides what happens to the slot.
                ctx->SetS32(5, ctx->GetS32(29) + 0x00000018);
                ctx->SetS32(6, 0x00000001);
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                ctx->SetU64(31, 0x001D48C0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000018, ctx->GetU32(2));
                sub_001B7348(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018));
                bool entryPresent = false;
                // A flag of zero means the slot must end up empty. Any object in it is released
                // the same way as in the removal loop, and the slot is then cleared.
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
                    ctx->SetS32(18, ctx->GetS32(17) + 0x00000004);
                    if (ctx->GetU64(16) != 0)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                            do
                            {
                                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                                ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                            }
                            while (ctx->GetU64(2) != 0);
                        }

                        if (ctx->GetU64(4) != 0)
                        {
                            ctx->SetU64(31, 0x001D4940);
                            sub_003C0540(ctx, ram);
                        }

                        ctx->SetU64(31, 0x001D4948);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0480(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000000, 0x00000000);
                    }
                }
                else
                {
                    // A nonzero flag with a non-null slot keeps the existing object, marked by
                    // entryPresent.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
                    ctx->SetS32(18, ctx->GetS32(17) + 0x00000004);
                    if (ctx->GetU64(2) != 0)
                    {
                        entryPresent = true;
                    }
                    else
                    {
                        // A nonzero flag with an empty slot allocates 20 bytes through
                        // sub_003C03B0. It zeroes the words at +0, +4, +8 and +0x10 and stores the
                        // new pointer in the slot.
                        ctx->SetU64(31, 0x001D48E0);
                        ctx->SetS32(4, 0x00000014);
                        sub_003C03B0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000000, 0x00000000);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000004, 0x00000000);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000008, 0x00000000);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x00000010, 0x00000000);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000000, ctx->GetU32(2));
                    }
                }

                bool process = true;
                // Only a zero flag turns off processing. Newly created and already present objects
                // both go on to the steps below.
                if (!entryPresent)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000018));
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
                        process = false;
                    }
                }

                if (process)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
                    // The object's +0x10 field goes through sub_001B7348 only when the a2 argument
                    // saved in s5 is positive, checked as a signed 64-bit value.
                    if (ctx->GetS64(21) > 0L)
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(16) + 0x00000010);
                        ctx->SetU64(31, 0x001D4970);
                        ctx->SetS32(6, 0x00000001);
                        sub_001B7348(ctx, ram);
                    }

                    // The object's own list is handled by sub_001D49B8. The object's first word
                    // goes in a1, and s4 and s5 are passed on.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000));
                    ctx->SetU64(31, 0x001D4984);
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_001D49B8(ctx, ram);
                    // The end pointer is re-read after the calls, so the loop test uses the
                    // current end.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004));
                }

                // s2 already holds the next slot address, so s1 moves forward by 4 bytes and the
                // walk stops at end.
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));
        }

        // Restores the saved registers and ra, pops the 0x90 frame, and returns through the
        // dispatcher to the address in ra.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000020));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000090);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a list header in a0 and the sub_001B7348 first argument in a2, keeping them in s1 and
    /// s2. It resizes that list by the same count exchange and then passes every entry's address
    /// through sub_001B7348 one at a time.
    /// </summary>
    public static void sub_001D49B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D49B8, ctx, ram)) return;
        // Opens a 0x50-byte frame: s0 through s2 go to 0x40 down to 0x20 and ra to 0x10. sp+0 is
        // the count slot and sp+4 a zero word.
        ctx->SetS32(29, ctx->GetS32(29) + -0x00000050);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(17));
        // a1 is set to sp, so sub_001B7348 receives the address of the count slot.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU64(31));
        ctx->SetS32(6, 0x00000001);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The count stored before the call is (end - begin) >> 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(31, 0x001D49F8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU32(2));
        sub_001B7348(ctx, ram);
        // v0 = size - count and a2 = count - size. The sign of v0 selects grow, shrink or leave as
        // is.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000));
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(2) >> 2);
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(6));
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(3));
        // A negative v0 means the count exceeds the size. sub_001D3FC8 gets the header, the end
        // pointer, the number to add and a pointer to the zero word at sp+4.
        if (ctx->GetS64(2) < 0L)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004, 0x00000000);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001D4A28);
            ctx->SetU64(7, ctx->GetU64(29) | 0x00000004);
            sub_001D3FC8(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
        }
        else
        {
            // A positive v0 removes that many entries from the end, and zero leaves the list
            // unchanged.
            bool shrink = ctx->GetS64(2) > 0L;
            ctx->SetS32(2, ctx->GetS32(2) << 2);
            if (shrink)
            {
                // a0 ends up as v0 << 2 bytes. For example, size 5 and count 3 give 8, so the
                // stored end pointer moves back by 8.
                ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(2));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(3));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                    while (ctx->GetU64(3) < ctx->GetU64(5))
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                    }
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004, ctx->GetU32(2));
            }

            // s0 starts at begin in both branches for the walk that follows.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004));
        // Each entry address from begin up to end is passed to sub_001B7348 with a count of 1. The
        // end pointer is re-read after every call.
        if (ctx->GetU64(16) != ctx->GetU64(2))
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            do
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, 0x00000001);
                ctx->SetU64(31, 0x001D4A98);
                // s0 advances before the call, while a1 still holds the address of the current
                // entry.
                ctx->SetS32(16, ctx->GetS32(16) + 0x00000004);
                sub_001B7348(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while (ctx->GetU64(16) != ctx->GetU64(2));
        }

        // Restores s0 through s2 and ra, pops the 0x50 frame, and returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000050);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
