/*
 * Removes nodes from, and merges nodes into, a container whose nodes are linked two ways. Nodes
 * sit on a list through offset 16 and in a binary search tree keyed by the unsigned word at offset
 * 24, with left, right and parent links at 0, 4 and 8. The address 0x0049FD28 (0x004A0000 - 728)
 * marks an empty child. sub_003CC270 takes the container in $4 and a node in $5, unlinks the node
 * from both the list and the tree, and then passes it to sub_003C0480. sub_003CC420 walks a chain
 * of source nodes and puts each one's key (offset 24) and value (offset 28) into the tree of the
 * container in $4, either by inserting through sub_003CBDC0 or by overwriting an equal key's
 * value. Both keep MIPS order: the instruction after a branch or call (its delay slot) runs before
 * control moves, and $16-$20 and $31 are saved in a 96-byte frame and restored before
 * RuntimeDispatcher.OnReturn.
 */
#pragma warning disable CS8500
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>Function: sub_003CC270 — stack_slots: 0, arg_regs: []</summary>
        public static void sub_003CC270(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method returns before the prologue, so $29 is not
            // moved and no register is saved or changed here.
            if (RuntimeDispatcher.CheckEntry(0x003CC270u, ctx, ram)) return;

            // Prologue
            // addiu $29, $29, -96
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
            // sq $17, 64($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(17));
            // sq $18, 48($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(18));
            // addu $17, $5, $0
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // sq $16, 80($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(16));
            // addu $18, $4, $0
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            // sq $19, 32($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(19));
            // sq $20, 16($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(20));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            // lw $2, 0($18)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 0u))));
            // beq $2, $17, $L0
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                // lw $3, 12($17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
            }
            else
            {
                // lw $2, 16($17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u))));
                // sw $2, 0($18)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 0u), unchecked((uint)ctx->GetU32(2)));
                // The node was the list's first entry, so the container's word 0 now holds the
                // node's following link (offset 16) and there is no preceding node to patch.
                goto L0;
            }
            // lw $2, 16($17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u))));
            // sw $2, 16($3)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 16u), unchecked((uint)ctx->GetU32(2)));
        // Mirror step for the container's word 4. Either it takes the node's preceding link
        // (offset 12), or the following node's offset-12 link skips the node. Example: list A,B,C
        // with B removed; the step above set A+16 = C and this one sets C+12 = A.
        L0:
            // lw $2, 4($18)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 4u))));
            // beq $2, $17, $L1
            if (ctx->GetU64(2) != ctx->GetU64(17))
            {
                // lw $3, 16($17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u))));
            }
            else
            {
                // lw $2, 12($17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
                // sw $2, 4($18)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 4u), unchecked((uint)ctx->GetU32(2)));
                goto L1;
            }
            // lw $2, 12($17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 12u))));
            // sw $2, 12($3)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 12u), unchecked((uint)ctx->GetU32(2)));
        // The tree removal starts here. $20 keeps 0x004A0000 so the marker can be rebuilt later,
        // and $4 holds the marker 0x0049FD28 for the child tests.
        L1:
            // lui $2, 74
            ctx->SetS32(2, unchecked((int)0x004A0000u));
            // lw $3, 0($17)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 0u))));
            // addiu $4, $2, -728
            ctx->SetS32(4, unchecked(ctx->GetS32(2) + -728));
            // beq $3, $4, $L2
            bool ___bcond0 = ctx->GetU64(3) == ctx->GetU64(4);
            // addu $20, $2, $0
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // As on MIPS, the branch condition is taken before the delay-slot copy into $20 runs.
            // If either child of the node is the marker, the node itself is spliced out. Only when
            // both children are real does control reach L29, with $16 set to the right child.
            if (!___bcond0)
            {
                // lw $2, 4($17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                // bne $2, $4, $L29
                bool ___bcond0a = !(ctx->GetU64(2) == ctx->GetU64(4));
                // addu $16, $2, $0
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (___bcond0a) goto L29;
            }
            // beq $0, $0, $L3
            int ___bcond1 = 1;
            // addu $16, $17, $0
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
            // Always taken. The delay slot sets $16 to the node, because it has at most one real
            // child and can be removed directly.
            if (___bcond1 != 0) goto L3;
        // Both children are real, so the code looks for the leftmost node of the right subtree. If
        // the right child's own left link is the marker, that right child is the successor, and L4
        // takes its right link as the replacement, since its left is already known to be the
        // marker.
        L29:
            // lw $2, 0($16)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
            // beq $2, $4, $L4
            bool ___bcond2 = ctx->GetU64(2) == ctx->GetU64(4);
            // addu $3, $4, $0
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            if (___bcond2) goto L4;
            // lw $16, 0($16)
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
        // Keeps following left links (offset 0) until the left link of $16 equals $3, the marker
        // copied in the delay slot above.
        L5:
            // lw $2, 0($16)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
            // bne $2, $3, $L5
            if (ctx->GetU64(2) != ctx->GetU64(3))
            {
                // lw $16, 0($16)
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
                goto L5;
            }
        // $5 becomes the child that replaces $16: its left link when that is real, otherwise (at
        // L4) its right link, which may be the marker itself.
        L3:
            // lw $5, 0($16)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
            // addiu $2, $20, -728
            ctx->SetS32(2, unchecked(ctx->GetS32(20) + -728));
            // bne $5, $2, $L6
            if (ctx->GetU64(5) != ctx->GetU64(2))
            {
                // lw $2, 8($16)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u))));
                goto L6;
            }
        L4:
            // lw $5, 4($16)
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u))));
            // lw $2, 8($16)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u))));
        // The replacement always gets $16's parent. When $5 is the marker, this writes the
        // marker's own word 8.
        L6:
            // sw $2, 8($5)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 8u), unchecked((uint)ctx->GetU32(2)));
            // lw $3, 8($16)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 8u))));
            // beq $3, $0, $L7
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // sw $5, 8($18)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 8u), unchecked((uint)ctx->GetU32(5)));
                // A zero parent means $16 was the root, so the container's root word (offset 8)
                // now names the replacement.
                goto L7;
            }
            // lw $2, 0($3)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0u))));
            // bne $16, $2, $L8
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                // sw $5, 0($3)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), unchecked((uint)ctx->GetU32(5)));
                // $16 was its parent's left child, so the replacement takes slot 0; the else
                // branch writes slot 4 instead.
                goto L7;
            }
            else
            {
                // sw $5, 4($3)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), unchecked((uint)ctx->GetU32(5)));
                goto L7;
            }
        // $19 becomes 1 when a successor was spliced out rather than the node passed in. In that
        // case the node's words 24 and 28 are overwritten with the successor's first. With a
        // direct removal ($19 = 0), nothing is copied.
        L7:
            // xor $2, $16, $17
            ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(17));
            // sltu $19, $0, $2
            ctx->SetU64(19, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            // beq $19, $0, $L10
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                // lw $2, 20($16)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 20u))));
            }
            else
            {
                // lw $2, 24($16)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 24u))));
                // sw $2, 24($17)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 24u), unchecked((uint)ctx->GetU32(2)));
                // lw $3, 28($16)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 28u))));
                // sw $3, 28($17)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 28u), unchecked((uint)ctx->GetU32(3)));
                // lw $2, 20($16)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 20u))));
            }
            // bne $2, $0, $L11
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // jal 0x003CBF08
                ctx->SetU64(31, unchecked((ulong)(int)0x003CC394u));
                // addu $4, $18, $0
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Runs only when word 20 of the spliced-out node is zero. $4 holds the container,
                // and $5 still holds the replacement child from L6. The call comes before the
                // successor is moved into the removed node's place below.
                sub_003CBF08(ctx, ram);
            }
            // addiu $3, $20, -728
            ctx->SetS32(3, unchecked(ctx->GetS32(20) + -728));
            // beq $19, $0, $L12
            bool ___bcond3 = ctx->GetU64(19) == ctx->GetU64(0);
            // Successor case: $16 takes over the removed node's word 20, both child links and its
            // parent link. Each child that is not the marker in $3 gets its parent word pointed at
            // $16.
            if (!___bcond3)
            {
                // lw $2, 20($17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 20u))));
                // sw $2, 20($16)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 20u), unchecked((uint)ctx->GetU32(2)));
                // lw $2, 0($17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 0u))));
                // beq $2, $3, $L13
                bool ___bcond4 = ctx->GetU64(2) == ctx->GetU64(3);
                // sw $2, 0($16)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), unchecked((uint)ctx->GetU32(2)));
                if (!___bcond4)
                {
                    // sw $16, 8($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), unchecked((uint)ctx->GetU32(16)));
                }
                // lw $2, 4($17)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                // beq $2, $3, $L14
                bool ___bcond5 = ctx->GetU64(2) == ctx->GetU64(3);
                // sw $2, 4($16)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4u), unchecked((uint)ctx->GetU32(2)));
                if (!___bcond5)
                {
                    // sw $16, 8($2)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 8u), unchecked((uint)ctx->GetU32(16)));
                }
                // lw $3, 8($17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))));
                // beq $3, $0, $L15
                bool ___bcond6 = ctx->GetU64(3) == ctx->GetU64(0);
                // sw $3, 8($16)
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), unchecked((uint)ctx->GetU32(3)));
                // A nonzero parent gets whichever child slot held the removed node redirected to
                // $16. The right slot (4) is checked first, then the left slot (0); if neither
                // matches, nothing is written.
                if (!___bcond6)
                {
                    // lw $2, 4($3)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                    // bne $2, $17, $L16
                    if (ctx->GetU64(2) != ctx->GetU64(17))
                    {
                        // lw $2, 0($3)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0u))));
                    }
                    else
                    {
                        // sw $16, 4($3)
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), unchecked((uint)ctx->GetU32(16)));
                        goto L15;
                    }
                    // bne $2, $17, $L15
                    if (ctx->GetU64(2) == ctx->GetU64(17))
                    {
                        // sw $16, 0($3)
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), unchecked((uint)ctx->GetU32(16)));
                    }
                }
            // If the removed node was the root, the container's root word now names $16.
            L15:
                // lw $2, 8($18)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 8u))));
                // bne $2, $17, $L17
                if (ctx->GetU64(2) == ctx->GetU64(17))
                {
                    // sw $16, 8($18)
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 8u), unchecked((uint)ctx->GetU32(16)));
                }
            }
            // jal 0x003C0480
            ctx->SetU64(31, unchecked((ulong)(int)0x003CC400u));
            // addu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Every path ends here, with the node, now unlinked from both the list and the tree,
            // passed to sub_003C0480 in $4.
            sub_003C0480(ctx, ram);
            // lq $16, 80($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            // lq $17, 64($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            // lq $18, 48($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            // lq $19, 32($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            // lq $20, 16($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            // ld $31, 0($29)
            ctx->SetS64(31, unchecked((long)Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
            // addiu $29, $29, 96
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
            // $31 was reloaded from the frame, so OnReturn receives the return address this
            // function was entered with.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>Function: sub_003CC420 — stack_slots: 0, arg_regs: []</summary>
        public static void sub_003CC420(CpuContext* ctx, byte* ram)
        {
            // Same entry check as above; a true result skips the whole merge, frame included.
            if (RuntimeDispatcher.CheckEntry(0x003CC420u, ctx, ram)) return;

            // Prologue
            // addiu $29, $29, -96
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
            // sq $17, 64($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(17));
            // sq $20, 16($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(20));
            // addu $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // sq $18, 48($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(18));
            // sq $19, 32($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(19));
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
            // sq $16, 80($29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(16));
            // lw $16, 0($5)
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
            // beq $16, $0, $L2
            bool ___bcond8 = ctx->GetU64(16) == ctx->GetU64(0);
            // addu $20, $6, $0
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            // $16 is the first source node, read from the word $5 points to; a zero word means
            // there is nothing to merge. $20 keeps the flag passed in $6, $18 holds the marker,
            // $19 holds 0x004A0000, and $6 is reused for the current source node's key.
            if (!___bcond8)
            {
                // lui $2, 74
                ctx->SetS32(2, unchecked((int)0x004A0000u));
                // addu $19, $2, $0
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                // addiu $18, $2, -728
                ctx->SetS32(18, unchecked(ctx->GetS32(2) + -728));
                // lw $6, 24($16)
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 24u))));
            // Loop head, run once per source node; $7 gets the node's value word (offset 28). A
            // nonzero flag always inserts, while a zero flag updates a node that already holds an
            // equal key.
            L8:
                // beq $20, $0, $L4
                bool ___bcond9 = ctx->GetU64(20) == ctx->GetU64(0);
                // lw $7, 28($16)
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 28u))));
                if (!___bcond9)
                {
                    // lw $2, 8($17)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))));
                    // beq $2, $18, $L5
                    bool ___bcond10 = ctx->GetU64(2) == ctx->GetU64(18);
                    // addu $5, $0, $0
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // Walks from the root (container offset 8) down to the marker. It goes left
                    // when the key is unsigned-less than the node's key and right otherwise, so
                    // equal keys land to the right of existing ones. $5 ends on the last real node
                    // visited; with an empty tree it stays 0.
                    if (!___bcond10)
                    {
                        // addiu $3, $19, -728
                        ctx->SetS32(3, unchecked(ctx->GetS32(19) + -728));
                        // addu $5, $2, $0
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    L18:
                        // lw $2, 24($5)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 24u))));
                        // sltu $2, $6, $2
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(2) ? 1 : 0));
                        // bne $2, $0, $L6
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // lw $2, 4($5)
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u))));
                        }
                        else
                        {
                            // lw $2, 0($5)
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
                        }
                        // beq $2, $3, $L5
                        if (ctx->GetU64(2) != ctx->GetU64(3))
                        {
                            // addu $5, $2, $0
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            goto L18;
                        }
                    }
                    // jal 0x003CBDC0
                    ctx->SetU64(31, unchecked((ulong)(int)0x003CC4A4u));
                    // addu $4, $17, $0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_003CBDC0 receives the container in $4, the last visited node (or 0) in
                    // $5, the key in $6 and the value in $7. The jump's delay slot then advances
                    // $16 to the next source node through offset 16.
                    sub_003CBDC0(ctx, ram);
                    // beq $0, $0, $L9
                    int ___bcond11 = 1;
                    // lw $16, 16($16)
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u))));
                    if (___bcond11 != 0) goto L9;
                }
                // lw $5, 8($17)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 8u))));
                // beq $5, $18, $L10
                bool ___bcond12 = ctx->GetU64(5) == ctx->GetU64(18);
                // addu $3, $0, $0
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!___bcond12)
                {
                    // addiu $4, $19, -728
                    ctx->SetS32(4, unchecked(ctx->GetS32(19) + -728));
                    // lw $2, 24($5)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 24u))));
                // Search with an equality test: an equal key jumps to L12 with $5 on the matching
                // node. Otherwise $3 remembers the current node, and $5 moves to its left child
                // (smaller key) or right child until it reaches the marker.
                L14:
                    // beq $6, $2, $L12
                    bool ___bcond13 = ctx->GetU64(6) == ctx->GetU64(2);
                    // sltu $2, $6, $2
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(2) ? 1 : 0));
                    // The sltu in the delay slot runs even when this branch is taken; on that path
                    // $2 is reloaded at L12 before it is read.
                    if (___bcond13) goto L12;
                    // beq $2, $0, $L11
                    bool ___bcond14 = ctx->GetU64(2) == ctx->GetU64(0);
                    // addu $3, $5, $0
                    ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                    if (!___bcond14)
                    {
                        // lw $5, 0($3)
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0u))));
                    }
                    else
                    {
                        // lw $5, 4($3)
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
                    }
                    // beq $5, $4, $L10
                    if (ctx->GetU64(5) != ctx->GetU64(4))
                    {
                        // lw $2, 24($5)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 24u))));
                        goto L14;
                    }
                }
                // addu $5, $3, $0
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            // $5 is the matching node, the last node visited, or 0 for an empty tree. Only a node
            // whose key equals $6 has its word 28 replaced; every other outcome inserts through
            // sub_003CBDC0 with $5 as the start. Example: tree 5 with right child 9; key 7 visits
            // 5, then 9, then reaches the marker, so it inserts with $5 = node 9.
            L12:
                // beq $5, $0, $L16
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    // lw $2, 24($5)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 24u))));
                    // bne $2, $6, $L16
                    if (ctx->GetU64(2) == ctx->GetU64(6))
                    {
                        // sw $7, 28($5)
                        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 28u), unchecked((uint)ctx->GetU32(7)));
                        goto L17;
                    }
                }
                // jal 0x003CBDC0
                ctx->SetU64(31, unchecked((ulong)(int)0x003CC514u));
                // addu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003CBDC0(ctx, ram);
            // Moves to the next source node through offset 16; a zero link ends the merge.
            L17:
                // lw $16, 16($16)
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u))));
            L9:
                // bne $16, $0, $L8
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    // lw $6, 24($16)
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 24u))));
                    // The next key is loaded here because L8 expects $6 to be set already.
                    goto L8;
                }
            }
            // lq $16, 80($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            // lq $17, 64($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
            // lq $18, 48($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
            // lq $19, 32($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            // lq $20, 16($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
            // ld $31, 0($29)
            ctx->SetS64(31, unchecked((long)Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u))));
            // addiu $29, $29, 96
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
            // Same epilogue as sub_003CC270: registers are restored from the 96-byte frame and $29
            // moves back by 96 before the dispatcher sees $31.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

    }
}
