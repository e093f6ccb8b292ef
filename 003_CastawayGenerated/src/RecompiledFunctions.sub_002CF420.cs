/*
 * Builds a text reply of at most 128 bytes for a name, based on the state of an object. The entry
 * routine saves its registers and copies the object from $a0 into $s1 and the name from $a1 into
 * $s0. It then gets a 0x80 byte buffer into $s3 and calls WriteValue. WriteValue compares the name
 * with table strings one at a time and fills the buffer with a fixed reply, a formatted number or
 * a helper's result. The local functions share only CPU registers: $s1 and $s3 hold the object and
 * buffer, and $s0 holds the name until a branch reuses it. The buffer pointer comes back in $v0,
 * or zero when a slot name cannot be parsed.
 */
namespace Castaway.Generated;


using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Auto-generated C# code from MIPS assembly for function sub_002CF420
    /// </summary>
    public static unsafe void sub_002CF420(CpuContext* ctx, byte* ram)
    {
        // 2946080 is 0x002CF420, this routine's own address; when the dispatcher reports true the
        // body is skipped and no register or stack slot is touched here.
        if (RuntimeDispatcher.CheckEntry(2946080, ctx, ram)) return;

        // Base address of the string table used for names and replies
        const int StringBase = 0x4D0000;

        // addiu $sp, $sp, -0x60
        ctx->SetS32(29, ((int)ctx->GetS32(29) + -0x60));
        // sq $s1, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x40u)), ctx->GetVec(17));
        // sq $s0, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x50u)), ctx->GetVec(16));
        // daddu $s1, $a0, $zero
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // sq $s3, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x20u)), ctx->GetVec(19));
        // daddu $s0, $a1, $zero
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        // sq $s2, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 0x30u)), ctx->GetVec(18));
        // sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0x10u)), ctx->GetU64(31));
        // jal 0x00344028
        ctx->SetU64(31, 2946120UL);  // Set return address
        // ori $a0, $zero, 0x80
        ctx->SetS32(4, 128);
        sub_00344028(ctx, ram);

        // Keep the new 0x80 byte buffer in $s3 and clear it
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2946140UL);
        ctx->SetS32(6, 128);
        // The clearing call gets the buffer in $a0, zero in $a1 and 128 in $a2, so a name that
        // matches nothing still yields an empty, terminated string.
        sub_0047C480(ctx, ram);

        // WriteValue returns false only on the slot-name route when parsing fails; it has then set
        // $v0 to zero, so skipping this block returns zero instead of the buffer.
        if (WriteValue(ctx, ram))
        {
            ctx->SetU64(31, 2947444UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // On every true return the buffer now in $s3, including one swapped in by
            // ReplaceBuffer, goes through sub_0047CA6C before its pointer is returned in $v0.
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }

        // Restore saved registers and return
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        // Saved values come back from the same offsets the prologue used, and $sp is raised by
        // 0x60 only after all reads, since each address is formed from it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        // OnReturn receives the restored return address, which is the caller's, not one set by any
        // call made here.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;

        // Compares the name in $s0 with the table string at the given offset
        static bool NameIs(CpuContext* ctx, byte* ram, int offset, ulong returnAddress)
        {
            // The name goes in $a1 and the table string in $a0; sub_0047C808 is treated as
            // reporting equality by returning zero in $v0.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(4, StringBase + offset);
            sub_0047C808(ctx, ram);
            bool matched = ctx->GetU64(2) == ctx->GetU64(0);
            // $a0 is reset to the table base after the compare, so callers see the same $a0
            // whichever way the compare went.
            ctx->SetS32(4, StringBase);
            return matched;
        }

        // Copies the table string at the given offset into the buffer
        static void CopyText(CpuContext* ctx, byte* ram, int offset, ulong returnAddress)
        {
            // The destination is always the buffer in $s3; the return address is passed in so each
            // call site keeps its own $ra value.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(5, StringBase + offset);
            sub_0047C954(ctx, ram);
        }

        // Copies one of the two reply strings into the buffer
        static void CopyChoice(CpuContext* ctx, byte* ram, bool first)
        {
            ctx->SetS32(2, StringBase);
            // A true first selects StringBase - 968, otherwise StringBase - 984; for example, with
            // first false the source is 0x4D0000 - 984 = 0x4CFC28.
            CopyText(ctx, ram, first ? -968 : -984, 2947232UL);
        }

        // Formats the value in $a2 into the buffer
        static void FormatValue(CpuContext* ctx, byte* ram, ulong returnAddress)
        {
            // The format string sits at StringBase - 1008 and the value must already be in $a2, so
            // every caller loads $a2 before calling.
            ctx->SetS32(5, StringBase + -1008);
            ctx->SetU64(31, returnAddress);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
        }

        // Swaps the buffer for the result held in $s0, if any
        static void ReplaceBuffer(CpuContext* ctx, byte* ram)
        {
            // A zero result leaves the cleared buffer in place, so the reply is an empty string.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                return;
            }
            ctx->SetU64(31, 2947288UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // The old buffer in $s3 goes to sub_00344060 before $s3 is overwritten.
            sub_00344060(ctx, ram);
            // From here $s3 is the helper's result, which the entry routine then passes on and
            // returns as the reply.
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2947300UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
        }

        // Fills the buffer for the requested name; false when the returned value is zero
        static bool WriteValue(CpuContext* ctx, byte* ram)
        {
            // Branches are tried in a fixed order, each comparing the name with the table string
            // at StringBase plus the given offset; the first match fills the buffer and returns,
            // so no later branch sees that name.
            if (NameIs(ctx, ram, 2640, 2946156UL))
            {
                // $s0 no longer needs the name here, so it is reused as the base 0x490000, and the
                // cached word at 0x490000 + 10540 is read into both $v0 and $a0.
                ctx->SetS32(16, 4784128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                // A zero cache word is filled by calling sub_003C03B0 with 140 and passing its
                // result to sub_00273678; what sub_00273678 returns is stored, and $a0 is reloaded
                // from memory for the next call.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2946188UL);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2946196UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    // Storing the result makes the word nonzero, so a later request for this name
                    // skips the two calls.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
                }
                // $a1 is built in two steps, upper half then an OR with 4611, forming one 32-bit
                // constant passed with the cached word to sub_002737C8.
                ctx->SetS32(5, 1276903424);
                ctx->SetU64(31, 2946216UL);
                ctx->SetU64(5, ctx->GetU64(5) | 4611UL);
                sub_002737C8(ctx, ram);
                ctx->SetS32(2, 1);
                // Sets the word at object + 164 to 1 before copying the fixed reply at StringBase
                // - 840.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(2));
                CopyText(ctx, ram, -840, 2947232UL);
                return true;
            }

            if (NameIs(ctx, ram, 2672, 2946248UL))
            {
                ctx->SetU64(31, 2946264UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E50B0(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                FormatValue(ctx, ram, 2946540UL);
                return true;
            }

            if (NameIs(ctx, ram, 2656, 2946288UL))
            {
                CopyText(ctx, ram, -968, 2947140UL);
                return true;
            }

            if (NameIs(ctx, ram, 3048, 2946308UL))
            {
                // 5308416 is 0x510000, and adding 4294944388 as an unsigned 32-bit value wraps
                // around, so the word read sits at 0x510000 - 22908 = 0x50A684; it is a pointer
                // whose words at +8240 and +8244 follow.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8240u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8244u));
                // The difference of the two words, shifted right by 2, counts 4-byte entries
                // between them: 0x1000 and 0x100C give 3. Any nonzero count selects the -984
                // reply, and zero selects -968.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    CopyText(ctx, ram, -984, 2947036UL);
                }
                else
                {
                    CopyText(ctx, ram, -968, 2947140UL);
                }
                return true;
            }

            if (NameIs(ctx, ram, 2688, 2946368UL))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348u));
                // The next branch tests the same field at object + 348 with the choice inverted:
                // here zero selects -968, there nonzero does.
                CopyChoice(ctx, ram, ctx->GetU64(2) == ctx->GetU64(0));
                return true;
            }

            if (NameIs(ctx, ram, 2712, 2946396UL))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 348u));
                CopyChoice(ctx, ram, ctx->GetU64(2) != ctx->GetU64(0));
                return true;
            }

            if (NameIs(ctx, ram, 2752, 2946424UL))
            {
                // 4849664 is 0x4A0000; the wrapped offset 4294941752 reads an index word at
                // 0x4A0000 - 25544, and $v1 becomes the table base 0x4A0000 - 25528.
                ctx->SetS32(4, 4849664);
                ctx->SetS32(3, 4849664);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294941752u));
                ctx->SetS32(3, ctx->GetS32(3) + -25528);
                // The index is scaled by 4 to pick a table word, so index 2 reads 0x4A0000 - 25528
                // + 8; the word is kept in $s0 so it survives the formatting call.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                FormatValue(ctx, ram, 2946480UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2946492UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // After formatting, the same table word goes with the object to sub_002E4FF0.
                sub_002E4FF0(ctx, ram);
                return true;
            }

            if (NameIs(ctx, ram, 2736, 2946512UL))
            {
                // Formats the word at object + 340 as it is; the branch for offset 3064 uses the
                // same word as an index.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 340u));
                FormatValue(ctx, ram, 2946540UL);
                return true;
            }

            if (NameIs(ctx, ram, 2776, 2946560UL))
            {
                CopyText(ctx, ram, -984, 2947036UL);
                return true;
            }

            if (NameIs(ctx, ram, 2800, 2946580UL))
            {
                // Count up to the last used one of three slots
                ctx->SetS32(5, ctx->GetS32(17) + 1064);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // $a3 counts iterations, and $a2 takes the 1-based number of each nonzero slot
                // read at object + 1064, + 1068 and + 1072. Slots 5, 0, 7 give 3, slots 0, 9, 0
                // give 2, and all zero leaves 0.
                do
                {
                    ctx->SetS32(2, ctx->GetS32(7) + 1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                    // The loop ends once the count reaches 3, so exactly three slots are read.
                    ctx->SetU64(3, ctx->GetS64(7) < 3L ? 1UL : 0UL);
                    if (ctx->GetU64(4) != 0UL)
                    {
                        ctx->SetU64(6, ctx->GetU64(2));
                    }
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                FormatValue(ctx, ram, 2946644UL);
                return true;
            }

            if (NameIs(ctx, ram, 2824, 2946664UL))
            {
                // $s0 becomes a counter that stays 0 unless sub_002E4FA8 on the object returns
                // nonzero; $s2 holds the 1 used to report success.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2946684UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E4FA8(ctx, ram);
                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (found)
                {
                    ctx->SetU64(31, 2946700UL);
                    ctx->SetS32(18, 1);
                    sub_002E4FA8(ctx, ram);
                    // The second sub_002E4FA8 result replaces the object in $s1, and both later
                    // calls take it with $a1 zero; each nonzero return raises $s0, so it ends as
                    // 0, 1 or 2.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2946716UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E3FD0(ctx, ram);
                    if (ctx->GetU64(2) != 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(18));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2946732UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002E3EE8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + 1);
                    if (ctx->GetU64(2) != 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(3));
                    }
                    // Any nonzero count yields 1 and none yields 0, so -968 is chosen when at
                    // least one of the two calls returned nonzero.
                    if (ctx->GetU64(16) == 0UL)
                    {
                        ctx->SetU64(18, ctx->GetU64(0));
                    }
                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                }
                CopyChoice(ctx, ram, ctx->GetU64(16) != ctx->GetU64(0));
                return true;
            }

            if (NameIs(ctx, ram, 2848, 2946776UL))
            {
                // Runs the same two checks as the previous branch, but here $s2 stays 1 only when
                // the count reaches 2.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2946796UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E4FA8(ctx, ram);
                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (found)
                {
                    ctx->SetU64(31, 2946812UL);
                    ctx->SetS32(16, 1);
                    sub_002E4FA8(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2946832UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002E3FD0(ctx, ram);
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2946848UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002E3EE8(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(16) + 1);
                    if (ctx->GetU64(2) != 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(3));
                    }
                    // Counts below 2 clear $s2. When both calls are nonzero the count goes 1, then
                    // 2, so -968 is copied; when only the second call is nonzero the count is 1
                    // and -984 is copied.
                    ctx->SetU64(16, ctx->GetS64(16) < 2L ? 1UL : 0UL);
                    if (ctx->GetU64(16) != 0UL)
                    {
                        ctx->SetU64(18, ctx->GetU64(0));
                    }
                }
                CopyChoice(ctx, ram, ctx->GetU64(18) != ctx->GetU64(0));
                return true;
            }

            // Names sharing a 17 character prefix carry a slot number
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, StringBase + 3736);
            ctx->SetU64(31, 2946896UL);
            ctx->SetS32(6, 17);
            // sub_0047CBB0 compares only the first 17 characters ($a2) of the name with the string
            // at StringBase + 3736, and zero means they match.
            sub_0047CBB0(ctx, ram);
            bool prefixed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, StringBase);
            if (prefixed)
            {
                ctx->SetS32(5, StringBase + 3760);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The word at $sp is zeroed and its address passed in $a2, so sub_003D6C98 can
                // store the number read using the format at StringBase + 3760; a return of exactly
                // 1 counts as success.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(31, 2946928UL);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D6C98(ctx, ram);
                ctx->SetS32(3, 1);
                bool parsed = ctx->GetU64(2) == ctx->GetU64(3);
                // $v0 is cleared before the test so that a failed parse returns false with zero in
                // $v0, which the entry routine hands back.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!parsed)
                {
                    return false;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // The unsigned compare admits only 0, 1 and 2; a negative number read as unsigned
                // is huge and, like 3 or more, gets the -984 reply.
                ctx->SetU64(2, ctx->GetU64(3) < 3UL ? 1UL : 0UL);
                ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    CopyText(ctx, ram, -984, 2947036UL);
                    return true;
                }
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4));
                // Slot n is the word at object + 1064 + 4n, the same slots counted by the offset
                // 2800 branch; n = 1 reads object + 1068 and, if that is nonzero, passes the word
                // at object + 1056 to sub_002E8B20.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1064u));
                ctx->SetS32(5, StringBase);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    CopyText(ctx, ram, -984, 2947036UL);
                    return true;
                }
                ctx->SetU64(31, 2946980UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1052u));
                sub_002E8B20(ctx, ram);
                // A zero return from sub_002E8B20 selects -968, and anything else selects -984.
                CopyChoice(ctx, ram, ctx->GetU64(2) == ctx->GetU64(0));
                return true;
            }

            if (NameIs(ctx, ram, 3008, 2947012UL))
            {
                CopyText(ctx, ram, -984, 2947036UL);
                return true;
            }

            if (NameIs(ctx, ram, 3064, 2947056UL))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 340u));
                // The index at object + 340 selects a 16-byte record, and the word 368 bytes into
                // it is formatted; index 2 reads object + 32 + 368 = object + 400.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 368u));
                FormatValue(ctx, ram, 2947096UL);
                return true;
            }

            if (NameIs(ctx, ram, 3080, 2947116UL))
            {
                CopyText(ctx, ram, -968, 2947140UL);
                return true;
            }

            if (NameIs(ctx, ram, 4536, 2947160UL))
            {
                ctx->SetU64(31, 2947176UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D0448(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The helper's result in $s0 becomes the reply buffer only when it is nonzero.
                ReplaceBuffer(ctx, ram);
                return true;
            }

            if (NameIs(ctx, ram, 4520, 2947196UL))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 352u));
                CopyChoice(ctx, ram, ctx->GetU64(2) != ctx->GetU64(0));
                return true;
            }

            bool listRequested = NameIs(ctx, ram, 3096, 2947252UL);
            // $a1 holds the table base after this compare so the final check can add 3032 to it;
            // unlike NameIs, that check passes the name in $a0.
            ctx->SetS32(5, StringBase);
            if (listRequested)
            {
                ctx->SetU64(31, 2947268UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D02E8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ReplaceBuffer(ctx, ram);
                return true;
            }

            // Reached by any name no earlier branch matched; if this compare also fails nothing is
            // written and true is returned, leaving an empty reply.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2947320UL);
            ctx->SetS32(5, ctx->GetS32(5) + 3032);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 2947336UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E4FA8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, StringBase);
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    // The word at result + 4 points to an object whose own word at +4 points to a
                    // table. Each 8-byte table entry holds a signed 16-bit offset, added to that
                    // object pointer to form $a0, and 4 bytes later the address to call.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, StringBase);
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 2947380UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        // The first call uses the entry 32 bytes into the table; only a return of
                        // 2 leads to a second call through the entry 16 bytes in.
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetS32(3, 2);
                        bool isTwo = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetS32(5, StringBase);
                        if (isTwo)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                            uint secondTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 2947416UL);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                            ctx->SetS32(5, StringBase);
                        }
                    }
                }
                // The value formatted is -1 on every route through this branch, whatever the calls
                // above returned.
                ctx->SetS32(6, -1);
                FormatValue(ctx, ram, 2947436UL);
            }
            return true;
        }
    }

}
