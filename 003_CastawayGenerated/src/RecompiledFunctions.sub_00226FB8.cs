/*
 * Runs a translated routine that first calls sub_0025F4F0 on its incoming arguments and returns -1
 * at once if that call yields -1. Otherwise it reads the elements of the object in $4 one at a
 * time through sub_00261440, starting at a position built from that first result plus sub_00261F98
 * of $5, and stopping at sub_00261F98 of $4. After a leading 0x3A it collects a run of elements,
 * whose table entries have bit 0x4 set, into a scratch object at the frame base. It converts the
 * run through sub_00262CD8 and sub_003E0188 and stores it at the address in $8. A second run,
 * introduced by 0x3A or 0x2C, goes the same way to the address in $9. The final position minus the
 * first result is written through $7, and the first result is returned in $2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: $4 moves to $17, $5 to $16, $7 to $30 (count pointer), $8 to $22 and $9 to $23
    /// (output pointers). $4 and $5 are still unchanged when sub_0025F4F0 is called, so that call
    /// receives them as they came in.
    /// </summary>
    public static void sub_00226FB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00226FB8, ctx, ram)) return;
        // Reserves 0xC0 bytes: saved registers fill 0x20..0xBF, and 0x00..0x1F holds the scratch
        // object later passed as $4.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-0xC0);
        // sq $16,$176($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00B0, ctx->GetVec(16));
        // sq $17,$160($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00A0, ctx->GetVec(17));
        // daddu $16,$5,$0
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // sq $22,$80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050, ctx->GetVec(22));
        // daddu $17,$4,$0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $23,$64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040, ctx->GetVec(23));
        // daddu $22,$8,$0
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        // sq $30,$48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030, ctx->GetVec(30));
        // daddu $23,$9,$0
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        // sq $20,$112($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0070, ctx->GetVec(20));
        // sq $18,$144($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0090, ctx->GetVec(18));
        // sq $19,$128($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0080, ctx->GetVec(19));
        // sq $21,$96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0060, ctx->GetVec(21));
        // sd $31,$32($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0020, ctx->GetU64(31));
        // $31 is set by hand to the address the jal would link. The delay-slot move into $30 is
        // placed before the call, so the callee sees it as the hardware would.
        ctx->SetU64(31, 0x226FFC);
        // daddu $30,$7,$0
        ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
        // jal 0x25f4f0
        sub_0025F4F0(ctx, ram);
        // daddu $20,$2,$0
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // lui $2,0xffff
        ctx->SetS32(2, unchecked((int)0xFFFF0000));
        // ori $2,$2,0xffff
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFF);
        // beq $20,$2
        if (ctx->GetU64(20) == ctx->GetU64(2))
        {
            // lui $2,0xffff
            ctx->SetS32(2, unchecked((int)0xFFFF0000));
            // ori $2,$2,0xffff
            ctx->SetU64(2, ctx->GetU64(2) | 0xFFFF);
            // beq $0,$0
            if (unchecked((int)0 == (int)0))
            {
                // lui 0xffff followed by ori 0xffff builds all ones, so the test catches a -1
                // result. That -1 is returned in $2 through L5, which skips every output store.
                goto L5;
            }
        }
        // The new $16 is the first result plus sub_00261F98 of the original $5, as a 32-bit
        // wrapping add. For example, 10 + 3 gives start position 13.
        ctx->SetU64(31, 0x227024);
        // daddu $4,$16,$0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // jal 0x261f98
        sub_00261F98(ctx, ram);
        // addu $16,$20,$2
        ctx->SetS32(16, (int)(uint)((int)ctx->GetU32(20) + (int)ctx->GetU32(2)));
        // $19 = sub_00261F98 of $17 is the exclusive limit for every position read below.
        ctx->SetU64(31, 0x227030);
        // daddu $4,$17,$0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // jal 0x261f98
        sub_00261F98(ctx, ram);
        // daddu $19,$2,$0
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // addiu $2,$0,-1
        ctx->SetS32(2, unchecked((int)0xFFFFFFFF));
        // slt $3,$16,$19
        ctx->SetU64(3, (ulong)(ctx->GetS64(16) < ctx->GetS64(19) ? 1 : 0));
        // sw $2,0($22)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), (uint)(ctx->GetU32(2)));
        // The flag is taken before the store to $23 because that store sits in the branch delay
        // slot. Both outputs are preset to -1, so a missing part leaves -1. If the start is not
        // below the limit, nothing is read and only the count is written.
        bool branchTaken0xF4 = ctx->GetU64(3) == ctx->GetU64(0);
        // sw $2,0($23)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), (uint)(ctx->GetU32(2)));
        // bne $3,$0
        if (!branchTaken0xF4)
        {
            // daddu $4,$17,$0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The element at the start position must equal 0x3A. Otherwise the count is stored
            // without consuming anything and both outputs stay -1.
            ctx->SetU64(31, 0x227054);
            // daddu $5,$16,$0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x261440
            sub_00261440(ctx, ram);
            // addiu $3,$0,0x3a
            ctx->SetS32(3, unchecked((int)0x0000003A));
            // The flag is captured first because the delay-slot subu overwrites $3 with the count
            // that L4 stores.
            bool branchTaken0x10C = !(ctx->GetU64(2) == ctx->GetU64(3));
            // subu $3,$16,$20
            ctx->SetS32(3, (int)((int)ctx->GetU32(16) - (int)ctx->GetU32(20)));
            // bne $2,$3
            if (branchTaken0x10C)
            {
                goto L4;
            }
            // daddu $4,$29,$0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
            // ori $5,$29,0x8
            ctx->SetU64(5, ctx->GetU64(29) | 0x8);
            // addiu $6,$0,0x10
            ctx->SetS32(6, unchecked((int)0x00000010));
            // sub_00262B80 gets the frame-base object, $5 = $29|8 (equal to $29+8 while $29 is
            // 16-byte aligned) and $6 = 16. The delay slot moves $16 past the 0x3A.
            ctx->SetU64(31, 0x227074);
            // addiu $16,$16,1
            ctx->SetS32(16, (int)ctx->GetU32(16) + 1);
            // jal 0x262b80
            sub_00262B80(ctx, ram);
            // lui $3,0x51
            ctx->SetS32(3, unchecked((int)0x00510000));
            // addiu $21,$3,-27607
            ctx->SetS32(21, (int)ctx->GetU32(3) + -27607);
            // beq $0,$0
            if (unchecked((int)0 == (int)0))
            {
                // $21 = 0x510000 + (-27607) = 0x509429, the base of a byte table. Control enters
                // the loop at its test L1 before any body runs.
                goto L1;
            }
            // Loop body: re-reads the current element, advances, and passes its low byte
            // sign-extended to sub_00263040 with the frame object. For example, 0xE9 becomes -23.
            L0:
            ctx->SetU64(31, 0x227088);
            // daddu $4,$17,$0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x261440
            sub_00261440(ctx, ram);
            // addiu $16,$16,1
            ctx->SetS32(16, (int)ctx->GetU32(16) + 1);
            // sll $2,$2,0x18
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
            // daddu $4,$29,$0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
            ctx->SetU64(31, 0x22709C);
            // sra $5,$2,0x18
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            // jal 0x263040
            sub_00263040(ctx, ram);
            // Loop test: stops at the limit. $18 keeps this bound result so the code after the
            // loop can tell whether input ran out.
            L1:
            // slt $18,$16,$19
            ctx->SetU64(18, (ulong)(ctx->GetS64(16) < ctx->GetS64(19) ? 1 : 0));
            bool branchTaken0x1B4 = ctx->GetU64(18) == ctx->GetU64(0);
            // daddu $4,$17,$0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // bne $18,$0
            if (!branchTaken0x1B4)
            {
                ctx->SetU64(31, 0x2270B0);
                // daddu $5,$16,$0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x261440
                sub_00261440(ctx, ram);
                // sltiu $2,$2,0x100
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 256 ? 1 : 0));
                bool branchTaken0x1C8 = ctx->GetU64(2) == ctx->GetU64(0);
                // daddu $4,$17,$0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // bne $2,$0
                if (!branchTaken0x1C8)
                {
                    ctx->SetU64(31, 0x2270C4);
                    // daddu $5,$16,$0
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal 0x261440
                    sub_00261440(ctx, ram);
                    // addu $2,$2,$21
                    ctx->SetS32(2, (int)(uint)((int)ctx->GetU32(2) + (int)ctx->GetU32(21)));
                    // lbu $3,0($2)
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
                    // andi $3,$3,0x4
                    ctx->SetU64(3, ctx->GetU64(3) & 0x4);
                    // Only elements whose table byte has bit 0x4 set join the run. Any other
                    // element ends it with the position left on that element.
                    bool branchTaken0x1E4 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // daddu $5,$16,$0
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // bne $3,$0
                    if (branchTaken0x1E4)
                    {
                        goto L0;
                    }
                }
            }
            // A zero from sub_00262BB0 leaves the $8 output at -1. A nonzero result has the object
            // converted by sub_00262CD8, then by sub_003E0188, and stored there.
            ctx->SetU64(31, 0x2270E0);
            // daddu $4,$29,$0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
            // jal 0x262bb0
            sub_00262BB0(ctx, ram);
            // beq $2,$0
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x2270F0);
                // daddu $4,$29,$0
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
                // jal 0x262cd8
                sub_00262CD8(ctx, ram);
                ctx->SetU64(31, 0x2270F8);
                // daddu $4,$2,$0
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // jal 0x3e0188
                sub_003E0188(ctx, ram);
                // sw $2,0($22)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), (uint)(ctx->GetU32(2)));
            }
            // A zero $18 means the first run stopped at the limit, so there is no second part and
            // the count is stored.
            bool branchTaken0x204 = ctx->GetU64(18) == ctx->GetU64(0);
            // subu $3,$16,$20
            ctx->SetS32(3, (int)((int)ctx->GetU32(16) - (int)ctx->GetU32(20)));
            // beq $18,$0
            if (branchTaken0x204)
            {
                goto L4;
            }
            // daddu $4,$17,$0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The element after the first run must be 0x3A or 0x2C to start a second part.
            // Otherwise the count is stored with the position on that element.
            ctx->SetU64(31, 0x227110);
            // daddu $5,$16,$0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x261440
            sub_00261440(ctx, ram);
            // addiu $3,$0,0x3a
            ctx->SetS32(3, unchecked((int)0x0000003A));
            // bne $2,$3
            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
            {
                // daddu $4,$17,$0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x227124);
                // daddu $5,$16,$0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x261440
                sub_00261440(ctx, ram);
                // addiu $3,$0,0x2c
                ctx->SetS32(3, unchecked((int)0x0000002C));
                bool branchTaken0x234 = !(ctx->GetU64(2) == ctx->GetU64(3));
                // subu $3,$16,$20
                ctx->SetS32(3, (int)((int)ctx->GetU32(16) - (int)ctx->GetU32(20)));
                // bne $2,$3
                if (branchTaken0x234)
                {
                    goto L4;
                }
            }
            // sub_00262BD0 is called on the same frame object before the second run, and $16 steps
            // past the separator. $18 is reused for the table base 0x509429 because its bound flag
            // is no longer needed.
            ctx->SetU64(31, 0x22713C);
            // daddu $4,$29,$0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
            // addiu $16,$16,1
            ctx->SetS32(16, (int)ctx->GetU32(16) + 1);
            // jal 0x262bd0
            sub_00262BD0(ctx, ram);
            // lui $2,0x51
            ctx->SetS32(2, unchecked((int)0x00510000));
            // addiu $18,$2,-27607
            ctx->SetS32(18, (int)ctx->GetU32(2) + -27607);
            // beq $0,$0
            if (unchecked((int)0 == (int)0))
            {
                goto L3;
            }
            // Same loop as L0/L1, with the bound result held in $2 and the table base in $18.
            L2:
            ctx->SetU64(31, 0x227150);
            // daddu $4,$17,$0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // jal 0x261440
            sub_00261440(ctx, ram);
            // addiu $16,$16,1
            ctx->SetS32(16, (int)ctx->GetU32(16) + 1);
            // sll $2,$2,0x18
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
            // daddu $4,$29,$0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
            ctx->SetU64(31, 0x227164);
            // sra $5,$2,0x18
            ctx->SetS32(5, ctx->GetS32(2) >> 24);
            // jal 0x263040
            sub_00263040(ctx, ram);
            L3:
            // slt $2,$16,$19
            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(19) ? 1 : 0));
            bool branchTaken0x2DC = ctx->GetU64(2) == ctx->GetU64(0);
            // daddu $4,$17,$0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // bne $2,$0
            if (!branchTaken0x2DC)
            {
                ctx->SetU64(31, 0x227178);
                // daddu $5,$16,$0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // jal 0x261440
                sub_00261440(ctx, ram);
                // sltiu $2,$2,0x100
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 256 ? 1 : 0));
                bool branchTaken0x2F0 = ctx->GetU64(2) == ctx->GetU64(0);
                // daddu $4,$17,$0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // bne $2,$0
                if (!branchTaken0x2F0)
                {
                    ctx->SetU64(31, 0x22718C);
                    // daddu $5,$16,$0
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // jal 0x261440
                    sub_00261440(ctx, ram);
                    // addu $2,$2,$18
                    ctx->SetS32(2, (int)(uint)((int)ctx->GetU32(2) + (int)ctx->GetU32(18)));
                    // lbu $3,0($2)
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
                    // andi $3,$3,0x4
                    ctx->SetU64(3, ctx->GetU64(3) & 0x4);
                    bool branchTaken0x30C = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // daddu $5,$16,$0
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // bne $3,$0
                    if (branchTaken0x30C)
                    {
                        goto L2;
                    }
                }
            }
            // A zero result here skips the conversion, so the $9 output keeps -1.
            ctx->SetU64(31, 0x2271A8);
            // daddu $4,$29,$0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
            // jal 0x262bb0
            sub_00262BB0(ctx, ram);
            bool branchTaken0x328 = ctx->GetU64(2) == ctx->GetU64(0);
            // subu $3,$16,$20
            ctx->SetS32(3, (int)((int)ctx->GetU32(16) - (int)ctx->GetU32(20)));
            // beq $2,$0
            if (branchTaken0x328)
            {
                goto L4;
            }
            ctx->SetU64(31, 0x2271B8);
            // daddu $4,$29,$0
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + 0x0000));
            // jal 0x262cd8
            sub_00262CD8(ctx, ram);
            ctx->SetU64(31, 0x2271C0);
            // daddu $4,$2,$0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x3e0188
            sub_003E0188(ctx, ram);
            // sw $2,0($23)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), (uint)(ctx->GetU32(2)));
        }
        // subu $3,$16,$20
        ctx->SetS32(3, (int)((int)ctx->GetU32(16) - (int)ctx->GetU32(20)));
        // Every path except the -1 exit stores $16 - $20 through $30 and returns $20. For example,
        // a first result of 10 and a final position of 17 writes 7.
        L4:
        // daddu $2,$20,$0
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        // sw $3,0($30)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), (uint)(ctx->GetU32(3)));
        // Restores the callee-saved registers and $31 from the frame; the -1 exit enters here
        // directly.
        L5:
        // lq $16,$176($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00B0));
        // lq $17,$160($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00A0));
        // lq $18,$144($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0090));
        // lq $19,$128($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0080));
        // lq $20,$112($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0070));
        // lq $21,$96($29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
        // lq $22,$80($29)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0050));
        // lq $23,$64($29)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0040));
        // lq $30,$48($29)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0030));
        // ld $31,$32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0020));
        // addiu $29,$29,0xc0
        ctx->SetS32(29, (int)ctx->GetU32(29) + 0x000000C0);
        // Releases the frame and hands control to the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
