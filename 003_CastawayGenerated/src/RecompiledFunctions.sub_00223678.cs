/*
 * Runs one MIPS routine against the emulated registers and RAM. It takes an object pointer in $4
 * and, in $5, a pointer to two signed bytes that act as a column shift and a row shift. First it
 * walks a word array bounded by the words at object+8272 and +8276, calling sub_001DD5E0 on each
 * entry. It then calls sub_001DE718 and passes sub_002226E8 bounds clipped by the shift. Next it
 * rebuilds the 64×64 grid of 16-bit cells at object+48 into a stack buffer, shifted by the two
 * bytes with zero fill, and hands both to sub_00463750. Last it walks a node list from object+40,
 * moves each node's position by an offset from sub_00175800, and calls sub_00212400 or
 * sub_00221E70 depending on whether the position's cell lies inside limits read from a global.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00223678 @ 0x00223678
    public static void sub_00223678(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true, the body is skipped before any register or
        // stack change, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x00223678u, ctx, ram)) return;
        // Opens an 8320-byte frame. Bytes 0–8191 hold a 64×64 grid of halfwords, as 64 rows of 128
        // bytes, built below. Bytes 8192–8319 hold $31 and 128-bit copies of $16–$22, and the
        // epilogue restores these from the same offsets.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -8320));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 8224u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 8256u), ctx->GetVec(19));
        // $21 keeps the first argument, the object, for the whole routine; adding $0 is a plain
        // register move.
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 8208u), ctx->GetVec(22));
        // $3 points at a two-word pair inside the object: the word at +8272 is the first element
        // pointer and the word at +8276 is the end pointer.
        ctx->SetS32(3, unchecked((int)(ctx->GetS32(21) + 8272)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 8304u), ctx->GetVec(16));
        // $19 keeps the second argument. Byte 0 at that address is the column shift and byte 1 is
        // the row shift in the grid loop further down.
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 8288u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 8272u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 8240u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 8192u), ctx->GetU64(31));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 8272u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4u))));
        var t0_0 = unchecked(ctx->GetU64(16) == ctx->GetU64(2));
        // $22 is set before the branch so both paths have it. It is the base for the global word
        // at $22-22880, which is loaded many times below and passed as $4 to sub_001E4378 and
        // sub_001E4380.
        ctx->SetS32(22, unchecked(5308416));
        // An empty array, where the begin pointer equals the end pointer, skips the loop, so
        // sub_001DD5E0 is not called at all.
        if (!t0_0)
        {
            // $17 keeps the pair pointer so the end word can be re-read after each call.
            ctx->SetU64(17, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            // Each pass hands the current element's word to sub_001DD5E0 in $4 and advances $16 by
            // 4 before the call. It then reloads the end word, so a callee that moves the end
            // pointer changes where the walk stops.
            while (true)
            {
                // $31 is loaded with the return address before each call, as the jal convention
                // requires; the epilogue later hands $31 to RuntimeDispatcher.OnReturn.
                ctx->SetU64(31, 2242248ul);
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + 4));
                sub_001DD5E0(ctx, ram);
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4u))));
                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
        }
        ctx->SetU64(31, 2242272ul);
        // sub_001DE718 gets the object in $4.
        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        sub_001DE718(ctx, ram);
        ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 1u))));
        ctx->SetS32(2, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $4,-22880($22)
        // $17 and $16 become the negated row and column shifts, -byte1 and -byte0.
        ctx->SetS32(17, unchecked(ctx->GetS32(0) - ctx->GetS32(3))); // subu $17,$0,$3
        ctx->SetU64(31, 2242296ul);
        ctx->SetS32(16, unchecked(ctx->GetS32(0) - ctx->GetS32(2))); // subu $16,$0,$2
        // sub_001E4378 returns its result R in $2; $18 becomes R minus the column shift.
        sub_001E4378(ctx, ram);
        ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)))); // lb $3,0($19)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $4,-22880($22)
        ctx->SetU64(31, 2242312ul);
        ctx->SetS32(18, unchecked(ctx->GetS32(2) - ctx->GetS32(3))); // subu $18,$2,$3
        // The same step with sub_001E4380 and its result R' leaves R' minus the row shift in $20.
        sub_001E4380(ctx, ram);
        ctx->SetS32(4, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 1u)))); // lb $4,1($19)
        ctx->SetS32(3, unchecked(-1)); // addiu $3,$0,-1
        // Comparing -1 < value tests value >= 0. The movz lines below zero $16 or $17 when it is
        // negative, giving max(-byte0, 0) and max(-byte1, 0).
        ctx->SetU64(5, unchecked((ctx->GetS64(3) < ctx->GetS64(17)) ? 1ul : 0ul)); // slt $5,$3,$17
        ctx->SetS32(20, unchecked(ctx->GetS32(2) - ctx->GetS32(4))); // subu $20,$2,$4
        ctx->SetU64(3, unchecked((ctx->GetS64(3) < ctx->GetS64(16)) ? 1ul : 0ul)); // slt $3,$3,$16
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $4,-22880($22)
        if (ctx->GetU64(3) == ctx->GetU64(0)) ctx->SetU64(16, unchecked(ctx->GetU64(0))); // movz $16,$0,$3
        ctx->SetU64(31, 2242348ul);
        if (ctx->GetU64(5) == ctx->GetU64(0)) ctx->SetU64(17, unchecked(ctx->GetU64(0))); // movz $17,$0,$5
        // sub_001E4378 is called again and its result compared with $18. If that result is
        // smaller, one more call supplies $18, so $18 = min(R - byte0, R). For example, R = 100
        // with byte0 = 3 gives 97, and with byte0 = -5 gives 100.
        sub_001E4378(ctx, ram);
        ctx->SetU64(2, unchecked((ctx->GetS64(2) < ctx->GetS64(18)) ? 1ul : 0ul)); // slt $2,$2,$18
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 2242368ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $4,-22880($22)
            sub_001E4378(ctx, ram);
            ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $18,$2,$0
        }
        ctx->SetU64(31, 2242380ul);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $4,-22880($22)
        // The row bound is formed the same way and ends in $2, then $8: min(R' - byte1, R').
        sub_001E4380(ctx, ram);
        ctx->SetU64(2, unchecked((ctx->GetS64(2) < ctx->GetS64(20)) ? 1ul : 0ul)); // slt $2,$2,$20
        var t0_1 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, unchecked(ctx->GetU64(20) + ctx->GetU64(0))); // daddu $2,$20,$0
        if (!t0_1)
        {
            ctx->SetU64(31, 2242400ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $4,-22880($22)
            sub_001E4380(ctx, ram);
            var t0_2 = unchecked(1);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $5,$16,$0
            if (t0_2 != 0) goto l0;
        }
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $5,$16,$0
    l0:
        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $4,$21,$0
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $6,$17,$0
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $7,$18,$0
        ctx->SetU64(31, 2242432ul);
        ctx->SetU64(8, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $8,$2,$0
        sub_002226E8(ctx, ram);
        // $4 and $12 point at the 64×64 grid of 16-bit cells at object+48. $4 is left untouched
        // through the loop and becomes sub_00463750's first argument.
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(21) + 48))); // addiu $4,$21,48
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5,$0,$0
        ctx->SetU64(12, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $12,$4,$0
        ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 1u)))); // lb $3,1($19)
        // The outer loop runs over destination rows y = 0..63 in $5. $6 walks the stack row at sp
        // + y*128, and $7 = y - byte1 is the source row.
        while (true)
        {
            ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 7)); // sll $2,$5,7
            ctx->SetS32(9, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)))); // lb $9,0($19)
            ctx->SetS32(6, unchecked(ctx->GetS32(2) + ctx->GetS32(29))); // addu $6,$2,$29
            ctx->SetS32(7, unchecked(ctx->GetS32(5) - ctx->GetS32(3))); // subu $7,$5,$3
            ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $8,$0,$0
            ctx->SetS32(3, unchecked((int)ctx->GetU32(9) << 1)); // sll $3,$9,1
            ctx->SetS32(2, unchecked((int)ctx->GetU32(7) << 7)); // sll $2,$7,7
            ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(3))); // subu $2,$2,$3
            // $10 records whether the source row is below 64; the lower bound of the row is tested
            // per cell.
            ctx->SetU64(10, unchecked((ctx->GetS64(7) < 64L) ? 1ul : 0ul)); // slti $10,$7,64
            ctx->SetS32(11, unchecked(ctx->GetS32(5) + 1)); // addiu $11,$5,1
            // $3 points at source cell (-byte0, y - byte1), computed as grid base + row*128 -
            // 2*byte0. For example, y = 5, byte1 = 2 and byte0 = 3 give base + 384 - 6.
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + ctx->GetS32(12))); // addu $3,$2,$12
            // The inner loop runs over x = 0..63 in $8. $5 becomes 1 when source column x - byte0
            // or the source row falls outside 0..63, and such a cell is written as zero instead of
            // read. For example, byte0 = 2 zeroes columns 0 and 1, and column 2 takes source
            // column 0.
            while (true)
            {
                ctx->SetS32(2, unchecked(ctx->GetS32(8) - ctx->GetS32(9))); // subu $2,$8,$9
                var t0_3 = unchecked(ctx->GetS64(2) < 0L);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $5,$0,$0
                if (!t0_3)
                {
                    var t0_4 = unchecked(ctx->GetS64(7) < 0L);
                    ctx->SetU64(2, unchecked((ctx->GetS64(2) < 64L) ? 1ul : 0ul)); // slti $2,$2,64
                    if (!t0_4)
                    {
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, unchecked(1)); // addiu $5,$0,1
                            goto l1;
                        }
                        if (ctx->GetU64(10) != ctx->GetU64(0)) goto l1;
                    }
                }
                ctx->SetS32(5, unchecked(1)); // addiu $5,$0,1
            // An in-range cell copies the halfword at $3. Both $3 and $6 then advance 2 bytes per
            // column whether or not the cell was read.
            l1:
                if (ctx->GetU64(5) == ctx->GetU64(0)) ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)))); // lhu $2,0($3)
                else
                {
                    var t0_5 = unchecked(1);
                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(6)), unchecked((ushort)ctx->GetU32(0))); // sh $0,0($6)
                    if (t0_5 != 0) goto l2;
                }
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(6)), unchecked((ushort)ctx->GetU32(2))); // sh $2,0($6)
            l2:
                ctx->SetS32(8, unchecked(ctx->GetS32(8) + 1)); // addiu $8,$8,1
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 2)); // addiu $3,$3,2
                ctx->SetU64(2, unchecked((ctx->GetS64(8) < 64L) ? 1ul : 0ul)); // slti $2,$8,64
                var t0_6 = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 2)); // addiu $6,$6,2
                if (!t0_6) break;
            }
            // $11 held y + 1, so the row loop ends after y = 63; byte1 is re-read for each new
            // row.
            ctx->SetU64(5, unchecked(ctx->GetU64(11) + ctx->GetU64(0))); // daddu $5,$11,$0
            ctx->SetU64(2, unchecked((ctx->GetS64(5) < 64L) ? 1ul : 0ul)); // slti $2,$5,64
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 1u)))); // lb $3,1($19)
        }
        // sub_00463750 is called with $4 = object+48, $5 = the stack grid and $6 = 8192, which is
        // the full byte size of that grid.
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5,$29,$0
        ctx->SetU64(31, 2242604ul);
        ctx->SetS32(6, unchecked(8192)); // addiu $6,$0,8192
        sub_00463750(ctx, ram);
        // $16 takes the list head at object+40, and nodes are linked through the word at +184. An
        // empty list goes straight to the epilogue.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + 40u)))); // lw $16,40($21)
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 196u)))); // lw $2,196($16)
            // Each pass handles the node in $16, or a run of nodes starting there, and reaches l10
            // with the next node to visit in $16.
            while (true)
            {
                // $20 is 1 only when the word at +196 and the word at +200, each shifted right
                // arithmetically by 4, are both above zero. For example, 0x30 >> 4 = 3 counts,
                // while 0x0F >> 4 = 0 does not. When $20 is 0, the bounds test and callbacks are
                // skipped.
                ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 4)); // sra $2,$2,4
                var t0_7 = unchecked(ctx->GetS64(2) <= 0L);
                ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $20,$0,$0
                if (!t0_7)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 200u)))); // lw $2,200($16)
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 4)); // sra $2,$2,4
                    var t0_8 = unchecked(ctx->GetS64(2) > 0L);
                    ctx->SetS32(20, unchecked(1)); // addiu $20,$0,1
                    if (!t0_8) ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $20,$0,$0
                }
                // A zero halfword at +20 of the record at node+232 sends the node down the
                // single-node path at the bottom. A nonzero halfword starts a grouped run.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 232u)))); // lw $2,232($16)
                ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 20u)))); // lh $3,20($2)
                if (ctx->GetU64(3) == ctx->GetU64(0)) ctx->SetS32(5, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)))); // lb $5,0($19)
                else
                {
                    // This is an indirect call through the table at node+80. The halfword at +24
                    // is added to the node pointer to form $4, and the word at +28 is the target
                    // passed to RuntimeDispatcher.CallIndirect.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 80u)))); // lw $3,80($16)
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)))); // lh $4,24($3)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)))); // lw $2,28($3)
                    var t0_9 = ctx->GetU32(2);
                    ctx->SetU64(31, 2242692ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4))); // addu $4,$16,$4
                    RuntimeDispatcher.CallIndirect(t0_9, ctx, ram); // jalr $2
                    // From the returned pointer, $18 takes the word at +320 as the run's key, and
                    // $17 takes the word at +184 as where the scan starts.
                    ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 320u)))); // lw $18,320($2)
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 184u)))); // lw $17,184($2)
                    // Scans forward along +184 links and stops at a null node, at a node whose
                    // +232 record has a zero halfword at +20, or at a node whose own indirect call
                    // returns a +320 word other than $18. A node equal to $18 is stepped over
                    // without a call. $17 ends just past the run.
                    while (true)
                    {
                        if (ctx->GetU64(17) == ctx->GetU64(0)) goto l5;
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 232u)))); // lw $2,232($17)
                        ctx->SetS32(3, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 20u)))); // lh $3,20($2)
                        if (ctx->GetU64(3) == ctx->GetU64(0)) goto l5;
                        if (ctx->GetU64(18) == ctx->GetU64(17))
                        {
                            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 184u)))); // lw $17,184($17)
                        }
                        else
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 80u)))); // lw $3,80($17)
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24u)))); // lh $4,24($3)
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28u)))); // lw $2,28($3)
                            var t0_10 = ctx->GetU32(2);
                            ctx->SetU64(31, 2242756ul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(17) + ctx->GetS32(4))); // addu $4,$17,$4
                            RuntimeDispatcher.CallIndirect(t0_10, ctx, ram); // jalr $2
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 320u)))); // lw $3,320($2)
                            if (!(ctx->GetU64(18) == ctx->GetU64(3))) break;
                            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 184u)))); // lw $17,184($17)
                        }
                    }
                    // Every exit from the scan reaches l5 with $16 still the run's first node.
                    goto l5;
                // Processes one node of a run. The ldl/ldr pair copies the eight unaligned bytes
                // at node+196..203, the two position words, to sp+0..7. sub_00175800 then gets
                // sp+16 together with byte0 and byte1 in $5 and $6.
                l3:
                    ctx->SetS32(6, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 1u)))); // lb $6,1($19)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(16) + 203u)); // ldl $2,203($16)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(16) + 196u)); // ldr $2,196($16)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 7u)); // sdl $2,7($29)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29))); // sdr $2,0($29)
                    ctx->SetU64(31, 2242804ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 16)); // addiu $4,$29,16
                    sub_00175800(ctx, ram);
                    // The words sub_00175800 leaves at sp+16 and sp+20 are added to the copied
                    // position words, and the sums are written back to sp+0 and sp+4. For example,
                    // position (100, 40) with offset (16, -8) becomes (116, 32).
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)))); // lw $4,0($29)
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)))); // lw $2,16($29)
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)))); // lw $5,4($29)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)))); // lw $3,20($29)
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2))); // addu $4,$4,$2
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), unchecked((uint)ctx->GetS32(4))); // sw $4,0($29)
                    ctx->SetS32(2, unchecked(ctx->GetS32(5) + ctx->GetS32(3))); // addu $2,$5,$3
                    // When $20 is zero, the node gets no bounds test or callback, and the walk
                    // moves straight to its +184 link.
                    var t0_11 = unchecked(ctx->GetU64(20) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), unchecked((uint)ctx->GetS32(2))); // sw $2,4($29)
                    if (!t0_11)
                    {
                        // Cell coordinates are the sums shifted right by 4, kept as sign-extended
                        // low bytes and also stored at sp+16..17 with a zero at sp+18. $6 holds
                        // the global whose words at +16 and +20 give the column and row limits.
                        ctx->SetS32(3, unchecked(ctx->GetS32(4) >> 4)); // sra $3,$4,4
                        ctx->SetS32(5, unchecked(ctx->GetS32(2) >> 4)); // sra $5,$2,4
                        ctx->SetS32(2, unchecked((int)ctx->GetU32(3) << 24)); // sll $2,$3,24
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $6,-22880($22)
                        ctx->SetS32(4, unchecked(ctx->GetS32(2) >> 24)); // sra $4,$2,24
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 16u), unchecked((byte)ctx->GetU32(3))); // sb $3,16($29)
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 17u), unchecked((byte)ctx->GetU32(5))); // sb $5,17($29)
                        var t0_12 = unchecked(ctx->GetS64(4) <= 0L);
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 18u), unchecked((byte)ctx->GetU32(0))); // sb $0,18($29)
                        // $2 ends as 0 only when 0 < column < limit16 - 1 and 0 < row < limit20 -
                        // 1; any edge or outside cell leaves $2 = 1. For example, limit 64 with
                        // column 63 fails because 63 < 63 is false, while column 5 and row 10
                        // pass.
                        if (!t0_12)
                        {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 16u)))); // lw $2,16($6)
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1)); // addiu $2,$2,-1
                            ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul)); // slt $2,$4,$2
                            var t0_13 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 24)); // sll $2,$5,24
                            if (!t0_13)
                            {
                                ctx->SetS32(5, unchecked(ctx->GetS32(2) >> 24)); // sra $5,$2,24
                                var t0_14 = unchecked(ctx->GetS64(5) <= 0L);
                                ctx->SetS32(2, unchecked(1)); // addiu $2,$0,1
                                if (t0_14) goto l4;
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 20u)))); // lw $2,20($6)
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1)); // addiu $2,$2,-1
                                ctx->SetU64(2, unchecked((ctx->GetS64(5) < ctx->GetS64(2)) ? 1ul : 0ul)); // slt $2,$5,$2
                                var t0_15 = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $2,$0,$0
                                if (t0_15) goto l4;
                            }
                        }
                        ctx->SetS32(2, unchecked(1)); // addiu $2,$0,1
                    l4:
                        var t0_16 = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4,$16,$0
                        // An outside cell goes to l7, which calls sub_00221E70 and then resumes at
                        // $17, so the rest of the run is skipped. An inside cell calls
                        // sub_00212400 with the node, the adjusted position at sp and the node's
                        // +224 word.
                        if (t0_16) goto l7;
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 224u)))); // lw $6,224($16)
                        ctx->SetU64(31, 2242952ul);
                        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5,$29,$0
                        sub_00212400(ctx, ram);
                    }
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 184u)))); // lw $16,184($16)
                // Ends or continues the run. A null link, or reaching $17, sets $16 to $17 and
                // goes to l10. Any other node is processed at l3, with byte0 reloaded into $5.
                l5:
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetU64(16, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $16,$17,$0
                        goto l10;
                    }
                    if (!(ctx->GetU64(16) == ctx->GetU64(17)))
                    {
                        ctx->SetS32(5, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)))); // lb $5,0($19)
                        goto l3;
                    }
                    var t0_17 = unchecked(1);
                    ctx->SetU64(16, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $16,$17,$0
                    if (t0_17 != 0) goto l10;
                }
                // Single-node path. It does the same position copy, sub_00175800 offset and sums
                // as l3, but sets $17 to the node's +184 link, so every outcome continues with the
                // next node.
                ctx->SetS32(6, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(19) + 1u)))); // lb $6,1($19)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(16) + 203u)); // ldl $2,203($16)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(16) + 196u)); // ldr $2,196($16)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 7u)); // sdl $2,7($29)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29))); // sdr $2,0($29)
                ctx->SetU64(31, 2243008ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 16)); // addiu $4,$29,16
                sub_00175800(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29))))); // lw $4,0($29)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)))); // lw $2,16($29)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)))); // lw $5,4($29)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)))); // lw $3,20($29)
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2))); // addu $4,$4,$2
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), unchecked((uint)ctx->GetS32(4))); // sw $4,0($29)
                ctx->SetS32(2, unchecked(ctx->GetS32(5) + ctx->GetS32(3))); // addu $2,$5,$3
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 4u), unchecked((uint)ctx->GetS32(2))); // sw $2,4($29)
                var t0_18 = unchecked(ctx->GetU64(20) == ctx->GetU64(0));
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 184u)))); // lw $17,184($16)
                // With $20 zero, the node goes straight to l9 with no bounds test or callback.
                if (t0_18) goto l9;
                // This is the same cell test as in the run path; $2 = 0 means the cell is strictly
                // inside the limits from the global.
                ctx->SetS32(3, unchecked(ctx->GetS32(4) >> 4)); // sra $3,$4,4
                ctx->SetS32(5, unchecked(ctx->GetS32(2) >> 4)); // sra $5,$2,4
                ctx->SetS32(2, unchecked((int)ctx->GetU32(3) << 24)); // sll $2,$3,24
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880))))); // lw $6,-22880($22)
                ctx->SetS32(4, unchecked(ctx->GetS32(2) >> 24)); // sra $4,$2,24
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 16u), unchecked((byte)ctx->GetU32(3))); // sb $3,16($29)
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 17u), unchecked((byte)ctx->GetU32(5))); // sb $5,17($29)
                var t0_19 = unchecked(ctx->GetS64(4) <= 0L);
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 18u), unchecked((byte)ctx->GetU32(0))); // sb $0,18($29)
                if (!t0_19)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 16u)))); // lw $2,16($6)
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1)); // addiu $2,$2,-1
                    ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul)); // slt $2,$4,$2
                    var t0_20 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 24)); // sll $2,$5,24
                    if (!t0_20)
                    {
                        ctx->SetS32(5, unchecked(ctx->GetS32(2) >> 24)); // sra $5,$2,24
                        var t0_21 = unchecked(ctx->GetS64(5) <= 0L);
                        ctx->SetS32(2, unchecked(1)); // addiu $2,$0,1
                        if (t0_21) goto l6;
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 20u)))); // lw $2,20($6)
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1)); // addiu $2,$2,-1
                        ctx->SetU64(2, unchecked((ctx->GetS64(5) < ctx->GetS64(2)) ? 1ul : 0ul)); // slt $2,$5,$2
                        var t0_22 = unchecked(ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $2,$0,$0
                        if (t0_22) goto l6;
                    }
                }
                ctx->SetS32(2, unchecked(1)); // addiu $2,$0,1
            l6:
                var t0_23 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4,$16,$0
                if (t0_23) goto l8;
            // sub_00221E70 gets the object and the signed halfword at node+192, and the walk then
            // continues at $17.
            l7:
                ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 192u)))); // lh $5,192($16)
                ctx->SetU64(31, 2243160ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0))); // daddu $4,$21,$0
                sub_00221E70(ctx, ram);
                var t0_24 = unchecked(1);
                ctx->SetU64(16, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $16,$17,$0
                if (t0_24 != 0) goto l10;
            // For an in-bounds node, sub_00212400 receives the node in $4, the adjusted position
            // at sp in $5 and the node's +224 word in $6.
            l8:
                ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // daddu $5,$29,$0
                ctx->SetU64(31, 2243180ul);
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 224))))); // lw $6,224($4)
                sub_00212400(ctx, ram);
            l9:
                ctx->SetU64(16, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $16,$17,$0
            // A zero $16 ends the list walk; otherwise the next pass starts by reloading the new
            // node's +196 word.
            l10:
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 196u)))); // lw $2,196($16)
            }
        }
        // Restores $16–$22 and $31 from the frame and releases the 8320 bytes, then returns
        // through RuntimeDispatcher.OnReturn with the saved return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 8304u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 8288u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 8272u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 8256u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 8240u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 8224u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 8208u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 8192u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 8320));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
