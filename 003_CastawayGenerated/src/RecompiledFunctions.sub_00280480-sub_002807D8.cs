/*
 * Helper routines that work on objects in emulated PS2 memory through a CpuContext register file.
 * Arguments arrive in registers 4 to 7 and results leave in register 2; register 29 is the stack
 * pointer, register 31 holds the return address, and register 0 is read as zero. Routines begin
 * with RuntimeDispatcher.CheckEntry, which can end them early, and finish through
 * RuntimeDispatcher.OnReturn. Three are change-only setters for the words at offsets 136, 172 and
 * 176, and one reads offset 176. The rest manage a pool of 64 24-byte nodes built by sub_00280568:
 * the object keeps an active list's head (word 0) and tail (word 4), sorted by node word 8, plus a
 * free-list head (word 8). sub_002806D8 moves a node from free to active, sub_002807D8 moves it
 * back, and sub_00280628 walks the nodes calling a routine for each.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /* 00280480    8 */
    public static unsafe void sub_00280480(CpuContext* ctx, byte* ram)
    {
        // Change-only setter for the word at offset 136 of the object in register 4; the new value
        // is in register 5. If the stored word already equals it, nothing is written or called.
        // Otherwise the word is updated first, then a 48-byte frame serves as a buffer for two
        // calls.
        if (RuntimeDispatcher.CheckEntry(2622592, ctx, ram)) return;
        // Reserves 48 bytes. Offset 32 keeps register 31 because the calls below overwrite it, and
        // the frame start is the buffer passed in register 4.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136));
        // Register 31 is reloaded before the branch so the unchanged case can return straight away
        // with the caller's address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        if (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
            // The new value is stored before any call, so the callees see the updated field.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136, ctx->GetU32(5));
            // Zero and non-zero values choose between two constants for register 6 (4980736 plus
            // 2248, or plus 2152). Register 5 gets the same constant (plus 2456) on both paths,
            // and register 4 points at the stack buffer.
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, 4980736);
                ctx->SetS32(6, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + 2456);
                ctx->SetS32(6, ctx->GetS32(6) + 2248);
                // Register 31 is set to the point to continue at, since the callee returns through
                // it.
                ctx->SetU64(31, 2622644);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                sub_003D6990(ctx, ram);

                ctx->SetS32(2, 5308416);
            }
            else
            {
                ctx->SetS32(5, 4980736);
                ctx->SetS32(6, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + 2456);
                ctx->SetS32(6, ctx->GetS32(6) + 2152);
                ctx->SetU64(31, 2622676);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));

                sub_003D6990(ctx, ram);

                ctx->SetS32(2, 5308416);
            }

            ctx->SetS32(5, 4980736);
            // Register 2 was set to 5308416 on both paths; the word at that base plus 20124
            // becomes the first argument of sub_00344AE0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124));
            ctx->SetS32(5, ctx->GetS32(5) + 2464);
            // The buffer address (the stack pointer) is stored at frame offset 16, and register 9
            // then points at that slot, so sub_00344AE0 receives the buffer indirectly. Registers
            // 6 and 7 are zero and register 8 is 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(29));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 1);
            ctx->SetU64(31, 2622716);
            ctx->SetS32(9, ctx->GetS32(29) + 16);

            sub_00344AE0(ctx, ram);

            // Register 31 is reloaded because the calls overwrote it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        }

        // The 48-byte frame is released on both paths before returning.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* 00280508    4 */
    public static unsafe void sub_00280508(CpuContext* ctx, byte* ram)
    {
        // Getter with no stack frame: returns in register 2 the word at offset 176 of the object
        // in register 4, the field that sub_00280538 sets.
        if (RuntimeDispatcher.CheckEntry(2622728, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* 00280510    8 */
    public static unsafe void sub_00280510(CpuContext* ctx, byte* ram)
    {
        // Change-only setter for the word at offset 172. If it differs from register 5, the value
        // is stored and sub_00279220 is called with registers 4 and 5 still holding the object and
        // the new value; an equal value returns at once.
        if (RuntimeDispatcher.CheckEntry(2622736, ctx, ram)) return;
        // The 16-byte frame only keeps register 31 across the call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 172));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
            ctx->SetU64(31, 2622764);
            // The store comes before the call, so sub_00279220 reads the new value from the
            // object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 172, ctx->GetU32(5));

            sub_00279220(ctx, ram);

            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* 00280538    8 */
    public static unsafe void sub_00280538(CpuContext* ctx, byte* ram)
    {
        // Same change-only pattern as sub_00280510, but for offset 176, which sub_00280508 reads.
        // Both setters end in sub_00279220, so a change to either field triggers it.
        if (RuntimeDispatcher.CheckEntry(2622776, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!(ctx->GetU64(2) == ctx->GetU64(5)))
        {
            ctx->SetU64(31, 2622804);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 176, ctx->GetU32(5));

            sub_00279220(ctx, ram);

            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* 00280560    4 */
    public static unsafe void sub_00280560(CpuContext* ctx, byte* ram)
    {
        // Raises the stack pointer by 16 and continues into sub_00280568 without returning itself.
        // sub_00280568 builds its 96-byte frame from the raised pointer and performs the return
        // through register 31.
        if (RuntimeDispatcher.CheckEntry(2622816, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        sub_00280568(ctx, ram);
    }

    /* 00280568    40 */
    public static unsafe void sub_00280568(CpuContext* ctx, byte* ram)
    {
        // Initialises the object in register 4 and returns it in register 2. Word 12 gets a
        // constant address, and the active head, tail and free head are cleared. Then 64 nodes are
        // created and chained onto the free list.
        if (RuntimeDispatcher.CheckEntry(2622824, ctx, ram)) return;
        // The full 128-bit values of registers 16 to 20 are saved here and restored before return.
        // These registers hold the object, counter, previous node and node constants across the
        // sub_003C03B0 calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22096);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        // Register 19 (75) and register 20 (4980736 plus 22264) are the values every new node gets
        // at offsets 8 and 20.
        ctx->SetS32(19, 75);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(20, ctx->GetS32(3) + 22264);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
        // The counter starts at 63 and is tested after the decrement, so the loop runs 64 times,
        // for counts 63 down to 0.
        ctx->SetS32(17, 63);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        do
        {
            ctx->SetU64(31, 2622912);
            // sub_003C03B0 is called with 24 in register 4, and its result in register 2 is used
            // as the new node. All six of its words, offsets 0 to 20, are written below.
            ctx->SetS32(4, 24);

            sub_003C03B0(ctx, ram);

            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // The free-list head is read so the branch below can tell the first node apart from
            // later ones.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));
            // The first node becomes the free-list head; each later node is linked after the
            // previous one, with word 4 as next and word 0 as prev. Example: after three passes
            // the head is A, A.next is B, B.prev is A, B.next is C, and C.next stays 0.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(18));
            }

            ctx->SetS32(17, ctx->GetS32(17) + -1);
            // The new node becomes the previous node for the next pass; no tail pointer is stored
            // for the free list.
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        }
        while (ctx->GetS64(17) >= 0);
        // The object pointer is returned in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* 00280628    16 */
    public static unsafe void sub_00280628(CpuContext* ctx, byte* ram)
    {
        // Walks the nodes of the object in register 4, calling a routine for each node with 3 in
        // register 5. Afterwards, if bit 0 of register 5 was set, sub_003C0480 is called on the
        // object.
        if (RuntimeDispatcher.CheckEntry(2623016, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22096);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Word 12 is reset to the same constant address sub_00280568 stores, before any node
        // routine runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        // When the active list is non-empty, the free list is spliced after its tail (tail.next
        // gets the free head, the free head's prev gets the tail), and the walk starts at the
        // active head. Otherwise the walk starts at the free head.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        }

        // Bit 0 of the second argument is kept in register 18 because register 5 is overwritten
        // for each call.
        ctx->SetU64(18, ctx->GetU64(5) & 1);
        do
        {
            bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
            // The next pointer is read before the call, so the walk continues with the link the
            // node had beforehand.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
            if (!isNull)
            {
                // Word 20 of the node points to a record. The signed 16-bit value at its offset 8
                // is added to the node address to form register 4, and the word at its offset 12
                // is the address called. Example: an offset of -4 passes the node address minus 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                var __callee = ctx->GetU32(3);
                ctx->SetU64(31, 2623128);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect(__callee, ctx, ram);
            }

            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        }
        while (!(ctx->GetU64(6) == ctx->GetU64(0)));
        // If bit 0 was clear, only the saved registers are restored; otherwise sub_003C0480 is
        // first called with the object pointer.
        if ((ctx->GetU64(18) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        else
        {
            ctx->SetU64(31, 2623156);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            sub_003C0480(ctx, ram);

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* 002806d8    68 */
    public static unsafe void sub_002806D8(CpuContext* ctx, byte* ram)
    {
        // Takes a node from the free list and inserts it into the active list, storing register 5
        // at node offset 8, register 6 at offset 12 and register 7 at offset 16. Returns 1 in
        // register 2, or 0 if the free list is empty or an active node's word 12 already equals
        // register 6. There is no frame or call, so register 31 is used directly.
        if (RuntimeDispatcher.CheckEntry(2623192, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        // An empty free list means all 64 nodes are in use; the routine returns 0 without touching
        // either list.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            }
            else
            {
                // Duplicate check: walks the active list by word 4, comparing each node's word 12
                // with register 6. A match returns 0 before any node is taken.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                while (true)
                {
                    if ((ctx->GetU64(2) == ctx->GetU64(6)))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    if ((ctx->GetU64(3) == ctx->GetU64(0)))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                }

                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            }

            // Pops the free-list head into register 8. Word 8 of the object moves to the head's
            // next, and the new head, if any, gets a zero prev.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
            }

            // The fields are filled before linking; word 8 is the sort value the insertion below
            // compares.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 16, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // An empty active list takes the node as both head and tail, with both links zero.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));
            }
            else
            {
                // Register 6 is an inserted flag that ends the loop. The list is kept in ascending
                // order of word 8, compared as signed values.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                while (true)
                {
                    // The node goes before the first node whose word 8 is strictly greater, so
                    // equal values keep insertion order. Example: with 10 and 20 in the list, a
                    // new 15 goes before 20, and a new 20 goes after the existing 20 at the tail.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0));
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // No greater value has been found yet. If the current node is the tail,
                        // the new node is appended and becomes the tail; otherwise the loop moves
                        // on.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(8));
                            ctx->SetS32(6, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));
                        }
                    }
                    else
                    {
                        // Insert before the current node. The new node takes its prev; a zero prev
                        // makes the new node the head, otherwise the old prev's next points at it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                        if ((ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0, ctx->GetU32(0));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));
                        }

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(3));
                        ctx->SetS32(6, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(8));
                    }

                    // After an append, the current node's next is the new node, but the set flag
                    // ends the loop anyway.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    if (!(ctx->GetU64(6) == ctx->GetU64(0)) || (ctx->GetU64(3) == ctx->GetU64(0)))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                }
            }

            ctx->SetS32(2, 1);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /* 002807d8    120 */
    public static unsafe void sub_002807D8(CpuContext* ctx, byte* ram)
    {
        // Finds the first active node whose word 12 equals register 5, unlinks it and pushes it
        // onto the free list, returning 1. Returns 0 if the active list is empty or has no match.
        if (RuntimeDispatcher.CheckEntry(2623448, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
        // 75 is the word 8 value the freed node is reset to, the same value sub_00280568 gives new
        // nodes.
        ctx->SetS32(7, 75);
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            while (true)
            {
                // The next pointer is read before the key test so the loop can advance with it
                // when the key differs.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                if ((ctx->GetU64(2) == ctx->GetU64(5)))
                {
                    // Unlink: the prev node's next skips to this node's next, and the next node's
                    // prev skips back to this node's prev. Either neighbour may be zero at the
                    // list ends.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(4));
                    }

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    if ((ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                    }

                    // If the node was the head, the head becomes its next; if it was the tail, the
                    // tail becomes its prev. For a one-node list both apply, leaving the list
                    // empty.
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                    }

                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
                    }

                    // Both links are cleared before the push, so the node carries no stale
                    // pointer.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                    // The node is pushed at the front of the free list. An empty free list just
                    // takes it; otherwise node.next is the old head and the old head's prev is the
                    // node.
                    if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(3));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(3));
                    }

                    // The node, now the free head, gets word 8 reset to 75 and words 12 and 16
                    // cleared to match fresh nodes; word 20 is left as it is.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(7));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));

                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }

                // Advances to the saved next; reaching zero ends the search and returns 0.
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            }
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
