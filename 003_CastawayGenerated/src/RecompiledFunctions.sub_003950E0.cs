/*
 * Walks two keyed linked lists side by side and hands each entry to a handler, working on the
 * guest CPU context and guest RAM. The first list starts at offset 84 of the object reached by
 * dereferencing the first argument twice. It links through offset 84 and keeps its key in the low
 * 17 bits of the word at offset 88. The second list starts at offset 8 of the object the second
 * argument points to, links through offset 8 and keeps its key at offset 16. Nodes found only in
 * the second list go to sub_00394EE0, pairs with equal keys go to one of several handlers, and
 * unpaired first-list entries go to sub_00394EC0 when the fourth argument is zero. A first-list
 * key of 16384 or more ends the paired walk, and the rest of the second list is then walked alone.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 7 and nested calls return values in register 2. Register
    /// 0 always reads zero, so "x + register 0" is a plain copy.
    /// </summary>
    public static void sub_003950E0(CpuContext* ctx, byte* ram) // entry=0x003950E0
    {
        // When CheckEntry reports true, the method returns at once, before any frame is built or
        // any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x003950E0, ctx, ram)) return;
        // Register 29 is the stack pointer. Adding -176 as an unsigned value wraps in 32 bits and
        // reserves the frame that the epilogue releases by adding 176.
        ctx->SetS32(29, (int)((int)((uint)(int)ctx->GetS32(29) + unchecked((uint)-176))));
        // Registers 16 to 23 and 30 are saved as 128-bit values, and register 31 as 64 bits at
        // offset 16, because the body uses them as cursors and constants across calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // Register 19 holds the first argument, 22 the second and 21 the third for the whole call,
        // because registers 4 to 7 are overwritten to set up every nested call.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The first argument is dereferenced twice, and offset 84 of the resulting object gives
        // the head of the first list in register 17.
        ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
        // The fourth argument is parked at frame offset 0 because calls clobber register 7. It is
        // reread later as the flag that decides whether unpaired first-list entries reach
        // sub_00394EC0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(7));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetS32(17, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u)));
        // The emptiness test is taken before the next load, so register 16, the second-list
        // cursor, is loaded whichever way the branch goes.
        bool branchFlag0 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
        if (!branchFlag0)
        {
            // Register 30 holds 1 and register 23 holds 18 for the rest of the walk. They are
            // compared with call results and with the top seven bits of a first-list entry's first
            // word.
            ctx->SetS32(30, (int)1);
            ctx->SetS32(23, (int)18);
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)));
            while (true)
            {
                // Shifting left by 15 and then arithmetically right by 15 sign-extends bits 0 to
                // 16 as a 17-bit key. For example, 0x0001FFFF gives -1 and 0x00004000 gives 16384,
                // the first value that ends the paired walk.
                ctx->SetS32(2, (int)(int)((uint)(int)ctx->GetU32(2) << 15));
                ctx->SetS32(4, ctx->GetS32(2) >> 15);
                ctx->SetU64(3, (ulong)(ctx->GetS64(4) < (long)16384L ? 1 : 0));
                // For a key of 16384 or more, second-list nodes with smaller keys are drained
                // here. Control then leaves the outer loop, and the trailing walk handles every
                // node left.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    // An empty second list leaves nothing to do. Register 16 is restored here
                    // because the jump skips the restore that follows the trailing walk.
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                        goto L11;
                    }
                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                    // Only a node whose key is below the first-list key is handled here. An equal
                    // or greater key goes straight to the trailing walk.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // Register 18 holds 3, the value that the word reached through a node's first
                    // word must have for the node to go to sub_00394EE0.
                    ctx->SetS32(18, (int)3);
                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    while (true)
                    {
                        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        if (!(ctx->GetU64(3) == ctx->GetU64(18)))
                        {
                            ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        }
                        else
                        {
                            // A type-3 node is passed as the third argument. The fourth argument
                            // is the word at offset 4 of the second argument's object. The next
                            // link at offset 8 is read only after the call returns, so any change
                            // the call makes to it is seen.
                            ctx->SetS32(7, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u)));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            // Register 31 receives the guest address where execution resumes. The
                            // callee passes it to OnReturn.
                            ctx->SetU64(31, (ulong)0x00395198);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00394EE0(ctx, ram);
                            ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        }
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                            goto L11;
                        }
                        // The first-list key is reread and sign-extended again on every pass,
                        // because no register keeps it across the call.
                        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)));
                        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                        ctx->SetS32(2, (int)(int)((uint)(int)ctx->GetU32(2) << 15));
                        ctx->SetS32(2, ctx->GetS32(2) >> 15);
                        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    }
                    // This break also leaves the outer loop, so the trailing walk picks up from
                    // the current node.
                    break;
                }
                // For a key below 16384, the current node is compared with the current first-list
                // entry. The saved fourth argument is loaded first, so that the unpaired-entry
                // path can test it in register 2.
                bool branchFlag1 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                if (!branchFlag1)
                {
                    ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                    // Equal keys make a matched pair. Register 2 is also set to whether the
                    // first-list key is below the node key, and the unequal path reads that value.
                    bool branchFlag2 = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
                    if (!branchFlag2)
                    {
                        // Register 20 ends as 1 only in two cases, both with the first-list entry
                        // as the argument. Either sub_003ACD28 returns 13 and then sub_003ACE70
                        // returns 0, or on a second try sub_003ACD28 returns 18 and sub_003ACE70
                        // returns 0. Register 18 carries the interim result.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x003951E8);
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003ACD28(ctx, ram);
                        ctx->SetS32(3, (int)(13));
                        bool branchFlag3 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!branchFlag3)
                        {
                            ctx->SetU64(31, (ulong)0x003951FC);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003ACE70(ctx, ram);
                            if (ctx->GetU64(2) == (ulong)0uL)
                            {
                                ctx->SetU64(18, ctx->GetU64(30));
                            }
                        }
                        if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(20, (int)1);
                        }
                        else
                        {
                            // The first check failed, so sub_003ACD28 is called again on the same
                            // entry, and this time its result is compared with the 18 held in
                            // register 23.
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)0x00395214);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003ACD28(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(23))
                            {
                                ctx->SetU64(31, (ulong)0x00395224);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_003ACE70(ctx, ram);
                                if (ctx->GetU64(2) == (ulong)0uL)
                                {
                                    ctx->SetU64(18, ctx->GetU64(30));
                                }
                            }
                            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(20, (int)1);
                            }
                        }
                        // When that check passed and the word at offset 44 of the object at entry
                        // offset 76 is nonzero, both cursors advance with no handler call.
                        // Otherwise the node's first word is loaded for the type test.
                        if (ctx->GetU64(20) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u)));
                            ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u)));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            }
                            else
                            {
                                ctx->SetS32(17, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u)));
                                ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                                goto L10;
                            }
                        }
                        // Register 18 saves the next first-list entry now. Every matched-pair path
                        // ends by copying it into register 17.
                        ctx->SetS32(4, (int)3);
                        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        bool branchFlag4 = !(ctx->GetU64(3) == ctx->GetU64(4));
                        ctx->SetS32(18, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u)));
                        // A type-3 node goes either to sub_00394FE8 or to an in-place update. A
                        // null word at node offset 4 sends the pair straight to sub_00394FE8, with
                        // the extra argument in register 8.
                        if (!branchFlag4)
                        {
                            ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                ctx->SetS32(8, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u)));
                            }
                            else
                            {
                                // A left shift by 1 followed by an arithmetic right shift by 18
                                // takes bits 17 to 30 as a signed 14-bit value. For example,
                                // 0x00060000 gives 3. This value is compared with the signed
                                // halfword at offset 24 of the node's offset-4 object. Register 7
                                // keeps the unshifted word for a later recheck.
                                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)));
                                ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 24u)));
                                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)(int)((uint)(int)ctx->GetU32(2) << 1));
                                ctx->SetS32(2, ctx->GetS32(2) >> 18);
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                                }
                                else
                                {
                                    // On a mismatch, the pair still proceeds only if the top seven
                                    // bits of the entry's first word equal 18. Any other value
                                    // sends it to sub_00394FE8.
                                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(23)))
                                    {
                                        ctx->SetS32(8, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u)));
                                        goto L7;
                                    }
                                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                                }
                                // If the pointer at offset 0 of the node's object is nonzero, the
                                // word it points to is mapped to an expected code below. If it is
                                // null, the mapping is skipped and the flag checks follow.
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                }
                                else
                                {
                                    // If bit 0 of the halfword at entry offset 94 is set, the pair
                                    // is consumed with no call.
                                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 94u)));
                                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)1uL);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                        goto L8;
                                    }
                                    // Bit 3 of the word at offset 20 selects a call to
                                    // sub_003935E0 with the word at offset 8. Bit 2, tested next,
                                    // selects the 24-byte copy.
                                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u)));
                                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)8uL);
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                        goto L5;
                                    }
                                    ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                                    goto L4;
                                }
                                // The type word maps to an expected code: 1 gives 12, 2 gives 15,
                                // 4 gives 14, 5 gives 13, and any other value gives 3. For
                                // example, 5 fails the tests for 2, for below 3 and for 4, and
                                // ends with 13.
                                ctx->SetS32(2, (int)2);
                                bool branchFlag5 = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)3L ? 1 : 0));
                                if (!branchFlag5)
                                {
                                    bool branchFlag6 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(2, (int)4);
                                    if (!branchFlag6)
                                    {
                                        bool branchFlag7 = ctx->GetU64(3) == ctx->GetU64(30);
                                        ctx->SetS32(3, (int)3);
                                        if (branchFlag7)
                                        {
                                            goto L0;
                                        }
                                        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                        goto L2;
                                    }
                                    bool branchFlag8 = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetS32(2, (int)5);
                                    if (!branchFlag8)
                                    {
                                        bool branchFlag9 = !(ctx->GetU64(3) == ctx->GetU64(2));
                                        ctx->SetS32(3, (int)3);
                                        if (branchFlag9)
                                        {
                                            goto L1;
                                        }
                                        ctx->SetS32(3, (int)13);
                                        goto L1;
                                    }
                                    ctx->SetS32(3, (int)14);
                                    goto L1;
                                }
                                ctx->SetS32(3, (int)15);
                                goto L1;
                            L0: ;
                                ctx->SetS32(3, (int)12);
                            L1: ;
                                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            L2: ;
                                // Register 6 keeps the entry's first word, and its top seven bits
                                // are compared with the mapped code. A full match also needs
                                // offset 0 of the node's object to equal offset 8 of the object at
                                // entry offset 76, and the 14-bit field to match again.
                                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                                bool branchFlag10 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetS32(2, (int)(ctx->GetU32(6) >> 25));
                                if (!branchFlag10)
                                {
                                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76u)));
                                    ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                                    ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                                    bool branchFlag11 = !(ctx->GetU64(4) == ctx->GetU64(3));
                                    ctx->SetS32(2, (int)(ctx->GetU32(6) >> 25));
                                    if (!branchFlag11)
                                    {
                                        ctx->SetS32(2, (int)(int)((uint)(int)ctx->GetU32(7) << 1));
                                        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 24u)));
                                        ctx->SetS32(2, ctx->GetS32(2) >> 18);
                                        bool branchFlag12 = ctx->GetU64(3) == ctx->GetU64(2);
                                        ctx->SetS32(2, (int)(ctx->GetU32(6) >> 25));
                                        if (branchFlag12)
                                        {
                                            goto L3;
                                        }
                                    }
                                }
                                // If any part of the match failed, the pair still proceeds when
                                // the top seven bits equal 18. Otherwise it goes to sub_00394FE8.
                                if (!(ctx->GetU64(2) == ctx->GetU64(23)))
                                {
                                    ctx->SetS32(8, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u)));
                                    goto L7;
                                }
                            // This is the same suppress bit as above. After it, the node's
                            // offset-4 object is reloaded into register 3 for the bit tests.
                            L3: ;
                                ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 94u)));
                                ctx->SetU64(2, ctx->GetU64(2) & (ulong)1uL);
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                    goto L8;
                                }
                                ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                                ctx->SetU64(2, ctx->GetU64(2) & (ulong)8uL);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                                    goto L6;
                                }
                                ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
                            // sub_003935E0 receives the address of offset 40 in the first-list
                            // entry and, in register 5, the word at offset 8 of the node's object.
                            // Register 3 is reloaded afterwards because the call may overwrite it.
                            L4: ;
                                ctx->SetU64(31, (ulong)0x00395394);
                                ctx->SetS32(4, ctx->GetS32(17) + 40);
                                sub_003935E0(ctx, ram);
                                ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                            L5: ;
                                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                            L6: ;
                                // If bit 2 is clear, there is nothing to copy, and only the
                                // cursors advance.
                                ctx->SetU64(2, ctx->GetU64(2) & (ulong)4uL);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                    goto L8;
                                }
                                // This copies 24 bytes, as three 8-byte words, from the address at
                                // offset 4 of the node's object to offset 16 of the first-list
                                // entry. The left and right pairs load and store without needing
                                // 8-byte alignment.
                                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 23u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 16u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 31u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 24u);
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 39u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 32u);
                                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                goto L8;
                            }
                        // sub_00394FE8 receives the saved first and third arguments, the
                        // first-list entry, the node, and the value put in register 8 just before
                        // the jump here.
                        L7: ;
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)0x003953F8);
                            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00394FE8(ctx, ram);
                            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                            goto L8;
                        }
                        // For a matched pair whose node type is not 3, only the first-list entry
                        // goes to sub_00394EC0, and the node is still consumed at L8.
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)0x00395410);
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_00394EC0(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    // Every matched-pair path advances both lists here.
                    L8: ;
                        ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        goto L10;
                    }
                    // The keys differ. A smaller node key means the node is unpaired and is
                    // handled at L9. Otherwise the first-list entry has no partner.
                    bool branchFlag13 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    if (branchFlag13)
                    {
                        goto L9;
                    }
                }
                // An unpaired first-list entry, or any entry once the second list is empty, goes
                // to sub_00394EC0 only when the saved fourth argument is zero. In both cases only
                // the first list advances.
                bool branchFlag14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(18, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u)));
                if (!branchFlag14)
                {
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)0x0039543C);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00394EC0(ctx, ram);
                }
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                goto L10;
            L9: ;
                // Nodes with keys below the current first-list key are drained here in the same
                // way as in the key-16384 branch. The outer loop then resumes with the same
                // first-list entry.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(18, (int)3);
                    ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    while (true)
                    {
                        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        if (!(ctx->GetU64(3) == ctx->GetU64(18)))
                        {
                            ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        }
                        else
                        {
                            ctx->SetS32(7, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u)));
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)0x00395478);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00394EE0(ctx, ram);
                            ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                        }
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)));
                        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
                        ctx->SetS32(2, (int)(int)((uint)(int)ctx->GetU32(2) << 15));
                        ctx->SetS32(2, ctx->GetS32(2) >> 15);
                        ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    }
                }
            L10: ;
                // The paired walk ends when the first list runs out, and any remaining nodes fall
                // to the trailing walk.
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)));
            }
        }
        // In the trailing walk, register 17 is reused as the constant 3. Each remaining node whose
        // type word is 3 goes to sub_00394EE0, and the rest are skipped, until the link at offset
        // 8 is null.
        bool branchFlag15 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(17, (int)3);
        if (!branchFlag15)
        {
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            while (true)
            {
                ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                if (!(ctx->GetU64(3) == ctx->GetU64(17)))
                {
                    ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                }
                else
                {
                    ctx->SetS32(7, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u)));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)0x003954D8);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00394EE0(ctx, ram);
                    ctx->SetS32(16, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
                }
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        // Register 16 is restored here only on the paths that fall through. The early exits
        // restored it before jumping to L11.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    L11: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // The 176-byte frame is released, and control continues at the return address restored
        // into register 31.
        ctx->SetS32(29, (int)((int)((uint)(int)ctx->GetS32(29) + 176u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
