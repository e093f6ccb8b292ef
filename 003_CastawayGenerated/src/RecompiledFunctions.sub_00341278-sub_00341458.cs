/*
 * Inserts a 16-byte element into a linked tree kept in emulated memory, ordering elements by their
 * first 32-bit word compared as unsigned, with each node holding its copy of the element at
 * offsets 16–31. sub_00341278 descends from the node named at tree+12 to find a parent. It then
 * tests one candidate node for an equal key, and either reports that node or allocates a new one
 * through sub_003C0748, fills it and links it via sub_0046B658. sub_00341458 takes a caller-given
 * position node: when the element fits right beside it, it links a node there directly, and
 * otherwise it hands the work to sub_00341278. Both functions share the tree layout: the header
 * node at tree+4, header words at tree+4, tree+8 and tree+12, and the node count at tree+20. Both
 * pass arguments in registers 4–7, return in register 2, use register 29 as the stack pointer and
 * register 31 as the return address, and treat register 0 as zero.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs are register 4 = address of an 8-byte result pair, register 5 = tree, and
        /// register 6 = element address. On return register 2 holds the pair address. The pair's
        /// first word is the new or already present node, and its second word is 1 when a node was
        /// inserted or 0 when the key already existed.
        /// </summary>
        public static void sub_00341278(CpuContext* ctx, byte* ram)
        {
            // 3412600 is this function's own address, 0x341278, in decimal. When the dispatcher
            // returns true, the whole body, including the frame setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(3412600U, ctx, ram))
            {
                return;
            }
            // Opens a 144-byte frame. Vector registers 16–22 go to offsets 32–143 and the return
            // address to offset 16, and the same slots are read back on exit. The word at offset 0
            // is scratch for the result node.
            ctx->SetS32(29, (ctx->GetS32(29) + -144));
            // Register 2 starts at 1, so an empty tree is handled as if the last comparison had
            // chosen the +4 side.
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(21));
            // The arguments are moved into registers this function saves in its frame, so they
            // survive the calls below: 18 = tree, 21 = result pair, 22 = element.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(16));
            ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
            // A zero word at tree+12 means there is no node to descend through, and the loop is
            // skipped.
            ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12U));
            bool flag = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 17 tracks the last node visited. It starts as the header at tree+4, so an
            // empty tree uses the header as the parent.
            ctx->SetS32(17, ctx->GetS32(18) + 4);
            if (!flag)
            {
                // Values are sign-extended into 64-bit registers before the unsigned compares,
                // which keeps unsigned 32-bit order: 0xFFFFFFFF becomes 0xFFFFFFFFFFFFFFFF and
                // ranks above 1.
                ctx->SetS32(4, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
                while (true)
                {
                    // Register 2 becomes 1 when the element key is below the current node's key.
                    // The child at +4 is then followed, otherwise the child at +0.
                    ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1U : 0U);
                    bool flag2 = ctx->GetU64(2) == ctx->GetU64(0);
                    // The current node is saved as the parent before moving down, so after the
                    // loop register 17 is the node a new element would hang under.
                    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!flag2)
                    {
                        ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                    }
                    else
                    {
                        ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                    // A zero child ends the descent, and register 2 still holds that last
                    // comparison result.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
                }
            }
            // Example: in a tree with one node of key 10, inserting 7 ends with parent = that node
            // and register 2 = 1, while inserting 10 ends with register 2 = 0 and goes straight to
            // the equality test.
            bool flag4 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 20 keeps the parent, because register 17 may be replaced by the node that
            // sub_0046BE68 returns.
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            bool checkKey = true;
            if (!flag4)
            {
                // The parent is compared with the node named at tree+8. If they differ,
                // sub_0046BE68 is called on the parent and its result becomes the node tested for
                // equality.
                ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                bool flag5 = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetS32(19, ctx->GetS32(18) + 4);
                if (!flag5)
                {
                    // Before each call, register 31 is loaded with the address that follows the
                    // call site, the same role it plays for this function's own return.
                    ctx->SetU64(31, 3412732UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    RecompiledFunctions.sub_0046BE68(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // The parent is the node named at tree+8, so no equality test is made.
                    checkKey = false;
                    // The side flag in register 20 is 0 when the parent is the header or the key
                    // is below the parent's key, and 1 otherwise. It reaches sub_0046B658 in
                    // register 7.
                    bool flag7 = ctx->GetU64(17) == ctx->GetU64(19);
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!flag7)
                    {
                        ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                        ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16U));
                        ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1U : 0U);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(20, 1);
                        }
                    }
                    // These are fixed arguments for sub_003C0748, with register 4 = 32. The
                    // address it returns in register 2 becomes the new node.
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(8, 5046272);
                    ctx->SetS32(8, ctx->GetS32(8) + 25896);
                    ctx->SetS32(9, 209);
                    ctx->SetS32(5, ctx->GetS32(5) + 25888);
                    ctx->SetS32(4, 32);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3412804UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    RecompiledFunctions.sub_003C0748(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // Each LoadDoubleLeft/LoadDoubleRight pair reads one 8-byte word that need not
                    // be aligned. Two pairs pull the element's 16 bytes into registers 2 and 3,
                    // and the store pairs write them to node+16..31.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(22) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(22) + 15U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 8U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(16) + 23U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(16) + 31U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 24U);
                    // Linking arguments: register 5 = parent, 6 = header at tree+4, 7 = side flag.
                    // Register 4 gets the new node just before the call.
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                }
            }
            bool insertNode = true;
            if (checkKey)
            {
                // If the tested node's key is below the element key, the key is new and a node is
                // built under the parent in register 20. Otherwise the tested node is reported as
                // the match.
                ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16U));
                ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1U : 0U);
                bool flag9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(19, ctx->GetS32(18) + 4);
                if (!flag9)
                {
                    // The side flag is rebuilt in register 17 by the same rule: 0 for a header
                    // parent or a key below the parent's key, else 1. For example, parent key 10
                    // with element key 12 gives 1.
                    bool flag10 = ctx->GetU64(20) == ctx->GetU64(19);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!flag10)
                    {
                        ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16U));
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2)) ? 1U : 0U);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(17, 1);
                        }
                    }
                    ctx->SetS32(5, 5046272);
                    ctx->SetS32(8, 5046272);
                    ctx->SetS32(8, ctx->GetS32(8) + 25896);
                    ctx->SetS32(9, 209);
                    ctx->SetS32(5, ctx->GetS32(5) + 25888);
                    ctx->SetS32(4, 32);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3412936UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    RecompiledFunctions.sub_003C0748(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(22) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(22));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(22) + 15U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(22) + 8U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(16) + 23U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(16) + 31U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 24U);
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    // The tested node's key is not below the element key, so that node is returned
                    // with flag 0 and nothing is allocated or counted.
                    insertNode = false;
                }
            }
            if (insertNode)
            {
                ctx->SetU64(31, 3412992UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                RecompiledFunctions.sub_0046B658(ctx, ram);
                // The count at tree+20 rises by one only on this path, for example from 3 to 4.
                ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20U));
                ctx->SetS32(3, 1);
                // The result node is also stored in the frame's scratch word at offset 0, which
                // the other path writes as well.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20U, ctx->GetU32(2));
                // Result pair: first word = new node, second word = 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4U, ctx->GetU32(3));
            }
            else
            {
                // Result pair: first word = existing node, second word = 0, taken from register 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4U, ctx->GetU32(0));
            }
            // Returns the pair address in register 2, restores the saved registers from the
            // offsets used on entry and releases the 144 bytes.
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetS32(29, (ctx->GetS32(29) + 144));
            // Control leaves through the dispatcher with the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Inputs are register 4 = address of a result word, 5 = tree, 6 = address of a word
        /// holding a position node, and 7 = element address. One node address is written to the
        /// result word: a newly linked node when the element fits beside the position, otherwise
        /// the node that sub_00341278 reports. Register 2 returns the result word's address.
        /// </summary>
        public static void sub_00341458(CpuContext* ctx, byte* ram)
        {
            // This is the same entry check as in sub_00341278, using this function's address,
            // 0x341458.
            if (RuntimeDispatcher.CheckEntry(3413080U, ctx, ram))
            {
                return;
            }
            // Opens a 160-byte frame: vector registers at 48–159, return address at 32, offset 0
            // as scratch, and offsets 16–23 receiving a pair from sub_00341278.
            ctx->SetS32(29, (ctx->GetS32(29) + -160));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(21));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            // Register 3 = position node and register 2 = node named by the header word at tree+4.
            // When they match, or when the position is the header itself, the count-based path
            // below decides.
            ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
            bool flag = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(22, (ctx->GetU64(4) + ctx->GetU64(0)));
            bool checkCount = true;
            bool clearHint = false;
            bool buildNode = false;
            bool linkNode = false;
            bool fallbackInsert = false;
            if (!flag)
            {
                // The position is neither that node nor the header, so it is checked against a
                // neighbour.
                ctx->SetS32(18, ctx->GetS32(17) + 4);
                bool flag2 = ctx->GetU64(3) == ctx->GetU64(18);
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (!flag2)
                {
                    checkCount = false;
                    ctx->SetU64(31, 3413164UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                    // sub_0046BDF8 is called on the position, which is also saved at offset 0. Its
                    // result, kept in register 20, is the neighbour the element must also fit
                    // against.
                    RecompiledFunctions.sub_0046BDF8(ctx, ram);
                    ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(19, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
                    // Fast path condition: position key < element key < neighbour key. For
                    // example, position key 5 and neighbour key 9 accept 7, while 5 or 9 fall
                    // through to sub_00341278.
                    ctx->SetS32(4, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16U));
                    ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3)) ? 1U : 0U);
                    bool flag3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    bool useSlot = true;
                    if (!flag3)
                    {
                        ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16U));
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2)) ? 1U : 0U);
                        bool flag4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        if (!flag4)
                        {
                            useSlot = false;
                            // The parent is chosen by the position's word at +0. If it is nonzero,
                            // the node links under the neighbour with flag 0; if it is zero, the
                            // node links under the position itself.
                            ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            bool flag5 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, 5046272);
                            if (!flag5)
                            {
                                ctx->SetS32(8, 5046272);
                                ctx->SetS32(8, ctx->GetS32(8) + 25896);
                                ctx->SetS32(9, 209);
                                ctx->SetS32(5, ctx->GetS32(5) + 25888);
                                ctx->SetS32(4, 32);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 3413256UL);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                // The node is allocated and filled exactly as in sub_00341278. The
                                // linking arguments are then set here and the shared build step is
                                // skipped.
                                RecompiledFunctions.sub_003C0748(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(21) + 7U);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(21) + 15U);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(21) + 8U);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(16) + 23U);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16U);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(16) + 31U);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 24U);
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                linkNode = true;
                            }
                            else
                            {
                                // With the position as parent, the side flag is 0 if the position
                                // is the header and otherwise 1, since the fast-path test already
                                // placed the key above the position's key.
                                bool flag7 = ctx->GetU64(19) == ctx->GetU64(18);
                                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1U : 0U);
                                if (flag7)
                                {
                                    clearHint = true;
                                }
                                else
                                {
                                    bool flag8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!flag8)
                                    {
                                        ctx->SetS32(20, 1);
                                    }
                                }
                                buildNode = true;
                            }
                        }
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    }
                    if (useSlot)
                    {
                        // Fallback: sub_00341278 writes its pair into the frame at offset 16, and
                        // only the node word is kept. The count is not touched here because
                        // sub_00341278 updates it itself.
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        ctx->SetU64(31, 3413352UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        RecompiledFunctions.sub_00341278(ctx, ram);
                        ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
                    }
                }
            }
            if (checkCount)
            {
                // With count 0 the element goes straight to sub_00341278.
                ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20U));
                bool flag11 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (flag11)
                {
                    fallbackInsert = true;
                }
                else
                {
                    // The node named at tree+4 is compared next. If its key is below the element
                    // key the element links beside it directly, otherwise sub_00341278 handles it.
                    // For example, a key of 20 there accepts 25, while 15 or 20 falls back.
                    ctx->SetS32(19, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
                    ctx->SetS32(4, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                    ctx->SetS32(3, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16U));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1U : 0U);
                    bool flag12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(17) + 4);
                    if (flag12)
                    {
                        fallbackInsert = true;
                    }
                    else
                    {
                        // The side flag is 0 when that node is the header itself, else 1, because
                        // the key is already known to be above its key.
                        bool flag13 = ctx->GetU64(19) == ctx->GetU64(18);
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3)) ? 1U : 0U);
                        clearHint = true;
                        buildNode = true;
                        if (!flag13)
                        {
                            bool flag14 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(20, 1);
                            if (flag14)
                            {
                                clearHint = false;
                            }
                        }
                    }
                }
            }
            // clearHint forces the side flag in register 20 to 0 for the cases where the header is
            // the parent.
            if (clearHint)
            {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Shared build step: allocate, copy the 16 bytes, and set parent = register 19, header
            // = register 18 (tree+4), side flag = register 20.
            if (buildNode)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetS32(8, 5046272);
                ctx->SetS32(8, ctx->GetS32(8) + 25896);
                ctx->SetS32(9, 209);
                ctx->SetS32(5, ctx->GetS32(5) + 25888);
                ctx->SetS32(4, 32);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3413452UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                RecompiledFunctions.sub_003C0748(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(21) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(21) + 15U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(21) + 8U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, 0 + ctx->GetU32(16) + 23U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, 0 + ctx->GetU32(16) + 31U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 24U);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                linkNode = true;
            }
            if (linkNode)
            {
                ctx->SetU64(31, 3413512UL);
                // Links the node, then raises the count at tree+20 by one and writes the new node
                // to the result word.
                RecompiledFunctions.sub_0046B658(ctx, ram);
                ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20U));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20U, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
            }
            else
            {
                if (fallbackInsert)
                {
                    // The fallback pair goes to the frame at offset 0, and its first word, the
                    // node, becomes the result.
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3413548UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    RecompiledFunctions.sub_00341278(ctx, ram);
                    ctx->SetS32(2, 0 + (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                }
                // Both fallback calls reach this point with the node in register 2. No count
                // change happens here.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
            }
            // Returns the result word's address, restores the saved registers from their slots and
            // releases the 160 bytes.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, (ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
