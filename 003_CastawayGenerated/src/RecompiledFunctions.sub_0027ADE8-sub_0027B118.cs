/*
 * Keeps a doubly linked list of nodes in emulated PS2 memory, along with a free list of spare
 * nodes, and adds a small loop helper. The list header passed in $4 holds the head at offset 0,
 * the tail at 4 and the free-list front at 8. Each node holds previous and next links at 0 and 4
 * and three payload words at 8, 12 and 16. sub_0027ADE8 appends an entry taken from the free list
 * after removing a node whose word at 8 sub_0047C808 reports as matching; sub_0027AF60 removes one
 * matching node; sub_0027B058 removes every node whose word at 16 equals $5. Each removed node
 * goes back onto the free list with its payload cleared, and these three return 1 or 0 in $2.
 * sub_0027B118 calls sub_002738C0 with indices 0 to 4, and sub_0027B110 raises the stack pointer
 * by 64 before running it.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // @0x0027ADE8 | size=0x178 | Function sub_0027ADE8
    public static void sub_0027ADE8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method at once, before any stack or register
        // change.
        if (RuntimeDispatcher.CheckEntry(0x0027ADE8, ctx, ram)) return;
        // Reserves a 112-byte frame. The epilogue adds the same 112 back, and the save offsets 0
        // to 96 must match the loads at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        // Registers $16 to $21 are stored as full 128-bit values and $31 as 64 bits, because this
        // function overwrites them and the loop calls out to sub_0047C808.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 80, ctx->GetVec(17));       // sq $17, 80($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48, ctx->GetVec(19));       // sq $19, 48($29)
        // Adding $0, which always reads zero, makes this a plain copy. $17 keeps the header, $19
        // the key, and $20 and $21 the two other payload words, so they survive calls that reuse
        // $4 to $7.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));                          // or $17, $4, $0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetVec(20));       // sq $20, 32($29)
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));                          // or $19, $5, $0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetVec(21));       // sq $21, 16($29)
        ctx->SetU64(20, (ctx->GetU64(7) + ctx->GetU64(0)));                          // or $20, $7, $0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 96, ctx->GetVec(16));       // sq $16, 96($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 64, ctx->GetVec(18));       // sq $18, 64($29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));             // sd $31, 0($29)
        // Header offset 8 is the free-list front. With no spare node nothing can be inserted, so
        // $2 = 0 is returned and the list is left untouched.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));    // lw $2, 8($17)
        // The test is taken before $21 is copied, following the branch-delay-slot order; the copy
        // runs on both paths.
        bool b = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));                          // or $21, $6, $0
        if (!b) {
            // $16 walks the active list from its head. $18 records whether a matching node was
            // removed and starts at 0.
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));   // lw $16, 0($17)
            bool c = ctx->GetU64(16) == (ctx->GetU64(0));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));                      // or $18, $0, $0
            if (!c) {
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 8)));// lw $4, 8($16)
                while (true) {
                    // $31 is set to the address after the call site for the callee's return. The
                    // value this function finally returns through is the copy saved on the stack.
                    ctx->SetU64(31, (2600504UL));                                   // jal — return addr = 0x0027ae38
                    // $5 is reloaded from $19 before every call, so each comparison gets the
                    // caller's key as second argument, with the current node's word at 8 in $4 as
                    // first.
                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));              // or $5, $19, $0
                    sub_0047C808(ctx, ram);
                    // A nonzero result means no match, so the walk moves to the next node through
                    // the link at offset 4.
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $16, 4($16)
                    } else {
                        // A zero result unlinks $16. First, if $16 has a previous node (offset 0),
                        // that node's next link is pointed past $16.
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));// lw $3, 0($16)
                        if (ctx->GetU64(3) == (ctx->GetU64(0))) {
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $3, 4($16)
                        } else {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $2, 4($16)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 4, ctx->GetU32(2));// sw $2, 4($3)
                            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $3, 4($16)
                        }
                        // Next, if a following node exists, its previous link is set to $16's
                        // previous node. Example: removing B from A<->B<->C makes A.next = C and
                        // C.prev = A.
                        if (ctx->GetU64(3) == (ctx->GetU64(0))) {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));// lw $2, 0($17)
                        } else {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));// lw $2, 0($16)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2));// sw $2, 0($3)
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));// lw $2, 0($17)
                        }
                        // If $16 was the head (header offset 0), the head moves to $16's next
                        // node.
                        if (ctx->GetU64(2) != (ctx->GetU64(16))) {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));// lw $2, 4($17)
                        } else {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $2, 4($16)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(2));// sw $2, 0($17)
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));// lw $2, 4($17)
                        }
                        // If $16 was the tail (header offset 4), the tail moves back to its
                        // previous node. In both cases $16's previous link is then cleared.
                        if (ctx->GetU64(2) != (ctx->GetU64(16))) {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));// sw $0, 0($16)
                        } else {
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));// lw $2, 0($16)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 4, ctx->GetU32(2));// sw $2, 4($17)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));// sw $0, 0($16)
                        }
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 4, ctx->GetU32(0));// sw $0, 4($16)
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $2, 8($17)
                        if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                            // $16 is pushed onto the front of the free list. If that list is not
                            // empty, $16's next link points to the old front and the old front's
                            // previous link points back to $16.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 8, ctx->GetU32(16));// sw $16, 8($17)
                        } else {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 4, ctx->GetU32(2));// sw $2, 4($16)
                            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $2, 8($17)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(16));// sw $16, 0($2)
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 8, ctx->GetU32(16));// sw $16, 8($17)
                        }
                        // The new free-list front, which is $16, has its payload words at 8, 12
                        // and 16 zeroed. $18 becomes 1 so the loop stops after this single
                        // removal.
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $2, 8($17)
                        ctx->SetS32(18, (1));                                           // addiu $18, $0, 1
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 8, ctx->GetU32(0));// sw $0, 8($2)
                        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $3, 8($17)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 12, ctx->GetU32(0));// sw $0, 12($3)
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $2, 8($17)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 16, ctx->GetU32(0));// sw $0, 16($2)
                        // After the push, $16's next link is either 0 or the old free-list front,
                        // not an active node. The loop exits on $18 either way.
                        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $16, 4($16)
                    }
                    // The walk ends at the end of the active list or after one removal, so at most
                    // one matching node is removed per call.
                    if (ctx->GetU64(16) == (ctx->GetU64(0))) break;
                    if (ctx->GetU64(18) != (ctx->GetU64(0))) break;
                    ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 8)));// lw $4, 8($16)
                }
            }
            // Pops the free-list front into $4. It is nonzero here because the free list was
            // nonempty at entry and a removal only adds to it. After a removal, the node just
            // freed is the one reused, so a replaced entry moves to the tail.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));   // lw $4, 8($17)
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4)));    // lw $2, 4($4)
            // The free-list front moves to the popped node's next link, and the new front, if any,
            // loses its previous link.
            bool d = ctx->GetU64(2) == (ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 8, ctx->GetU32(2));          // sw $2, 8($17)
            if (!d) {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));           // sw $0, 0($2)
            }
            // Appends $4 at the tail. In a nonempty list, the old tail's next link and $4's
            // previous link join the two; in an empty list, $4 becomes the head with no previous
            // node.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));       // lw $2, 0($17)
            if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4))); // lw $2, 4($17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 4, ctx->GetU32(4));       // sw $4, 4($2)
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4))); // lw $3, 4($17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(3));           // sw $3, 0($4)
            } else {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(4));          // sw $4, 0($17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(0));           // sw $0, 0($4)
            }
            // $4 becomes the tail with no next node and then gets its payload: the key at 8, the
            // saved $6 at 12 and $7 at 16. Example: one spare node F and an empty list give head =
            // tail = F, an empty free list and a result of 1.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 4, ctx->GetU32(4));          // sw $4, 4($17)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 4, ctx->GetU32(0));           // sw $0, 4($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 16, ctx->GetU32(20));         // sw $20, 16($4)
            // $2 = 1 reports a successful insert. The else branch below returns 0 when no spare
            // node existed.
            ctx->SetS32(2, (1));                                                         // addiu $2, $0, 1
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 8, ctx->GetU32(19));          // sw $19, 8($4)
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 12, ctx->GetU32(21));         // sw $21, 12($4)
        } else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));                           // or $2, $0, $0
        }
        // Restores the saved registers and $31 from the offsets they were stored at, then releases
        // the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 96));       // lq $16, 96($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 80));       // lq $17, 80($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 64));       // lq $18, 64($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48));       // lq $19, 48($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));       // lq $20, 32($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));       // lq $21, 16($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));           // ld $31, 0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // The restored $31 is handed to RuntimeDispatcher.OnReturn before the C# method returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // @0x0027AF60 | size=0xF8 | Function sub_0027AF60
    public static void sub_0027AF60(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0027AF60, ctx, ram)) return;
        // Builds a 64-byte frame holding $16 to $18 as 128-bit values and $31 at offset 0; the
        // epilogue reads the same offsets back.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetVec(17));       // sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetVec(18));       // sq $18, 16($29)
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));                          // or $17, $4, $0
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));             // sd $31, 0($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 48, ctx->GetVec(16));       // sq $16, 48($29)
        // $16 walks from the head, and $18 keeps the key from $5. An empty list skips the loop and
        // returns 0.
        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));       // lw $16, 0($17)
        bool b = ctx->GetU64(16) == (ctx->GetU64(0));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));                          // or $18, $5, $0
        // Set only when a node is removed, so the final 0 is skipped and the 1 from the removal
        // path stays in $2.
        bool found = false;
        if (!b) {
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 8)));   // lw $4, 8($16)
            while (true) {
                // A node whose word at 8 is the very same value as the key matches without calling
                // sub_0047C808. Otherwise the call decides, and a zero result counts as a match.
                if (ctx->GetU64(4) != (ctx->GetU64(18))) {
                    ctx->SetU64(31, (2600856UL));                                   // jal — return addr = 0x0027af98
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));              // or $5, $18, $0
                    sub_0047C808(ctx, ram);
                    // No match: follow the next link, and leave with found still false at the end
                    // of the list.
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $16, 4($16)
                        if (ctx->GetU64(16) == (ctx->GetU64(0))) break;
                        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 8)));// lw $4, 8($16)
                        continue;
                    }
                }
                // Match: the same unlink as in sub_0027ADE8. The previous node's next link and the
                // next node's previous link are fixed first, then the header's head and tail if
                // they pointed at $16.
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));// lw $3, 0($16)
                if (ctx->GetU64(3) == (ctx->GetU64(0))) {
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $3, 4($16)
                } else {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $2, 4($16)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 4, ctx->GetU32(2));   // sw $2, 4($3)
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $3, 4($16)
                }
                if (ctx->GetU64(3) == (ctx->GetU64(0))) {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));// lw $2, 0($17)
                } else {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));// lw $2, 0($16)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2));       // sw $2, 0($3)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));// lw $2, 0($17)
                }
                if (ctx->GetU64(2) != (ctx->GetU64(16))) {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));// lw $2, 4($17)
                } else {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)) + 4)));// lw $2, 4($16)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(2));      // sw $2, 0($17)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));// lw $2, 4($17)
                }
                if (ctx->GetU64(2) != (ctx->GetU64(16))) {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));      // sw $0, 0($16)
                } else {
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))));// lw $2, 0($16)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 4, ctx->GetU32(2));  // sw $2, 4($17)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));      // sw $0, 0($16)
                }
                // The unlinked node is pushed onto the free list at header offset 8 and its three
                // payload words cleared. Only the first matching node is removed.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 4, ctx->GetU32(0));      // sw $0, 4($16)
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $2, 8($17)
                if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 8, ctx->GetU32(16)); // sw $16, 8($17)
                } else {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)) + 4, ctx->GetU32(2));  // sw $2, 4($16)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $2, 8($17)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(16));      // sw $16, 0($2)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 8, ctx->GetU32(16)); // sw $16, 8($17)
                }
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $3, 8($17)
                // $2 = 1 is the result for a removal, and the break below leaves the loop with it
                // intact.
                ctx->SetS32(2, (1));                                                     // addiu $2, $0, 1
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 8, ctx->GetU32(0));   // sw $0, 8($3)
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $4, 8($17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 12, ctx->GetU32(0));  // sw $0, 12($4)
                ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 8)));// lw $3, 8($17)
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 16, ctx->GetU32(0));  // sw $0, 16($3)
                found = true;
                break;
            }
        }
        if (!found) {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));                       // or $2, $0, $0
        }
        // Restores $16 to $18 and $31, then releases the 64-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 48));       // lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));       // lq $17, 32($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));       // lq $18, 16($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));           // ld $31, 0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // @0x0027B058 | size=0xB8 | Function sub_0027B058
    public static void sub_0027B058(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method at once.
        if (RuntimeDispatcher.CheckEntry(0x0027B058, ctx, ram)) return;
        // Leaf routine: it makes no calls, so it builds no frame and uses $31 unchanged. $3 walks
        // from the head, and $6 is the result flag starting at 0.
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))));        // lw $3, 0($4)
        bool b = ctx->GetU64(3) == (ctx->GetU64(0));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));                          // or $6, $0, $0
        if (!b) {
            // Compares each node's word at offset 16 (the value stored from $7 on insert) directly
            // with $5; no comparison routine is involved.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 16)));// lw $2, 16($3)
            while (true) {
                bool c = ctx->GetU64(2) != (ctx->GetU64(5));
                // The next link is saved in $7 before any unlinking, because removal clears it and
                // the push onto the free list can rewrite it. The walk resumes from $7.
                ctx->SetS32(7, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 4)));// lw $7, 4($3)
                if (!c) {
                    // Matching node: unlink it, fixing the previous node's next link and the next
                    // node's previous link.
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));// lw $2, 0($3)
                    if (ctx->GetU64(2) != (ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 4, ctx->GetU32(7));// sw $7, 4($2)
                    }
                    ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 4)));// lw $6, 4($3)
                    if (ctx->GetU64(6) == (ctx->GetU64(0))) {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))));// lw $2, 0($4)
                    } else {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));// lw $2, 0($3)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6)), ctx->GetU32(2));   // sw $2, 0($6)
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)))));// lw $2, 0($4)
                    }
                    // Then the header's head (offset 0) and tail (offset 4) are moved off $3 if
                    // they pointed at it.
                    if (ctx->GetU64(2) != (ctx->GetU64(3))) {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4)));// lw $2, 4($4)
                    } else {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 4)));// lw $2, 4($3)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)), ctx->GetU32(2));   // sw $2, 0($4)
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 4)));// lw $2, 4($4)
                    }
                    if (ctx->GetU64(2) != (ctx->GetU64(3))) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(0));   // sw $0, 0($3)
                    } else {
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));// lw $2, 0($3)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 4, ctx->GetU32(2));// sw $2, 4($4)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(0));   // sw $0, 0($3)
                    }
                    // $3 is pushed onto the free list at header offset 8 and its payload cleared,
                    // as in the other removal routines.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 4, ctx->GetU32(0));   // sw $0, 4($3)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 8)));// lw $2, 8($4)
                    if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 8, ctx->GetU32(3));// sw $3, 8($4)
                    } else {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 4, ctx->GetU32(2));// sw $2, 4($3)
                        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 8)));// lw $2, 8($4)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(3));   // sw $3, 0($2)
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4)) + 8, ctx->GetU32(3));// sw $3, 8($4)
                    }
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 8)));// lw $2, 8($4)
                    // Unlike sub_0027AF60, the walk goes on, so every node with that value is
                    // removed. Example: with words at 16 of 5, 7, 5 and $5 = 5, the first and
                    // third nodes are freed and 1 is returned.
                    ctx->SetS32(6, (1));                                                     // addiu $6, $0, 1
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 8, ctx->GetU32(0));   // sw $0, 8($2)
                    ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 8)));// lw $3, 8($4)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)) + 12, ctx->GetU32(0));  // sw $0, 12($3)
                    ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4)) + 8)));// lw $2, 8($4)
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)) + 16, ctx->GetU32(0));  // sw $0, 16($2)
                }
                // Continues from the saved next link; a zero link ends the walk.
                ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0)));                       // or $3, $7, $0
                if (ctx->GetU64(3) == (ctx->GetU64(0))) break;
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)) + 16)));// lw $2, 16($3)
            }
        }
        // The flag, 0 or 1, is returned in $2.
        ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));                          // or $2, $6, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // @0x0027B110 | size=0x8 | Tiny helper wrapper
    public static void sub_0027B110(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method at once.
        if (RuntimeDispatcher.CheckEntry(0x0027B110, ctx, ram)) return;
        // Adds 64 to the stack pointer with no matching subtraction. sub_0027B118 then runs on
        // that raised stack and returns through $31 as it was at entry.
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        sub_0027B118(ctx, ram);
    }
    // @0x0027B118 | size=0x78 | Function sub_0027B118
    public static void sub_0027B118(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the method at once.
        if (RuntimeDispatcher.CheckEntry(0x0027B118, ctx, ram)) return;
        // Builds a 48-byte frame saving $16, $17 and $31, all restored in the epilogue.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 32, ctx->GetVec(16));       // sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29)) + 16, ctx->GetVec(17));       // sq $17, 16($29)
        // $16 is the loop counter starting at 0, $17 keeps the $4 argument across the calls, and
        // $5 gets the first index, 0.
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));                          // or $16, $0, $0
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));             // sd $31, 0($29)
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));                          // or $17, $4, $0
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));                          // or $5, $16, $0
        bool b;
        do {
            ctx->SetU64(31, (2601280UL));                                           // jal — return addr = 0x0027b140
            // $4 is recopied from $17 before each call so every call gets the original argument.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));                      // or $4, $17, $0
            sub_002738C0(ctx, ram);
            ctx->SetS32(16, (ctx->GetS32(16) + 1));                                  // addiu $16, $16, 1
            // slti sets $2 to 1 while $16 < 5. Example: after the call with 4, $16 becomes 5 and 5
            // < 5 fails, so sub_002738C0 runs five times with $5 = 0 to 4.
            ctx->SetU64(2, ((((ctx->GetS64(16) < 5L ? 1 : 0)) != 0) ? 1UL : 0UL));   // slti $2, $16, 5
            b = ctx->GetU64(2) != (ctx->GetU64(0));
            // $5 takes the next index for the following pass; at exit $2 is left at 0.
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));                      // or $5, $16, $0
        } while (b);
        // Restores $16, $17 and $31, releases the frame, and returns through
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 32));       // lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29)) + 16));       // lq $17, 16($29)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29)))));           // ld $31, 0($29)
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
