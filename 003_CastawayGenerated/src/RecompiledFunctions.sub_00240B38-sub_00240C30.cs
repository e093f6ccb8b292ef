/*
 * Two routines work on a guest-memory structure whose word at +12 leads to a set of linked nodes.
 * The structure has a header that starts at +4 and a count word at +20. Register state is held in
 * CpuContext, and guest memory is reached through Ps2Memory. sub_00240B38 exchanges the contents
 * of two such structures and repoints the +8 link of each moved lead node at its new owner's +4.
 * sub_00240C30 searches one structure for a signed 32-bit key by following node links at +0 and
 * +4. It then either reports the node that stopped the search or allocates a node, copies an
 * 8-byte value into it, passes it to sub_0046B658 and raises the count. In both, arguments arrive
 * in registers 4 to 6, register 29 is the stack pointer, and control leaves through
 * RuntimeDispatcher.OnReturn with register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Swaps the structures addressed by registers 4 and 5. The +20 word and +0 byte are always
        /// exchanged. How the +4, +8 and +12 words are handled depends on which +12 words are zero.
        /// A side left empty gets +4 and +8 pointing at its own +4 and a zero +12. Copying headers
        /// verbatim would leave a moved node's +8 pointing into the other structure.
        /// </summary>
        public static unsafe void sub_00240B38(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped entirely.
            if (RuntimeDispatcher.CheckEntry(0x00240B38, ctx, ram)) return;
            // Register 7 becomes the second structure and register 6 the first, which frees
            // registers 4 and 5 to hold header addresses later.
            ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            // Both +20 words are read into registers 2 and 3 before either is written, so the
            // exchange needs no extra slot; the +0 bytes below are swapped the same way.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 20ul)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 20ul)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 20ul), (uint)(ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 20ul), (uint)(ctx->GetU32(3)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7))));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6))));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(6)), (byte)(ctx->GetU32(2)));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(7)), (byte)(ctx->GetU32(3)));
            // Tests the first structure's +12 word; zero selects the branch where only the second
            // may need moving.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 12ul)));
            var _b = (ctx->GetU64(2) == ctx->GetU64(0));
            // Reserves a 32-byte frame that the body never touches; it is released before
            // returning.
            ctx->SetS32(29, (ctx->GetS32(29) + -32));
            if (!_b)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul)));
                var _c = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 4 becomes first+4, the value the first structure's lead node must hold
                // at +8 after the swap.
                ctx->SetS32(4, (ctx->GetS32(6) + 4));
                if (!_c)
                {
                    // Both are non-empty, so +4, +8 and +12 are exchanged word by word and each
                    // lead node is then relinked.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4ul)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4ul)));
                    ctx->SetS32(5, (ctx->GetS32(7) + 4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4ul), (uint)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4ul), (uint)(ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8ul)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8ul), (uint)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 8ul), (uint)(ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 12ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12ul), (uint)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul), (uint)(ctx->GetU32(3)));
                    // Re-reads +12 after the exchange, so the node relinked is the one the first
                    // structure now owns; a node that came from the second gets first+4 at its +8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 12ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8ul), (uint)(ctx->GetU32(4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8ul), (uint)(ctx->GetU32(5)));
                }
                else
                {
                    // Only the first is non-empty. Its three header words move into the second,
                    // and the moved lead node's +8 becomes second+4 from register 5. The first is
                    // then reset to empty.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4ul)));
                    ctx->SetS32(5, (ctx->GetS32(7) + 4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4ul), (uint)(ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 8ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 8ul), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 12ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul), (uint)(ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8ul), (uint)(ctx->GetU32(5)));
                    // The reset uses register 4, which is first+4, so the emptied header's +4 and
                    // +8 point at itself and +12 is zero.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8ul), (uint)(ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12ul), (uint)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4ul), (uint)(ctx->GetU32(4)));
                }
            }
            else
            {
                // The first is empty; if the second is empty too, only the +20 word and +0 byte
                // end up exchanged.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul)));
                var _f = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, (ctx->GetS32(6) + 4));
                if (!_f)
                {
                    // Mirrors the case above. The second's header moves into the first, the lead
                    // node links back to first+4 in register 5, and the second is reset to point
                    // at its own +4 held in register 4.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4ul)));
                    ctx->SetS32(4, (ctx->GetS32(7) + 4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4ul), (uint)(ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8ul), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12ul), (uint)(ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8ul), (uint)(ctx->GetU32(5)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 8ul), (uint)(ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 12ul), (uint)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4ul), (uint)(ctx->GetU32(4)));
                }
            }
            ctx->SetS32(29, (ctx->GetS32(29) + 32));
            // Leaves through the dispatcher to the address in register 31, which this routine
            // never changes.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Looks up or inserts a key in the structure at register 5. Register 6 points to an 8-byte
        /// value whose first word is the signed key, and register 4 points to a two-word result.
        /// The result pointer is returned in register 2. Result+0 holds the node found or created,
        /// and result+4 holds 1 after an insert or 0 when an existing node is reported.
        /// </summary>
        public static unsafe void sub_00240C30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00240C30, ctx, ram)) return;
            // Opens a 144-byte frame and saves registers 16 to 22 as 128-bit values plus the
            // 64-bit return address, so the callees below may clobber them; the same offsets
            // restore them at the end.
            ctx->SetS32(29, (ctx->GetS32(29) + -144));
            // Register 2 starts at 1, so an empty structure (zero at +12) skips the loop and takes
            // the not-less branch below with register 17 still at the structure's +4.
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112ul), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96ul), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48ul), ctx->GetVec(21));
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32ul), ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128ul), ctx->GetVec(16));
            ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80ul), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64ul), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16ul), ctx->GetU64(31));
            // Register 3 walks the nodes starting from the +12 word, and register 17 records the
            // last node visited, starting at the header address +4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12ul)));
            var _b = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(17, (ctx->GetS32(18) + 4));
            if (!_b)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 16ul)));
                // When the key is less than a node's +16 word, the loop follows that node's +4
                // link; otherwise it follows the +0 link, stopping at a zero link. For example,
                // key 5 against node keys 8 then 3 goes via +4 then +0. The last comparison stays
                // in register 2 after the loop.
                while (true)
                {
                    // Both words were sign-extended by the 32-bit loads, so this 64-bit test
                    // compares them as signed ints.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    var _c = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
                    if (!_c)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 4ul)));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)))));
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)) + 16ul)));
                }
            }
            // Zero means the key was not less than the last node visited, so that node goes
            // straight to the existence test; nonzero leads first to the +8 check below.
            var _e = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, (ctx->GetU64(17) + ctx->GetU64(0)));
            var _allocated = false;
            var _exists = false;
            if (!(_e))
            {
                // If the last node equals the structure's +8 word, a new node is created at once
                // under it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8ul)));
                var _f = (ctx->GetU64(17) == ctx->GetU64(2));
                ctx->SetS32(19, (ctx->GetS32(18) + 4));
                if (!_f)
                {
                    ctx->SetU64(31, 2362548ul);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // Otherwise sub_0046BE68 receives that node, and its register 2 result
                    // replaces register 17 for the existence test. Register 20 keeps the original
                    // node as the insertion parent.
                    sub_0046BE68(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else
                {
                    // The flag in register 20 stays 0 when the parent is the header. It becomes 1
                    // only when the key is not less than the parent's +16 word.
                    var _g = (ctx->GetU64(17) == ctx->GetU64(19));
                    ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!(_g))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)) + 16ul)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                        var _h = ctx->GetU64(2) == ctx->GetU64(0);
                        if (_h)
                        {
                            ctx->SetS32(20, 1);
                        }
                    }
                    // Calls sub_003C0748 with 24 in register 4, zeros in registers 6 and 7, and
                    // the constants shown in registers 5, 8 and 9; its register 2 result becomes
                    // the new node in register 16.
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(8, 4980736);
                    ctx->SetS32(8, (ctx->GetS32(8) + -30088));
                    ctx->SetS32(9, 209);
                    ctx->SetS32(5, (ctx->GetS32(5) + -30096));
                    ctx->SetS32(4, 24);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2362620ul);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // The left/right load and store pairs copy the 8 bytes at the value pointer
                    // into node+16 through node+23 without needing either address to be 8-byte
                    // aligned.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((ctx->GetU32(22)) + 7ul));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(22)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((ctx->GetU32(16)) + 23ul));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((ctx->GetU32(16)) + 16ul));
                    // Stages the arguments for sub_0046B658: register 5 holds the parent, register
                    // 6 the header address and register 7 the flag.
                    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(20) + ctx->GetU64(0)));
                    // Skips the existence test; _exists stays false, so the insert tail runs.
                    _allocated = true;
                }
            }
            if (!_allocated)
            {
                // If the node's +16 word is not less than the key, that node is reported and
                // nothing is inserted.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16ul)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(22)))));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                var _i = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(19, (ctx->GetS32(18) + 4));
                if (_i)
                {
                    _exists = true;
                }
                else
                {
                    // Applies the same flag rule as above, computed into register 17 against
                    // register 20, the node the search stopped at.
                    var _j = (ctx->GetU64(20) == ctx->GetU64(19));
                    ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!(_j))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 16ul)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        var _k = ctx->GetU64(2) == ctx->GetU64(0);
                        if (_k)
                        {
                            ctx->SetS32(17, 1);
                        }
                    }
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(8, 4980736);
                    ctx->SetS32(8, (ctx->GetS32(8) + -30088));
                    ctx->SetS32(9, 209);
                    ctx->SetS32(5, (ctx->GetS32(5) + -30096));
                    ctx->SetS32(4, 24);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2362736ul);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003C0748(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((ctx->GetU32(22)) + 7ul));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(22)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((ctx->GetU32(16)) + 23ul));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((ctx->GetU32(16)) + 16ul));
                    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                }
            }
            // The new node goes to sub_0046B658 in register 4 with the staged parent, header and
            // flag, and then the count at +20 is incremented.
            if (!_exists)
            {
                ctx->SetU64(31, 2362776ul);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0046B658(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 20ul)));
                ctx->SetS32(3, 1);
                // The new node is also stored in the frame's first word, at the stack pointer.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(16)));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 20ul), (uint)(ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21)), (uint)(ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4ul), (uint)(ctx->GetU32(3)));
            }
            else
            {
                // For an existing node, result+0 is that node and result+4 is 0, and the count is
                // left unchanged.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21)), (uint)(ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4ul), (uint)(ctx->GetU32(0)));
            }
            // Returns the result pointer in register 2, then restores the saved registers and
            // releases the frame.
            ctx->SetU64(2, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128ul)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112ul)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96ul)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80ul)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64ul)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48ul)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32ul)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16ul)));
            ctx->SetS32(29, (ctx->GetS32(29) + 144));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
