/*
 * These routines work on linked nodes in emulated PS2 memory, each node holding its next pointer
 * at offset 84 (0x54). sub_00392820 searches a list in two passes and reports both the matching
 * node and the node before it through two output addresses. sub_00392970 calls a function pointer,
 * read from a fixed global word, once for each node of a list. sub_003929D8 links a node after a
 * given predecessor using offset 80 as the back link. All three share the CpuContext registers and
 * the ram buffer, save callee-saved registers below R29, and return through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Inputs: R4 points at the word holding the list head, R5 is a signed key, R6 points at a
    /// search record or is zero, R7 receives the predecessor and R8 receives the match or zero. The
    /// head itself is never tested; both passes start at head-&gt;next.
    /// </summary>
    public static void sub_00392820(CpuContext* ctx, byte* ram) {
        // CheckEntry receives this routine's own address (0x00392820). When it returns true,
        // nothing below runs, not even the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(3745824u, ctx, ram)) return;
        // process short chain @ $00392820
        // @ $00392820: addiu $R29, $R29, -0x90
        ctx->SetS32(29, ctx->GetS32(29)+-144);
        // @ $00392824: sq $R17, 0x70($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112u, ctx->GetVec(17));
        // @ $00392828: sq $R18, 0x60($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96u, ctx->GetVec(18));
        // @ $0039282C: sq $R19, 0x50($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80u, ctx->GetVec(19));
        // @ $00392830: or $R18, $R6, $R0
        ctx->SetU64(18, ctx->GetU64(6)+ctx->GetU64(0));
        // @ $00392834: sq $R20, 0x40($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64u, ctx->GetVec(20));
        // @ $00392838: or $R19, $R5, $R0
        ctx->SetU64(19, ctx->GetU64(5)+ctx->GetU64(0));
        // @ $0039283C: sq $R21, 0x30($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48u, ctx->GetVec(21));
        // @ $00392840: or $R20, $R8, $R0
        ctx->SetU64(20, ctx->GetU64(8)+ctx->GetU64(0));
        // @ $00392844: sq $R23, 0x10($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16u, ctx->GetVec(23));
        // @ $00392848: or $R21, $R4, $R0
        ctx->SetU64(21, ctx->GetU64(4)+ctx->GetU64(0));
        // @ $0039284C: sq $R16, 0x80($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128u, ctx->GetVec(16));
        // @ $00392850: or $R23, $R7, $R0
        ctx->SetU64(23, ctx->GetU64(7)+ctx->GetU64(0));
        // @ $00392854: sq $R22, 0x20($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32u, ctx->GetVec(22));
        // @ $00392858: sd $R31, 0x0($R29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // @ $0039285C: lw $R2, 0x0($R21)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        // @ $00392860: or $R17, $R2, $R0
        ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
        // A zero R6 skips the record-matching pass entirely, and only the key walk further down
        // runs.
        bool bc0 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+84u));
        bool found = false;
        // keepHead covers a head with no successor: R17 already equals the head and R16 is zero,
        // so the key walk stops at once and stores zero.
        bool keepHead = false;
        if (!bc0) {
            bool bc1 = ctx->GetU64(16) == ctx->GetU64(0);
            // R22 = 1 is the match flag copied into R2 when the comparison routine returns zero.
            ctx->SetS32(22, 1);
            if (bc1) {
                keepHead = true;
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                while (true) {
                    // Nodes whose first word has bit 4 set are skipped and become the predecessor.
                    // For example, 0x30 >> 4 = 3, & 1 = 1, ^ 1 = 0, so the node is skipped.
                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                    ctx->SetU64(2, ctx->GetU64(2)&1ul);
                    ctx->SetU64(2, ctx->GetU64(2)^1ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetU64(17, ctx->GetU64(16)+ctx->GetU64(0));
                    } else {
                        // R4 is the search record read through R18 and R5 is the record at
                        // node+12. Their halfwords at offset 2 must be equal before any further
                        // test.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+12u));
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)+2u));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)+2u));
                        bool bc2 = !(ctx->GetU64(6) == ctx->GetU64(2));
                        ctx->SetU64(2, ctx->GetU64(0)+ctx->GetU64(0));
                        if (!bc2) {
                            // Identical record pointers count as a match without a call. Otherwise
                            // sub_0047C2F0 compares the two records from offset 8 onward, and a
                            // zero result is a match.
                            bool bc3 = !(ctx->GetU64(4) == ctx->GetU64(5));
                            ctx->SetS32(4, ctx->GetS32(4)+8);
                            if (!bc3) {
                                ctx->SetS32(2, 1);
                            } else {
                                ctx->SetU64(31, 3745980ul);
                                ctx->SetS32(5, ctx->GetS32(5)+8);
                                sub_0047C2F0(ctx, ram);
                                ctx->SetU64(3, ctx->GetU64(0)+ctx->GetU64(0));
                                if (ctx->GetU64(2) == 0ul) { ctx->SetU64(3, ctx->GetU64(22)); }
                                ctx->SetU64(2, ctx->GetU64(3)+ctx->GetU64(0));
                            }
                        }
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                            // On a match R17 is not advanced, so it still holds the previous node,
                            // and that node is what R7 receives below.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(16));
                            found = true;
                            break;
                        }
                        ctx->SetU64(17, ctx->GetU64(16)+ctx->GetU64(0));
                    }
                    // R17 equals the current node here, so this reads its successor.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+84u));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                if (!found) {
                    // With no match, R2 is reset to the head so that the key walk restarts from
                    // the start of the list.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                }
            }
        }
        if (!found) {
            if (!keepHead) {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+84u));
                ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0));
            }
            while (true) {
                if (ctx->GetU64(16) == ctx->GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
                    break;
                }
                // The key is the low 17 bits of the word at node+88, sign-extended by the shift
                // pair. For example, 0x0001FFFF << 15 = 0xFFFF8000, and the arithmetic >> 15 gives
                // -1. The walk advances while that key is less than R5 (signed).
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+88u));
                ctx->SetS32(2, (int)ctx->GetU32(3)<<15);
                ctx->SetS32(2, ctx->GetS32(2)>>15);
                ctx->SetU64(2, (ulong)(ctx->GetS64(2)<ctx->GetS64(19)?1:0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetU64(17, ctx->GetU64(16)+ctx->GetU64(0));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+84u));
                    continue;
                }
                ctx->SetS32(2, (int)ctx->GetU32(3)<<15);
                ctx->SetS32(2, ctx->GetS32(2)>>15);
                // The walk has stopped at the first node whose key is not below R5. An equal key
                // stores that node; a greater key stores zero, and R17 then marks the node after
                // which that key would sit.
                if (!(ctx->GetU64(2) == ctx->GetU64(19))) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
                } else {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(16));
                }
                break;
            }
        }
        // Every path ends here, and R7 receives R17. That is the node before the match, or the
        // last node passed in the key walk, which may be the head.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(17));
        // This restores the registers saved at entry and gives back the 144-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29)+144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Calls the function read from 0x4A0000-0xA54 once per node, starting at the node stored at R4
    /// and following the +84 links until one is zero. Each call gets the caller's R5 in R4, the
    /// node in R5 and a fixed address in R6.
    /// </summary>
    public static void sub_00392970(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(3746160u, ctx, ram)) return;
        // process short chain @ $00392970
        // @ $00392970: addiu $R29, $R29, -0x50
        ctx->SetS32(29, ctx->GetS32(29)+-80);
        // @ $00392974: sq $R17, 0x30($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48u, ctx->GetVec(17));
        // @ $00392978: sq $R18, 0x20($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32u, ctx->GetVec(18));
        // @ $0039297C: sq $R19, 0x10($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16u, ctx->GetVec(19));
        // @ $00392980: sd $R31, 0x0($R29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // @ $00392984: sq $R16, 0x40($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64u, ctx->GetVec(16));
        // @ $00392988: lw $R16, 0x0($R4)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // @ $0039298C: beq $R16, $R0, $003929BC
        bool bc0 = ctx->GetU64(16) == ctx->GetU64(0);
        // @ $00392990: or $R17, $R5, $R0
        ctx->SetU64(17, ctx->GetU64(5)+ctx->GetU64(0));
        // When the starting word is zero, no call is made and the routine only restores its
        // registers.
        if (!bc0) {
            // @ $00392994: lui $R19, 0x4A
            ctx->SetS32(19, 4849664);
            // @ $00392998: lui $R18, 0x4E
            ctx->SetS32(18, 5111808);
            // @ $0039299C: lw $R2, -0xA54($R19)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+4294964652u));
            // The function pointer is read again after each call, so a change to that global takes
            // effect from the next node. The node's next link is read only after the call returns.
            do {
                // @ $003929A0: or $R5, $R16, $R0
                ctx->SetU64(5, ctx->GetU64(16)+ctx->GetU64(0));
                // @ $003929A4: or $R4, $R17, $R0
                ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0));
                // @ $003929A8: jalr $R2
                uint c0 = ctx->GetU32(2);
                // @ $003929AC: addiu $R6, $R18, 0x4E78
                ctx->SetU64(31, 3746224ul);
                // This sits in the jalr delay slot, so R6 is set before the indirect call runs.
                ctx->SetS32(6, (int)(ctx->GetU32(18)+20088u));
                // CallIndirect dispatches on the target address captured in c0 before R6 was set.
                // R31 already holds the resume address 3746224.
                RuntimeDispatcher.CallIndirect(c0, ctx, ram);
                // @ $003929B0: lw $R16, 0x54($R16)
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+84u));
                // @ $003929B4: bne $R16, $R0, $003929A0
                // @ $003929B8: lw $R2, -0xA54($R19)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)+4294964652u));
            } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
        }
        // @ $003929BC: lq $R16, 0x40($R29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64u));
        // @ $003929C0: lq $R17, 0x30($R29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48u));
        // @ $003929C4: lq $R18, 0x20($R29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32u));
        // @ $003929C8: lq $R19, 0x10($R29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16u));
        // @ $003929CC: ld $R31, 0x0($R29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // @ $003929D4: addiu $R29, $R29, 0x50
        ctx->SetS32(29, ctx->GetS32(29)+80);
        // @ $003929D0: jr $R31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Links the node in R6 after the predecessor in R5: node+80 is the back link and +84 the
    /// forward link. The routine returns the node in R2. Before linking, it queries the node
    /// through sub_003ACD28 and may call sub_003ACE70.
    /// </summary>
    public static void sub_003929D8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(3746264u, ctx, ram)) return;
        // process short chain @ $003929D8
        // @ $003929D8: addiu $R29, $R29, -0x50
        ctx->SetS32(29, ctx->GetS32(29)+-80);
        // @ $003929DC: sq $R16, 0x40($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64u, ctx->GetVec(16));
        // @ $003929E0: sq $R18, 0x20($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32u, ctx->GetVec(18));
        // @ $003929E4: or $R16, $R6, $R0
        ctx->SetU64(16, ctx->GetU64(6)+ctx->GetU64(0));
        // @ $003929E8: sq $R17, 0x30($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48u, ctx->GetVec(17));
        // @ $003929EC: or $R18, $R5, $R0
        ctx->SetU64(18, ctx->GetU64(5)+ctx->GetU64(0));
        // @ $003929F0: sq $R19, 0x10($R29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16u, ctx->GetVec(19));
        // @ $003929F4: or $R4, $R16, $R0
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
        // @ $003929F8: sd $R31, 0x0($R29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // @ $003929FC: jal 0x003ACD28
        ctx->SetU64(31, 3746308ul);
        // @ $00392A00: or $R19, $R0, $R0
        ctx->SetU64(19, ctx->GetU64(0)+ctx->GetU64(0));
        // R19 is cleared in the delay slot before this call. The result in R2 is tested against
        // 13, 18 and 14 below.
        sub_003ACD28(ctx, ram);
        // @ $00392A04: addiu $R3, $R0, 0xD
        ctx->SetS32(3, 13);
        bool bc0 = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(17, ctx->GetU64(0)+ctx->GetU64(0));
        // sub_003ACE70 runs only when the first query returned 13. R17 becomes 1 only if that call
        // returns zero.
        if (!bc0) {
            ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
            // @ $00392A10: jal 0x003ACE70
            ctx->SetU64(31, 3746328ul);
            sub_003ACE70(ctx, ram);
            ctx->SetU64(17, (ulong)(ctx->GetU64(2)<1ul?1:0));
        }
        // A set R17 marks R19, and R19 then skips the third query and its call.
        if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
            ctx->SetS32(19, 1);
        } else {
            ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
            // @ $00392A28: jal 0x003ACD28
            ctx->SetU64(31, 3746352ul);
            ctx->SetU64(17, ctx->GetU64(0)+ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 18);
            // The second query is a fresh sub_003ACD28 call, and the check for 18 mirrors the
            // check for 13 above.
            if (ctx->GetU64(2) == ctx->GetU64(3)) {
                ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
                // @ $00392A3C: jal 0x003ACE70
                ctx->SetU64(31, 3746372ul);
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, (ulong)(ctx->GetU64(2)<1ul?1:0));
            }
            if (!(ctx->GetU64(17) == ctx->GetU64(0))) {
                ctx->SetS32(19, 1);
            }
        }
        // Every branch ends with R2 = predecessor->next. The queries only decide which of the
        // calls to sub_003ACD28 and sub_003ACE70 happen; they do not change the links.
        if (!(ctx->GetU64(19) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+84u));
        } else {
            ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
            // @ $00392A58: jal 0x003ACD28
            ctx->SetU64(31, 3746400ul);
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 14);
            if (!(ctx->GetU64(2) == ctx->GetU64(3))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+84u));
            } else {
                ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0));
                // @ $00392A6C: jal 0x003ACE70
                ctx->SetU64(31, 3746420ul);
                sub_003ACE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+84u));
            }
        }
        ctx->SetS32(5, 5111808);
        // The node's own links are written first, so its back and forward links are set before the
        // indirect call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+80u, ctx->GetU32(18));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+84u, ctx->GetU32(2));
        ctx->SetS32(5, (int)(ctx->GetU32(5)+20128u));
        // R3 = *(node+8) is a table. Its signed halfword at +8 is added to the node to form R4,
        // and its word at +12 is the call target. For example, a halfword of 0xFFF8 gives -8, so
        // R4 = node - 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+8u));
        ctx->SetS32(6, (int)(ctx->GetU32(6)+20192u));
        // R5 and R6 carry fixed addresses built from 0x4E0000, and R7 carries 477 unchanged.
        ctx->SetS32(7, 477);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+12u));
        // @ $00392AA0: jalr $R2
        uint c0 = ctx->GetU32(2);
        ctx->SetU64(31, 3746472ul);
        // This sits in the delay slot, so R4 already holds node plus the table offset when the
        // call starts.
        ctx->SetS32(4, ctx->GetS32(4)+ctx->GetS32(16));
        RuntimeDispatcher.CallIndirect(c0, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+84u));
        // An existing successor gets its back link pointed at the node. A zero successor is left
        // alone, so the node becomes the tail.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+80u, ctx->GetU32(16));
        }
        // The predecessor is read again from node+80 after the call and its forward link set to
        // the node, which completes the insertion.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+80u));
        ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+84u, ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29)+80);
        // R2 still holds the node from the copy above, so the caller receives it as the result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
