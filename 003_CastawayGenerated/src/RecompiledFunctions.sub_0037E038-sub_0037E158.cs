/*
 * Searches a pointer list hung off an object and, for the first matching element, runs a fixed
 * chain of calls and then negates the element's second word. sub_0037E038 scans the list for an
 * element whose first word is 8 and whose second word equals its key argument. On the first match
 * it calls sub_0037E158, then sub_003685C0, sub_0038D080 (optional), sub_0036A028 and
 * sub_003685E0, in that order. sub_0037E158 walks a second table of 8-byte entries on the same
 * object and runs the same chain against that list for each entry sub_0047E0A8 accepts. All state
 * passes through CpuContext registers, emulated RAM and a 16-byte stack scratch buffer.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the object in register 4, a value in register 5 (kept in 17 and passed on) and a
        /// search key in register 6. Registers follow the MIPS layout: 29 is the stack pointer, 31
        /// the return address and 2 the result. Register 0 reads as zero, so adding it makes a
        /// plain copy.
        /// </summary>
        public static unsafe void sub_0037E038(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method returns at once, before the frame is built,
            // so no registers are saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x0037E038, ctx, ram)) return;
            // Reserves a 128-byte frame. Registers 16 to 21 are saved at offsets 32 to 112 and the
            // return address at 16. The bottom 16 bytes stay free as a scratch buffer, whose
            // address is handed to sub_003685C0 and sub_003685E0.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96ul), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80ul), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112ul), ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64ul), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48ul), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32ul), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16ul), ctx->GetU64(31));
            // The word at object+4 points to a list header: word 0 is the element count and word 4
            // is the array of element pointers.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4ul)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0ul)));
            // The count is tested as signed, so a zero or negative count skips the search and goes
            // straight to the restore.
            bool isEmpty = ctx->GetS64(2) <= 0L;
            // Register 4 is the element index and starts at 0.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isEmpty)
            {
                ctx->SetS32(19, 5439488);
                // Register 5 now holds the type code 8 that each element's first word is compared
                // against. The incoming register 5 was already copied to 17.
                ctx->SetS32(5, 8);
                // Register 21 keeps the address formed from 5439488 minus 26280 for the calls
                // after a match, and register 19 keeps the base.
                ctx->SetS32(21, ctx->GetS32(19) + -26280);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4ul)));
                while (true) {
                    // Element i sits at array + i*4. That byte offset is kept in register 20 so
                    // the same slot can be found again after the calls below.
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                    ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0ul)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0ul)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(5)))
                    {
                        // Every path reaching the loop tail must leave register 3 pointing at the
                        // list header, because the tail reads the count through it.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4ul)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4ul)));
                        // Besides the type, the element's second word must equal the key passed in
                        // register 6.
                        if (!(ctx->GetU64(2) == ctx->GetU64(6)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4ul)));
                        }
                        else
                        {
                            // sub_0037E158 receives the same object and the saved register-17
                            // value as its two arguments.
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3662004ul);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0037E158(ctx, ram);
                            // Register 19 still holds 5439488 here because sub_0037E158 saves and
                            // restores it. The result of sub_003685C0 then replaces it.
                            ctx->SetS32(4, ctx->GetS32(19) + -26280);
                            ctx->SetU64(31, 3662016ul);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_003685C0(ctx, ram);
                            // A zero in register 17 skips sub_0038D080 and leaves 0 in register 8.
                            // Otherwise register 8 gets the word at offset 76 of that call's
                            // result.
                            bool noOwner = ctx->GetU64(17) == ctx->GetU64(0);
                            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                            if (!noOwner)
                            {
                                ctx->SetU64(31, 3662032ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_0038D080(ctx, ram);
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 76ul)));
                            }
                            else
                            {
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            // Re-reads the header and array and takes word 8 of the element at the
                            // saved offset into register 5. Registers 4 to 8 are set up for
                            // sub_0036A028, with register 7 fixed at -1.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4ul)));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(7, -1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4ul)));
                            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0ul)));
                            ctx->SetU64(31, 3662080ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8ul)));
                            sub_0036A028(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 3662096ul);
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            // Gets the same address as sub_003685C0, that call's saved result, and
                            // the same scratch buffer.
                            sub_003685E0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4ul)));
                            // Negates the matched element's second word: a key of 5 becomes -5, so
                            // a later search for 5 no longer matches it. A key of 0 stays 0.
                            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4ul), ctx->GetU32(2));
                            // Only the first matching element is handled per call.
                            break;
                        }
                    }
                    // Both sides of the index-versus-count test are signed, and the count is
                    // re-read every pass. With a count of 3, indexes 0, 1 and 2 are visited, then
                    // 3 < 3 fails and the loop ends.
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0ul)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // The array pointer is reloaded because the comparison overwrote register 2.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4ul)));
                }
            }
            // Restores the saved registers and return address from the same offsets, frees the 128
            // bytes and hands register 31 to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112ul)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96ul)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80ul)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64ul)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48ul)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32ul)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16ul)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Takes the object in register 4 (kept in 17) and a value in register 5 (kept in 19). The
        /// table's count is at object+40 and its 8-byte entries start at the pointer at object+44.
        /// Word 0 of an entry goes to sub_0047E0A8 and word 4 serves as an id.
        /// </summary>
        public static unsafe void sub_0037E158(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0037E158, ctx, ram)) return;
            // A 176-byte frame: registers 16 to 23 and 30 are saved at offsets 32 to 160 and the
            // return address at 16. The bottom 16 bytes are again scratch for sub_003685C0 and
            // sub_003685E0.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160ul), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144ul), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112ul), ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128ul), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96ul), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80ul), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64ul), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48ul), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32ul), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16ul), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40ul)));
            // A zero or negative signed count skips the walk.
            bool isEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!isEmpty)
            {
                // Register 30 plus 1224 becomes the second argument to sub_0047E0A8. Register 23
                // is the base of the address used by the call chain.
                ctx->SetS32(30, 5111808);
                ctx->SetS32(23, 5439488);
                ctx->SetS32(3, (int)((uint)ctx->GetU32(16) << 3));
                while (true) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44ul)));
                    ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
                    // Entry i sits at table + i*8. Its byte offset is kept in register 21 for the
                    // negation at the end of the pass.
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4ul)));
                    // An entry with a negative id ends the whole walk, so ids negated below stop
                    // any later walk at that entry.
                    if (ctx->GetS64(2) < 0L) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0ul)));
                    ctx->SetS32(5, ctx->GetS32(30) + 1224);
                    ctx->SetU64(31, 3662288ul);
                    // Keeps i+1 in register 22 because register 16 is overwritten by
                    // sub_003685C0's result on a match. The loop tail takes the index back from
                    // 22.
                    ctx->SetS32(22, ctx->GetS32(16) + 1);
                    sub_0047E0A8(ctx, ram);
                    // When sub_0047E0A8 returns zero, the entry is skipped and its id is not
                    // negated.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40ul)));
                    }
                    else
                    {
                        // Registers 5 and 8 point at the list header at object+4, the same list
                        // sub_0037E038 searches. Register 7 gets this entry's id and register 6 is
                        // the inner index j, starting at 0.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4ul)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44ul)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0ul)));
                        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                        // An empty or negative-count list skips the search, but the entry's id is
                        // still negated below.
                        bool noEntries = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4ul)));
                        bool matched = false;
                        if (!noEntries)
                        {
                            // Register 9 holds the type code 8. Register 4 and register 20 end up
                            // with the same call-chain address as in sub_0037E038.
                            ctx->SetS32(9, 8);
                            ctx->SetS32(4, 5439488);
                            ctx->SetS32(20, ctx->GetS32(23) + -26280);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4ul)));
                            while (true) {
                                // Element j sits at array + j*4, and that offset is kept in
                                // register 18.
                                ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 2));
                                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0ul)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0ul)));
                                bool typeMismatch = !(ctx->GetU64(2) == ctx->GetU64(9));
                                // Register 5 is reset to the list header each pass because the
                                // tail reads the count through it.
                                ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
                                if (!typeMismatch)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4ul)));
                                    bool idMismatch = !(ctx->GetU64(2) == ctx->GetU64(7));
                                    // j is advanced before the id test, so on an id mismatch the
                                    // tail already sees the new index. The type-mismatch branch
                                    // advances j separately.
                                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                                    if (!idMismatch)
                                    {
                                        ctx->SetS32(4, ctx->GetS32(4) + -26280);
                                        ctx->SetU64(31, 3662396ul);
                                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_003685C0(ctx, ram);
                                        // Register 19 plays the role that register 17 has in
                                        // sub_0037E038: it decides whether sub_0038D080 runs and
                                        // goes to sub_0036A028 in register 6.
                                        bool noOwner = ctx->GetU64(19) == ctx->GetU64(0);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        if (!noOwner)
                                        {
                                            ctx->SetU64(31, 3662412ul);
                                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                            sub_0038D080(ctx, ram);
                                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 76ul)));
                                        }
                                        else
                                        {
                                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                        }
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4ul)));
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetS32(7, -1);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4ul)));
                                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0ul)));
                                        ctx->SetU64(31, 3662460ul);
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8ul)));
                                        sub_0036A028(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3662476ul);
                                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_003685E0(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44ul)));
                                        // The table pointer was just loaded, so the unmatched path
                                        // must load it after the loop instead.
                                        matched = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0ul)));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                                // The inner loop ends when j reaches the signed count: with a
                                // count of 2 it visits j = 0 and 1.
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4ul)));
                            }
                        }
                        if (!matched)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44ul)));
                        }
                        // Negates entry i's id whether or not a list element matched: 7 becomes
                        // -7, and a later walk stops there. An id of 0 stays 0 and does not stop a
                        // walk.
                        ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4ul)));
                        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4ul), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40ul)));
                    }
                    // i is restored from register 22, and the walk continues while i+1 < count.
                    // With a count of 4 it ends after i = 3.
                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(16) << 3));
                }
            }
            // Restores the saved registers and return address, frees the 176 bytes and passes
            // register 31 to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160ul)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144ul)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128ul)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112ul)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96ul)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80ul)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64ul)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48ul)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32ul)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16ul)));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}
