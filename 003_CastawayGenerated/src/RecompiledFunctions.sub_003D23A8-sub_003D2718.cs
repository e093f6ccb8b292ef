/*
 * Inserts a node into a structure in emulated memory where each node sits both in a binary search
 * tree and in a doubly linked list. sub_003D23A8 walks the tree from the root word at container+8,
 * steering by the result of sub_003DE778 on a node's +28 field and the key. It either finds the
 * parent for a new node or, when r7 is zero, stops on an equal key and returns 0. Otherwise it
 * hands the container, parent, key and an extra value to sub_003D24D8, which gets a 32-byte node
 * from sub_003C03B0, fills it, links it into tree and list, and calls sub_003D2170 on it.
 * Arguments travel in r4 to r7, results in r2, and saved registers live in a frame at r29.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: r4 container, r5 key, r6 value stored into the new node at +24, r7 flag. A
    /// nonzero r7 skips the equality test, so an equal key is still inserted. Returns in r2 the
    /// node from sub_003D24D8, or 0 when a match blocks the insert.
    /// </summary>
    public static void sub_003D23A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped and no register or memory is changed
        // here.
        if (RuntimeDispatcher.CheckEntry(0x3D23A8, ctx, ram)) return;
        // Reserves a 128-byte frame (0xFFFFFF80 is -128) where r16 to r22 are saved as 128-bit
        // values and r31 as 64-bit; the epilogue reads the same offsets back before adding 128.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // Arguments move into saved registers r19 (key), r20 (container) and r22 (r6 value),
        // because r4 to r6 are reused for every comparison call.
        ctx->SetU64(19, ctx->GetU64(5) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        ctx->SetU64(20, ctx->GetU64(4) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(6) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Stays true unless the r7 == 0 search ends on a node whose key compares equal.
        bool insert = true;
        if (ctx->GetU64(7) != ctx->GetU64(0))
        {
            // 0x4A0000 plus 0xFFFFFD58 gives 0x49FD58, the value that marks an absent child. If
            // the root word at container+8 equals it, r16 stays 0 and the new node gets no parent.
            ctx->SetS32(2, 0x4A0000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFD58));
            ctx->SetU64(16, ctx->GetU64(0) + 0);
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetU64(17, ctx->GetU64(2) + 0);
                ctx->SetU64(16, ctx->GetU64(3) + 0);
                // r16 holds the current node and each step moves to one of its child words; the
                // loop ends when that child equals the marker, leaving r16 as the last real node,
                // which becomes the parent.
                while (true)
                {
                    ctx->SetU64(5, ctx->GetU64(19) + 0);
                    ctx->SetU64(31, 0x3D2404);
                    ctx->SetS32(4, ctx->GetS32(16) + 28);
                    sub_003DE778(ctx, ram);
                    // A result of zero or less follows the word at +4, a positive one the word at
                    // +0; sub_003D24D8 uses the same rule to pick the slot the new node takes.
                    if (!(ctx->GetS64(2) > 0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    ctx->SetU64(3, ctx->GetU64(2) + 0);
                    if (ctx->GetU64(3) == ctx->GetU64(17))
                    {
                        break;
                    }
                    ctx->SetU64(16, ctx->GetU64(3) + 0);
                }
            }
        }
        else
        {
            // Same marker setup as the other branch, but the root goes straight into r16 and r18
            // tracks the last node visited, starting at 0.
            ctx->SetS32(2, 0x4A0000);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFD58));
            ctx->SetU64(18, ctx->GetU64(0) + 0);
            if (ctx->GetU64(16) != ctx->GetU64(2))
            {
                ctx->SetU64(21, ctx->GetU64(2) + 0);
                ctx->SetS32(17, ctx->GetS32(16) + 28);
                // Each pass calls the comparison twice: the first result is only tested for zero,
                // breaking on an equal key, and the second chooses the child to descend into.
                do
                {
                    ctx->SetU64(5, ctx->GetU64(19) + 0);
                    ctx->SetU64(31, 0x3D244C);
                    ctx->SetU64(4, ctx->GetU64(17) + 0);
                    sub_003DE778(ctx, ram);
                    // r18 is updated before the equality test, so after the loop it holds either
                    // the matching node or the last node before the marker.
                    ctx->SetU64(18, ctx->GetU64(16) + 0);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + 0);
                    ctx->SetU64(31, 0x3D2460);
                    ctx->SetU64(5, ctx->GetU64(19) + 0);
                    sub_003DE778(ctx, ram);
                    if (!(ctx->GetS64(2) > 0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    }
                    ctx->SetU64(16, ctx->GetU64(5) + 0);
                    ctx->SetS32(17, ctx->GetS32(16) + 28);
                } while (ctx->GetU64(16) != ctx->GetU64(21));
            }
            // Re-compares r18's key. A zero result means the walk stopped on an equal key, so
            // insert becomes false. With an empty tree r16 is 0, the comparison is skipped and
            // insertion goes ahead with no parent.
            ctx->SetU64(16, ctx->GetU64(18) + 0);
            ctx->SetS32(4, ctx->GetS32(16) + 28);
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x3D248C);
                ctx->SetU64(5, ctx->GetU64(19) + 0);
                sub_003DE778(ctx, ram);
                insert = ctx->GetU64(2) != ctx->GetU64(0);
            }
        }
        ctx->SetU64(4, ctx->GetU64(20) + 0);
        if (insert)
        {
            // Passes container (r4), parent (r5, 0 for an empty tree), key (r6) and the caller's
            // r6 value (r7).
            ctx->SetU64(5, ctx->GetU64(16) + 0);
            ctx->SetU64(6, ctx->GetU64(19) + 0);
            ctx->SetU64(31, 0x3D24B0);
            ctx->SetU64(7, ctx->GetU64(22) + 0);
            sub_003D24D8(ctx, ram);
        }
        else
        {
            // Equal key found: returns 0 in r2 without creating a node.
            ctx->SetU64(2, ctx->GetU64(0) + 0);
        }
        // Restores r16 to r22 and r31 from the frame, pops 128 bytes and hands the return address
        // to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Arguments: r4 container, r5 parent or 0, r6 key, r7 value. Returns in r2 the new node, or 0
    /// when sub_003C03B0 returns 0. Container words: +0 list head, +4 list tail, +8 tree root. Node
    /// words: +0 and +4 child links, +8 parent, +12 previous and +16 next in the list, +20 set to
    /// 1, +24 the r7 value, +28 key field.
    /// </summary>
    public static void sub_003D24D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3D24D8, ctx, ram)) return;
        // 160-byte frame (0xFFFFFF60 is -160) saves r16 to r23 and r30, with r31 at offset 0; r30
        // carries the r7 argument through the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF60));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(4) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        // Requests 32 bytes from sub_003C03B0. The result becomes the node in r16, and r21 points
        // to its +28 field, which is passed to sub_003DE498 before the null check.
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        ctx->SetU64(18, ctx->GetU64(5) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(6) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x3D251C);
        ctx->SetU64(30, ctx->GetU64(7) + 0);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + 0);
        ctx->SetS32(21, ctx->GetS32(16) + 28);
        ctx->SetU64(31, 0x3D252C);
        ctx->SetU64(4, ctx->GetU64(21) + 0);
        sub_003DE498(ctx, ram);
        // r2 is cleared so that a zero result from sub_003C03B0 returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + 0);
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // Both child words get 0x49FD58, the marker the search in sub_003D23A8 stops on; the
            // parent goes to +8 and +20 gets 1.
            ctx->SetS32(2, 0x4A0000);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFD58));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            // The +28 word, read after sub_003DE498, is kept in r23 so it can be passed to
            // sub_003DE508 once the field has been overwritten.
            ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            // A null key skips sub_0047CA6C and takes the same path as a zero result from it.
            if (ctx->GetU64(22) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x3D2560);
                ctx->SetU64(4, ctx->GetU64(22) + 0);
                sub_0047CA6C(ctx, ram);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + 0);
            }
            bool nameStored = false;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Zero result: +28 is set below to 0x4A0000 plus 0xFFFFFD48, that is 0x49FD48.
                ctx->SetS32(2, 0x4A0000);
            }
            else
            {
                ctx->SetU64(31, 0x3D257C);
                // r20 keeps the result plus one, for example 5 becomes 6. It goes as r5 to
                // sub_003BFB58 (with r6 = 0) and as r6 to sub_00463750, with the key as r5.
                ctx->SetS32(20, ctx->GetS32(2) + 1);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + 0);
                ctx->SetU64(5, ctx->GetU64(20) + 0);
                ctx->SetU64(31, 0x3D258C);
                ctx->SetU64(6, ctx->GetU64(0) + 0);
                sub_003BFB58(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + 0);
                ctx->SetU64(6, ctx->GetU64(20) + 0);
                // If sub_003BFB58 returns 0, nameStored stays false and +28 gets 0x49FD48, as in
                // the zero case.
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(17) + 0);
                    ctx->SetU64(31, 0x3D25A4);
                    ctx->SetU64(5, ctx->GetU64(22) + 0);
                    sub_00463750(ctx, ram);
                    // The buffer from sub_003BFB58, after sub_00463750 runs on it, is stored at
                    // +28.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
                    nameStored = true;
                }
                ctx->SetS32(2, 0x4A0000);
            }
            if (!nameStored)
            {
                ctx->SetS32(3, ctx->GetS32(2) + unchecked((int)0xFFFFFD48));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
            }
            // r2 becomes 0x49FD48 again. sub_003DE508 is called with the +28 field address and the
            // saved old word only when that old word differs from it.
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFD48));
            ctx->SetU64(4, ctx->GetU64(21) + 0);
            if (ctx->GetU64(23) != ctx->GetU64(2))
            {
                ctx->SetU64(31, 0x3D25D0);
                ctx->SetU64(5, ctx->GetU64(23) + 0);
                sub_003DE508(ctx, ram);
            }
            bool isRoot = ctx->GetU64(18) == ctx->GetU64(0);
            // The r7 argument lands at +24 for every node that was obtained.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(30));
            bool linkFront = isRoot;
            // With a parent, the search's comparison picks the slot: zero or less takes +4 and the
            // node is linked after the parent in the list; a positive result takes +0 and the node
            // is linked before it.
            if (!isRoot)
            {
                ctx->SetU64(5, ctx->GetU64(22) + 0);
                ctx->SetU64(31, 0x3D25E4);
                ctx->SetS32(4, ctx->GetS32(18) + 28);
                sub_003DE778(ctx, ram);
                if (!(ctx->GetS64(2) > 0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(16));
                    // The parent has a next node at +16: the new node is spliced between them by
                    // updating that node's +12, the new node's +12 and +16, and the parent's +16.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(18));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                    }
                    else
                    {
                        // The parent is the list tail, so the node is appended after container+4.
                        // It becomes the head too if the tail was 0, and its +16 is cleared.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(16));
                        }
                        else
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(16));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(16));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
                    // With a previous node at parent+12 the new node is spliced before the parent.
                    // With none the parent is the head, so linkFront pushes the new node at the
                    // front.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(18));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
                    }
                    else
                    {
                        linkFront = true;
                    }
                }
            }
            if (linkFront)
            {
                // Pushes the node at the head of the list. A node without a parent is also stored
                // as tree root at container+8, and if the list was empty it becomes the tail as
                // well.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                if (isRoot)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(16));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(2));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(16));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(16));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(16));
            }
            ctx->SetU64(4, ctx->GetU64(19) + 0);
            ctx->SetU64(31, 0x3D2698);
            ctx->SetU64(5, ctx->GetU64(16) + 0);
            // sub_003D2170 receives the container and the new node after all links are set; r2
            // then returns the node.
            sub_003D2170(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + 0);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Copies r6 into r11 and continues in sub_003D271C, without its own frame or OnReturn call.
    /// </summary>
    public static void sub_003D2718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3D2718, ctx, ram)) return;
        ctx->SetU64(11, ctx->GetU64(6) + 0);
        sub_003D271C(ctx, ram);
        return;
    }

}
