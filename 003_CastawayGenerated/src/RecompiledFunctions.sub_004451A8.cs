/*
 * Reads a stream of words in chunks through indirect calls on a stream object, and adds one delta
 * to the memory words each entry names. Arguments arrive in context slots: 4 is a base address, 5
 * the delta, 6 the stream object, 7 a start value, and 8 a header whose words at offsets 12 and 16
 * give a start addend and a byte size. A first indirect call must return the position passed to
 * it, or the result is 0; otherwise every entry is processed and the result is 1. The frame's
 * first 84 bytes hold a 16-word buffer, then read index, buffered count, words left, stream object
 * and end flag.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns its result in slot 2 and leaves through RuntimeDispatcher.OnReturn with the saved
    /// slot 31. Slots 16 to 23 and 31 are put back before that, while slots 2 to 8 are left
    /// changed.
    /// </summary>
    public static unsafe void sub_004451A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before slot 29 is moved, so
        // nothing needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(0x0044_51A8u, ctx, ram)) return;
        // Reserves 240 bytes. The saves at offsets 96 to 224 and the scratch area at 0 to 83 all
        // lie inside it, so this must stay in step with the +240 at the end.
        ctx->SetS32(29, ctx->GetS32(29) + (-240));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        // The incoming arguments are copied into slots 16 to 22 because those are saved and
        // restored here, while slots 4 to 8 are reused to pass new arguments. Slot 17 keeps the
        // stream object, 18 the delta, 22 the base, 16 the start value and 19 the header.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        // The arguments for sub_0047C480 are the frame start, 0 and 84. The 84 bytes span the
        // 64-byte buffer plus the five words at offsets 64 to 80, and the index at 64 and count at
        // 68 are read below before this method stores to them.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 84);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // Slot 31 is loaded with a link value before each call, which is why the incoming slot 31
        // was saved at offset 96 first.
        ctx->SetU64(31, 4477432u);
        // Slot 20 starts at 0 and is the value returned if the first indirect call fails its
        // check.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // For the first indirect call, the method table comes from the stream object at offset 40
        // and the target from table offset 44. The signed 16-bit value at table offset 40 is added
        // to the object pointer to form the first argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        // The position passed as the second argument is the start value plus the header word at
        // offset 12; for example, start 0x100 and header value 0x20 give 0x120. The third argument
        // in slot 6 is 0.
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        uint module_id = ctx->GetU32(2);
        ctx->SetU64(31, 4477468u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(module_id, ctx, ram);
        // The call's result in slot 2 must equal that position. Any other value skips all
        // processing and returns 0, taken from slot 20.
        bool should_branch = ctx->GetU64(16) != ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        if (!should_branch)
        {
            // The header word at offset 16 is a byte size, and shifting right by 2 turns it into a
            // word count. A size of 100 means 25 words, and 1 to 3 trailing bytes are dropped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->SetS32(8, (int)(ctx->GetU32(2) >> 2));
            // The stream object is kept at frame offset 76 so the refill code inside the loop can
            // still reach it after slot 17 is reused.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(17));
            // This is an unsigned compare of read index against buffered count. While the index is
            // below the count, a word is taken from the buffer with no refill.
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            should_branch = ctx->GetU64(3) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(8));
            bool write_flag = false;
            if (!should_branch)
            {
                // A refill asks for at most 16 words, which is 64 bytes and the size of the
                // buffer. With 25 words left, the first request is 16 words and the next is 9; a
                // count of 0 skips the call.
                ctx->SetU64(2, (ulong)(ctx->GetU64(8) < 17 ? 1 : 0));
                ctx->SetS32(6, 16);
                if (ctx->GetU64(2) != 0) { ctx->SetU64(6, ctx->GetU64(8)); }
                should_branch = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                if (!should_branch)
                {
                    // The read call uses the table entry at offset 28 with the signed adjustment
                    // at offset 24. It passes the frame start as destination and the byte count in
                    // slot 6.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint module_id2 = ctx->GetU32(2);
                    ctx->SetU64(31, 4477560u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(module_id2, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                    // The returned byte count divided by 4 becomes the buffered count, the index
                    // resets to 0, and the words left drop by that amount. For example, 64 bytes
                    // returned leaves 25 - 16 = 9.
                    ctx->SetS32(6, (int)(ctx->GetU32(2) >> 2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(6));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                // If the buffer is still empty after the refill, for example because the read
                // returned 0, the flag at offset 80 is set to 1 and no word is fetched, so slot 19
                // stays 0.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                should_branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                write_flag = should_branch;
            }
            if (write_flag)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
            }
            else
            {
                // Fetches buffer[index] from the frame (slot 16 holds the frame start) into slot
                // 19 and advances the stored index by one.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(3));
            }
            // A set end flag means there was no first word, so the loop is skipped and the method
            // returns 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            should_branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            if (!should_branch)
            {
                // Slot 20 becomes a mask that clears the two low bits. Slot 21 holds 1 for the tag
                // compare and the flag value, and slot 23 holds the 16-word refill cap.
                ctx->SetS32(20, -65536);
                ctx->SetS32(21, 1);
                ctx->SetS32(23, 16);
                ctx->SetU64(20, ctx->GetU64(20) | 65532u);
                while (true)
                {
                    // The two low bits of each stream word pick the entry kind, and the target
                    // address is the base plus the whole word, low bits included.
                    ctx->SetU64(4, ctx->GetU64(3) & 3u);
                    should_branch = ctx->GetU64(4) == ctx->GetU64(21);
                    ctx->SetS32(5, ctx->GetS32(22) + ctx->GetS32(3));
                    bool skip_reload = false;
                    if (!should_branch)
                    {
                        should_branch = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, 2);
                        if (!should_branch)
                        {
                            should_branch = ctx->GetU64(4) == ctx->GetU64(2);
                            ctx->SetS32(2, 3);
                            if (should_branch)
                            {
                                // Tag 2 adds the delta to two consecutive words at the aligned
                                // address. With a 4-aligned base, word 0x106 touches base+0x104
                                // and base+0x108.
                                ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(20));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                            }
                            else
                            {
                                should_branch = ctx->GetU64(4) == ctx->GetU64(2);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                if (should_branch)
                                {
                                    // Tag 3 does the same for three consecutive words, at offsets
                                    // 0, 4 and 8 from the aligned address.
                                    ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(20));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(2));
                                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
                                }
                                else
                                {
                                    // The read index is already in slot 2 from the load just
                                    // above, so the usual reload after the tag handling is
                                    // skipped.
                                    ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
                                    skip_reload = true;
                                }
                            }
                        }
                        else
                        {
                            // Tag 0 adds the delta to the single word at the base plus the stream
                            // word; no mask is needed because the low bits are zero.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        }
                    }
                    else
                    {
                        // Tag 1 starts a run, and the word shifted right by 2 is its count. The
                        // next stream word, fetched with the same refill steps, gives the offset
                        // of the first of the count consecutive words.
                        ctx->SetS32(16, (int)(ctx->GetU32(3) >> 2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                        should_branch = ctx->GetU64(2) != ctx->GetU64(0);
                        // Slot 19 stays 0 if the stream ends here, so the run then starts at the
                        // base itself.
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        bool skip_fetch = false;
                        if (!should_branch)
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 17 ? 1 : 0));
                            // This is the same cap as the first refill: the words left, limited to
                            // the 16 held in slot 23.
                            if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(23)); }
                            should_branch = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                            if (!should_branch)
                            {
                                ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                                uint module_id3 = ctx->GetU32(2);
                                ctx->SetU64(31, 4477800u);
                                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(module_id3, ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                                ctx->SetS32(6, (int)(ctx->GetU32(2) >> 2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(6));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // When the stream is exhausted, the flag at offset 80 is set from
                                // slot 21 and the fetch is skipped, which makes the outer loop
                                // stop after this run.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(21));
                                skip_fetch = true;
                            }
                        }
                        if (!skip_fetch)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                            ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                            ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                            ctx->SetS32(3, ctx->GetS32(3) + 1);
                            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(3));
                        }
                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                        // As a worked run, word 0xD gives count 3, and a following word 0x200
                        // makes the loop add the delta to base+0x208, base+0x204 and base+0x200,
                        // last word first.
                        ctx->SetS32(5, ctx->GetS32(22) + ctx->GetS32(19));
                        should_branch = ctx->GetU64(2) == ctx->GetU64(0);
                        // Slot 16 becomes count minus one, so slot 16 times 4 plus the run start
                        // addresses the last word. A count of 0 skips the loop.
                        ctx->SetS32(16, ctx->GetS32(16) - 1);
                        if (!should_branch)
                        {
                            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(5));
                            while (true)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) - 1);
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                // The test uses the count before its decrement, so the loop runs
                                // exactly count times.
                                should_branch = ctx->GetU64(3) != ctx->GetU64(0);
                                ctx->SetS32(4, ctx->GetS32(4) - 4);
                                if (!should_branch) { break; }
                            }
                        }
                    }
                    if (!skip_reload)
                    {
                        // After each entry the next stream word is fetched into slot 17, with the
                        // same empty-buffer refill, and it becomes the word decoded at the top of
                        // the loop.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                    should_branch = ctx->GetU64(2) != ctx->GetU64(0);
                    // Slot 17 stays 0 when the stream is exhausted. That value is never decoded,
                    // because the set flag ends the loop first.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    bool skip_fetch2 = false;
                    if (!should_branch)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < 17 ? 1 : 0));
                        if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(23)); }
                        should_branch = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
                        if (!should_branch)
                        {
                            ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                            uint module_id4 = ctx->GetU32(2);
                            ctx->SetU64(31, 4478076u);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(module_id4, ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
                            ctx->SetS32(6, (int)(ctx->GetU32(2) >> 2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(3));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(21));
                            skip_fetch2 = true;
                        }
                    }
                    if (!skip_fetch2)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(3));
                    }
                    // The loop ends only when the end flag is set, so an entry taken from the last
                    // buffered word is still processed before the exit.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    should_branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!should_branch) { break; }
                }
            }
            // Every path that got past the first check returns 1 in slot 2.
            ctx->SetS32(20, 1);
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        }
        // Restores the saved slots from the same offsets the prologue used and releases the
        // 240-byte frame before handing the saved link value to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
