/*
 * Each method runs one translated PS2 (MIPS) routine against the CpuContext register file and
 * emulated RAM, with register 29 as stack pointer, 31 as return address, 4 to 7 as arguments, 2 as
 * result and 0 read as zero. All five return in register 2 the address of a node whose word at
 * offset 12 is set to a payload taken from the structure passed in register 4: sub_0038DE38 uses
 * the result of sub_0038D800, and the other four read the word at offset 60, 44, 64 or 40. The
 * node is popped from a singly linked list whose head word sits at 0x4A0000 minus 2524 and whose
 * links are at offset 12. If that list is empty, a node is obtained from sub_003AD6B8 with 16,
 * passed to sub_003ACB48 with 7, and given a fixed word at offset 8. A reused node gets flag value
 * 4 set in its word at offset 0 and is appended to a counted pointer array, or has the flag
 * cleared again if that array is full.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    // sub_0038DE38
    public static unsafe void sub_0038DE38(CpuContext* ctx, byte* ram)
    {
        // The constant is this routine's own address, 0x38DE38, and a true result from CheckEntry
        // skips the whole body, including the frame setup. Otherwise the words at offsets 52, 56
        // and 60 of the structure in register 4 are passed to sub_0038D800, and its result becomes
        // the node payload.
        if (RuntimeDispatcher.CheckEntry(3726904u, ctx, ram)) return;
        {
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -48);
            // Registers 16 and 17 are saved as full 128-bit values at sp+32 and sp+16, and the
            // return address is saved at sp+0. The epilogue reloads them from the same offsets, so
            // these two lists must stay in step.
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 32,(ctx)->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16,(ctx)->GetVec(17));
            // Register 31 has to be saved before it is overwritten with a return point for the
            // call below; otherwise OnReturn at the end would receive that return point instead of
            // the caller's.
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            (ctx)->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 52));
            (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 60));
            (ctx)->SetU64(31, 3726936);
            (ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 56));
            // Register 4 still holds the caller's structure, and registers 7, 6 and 5 hold its
            // words at offsets 52, 56 and 60. Register 31 now holds 0x38DE58, 32 bytes past this
            // routine's start. The result in register 2 is copied into register 17 below.
            sub_0038D800(ctx, ram);
            (ctx)->SetS32(7, 4849664);
            (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(7) + 4294964772));
            // Register 7 plus 4294964772 wraps in unsigned 32-bit arithmetic, so the list head is
            // read from 0x4A0000 minus 2524, which is 0x49F624. The comparison is captured before
            // register 17 changes, and a zero head selects the allocation branch.
            var b = (ctx)->GetU64(16) == (ctx)->GetU64(0);
            (ctx)->SetU64(17, (ctx)->GetU64(2) + (ctx)->GetU64(0));
            // The head node's word at offset 12 is its link, so the link is stored as the new head
            // before that word is replaced by the payload; reversing those stores would lose the
            // rest of the list. Register 5 gets the array record pointer from 0x49DF74, which is
            // 0x4A0000 minus 8332.
            if (!b) {
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 0));
                (ctx)->SetS32(3, 4849664);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 12));
                (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 4294958964));
                (ctx)->SetU64(6, (ctx)->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7) + 4294964772,(ctx)->GetU32(4));
                // Flag value 4 is written before the capacity test and cleared again below if the
                // test fails. As a result, the flag is left set on return only when the node was
                // appended.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(6));
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 4));
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 0));
                (ctx)->SetU64(2, (ctx)->GetS64(4) < (ctx)->GetS64(2)?1UL:0UL);
                // The record holds a capacity at offset 0, a count at offset 4 and the base of a
                // word array at offset 8, and the test is a signed count < capacity. Example: with
                // capacity 8 and count 3, the node goes to base+12 and the count becomes 4; with
                // count 8, the else branch runs.
                if (!((ctx)->GetU64(2) == (ctx)->GetU64(0))) {
                    (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 8));
                    (ctx)->SetS32(3, (int)((ctx)->GetU32(4) << 2));
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 1);
                    (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(2));
                    // The slot uses the count as read before the increment, so entries fill from
                    // index 0 with no gaps. The new count is written after the slot store.
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 0,(ctx)->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(5) + 4,(ctx)->GetU32(4));
                } else {
                    (ctx)->SetS32(2, -5);
                    (ctx)->SetU64(2, (ctx)->GetU64(6) & (ctx)->GetU64(2));
                    // -5 has every bit set except value 4, so ANDing it with register 6 gives the
                    // flags word as loaded, minus flag 4 even if that flag was already set before.
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(2));
                }
                // Both outcomes of the capacity test reach this store, so the payload always
                // replaces the link. Register 2 then returns the node address.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
            } else {
                (ctx)->SetS32(2, 5439488);
                (ctx)->SetS32(5, 16);
                (ctx)->SetU64(31, 3727064);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 4294940952));
                // In the empty-list branch, sub_003AD6B8 receives 16 in register 5 and the word
                // stored at 0x529918 (0x530000 minus 26344) in register 4. Its register 2 result
                // becomes the node, with 0x38DED8 as the return point.
                sub_003AD6B8(ctx, ram);
                (ctx)->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                (ctx)->SetS32(5, 7);
                (ctx)->SetU64(31, 3727080);
                (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                // Register 16 carries the node across this call and is copied into register 2
                // afterwards to form the result.
                sub_003ACB48(ctx, ram);
                (ctx)->SetS32(3, 5242880);
                // A new node gets the payload at offset 12 and 0x4F9570 (0x500000 minus 27280) at
                // offset 8. This branch writes no flags word itself and leaves the array record
                // untouched.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetS32(3, (ctx)->GetS32(3) + -27280);
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                // Offset 8 is written only in this branch, so a node taken from the list keeps
                // whatever its offset 8 already held.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 8,(ctx)->GetU32(3));
            }
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 32));
            (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
            (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 48);
            // The frame is released only after all three saved registers are reloaded. Control
            // then goes back through OnReturn using the restored register 31, with the node
            // address still in register 2.
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }

    // sub_0038DF10
    public static unsafe void sub_0038DF10(CpuContext* ctx, byte* ram)
    {
        // Entry at 0x38DF10, 216 bytes after sub_0038DE38. The flow matches that routine, except
        // that the payload is simply the word at offset 60 of the structure in register 4, with no
        // call.
        if (RuntimeDispatcher.CheckEntry(3727120u, ctx, ram)) return;
        {
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -48);
            (ctx)->SetS32(7, 4849664);
            // Register 7 is set to 0x4A0000 before the saves. On the reuse path it is still that
            // base when the list head is written back, because no call happens in between.
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 32,(ctx)->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16,(ctx)->GetVec(17));
            (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(7) + 4294964772));
            // The payload is loaded after this comparison but before the branch. Register 4 must
            // still be the caller's structure at that point, since the reuse path overwrites it
            // with the link.
            var b = (ctx)->GetU64(16) == (ctx)->GetU64(0);
            (ctx)->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 60));
            if (!b) {
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 0));
                (ctx)->SetS32(3, 4849664);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 12));
                (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 4294958964));
                (ctx)->SetU64(6, (ctx)->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7) + 4294964772,(ctx)->GetU32(4));
                // The flags word is stored with value 4 set before the array is checked, in the
                // same order as in sub_0038DE38.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(6));
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 4));
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 0));
                (ctx)->SetU64(2, (ctx)->GetS64(4) < (ctx)->GetS64(2)?1UL:0UL);
                // The count and capacity are compared as signed values. A count that has reached
                // or passed the capacity leaves the node out of the array.
                if (!((ctx)->GetU64(2) == (ctx)->GetU64(0))) {
                    (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 8));
                    (ctx)->SetS32(3, (int)((ctx)->GetU32(4) << 2));
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 1);
                    (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 0,(ctx)->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(5) + 4,(ctx)->GetU32(4));
                } else {
                    (ctx)->SetS32(2, -5);
                    (ctx)->SetU64(2, (ctx)->GetU64(6) & (ctx)->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(2));
                }
                // The payload read from offset 60 overwrites the link word, which is safe only
                // because the link was already stored as the new list head.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
            } else {
                (ctx)->SetS32(2, 5439488);
                (ctx)->SetS32(5, 16);
                (ctx)->SetU64(31, 3727264);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 4294940952));
                // Its return points are 0x38DFA0 and 0x38DFB0, each 144 bytes or more past this
                // entry. That makes them 16 bytes apart, matching the two calls.
                sub_003AD6B8(ctx, ram);
                (ctx)->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                (ctx)->SetS32(5, 7);
                (ctx)->SetU64(31, 3727280);
                (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                sub_003ACB48(ctx, ram);
                (ctx)->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetS32(3, (ctx)->GetS32(3) + -27280);
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 8,(ctx)->GetU32(3));
            }
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 32));
            (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
            (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 48);
            // The stack pointer goes back up by the same 48 bytes it was lowered at entry before
            // OnReturn is called.
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }

    // sub_0038DFD8
    public static unsafe void sub_0038DFD8(CpuContext* ctx, byte* ram)
    {
        // Entry at 0x38DFD8, 200 bytes after sub_0038DF10. The payload here is the word at offset
        // 44 of the structure in register 4, and everything else follows sub_0038DF10.
        if (RuntimeDispatcher.CheckEntry(3727320u, ctx, ram)) return;
        {
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -48);
            (ctx)->SetS32(7, 4849664);
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 32,(ctx)->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16,(ctx)->GetVec(17));
            (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(7) + 4294964772));
            // Register 16 is tested only for zero. Any nonzero value at 0x49F624 is treated as a
            // node address and read at offsets 0 and 12.
            var b = (ctx)->GetU64(16) == (ctx)->GetU64(0);
            (ctx)->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 44));
            if (!b) {
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 0));
                (ctx)->SetS32(3, 4849664);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 12));
                (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 4294958964));
                (ctx)->SetU64(6, (ctx)->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7) + 4294964772,(ctx)->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(6));
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 4));
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 0));
                (ctx)->SetU64(2, (ctx)->GetS64(4) < (ctx)->GetS64(2)?1UL:0UL);
                // Example: with capacity 4 and count 4, the test gives 0, so the node is not
                // appended and keeps its flags without value 4.
                if (!((ctx)->GetU64(2) == (ctx)->GetU64(0))) {
                    (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 8));
                    (ctx)->SetS32(3, (int)((ctx)->GetU32(4) << 2));
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 1);
                    (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 0,(ctx)->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(5) + 4,(ctx)->GetU32(4));
                } else {
                    (ctx)->SetS32(2, -5);
                    (ctx)->SetU64(2, (ctx)->GetU64(6) & (ctx)->GetU64(2));
                    // Writing the cleared flags back means a node that arrived with flag 4 already
                    // set loses it when the array is full.
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
            } else {
                (ctx)->SetS32(2, 5439488);
                (ctx)->SetS32(5, 16);
                (ctx)->SetU64(31, 3727464);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 4294940952));
                // The return points 0x38E068 and 0x38E078 keep the same 144 and 160 byte spacing
                // from entry as in the other variants.
                sub_003AD6B8(ctx, ram);
                (ctx)->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                (ctx)->SetS32(5, 7);
                (ctx)->SetU64(31, 3727480);
                (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                sub_003ACB48(ctx, ram);
                (ctx)->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetS32(3, (ctx)->GetS32(3) + -27280);
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 8,(ctx)->GetU32(3));
            }
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 32));
            (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
            (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 48);
            // Register 2 was set from register 16 in both branches before the epilogue, and the
            // restores do not touch register 2.
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }

    // sub_0038E0A0
    public static unsafe void sub_0038E0A0(CpuContext* ctx, byte* ram)
    {
        // Entry at 0x38E0A0, 200 bytes after sub_0038DFD8. The payload is the word at offset 64 of
        // the structure in register 4.
        if (RuntimeDispatcher.CheckEntry(3727520u, ctx, ram)) return;
        {
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -48);
            (ctx)->SetS32(7, 4849664);
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 32,(ctx)->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16,(ctx)->GetVec(17));
            (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(7) + 4294964772));
            // Register 16 is loaded from the list head before its saved copy is needed again; the
            // 128-bit save at sp+32 already happened two lines earlier.
            var b = (ctx)->GetU64(16) == (ctx)->GetU64(0);
            (ctx)->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 64));
            if (!b) {
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 0));
                (ctx)->SetS32(3, 4849664);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 12));
                (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 4294958964));
                (ctx)->SetU64(6, (ctx)->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7) + 4294964772,(ctx)->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(6));
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 4));
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 0));
                (ctx)->SetU64(2, (ctx)->GetS64(4) < (ctx)->GetS64(2)?1UL:0UL);
                // The slot address is the array base plus count times 4, using a logical left
                // shift by 2 on the unsigned count.
                if (!((ctx)->GetU64(2) == (ctx)->GetU64(0))) {
                    (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 8));
                    (ctx)->SetS32(3, (int)((ctx)->GetU32(4) << 2));
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 1);
                    (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 0,(ctx)->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(5) + 4,(ctx)->GetU32(4));
                } else {
                    (ctx)->SetS32(2, -5);
                    (ctx)->SetU64(2, (ctx)->GetU64(6) & (ctx)->GetU64(2));
                    // Clearing works on register 6, not on the freshly loaded word, so it restores
                    // every other flag bit as originally read.
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
            } else {
                (ctx)->SetS32(2, 5439488);
                (ctx)->SetS32(5, 16);
                (ctx)->SetU64(31, 3727664);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 4294940952));
                // The allocation call again takes 16 in register 5 and the word from 0x529918. Its
                // return points are 0x38E130 and then 0x38E140.
                sub_003AD6B8(ctx, ram);
                (ctx)->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                (ctx)->SetS32(5, 7);
                (ctx)->SetU64(31, 3727680);
                (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                sub_003ACB48(ctx, ram);
                (ctx)->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetS32(3, (ctx)->GetS32(3) + -27280);
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 8,(ctx)->GetU32(3));
            }
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 32));
            (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
            (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 48);
            // The restore order mirrors the save order, so any change to the frame layout has to
            // be applied in both places.
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }

    // sub_0038E168
    public static unsafe void sub_0038E168(CpuContext* ctx, byte* ram)
    {
        // Entry at 0x38E168, 200 bytes after sub_0038E0A0. The payload is the word at offset 40 of
        // the structure in register 4.
        if (RuntimeDispatcher.CheckEntry(3727720u, ctx, ram)) return;
        {
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -48);
            (ctx)->SetS32(7, 4849664);
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 32,(ctx)->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16,(ctx)->GetVec(17));
            (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(7) + 4294964772));
            // The head word at 0x49F624 is shared by all five routines, so each call either pops
            // one node from it or allocates a new one.
            var b = (ctx)->GetU64(16) == (ctx)->GetU64(0);
            (ctx)->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(4) + 40));
            if (!b) {
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 0));
                (ctx)->SetS32(3, 4849664);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(16) + 12));
                (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(3) + 4294958964));
                (ctx)->SetU64(6, (ctx)->GetU64(2) | 4);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(7) + 4294964772,(ctx)->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(6));
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 4));
                (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 0));
                (ctx)->SetU64(2, (ctx)->GetS64(4) < (ctx)->GetS64(2)?1UL:0UL);
                // On success, the record's count at offset 4 grows by one and its capacity at
                // offset 0 is left unchanged.
                if (!((ctx)->GetU64(2) == (ctx)->GetU64(0))) {
                    (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(5) + 8));
                    (ctx)->SetS32(3, (int)((ctx)->GetU32(4) << 2));
                    (ctx)->SetS32(4, (ctx)->GetS32(4) + 1);
                    (ctx)->SetS32(3, (ctx)->GetS32(3) + (ctx)->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(3) + 0,(ctx)->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(5) + 4,(ctx)->GetU32(4));
                } else {
                    (ctx)->SetS32(2, -5);
                    (ctx)->SetU64(2, (ctx)->GetU64(6) & (ctx)->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 0,(ctx)->GetU32(2));
                }
                // Offset 12 holds the payload from here on. Any code that puts this node back on
                // the list has to rewrite offset 12 as a link.
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
            } else {
                (ctx)->SetS32(2, 5439488);
                (ctx)->SetS32(5, 16);
                (ctx)->SetU64(31, 3727864);
                (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(2) + 4294940952));
                sub_003AD6B8(ctx, ram);
                (ctx)->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                (ctx)->SetS32(5, 7);
                (ctx)->SetU64(31, 3727880);
                (ctx)->SetU64(4, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                // sub_003ACB48 is called with the new node and 7, and returns to 0x38E208. The
                // node stays in register 16 afterwards for the stores that follow.
                sub_003ACB48(ctx, ram);
                (ctx)->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 12,(ctx)->GetU32(17));
                (ctx)->SetS32(3, (ctx)->GetS32(3) + -27280);
                (ctx)->SetU64(2, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(16) + 8,(ctx)->GetU32(3));
            }
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 32));
            (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16));
            (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 48);
            // The result in register 2 is the reused or newly allocated node, and control returns
            // through OnReturn as in the other four routines.
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }
}
