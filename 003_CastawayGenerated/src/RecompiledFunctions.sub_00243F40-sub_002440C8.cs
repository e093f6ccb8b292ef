/*
 * Implements two routines over arrays of 32-bit words held in emulated memory, reading and writing
 * through Ps2Memory and passing arguments and results in CpuContext registers. sub_00243F40
 * inserts one word into a growable array described by a begin/end/capacity triple. It either
 * shifts the tail in place or moves everything into a buffer twice the size. sub_002440C8 arranges
 * a word range into a heap ordered by a callback reached through RuntimeDispatcher.CallIndirect.
 * Each routine saves the callee-saved registers it uses in its own stack frame and hands its
 * return address to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Inserts the word at address $6 before position $5 in the array whose header is at $4.
        /// The header holds begin at +0, end at +4 and capacity end at +8, and the code counts
        /// elements as (bytes &gt;&gt; 2).
        /// </summary>
        public static unsafe void sub_00243F40(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher handles this entry itself, the body is skipped, including the
            // stack adjustment, so nothing has to be restored.
            if (RuntimeDispatcher.CheckEntry(0x00243F40, ctx, ram)) return;
            // Makes a 112-byte frame: $31 goes at offset 0 and $16–$21 go in 16-byte slots at
            // 16–96, matching the restores at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move $17, $4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // move $18, $5
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $3, 4($17)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $2, 8($17)
            // If end equals capacity end there is no free slot, and the else branch reallocates.
            bool bcond = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); // move $19, $6
            if (!bcond)
            {
                // $16 becomes the address the new value is read from after the shift. It is $19
                // unless the value lies in [pos, end), in which case it is $19 + 4. For example,
                // with pos 0x1004, end 0x100C and value at 0x1008, the read is at 0x100C.
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(19) < (ulong)ctx->GetU64(18)) ? 1 : 0)); // sltu $2, $19, $18
                bool bcond2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0)); // move $16, $19
                if (!bcond2)
                {
                    ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(19) < (ulong)ctx->GetU64(3)) ? 1 : 0)); // sltu $2, $19, $3
                    ctx->SetS32(16, ctx->GetS32(19) + 4); // addiu $16, $19, 4
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(16, ctx->GetU64(19)); // move $16, $19
                    }
                }
                // Copies the last element into the free slot at end before the call below handles
                // the rest of the tail.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 4u)); // lw $2, -4($3)
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move $5, $18
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); // sw $2, ($3)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $4, 4($17)
                // Argument setup: $6 = end - 4 - pos bytes, then $4 = end - $6 = pos + 4, and $5 =
                // pos. This is the source, target and length of the tail between pos and end - 4.
                ctx->SetS32(6, ctx->GetS32(4) + -4); // addiu $6, $4, -4
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18)); // subu $6, $6, $18
                ctx->SetU64(31, 0x00243FB0u);
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6)); // subu $4, $4, $6
                sub_0047C384(ctx, ram);
                // Reads the value only after the call, through the pointer adjusted above, then
                // writes it into pos.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $3, 0($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3)); // sw $3, ($18)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $2, 4($17)
                ctx->SetS32(2, ctx->GetS32(2) + 4); // addiu $2, $2, 4
                // Bumps end by one word to count the inserted element.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2)); // sw $2, 4($17)
            }
            else
            {
                // Computes the new capacity in elements: twice the current count, or 1 for an
                // empty array. For 3 elements this gives $4 = 6 and a byte size of $2 = 24; for 0
                // elements it gives 1 and 4 bytes.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $2, ($17)
                ctx->SetS32(4, 1); // addiu $4, $0, 1
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2)); // subu $2, $3, $2
                ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra $2, $2, 2
                ctx->SetS32(3, (int)((uint)((uint)ctx->GetU32(2) << 1))); // sll $3, $2, 1
                if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(3)); // movn $4, $3, $2
                bool bcond3 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(4) << 2))); // sll $2, $4, 2
                // A zero byte size skips the allocation and leaves the new buffer and its size as
                // zero.
                if (!bcond3)
                {
                    ctx->SetS32(6, 4); // addiu $6, $0, 4
                    // The allocation call receives the header address plus 12, the byte size, the
                    // constant 4 and zero. Its result in $2 is kept as the new buffer $20, and the
                    // byte size is kept in $21.
                    ctx->SetS32(4, ctx->GetS32(17) + 12); // addiu $4, $17, 12
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move $5, $2
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move $7, $0
                    ctx->SetU64(31, 0x00244000u);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); // move $21, $2
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); // move $20, $2
                }
                else
                {
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); // move $20, $0
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); // move $21, $0
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $5, ($17)
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // move $4, $20
                // $16 = pos - begin, the byte length of the prefix before the insertion point,
                // passed with new buffer and old begin to sub_00463750.
                ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5)); // subu $16, $18, $5
                ctx->SetU64(31, 0x00244024u);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // move $6, $16
                sub_00463750(ctx, ram);
                // The slot address is the $2 returned by that call plus the prefix length. The
                // value is read from $19 while the old buffer is still in place, so a value inside
                // the old array is still readable here.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); // lw $3, 0($19)
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16)); // addu $2, $2, $16
                ctx->SetS32(4, ctx->GetS32(2) + 4); // addiu $4, $2, 4
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // move $5, $18
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); // sw $3, ($2)
                // Second call passes slot + 4, pos and end - pos bytes. Adding its returned $2 to
                // that length gives $16, which becomes the new end.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $16, 4($17)
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18)); // subu $16, $16, $18
                ctx->SetU64(31, 0x00244048u);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // move $6, $16
                sub_00463750(ctx, ram);
                // Steps $3 one word at a time from old begin + 4 up to old end without touching
                // memory. Either path reloads $4 with old begin afterwards.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)); // lw $4, 4($17)
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16)); // addu $16, $2, $16
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $3, ($17)
                ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(4)) ? 1 : 0)); // sltu $2, $3, $4
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $4, ($17)
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu $3, $3, 4
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(((ulong)ctx->GetU64(3) < (ulong)ctx->GetU64(4)) ? 1 : 0)); // sltu $2, $3, $4
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 4); // addiu $3, $3, 4
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $4, ($17)
                }
                // The old buffer is handed to sub_003C0540 only when old begin is non-zero, so an
                // array that never had storage skips this call.
                bool bcond4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21)); // addu $2, $20, $21
                if (!bcond4)
                {
                    ctx->SetU64(31, 0x00244094u);
                    sub_003C0540(ctx, ram);
                    // Capacity end is recomputed after the call because $2 does not survive it.
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21)); // addu $2, $20, $21
                }
                // Commits the new header: end, capacity end = new buffer + byte size, and begin =
                // new buffer, written last.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16)); // sw $16, 4($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2)); // sw $2, 8($17)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(20)); // sw $20, ($17)
            }
            // Restores the saved registers and $31 from the frame, pops 112 bytes and returns
            // through the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 0x60($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $17, 0x50($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $18, 0x40($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $19, 0x30($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $20, 0x20($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $21, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, ($29)
            ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu $29, $29, 0x70
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Builds a heap over the words from $4 up to $5 using the callback in $6. Each non-leaf
        /// index is processed from the last one down to 0, first sifting the hole down through the
        /// preferred children and then floating the saved value back up.
        /// </summary>
        public static unsafe void sub_002440C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002440C8, ctx, ram)) return;
            // Makes a 160-byte frame holding $31 at 0 and $30 and $16–$23 in 16-byte slots, which
            // the end of the routine restores in the same layout.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // move $19, $4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
            // $21 = n, the element count: (end - begin) >> 2 with an arithmetic shift.
            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(19)); // subu $5, $5, $19
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
            ctx->SetS32(21, ctx->GetS32(5) >> 2); // sra $21, $5, 2
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
            ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0)); // move $30, $6
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
            // Fewer than two elements is already a heap, so n = 0 or 1 goes straight to the
            // restore.
            ctx->SetU64(2, (ulong)((ctx->GetS64(21) < 2) ? 1 : 0)); // slti $2, $21, 2
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
            bool bcond = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!bcond)
            {
                // $20 starts at ((n - 2) >> 1) + 1 and is decremented before use, so the first
                // index handled is the last parent. For n = 5 this is 2, then indices 1 and 0 are
                // processed; $23 tracks the address of base[$20].
                ctx->SetS32(2, ctx->GetS32(21) + -2); // addiu $2, $21, -2
                ctx->SetS32(2, ctx->GetS32(2) >> 1); // sra $2, $2, 1
                ctx->SetS32(20, ctx->GetS32(2) + 1); // addiu $20, $2, 1
                ctx->SetS32(3, (int)((uint)((uint)ctx->GetU32(20) << 2))); // sll $3, $20, 2
                ctx->SetS32(23, ctx->GetS32(3) + ctx->GetS32(19)); // addu $23, $3, $19
                bool loopcond;
                do
                {
                    ctx->SetS32(20, ctx->GetS32(20) + -1); // addiu $20, $20, -1
                    ctx->SetS32(23, ctx->GetS32(23) + -4); // addiu $23, $23, -4
                    ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(20) << 1))); // sll $2, $20, 1
                    // $22 keeps the value from the current index, leaving $17 = $20 as the hole
                    // and $16 = 2*$20 + 2 as the right child.
                    ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23))); // lw $22, ($23)
                    ctx->SetS32(16, ctx->GetS32(2) + 2); // addiu $16, $2, 2
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(21)) ? 1 : 0)); // slt $2, $16, $21
                    bool bcond2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0)); // move $17, $20
                    if (!bcond2)
                    {
                        bool loopcond2;
                        do
                        {
                            ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(16) << 2))); // sll $2, $16, 2
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                            // The callback gets $4 = base[right] and $5 = base[left]. A non-zero
                            // result selects the left child (index $16 - 1), otherwise the right
                            // child stays selected.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4u)); // lw $5, -4($2)
                            uint target = ctx->GetU32(30);
                            ctx->SetU64(31, 0x00244154u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $4, ($2)
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + -1); // addiu $3, $16, -1
                            ctx->SetS32(5, (int)((uint)((uint)ctx->GetU32(17) << 2))); // sll $5, $17, 2
                            if (ctx->GetU64(2) != 0) ctx->SetU64(16, ctx->GetU64(3)); // movn $16, $3, $2
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(19)); // addu $5, $5, $19
                            ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(16) << 2))); // sll $2, $16, 2
                            // The selected child becomes the new hole, and $16 moves to that
                            // child's right child, 2*hole + 2.
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0)); // move $17, $16
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                            ctx->SetS32(3, (int)((uint)((uint)ctx->GetU32(17) << 1))); // sll $3, $17, 1
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $4, ($2)
                            ctx->SetS32(16, ctx->GetS32(3) + 2); // addiu $16, $3, 2
                            ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(21)) ? 1 : 0)); // slt $2, $16, $21
                            loopcond2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                            // Moves the selected child up into the old hole. This store comes
                            // after the loop test is computed but still runs on the final pass.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4)); // sw $4, ($5)
                        } while(loopcond2);
                    }
                    // When the right child index equals n, the hole has only a left child at n -
                    // 1. That child is moved up unconditionally and becomes the hole. For n = 2
                    // and index 0, base[1] moves into base[0] and the hole becomes 1.
                    bool bcond3 = !((ctx->GetU64(16) == ctx->GetU64(21)));
                    ctx->SetS32(2, ctx->GetS32(17) + -1); // addiu $2, $17, -1
                    if (!bcond3)
                    {
                        ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(16) << 2))); // sll $2, $16, 2
                        ctx->SetS32(3, (int)((uint)((uint)ctx->GetU32(17) << 2))); // sll $3, $17, 2
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19)); // addu $3, $3, $19
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4u)); // lw $4, -4($2)
                        ctx->SetS32(17, ctx->GetS32(16) + -1); // addiu $17, $16, -1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4)); // sw $4, ($3)
                        ctx->SetS32(2, ctx->GetS32(17) + -1); // addiu $2, $17, -1
                    }
                    // $18 = (hole - 1) >> 1 is the hole's parent, and the loop below only climbs
                    // while the hole is above the starting index $20.
                    ctx->SetS32(18, ctx->GetS32(2) >> 1); // sra $18, $2, 1
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(17)) ? 1 : 0)); // slt $2, $20, $17
                        bool bcond4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(18) << 2))); // sll $2, $18, 2
                        if (bcond4) break;
                        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0)); // move $5, $22
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19)); // addu $16, $2, $19
                        uint target2 = ctx->GetU32(30);
                        ctx->SetU64(31, 0x002441ECu);
                        // Calls the callback with $4 = base[parent] and $5 = the saved value. A
                        // zero result stops the climb, otherwise the parent moves down into the
                        // hole.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $4, ($16)
                        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                        bool bcond5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(17) << 2))); // sll $2, $17, 2
                        if (bcond5) break;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); // lw $4, ($16)
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0)); // move $17, $18
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                        ctx->SetS32(3, ctx->GetS32(17) + -1); // addiu $3, $17, -1
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4)); // sw $4, ($2)
                        ctx->SetS32(18, ctx->GetS32(3) >> 1); // sra $18, $3, 1
                    }
                    // Drops the saved value into the final hole, then repeats for the next lower
                    // index until index 0 has been processed.
                    ctx->SetS32(2, (int)((uint)((uint)ctx->GetU32(17) << 2))); // sll $2, $17, 2
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19)); // addu $2, $2, $19
                    loopcond = !((ctx->GetU64(20) == ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(22)); // sw $22, ($2)
                } while(loopcond);
            }
            // Restores $16–$23, $30 and $31 from the frame, pops 160 bytes and returns through the
            // dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); // lq $16, 0x90($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // lq $17, 0x80($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112)); // lq $18, 0x70($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $19, 0x60($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $20, 0x50($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $21, 0x40($29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $22, 0x30($29)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $23, 0x20($29)
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $30, 0x10($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, ($29)
            ctx->SetS32(29, ctx->GetS32(29) + 160); // addiu $29, $29, 0xa0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
