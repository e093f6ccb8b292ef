/*
 * Two routines insert a 12-byte value into a search tree held in emulated memory, using the
 * register file in ctx and the byte memory in ram. sub_002609F8 takes a result pointer, a tree and
 * a value in registers 4, 5 and 6. It descends from the root word at tree+12, comparing the
 * value's first word with each node's word at offset 16. It then writes either the neighbouring
 * node with flag 0, or a newly allocated node, linked by sub_0046B658, with flag 1. sub_00260BC8
 * adds a hint node and links next to it, or next to the node at tree+4, when the key fits between
 * neighbours; otherwise it calls sub_002609F8. Both keep a stack frame addressed by register 29,
 * load register 31 with the resume address before each call and return the result pointer in
 * register 2.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Entry registers: 4 = two-word result buffer, 5 = tree, 6 = value whose first word is the
        /// key. The result words are the node pointer, then 1 when a node was added or 0 when none
        /// was.
        /// </summary>
        public static unsafe void sub_002609F8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, the whole body is skipped; no
            // frame exists yet, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x2609F8U, ctx, ram))
            {
                return;
            }

            // Reserves a 144-byte frame: 128-bit saves at offsets 32 to 128, the return address at
            // 16, and offset 0 later gets a copy of the result node. The epilogue must read back
            // the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            // Register 2 starts as 1, so with a null root the code after the descent acts as if
            // the key compared smaller and takes the tree+8 check.
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(21));
            // Adding register 0, which always reads as zero in the MIPS register file, makes these
            // plain copies: 18 = tree, 21 = result, 22 = value. These registers survive the calls
            // below.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31));
            // Register 3 = root, read from tree+12. Register 17 is set to tree+4 before the
            // branch, so with an empty tree tree+4 becomes the parent.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 12)));
            bool b0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(18) + 4);
            if (!(b0))
            {
                // Register 4 holds the key for the whole descent; register 2 holds the current
                // node's key from offset 16.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(22) + 0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)));
                do
                {
                    // Unsigned compare, 1 when the key is below the node key. Example: key 5
                    // against node key 9 gives 1 and the walk follows the word at offset 4;
                    // against node key 3 it gives 0 and follows offset 0.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                    bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 17 keeps the node just compared, so when the walk stops it is the
                    // parent for a new node.
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!(b1))
                    {
                        int c0 = 1;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
                        if (c0 != 0) {
                            goto TestChild;
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 0)));
                    // A null child ends the descent. Register 2 still holds the last comparison
                    // here, because the next node's key is loaded only after this test.
                    TestChild:
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)));
                } while (true);
            }
            // Register 20 keeps the parent. If the last comparison was 1, or the tree was empty,
            // the neighbour to check is obtained from sub_0046BE68. The exception is a parent
            // equal to the word at tree+8, which is linked directly with no check.
            bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            if (!b3)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8)));
                bool b4 = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetS32(19, ctx->GetS32(18) + 4);
                if (!(b4))
                {
                    // Register 31 gets the resume address. sub_0046BE68 receives the parent in
                    // register 4, and its result in register 2 becomes the neighbour tested at
                    // CheckPredecessor.
                    ctx->SetU64(31, 0x260A7CUL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_0046BE68(ctx, ram);
                    int c1 = 1;
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    if (c1 != 0) {
                        goto CheckPredecessor;
                    }
                }
                // Direct link: register 20 is reused as the flag for sub_0046B658. It is 0 when
                // the parent is tree+4, otherwise 0 if the key is below the parent's key and 1 if
                // not.
                bool b5 = ctx->GetU64(17) == ctx->GetU64(19);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(b5))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(22) + 0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 16)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                    bool b6 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (b6)
                    {
                        ctx->SetS32(20, 1);
                    }
                }
                // Allocation call with register 4 = 28, which covers the fields written below
                // (offset 24 plus four bytes); the other arguments are passed as they stand. The
                // block comes back in register 2 and is kept in register 16.
                ctx->SetS32(5, 4980736);
                ctx->SetS32(8, 4980736);
                ctx->SetS32(8, ctx->GetS32(8) + -9608);
                ctx->SetS32(9, 209);
                ctx->SetS32(5, ctx->GetS32(5) + -9616);
                ctx->SetS32(4, 28);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x260AC4UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Copies the 12-byte value into the node at offset 16. Bytes 0 to 7 move as an
                // unaligned left/right load and store pair, then the word at 8 follows.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(22) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(22) + 0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(22) + 8)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 23));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 16));
                Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 24), ctx->GetU32(3));
                // Arguments for sub_0046B658 at InsertNode: 4 = new node, 5 = parent, 6 = tree+4,
                // 7 = flag.
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                int c2 = 1;
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                if (c2 != 0) {
                    goto InsertNode;
                }
            }
            // Register 17 is the neighbour: the parent itself when the last comparison was 0, or
            // the node returned by sub_0046BE68. If the neighbour's key is not below the new key,
            // nothing is added. Example: neighbour key 7 and new key 7 give 0, so the neighbour is
            // returned with flag 0.
            CheckPredecessor:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(22) + 0)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
            bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, ctx->GetS32(18) + 4);
            if (b7)
            {
                goto ReturnExisting;
            }
            // Otherwise the node goes under the parent in register 20. Register 17 becomes the
            // flag: 0 when the parent is tree+4 or the key is below the parent's key, 1 otherwise.
            bool b8 = ctx->GetU64(20) == ctx->GetU64(19);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(b8))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 16)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1 : 0));
                bool b9 = ctx->GetU64(2) == ctx->GetU64(0);
                if (b9)
                {
                    ctx->SetS32(17, 1);
                }
            }
            // Same allocation and value copy as the direct path, but the parent comes from
            // register 20 and the flag from register 17.
            ctx->SetS32(5, 4980736);
            ctx->SetS32(8, 4980736);
            ctx->SetS32(8, ctx->GetS32(8) + -9608);
            ctx->SetS32(9, 209);
            ctx->SetS32(5, ctx->GetS32(5) + -9616);
            ctx->SetS32(4, 28);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x260B40UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(22) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(22) + 0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(22) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 24), ctx->GetU32(3));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            // After sub_0046B658 links the node, the word at tree+20 is incremented once per added
            // node. The result gets {node, 1}, and the node is also stored at frame offset 0.
            InsertNode:
            ctx->SetU64(31, 0x260B70UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0046B658(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 20)));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU32(16));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 20), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(21) + 0), ctx->GetU32(16));
            int c3 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(21) + 4), ctx->GetU32(3));
            if (c3 != 0) {
                goto ReturnPair;
            }
            // No node added: the result is {neighbour, 0}, and the count at tree+20 is unchanged.
            ReturnExisting:
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(21) + 0), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(21) + 4), ctx->GetU32(0));
            // Register 2 returns the result pointer. Register 31 is reloaded from the frame before
            // OnReturn receives it.
            ReturnPair:
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Entry registers: 4 = one-word result slot, 5 = tree, 6 = pointer to a word holding the
        /// hint node, 7 = value. The slot receives either a newly linked node or the first word
        /// returned by sub_002609F8.
        /// </summary>
        public static unsafe void sub_00260BC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x260BC8U, ctx, ram))
            {
                return;
            }

            // 160-byte frame: saves at offsets 48 to 144 and the return address at 32. Offsets 0
            // and 16 serve as two-word result buffers for sub_002609F8, and offset 0 first holds
            // scratch copies of the hint and its neighbour.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), ctx->GetVec(17));
            // Copies: 16 = hint pointer, 17 = tree, 21 = value, 22 = result slot.
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(21));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetU64(31));
            // Register 3 = hint node. If it equals the word at tree+4, or is tree+4 itself,
            // control goes straight to the count check at the word at tree+20.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
            bool b10 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            if (!(b10))
            {
                ctx->SetS32(18, ctx->GetS32(17) + 4);
                bool b11 = ctx->GetU64(3) == ctx->GetU64(18);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!(b11))
                {
                    // sub_0046BDF8 receives the hint in register 4, and its result, kept in
                    // register 20, is the upper neighbour. A direct link happens only when hint
                    // key < key < neighbour key. Example: hint 4, neighbour 10, key 7 qualifies;
                    // key 12 or key 4 falls back to sub_002609F8.
                    ctx->SetU64(31, 0x260C1CUL);
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU32(3));
                    sub_0046BDF8(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    // The hint node is reloaded through register 16 after the call instead of
                    // reusing register 3.
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(21) + 0)));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU32(20));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 16)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(3)) ? 1 : 0));
                    bool b12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!(b12))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(20) + 16)));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1 : 0));
                        bool b13 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        if (b13)
                        {
                            goto InsertUnique;
                        }
                        // With the key between the two, the hint's word at offset 0 decides the
                        // parent. Non-null means the neighbour from register 20 with flag 0; null
                        // means the hint itself.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 0)));
                        bool b14 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 5 is set before the test because the non-null path adds -9616
                        // to it below; the other path resets it at CreateNode.
                        ctx->SetS32(5, 4980736);
                        if (!(b14))
                        {
                            ctx->SetS32(8, 4980736);
                            ctx->SetS32(8, ctx->GetS32(8) + -9608);
                            ctx->SetS32(9, 209);
                            ctx->SetS32(5, ctx->GetS32(5) + -9616);
                            ctx->SetS32(4, 28);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x260C78UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003C0748(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(21) + 7));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(21) + 0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(21) + 8)));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 16));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 24), ctx->GetU32(3));
                            // Arguments for sub_0046B658: 4 = node, 5 = neighbour, 6 = tree+4, 7 =
                            // 0.
                            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            int c3 = 1;
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (c3 != 0) {
                                goto InsertAndRebalance;
                            }
                        }
                        // Under the hint, the flag is 0 when the hint is tree+4 or the key is
                        // below the hint key, and 1 otherwise. The parent used at CreateNode is
                        // register 19, the hint.
                        bool b15 = ctx->GetU64(19) == ctx->GetU64(18);
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                        if (b15)
                        {
                            goto ClearInsertLeft;
                        }
                        bool b16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        if (b16)
                        {
                            goto CreateNode;
                        }
                        int c4 = 1;
                        ctx->SetS32(20, 1);
                        if (c4 != 0) {
                            goto CreateNode;
                        }
                    }
                    // Fallback: sub_002609F8 writes to the buffer at frame offset 16 with the tree
                    // and value. Only the node word is passed on, and its 0/1 flag is dropped.
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    InsertUnique:
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetU64(31, 0x260CD0UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002609F8(ctx, ram);
                    int c5 = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
                    if (c5 != 0) {
                        goto StoreInsertResult;
                    }
                }
            }
            // Reached when the hint is tree+4 or the word at tree+4. A zero count at tree+20 means
            // the plain insert. Otherwise the node at tree+4 is the candidate parent, used only
            // when its key is below the new key.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 20)));
            bool b17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (b17)
            {
                goto InsertUniqueOnStack;
            }
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(21) + 0)));
            // Example: candidate key 20 with key 25 gives 1 and links directly; key 15 gives 0 and
            // falls back to the plain insert.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(19) + 16)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
            bool b18 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(17) + 4);
            if (b18)
            {
                goto InsertUniqueOnStack;
            }
            // If the candidate is tree+4 itself, the flag is cleared at ClearInsertLeft. Otherwise
            // it is 1, since the check above already showed the key is not below the candidate's.
            bool b19 = ctx->GetU64(19) == ctx->GetU64(18);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(3)) ? 1 : 0));
            if (!(b19))
            {
                bool b20 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, 1);
                if (b20)
                {
                    goto CreateNode;
                }
            }
            ClearInsertLeft:
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // Shared allocation: parent from register 19, flag from register 20, and the value
            // copied to offset 16 as in sub_002609F8.
            CreateNode:
            ctx->SetS32(5, 4980736);
            ctx->SetS32(8, 4980736);
            ctx->SetS32(8, ctx->GetS32(8) + -9608);
            ctx->SetS32(9, 209);
            ctx->SetS32(5, ctx->GetS32(5) + -9616);
            ctx->SetS32(4, 28);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x260D34UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(21) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(21) + 0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(21) + 8)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)ctx->GetU32(16) + 16));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 24), ctx->GetU32(3));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // After sub_0046B658 links the node, the count at tree+20 rises by one and the node
            // goes into the result slot.
            InsertAndRebalance:
            ctx->SetU64(31, 0x260D68UL);
            sub_0046B658(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 20)));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 20), ctx->GetU32(2));
            int c6 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(22) + 0), ctx->GetU32(16));
            if (c6 != 0) {
                goto Epilogue;
            }
            // Plain insert using frame offset 0 as the two-word buffer; only its node word is
            // stored to the result slot.
            InsertUniqueOnStack:
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x260D8CUL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002609F8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
            StoreInsertResult:
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(22) + 0), ctx->GetU32(2));
            // Register 2 returns the result slot pointer, the same convention sub_002609F8 uses.
            Epilogue:
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
