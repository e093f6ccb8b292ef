/*
 * Two routines over the same object, whose address arrives in register 4, and which holds slot
 * arrays at offsets 308, 312 and 316, an index at 304 and another array at 328. sub_002083E8
 * empties every linked list hanging off those arrays. Each node goes through sub_003BD250,
 * sub_003BFF60 and sub_003C0480, then the list heads and the array at 328 are zeroed. sub_002086C0
 * maps a key in register 5 to the address of one slot in those same arrays, returning 0 in
 * register 2 when the key is in none of its three tables. Slot counts of 4, 6 and 2 line up with
 * the table sizes the lookup searches, and the row index at 304 that the lookup uses is the one
 * sub_002083E8 resets to zero last.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
        /// <summary>
        /// Registers 16–23, 30 and 31 are written to a 160-byte frame below register 29 and
        /// restored at the end, so values kept there survive the calls inside the loops. Register
        /// 19 serves as the loop counter, register 20 holds the object from register 4, and
        /// register 30 holds a fixed base. Adding register 0 acts as a copy or a zero, as register
        /// 0 reads as zero under the MIPS convention the context follows. When
        /// RuntimeDispatcher.CheckEntry returns true the body is skipped and nothing is saved or
        /// changed.
        /// </summary>
        public static void sub_002083E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2083E8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
            // Register 19 starts at 0 as the slot index, and register 20 takes the object pointer
            // so it outlives the calls, which overwrite register 4.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(30));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
            // Register 30 keeps this base across the calls and is read again before the six-slot
            // pass, where offset 10172 gives the number of rows.
            ctx->SetS32(30, 4784128);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            // Covers the four slots of the array whose address is stored at object+308; slot i is
            // a list head at that address plus i*4, so for i = 2 the head sits 8 bytes in.
            do
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 308))));
                ctx->SetS32(2, unchecked((int)(int)((uint)(ctx->GetU32(19)) << 2)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0))));
                // Walks one list: register 18 is the next node, and a null there ends the walk.
                while (true)
                {
                    {
                        bool cmp = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        if (cmp) break;
                    }
                    {
                        bool cmp = ctx->GetU64(17) == ctx->GetU64(0);
                        // The successor is read out of word 0 before word 0 of the current node is
                        // cleared further down, so the walk can go on after the node is handed
                        // away.
                        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                        if (!cmp) 
                        {
                            // Word 4 of the node is an attached pointer, kept in register 16; a
                            // null one only gets cleared again.
                            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                            if (ctx->GetU64(16) == ctx->GetU64(0)) 
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
                            }
                            else
                            {
                                // If word 8 of the attached record is non-zero, sub_003BD250 runs
                                // first. Its result in register 2 becomes the first argument and
                                // the record's word 4 the second for a call to sub_003BFF60.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(31, 0x208468);
                                    sub_003BD250(ctx, ram);
                                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                                    ctx->SetU64(31, 0x208474);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_003BFF60(ctx, ram);
                                }
                                // Then, in every non-null case, sub_003BD250's result and the
                                // attached record itself are passed to sub_003BFF60, and the
                                // node's word 4 is zeroed.
                                ctx->SetU64(31, 0x208480);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x20848c);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
                            }
                            // The node, with its link word now zero, is passed to sub_003C0480 in
                            // register 4, and the walk continues with the successor saved earlier.
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x20849c);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(0));
                            sub_003C0480(ctx, ram);
                        }
                    }
                }
                // The array address is loaded again because registers 2 and 3 do not survive the
                // calls made during the walk; the head slot for this index is then zeroed. The
                // shift uses the old index before register 19 is bumped, so the slot cleared is
                // the one just walked.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 308))));
                ctx->SetS32(3, unchecked((int)(int)((uint)(ctx->GetU32(19)) << 2)));
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // The loop repeats while the bumped index is below 4, so indices 0 to 3 are each
                // handled once.
                ctx->SetU64(4, (ctx->GetS64(19) < 4) ? 1u : 0u);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(0));
            } while(!(ctx->GetU64(4) == ctx->GetU64(0)));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            // Same walk over the two slots of the array at object+316. Register 21 keeps the byte
            // offset i*4 and register 23 keeps i+1, because the calls overwrite registers 2 and 3.
            do
            {
                ctx->SetS32(2, unchecked((int)(int)((uint)(ctx->GetU32(19)) << 2)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 316))));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(23, (int)(ctx->GetS32(19) + 1));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0))));
                while (true)
                {
                    {
                        bool cmp = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        if (cmp) break;
                    }
                    {
                        bool cmp = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                        if (!cmp) 
                        {
                            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                            if (ctx->GetU64(16) == ctx->GetU64(0)) 
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
                            }
                            else
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(31, 0x208518);
                                    sub_003BD250(ctx, ram);
                                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                                    ctx->SetU64(31, 0x208524);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_003BFF60(ctx, ram);
                                }
                                ctx->SetU64(31, 0x208530);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x20853c);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
                            }
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x20854c);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(0));
                            sub_003C0480(ctx, ram);
                        }
                    }
                }
                // After the walk the slot at object+316 plus the saved offset is zeroed, and the
                // index moves on to the value kept in register 23; indices 0 and 1 are covered.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 316))));
                ctx->SetU64(19, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(3, (ctx->GetS64(19) < 2) ? 1u : 0u);
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(0));
            } while(!(ctx->GetU64(3) == ctx->GetU64(0)));
            // The six-slot pass runs only when the word at the base plus 10172 is positive; with 0
            // or a negative value it is skipped.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10172))));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetS64(2) > 0) 
            {
                ctx->SetS32(23, (int)(ctx->GetS32(19) + 1));
                // Outer loop over rows j: register 21 holds j*4 and register 23 holds j+1.
                // Register 19 is reused by the inner loop, so j is recovered from register 23
                // after each row.
                do
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(21, unchecked((int)(int)((uint)(ctx->GetU32(19)) << 2)));
                    // Inner loop over the six slots k of row j: the row address is the word at
                    // object+312 plus j*4, and slot k is that row plus k*4. For j = 1 and k = 3,
                    // the row pointer sits 4 bytes into the array at object+312, and the head sits
                    // 12 bytes into that row.
                    do
                    {
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 312))));
                        ctx->SetS32(3, unchecked((int)(int)((uint)(ctx->GetU32(5)) << 2)));
                        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(19, (int)(ctx->GetS32(5) + 1));
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0))));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0))));
                        while (true)
                        {
                            {
                                bool cmp = ctx->GetU64(18) == ctx->GetU64(0);
                                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                if (cmp) break;
                            }
                            {
                                bool cmp = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0))));
                                if (!cmp) 
                                {
                                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                                    if (ctx->GetU64(16) == ctx->GetU64(0)) 
                                    {
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                        {
                                            ctx->SetU64(31, 0x2085e0);
                                            sub_003BD250(ctx, ram);
                                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                                            ctx->SetU64(31, 0x2085ec);
                                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                            sub_003BFF60(ctx, ram);
                                        }
                                        ctx->SetU64(31, 0x2085f8);
                                        sub_003BD250(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x208604);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_003BFF60(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
                                    }
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x208614);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(0));
                                    sub_003C0480(ctx, ram);
                                }
                            }
                        }
                        // Both levels are read again after the walk to zero slot k of row j.
                        // Register 22 keeps k*4 and register 19 keeps k+1 through the calls. The
                        // loop goes on while k+1 is below 6.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 312))));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetS64(5) < 6) ? 1u : 0u);
                        ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0))));
                        ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(0));
                    } while(!(ctx->GetU64(4) == ctx->GetU64(0)));
                    // The row count is read again on every pass rather than once, and the loop
                    // ends when j+1 is no longer below it.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10172))));
                    ctx->SetU64(19, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1u : 0u);
                    ctx->SetS32(23, (int)(ctx->GetS32(19) + 1));
                } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // The word at the base plus 10168 sets how many words of the array at object+328 are
            // zeroed; with 0 or less none are.
            ctx->SetS32(3, 4784128);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 10168))));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetS64(2) > 0) 
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 328))));
                // Zeroes entry i of the array at object+328, then re-reads the count before
                // testing i+1 against it. The array address is reloaded only when another pass
                // follows.
                while (true)
                {
                    ctx->SetS32(3, unchecked((int)(int)((uint)(ctx->GetU32(19)) << 2)));
                    ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(0));
                    ctx->SetS32(3, 4784128);
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 10168))));
                    ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(2)) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 328))));
                }
            }
            // Last, the row index at object+304 is reset to 0; sub_002086C0 uses this index to
            // pick the row in the six-slot table.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 304), ctx->GetU32(0));
            // The saved registers come back from the same frame offsets they were stored at.
            // Register 31 is among them, so OnReturn receives the caller's return address after
            // register 29 is raised by 160.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }


        /// <summary>
        /// Finds which slot of the object in register 4 belongs to the key in register 5, and
        /// returns the slot's address in register 2. Three key tables are searched in order, with
        /// 4, 6 and 2 words; they start 16 and 24 bytes apart, so they lie end to end from a fixed
        /// address. A match in the first gives object+308's array plus index*4. A match in the
        /// second gives the row at object+304 of the table at object+312, plus index*4. A match in
        /// the third gives object+316's array plus index*4. If no table holds the key, register 3
        /// keeps the 0 set at the start and 0 is returned.
        /// </summary>
        public static void sub_002086C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x2086C0, ctx, ram)) return;
            ctx->SetS32(2, 4980736);
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(2) + -25216);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Linear search: register 5 counts the entries checked and register 6 steps one word
            // at a time. An equal word breaks out with the index, and running past 4 entries sets
            // the index to -1.
            while (true)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0))));
                if (ctx->GetU64(7) == ctx->GetU64(2)) break;
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                ctx->SetU64(2, (ctx->GetS64(5) < 4) ? 1u : 0u);
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, -1);
                    break;
                }
            }
            bool found = ctx->GetS64(5) >= 0;
            if (found)
            {
                // A match in the first table picks the four-slot array, and the index*4 offset is
                // added in the shared step at the end.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 308))));
            }
            else
            {
                ctx->SetS32(2, 4980736);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(2) + -25200);
                // Same search over the second table, with 6 entries and the same -1 result when
                // nothing matches.
                while (true)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0))));
                    if (ctx->GetU64(7) == ctx->GetU64(2)) break;
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                    ctx->SetU64(2, (ctx->GetS64(5) < 6) ? 1u : 0u);
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, -1);
                        break;
                    }
                }
                bool missing = ctx->GetS64(5) < 0;
                // The index is turned into a byte offset before the test. When the key is missing
                // this shifts -1 to -4, but the next branch sets register 5 to 0 again before
                // using it.
                ctx->SetS32(5, unchecked((int)(int)((uint)(ctx->GetU32(5)) << 2)));
                if (!missing)
                {
                    // The row index at object+304 picks the row of the table at object+312, and
                    // the slot offset is added here. For row 3 and index 2 the result is the word
                    // 12 bytes into that table plus 8. The found flag stays false, so the shared
                    // step at the end does not add the offset a second time.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 304))));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 312))));
                    ctx->SetS32(2, unchecked((int)(int)((uint)(ctx->GetU32(2)) << 2)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0))));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                }
                else
                {
                    ctx->SetS32(2, 4980736);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(2) + -25176);
                    // Third table, 2 entries; a miss leaves register 5 at -1 and register 3 at 0.
                    while (true)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0))));
                        if (ctx->GetU64(7) == ctx->GetU64(2)) break;
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                        ctx->SetU64(2, (ctx->GetS64(5) < 2) ? 1u : 0u);
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, -1);
                            break;
                        }
                    }
                    // A match selects the two-slot array at object+316 and sets found, so the
                    // offset is added below.
                    if (ctx->GetS64(5) >= 0)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 316))));
                        found = true;
                    }
                }
            }
            // Adds index*4 to the chosen array base; for index 3 in the first table this points 12
            // bytes past the address stored at object+308.
            if (found)
            {
                ctx->SetS32(2, unchecked((int)(int)((uint)(ctx->GetU32(5)) << 2)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            }
            // The result goes back in register 2: a slot address, or 0 when the key matched no
            // table.
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
}
