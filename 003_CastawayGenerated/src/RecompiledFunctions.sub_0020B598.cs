/*
 * Builds a packed block from four lists looked up on the object passed in $4, hands that block to
 * sub_0045D858 to fill a second buffer, and then either copies that buffer to the destination
 * passed in $6 or passes it on to sub_00206EB0. Registers live in the CpuContext and memory in the
 * emulated RAM; callee-saved registers are kept in a 224-byte stack frame and restored by the
 * local Epilogue. A counting pass over each list sizes the block, and a second pass writes one
 * table row per item and copies the item's bytes. The function returns 0 when sub_00252DB8 yields
 * zero, -4 when sub_0045D858 gives a non-positive result, 1 after copying to a non-zero $6, and
 * otherwise the result of sub_00206EB0. While it works, the word at offset 304 of the $4 object
 * holds the incoming $5 minus one; the last steps put back the value it had at entry.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in $4 (an object whose words at offsets 304 and 332 are used), $5 (copied
    /// into $16 right after the frame is pushed) and $6 (a destination that may be zero). The
    /// result is left in $2.
    /// </summary>
    public static void sub_0020B598(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this address itself, CheckEntry returns true and the whole
        // body is skipped. No frame is pushed in that case, so Epilogue must not run.
        if (RuntimeDispatcher.CheckEntry(0x0020B598, ctx, ram)) return;
        // addiu $29, $29, -224
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // sq $16, 208($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        // daddu $16, $5, $0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $17, 192($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        // sq $18, 176($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        // sq $19, 160($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        // sq $20, 144($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        // sq $21, 128($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        // sq $22, 112($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        // sq $23, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        // sq $30, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30));
        // sd $31, 64($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // sw $4, 28($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(4));
        // $31 gets the return address that the callee, and later RuntimeDispatcher.OnReturn, will
        // see. The store of $6 placed between this link and the call still runs before
        // sub_00252DB8. Every later SetU64(31, …) in front of a call does the same job.
        ctx->SetU64(31, 2143700ul);
        // sw $6, 32($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(6));
        // sub_00252DB8 receives the incoming $4, $5 and $6 unchanged. $4 and $6 were spilled to
        // sp+28 and sp+32 first because later code reloads them from there instead of trusting the
        // argument registers.
        sub_00252DB8(ctx, ram);
        // The flag is taken before $4 is reloaded from sp+28, because that reload has to happen on
        // both paths. A zero $2 selects the early exit below.
        bool __cond_0000206c = !((ctx->GetU64(2) == ctx->GetU64(0)));
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        if (!__cond_0000206c) {
        // The constant 1 makes the next test always true. This path therefore always leaves with
        // $2 cleared, so the caller sees 0 after Epilogue restores the saved registers.
        int __t_00002070 = 1;
        // daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (__t_00002070 != 0) {
        Epilogue(ctx, ram);
        return;
        }
        }
        // addiu $2, $16, -1
        ctx->SetS32(2, ctx->GetS32(16) + -1);
        // lw $3, 304($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 304));
        // sw $2, 60($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(2));
        // sw $2, 304($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 304, ctx->GetU32(2));
        // addiu $3, $3, 1
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        // sw $3, 36($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
        // lw $2, 332($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332));
        // lw $3, 4($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        // lw $3, 124($3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
        // Earlier steps replaced the word at offset 304 of the $4 object with $5 − 1, kept that
        // value at sp+60, and saved the old word plus one at sp+36. The word at offset 124,
        // reached through [[$4+332]+4], is a byte count S. S is parked at sp+40 because
        // sub_003BFC60, sub_0047C480, sub_0045D858 and the final copy all need it again.
        ctx->SetU64(31, 2143760ul);
        // sw $3, 40($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
        sub_003BD250(ctx, ram);
        // lw $5, 40($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        // daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_003BFC60 receives the sub_003BD250 result in $4, S in $5, 64 in $6 and zeros in $7
        // and $8. The pointer it returns, called B1 here, is kept at sp+44 for the rest of the
        // function.
        ctx->SetU64(31, 2143784ul);
        // addiu $6, $0, 64
        ctx->SetS32(6, 64);
        sub_003BFC60(ctx, ram);
        // sw $2, 44($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetU32(2));
        // daddu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // lw $6, 40($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        // B1 is passed to sub_0047C480 together with 0 and S before anything is written into it.
        ctx->SetU64(31, 2143804ul);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // lui $5, 16754
        ctx->SetS32(5, 1097990144);
        // lui and ori combine into a fixed 32-bit key in $5, called the first key here.
        // sub_002086C0 is called with the original $4 and this key. The word at the address it
        // returns heads a linked list: each node holds its next pointer at +0, an item pointer at
        // +4 and a halfword at +8, and each item holds its size at +0 and a data pointer at +4.
        ctx->SetU64(31, 2143820ul);
        // ori $5, $5, 29305
        ctx->SetU64(5, ctx->GetU64(5) | 29305ul);
        sub_002086C0(ctx, ram);
        // addiu $5, $29, 4
        ctx->SetS32(5, ctx->GetS32(29) + 4);
        // addiu $6, $29, 8
        ctx->SetS32(6, ctx->GetS32(29) + 8);
        // sw $5, 52($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(5));
        // daddu $8, $29, $0
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        // sw $6, 56($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(6));
        // addiu $30, $29, 12
        ctx->SetS32(30, ctx->GetS32(29) + 12);
        // addiu $23, $29, 16
        ctx->SetS32(23, ctx->GetS32(29) + 16);
        // addiu $18, $29, 20
        ctx->SetS32(18, ctx->GetS32(29) + 20);
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // addiu $22, $29, 24
        ctx->SetS32(22, ctx->GetS32(29) + 24);
        // daddu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Before this test, sp+52 and sp+56 were given the addresses sp+4 and sp+8, and $30, $23,
        // $18 and $22 were pointed at sp+12, sp+16, sp+20 and sp+24. These slots become write
        // cursors for the filling loops. The counting pass stores its node count at sp+0 through
        // $8.
        bool __cond_00002134 = (ctx->GetU64(4) == ctx->GetU64(0));
        // daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // lui 65535 sign-extends to 0xFFFFFFFFFFFF0000, and the ori fills in the low half, so $6
        // becomes the mask -4. The expression (x + 3) & -4 rounds x up to a multiple of 4.
        if (!__cond_00002134) {
        // lui $6, 65535
        ctx->SetS32(6, -65536);
        // ori $6, $6, 65532
        ctx->SetU64(6, ctx->GetU64(6) | 65532ul);
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // This is the counting pass over the first list. $5 rounds its running total up to 4
            // before each item's size is added, and $7 counts nodes whose item pointer is
            // non-zero. Nodes with a null item add nothing but are still followed. For example,
            // sizes 5 and 6 give 0 + 5 = 5, then 8 + 6 = 14.
            while (true) {
        bool __cond_00002168 = (ctx->GetU64(3) == ctx->GetU64(0));
        // addiu $2, $5, 3
        ctx->SetS32(2, ctx->GetS32(5) + 3);
        if (!__cond_00002168) {
        // lw $3, 0($3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // and $5, $2, $6
        ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(6));
        // addiu $7, $7, 1
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        // addu $5, $5, $3
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
        }
        // lw $4, 0($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // The walk stops when a next pointer is zero. An empty list (zero head) skips the loop
        // entirely and leaves the count and total at zero.
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        continue;
        }
        // The loop exits only on a zero link, so a list whose links form a cycle would never end.
        break;
        }
        }
        // sw $7, 0($8)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(7));
        // addiu $3, $5, 3
        ctx->SetS32(3, ctx->GetS32(5) + 3);
        // lui $2, 65535
        ctx->SetS32(2, -65536);
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // ori $2, $2, 65532
        ctx->SetU64(2, ctx->GetU64(2) | 65532ul);
        // lui $5, 28514
        ctx->SetS32(5, 1868693504);
        // lw $16, 0($29)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // and $19, $3, $2
        ctx->SetU64(19, ctx->GetU64(3) & ctx->GetU64(2));
        // $16 keeps the first list's count from sp+0. $19 keeps that list's total rounded up to 4,
        // so 14 becomes 16 in the example. The second key is looked up next.
        ctx->SetU64(31, 2143964ul);
        // ori $5, $5, 27252
        ctx->SetU64(5, ctx->GetU64(5) | 27252ul);
        sub_002086C0(ctx, ram);
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // daddu $7, $29, $0
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        // daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // The result pointer is dereferenced without a check. Only the head it yields is tested
        // for zero.
        bool __cond_00002260 = (ctx->GetU64(4) == ctx->GetU64(0));
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__cond_00002260) {
        // lui $5, 65535
        ctx->SetS32(5, -65536);
        // ori $5, $5, 65532
        ctx->SetU64(5, ctx->GetU64(5) | 65532ul);
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // This is the same counting pass for the second list. The next link is loaded before
            // the item is examined, the total builds up in $2 and the count in $6, and the count
            // is written to sp+0 through $7.
            while (true) {
        bool __cond_0000229c = (ctx->GetU64(3) == ctx->GetU64(0));
        // lw $4, 0($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (!__cond_0000229c) {
        // addiu $2, $2, 3
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        // lw $3, 0($3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // and $2, $2, $5
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        // addiu $6, $6, 1
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        // addu $2, $2, $3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        }
        // This is the loop exit for the second list. A node without an item still advances the
        // walk.
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        break;
        }
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        }
        }
        // sw $6, 0($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
        // addu $19, $19, $2
        ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(2));
        // lui $2, 65535
        ctx->SetS32(2, -65536);
        // addiu $3, $19, 3
        ctx->SetS32(3, ctx->GetS32(19) + 3);
        // lw $4, 0($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // ori $2, $2, 65532
        ctx->SetU64(2, ctx->GetU64(2) | 65532ul);
        // lui $5, 20322
        ctx->SetS32(5, 1331822592);
        // and $19, $3, $2
        ctx->SetU64(19, ctx->GetU64(3) & ctx->GetU64(2));
        // addu $21, $16, $4
        ctx->SetS32(21, ctx->GetS32(16) + ctx->GetS32(4));
        // ori $5, $5, 27213
        ctx->SetU64(5, ctx->GetU64(5) | 27213ul);
        // After the second list, $19 is the data total rounded up to 4 after each list, and $21 is
        // the sum of the first two counts. The third key follows with the same pattern.
        ctx->SetU64(31, 2144084ul);
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        sub_002086C0(ctx, ram);
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // daddu $7, $29, $0
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        // daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // As with the second list, a zero head leaves the count and sum at zero.
        bool __cond_00002364 = (ctx->GetU64(4) == ctx->GetU64(0));
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__cond_00002364) {
        // lui $5, 65535
        ctx->SetS32(5, -65536);
        // ori $5, $5, 65532
        ctx->SetU64(5, ctx->GetU64(5) | 65532ul);
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // This is the counting pass for the third list, identical in shape to the second.
            while (true) {
        bool __cond_000023a0 = (ctx->GetU64(3) == ctx->GetU64(0));
        // lw $4, 0($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (!__cond_000023a0) {
        // addiu $2, $2, 3
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        // lw $3, 0($3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // and $2, $2, $5
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        // addiu $6, $6, 1
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        // addu $2, $2, $3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        }
        // The walk ends on a zero link, and the count is then stored to sp+0.
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        break;
        }
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        }
        }
        // sw $6, 0($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
        // addu $19, $19, $2
        ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(2));
        // lui $2, 65535
        ctx->SetS32(2, -65536);
        // addiu $3, $19, 3
        ctx->SetS32(3, ctx->GetS32(19) + 3);
        // lw $4, 0($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // ori $2, $2, 65532
        ctx->SetU64(2, ctx->GetU64(2) | 65532ul);
        // lui $5, 17493
        ctx->SetS32(5, 1146421248);
        // and $19, $3, $2
        ctx->SetU64(19, ctx->GetU64(3) & ctx->GetU64(2));
        // addu $21, $21, $4
        ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(4));
        // ori $5, $5, 19792
        ctx->SetU64(5, ctx->GetU64(5) | 19792ul);
        // This is the fourth key. Counts keep adding into $21 and data sizes into $19.
        ctx->SetU64(31, 2144204ul);
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        sub_002086C0(ctx, ram);
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // daddu $7, $29, $0
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        // daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // After this list, $21 holds N, the number of items in all four lists.
        bool __cond_00002488 = (ctx->GetU64(4) == ctx->GetU64(0));
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__cond_00002488) {
        // lui $5, 65535
        ctx->SetS32(5, -65536);
        // ori $5, $5, 65532
        ctx->SetU64(5, ctx->GetU64(5) | 65532ul);
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // This is the counting pass for the fourth and last list.
            while (true) {
        bool __cond_000024c4 = (ctx->GetU64(3) == ctx->GetU64(0));
        // lw $4, 0($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (!__cond_000024c4) {
        // addiu $2, $2, 3
        ctx->SetS32(2, ctx->GetS32(2) + 3);
        // lw $3, 0($3)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // and $2, $2, $5
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
        // addiu $6, $6, 1
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        // addu $2, $2, $3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        }
        // On exit, $6 holds the fourth count and $2 the fourth list's data total.
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
        break;
        }
        // lw $3, 4($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        }
        }
        // sw $6, 0($7)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(6));
        // addiu $5, $0, 14
        ctx->SetS32(5, 14);
        // addu $19, $19, $2
        ctx->SetS32(19, ctx->GetS32(19) + ctx->GetS32(2));
        // lui $3, 65535
        ctx->SetS32(3, -65536);
        // lui $6, 16754
        ctx->SetS32(6, 1097990144);
        // lw $2, 0($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // ori $3, $3, 65532
        ctx->SetU64(3, ctx->GetU64(3) | 65532ul);
        // ori $6, $6, 29305
        ctx->SetU64(6, ctx->GetU64(6) | 29305ul);
        // addiu $4, $19, 3
        ctx->SetS32(4, ctx->GetS32(19) + 3);
        // addu $21, $21, $2
        ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(2));
        // mult $21, $5
        long __product_000024e0 = (long)ctx->GetS32(21) * (long)ctx->GetS32(5);
        // mult stores the sign-extended low and high words of the 64-bit product in LO and HI.
        // Only the low word goes into $17, so N × 14 is used as a 32-bit value.
        ctx->LO = (ulong)(int)__product_000024e0;
        ctx->HI = (ulong)(int)(__product_000024e0 >> 32);
        // For example, N = 3 gives 42, which the next two steps round up to a table size T of 44.
        ctx->SetS32(17, (int)__product_000024e0);
        // and $19, $4, $3
        ctx->SetU64(19, ctx->GetU64(4) & ctx->GetU64(3));
        // sw $6, 48($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(6));
        // addiu $2, $17, 3
        ctx->SetS32(2, ctx->GetS32(17) + 3);
        // Fourteen bytes per entry is three words plus one halfword, matching the four parallel
        // columns filled later. The first key is saved at sp+48 so the first filling loop can
        // reload it.
        ctx->SetU64(31, 2144340ul);
        // and $17, $2, $3
        ctx->SetU64(17, ctx->GetU64(2) & ctx->GetU64(3));
        // When this call is made, $19 already holds D, the data total rounded to 4.
        sub_003BD250(ctx, ram);
        // addiu $16, $17, 28
        ctx->SetS32(16, ctx->GetS32(17) + 28);
        // addu $5, $19, $16
        ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(16));
        // addiu $6, $0, 64
        ctx->SetS32(6, 64);
        // daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // $5 asks for D + T + 28 bytes. $16 = T + 28 is the offset where item bytes start. For
        // example, D = 16 and N = 3 request 16 + 44 + 28 = 88.
        ctx->SetU64(31, 2144368ul);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The pointer returned here is B2, held in $20. Its 28-byte header is written first,
        // followed by the column start addresses B2+28, +4N, +8N and +12N.
        sub_003BFC60(ctx, ram);
        // daddu $20, $2, $0
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // addiu $10, $0, 28
        ctx->SetS32(10, 28);
        // addu $3, $19, $17
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(17));
        // addiu $2, $0, 3
        ctx->SetS32(2, 3);
        // sw $2, 0($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
        // sll $6, $21, 2
        ctx->SetS32(6, (int)ctx->GetU32(21) << 2);
        // sw $3, 8($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(3));
        // addiu $9, $20, 28
        ctx->SetS32(9, ctx->GetS32(20) + 28);
        // sw $10, 4($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(10));
        // addu $8, $9, $6
        ctx->SetS32(8, ctx->GetS32(9) + ctx->GetS32(6));
        // sw $0, 12($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(0));
        // addu $7, $8, $6
        ctx->SetS32(7, ctx->GetS32(8) + ctx->GetS32(6));
        // sw $0, 16($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(0));
        // addu $6, $7, $6
        ctx->SetS32(6, ctx->GetS32(7) + ctx->GetS32(6));
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // lui $5, 16754
        ctx->SetS32(5, 1097990144);
        // ori $5, $5, 29305
        ctx->SetU64(5, ctx->GetU64(5) | 29305ul);
        // lw $2, 332($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332));
        // lw $3, 0($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // sw $21, 24($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 24, ctx->GetU32(21));
        // sw $3, 20($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 20, ctx->GetU32(3));
        // sw $16, 20($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(16));
        // sw $10, 24($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(10));
        // sw $6, 16($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6));
        // sw $9, 4($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(9));
        // sw $8, 8($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(8));
        // B2's header now holds 3, 28, D + T, two zero words, the first word of [$4+332], and N.
        // The column starts are stored at sp+4, sp+8, sp+12 and sp+16, the data offset T + 28 at
        // sp+20, and 28 at sp+24. For example, N = 3 places the columns 28, 40, 52 and 64 bytes
        // into B2, with data starting at 72.
        ctx->SetU64(31, 2144480ul);
        // sw $7, 12($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(7));
        // The first list is looked up again with the same key. B2 was sized from the counting
        // passes over these lists, and this pass writes into it.
        sub_002086C0(ctx, ram);
        // lw $16, 0($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // A zero head skips the loop, and $5 is then loaded with the upper half of the second key
        // on either path.
        bool __cond_0000279c = (ctx->GetU64(16) == ctx->GetU64(0));
        // lui $5, 28514
        ctx->SetS32(5, 1868693504);
        // $17 is loaded with the -4 mask used to round the data cursor.
        if (!__cond_0000279c) {
        // lui $17, 65535
        ctx->SetS32(17, -65536);
        // ori $17, $17, 65532
        ctx->SetU64(17, ctx->GetU64(17) | 65532ul);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // For each node that has an item, one row is written. Column 1 gets the key, column 2
            // the item's data offset rounded up to 4, column 3 its size, and column 4 the node's
            // halfword at +8. The item's bytes are copied into B2 at that offset.
            while (true) {
        bool __cond_00002764 = (ctx->GetU64(2) == ctx->GetU64(0));
        // lw $3, 52($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        // The stack slot behind each cursor is updated in place. Word columns advance by 4 and the
        // halfword column by 2, so each row lands directly after the previous one.
        if (!__cond_00002764) {
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // lw $4, 48($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        // lw $2, 0($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // sw $4, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        // lw $3, 0($18)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addiu $3, $3, 3
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        // and $3, $3, $17
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
        // sw $3, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        // lw $5, 56($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        // lw $2, 0($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        // lw $3, 4($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // lw $5, 4($3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // $6 defaults to 0 so that a null item would copy nothing. Because this branch runs only
        // for a non-zero item, the item's size word is always loaded.
        bool __cond_0000269c = (ctx->GetU64(3) == ctx->GetU64(0));
        // addu $4, $20, $2
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
        // $4 is B2 plus the rounded data offset, and $5 is the item's data pointer from [item+4].
        if (!__cond_0000269c) {
        // lw $6, 0($3)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
        ctx->SetU64(31, 2144604ul);
        // sub_00463750 receives the destination, source and size in $4, $5 and $6. The same
        // three-argument call later copies the header and the final buffer.
        sub_00463750(ctx, ram);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // The size is re-read because the call may have clobbered $3. The data cursor advances by
        // the raw size, and the next row rounds it up. For example, offset 72 plus size 5 gives
        // 77, and the next row starts at 80.
        bool __cond_00002750 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!__cond_00002750) {
        // lw $3, 0($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addu $2, $2, $3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // sw $2, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $4, $0, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // The size is read once more, this time for column 3.
        bool __cond_00002760 = (ctx->GetU64(2) == ctx->GetU64(0));
        // If [node+4] is zero at this point, column 3 receives zero.
        if (!__cond_00002760) {
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($30)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        // sw $4, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($30)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
        // lw $3, 0($23)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        // lhu $2, 8($16)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
        // sh $2, 0($3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // addiu $3, $3, 2
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        // sw $3, 0($23)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(3));
        // lw $2, 0($22)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        // addiu $2, $2, 14
        ctx->SetS32(2, ctx->GetS32(2) + 14);
        // sw $2, 0($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
        }
        // lw $16, 0($16)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The counter at sp+24 starts at 28 and grows by 14 for every row written. Following
        // [node] moves to the next node.
        if (ctx->GetU64(16) != ctx->GetU64(0)) {
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        continue;
        }
        break;
        }
        // lui $5, 28514
        ctx->SetS32(5, 1868693504);
        }
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // ori $5, $5, 27252
        ctx->SetU64(5, ctx->GetU64(5) | 27252ul);
        // The second list is filled the same way. Here the second key is kept in $19 rather than
        // in a stack slot.
        ctx->SetU64(31, 2144728ul);
        // lui $19, 28514
        ctx->SetS32(19, 1868693504);
        sub_002086C0(ctx, ram);
        // lw $16, 0($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // $16 now walks the second list. Its rows follow the first list's rows in every column and
        // in the data area.
        bool __cond_00002820 = (ctx->GetU64(16) == ctx->GetU64(0));
        // ori $19, $19, 27252
        ctx->SetU64(19, ctx->GetU64(19) | 27252ul);
        if (!__cond_00002820) {
        // lui $17, 65535
        ctx->SetS32(17, -65536);
        // ori $17, $17, 65532
        ctx->SetU64(17, ctx->GetU64(17) | 65532ul);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // The row writes are identical to those of the first filling loop.
            while (true) {
        bool __cond_00002858 = (ctx->GetU64(2) == ctx->GetU64(0));
        // lw $6, 52($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        if (!__cond_00002858) {
        // lw $2, 0($6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // sw $19, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // lw $3, 52($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        // sw $2, 0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        // lw $3, 0($18)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addiu $3, $3, 3
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        // and $3, $3, $17
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
        // sw $3, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        // lw $4, 56($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        // lw $2, 0($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // lw $3, 4($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // lw $5, 4($3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        bool __cond_00002828 = (ctx->GetU64(3) == ctx->GetU64(0));
        // addu $4, $20, $2
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
        if (!__cond_00002828) {
        // lw $6, 0($3)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
        // The link in $31 again marks where sub_00463750 returns to.
        ctx->SetU64(31, 2144852ul);
        sub_00463750(ctx, ram);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // The cursor at sp+20 grows by the copied size, exactly as in the first filling loop.
        bool __cond_00002812 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!__cond_00002812) {
        // lw $3, 0($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addu $2, $2, $3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // sw $2, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $4, $0, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool __cond_00002804 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!__cond_00002804) {
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($30)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        // sw $4, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($30)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
        // lw $3, 0($23)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        // lhu $2, 8($16)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
        // sh $2, 0($3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // addiu $3, $3, 2
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        // sw $3, 0($23)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(3));
        // lw $2, 0($22)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        // addiu $2, $2, 14
        ctx->SetS32(2, ctx->GetS32(2) + 14);
        // sw $2, 0($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
        }
        // lw $16, 0($16)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The walk continues while the next link is non-zero.
        if (ctx->GetU64(16) != ctx->GetU64(0)) {
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        continue;
        }
        break;
        }
        }
        // lui $5, 20322
        ctx->SetS32(5, 1331822592);
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // lui $19, 20322
        ctx->SetS32(19, 1331822592);
        // ori $5, $5, 27213
        ctx->SetU64(5, ctx->GetU64(5) | 27213ul);
        // The third list is filled the same way, with the third key in $19.
        ctx->SetU64(31, 2144976ul);
        sub_002086C0(ctx, ram);
        // lw $16, 0($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // If the head is zero, no rows are written for this list.
        bool __cond_00002950 = (ctx->GetU64(16) == ctx->GetU64(0));
        // ori $19, $19, 27213
        ctx->SetU64(19, ctx->GetU64(19) | 27213ul);
        if (!__cond_00002950) {
        // lui $17, 65535
        ctx->SetS32(17, -65536);
        // ori $17, $17, 65532
        ctx->SetU64(17, ctx->GetU64(17) | 65532ul);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // This is the same row-writing loop as for the first two lists.
            while (true) {
        bool __cond_00002988 = (ctx->GetU64(2) == ctx->GetU64(0));
        // lw $5, 52($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        if (!__cond_00002988) {
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // lw $2, 0($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // sw $19, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        // lw $3, 0($18)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addiu $3, $3, 3
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        // and $3, $3, $17
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
        // sw $3, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        // lw $4, 56($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        // lw $2, 0($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // lw $3, 4($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // lw $5, 4($3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        bool __cond_0000295c = (ctx->GetU64(3) == ctx->GetU64(0));
        // addu $4, $20, $2
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
        if (!__cond_0000295c) {
        // lw $6, 0($3)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
        ctx->SetU64(31, 2145096ul);
        sub_00463750(ctx, ram);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        bool __cond_00002996 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!__cond_00002996) {
        // lw $3, 0($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addu $2, $2, $3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // sw $2, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $4, $0, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool __cond_00002988_79c4 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!__cond_00002988_79c4) {
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($30)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        // sw $4, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($30)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
        // lw $3, 0($23)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        // lhu $2, 8($16)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
        // sh $2, 0($3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // addiu $3, $3, 2
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        // sw $3, 0($23)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(3));
        // lw $2, 0($22)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        // addiu $2, $2, 14
        ctx->SetS32(2, ctx->GetS32(2) + 14);
        // sw $2, 0($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
        }
        // lw $16, 0($16)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (ctx->GetU64(16) != ctx->GetU64(0)) {
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        continue;
        }
        break;
        }
        }
        // lui $5, 17493
        ctx->SetS32(5, 1146421248);
        // lw $4, 28($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // lui $19, 17493
        ctx->SetS32(19, 1146421248);
        // ori $5, $5, 19792
        ctx->SetU64(5, ctx->GetU64(5) | 19792ul);
        // The fourth list is filled last, so the lists are visited in the same order as in the
        // counting passes.
        ctx->SetU64(31, 2145220ul);
        sub_002086C0(ctx, ram);
        // lw $16, 0($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        bool __cond_00002a80 = (ctx->GetU64(16) == ctx->GetU64(0));
        // ori $19, $19, 19792
        ctx->SetU64(19, ctx->GetU64(19) | 19792ul);
        // The mask in $17 is set up again because the preceding call may have clobbered it.
        if (!__cond_00002a80) {
        // lui $17, 65535
        ctx->SetS32(17, -65536);
        // ori $17, $17, 65532
        ctx->SetU64(17, ctx->GetU64(17) | 65532ul);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // After this loop, all N rows and all item bytes are in B2.
            while (true) {
        bool __cond_00002ab8 = (ctx->GetU64(2) == ctx->GetU64(0));
        // lw $5, 52($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
        if (!__cond_00002ab8) {
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // lw $2, 0($5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // sw $19, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        // lw $3, 0($18)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addiu $3, $3, 3
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        // and $3, $3, $17
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
        // sw $3, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        // lw $4, 56($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        // lw $2, 0($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // sw $3, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // lw $3, 4($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // lw $5, 4($3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        bool __cond_00002a90 = (ctx->GetU64(3) == ctx->GetU64(0));
        // addu $4, $20, $2
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
        if (!__cond_00002a90) {
        // lw $6, 0($3)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
        ctx->SetU64(31, 2145344ul);
        sub_00463750(ctx, ram);
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        bool __cond_00002ad4 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!__cond_00002ad4) {
        // lw $3, 0($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($18)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // addu $2, $2, $3
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // sw $2, 0($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        // daddu $4, $0, $0
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool __cond_00002af8 = (ctx->GetU64(2) == ctx->GetU64(0));
        if (!__cond_00002af8) {
        // lw $4, 0($2)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // lw $2, 0($30)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
        // sw $4, 0($2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        // addiu $2, $2, 4
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        // sw $2, 0($30)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
        // lw $3, 0($23)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        // lhu $2, 8($16)
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
        // sh $2, 0($3)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // addiu $3, $3, 2
        ctx->SetS32(3, ctx->GetS32(3) + 2);
        // sw $3, 0($23)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(3));
        // lw $2, 0($22)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        // addiu $2, $2, 14
        ctx->SetS32(2, ctx->GetS32(2) + 14);
        // sw $2, 0($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
        }
        // lw $16, 0($16)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (ctx->GetU64(16) != ctx->GetU64(0)) {
        // lw $2, 4($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        continue;
        }
        break;
        }
        }
        // lw $4, 4($20)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        // lw $6, 44($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        // lw $2, 40($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        // addu $16, $6, $4
        ctx->SetS32(16, ctx->GetS32(6) + ctx->GetS32(4));
        // lw $5, 8($20)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
        // subu $7, $2, $4
        ctx->SetS32(7, ctx->GetS32(2) - ctx->GetS32(4));
        // daddu $6, $16, $0
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Reaching this point, $4 = [B2+4] = 28, so $16 is B1 + 28.
        ctx->SetU64(31, 2145484ul);
        // addu $4, $20, $4
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        // sub_0045D858 is given the source B2+28, the length [B2+8] = D + T (everything after the
        // header), the destination B1+28 and the room S − 28. This leaves the first 28 bytes of B1
        // free. For example, S = 256 gives 228 bytes of room.
        sub_0045D858(ctx, ram);
        // A positive result counts as success, and $4 becomes the header length 28. A zero or
        // negative result goes to the failure path.
        if (ctx->GetS64(2) > 0L) {
        // lw $4, 4($20)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        } else {
        // On failure, B2 is released through sub_003BD250 and sub_003BFF60.
        ctx->SetU64(31, 2145500ul);
        sub_003BD250(ctx, ram);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2145512ul);
        // daddu $5, $20, $0
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, 2145520ul);
        // B1, taken back from sp+44, is released next in the same two-step way.
        sub_003BD250(ctx, ram);
        // lw $5, 44($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        ctx->SetU64(31, 2145532ul);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // addiu $2, $0, -4
        ctx->SetS32(2, -4);
        // The constant 1 makes this exit unconditional, so the function returns -4.
        int __t_00002a40 = 1;
        if (__t_00002a40 != 0) {
        Epilogue(ctx, ram);
        return;
        }
        }
        // daddu $5, $20, $0
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // sw $2, 12($20)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(2));
        // daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The result length is stored at offset 12 of B2's header. Then 28 bytes are copied from
        // B2 to B1, so that B1 starts with the header followed by the output.
        ctx->SetU64(31, 2145560ul);
        // subu $4, $16, $4
        ctx->SetS32(4, ctx->GetS32(16) - ctx->GetS32(4));
        sub_00463750(ctx, ram);
        ctx->SetU64(31, 2145568ul);
        // B2 is no longer needed once its header has been copied, and it is released here.
        sub_003BD250(ctx, ram);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2145580ul);
        // daddu $5, $20, $0
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // lw $3, 44($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        // lw $2, 12($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        // daddu $4, $3, $0
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        // lw $5, 4($3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // sw $0, 16($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));
        // B1's word at +16 is cleared before sub_003D9878 is called with B1 and the length result
        // + 28.
        ctx->SetU64(31, 2145608ul);
        // addu $5, $2, $5
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        // The value returned by sub_003D9878 is stored back into B1 at +16.
        sub_003D9878(ctx, ram);
        // lw $5, 44($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        // sw $2, 16($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16, ctx->GetU32(2));
        // lw $4, 12($5)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        // lw $3, 4($5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // lw $6, 32($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        // $17 = [B1+12] + [B1+4] is the used length of B1, that is the output plus the 28-byte
        // header. A non-zero destination reloaded from sp+32 selects the copy path.
        bool __cond_00002bd8 = (ctx->GetU64(6) == ctx->GetU64(0));
        // addu $17, $4, $3
        ctx->SetS32(17, ctx->GetS32(4) + ctx->GetS32(3));
        if (!__cond_00002bd8) {
        // daddu $4, $6, $0
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        // lw $5, 44($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        // lw $6, 40($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        // With a destination, all S bytes of B1 are copied to it, and the result becomes 1.
        ctx->SetU64(31, 2145656ul);
        // daddiu $16, $0, 1
        ctx->SetS32(16, 1);
        sub_00463750(ctx, ram);
        } else {
        // lw $2, 28($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // lw $4, 60($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
        // lw $6, 40($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        // lw $3, 332($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332));
        // mult $4, $6
        long __product_00002c90 = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
        ctx->LO = (ulong)(int)__product_00002c90;
        ctx->HI = (ulong)(int)(__product_00002c90 >> 32);
        // $5 = (entry $5 − 1) × S, read back from sp+60 and sp+40. For example, an entry value of
        // 3 with S = 256 gives 512. This is then added to the word at offset 128 of [[$4+332]+4].
        ctx->SetS32(5, (int)__product_00002c90);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // lw $2, 4($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // lw $16, 128($2)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 128));
        ctx->SetU64(31, 2145704ul);
        // addu $16, $16, $5
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(5));
        // sub_0020E748 is called with the $4 object. Its result becomes the first argument of
        // sub_00206EB0.
        sub_0020E748(ctx, ram);
        // lw $3, 28($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // daddu $7, $16, $0
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        // lw $6, 44($29)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // lw $5, 332($3)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332));
        ctx->SetU64(31, 2145732ul);
        // daddu $8, $17, $0
        ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_00206EB0 receives that result, [$4+332], B1, the offset in $7 and the used length in
        // $8. Its return value becomes this function's result.
        sub_00206EB0(ctx, ram);
        // daddu $16, $2, $0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 2145744ul);
        // Both paths release B1 here.
        sub_003BD250(ctx, ram);
        // lw $5, 44($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44));
        ctx->SetU64(31, 2145756ul);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // Once B1 has been released, $2 takes the result kept in $16.
        sub_003BFF60(ctx, ram);
        // lw $4, 36($29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        // daddu $2, $16, $0
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // lw $5, 28($29)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        // addiu $3, $4, -1
        ctx->SetS32(3, ctx->GetS32(4) + -1);
        // sw $3, 304($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 304, ctx->GetU32(3));
        // The word at offset 304 has just been set back to its entry value: sp+36 held that value
        // plus one, and one is subtracted here.
        Epilogue(ctx, ram);

        // This is the shared exit. It reloads $16–$23 and $30 as 128-bit values and $31 as a
        // 64-bit value from the frame, pops the 224 bytes, and reports the return.
        static void Epilogue(CpuContext* ctx, byte* ram)
        {
        // lq $16, 208($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        // lq $17, 192($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        // lq $18, 176($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        // lq $19, 160($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        // lq $20, 144($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // lq $21, 128($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // lq $22, 112($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lq $23, 96($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq $30, 80($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // ld $31, 64($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        // addiu $29, $29, 224
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // OnReturn receives the $31 that was saved on entry, not any of the links set for the
        // inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
