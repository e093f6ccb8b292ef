/*
 * Three guest routines that maintain a sorted node tree and a word array, each working on a
 * CpuContext register file and guest RAM. sub_001D3C10 searches a tree for the signed 16-bit key
 * whose address is in register 6. If a node's key does not compare below the new key, it returns
 * that node with flag 0; otherwise it calls sub_001D3B60 to link a new node and returns it with
 * flag 1, writing this two-word pair to the address in register 4. sub_001D3D00 tries to insert
 * next to a hint node and falls back to sub_001D3C10 when the hint does not bracket the key.
 * sub_001D3E30 inserts a 32-bit value into a begin/end/capacity array, shifting in place when a
 * slot is free and otherwise reallocating at double size. Each routine keeps its saved registers
 * and register 31 in its own stack frame and returns through RuntimeDispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the result address, register 5 the tree base and register 6 the key
    /// address. The root pointer is at tree+12 and the boundary node is at tree+8. Each node has
    /// child links at +0 and +4 and its key at +16. Register 2 returns the result address.
    /// </summary>
    public static unsafe void sub_001D3C10(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for this guest address reports true, the whole body is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x001D3C10u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetS32(2, 1);
        // Registers 16-19 are saved as full 128-bit values and reloaded from the same slots at the
        // end. Registers 16 and 17 then hold the result address and tree base across the nested
        // call.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        // Register 2 was set to 1 above, so with a null root the descent is skipped and the
        // address tree+4 is treated as the last node reached on the +4 side.
        bool _b = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 4);
        if (!_b) 
        {
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18)));
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            // Descends from the root, following the +4 link when the key is below the node's key
            // and the +0 link otherwise. Register 4 keeps the last non-null node. The node key is
            // reloaded only after the null check, so on exit register 2 still holds the last
            // comparison. E.g. key 5 against nodes 8 then 3: 5<8 goes +4, 5<3 is false and goes +0
            // to null, leaving register 2 = 0 and register 4 = the key-3 node.
            while (true)
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1 : 0));
                bool _c = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                if (!_c) 
                {
                    int _d = 1;
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
                    // The +4 load has already run when this jump skips the +0 load.
                    if (_d != 0) { goto L_0x001D3CAC; }
                }
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0u));
                L_0x001D3CAC:

                if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) { break; }
                (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            }
        }
        // If the last step went the +4 way, the candidate is first compared with the boundary node
        // at tree+8; otherwise register 4 itself is the node checked for an equal key.
        bool _e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (!_e) 
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            bool _f = !((*ctx).GetU64(4) == (*ctx).GetU64(2));
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // A candidate equal to the boundary node has no neighbour to test, so control jumps
            // straight to linking, with register 6 as the parent.
            if (!_f) 
            {
                int _g = 1;
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                if (_g != 0) { goto L_0x001D3D1C; }
            }
            (*ctx).SetU64(31, 0x001D3C94u);
            // Register 31 carries the return address that the callee hands to OnReturn. The
            // register 2 result of sub_0046BE68 on the candidate becomes the node checked below.
            sub_0046BE68(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        }

        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 16u));
        (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(3) ? 1 : 0));
        // A checked key below the new key means the key is absent, so a node is linked under the
        // parent saved in register 19. E.g. with new key 5: checked key 3 gives 1 and an insert
        // follows, while checked key 5 gives 0 and the existing node is returned.
        bool _h = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        if (_h) { goto L_0x001D3D68; }
        (*ctx).SetU64(6, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        L_0x001D3D1C:
        (*ctx).SetU64(7, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x001D3CC0u);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sub_001D3B60 receives the frame base as its output slot, plus the tree, the parent, the
        // key address and 0 in register 8. The first word it leaves at the frame becomes the
        // result node.
        sub_001D3B60(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(2));
        int _i = 1;
        // This store runs before the jump, so both result words are written on the insert path.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
        if (_i != 0) { goto L_0x001D3D78; }
        L_0x001D3D68:

        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(4));
        // The found node is also put in the frame's first word, matching the insert path; flag 0
        // records that nothing was added.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(4));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(0));
        L_0x001D3D78:

        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // Register 29 is back at its entry value and register 2 holds the result address when the
        // dispatcher gets the return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Register 4 holds the result address, register 5 the tree, register 6 the address of the hint
    /// node word and register 7 the key address. Nodes are laid out as sub_001D3C10 walks them.
    /// Only the node word of any pair reaches the result address, never the flag.
    /// </summary>
    public static unsafe void sub_001D3D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D3D00u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // After these saves, registers 16, 17, 18 and 19 hold the tree, key address, hint address
        // and result address, so all four survive the nested calls.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
        // A hint equal to the word at tree+4, or to the address tree+4 itself, skips the neighbour
        // test and goes to the boundary path further down.
        bool _b = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (!_b) 
        {
            (*ctx).SetS32(2, (*ctx).GetS32(16) + 4);
            bool _c = (*ctx).GetU64(3) == (*ctx).GetU64(2);
            (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!_c) 
            {
                (*ctx).SetU64(31, 0x001D3D48u);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(3));
                // The hint is kept in the frame's first word across the call. The register 2
                // result of sub_0046BDF8 on the hint, the neighbour, then replaces that word.
                sub_0046BDF8(ctx, ram);
                (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(3));
                (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 16u));
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(4) ? 1 : 0));
                // The hint is used only if its key is below the new key and the neighbour's key is
                // above it. E.g. hint 3, neighbour 9, new key 5: 3<5 and 5<9, so a node is linked
                // beside them. Any other case runs the full search.
                bool _d = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                if (!_d) 
                {
                    (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) 
                    {
                        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                        goto L_0x001D3D90;
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
                    bool _e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    // A null +0 link on the hint links the new node under the hint with register 8
                    // = 0; otherwise it goes under the neighbour with register 8 = 1.
                    if (_e) { goto L_0x001D3E88; }
                    (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x001D3D94u);
                    (*ctx).SetS32(8, 1);
                    sub_001D3B60(ctx, ram);
                    int _f = 1;
                    (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                    if (_f != 0) { goto L_0x001D3EB0; }
                }
                (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                L_0x001D3D90:
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                (*ctx).SetU64(31, 0x001D3DACu);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // The full search writes its pair to frame+16, and only the node word is forwarded
                // to the result address.
                sub_001D3C10(ctx, ram);
                int _g = 1;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                if (_g != 0) { goto L_0x001D3EAC; }
            }
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
        // On the boundary path, a zero word at tree+20 sends control to the full search.
        // Otherwise, if the key of the node at tree+4 is below the new key, the new node is linked
        // directly under it with register 8 = 0.
        bool _h = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        if (_h) { goto L_0x001D3D68; }
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
        (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 16u));
        (*ctx).SetU64(2, (ulong)((*ctx).GetS64(2) < (*ctx).GetS64(3) ? 1 : 0));
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) 
        {
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            goto L_0x001D3D70;
        }
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        L_0x001D3E88:
        (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x001D3DECu);
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // sub_001D3B60 gets the caller's result address directly as its output slot, and register
        // 19 is returned unchanged.
        sub_001D3B60(ctx, ram);
        int _i = 1;
        (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        if (_i != 0) { goto L_0x001D3EB0; }
        L_0x001D3D68:

        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        L_0x001D3D70:
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x001D3E04u);
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // Register 4 points at the frame base, so the pair lands at frame+0 and its node word is
        // loaded for the store below.
        sub_001D3C10(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        L_0x001D3EAC:
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(2));
        (*ctx).SetU64(2, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        L_0x001D3EB0:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Every path reaches here with register 2 equal to the result address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Inserts the word found at the address in register 6 before the position in register 5. The
    /// array object in register 4 holds the begin, end and capacity-end pointers at +0, +4 and +8.
    /// </summary>
    public static unsafe void sub_001D3E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001D3E30u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // Registers 17, 18 and 19 keep the array object, position and value address across the
        // calls; registers 20 and 21 later hold the new buffer and its byte size.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(21));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
        // An end that differs from capacity-end means a free slot exists, so the in-place path is
        // taken.
        bool _b = (*ctx).GetU64(3) == (*ctx).GetU64(2);
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        if (!_b) 
        {
            (*ctx).SetU64(2, (ulong)((*ctx).GetU64(19) < (*ctx).GetU64(18) ? 1 : 0));
            // If the value's address lies in [position, end), the shift moves it up one slot, so
            // it is read from address+4. E.g. position 0x100, end 0x110 and value at 0x108 give a
            // read at 0x10C. The compares are unsigned.
            bool _c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(16, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            if (!_c) 
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(19) < (*ctx).GetU64(3) ? 1 : 0));
                (*ctx).SetS32(16, (*ctx).GetS32(19) + 4);
                if ((*ctx).GetU64(2) == 0) { (*ctx).SetU64(16, (*ctx).GetU64(19)); } 
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xfffffffcu));
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // The last word is copied into the free slot first. sub_0047C384 then gets position+4,
            // the position, and the byte count end-4-position.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0u, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            (*ctx).SetS32(6, (*ctx).GetS32(4) + -4);
            (*ctx).SetS32(6, (*ctx).GetS32(6) - (*ctx).GetS32(18));
            (*ctx).SetU64(31, 0x001D3EA0u);
            (*ctx).SetS32(4, (*ctx).GetS32(4) - (*ctx).GetS32(6));
            sub_0047C384(ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
            // The value is read only after that call, through the possibly adjusted address in
            // register 16. It is then stored at the position, and end advances by 4.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 4);
            int _d = 1;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(2));
            // The end store runs before the jump to the epilogue.
            if (_d != 0) { goto L_0x001D3F88; }
        }

        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
        (*ctx).SetS32(4, 1);
        (*ctx).SetS32(2, (*ctx).GetS32(3) - (*ctx).GetS32(2));
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
        (*ctx).SetS32(3, (int)(*ctx).GetU32(2) << 1);
        // The new capacity is twice the current word count, or 1 when empty. E.g. count 3 gives 6
        // words (24 bytes), and count 0 gives 1 word (4 bytes).
        if ((*ctx).GetU64(2) != 0) { (*ctx).SetU64(4, (*ctx).GetU64(3)); } 
        bool _e = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (int)(*ctx).GetU32(4) << 2);
        // sub_003C0748 gets the byte size plus fixed values in registers 5, 8 and 9. Its result
        // becomes the new begin in register 20, and register 21 keeps the byte size.
        if (!_e) 
        {
            (*ctx).SetS32(5, 4915200);
            (*ctx).SetS32(8, 4915200);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 19088);
            (*ctx).SetS32(8, (*ctx).GetS32(8) + 19096);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(9, 209);
            (*ctx).SetU64(31, 0x001D3F00u);
            (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003C0748(ctx, ram);
            int _f = 1;
            (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if (_f != 0) { goto L_0x001D3EFC; }
        }
        (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        L_0x001D3EFC:
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetS32(16, (*ctx).GetS32(18) - (*ctx).GetS32(5));
        (*ctx).SetU64(31, 0x001D3F24u);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Copies the words before the position into the new buffer; adding that byte count to the
        // register 2 result addresses the new value's slot.
        sub_00463750(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(16));
        (*ctx).SetS32(4, (*ctx).GetS32(2) + 4);
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // The value is written while the old buffer still exists, which matters when the value's
        // address points into it.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        (*ctx).SetS32(16, (*ctx).GetS32(16) - (*ctx).GetS32(18));
        (*ctx).SetU64(31, 0x001D3F48u);
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Copies the words from the position to the old end to just after the new slot; the result
        // plus that byte count becomes the new end.
        sub_00463750(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        (*ctx).SetS32(16, (*ctx).GetS32(2) + (*ctx).GetS32(16));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) 
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
        } 
        else
        {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            // Only advances register 3 in 4-byte steps from begin to the old end; nothing is
            // written.
            while (true)
            {
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(4) ? 1 : 0));
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { break; }
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 0u));
        }
        bool _g = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(21));
        // The old buffer goes to sub_003C0540 only when begin is non-null. Register 2 is
        // recomputed after the call because the call may change it.
        if (!_g) 
        {
            (*ctx).SetU64(31, 0x001D3F94u);
            sub_003C0540(ctx, ram);
            (*ctx).SetS32(2, (*ctx).GetS32(20) + (*ctx).GetS32(21));
        }
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(16));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2));
        // These three stores install the new end, the capacity end (buffer plus byte size) and the
        // new begin.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0u, (*ctx).GetU32(20));
        L_0x001D3F88:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // Returns through the dispatcher with all six saved registers and register 31 restored.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
