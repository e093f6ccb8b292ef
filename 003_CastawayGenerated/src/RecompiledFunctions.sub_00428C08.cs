/*
 * Builds a type-7 node carrying the object's 64-bit value at +0x68 and appends it to the list
 * whose head is at 0x4A3F44 and tail at 0x4A3F48. The node is taken from the free list at
 * 0x596E08, or from sub_003DA970 when that list is empty. These list edits run while bit 16 of
 * COP0 register 12 is clear. Afterwards an optional step on the object's +0x54 field runs, +0x68
 * is incremented, and two function pointers found through the word at 0x595370 are called
 * indirectly around sub_00438468 and sub_004362A8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ══════════════════════════════════════════════════════════════════
    // MIPS function 0x00428c08
    // ══════════════════════════════════════════════════════════════════
    public static void sub_00428C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x428C08u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (-80));
        (*ctx).SetS32(3, unchecked((int)(0x59u << 16)));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x40u), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20u), (*ctx).GetVec(18));
        (*ctx).SetS32(16, unchecked((int)(0x4au << 16)));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x10u), (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(19, unchecked((int)(0x4au << 16)));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u), (*ctx).GetVec(17));
        (*ctx).SetS32(4, unchecked((int)(0x1u << 16)));
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(18) + 0x68u)));
        bool c;
        // Clears bit 16 of COP0 register 12 (Status) and reads it back, repeating until the bit
        // reads clear. The free-list head is reloaded on each pass, and the bit is set again only
        // after the list update.
        do { // 0x00428c38
        ref uint r = ref ctx->Cop0[12]; r &= 0xFFFEFFFFu;
        (*ctx).SetS32(2, unchecked((int)((*ctx).Cop0[12])));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
        c = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0x6e08u))));
        } while (c);
        bool d = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, (*ctx).GetS32(3) + 28168);
        // If the free list is non-empty, the node is popped by moving 0x596E08 to the node's next
        // pointer. If it is empty, sub_003DA970 gets a0 = 0x596E08 (0x590000 + 28168), and its r2
        // result becomes the node.
        if (!d) {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(*ctx).GetU32(5))));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 0x6e08u), (*ctx).GetU32(2));
        }
        else {
        (*ctx).SetU64(31, 4361324UL);
        sub_003DA970(ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        }
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(19) + 0x3f44u))));
        (*ctx).SetS32(2, unchecked((int)(0 + 0x7u)));
        // Type 7 goes at +4 and the saved +0x68 value at +0x18. The next pointer at +0 is cleared
        // because the node becomes the last one. These are the same offsets sub_00428948 reads
        // from its queue nodes.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(5) + 0x4u), (*ctx).GetU32(2));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(5) + 0x18u), (*ctx).GetU64(17));
        bool b = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(5), (*ctx).GetU32(0));
        // For a non-empty list, the old tail's next pointer and then the tail word both point at
        // the new node. For an empty list, head and tail both become the node, and sub_00427E40 is
        // called with the object and a1 = 0 while the bit is still clear.
        if (!b) {
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x3f48u))));
        Ps2Memory.Write32(ctx, ram, (uint)(*ctx).GetU32(2), (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x3f48u), (*ctx).GetU32(5));
        } else {
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(19) + 0x3f44u), (*ctx).GetU32(5));
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x3f48u), (*ctx).GetU32(5));
        (*ctx).SetU64(31, 4361392UL);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00427E40(ctx, ram);
        }
        // Sets bit 16 again, ending the section that the loop above began.
        ref uint sr = ref ctx->Cop0[12];
        sr |= 0x10000u;
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 0x50u))));
        // A nonzero +0x50 is cleared, and the word at +0x54 is passed to sub_003E2080 and
        // sub_003E2090. If the first result is signed-less than the second, sub_003E1F98 gets the
        // same argument. Every branch ends with r2 holding +0x68.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(18) + 0x68u)));
        } else {
        (*ctx).SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 0x54u))));
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(18) + 0x50u), (*ctx).GetU32(0));
        (*ctx).SetU64(31, 4361424UL);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003E2080(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 4361436UL);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003E2090(ctx, ram);
        (*ctx).SetU64(16, (ulong)((*ctx).GetS64(16) < (*ctx).GetS64(2) ? 1UL : 0UL));
        if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(18) + 0x68u)));
        } else {
        (*ctx).SetU64(31, 4361456UL);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003E1F98(ctx, ram);
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(18) + 0x68u)));
        }
        }
        (*ctx).SetS32(16, unchecked((int)(0x59u << 16)));
        (*ctx).SetS32(16, (*ctx).GetS32(16) + 20432);
        (*ctx).SetS32(5, -65536);
        (*ctx).SetS64(2, (*ctx).GetS64(2) + 1L);
        (*ctx).SetS32(17, (*ctx).GetS32(16) + 928);
        // The incremented value is stored back into +0x68.
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(18) + 0x68u), (*ctx).GetU64(2));
        (*ctx).SetU64(5, (*ctx).GetU64(5) | 0xfffful);
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x3a0u))));
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 0x10u))));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0x14u))));
        // r17 = 0x595370 (0x594FD0 + 928), and r3 is the pointer stored there. Each indirect call
        // takes a signed 16-bit value and a function address from the words r3 points to, and
        // passes r17 plus that value in r4.
        uint jt_d8 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 4361508ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(17));
        RuntimeDispatcher.CallIndirect(jt_d8, ctx, ram);
        (*ctx).SetU64(31, 4361516UL);
        // No argument registers are set up before these two calls.
        sub_00438468(ctx, ram);
        (*ctx).SetU64(31, 4361524UL);
        sub_004362A8(ctx, ram);
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0x3a0u))));
        (*ctx).SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 0x18u))));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0x1cu))));
        // r3 is reloaded from 0x595370 instead of reusing the value from before the calls. The
        // second entry is read at +0x18 and +0x1C.
        uint jt_d44 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 4361544ul);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(17));
        RuntimeDispatcher.CallIndirect(jt_d44, ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x40u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x30u)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x20u)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 0x10u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // Restores r16 to r19 and r31, then releases the 80-byte frame.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
