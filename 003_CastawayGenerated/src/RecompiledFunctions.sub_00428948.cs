/*
 * Drains a queue of nodes whose head pointer is the word at 0x4A3F4C, but only when the word at
 * 0x4A3F58 is nonzero and the word at 0x4A3F64 is zero. It first removes one node and copies its
 * 64-bit field at +0x18 into the caller's object at r4+0x90. It then loops over the following
 * nodes by their type word at +4: type 3 writes four words to fixed addresses and stays queued,
 * type 9 is removed once the object's value at +0x78 has caught up with it, and other types are
 * left in place. Removed nodes are pushed onto the free list at 0x596E08, which the other two
 * functions here also use.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ══════════════════════════════════════════════════════════════════
    // MIPS function 0x00428948
    // ══════════════════════════════════════════════════════════════════
    public static void sub_00428948(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the function returns before building its frame, so this body
        // changes no registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x428948u, ctx, ram)) return;
        (*ctx).SetS32(12, unchecked((int)(0x4au << 16)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-96));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(12) + 0x3f58u)));
        // r16 to r20 are saved as full 128-bit values and r31 as 64 bits in the 96-byte frame, and
        // every exit path reloads them from these offsets.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x50u), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x40u), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20u), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x10u), (*ctx).GetVec(20));
        bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(29), (*ctx).GetU64(31));
        if (!b) {
        // The flag is cleared before any node is handled. The type-3 case below stores 1 back into
        // it, so it stays set only while such a node is pending.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(12) + 0x3f58u), (*ctx).GetU32(0));
        (*ctx).SetS32(2, unchecked((int)(0x4au << 16)));
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(2) + 0x3f64u)));
        // c is true when the word at 0x4A3F64 is nonzero, and in that case the whole drain is
        // skipped.
        bool c = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x50u)));
        if (!c) {
        (*ctx).SetS32(2, unchecked((int)(0x4au << 16)));
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(2) + 0x3f4cu)));
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(5) + 0x10u)));
        bool d = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetU64(14, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // A nonzero word at +0x10 of the removed node is copied to 0x4A3F7C. A zero leaves
        // 0x4A3F7C as it was.
        if (!d) {
        (*ctx).SetS32(2, unchecked((int)(0x4au << 16)));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(2) + 0x3f7cu), (*ctx).GetU32(3));
        }
        (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(5) + 0x18u)));
        (*ctx).SetS32(6, unchecked((int)(0x59u << 16)));
        // r4 is never written in this function, so the offsets +0x90, +0x80 and +0x78 all address
        // the caller's object, which is also what sub_00427E40 receives.
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(4) + 0x90u), (*ctx).GetU64(3));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(5))));
        // The node's next pointer at +0 becomes the new head, which unlinks the node.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(14) + 0x3f4cu), (*ctx).GetU32(2));
        bool e = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(6) + 0x6e08u)));
        // Free-list push: the node's next pointer takes the old free head from 0x596E08, and then
        // 0x596E08 points at the node.
        if (!e) {
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(5), (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(6) + 0x6e08u), (*ctx).GetU32(5));
        }
        (*ctx).SetU64(19, (*ctx).GetU64(12) + (*ctx).GetU64(0));
        (*ctx).SetS32(11, unchecked((int)(0x1000u << 16)));
        (*ctx).SetS32(10, unchecked((int)(0x1000u << 16)));
        (*ctx).SetS32(9, unchecked((int)(0x1000u << 16)));
        (*ctx).SetS32(8, unchecked((int)(0x0fffu << 16)));
        (*ctx).SetS32(7, unchecked((int)(0x1000u << 16)));
        (*ctx).SetU64(12, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        (*ctx).SetS32(13, unchecked((int)(0 + 0x1u)));
        (*ctx).SetS32(20, unchecked((int)(0x4au << 16)));
        (*ctx).SetU64(18, (*ctx).GetU64(14) + (*ctx).GetU64(0));
        (*ctx).SetS32(17, unchecked((int)(0 + 0x3u)));
        (*ctx).SetS32(16, unchecked((int)(0 + 0x9u)));
        (*ctx).SetS32(6, unchecked((int)(0 + 0x1u)));
        (*ctx).SetU64(11, (*ctx).GetU64(11) | 0xe010ul);
        (*ctx).SetS32(25, unchecked((int)(0 + 0x4u)));
        (*ctx).SetU64(10, (*ctx).GetU64(10) | 0xa020ul);
        (*ctx).SetU64(9, (*ctx).GetU64(9) | 0xa030ul);
        (*ctx).SetU64(8, (*ctx).GetU64(8) | 0xfffful);
        (*ctx).SetS32(24, unchecked((int)(0 + 0x105u)));
        (*ctx).SetU64(7, (*ctx).GetU64(7) | 0xa000ul);
        (*ctx).SetS32(15, unchecked((int)(0x4au << 16)));
        // The node types 3 and 9 are held in r17 and r16. The loop repeats only while r13 is zero,
        // and r13 is cleared only on the type-9 removal path, so any continue taken while r13 is 1
        // leaves the loop.
        do { // 0x00428a1c
            (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(18) + 0x3f4cu)));
            if ((*ctx).GetU64(5) == (*ctx).GetU64(0)) break;
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(5) + 0x4u)));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(17)) {
            if ((*ctx).GetU64(2) != (*ctx).GetU64(16)) {continue;}
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(5) + 0x18u)));
            } else {
            // Type 3: the node stays at the head, and 1 goes back into 0x4A3F58. Then 4, 0, the
            // node's word at +8 masked to its low 28 bits, and 0x105 are written to the addresses
            // in r11, r10, r9 and r7, in that order.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 0x3f58u), (*ctx).GetU32(6));
            (*ctx).SetS32(13, unchecked((int)(0 + 0x1u)));
            Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(11), (*ctx).GetU32(25));
            Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(10), (*ctx).GetU32(0));
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(5) + 0x8u)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(8));
            Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(9), (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(7), (*ctx).GetU32(24));
            continue;
            }
            // Type 9: the node's +0x18 value is stored at r4+0x80, decremented, and compared
            // unsigned with r4+0x78. With +0x78 = 10 and +0x18 = 12, 10 < 11 holds, so the node is
            // kept, 1 is written to 0x4A3F5C and the loop exits. With +0x18 = 11, 10 < 10 fails
            // and the node is removed. A +0x18 of 0 wraps to all ones.
            Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(4) + 0x80u), (*ctx).GetU64(2));
            (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(4) + 0x80u)));
            (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(4) + 0x78u)));
            (*ctx).SetS64(3, (*ctx).GetS64(3) + (-1L));
            (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(3) ? 1UL : 0UL);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(5))));
            } else {
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(15) + 0x3f5cu), (*ctx).GetU32(6));
            (*ctx).SetS32(13, unchecked((int)(0 + 0x1u)));
            continue;
            }
            (*ctx).SetU64(13, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(12) + 0x6e08u))));
            // Removal clears r13 so the loop runs again, moves the head to the node's next
            // pointer, and pushes the node onto the free list.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(14) + 0x3f4cu), (*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(5), (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(12) + 0x6e08u), (*ctx).GetU32(5));
        } while ((*ctx).GetU64(13) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 0x3f60u))));
        // A nonzero word at 0x4A3F60 is cleared and triggers sub_00427E40 with the caller's r4 and
        // a1 = 1.
        bool g = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x50u)));
        if (!g) {
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(20) + 0x3f60u), (*ctx).GetU32(0));
        (*ctx).SetU64(31, 4360900UL);
        (*ctx).SetS32(5, unchecked((int)(0 + 0x1u)));
        sub_00427E40(ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x50u)));
        }
        }
        } else {
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x50u)));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x40u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20u)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x10u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // All paths meet here after r16 has been reloaded on its own branch and r17 to r20 and r31
        // have been restored. The frame is then released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
