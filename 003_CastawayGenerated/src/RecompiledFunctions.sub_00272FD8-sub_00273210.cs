/*
 * Three routines work on guest memory through a numbered register context: register 29 is the
 * stack pointer, 31 the return address, 4 and 5 carry the arguments, 2 carries a result, and 0
 * reads as zero. Each routine first asks RuntimeDispatcher.CheckEntry and returns at once if it
 * reports true. Each also saves the registers it uses from 16 to 19, together with 31, in a stack
 * frame and restores them before OnReturn. sub_00272FD8 finds a node by key in a doubly linked
 * list, unlinks it, pushes it onto a second list, optionally runs a callback on an attached
 * object, clears the node and returns 1, or returns 0 when no node matches. sub_00273158 sets up a
 * structure whose three-entry slot arrays are filled by indirect calls. sub_00273210 stores a
 * value into the current slot of that structure, releasing any earlier value, and then advances
 * the slot index cyclically.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // func: FUN_00272fd8
    public static void sub_00272FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272FD8u, ctx, ram)) return;
        // Reserves a 64-byte frame: register 31 goes at offset 0 and registers 18, 17 and 16 at
        // 16, 32 and 48; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // Register 17 keeps the list owner passed in register 4: its word at +0 is the head, +4 is
        // the tail and +8 is the head of a second list.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 18 keeps the searched key from register 5, because register 5 is reused as an
        // argument for the compare call.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Register 16 walks the nodes from the head; as used below, a node holds its previous link
        // at +0, its next link at +4 and its key at +8.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool found = false;
        while (true)
        {
            bool atEnd = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 2 is zeroed before the null test, so leaving the loop on a null node makes
            // the routine return 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (atEnd)
                break;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            // A key identical to the searched value matches without calling the comparer.
            if (ctx->GetU64(4) == ctx->GetU64(18))
            {
                found = true;
                break;
            }
            ctx->SetU64(31, 0x273014ul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Otherwise sub_0047C808 gets the node key in register 4 and the searched key in
            // register 5, with 0x273014 set in register 31 as its return address.
            sub_0047C808(ctx, ram);
            // A zero result from the comparer also counts as a match.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                found = true;
                break;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        if (found)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // The move-to-front is skipped when the node already is the head.
            if (ctx->GetU64(16) != ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                // If the node is not the tail, its successor's previous link takes the node's
                // predecessor; if it is the tail, the owner's tail becomes that predecessor.
                if (ctx->GetU64(16) != ctx->GetU64(2))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                }
                // The predecessor's next link then skips the node.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                // The node is relinked at the front: its previous link is cleared, its next link
                // points to the old head, the old head points back to it, and the owner's head
                // becomes the node.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
            }
            // found is set only for a non-null node, so on this path the branch below is taken.
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isNull)
            {
                // The node is now detached from the first list: a non-null predecessor takes the
                // node's next link.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                // A non-null successor takes the node's previous link.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                // After the move-to-front the node is the head, so the owner's head becomes the
                // node's successor.
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                }
                // If the node is also the tail, the tail becomes the node's predecessor; in both
                // cases the node's previous link is cleared.
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                }
                // After its next link is cleared, the node is pushed onto the second list at
                // owner+8; if that list already has a front node, the new node links to it and it
                // links back.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                // The word at +28 of the pushed node is an optional attached object; when it is
                // zero, the callback is skipped.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                bool noHandler = ctx->GetU64(6) == ctx->GetU64(0);
                // Register 5 is set to 3 before the branch, so a callback made below receives 3 as
                // its second argument.
                ctx->SetS32(5, 3);
                if (!noHandler)
                {
                    // The attached object's word at +1256 points to a table entry: its signed
                    // 16-bit value at +8 is added to the object pointer to form the first
                    // argument, and its word at +12 is the function called.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1256u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x27310Cul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    // The attachment is cleared after the callback, so releasing this node again
                    // does not repeat the call unless +28 is set anew.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                // Register 2 becomes 1 for a found key, and the node's words at +12, +16, +20, +8
                // and +24 are zeroed, its key included.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
            }
        }
        // The epilogue restores the saved registers and the return address, frees the 64 bytes and
        // hands register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func: FUN_00273158
    public static void sub_00273158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00273158u, ctx, ram)) return;
        // Reserves an 80-byte frame: register 31 at offset 0 and registers 19, 18, 17 and 16 at
        // 16, 32, 48 and 64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 0x4C0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Register 2 is built from 0x4C0000 plus 21488, and this value is stored at +104 of the
        // structure.
        ctx->SetS32(2, ctx->GetS32(2) + 21488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Register 17 keeps the structure pointer from register 4, and it is returned in register
        // 2 at the end.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(3, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 16 starts at the first of three slot words, at +4, +8 and +12.
        ctx->SetS32(16, ctx->GetS32(17) + 4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(19, 0x4A0000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 104u, ctx->GetU32(2));
        // Register 18 counts down from 2 and is tested after each decrement, so the loop runs
        // three times and stops when the counter reaches -1.
        ctx->SetS32(18, 2);
        // The word at +84 gets 2, and +0 is zeroed; sub_00273210 reads +0 as the current slot
        // index, so it starts at 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 100u, ctx->GetU32(0));
        bool more;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            // Each pass calls through the object found at 0x4A0000+1648: its first word points to
            // a table with a signed 16-bit adjustment at +152 and a function at +156, and the
            // first argument is the object plus that adjustment.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1648u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x2731D0ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The call result in register 2 becomes slot i, and the words 12, 24, 36, 48 and 60
            // bytes further on are cleared; for slot 0 these are +16, +28, +40, +52 and +64, which
            // form parallel three-entry arrays.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));
            // The counter is tested after its decrement, and the pointer then steps 4 bytes to the
            // next slot.
            more = ctx->GetS64(18) >= 0L;
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        }
        while (more);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func: FUN_00273210
    public static void sub_00273210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00273210u, ctx, ram)) return;
        // Reserves an 80-byte frame with the same layout as in sub_00273158.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 0x510000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 16 keeps the structure from register 4, and register 19 keeps the value to
        // store from register 5.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20860u));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // A zero word at 0x510000+20860 makes the routine return without touching the structure.
        bool disabled = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!disabled)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // The index i at +0 is scaled by 4 to select slot word +4+4i, which sub_00273158
            // filled; for example, i = 2 reads +12.
            ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            // A zero slot also skips all the work below.
            bool slotEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 17 points at the array at +28, whose entry i holds the stored value.
            ctx->SetS32(17, ctx->GetS32(16) + 28);
            if (!slotEmpty)
            {
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // If entry i already holds a value, sub_0040DE70 is called with the word at
                // 0x590000+28656, that old value and 1, and then the word at +16+4i is cleared.
                bool noResource = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(18, 0x590000);
                if (!noResource)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28656u));
                    ctx->SetU64(31, 0x273270ul);
                    ctx->SetS32(6, 1);
                    sub_0040DE70(ctx, ram);
                    // The index is reloaded from +0 because registers 2 and 4 no longer hold it
                    // after the call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28656u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                // The new value from register 19 goes into entry i of the +28 array.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // An indirect call follows through the object at 0x590000+28656: its word at +3380
                // points to a table with a signed 16-bit adjustment at +32 and a function at +36,
                // and the arguments are the adjusted object pointer and the new value.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 3380u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 32u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x2732B8ul);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(31, 0x2732C4ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_00273458 is then called with the structure and the current index.
                sub_00273458(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 2);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                // The index advances with wraparound: i+1 is kept unless it is greater than 2, in
                // which case it becomes 0, so 0 goes to 1, 1 to 2 and 2 to 0.
                ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(2, ctx->GetU64(0));
                }
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2732E8ul);
                // The new index is stored before sub_0027AB68 is called with the structure and
                // that index, so the callee already sees the updated +0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                sub_0027AB68(ctx, ram);
            }
        }
        // The epilogue restores registers 16 to 19 and the return address, frees the 80 bytes and
        // hands register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
