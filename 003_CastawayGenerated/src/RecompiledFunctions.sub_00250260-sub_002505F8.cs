/*
 * Each method runs one MIPS routine against a CpuContext register file and a byte array of guest
 * RAM. Arguments arrive in registers 4 to 7 and results leave in register 2; routines that call
 * others save registers 16 to 20 and 31 in a frame below register 29, pop it, and hand register 31
 * to RuntimeDispatcher.OnReturn. Most of them walk a linked chain that starts at the word at
 * offset 320 of the object in register 4, or at the object itself when that word is zero, and
 * follows the word at offset 316 of each node until it reads zero. Along the chain they call
 * sub_00253FD8 with a code of 0, 10 or 11 in register 5, test nodes with a predicate, search for
 * one node, or call through a table found from offset 80, whose halfword is added to the object
 * address and whose word is the target for RuntimeDispatcher.CallIndirect. Each method first asks
 * RuntimeDispatcher.CheckEntry and returns at once when it reports true.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Makes two passes over the chain of the object in register 4. The first pass calls
    /// sub_00253FD8 with code 10 on every node, and the second calls sub_002112B8 on every node.
    /// Before either pass, sub_00250660 looks at the object, and a non-zero answer runs
    /// sub_00200818 on the object.
    /// </summary>
    public static void sub_00250260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x250260, ctx, ram)) return;
        // Opens a 48-byte frame with the return address at offset 0 and the full 128-bit registers
        // 17 and 16 at offsets 16 and 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu 29, 29, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq 16, 32(29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd 31, 0(29)
        // Register 16 keeps the object across calls, because register 4 is reused for arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 16, 4, 0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq 17, 16(29)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320)); // lw 17, 320(16)
        ctx->SetU64(31, 2425472);
        // Register 17 becomes the chain head. It is the word at offset 320, or the object itself
        // when that word is zero.
        if (ctx->GetU64(17) == 0) ctx->SetU64(17, ctx->GetU64(16));
        // Register 4 still holds the object, so sub_00250660 looks at the object itself.
        sub_00250660(ctx, ram);
        // Both branches leave register 16 equal to the chain head; they differ only in whether
        // sub_00200818 runs on the object first.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 16, 17, 0
        } else {
            ctx->SetU64(31, 2425488);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
            sub_00200818(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 16, 17, 0
        }
        // Register 16 is zero here only when the head is zero, and then both passes are skipped.
        if (ctx->GetU64(16) == ctx->GetU64(0)) {
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 16, 17, 0
        } else {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
            bool moreNodes;
            do {
                ctx->SetS32(5, 10); // addiu 5, 0, 10
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 6, 0, 0
                // Register 31 gets the return address that the callee passes to OnReturn; each
                // call below sets it the same way.
                ctx->SetU64(31, 2425520);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 7, 0, 0
                sub_00253FD8(ctx, ram);
                // Follows the link at offset 316; a zero link ends the first pass.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)); // lw 16, 316(16)
                moreNodes = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
            } while (moreNodes);
            // Sets register 16 back to the head so the second pass visits the same nodes from the
            // start.
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 16, 17, 0
        }
        if (ctx->GetU64(16) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq 16, 32(29)
        } else {
            do {
                ctx->SetU64(31, 2425552);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                // Every node has already been through the first pass before any node reaches
                // sub_002112B8.
                sub_002112B8(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)); // lw 16, 316(16)
            } while (ctx->GetU64(16) != ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq 16, 32(29)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq 17, 16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld 31, 0(29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu 29, 29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// For each node in the chain, calls sub_00253FD8 with code 11 and derives an entry count from
    /// the words at offsets 240 and 244. For each index it looks up an entry with sub_002537D0 and
    /// resolves it through sub_002457B0, and it also passes each non-zero result to sub_00253FD8
    /// with code 11. It ends like sub_002505F8: sub_00200B20 runs on the object when sub_00250660
    /// returns non-zero.
    /// </summary>
    public static void sub_002502F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2502F8, ctx, ram)) return;
        // A 96-byte frame saves registers 16 to 20 and 31; register 20 keeps the object for the
        // closing calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu 29, 29, -96
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20)); // sq 20, 16(29)
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 20, 4, 0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq 16, 80(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq 17, 64(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq 18, 48(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq 19, 32(29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd 31, 0(29)
        ctx->SetU64(31, 2425632);
        ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0)); // daddu 16, 20, 0
        // The head at offset 320 is read only after sub_00253B60 has returned for the object.
        sub_00253B60(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 320)); // lw 2, 320(20)
        // Register 16 starts as the object and is replaced by the word at offset 320 when that
        // word is non-zero.
        if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(2));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // The lui and ori pair builds the multiplier in register 19. The low half is added only on
        // the non-empty path, which is the only place register 19 is read.
        ctx->SetS32(19, 954400768); // lui 19, 14563
        if (!listEmpty) {
            ctx->SetU64(19, ctx->GetU64(19) | 36409); // ori 19, 19, 36409
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
            bool moreNodes;
            do {
                ctx->SetS32(5, 11); // addiu 5, 0, 11
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 6, 0, 0
                ctx->SetU64(31, 2425672);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 7, 0, 0
                sub_00253FD8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 244)); // lw 2, 244(16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 240)); // lw 3, 240(16)
                // Register 2 gets the word at 244 minus the word at 240, using wrapping 32-bit
                // subtraction.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(3))); // subu 2, 2, 3
                { var product = (long)ctx->GetS32(2) * (long)ctx->GetS32(19); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)((ulong)product >> 32); ctx->SetS32(2, (int)product); } // mult 2, 2, 19
                ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra 2, 2, 2
                // Register 18 is the product shifted right arithmetically by 2, minus 1. For
                // example, equal words at 240 and 244 give 0, then 0, then -1, so the index loop
                // is skipped.
                ctx->SetS32(18, ctx->GetS32(2) + -1); // addiu 18, 2, -1
                // The test is a signed 64-bit one, so a count of zero or less skips the index
                // loop. When the loop runs, the indices go from 0 to register 18 minus one; a
                // count of 2 visits indices 0 and 1.
                bool noEntries = ctx->GetS64(18) <= 0L;
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 17, 0, 0
                if (!noEntries) {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                    bool moreEntries;
                    do {
                        ctx->SetU64(31, 2425720);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 5, 17, 0
                        // sub_002537D0 takes the node and the index. A zero result leaves register
                        // 2 at zero; otherwise the sign-extended halfword at offset 4 of the
                        // result is passed, with the node, to sub_002457B0.
                        sub_002537D0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 2, 0, 0
                        } else {
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4)); // lh 5, 4(2)
                            ctx->SetU64(31, 2425740);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                            sub_002457B0(ctx, ram);
                        }
                        // This result is only tested for zero. When it is non-zero, the same
                        // lookup pair runs again so that its result in register 2 can become the
                        // argument to sub_00253FD8.
                        bool noTarget = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                        if (!noTarget) {
                            ctx->SetU64(31, 2425756);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 5, 17, 0
                            sub_002537D0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 2, 0, 0
                            } else {
                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4)); // lh 5, 4(2)
                                ctx->SetU64(31, 2425776);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                                sub_002457B0(ctx, ram);
                            }
                            // The resolved entry, not the node, goes to sub_00253FD8 with code 11
                            // and zeros in registers 6 and 7.
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu 4, 2, 0
                            ctx->SetS32(5, 11); // addiu 5, 0, 11
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 6, 0, 0
                            ctx->SetU64(31, 2425804);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 7, 0, 0
                            sub_00253FD8(ctx, ram);
                        }
                        ctx->SetS32(17, ctx->GetS32(17) + 1); // addiu 17, 17, 1
                        // slt compares the index and the count as signed 64-bit values. Register 4
                        // is set back to the node for the next sub_002537D0 call.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(18) ? 1 : 0)); // slt 2, 17, 18
                        moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                    } while (moreEntries);
                }
                // Moves to the next node through offset 316 and puts it in register 4 for the
                // sub_00253FD8 call at the top of the loop.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)); // lw 16, 316(16)
                moreNodes = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
            } while (moreNodes);
        }
        ctx->SetU64(31, 2425840);
        // Register 4 is loaded from register 20 because the walk has reused registers 4 and 16.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // daddu 4, 20, 0
        sub_00250660(ctx, ram);
        // A non-zero answer from sub_00250660 leads to sub_00200B20 on the same object; register
        // 16 is restored on both paths.
        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq 16, 80(29)
        if (!noResult) {
            ctx->SetU64(31, 2425856);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // daddu 4, 20, 0
            sub_00200B20(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq 16, 80(29)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq 17, 64(29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq 18, 48(29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq 19, 32(29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq 20, 16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld 31, 0(29)
        ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu 29, 29, 96
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 when sub_002143A0 returns non-zero for every node in the chain,
    /// which includes an empty chain. It returns 0 at the first node that gives zero and does not
    /// visit the nodes after it.
    /// </summary>
    public static void sub_00250420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x250420, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu 29, 29, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq 16, 16(29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd 31, 0(29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 16, 4, 0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320)); // lw 2, 320(4)
        if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(2));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 2 is preset to 1 so that an empty chain skips the loop and reports 1.
        ctx->SetS32(2, 1); // addiu 2, 0, 1
        if (!listEmpty) {
            bool moreNodes;
            do {
                ctx->SetU64(31, 2425928);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                sub_002143A0(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)); // lw 16, 316(16)
                } else {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 2, 0, 0
                    // The break leaves register 2 at 0 and skips the rest of the chain.
                    break;
                }
                moreNodes = ctx->GetU64(16) != ctx->GetU64(0);
                // Register 2 is reset to 1 after each passing node, so the loop ends with 1 when
                // the last link is zero.
                ctx->SetS32(2, 1); // addiu 2, 0, 1
            } while (moreNodes);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq 16, 16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld 31, 0(29)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu 29, 29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs the same all-nodes test as sub_00250420, with sub_002145E0 as the per-node predicate.
    /// It returns 1 when every node passes or the chain is empty, and 0 at the first node that
    /// fails.
    /// </summary>
    public static void sub_00250470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x250470, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu 29, 29, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq 16, 16(29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd 31, 0(29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 16, 4, 0
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320)); // lw 2, 320(4)
        if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(2));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 1); // addiu 2, 0, 1
        if (!listEmpty) {
            bool moreNodes;
            do {
                ctx->SetU64(31, 2426008);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                sub_002145E0(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)); // lw 16, 316(16)
                } else {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 2, 0, 0
                    break;
                }
                moreNodes = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetS32(2, 1); // addiu 2, 0, 1
            } while (moreNodes);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq 16, 16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld 31, 0(29)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu 29, 29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// A leaf routine with no frame. It returns 1 in register 2 when the address in register 5
    /// equals a node on the chain of the object in register 4, and 0 otherwise; the walk stops at
    /// the first match.
    /// </summary>
    public static void sub_002504C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2504C0, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 320)); // lw 2, 320(4)
        // When the word at offset 320 is zero, the search starts at the object itself. Passing the
        // object in register 5 then returns 1 whenever the object is non-zero.
        if (ctx->GetU64(2) == 0) ctx->SetU64(2, ctx->GetU64(4));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            do {
                if (ctx->GetU64(2) != ctx->GetU64(5)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 316)); // lw 2, 316(2)
                } else {
                    ctx->SetS32(2, 1); // addiu 2, 0, 1
                    // Register 31 is never changed here, so it still holds the caller's return
                    // address.
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 2, 0, 0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes one of two paths, depending on the word at offset 320 of the object in register 4.
    /// When that word is non-zero, the only action is one indirect call through the table reached
    /// from it. When it is zero, every node gets sub_0020F478 with the caller's register 5, then
    /// the object's table entry at 456 and 460 is called. A last pass over the chain then calls
    /// sub_00253FD8 with code 0, an optional callback from the node's table, and sub_00253DC0.
    /// </summary>
    public static void sub_002504F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2504F0, ctx, ram)) return;
        // A 64-byte frame saves registers 16 to 18 and 31. Register 17 keeps the object and
        // register 18 keeps the caller's register 5.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu 29, 29, -64
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq 17, 32(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // sq 18, 16(29)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 17, 4, 0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq 16, 48(29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd 31, 0(29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320)); // lw 6, 320(17)
        bool noOwner = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // daddu 18, 5, 0
        if (!noOwner) {
            // The target is found from the word at offset 80 of the address read from offset 320.
            // Its halfword at 248 is added to that address to form register 4, and its word at 252
            // is the target. Register 5 still holds the caller's value, and register 6 holds the
            // address from offset 320.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 80)); // lw 2, 80(6)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248)); // lh 4, 248(2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252)); // lw 3, 252(2)
            uint ownerHandler = ctx->GetU32(3);
            ctx->SetU64(31, 2426152);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4))); // addu 4, 6, 4
            RuntimeDispatcher.CallIndirect(ownerHandler, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq 16, 48(29)
        } else {
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 16, 17, 0
            // A zero object skips the sub_0020F478 pass but still reads its table pointer at
            // offset 80.
            if (ctx->GetU64(16) == ctx->GetU64(0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)); // lw 2, 80(17)
            } else {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                while (true) {
                    ctx->SetU64(31, 2426184);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // daddu 5, 18, 0
                    // Each node gets sub_0020F478 with the caller's register 5 as its second
                    // argument.
                    sub_0020F478(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)); // lw 16, 316(16)
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)); // lw 2, 80(17)
                // Register 16 is set back to the object, which is the head on this path, for the
                // last pass.
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 16, 17, 0
            }
            // The object's own table, found from its offset 80, gives a halfword at 456 that is
            // added to the object address and a call target at 460.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456)); // lh 4, 456(2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460)); // lw 3, 460(2)
            uint handler = ctx->GetU32(3);
            ctx->SetU64(31, 2426224);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu 4, 17, 4
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            // Register 16 is zero here only when the object was zero, and in that case the last
            // pass is skipped.
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416); // lui 2, 81
            if (!listEmpty) {
                // Register 17 now holds a fixed address: 81 shifted left by 16 is 5308416, plus
                // 19376 gives 5327792. The word at 192 past it, at address 5327984, is the flag
                // tested below.
                ctx->SetS32(17, (int)(ctx->GetS32(2) + 19376)); // addiu 17, 2, 19376
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                while (true) {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 5, 0, 0
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 6, 0, 0
                    ctx->SetU64(31, 2426256);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 7, 0, 0
                    // This walk passes code 0 in register 5, with zeros in registers 6 and 7.
                    sub_00253FD8(ctx, ram);
                    // The per-node callback runs only when the caller's register 5 is non-zero and
                    // the word at the fixed address is zero. Register 5 is cleared beforehand, so
                    // the callback receives 0 as its second argument.
                    if (ctx->GetU64(18) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192)); // lw 2, 192(17)
                        bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu 5, 0, 0
                        if (!flagSet) {
                            // The callback comes from the node's own table at offset 80: the
                            // halfword at 96 is added to the node address, and the word at 100 is
                            // the target.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)); // lw 3, 80(16)
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96)); // lh 4, 96(3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100)); // lw 2, 100(3)
                            uint callback = ctx->GetU32(2);
                            ctx->SetU64(31, 2426296);
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4))); // addu 4, 16, 4
                            RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                        }
                    }
                    ctx->SetU64(31, 2426304);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                    // sub_00253DC0 runs on every node in this pass, whether or not the callback
                    // ran.
                    sub_00253DC0(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)); // lw 16, 316(16)
                    if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // daddu 4, 16, 0
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq 16, 48(29)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq 17, 32(29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq 18, 16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld 31, 0(29)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu 29, 29, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns a fixed 32-bit value without using a frame. lui puts 22605 in the upper 16 bits,
    /// giving 1481441280, and ori sets the lower 16 bits to 21583.
    /// </summary>
    public static void sub_002505E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2505E8, ctx, ram)) return;
        ctx->SetS32(2, 1481441280); // lui 2, 22605
        ctx->SetU64(2, ctx->GetU64(2) | 21583); // ori 2, 2, 21583
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Passes registers 4 and 5 on to sub_002532B8. When the original register 5 is below 58 as a
    /// signed number, it then calls the object's table entry from offsets 456 and 460. It ends with
    /// sub_00200B20 on the object when sub_00250660 returns non-zero.
    /// </summary>
    public static void sub_002505F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2505F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu 29, 29, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq 16, 32(29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq 17, 16(29)
        // Register 16 keeps the caller's register 5 for the comparison after sub_002532B8, and
        // register 17 keeps the object.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // daddu 16, 5, 0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd 31, 0(29)
        ctx->SetU64(31, 2426388);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu 17, 4, 0
        sub_002532B8(ctx, ram);
        // This is a signed test: 57 gives 1 and the handler runs, 58 gives 0 and it is skipped,
        // and negative values also give 1.
        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < 58L ? 1 : 0)); // slti 16, 16, 58
        if (ctx->GetU64(16) != ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)); // lw 2, 80(17)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 456)); // lh 4, 456(2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 460)); // lw 3, 460(2)
            uint handler = ctx->GetU32(3);
            ctx->SetU64(31, 2426420);
            // Register 4 becomes the object plus the sign-extended halfword at 456 of its table;
            // register 5 is whatever sub_002532B8 left there.
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4))); // addu 4, 17, 4
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
        }
        ctx->SetU64(31, 2426428);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 4, 17, 0
        // sub_00200B20 runs on the object only when sub_00250660 returns non-zero, the same
        // closing pair that sub_002502F8 uses.
        sub_00250660(ctx, ram);
        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq 16, 32(29)
        if (!noResult) {
            ctx->SetU64(31, 2426444);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // daddu 4, 17, 0
            sub_00200B20(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq 16, 32(29)
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq 17, 16(29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld 31, 0(29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu 29, 29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
