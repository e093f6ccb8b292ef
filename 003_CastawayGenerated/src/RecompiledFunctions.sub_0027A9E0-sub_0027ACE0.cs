/*
 * Six routines that read and write structures in emulated memory through Ps2Memory, using register
 * 29 as a stack pointer and passing register 31 to RuntimeDispatcher.OnReturn on exit.
 * sub_0027A9E0 searches a doubly linked list for the key in register 5, moves a hit to the front
 * and returns the word at node offset 28 in register 2, or zero when nothing matches. sub_0027AAA8
 * and sub_0027ACE0 walk a fixed run of slots in the object from register 4, call a per-slot helper
 * (sub_0027AB68 or sub_0027B168) for each filled slot, release the slot's value through a table
 * call, and zero the slot. Both then call sub_003C0480 when bit 0 of register 5 is set.
 * sub_0027AC20 clamps a mode value and fills several object fields from it, and sub_0027ACD0 sets
 * one of those fields on its own.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Auto-generated function.
    // Entry address: 0x0027A9E0
    public static unsafe void sub_0027A9E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns at once, before any register or stack
        // change; the same guard opens every routine below.
        if (RuntimeDispatcher.CheckEntry(0x0027A9E0u, ctx, ram)) return;

        // Reserves a 64-byte frame. Registers 17, 18 and 16 are saved at offsets 32, 16 and 48 as
        // 128-bit values, and register 31 at offset 0; the epilogue reads them back from the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 17 keeps the key from register 5 and register 18 keeps the list header from
        // register 4, because registers 4 and 5 are reloaded as call arguments inside the loop.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 16 is the current node, starting at the header's first word. Nodes link back
        // through offset 0 and forward through offset 4. The header keeps the first node at offset
        // 0 and the last node at offset 4.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        bool listEnd = false;
        bool matched = false;
        while (true)
        {
            // Register 2 is zeroed before the test, so an empty list or a walk past the last node
            // returns 0 and skips all the relinking below.
            listEnd = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (listEnd) break;
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
            // Fast path: when the word at node offset 8 equals the key by value, it counts as a
            // hit without calling the comparer.
            if (ctx->GetU64(4) == ctx->GetU64(17))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                matched = true;
                break;
            }
            // Otherwise sub_0047C808 gets node offset 8 in register 4 and the key in register 5. A
            // zero result in register 2 counts as a hit; any other result advances to the node at
            // offset 4.
            ctx->SetU64(31, 2599452ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        }
        // Reached only with a hit. Register 2 must hold the current first node: the fast path has
        // loaded it already, while the comparer path left the call's zero there, so it is reloaded
        // just below.
        if (!listEnd)
        {
            if (!matched)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            }
            // A node that is already first stays in place; any other node is unlinked and pushed
            // to the front. Example: for list A,B,C with B found, the steps set C.back = A,
            // A.forward = C, B.back = 0, B.forward = A, A.back = B and header first = B, giving
            // B,A,C.
            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u)));
                // If the node isn't last, its successor's back link takes the node's predecessor.
                // If it is last, the header's last pointer at offset 4 takes the predecessor
                // instead.
                if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                }
                // The predecessor's forward link now skips the node; a predecessor exists because
                // the node is not first.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                // The old first node is read from the header and given this node as its back link
                // before the header's first pointer is overwritten. Reversing these steps would
                // lose the old first node.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
            }
            // The result in register 2 is the word at offset 28 of the node now at the front; the
            // null test repeats the one the loop already passed.
            bool nodeIsNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!nodeIsNull)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
            }
        }
        // Restores the saved registers and the caller's stack pointer, then hands register 31 to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Auto-generated function.
    // Entry address: 0x0027AAA8
    public static unsafe void sub_0027AAA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027AAA8u, ctx, ram)) return;

        // 96-byte frame: registers 16, 17, 18, 19 and 20 are saved at offsets 80, 64, 48, 32 and
        // 16, and register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 2 becomes 4980736 + 21488, which is stored at object offset 104 before any slot
        // is touched.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + 21488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Register 18 keeps the object and register 16 walks its slots from offset 4. Register 17
        // is the slot index, from 0 to 2. Register 19 keeps register 5 for the flag test after the
        // loop, and register 20 holds the base whose offset 1648 gives the releasing object.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(18) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(20, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 104u, ctx->GetU32(2));
        bool loopAgain;
        do
        {
            // The loop runs exactly three times, for slots at object offsets 4, 8 and 12, because
            // register 17 rises by one on both branches; an empty slot is only counted.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            }
            else
            {
                // For a filled slot, sub_0027AB68 first receives the object and the slot index;
                // only then is the slot's value released.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2599680ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0027AB68(ctx, ram);
                // Indirect call: the word at 4849664+1648 is an object pointer whose first word
                // points to a table. The signed 16-bit entry at table+160 is added to that pointer
                // to form register 4, the word at table+164 is the target, and register 5 carries
                // the slot's value. Example: pointer 0x1000 with entry -8 passes 0xFF8.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1648u)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160u))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u)));
                unsafe { uint cs3 = ctx->GetU32(3); ctx->SetU64(31, 2599708ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cs3, ctx, ram); }
                // The slot is zeroed only after both calls, so it still holds its value in memory
                // while they run.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            }
            ctx->SetU64(2, (ctx->GetS64(17) < 3L) ? 1u : 0u);
            loopAgain = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (loopAgain);
        // Bit 0 of the saved register 5 decides the final call to sub_003C0480 with the object in
        // register 4. Register 16 is reloaded on both paths, so the caller gets its saved value
        // whichever path runs.
        ctx->SetU64(2, ctx->GetU64(19) & 1ul);
        bool skipCall = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        if (!skipCall)
        {
            ctx->SetU64(31, 2599748ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Auto-generated function.
    // Entry address: 0x0027AB68
    public static unsafe void sub_0027AB68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027AB68u, ctx, ram)) return;

        // 80-byte frame saving registers 16 to 19 and 31. Register 17 keeps the object from
        // register 4, and register 5 is the slot index.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Nothing is done when the word at 5308416+20860 is zero; that word is only tested and
        // never passed on.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20860u)));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!noOwner)
        {
            // Register 16 is the index times four. With index 2 it is 8, giving the slot at
            // object+12 (register 19), the word at object+36 (register 18), the word at object+24,
            // and the handle at object+72.
            ctx->SetS32(16, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(2, ctx->GetS32(17) + 4);
            ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            bool slotEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(17) + 28);
            // Both the slot at object+4+4i and the word at object+28+4i must be nonzero for any
            // work; if either is zero, everything is left untouched.
            if (!slotEmpty)
            {
                ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                bool noResource = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 5832704);
                if (!noResource)
                {
                    // sub_0040DE70 receives the word at 5832704+28656 in register 4, the
                    // object+28+4i word in register 5 and 1 in register 6. Afterwards that word
                    // and the one at object+16+4i are zeroed.
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2599876ul);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u)));
                    sub_0040DE70(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
                    // A nonzero word at object+64+4i is released through entries 176 and 180 of
                    // the same table sub_0027AAA8 uses at 160 and 164, with the slot's value in
                    // register 5, and is then zeroed. The slot itself is left for sub_0027AAA8 to
                    // clear.
                    ctx->SetS32(3, ctx->GetS32(17) + 64);
                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(16));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool noHandle = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, 4849664);
                    if (!noHandle)
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1648u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176u))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180u)));
                        unsafe { uint cs3 = ctx->GetU32(3); ctx->SetU64(31, 2599936ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(cs3, ctx, ram); }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Auto-generated function.
    // Entry address: 0x0027AC20
    public static unsafe void sub_0027AC20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027AC20u, ctx, ram)) return;

        // Leaf routine with no frame, taking the object in register 4 and a mode in register 5.
        // The mode is stored at offset 84, and any mode of 3 or more is replaced there by 2; lower
        // values, negatives included, pass unchanged because the compare is signed.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, (ctx->GetS64(5) < 3L) ? 1u : 0u);
        bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 84u, (ctx->GetU32(5)));
        if (!inRange)
        {
            ctx->SetS32(2, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 84u, (ctx->GetU32(2)));
        }
        ctx->SetS32(2, 4);
        // This bit pattern passes through FPU register 0 and is stored unchanged as the word at
        // offset 80.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Defaults written for every mode: 4 at offset 96, 1 at offset 76, and at offset 92 the
        // word from the table at 4784128+10528 indexed by the clamped mode. For example, mode 1
        // reads table+4.
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 84u)));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 96u, (ctx->GetU32(2)));
        ctx->SetS32(4, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 80u, ctx->GetFpuBits(0));
        ctx->SetS32(4, ctx->GetS32(4) + 10528);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 76u, (ctx->GetU32(5)));
        ctx->SetS32(2, (int)(ctx->GetU32(7) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // Mode 1 sets offset 88 to 4980736 - 1312, and mode 0 sets it to 4980736 - 1504. Mode 2
        // clears offsets 96, 76, 88 and 92, undoing the defaults. A negative mode leaves offset 88
        // as it was.
        bool isOne = ctx->GetU64(7) == ctx->GetU64(5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 92u, (ctx->GetU32(3)));
        if (isOne)
        {
            ctx->SetS32(2, 4980736);
            ctx->SetS32(2, ctx->GetS32(2) + -1312);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 88u, (ctx->GetU32(2)));
        }
        else
        {
            // Because of the clamp, a mode that is not below 2 here is exactly 2.
            ctx->SetU64(2, (ctx->GetS64(7) < 2L) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 2);
                if (ctx->GetU64(7) == ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 96u, (ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 76u, (ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 88u, (ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 92u, (ctx->GetU32(0)));
                }
            }
            else
            {
                bool isZero = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (isZero)
                {
                    ctx->SetS32(2, ctx->GetS32(2) + -1504);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 88u, (ctx->GetU32(2)));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Auto-generated function.
    // Entry address: 0x0027ACD0
    public static unsafe void sub_0027ACD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027ACD0u, ctx, ram)) return;

        // Stores 4 at offset 96 of the object in register 4, the same value sub_0027AC20 writes
        // there by default.
        ctx->SetS32(2, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96u, (ctx->GetU32(2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Auto-generated function.
    // Entry address: 0x0027ACE0
    public static unsafe void sub_0027ACE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027ACE0u, ctx, ram)) return;

        // 96-byte frame saving registers 16 to 20 and 31 at the same offsets as sub_0027AAA8;
        // register 17 keeps the object.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // The object's word at offset 136 receives 4980736 + 21928 before any other change.
        ctx->SetS32(2, ctx->GetS32(2) + 21928);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, (ctx->GetU32(2)));
        // When the word at offset 0 is nonzero, the object is spliced out of a chain it joins
        // through offsets 4 and 8. The node named at offset 4 gets the offset-8 value at its own
        // offset 4, and the node named at offset 8 gets the offset-4 value at its offset 0. The
        // walk below then starts at the offset-0 word; otherwise it starts at the offset-8 word.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        bool notLinked = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        if (!notLinked)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(6));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        }
        // Bit 0 of register 5 is kept in register 20 because register 5 is overwritten with 3 for
        // each node call.
        ctx->SetU64(20, ctx->GetU64(5) & 1ul);
        ctx->SetS32(18, ctx->GetS32(17) + 16);
        bool moreNodes;
        do
        {
            // Walks the chain in register 6 through offset 4, reading the next pointer into
            // register 16 before the call so the walk continues from that saved value. Each node
            // is called through the table named at its offset 20: the signed 16-bit entry at +8 is
            // added to the node to form register 4, the word at +12 is the target, and register 5
            // is 3.
            bool nodeIsNull = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
            if (!nodeIsNull)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u)));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                unsafe { uint cs3 = ctx->GetU32(3); ctx->SetU64(31, 2600280ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cs3, ctx, ram); }
            }
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            moreNodes = !(ctx->GetU64(6) == ctx->GetU64(0));
            // Register 16 is reset to object+16 on each pass, so after the walk it points at the
            // first of the five slots below.
            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
        } while (moreNodes);
        ctx->SetS32(19, 4849664);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        bool loopAgain;
        // Five slots at object offsets 16 to 32, with index 0 to 4 in register 18. Each filled
        // slot is handled as in sub_0027AAA8, but with sub_0027B168 called first.
        do
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(18, ctx->GetS32(18) + 1);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2600328ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0027B168(ctx, ram);
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1648u)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160u))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u)));
                unsafe { uint cs3 = ctx->GetU32(3); ctx->SetU64(31, 2600356ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(cs3, ctx, ram); }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
            }
            ctx->SetU64(2, (ctx->GetS64(18) < 5L) ? 1u : 0u);
            loopAgain = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (loopAgain);
        // As in sub_0027AAA8, bit 0 of the second argument selects a final call to sub_003C0480
        // with the object.
        bool skipCall = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        if (!skipCall)
        {
            ctx->SetU64(31, 2600392ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
