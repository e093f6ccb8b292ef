/*
 * Two guest routines that manage a growable array of 4-byte items. The array is described by three
 * header words at offsets 0, 4 and 8: the start, the end of the used items and the end of storage.
 * sub_00243B88 ensures room for at least $a1 items, moving the used items into a larger block when
 * the storage is smaller. sub_00243CA8 inserts $a2 copies of the word at $a3 before the item
 * address in $a1, either shifting items inside the spare room or building a new, larger block.
 * Both save the callee-saved registers on the guest stack first and restore them last. Before each
 * call $ra is loaded with the guest return address a jal would leave, and control goes back
 * through RuntimeDispatcher.OnReturn with the saved $ra.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Entry: 0x00243B88
        public static unsafe void sub_00243B88(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports that the dispatcher has taken this entry address, the body
            // is skipped and no guest register or memory changes here.
            if (RuntimeDispatcher.CheckEntry(0x00243B88u, ctx, ram)) return;
            // 243b88:    	daddiu $sp, $sp, -96 (0xffffffffffffffa0)
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // 243b8c:    	sq $s0, 80($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
            // 243b90:    	sq $s1, 64($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
            // 243b94:    	daddu $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // 243b98:    	sq $s2, 48($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));
            // 243b9c:    	sq $s3, 32($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(19));
            // 243ba0:    	sq $s4, 16($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(20));
            // 243ba4:    	sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
            // 243ba8:    	lw $s3, 0($s0)
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
            // 243bac:    	lw $v0, 8($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
            // 243bb0:    	subu $v0, $v0, $s3
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
            // 243bb4:    	sra $v0, $v0, 2
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // 243bb8:    	slt $v0, $v0, $a1
            ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(5))) ? 1UL : 0);
            // $v0 is zero when the storage item count, (storage end − start) >> 2, is not below
            // $a1 under this unsigned 64-bit compare; the header is then left as it is and only
            // the saved registers are restored. $s0 is reloaded inside this arm because the guest
            // restores it in the branch delay slot.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            }
            else
            {
                // The zero test on $a1 is taken before $s4 is loaded, matching the guest
                // delay-slot order; $s4 keeps the old end pointer for the byte count passed below.
                bool branch_1 = (ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                if (!branch_1)
                {
                    // Requested byte size is $a1 * 4, kept in $s2 so the new storage end can be
                    // formed later; for example, $a1 = 8 gives 32 bytes.
                    ctx->SetS32(2, (int)((int)(ctx->GetU32(5)) << 2));
                    // $t0 and $a1 are built from the same high half with two different low
                    // offsets, and together with $a2 = $a3 = 0 and $t1 = 209 they are passed
                    // unchanged as the remaining arguments of sub_003C0748.
                    ctx->SetS32(8, (int)76 << 16);
                    ctx->SetS32(5, (int)76 << 16);
                    ctx->SetS32(8, ctx->GetS32(8) + -30088);
                    ctx->SetS32(5, ctx->GetS32(5) + -30096);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 2374648ul);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003C0748(ctx, ram);
                    // The block address returned in $v0 becomes the new start, $s1.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // With $a1 of zero nothing is requested: the new start and the byte size are
                    // both zero.
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2374680ul);
                // sub_00463750 receives the new block in $a0, the old start in $a1 and the used
                // byte count, old end − old start, in $a2; $a1 must be set before this
                // subtraction, which reads it.
                ctx->SetS32(6, ctx->GetS32(20) - ctx->GetS32(5));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                // When start < end, the loop below only advances $v1 in 4-byte steps until it
                // reaches the end; it writes no memory, and $v1 and $v0 are overwritten
                // afterwards.
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4))) ? 1UL : 0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool loop;
                    do
                    {
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4))) ? 1UL : 0);
                        loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (loop);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                }
                // The old block is handed to sub_003C0540 only when the old start is nonzero, so a
                // header whose start is zero makes no call.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                }
                else
                {
                    ctx->SetU64(31, 2374748ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                }
                // New header: storage end = new start + request bytes, start = new start, end =
                // new start + old used bytes, rounded down to a multiple of 4 by the shift pair.
                // Example: start 0x1000, end 0x100C, $a1 = 8, new block P gives start P, end P+12,
                // storage end P+32.
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(18));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), (ctx->GetU32(3) & 0xFFFFFFFFu));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), (ctx->GetU32(17) & 0xFFFFFFFFu));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 2));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), (ctx->GetU32(2) & 0xFFFFFFFFu));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
            // Releases the 96-byte frame after every saved register and $ra have been reloaded
            // from it.
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        // Entry: 0x00243CA8
        public static unsafe void sub_00243CA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00243CA8u, ctx, ram)) return;
            // 243ca8:    	daddiu $sp, $sp, -128 (0xffffffffffffff80)
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            // 243cac:    	sq $s1, 96($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(17));
            // 243cb0:    	sq $s3, 64($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(19));
            // 243cb4:    	daddu $s1, $a2, $zero
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            // 243cb8:    	sq $s4, 48($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(20));
            // 243cbc:    	daddu $s3, $a0, $zero
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // 243cc0:    	sq $s5, 32($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(21));
            // 243cc4:    	daddu $s4, $a1, $zero
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            // 243cc8:    	sq $s0, 112($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(16));
            // 243ccc:    	sq $s2, 80($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(18));
            // 243cd0:    	sq $s6, 16($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(22));
            // 243cd4:    	sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
            // 243cd8:    	lw $s2, 4($s3)
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
            // 243cdc:    	lw $v0, 8($s3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8)));
            // 243ce0:    	subu $v0, $v0, $s2
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
            // 243ce4:    	sra $v0, $v0, 2
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // 243ce8:    	slt $v0, $v0, $s1
            ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(17))) ? 1UL : 0);
            // $v0 is the spare room in items, (storage end − end) >> 2; branch_1 is true when that
            // room is below the count in $s1, which sends control to the growth path in the else
            // arm.
            bool branch_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // $s5 takes the value pointer from $a3 in the delay slot, so both paths have it.
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            if (!branch_1)
            {
                // A count of zero inserts nothing; the header is left untouched.
                bool branch_2 = (ctx->GetU64(17) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(20));
                if (!branch_2)
                {
                    // The fill value is read through $s5 once here, before any items move.
                    ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                    // $a1 = items from the insert position to the end. branch_3 is false when the
                    // count n is below that number, which selects the shift-inside path.
                    ctx->SetS32(5, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ((ctx->GetU64(17) < ctx->GetU64(5))) ? 1UL : 0);
                    bool branch_3 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!branch_3)
                    {
                        // Shift-inside path: the last n items (n*4 bytes from end − 4n) are passed
                        // to sub_00463750 with the old end as destination, and the stored end
                        // grows by 4n.
                        ctx->SetS32(16, (int)((int)(ctx->GetU32(17)) << 2));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(17, ctx->GetS32(18) - ctx->GetS32(16));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 2374952ul);
                        ctx->SetS32(6, ctx->GetS32(18) - ctx->GetS32(17));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(20));
                        // sub_0047C384 gets destination pos + 4n, source pos and the remaining
                        // byte count end − 4n − pos, so the middle items move up by n slots.
                        ctx->SetS32(4, ctx->GetS32(18) - ctx->GetS32(17));
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 2374984ul);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4), (ctx->GetU32(3) & 0xFFFFFFFFu));
                        sub_0047C384(ctx, ram);
                        // Fills [pos, pos + 4n) with the value: each word is written before the
                        // pointer advances, and the loop stops when the pointer equals pos + 4n.
                        // Example: n = 2 with 5 items after pos copies 2 items past the end, moves
                        // 3 items up by 2 slots, then writes 2 words.
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(20));
                        bool branch_4 = (ctx->GetU64(20) == ctx->GetU64(2));
                        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                        if (!branch_4)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0), (ctx->GetU32(21) & 0xFFFFFFFFu));
                            while (true)
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0), (ctx->GetU32(21) & 0xFFFFFFFFu));
                            }
                        }
                    }
                    else
                    {
                        // Path for n not below the tail count t: first c = n − t copies of the
                        // value are written from the old end onward; $a2 starts at c − 1, so the
                        // do-while writes exactly c words, and none when c is zero.
                        ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(5));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(17, (int)((int)(ctx->GetU32(5)) << 2));
                        bool branch_5 = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(2) + -1);
                        if (!branch_5)
                        {
                            bool loop;
                            do
                            {
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (ctx->GetU32(21) & 0xFFFFFFFFu));
                                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                                loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(6) + -1);
                            } while (loop);
                        }
                        // The stored end advances by c*4. The t tail items (old end − pos bytes,
                        // with the old end in $s0) are then passed to sub_00463750 with the new
                        // end as destination, and the stored end advances again by t*4.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                        ctx->SetS32(3, (int)((int)(ctx->GetU32(3)) << 2));
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(6, ctx->GetS32(16) - ctx->GetS32(20));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2375112ul);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4), (ctx->GetU32(2) & 0xFFFFFFFFu));
                        sub_00463750(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                        bool branch_6 = (ctx->GetU64(20) == ctx->GetU64(16));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4), (ctx->GetU32(3) & 0xFFFFFFFFu));
                        // Fills [pos, old end) with the value, t words in all. Example: n = 3 and
                        // t = 1 write 2 copies past the old end, copy 1 item after them, then
                        // overwrite the item at pos.
                        if (!branch_6)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (ctx->GetU32(21) & 0xFFFFFFFFu));
                            while (true)
                            {
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                                if (ctx->GetU64(4) == ctx->GetU64(16)) break;
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), (ctx->GetU32(21) & 0xFFFFFFFFu));
                            }
                        }
                    }
                }
            }
            else
            {
                // Growth path: size = (end − start) >> 2, and the new capacity is the larger of
                // size + n and the doubled size, or 1 when the size is zero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0)));
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(5, (int)((int)(ctx->GetU32(2)) << 1));
                ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(17));
                // movn: $a0 becomes 2*size only when size is nonzero, otherwise it stays 1. movz:
                // $v0 becomes size + n when it is not below $a0 under the unsigned compare.
                // Examples: size 4, n 1 gives 8; size 4, n 10 gives 14; size 0, n 3 gives 3.
                if (ctx->GetU64(2) != 0ul) { ctx->SetU64(4, ctx->GetU64(5)); }
                ctx->SetU64(3, ((ctx->GetU64(6) < ctx->GetU64(4))) ? 1UL : 0);
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                if (ctx->GetU64(3) == 0ul) { ctx->SetU64(2, ctx->GetU64(6)); }
                // The zero test is made on the item count before the shift to bytes.
                bool branch_7 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 2));
                if (!branch_7)
                {
                    // sub_001249B0 receives header + 12, the byte size, 4 and 0; the returned
                    // block becomes $s2 and the byte size is kept in $s6, replacing the old end
                    // held in $s2.
                    ctx->SetS32(4, ctx->GetS32(19) + 12);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, 4);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2375240ul);
                    ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0)));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // The prefix, start up to pos ($s0 = pos − start bytes), is passed to sub_00463750
                // with the new block as destination.
                ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(5));
                ctx->SetU64(31, 2375276ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                // $a0 = the $v0 left by sub_00463750 plus the prefix bytes; this is where the run
                // of n inserted words begins.
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(16));
                // The value is read through $s5 here, after the prefix copy.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 0)));
                ctx->SetS32(6, (int)((int)(ctx->GetU32(17)) << 2));
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                bool branch_8 = (ctx->GetU64(17) == ctx->GetU64(0));
                // $v1 starts at n − 1, so the do-while writes n words when n is nonzero and none
                // when it is zero.
                ctx->SetS32(3, ctx->GetS32(17) + -1);
                if (!branch_8)
                {
                    bool loop;
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0), (ctx->GetU32(7) & 0xFFFFFFFFu));
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                    } while (loop);
                }
                // The tail, pos up to the stored end ($s0 bytes), goes to sub_00463750 with
                // destination just past the run; the new end becomes the returned $v0 plus the
                // tail bytes.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(20));
                ctx->SetU64(31, 2375352ul);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4)));
                ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0)));
                // This loop only steps $v1 from start to end and writes nothing; $a0 is then
                // reloaded with the old start.
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4))) ? 1UL : 0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0)));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    while (true)
                    {
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4))) ? 1UL : 0);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0)));
                }
                // The old block is passed to sub_003C0540 only when the old start is nonzero. The
                // storage end, new block + $s6, is computed again after the call because the call
                // may change $v0.
                bool branch_9 = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(22));
                if (!branch_9)
                {
                    ctx->SetU64(31, 2375428ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(22));
                }
                // Header stores: end from $s0, storage end from $v0, then start from the new block
                // in $s2.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4), (ctx->GetU32(16) & 0xFFFFFFFFu));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 8), (ctx->GetU32(2) & 0xFFFFFFFFu));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0), (ctx->GetU32(18) & 0xFFFFFFFFu));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
