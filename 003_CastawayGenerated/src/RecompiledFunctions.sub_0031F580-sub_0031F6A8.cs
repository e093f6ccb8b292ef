/*
 * Two routines search linked lists held in memory, using the emulated MIPS registers and memory
 * passed in `ctx` and `ram`. Both use the register calling convention: arguments arrive in $4 to
 * $7, and $31 is set to the return address before each call. Both push a 96-byte frame holding the
 * callee-saved registers and $ra, and restore them on their normal exits. sub_0031F580 picks a
 * chain from one of four slots by a key, fills a stack buffer for each list element, and returns
 * in $2 the first element whose buffer starts with the same two bytes as a caller string, or 0.
 * sub_0031F6A8 uses a selector from 1 to 32 and a jump table to pick a list inside an object, asks
 * sub_0031F0C8 about each element, and passes the first accepted element to sub_0031F440.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs: $4 is an object whose four words at offsets 112, 116, 120 and 124 are slots, $5 is a
    /// key, and $6 points to at least two bytes to match. The result in $2 is the matching element
    /// (a word read from an inner node), or 0 when nothing matches.
    /// </summary>
    public static unsafe void sub_0031F580(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, so no frame
        // is pushed and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0031F580u, ctx, ram)) return;

        // 0031f580: addiu $29, $29, -96
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(-96)));

        // 0031f584: addiu $4, $4, 112
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(112)));

        // 0031f588: sq $s3, 32($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(32u)), ctx->GetVec(19));

        // 0031f58c: addu $7, $0, $0
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));

        // 0031f590: sq $s0, 80($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u)), ctx->GetVec(16));

        // 0031f594: addu $19, $6, $0
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));

        // 0031f598: sq $s1, 64($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(64u)), ctx->GetVec(17));

        // 0031f59c: sq $s2, 48($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(48u)), ctx->GetVec(18));

        // 0031f5a0: sd $ra, 16($29)
        Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(16u)), ctx->GetU64(31));
    // Slot loop: $4 starts at object+112 and moves by 4 each pass, while $7 counts the slots
    // already passed over. The loop stops when $7 reaches 4.
    L_0x0031f5a4:
        // 0031f5a4: lw $2, 0($4)
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4)) + (uint)(0u))));

        // An empty slot word is skipped, and the counter is bumped here rather than at the loop
        // test.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(7, (int)((int)(ctx->GetS32(7)) + (int)(1)));
            goto L_0x0031f678;
        }

        // The slot word points to a cell whose word is the first outer node. A zero cell also
        // skips the slot.
        ctx->SetS32(6, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + (uint)(0u))));

        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            ctx->SetS32(7, (int)((int)(ctx->GetS32(7)) + (int)(1)));
            goto L_0x0031f678;
        }

        // The first word of the outer node is an object, and the word at object+32 is the key
        // compared with $5. The comparison is on the full 64-bit register values.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(6)) + (uint)(0u))));

        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + (uint)(32u))));

        // A key mismatch moves on to the next slot.
        if (ctx->GetU64(3) != ctx->GetU64(5))
        {
            ctx->SetS32(7, (int)((int)(ctx->GetS32(7)) + (int)(1)));
            goto L_0x0031f678;
        }

        // $18 now walks the outer nodes of this chain. From here the slot loop is never resumed,
        // so a miss anywhere in this chain returns 0, even when a later slot has the same key.
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));

        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + (uint)(0u))));
    // Outer loop body: $2 is the current outer node's object, and the word at object+20 heads its
    // inner list of nodes.
    L_0x0031f5d8:
        // 0031f5d8: lw $16, 20($2)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(2)) + (uint)(20u))));

        // 0031f5dc: beq $16, $0, 0x0031f644
        // 0031f5e0: addu $2, $0, $0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        // $2 was cleared in the delay slot, so an empty inner list reaches the test after
        // L_0x0031f644 as "not found" and advances to the next outer node.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0x0031f644;
        }

        // 0031f5e4: addu $4, $29, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
    // Inner loop: $4 is the stack buffer at the bottom of the frame, below the saved $ra at offset
    // 16. sub_00248AC0 prepares this buffer again for every element.
    L_0x0031f5e8:
        // 0031f5e8: jal 0x00248AC0
        ctx->SetU64(31, 0x0031F5F0ul);
        // 0031f5ec: lw $17, 0($16)
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
        // $17 is loaded from the inner node's first word before the call, matching the delay slot.
        // Because $17 is a callee-saved register, the element survives both calls.
        sub_00248AC0(ctx, ram);

        // 0031f5f0: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));

        // 0031f5f4: addu $5, $29, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));

        // 0031f5f8: jal 0x0031B3A0
        ctx->SetU64(31, 0x0031F600ul);
        // 0031f5fc: addu $6, $0, $0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        // sub_0031B3A0 receives the element in $4, the buffer in $5 and 0 in $6. The two bytes
        // compared next are read from the buffer after this call.
        sub_0031B3A0(ctx, ram);

        // 0031f600: lb $3, 0($19)
        ctx->SetS32(3, (int)(sbyte)Read8(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + (uint)(0u))));

        // 0031f604: lb $2, 0($29)
        ctx->SetS32(2, (int)(sbyte)Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(0u))));

        // 0031f608: bnel $3, $2, 0x0031f62c
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            // 0031f60c: lw $16, 8($16)
            ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));
            // The first bytes differ, so $16 advances to the next inner node (node+8) before the
            // buffer is released at L_0x0031f62c. This lets the loop test there see the next node.
            goto L_0x0031f62c;
        }

        // 0031f610: lbu $2, 1($29)
        ctx->SetZ32(2, (uint)Read8(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(1u))));

        // 0031f614: lb $3, 1($19)
        ctx->SetS32(3, (int)(sbyte)Read8(ctx, ram, (uint)((uint)(ctx->GetU32(19)) + (uint)(1u))));

        // 0031f618: sll $2, $2, 24
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << (int)(24u)));

        // 0031f61c: sra $2, $2, 24
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> (int)(24u)));

        // 0031f620: beq $3, $2, 0x0031f654
        // 0031f624: addu $4, $29, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
        // Buffer byte 1 is read unsigned and then shifted left and right by 24, which sign-extends
        // it like the `lb` on the other side. For example, 0xC1 becomes -63 on both sides, so
        // equal bytes compare equal.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            // Both leading bytes match, so the current element in $17 is the result.
            goto L_0x0031f654;
        }

        // 0031f628: lw $16, 8($16)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));
    // Every element that does not match releases the buffer through sub_00248BE0(buffer, 2) before
    // the next sub_00248AC0 call or before leaving the inner loop.
    L_0x0031f62c:
        // 0031f62c: addu $4, $29, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));

        // 0031f630: jal 0x00248BE0
        ctx->SetU64(31, 0x0031F638ul);
        // 0031f634: addiu $5, $0, 2
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);

        // 0031f638: bne $16, $0, 0x0031f5e8
        // 0031f63c: addu $4, $29, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29)) + (ulong)(ctx->GetU64(0))));
        // The loop continues while the next inner node is nonzero. When the list ends, $2 is
        // cleared and control falls to the found/not-found test.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            goto L_0x0031f5e8;
        }

        // 0031f640: addu $2, $0, $0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
    // At this point $2 is either 0 (continue with the next outer node) or the found element. $16
    // is reloaded on both paths, in the branch delay slot.
    L_0x0031f644:
        // 0031f644: beq $2, $0, 0x0031f664
        // 0031f648: lq $16, 80($29)
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0x0031f664;
        }

        // 0031f64c: j 0x0031f690
        // 0031f650: lq $17, 64($29)
        ctx->SetVec(17, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(64u))));
        // On a match, $16 and $17 are already restored, so the epilogue is entered past their
        // reloads and $2 still holds the element.
        goto L_0x0031f690;
    // Match path: the buffer is released with 2 here as well, and $17 is copied into $2 only after
    // that call, so the callee cannot overwrite the result.
    L_0x0031f654:
        // 0031f654: jal 0x00248BE0
        ctx->SetU64(31, 0x0031F65Cul);
        // 0031f658: addiu $5, $0, 2
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);

        // 0031f65c: j 0x0031f644
        // 0031f660: addu $2, $17, $0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        goto L_0x0031f644;
    // Next outer node via node+8. The branch-likely delay-slot load of the node's object runs only
    // when the branch is taken, so it never dereferences 0.
    L_0x0031f664:
        // 0031f664: lw $18, 8($18)
        ctx->SetS32(18, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + (uint)(8u))));

        // 0031f668: bnel $18, $0, 0x0031f5d8
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            // 0031f66c: lw $2, 0($18)
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(18)) + (uint)(0u))));
            goto L_0x0031f5d8;
        }

        // 0031f670: j 0x0031f688
        // 0031f674: addu $2, $0, $0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        // The outer chain is exhausted, so the function returns 0.
        goto L_0x0031f688;
    // $7 was already bumped on the skip path. For example, after the third empty slot $7 is 3, 3 <
    // 4 holds, and $4 moves to object+124 for the last try.
    L_0x0031f678:
        // 0031f678: slti $2, $7, 4
        ctx->SetU64(2, (ulong)(((long)(ctx->GetS64(7)) < (long)(4) ? 1ul : 0ul)));

        // 0031f67c: bne $2, $0, 0x0031f5a4
        // 0031f680: addiu $4, $4, 4
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4)) + (int)(4)));
        // $4 is bumped even on the final pass. After four skips the loop falls through with $2 =
        // 0.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_0x0031f5a4;
        }

        // 0031f684: addu $2, $0, $0
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
    // Epilogue for the 0 results. It reloads every saved register, including $16 and $17.
    L_0x0031f688:
        // 0031f688: lq $16, 80($29)
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u))));

        // 0031f68c: lq $17, 64($29)
        ctx->SetVec(17, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(64u))));
    // Shared tail of the epilogue: it restores $18, $19 and $ra, then pops the 96-byte frame.
    L_0x0031f690:
        // 0031f690: lq $18, 48($29)
        ctx->SetVec(18, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(48u))));

        // 0031f694: lq $19, 32($29)
        ctx->SetVec(19, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(32u))));

        // 0031f698: ld $31, 16($29)
        ctx->SetU64(31, Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(16u))));

        // 0031f69c: jr $31
        // 0031f6a0: addiu $29, $29, 96
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(96)));
        // The dispatcher is handed the $ra that was just reloaded from the frame, which is the
        // address the caller stored before its call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Inputs: $4 is an object, $5 is a selector, and $6 and $7 are passed on unchanged to every
    /// sub_0031F0C8 call. The object is moved to $5 early because $4 is overwritten with the table
    /// entry. $18, $20 and $19 keep the selector and the two extra arguments for the list loops.
    /// </summary>
    public static unsafe void sub_0031F6A8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped and no frame is
        // pushed.
        if (RuntimeDispatcher.CheckEntry(0x0031F6A8u, ctx, ram)) return;

        // 0031f6a8: addiu $29, $29, -96
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(-96)));

        // 0031f6ac: sq $s2, 48($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(48u)), ctx->GetVec(18));

        // 0031f6b0: addu $18, $5, $0
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0))));

        // 0031f6b4: sq $s3, 32($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(32u)), ctx->GetVec(19));

        // 0031f6b8: sq $s4, 16($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(16u)), ctx->GetVec(20));

        // 0031f6bc: addiu $3, $18, -1
        ctx->SetS32(3, (int)((int)(ctx->GetS32(18)) + (int)(-1)));

        // 0031f6c0: sq $s0, 80($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u)), ctx->GetVec(16));

        // 0031f6c4: addu $5, $4, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0))));

        // 0031f6c8: sq $s1, 64($29)
        Write128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(64u)), ctx->GetVec(17));

        // 0031f6cc: addu $20, $6, $0
        ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0))));

        // 0031f6d0: sd $ra, 0($29)
        Write64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(0u)), ctx->GetU64(31));

        // 0031f6d4: sltiu $2, $3, 32
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(3)) < 32ul ? 1ul : 0ul));
        // 0031f6d8: beq $2, $0, 0x0031f8a4
        // 0031f6dc: addu $19, $7, $0
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(7)) + (ulong)(ctx->GetU64(0))));
        // $3 = selector - 1, compared as an unsigned 64-bit value against 32. Since $3 is
        // sign-extended, selector 0 gives -1, which is a huge unsigned value and fails the check.
        // Only selectors 1 to 32 reach the table.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // An out-of-range selector restores the registers and returns without calling
            // anything.
            goto L_0x0031f8a4;
        }

        // 0031f6e0: lui $2, 0x004E
        ctx->SetS32(2, (int)(5111808));

        // 0031f6e4: sll $3, $3, 2
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << (int)(2u)));

        // 0031f6e8: addiu $2, $2, -27424
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(-27424)));

        // 0031f6ec: addu $3, $3, $2
        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(2))));

        // 0031f6f0: lw $4, 0($3)
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3)) + (uint)(0u))));

        // 0031f6f4: jr $4
        // 0031f6f8: nop
        switch (ctx->GetU32(4))
        {
            // The table base is 0x004E0000 - 27424 = 0x004D94E0, and the entry read is base +
            // (selector - 1) * 4. For example, selector 5 reads the word at 0x004D94F0, and that
            // word is matched against the label addresses below.
            case 0x0031F6FCu: goto L_0x0031f6fc;
            case 0x0031F740u: goto L_0x0031f740;
            case 0x0031F780u: goto L_0x0031f780;
            case 0x0031F7C0u: goto L_0x0031f7c0;
            case 0x0031F800u: goto L_0x0031f800;
            case 0x0031F854u: goto L_0x0031f854;
            case 0x0031F8A4u: goto L_0x0031f8a4;
            // A table word that is not one of these labels is handed to JumpIndirect, and this
            // method returns at once. The frame pushed above is not popped here.
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    // This case's list head is the word at object+40. $5 still holds the object copied from $4.
    L_0x0031f6fc:
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + (uint)(40u))));

        // $4 is preset to 0 so that an empty list reaches L_0x0031f83c as "no element chosen".
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f70c: lw $17, 0($16)
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
    // The arguments are rebuilt from callee-saved registers on every pass, because sub_0031F0C8
    // may change $5 to $7. $4 is the current element taken from node+0.
    L_0x0031f710:
        // 0031f710: addu $5, $18, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));

        // 0031f714: addu $6, $20, $0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));

        // 0031f718: addu $7, $19, $0
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0))));

        // 0031f71c: jal 0x0031F0C8
        ctx->SetU64(31, 0x0031F724ul);
        // 0031f720: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        sub_0031F0C8(ctx, ram);

        // 0031f724: bne $2, $0, 0x0031f83c
        // 0031f728: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        // A nonzero result from sub_0031F0C8 stops the walk, with $4 set to the accepted element
        // for sub_0031F440.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f72c: lw $16, 8($16)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));

        // 0031f730: bnel $16, $0, 0x0031f710
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // 0031f734: lw $17, 0($16)
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
            goto L_0x0031f710;
        }

        // 0031f738: j 0x0031f83c
        // 0031f73c: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        // The end of the list leaves $4 at 0, so sub_0031F440 is not called.
        goto L_0x0031f83c;
    // This case follows the same walk, but its list head is the word at object+28.
    L_0x0031f740:
        // 0031f740: lw $16, 28($5)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + (uint)(28u))));

        // 0031f744: beq $16, $0, 0x0031f83c
        // 0031f748: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f74c: lw $17, 0($16)
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
    L_0x0031f750:
        // 0031f750: addu $5, $18, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));

        // 0031f754: addu $6, $20, $0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));

        // 0031f758: addu $7, $19, $0
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0))));

        // 0031f75c: jal 0x0031F0C8
        ctx->SetU64(31, 0x0031F764ul);
        // 0031f760: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        sub_0031F0C8(ctx, ram);

        // 0031f764: bne $2, $0, 0x0031f83c
        // 0031f768: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f76c: lw $16, 8($16)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));

        // 0031f770: bnel $16, $0, 0x0031f750
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // 0031f774: lw $17, 0($16)
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
            goto L_0x0031f750;
        }

        // 0031f778: j 0x0031f83c
        // 0031f77c: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        goto L_0x0031f83c;
    // This case follows the same walk, but its list head is the word at object+16.
    L_0x0031f780:
        // 0031f780: lw $16, 16($5)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + (uint)(16u))));

        // 0031f784: beq $16, $0, 0x0031f83c
        // 0031f788: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f78c: lw $17, 0($16)
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
    L_0x0031f790:
        // 0031f790: addu $5, $18, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));

        // 0031f794: addu $6, $20, $0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));

        // 0031f798: addu $7, $19, $0
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0))));

        // 0031f79c: jal 0x0031F0C8
        ctx->SetU64(31, 0x0031F7A4ul);
        // 0031f7a0: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        sub_0031F0C8(ctx, ram);

        // 0031f7a4: bne $2, $0, 0x0031f83c
        // 0031f7a8: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f7ac: lw $16, 8($16)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));

        // 0031f7b0: bnel $16, $0, 0x0031f790
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // 0031f7b4: lw $17, 0($16)
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
            goto L_0x0031f790;
        }

        // 0031f7b8: j 0x0031f83c
        // 0031f7bc: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        goto L_0x0031f83c;
    // This case follows the same walk, but its list head is the word at object+4.
    L_0x0031f7c0:
        // 0031f7c0: lw $16, 4($5)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + (uint)(4u))));

        // 0031f7c4: beq $16, $0, 0x0031f83c
        // 0031f7c8: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f7cc: lw $17, 0($16)
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
    L_0x0031f7d0:
        // 0031f7d0: addu $5, $18, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));

        // 0031f7d4: addu $6, $20, $0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));

        // 0031f7d8: addu $7, $19, $0
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0))));

        // 0031f7dc: jal 0x0031F0C8
        ctx->SetU64(31, 0x0031F7E4ul);
        // 0031f7e0: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        sub_0031F0C8(ctx, ram);

        // 0031f7e4: bne $2, $0, 0x0031f83c
        // 0031f7e8: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f7ec: lw $16, 8($16)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));

        // 0031f7f0: bnel $16, $0, 0x0031f7d0
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // 0031f7f4: lw $17, 0($16)
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
            goto L_0x0031f7d0;
        }

        // 0031f7f8: j 0x0031f83c
        // 0031f7fc: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        goto L_0x0031f83c;
    // This case follows the same walk with its list head at object+64. Its end-of-list path falls
    // straight into the shared test.
    L_0x0031f800:
        // 0031f800: lw $16, 64($5)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + (uint)(64u))));

        // 0031f804: beq $16, $0, 0x0031f83c
        // 0031f808: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f80c: lw $17, 0($16)
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
    L_0x0031f810:
        // 0031f810: addu $5, $18, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));

        // 0031f814: addu $6, $20, $0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));

        // 0031f818: addu $7, $19, $0
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0))));

        // 0031f81c: jal 0x0031F0C8
        ctx->SetU64(31, 0x0031F824ul);
        // 0031f820: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        sub_0031F0C8(ctx, ram);

        // 0031f824: bne $2, $0, 0x0031f83c
        // 0031f828: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_0x0031f83c;
        }

        // 0031f82c: lw $16, 8($16)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));

        // 0031f830: bnel $16, $0, 0x0031f810
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // 0031f834: lw $17, 0($16)
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
            goto L_0x0031f810;
        }

        // 0031f838: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
    // This is the shared tail for the five cases above. $16 is reloaded in the delay slot
    // whichever way the branch goes.
    L_0x0031f83c:
        // 0031f83c: beq $4, $0, 0x0031f8a8
        // 0031f840: lq $16, 80($29)
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // When no element was accepted, the method skips straight to the rest of the epilogue.
            goto L_0x0031f8a8;
        }

        // 0031f844: jal 0x0031F440
        ctx->SetU64(31, 0x0031F84Cul);
        // 0031f848: nop
        sub_0031F440(ctx, ram);

        // 0031f84c: j 0x0031f8a8
        // 0031f850: lq $16, 80($29)
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u))));
        // After sub_0031F440 has taken the element in $4, $16 is reloaded from the frame, because
        // the call's delay slot had nothing to restore it.
        goto L_0x0031f8a8;
    // This case's list head is the word at object+88. Unlike the others, it has its own tail,
    // which falls into L_0x0031f8a4 after the call.
    L_0x0031f854:
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5)) + (uint)(88u))));

        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0x0031f894;
        }

        // 0031f864: lw $17, 0($16)
        ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
    L_0x0031f868:
        // 0031f868: addu $5, $18, $0
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0))));

        // 0031f86c: addu $6, $20, $0
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(20)) + (ulong)(ctx->GetU64(0))));

        // 0031f870: addu $7, $19, $0
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0))));

        // 0031f874: jal 0x0031F0C8
        ctx->SetU64(31, 0x0031F87Cul);
        // 0031f878: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        sub_0031F0C8(ctx, ram);

        // 0031f87c: bne $2, $0, 0x0031f894
        // 0031f880: addu $4, $17, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17)) + (ulong)(ctx->GetU64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_0x0031f894;
        }

        // 0031f884: lw $16, 8($16)
        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(8u))));

        // 0031f888: bnel $16, $0, 0x0031f868
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // 0031f88c: lw $17, 0($16)
            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)((uint)(ctx->GetU32(16)) + (uint)(0u))));
            goto L_0x0031f868;
        }

        // 0031f890: addu $4, $0, $0
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0))));
    // $4 is 0 when the list was empty or nothing was accepted, and in that case no call is made.
    L_0x0031f894:
        // 0031f894: beq $4, $0, 0x0031f8a8
        // 0031f898: lq $16, 80($29)
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            goto L_0x0031f8a8;
        }

        // 0031f89c: jal 0x0031F440
        ctx->SetU64(31, 0x0031F8A4ul);
        // 0031f8a0: nop
        sub_0031F440(ctx, ram);
    // This point is reached from an out-of-range selector, from a table entry naming it, or after
    // the offset-88 case's call. $16 is reloaded on each of these paths.
    L_0x0031f8a4:
        // 0031f8a4: lq $16, 80($29)
        ctx->SetVec(16, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(80u))));
    // The remaining saved registers and $ra are reloaded, then the 96-byte frame is popped. $2 is
    // not set on this path.
    L_0x0031f8a8:
        // 0031f8a8: lq $17, 64($29)
        ctx->SetVec(17, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(64u))));

        // 0031f8ac: lq $18, 48($29)
        ctx->SetVec(18, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(48u))));

        // 0031f8b0: lq $19, 32($29)
        ctx->SetVec(19, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(32u))));

        // 0031f8b4: lq $20, 16($29)
        ctx->SetVec(20, Read128(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(16u))));

        // 0031f8b8: ld $31, 0($29)
        ctx->SetU64(31, Read64(ctx, ram, (uint)((uint)(ctx->GetU32(29)) + (uint)(0u))));

        // 0031f8bc: jr $31
        // 0031f8c0: addiu $29, $29, 96
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(96)));
        // The dispatcher is handed the $ra restored from offset 0 of the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
