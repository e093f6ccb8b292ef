/*
 * Runs one translated MIPS routine on the emulated CPU context and RAM. It takes an object pointer
 * in $4 and reads a 32-bit count at offset 0x168 of that object. If the count is zero it returns 0
 * in $2 without calling anything. Otherwise it calls sub_00344028 with count*4 and returns that
 * call's result. Between those two calls it walks the element array whose address sits at offset
 * 0x164, calls a function reached through each element, and on a nonzero result writes through a
 * moving cursor with sub_003D6990 and sub_0047CA6C. Callee-saved $16–$23 and $31 are spilled to a
 * 0x90-byte stack frame on entry and restored before control leaves through
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register roles across the body: $21 keeps the incoming object, $19 points at its field
        /// block at +0x164, $18 holds the count read once at entry, $16 is the loop index, $20
        /// keeps the result of sub_00344028, and $17 is a cursor that starts equal to $20 and moves
        /// forward.
        /// </summary>
        public static void sub_002CBF20(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry address, the method returns at once, before
            // the stack frame is built, so no register or RAM is touched here.
            if (RuntimeDispatcher.CheckEntry(0x002CBF20, ctx, ram))
                return;

            // addiu $sp, $sp, -0x90
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
            // sq $21, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(21));
            // sq $19, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
            // daddu $21, $4, $0
            ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            // sq $16, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
            // addiu $19, $21, 0x164
            ctx->SetS32(19, (int)(ctx->GetS64(21) + 356));
            // sq $17, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
            // sq $20, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
            // sq $22, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(22));
            // sq $23, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(23));
            // sd $31, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // sq $18, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
            // lw $18, 0x4($19)
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            // beq $18, $0
            bool branchCondition_beq_18_0 = ((ctx->GetU64(18) == ctx->GetU64(0)));
            // sll $4, $18, 2
            ctx->SetS32(4, (int)((ctx->GetU32(18) << 2)));
            // The branch test is captured before the delay-slot sll runs, so $4 = count<<2 is set
            // on both paths; for example, a count of 5 leaves 20 in $4. The zero path only clears
            // $2 and falls through to the epilogue.
            if (branchCondition_beq_18_0)
            {
                // or $2, $0, $0
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // ori $31, $0, 0x2cbf6c
                ctx->SetU64(31, (ulong)(0 | 2932588));
                // daddu $16, $0, $0
                ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // jal 0x344028
                sub_00344028(ctx, ram);
                // daddu $20, $2, $0
                ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // lui $5, 0x4d
                ctx->SetS32(5, 0x4D << 16);
                // addiu $5, $5, -0x880
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -2176));
                // ori $31, $0, 0x2cbf80
                ctx->SetU64(31, (ulong)(0 | 2932608));
                // daddu $4, $20, $0
                ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                // jal 0x47c954
                sub_0047C954(ctx, ram);
                // blez $18
                bool branchCondition_blez_18 = ctx->GetS64(18) <= 0;
                // daddu $17, $20, $0
                ctx->SetU64(17, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                // Before this test, sub_0047C954 has received $20 in $4 and the constant 0x4D0000
                // - 0x880 = 0x4CF780 in $5. blez compares the count as a signed 64-bit value, and
                // SetS32 sign-extends the loaded word. A count with its top bit set therefore
                // skips the loop, yet $2 still returns $20.
                if (!branchCondition_blez_18)
                {
                    // lui $23, 0x4d
                    ctx->SetS32(23, 0x4D << 16);
                    // lui $22, 0x4d
                    ctx->SetS32(22, 0x4D << 16);
                    // lw $3, 0x164($21)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 356)));
                    // The iteration count comes from $18, fixed at entry. Both $23 and $22 hold
                    // 0x4D0000 as bases for the two addresses chosen later. $3 is reloaded from
                    // offset 0x164 only when another pass follows, because bnel runs its delay
                    // slot only when the branch is taken.
                    while (true)
                    {
                        // beq $3, $0
                        bool branchCondition_beq_3_0 = ((ctx->GetU64(3) == ctx->GetU64(0)));
                        // daddu $5, $0, $0
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        // $5 stays 0 unless the array pointer is nonzero and the index is below
                        // the count reread from +0x168 on every pass. That comparison is unsigned,
                        // unlike the signed loop bound.
                        if (!branchCondition_beq_3_0)
                        {
                            // lw $2, 0x4($19)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                            // sltu $2, $16, $2
                            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                            // beq $2, $0
                            bool branchCondition_beq_2_0 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                            // sll $2, $16, 2
                            ctx->SetS32(2, (int)((ctx->GetU32(16) << 2)));
                            // The element address is index*4 plus the array base; for example,
                            // index 3 with base B loads the word at B+12.
                            if (!branchCondition_beq_2_0)
                            {
                                // addu $2, $2, $3
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                                // lw $5, 0x0($2)
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                            }
                        }
                        // lw $3, 0x4($5)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        // lh $4, 0x58($3)
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 88))));
                        // lw $2, 0x5c($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 92)));
                        // ori $31, $0, 0x2cbfcc
                        ctx->SetU64(31, (ulong)(0 | 2932684));
                        // addu $4, $5, $4
                        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                        // jalr $2
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                        // beq $2, $0
                        bool branchCondition_beq_2_0_result = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        // slti $2, $16, 0xa
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < 10 ? 1 : 0));
                        // The indirect call takes the word at offset 4 of the element as a table,
                        // adds the signed halfword at table+0x58 to the element to form $4, and
                        // jumps to the address stored at table+0x5c. $31 is set first so the
                        // callee returns into this loop. slti then overwrites $2 only after the
                        // zero test has been saved, so a zero result skips straight to the index
                        // increment.
                        if (!branchCondition_beq_2_0_result)
                        {
                            // bne $2, $0
                            bool branchCondition_bne_2_0 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                            // addiu $5, $23, 0xf38
                            ctx->SetS32(5, (int)(ctx->GetS32(23) + 3896));
                            // An index below 10 selects 0x4D0000 + 0xF38 = 0x4D0F38; any other
                            // index selects 0x4D0F40 (index 12, for example). That address goes to
                            // sub_003D6990 together with the cursor in $4 and the index in $6.
                            // sub_0047CA6C is then called on the cursor, and its return value in
                            // $2 is added to $17.
                            if (!branchCondition_bne_2_0)
                            {
                                // addiu $5, $22, 0xf40
                                ctx->SetS32(5, (int)(ctx->GetS32(22) + 3904));
                            }
                            // daddu $4, $17, $0
                            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            // ori $31, $0, 0x2cbfec
                            ctx->SetU64(31, (ulong)(0 | 2932716));
                            // daddu $6, $16, $0
                            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            // jal 0x3d6990
                            sub_003D6990(ctx, ram);
                            // ori $31, $0, 0x2cbff4
                            ctx->SetU64(31, (ulong)(0 | 2932724));
                            // daddu $4, $17, $0
                            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                            // jal 0x47ca6c
                            sub_0047CA6C(ctx, ram);
                            // addu $17, $17, $2
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                        }
                        // addiu $16, $16, 1
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                        // slt $2, $16, $18
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                        // bnel $2, $0
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        // lw $3, 0x164($21)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 356)));
                    }
                }
                // or $2, $20, $0
                ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            }

            // lq $16, 0x80($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            // lq $17, 0x70($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            // lq $18, 0x60($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            // lq $19, 0x50($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            // lq $20, 0x40($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            // lq $21, 0x30($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            // lq $22, 0x20($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            // lq $23, 0x10($sp)
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // ld $31, 0x0($sp)
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)))));
            // addiu $sp, $sp, 0x90
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
            // jr $ra
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // OnReturn receives the $31 just reloaded from the frame; $2 still holds either 0 or
            // $20, because none of the restores write it.
            return;
        }
    }
}
