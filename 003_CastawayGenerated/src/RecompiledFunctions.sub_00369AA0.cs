/*
 * Works on a stack structure whose address comes in register 4 and stays in register 19: a signed
 * 32-bit count at offset 0 and a pointer to an array of 32-bit entries at offset 8. The function
 * reads the top entry and, if its header has a certain flag bit, replaces it with the result of
 * sub_00367848. It then pops one entry, pushes a word from a global, and makes a table-dispatched
 * call on the object in register 21. A nonzero result starts an outer loop that walks items from
 * sub_003A2BD0 and sub_003A2C38. Items that match neither of two global type descriptors are
 * wrapped in a node, pushed onto the same stack and dispatched. A last table-dispatched call on
 * register 21 ends the work before the saved registers and frame are restored.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {

        // 0x00369AA0
        public static unsafe void sub_00369AA0(CpuContext* ctx, byte* ram)
        {
            // CheckEntry is asked before anything else. When it reports true the function returns
            // at once, so no frame is reserved and no register or memory is changed.
            bool tce_ = RuntimeDispatcher.CheckEntry(3578528u, ctx, ram);
            if(tce_ == true) return;

            // prologue: reserve the frame and save callee registers
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // Adding register 0 to itself clears register 9, because register 0 reads as zero. The
            // same idiom, X + register 0, copies X throughout this function. Register 9 is the
            // flag that later decides whether sub_00367848 runs.
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            // The 160-byte frame holds registers 16 to 23 and 30 as 128-bit slots at offsets 16
            // through 144, and register 31 as 64 bits at offset 0. The epilogue reads them back
            // from the same offsets, so any change to this layout must be made in both places.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Register 8 holds 1, the first header kind tested below, and is also the value copied
            // into the flag.
            ctx->SetS32(8, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            // Register 19 keeps the incoming register 4 for the whole function: the stack with its
            // count at offset 0 and its entry-array pointer at offset 8.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // top of the stack held at $19
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // Register 3 gets the array base. The top entry lies at base + count*4 - 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // The uint offset 4294967292 wraps to -4 in 32-bit address arithmetic, and the other
            // very large offsets here act the same way as negative displacements. For example,
            // with count 3 and base B this reads the word at B+8, which is entry index 2.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            // The top 7 bits of the object's first word, taken by shifting right 25, form its kind
            // code.
            ctx->SetS32(3, (int)(ctx->GetU32(4) >> 25));

            // The flag bit is only looked at when the kind is 1 or 42. Any other kind leaves
            // register 9 at zero.
            bool kindMatches = ctx->GetU64(3) == ctx->GetU64(8);
            // Register 7 keeps the object pointer so it can be used to build the sub_00367848
            // argument.
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            if (!kindMatches)
            {
                ctx->SetS32(2, 42);
                kindMatches = ctx->GetU64(3) == ctx->GetU64(2);
            }
            if (kindMatches)
            {
                // An arithmetic shift by 4 followed by a mask with 1 isolates bit 4 of the header.
                // When that bit is set, register 9 takes the 1 held in register 8.
                ctx->SetS32(2, ctx->GetS32(4) >> 4);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(9, ctx->GetU64(8));
                }
            }

            // When the flag is set, the object goes through sub_00367848 and its result replaces
            // register 21, so every later call on register 21 acts on that result instead.
            bool flagClear = ctx->GetU64(9) == ctx->GetU64(0);
            ctx->SetS32(3, 1);
            if (!flagClear)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                // For kind 1 the object itself is used as the base. Any other kind uses the
                // pointer stored at offset 36 of the object. In both cases 12 is added before the
                // call.
                if (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                }
                ctx->SetS32(7, ctx->GetS32(7) + 12);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(8, 1);
                ctx->SetS32(9, 1);
                // Register 31 is loaded before every call. The value saved at entry is read back
                // from the frame at the end and given to OnReturn.
                ctx->SetU64(31, 3578696ul);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                // The arguments are the stack in register 4, 1 in registers 8 and 9, 0 in register
                // 10, and the adjusted pointer in register 7.
                sub_00367848(ctx, ram);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            }

            // pop one entry if the count is positive
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // The count is compared as a signed value. Only a positive count is decremented (3
            // becomes 2); a zero or negative count is left unchanged. The decremented value is
            // computed before the branch but stored only on the positive path.
            bool countEmpty = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if (!countEmpty)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            }

            // push the global entry
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, 5439488);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            // The pushed word is read from a fixed global location, using 5439488 as the base with
            // a wrapped negative offset.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
            // The new entry is written at base + count*4, then count+1 is stored. With count 2 the
            // word lands at index 2 and the count becomes 3.
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(4));

            // virtual call on $21
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            // The object's word at offset 8 points to a table. The signed 16-bit value at table+32
            // is added to the object pointer to form register 4, and the word at table+36 is the
            // call target. The outer loop advances through the same pair of offsets.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 3578772ul);
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            // Register 20 holds the returned value. Zero skips both loops and only reloads the
            // table that the final call needs.
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));

            if (ctx->GetU64(20) == ctx->GetU64(0))
            {
                // Register 3 must hold register 21's table on both paths, because the final call
                // reads offsets 16 and 20 from it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            }
            else
            {
                // Each pass calls sub_003A2BD0 on register 20 to get a first item in register 18.
                // It then walks the items with sub_003A2C38 and dispatches on the object at offset
                // 8 of register 20 to get the next register 20. The loop ends when that object is
                // zero or its call returns zero.
                do
                {
                    ctx->SetU64(31, 3578792ul);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_003A2BD0(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        // When there are no items, the next object is read directly from offset 8
                        // of register 20.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    }
                    else
                    {
                        // Registers 23, 22 and 30 hold constants that must survive the calls in
                        // the inner walk, which is why they are among the registers saved in the
                        // prologue.
                        ctx->SetS32(23, 5439488);
                        ctx->SetS32(22, 1);
                        ctx->SetS32(30, 5111808);
                        // Register 4 is the item's first word, a descriptor pointer that is
                        // compared against the global descriptors.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        while (true)
                        {
                            // first type check
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294945816u));
                            // The 16-bit ids at offset 2 of the two descriptors are compared
                            // first. Different ids mean no match, without any further call.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                            bool idsDiffer = ctx->GetU64(3) != ctx->GetU64(2);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!idsDiffer)
                            {
                                // With equal ids, an identical descriptor pointer is a match
                                // straight away. Otherwise sub_0047DE90 compares the data at
                                // offset 8 of both descriptors, and a zero result counts as a
                                // match, turned into 1 through register 22. Register 4 is advanced
                                // by 8 before the branch so the argument is ready.
                                bool sameType = ctx->GetU64(4) == ctx->GetU64(5);
                                ctx->SetS32(4, ctx->GetS32(4) + 8);
                                if (sameType)
                                {
                                    ctx->SetS32(2, 1);
                                }
                                else
                                {
                                    ctx->SetU64(31, 3578868ul);
                                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                                    sub_0047DE90(ctx, ram);
                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (ctx->GetU64(2) == 0ul)
                                    {
                                        ctx->SetU64(3, ctx->GetU64(22));
                                    }
                                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                }
                            }

                            // An item that matches the first descriptor needs no node.
                            bool firstMatched = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!firstMatched)
                            {
                                // second type check
                                ctx->SetS32(2, 5439488);
                                // The second check repeats the id, pointer and sub_0047DE90 steps
                                // against a descriptor read at offset 480 from the 5439488 - 21480
                                // base.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                ctx->SetS32(2, ctx->GetS32(2) + -21480);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 480u));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                                bool secondIdsDiffer = ctx->GetU64(3) != ctx->GetU64(2);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!secondIdsDiffer)
                                {
                                    bool secondSameType = ctx->GetU64(4) == ctx->GetU64(5);
                                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                                    if (secondSameType)
                                    {
                                        ctx->SetS32(2, 1);
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 3578944ul);
                                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                                        sub_0047DE90(ctx, ram);
                                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (ctx->GetU64(2) == 0ul)
                                        {
                                            ctx->SetU64(3, ctx->GetU64(22));
                                        }
                                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                    }
                                }

                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    // On every path into the sub_003A2C38 call, register 5 holds
                                    // the current item.
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                }
                                else
                                {
                                    // take a node from the free list or allocate one
                                    ctx->SetS32(7, 4849664);
                                    // Register 17 takes the head of a free list of nodes. Zero
                                    // means the list is empty, and a node is obtained through
                                    // sub_003AD6B8 and sub_003A4BC0 instead.
                                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800u));
                                    bool freeListEmpty = ctx->GetU64(17) == ctx->GetU64(0);
                                    ctx->SetS32(3, 4849664);
                                    if (!freeListEmpty)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                        // The word at offset 16 of the node links to the next free
                                        // node and becomes the new list head.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                                        // Bit 2 (value 4) is set in the node's header. It is
                                        // cleared again with the mask -5 if the node cannot be
                                        // recorded in the tracking array.
                                        ctx->SetU64(6, ctx->GetU64(2) | 4ul);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800u, ctx->GetU32(4));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(6));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        // The tracking structure holds a capacity at offset 0, a
                                        // count at offset 4 and an array at offset 8. The node is
                                        // appended only while count < capacity; for example, with
                                        // capacity 8 and count 8 it is not recorded and bit 2 is
                                        // cleared.
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                                            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, -5);
                                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                                        }
                                        ctx->SetS32(16, ctx->GetS32(17) + 12);
                                        ctx->SetU64(31, 3579072ul);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        // sub_00364250 is run on the node body at offset 12. When
                                        // it returns zero, sub_003B3B98 is called on the same body
                                        // with 0 in register 5. Both paths leave register 16
                                        // pointing at the start of the node.
                                        sub_00364250(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                                        }
                                        else
                                        {
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 3579092ul);
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_003B3B98(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                                        }
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, 5439488);
                                        // On the allocation path, 20 in register 5 and a global
                                        // word in register 4 go to sub_003AD6B8. Its result is
                                        // passed to sub_003A4BC0, whose result becomes the node.
                                        ctx->SetS32(5, 20);
                                        ctx->SetU64(31, 3579116ul);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                                        sub_003AD6B8(ctx, ram);
                                        ctx->SetU64(31, 3579124ul);
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        sub_003A4BC0(ctx, ram);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    }

                                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                                    ctx->SetU64(31, 3579140ul);
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    // sub_00364340 receives the node body at offset 12 and the
                                    // current item.
                                    sub_00364340(ctx, ram);

                                    // push the new node
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                    // The node is pushed onto the register-19 stack the same way
                                    // as the earlier push. Registers 5, 6 and 7 are loaded along
                                    // the way as further arguments for the node's call.
                                    ctx->SetS32(2, 5111808);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                                    ctx->SetS32(5, ctx->GetS32(2) + -6480);
                                    ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
                                    ctx->SetS32(6, ctx->GetS32(30) + -6424);
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                                    ctx->SetS32(7, 138);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));

                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                    // The node's call uses the table slot at offsets 8 and 12, not
                                    // the offset 32 and 36 slot used for register 21 and the
                                    // outer-loop objects.
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                    uint nodeTarget = ctx->GetU32(3);
                                    ctx->SetU64(31, 3579204ul);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(nodeTarget, ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                }
                            }

                            ctx->SetU64(31, 3579216ul);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            // sub_003A2C38 returns the next item. Zero ends the inner walk;
                            // otherwise the next item's descriptor is loaded for the following
                            // pass.
                            sub_003A2C38(ctx, ram);
                            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(18) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        }
                        // After the walk, the next object is read from offset 8 of register 20,
                        // just as in the no-item case.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    }

                    bool noNext = ctx->GetU64(5) == ctx->GetU64(0);
                    // Register 20 is cleared first, so a zero object ends the outer loop.
                    // Otherwise register 20 takes the result of that object's call through its
                    // offset 32 and 36 slot.
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noNext)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint nextTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3579260ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(nextTarget, ctx, ram);
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                } while (ctx->GetU64(20) != ctx->GetU64(0));
                // Register 21's table is reloaded for the final call, because the loops overwrote
                // register 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            }

            // final virtual call on $21
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + -4568);
            // The final call uses the offset 16 and 20 slot of register 21's table. Registers 5
            // and 6 are derived from the 5111808 base, and register 7 holds 2667.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(6, ctx->GetS32(6) + -6008);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            ctx->SetS32(7, 2667);
            uint lastTarget = ctx->GetU32(2);
            ctx->SetU64(31, 3579312ul);
            ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(lastTarget, ctx, ram);

            // epilogue: restore callee registers and return
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // OnReturn receives register 31 as read back from the frame, which is the value the
            // caller had in it at entry.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
