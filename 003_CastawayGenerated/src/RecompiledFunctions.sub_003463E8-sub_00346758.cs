/*
 * Implements a run of small MIPS-style routines that work on a shared CpuContext register file and
 * a flat RAM byte array. Arguments arrive in registers 4 to 7 (and $f12), results leave in
 * register 2, and register 29 is the stack pointer. Most routines treat register 4 as a pointer to
 * one structure and read or write fixed word offsets in it, such as the bit flag at 672, the state
 * at 684, the pointer slot at 600 and the float accumulators at 652 and 656. Nested calls go
 * straight to other static methods, and each routine ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Routines that call others first save register 31 and any of
 * registers 16 to 18 (and $f20) they use in a stack frame, then restore them before returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003463E8(CpuContext* ctx, byte* ram)
    {
        // Returns at once when RuntimeDispatcher.CheckEntry reports true for this address; every
        // routine below starts with the same check.
        if (RuntimeDispatcher.CheckEntry(0x3463E8, ctx, ram)) return;
        // Opens a 48-byte frame. Registers 16 and 17 are saved as full 128-bit values at 32 and
        // 16, and register 31 at 0, so all three can be restored exactly before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
        ctx->SetS32(2, 2); // addiu $2, $zero, 2
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17, 16($29)
        // Register 16 keeps the structure pointer from register 4 for the whole routine, because
        // register 4 is reused for call arguments later.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // Nothing is changed when the word at 684 equals 2; execution then drops straight to the
        // epilogue.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 684u)); // lw $3, 684($16)
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            // The xor with 1 followed by the mask leaves 1 only when bit 0 of the word at 672 is
            // clear. If bit 0 is set, for example when the word is 3, the result is 0 and the
            // routine changes nothing.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 672u)); // lw $2, 672($16)
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul); // xori $2, $2, 1
            ctx->SetU64(2, ctx->GetU64(2) & 1ul); // andi $2, $2, 1
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                bool updateState = true;
                // When register 5 is non-null, the value for offset 588 is the word at 72 in the
                // block register 5 points to, plus 16; a word of 0x100 gives 0x110.
                bool branchTaken_34645C = ctx->GetU64(5) != ctx->GetU64(0);
                if (branchTaken_34645C)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 72u)); // lw $2, 72($5)
                    // 0x00346454: addiu $2, $2, 16
                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                }
                else
                {
                    // Without register 5, the fallback value is the structure's own address plus
                    // 192.
                    bool branchTaken_346470 = ctx->GetU64(6) != ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(16) + 192); // addiu $2, $16, 192
                    // With both register 5 and register 6 zero, 588 and 592 are both cleared and
                    // all of the later updates are skipped.
                    if (!branchTaken_346470)
                    {
                        // 0x00346460: sw $zero, 592($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 592u, ctx->GetU32(0));
                        // 0x00346468: sw $zero, 588($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 588u, ctx->GetU32(0));
                        updateState = false;
                    }
                }
                if (updateState)
                {
                    // Offset 592 takes register 6 when it is non-zero and otherwise the structure
                    // address plus 192. So with register 5 set and register 6 zero, 588 and 592
                    // end up holding different values.
                    bool branchTaken_346478 = ctx->GetU64(6) == ctx->GetU64(0);
                    // 0x00346470: sw $2, 588($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 588u, ctx->GetU32(2));
                    if (!branchTaken_346478)
                    {
                        // 0x00346478: sw $6, 592($16)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 592u, ctx->GetU32(6));
                    }
                    else
                    {
                        // Register 2 is recomputed here because on the register-5 path it still
                        // holds the value just written to 588.
                        ctx->SetS32(2, ctx->GetS32(16) + 192); // addiu $2, $16, 192
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 592u, ctx->GetU32(2)); // sw $2, 592($16)
                    }
                    // Clearing 600 empties the slot that sub_00346528 fills and sub_003465B0
                    // reads, so sub_003465B0 updates nothing until sub_00346528 stores a pointer
                    // there again.
                    ctx->SetS32(2, 1); // addiu $2, $zero, 1
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 676u)); // lw $3, 676($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 712u, ctx->GetU32(2)); // sw $2, 712($16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 660u, ctx->GetU32(0)); // sw $zero, 660($16)
                    // The call chain below runs only when the word at 676 is zero, so once a
                    // non-zero result has been stored there, later calls leave it alone.
                    bool branchTaken_3464B0 = ctx->GetU64(3) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 600u, ctx->GetU32(0)); // sw $zero, 600($16)
                    if (!branchTaken_3464B0)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 596u)); // lw $2, 596($16)
                        // Register 17 is loaded with a fixed base before the 596 test. The word at
                        // base plus 1664 is passed as register 4 to each of the next three calls.
                        ctx->SetS32(17, 4849664); // lui $17, 74
                        bool branchTaken_3464D0 = ctx->GetU64(2) == ctx->GetU64(0);
                        // A zero word at 596 skips the whole chain.
                        if (!branchTaken_3464D0)
                        {
                            // Register 31 is loaded with the address the callee will see as its
                            // return address; the same pattern comes before every direct call in
                            // these routines.
                            ctx->SetU64(31, 3433604ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1664u)); // lw $4, 1664($17)
                            sub_00411188(ctx, ram); // jal 0x411188
                            // Only a non-zero result from sub_00411188 lets the chain continue.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 3433620ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1664u)); // lw $4, 1664($17)
                                sub_004111B8(ctx, ram); // jal 0x4111B8
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1664u)); // lw $4, 1664($17)
                                ctx->SetU64(31, 3433632ul);
                                // The result of sub_004111B8 becomes the second argument of
                                // sub_00411190.
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // addu $5, $2, $zero
                                sub_00411190(ctx, ram); // jal 0x411190
                                bool branchTaken_34655C = ctx->GetU64(2) == ctx->GetU64(0);
                                // Register 6 gets its upper half here whether or not the branch is
                                // taken; the low half is added only on the call path.
                                ctx->SetS32(6, 5046272); // lui $6, 77
                                if (!branchTaken_34655C)
                                {
                                    // sub_00462CF0 receives the sub_00411190 result in register 4,
                                    // two fixed values in registers 5 and 6, and 100 in register
                                    // 7. Its register 2 result is stored at 676, and a zero result
                                    // leaves 676 zero, so the chain is tried again on a later
                                    // call.
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu $4, $2, $zero
                                    ctx->SetS32(6, ctx->GetS32(6) + 28952); // addiu $6, $6, 28952
                                    ctx->SetS32(5, 983040); // lui $5, 15
                                    ctx->SetU64(31, 3433660ul);
                                    ctx->SetS32(7, 100); // addiu $7, $zero, 100
                                    sub_00462CF0(ctx, ram); // jal 0x462CF0
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 676u, ctx->GetU32(2)); // sw $2, 676($16)
                                }
                            }
                        }
                    }
                }
            }
        }
        // Restores registers 16, 17 and 31 from the frame and releases its 48 bytes. Register 2 is
        // not reset, so it holds whatever the last executed step left there.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_003464D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3464D8, ctx, ram)) return;
        ctx->SetS32(2, 2); // addiu $2, $zero, 2
        // Stores the raw bits of the float argument in $f12 at 604 without conversion, then sets
        // the word at 688 to 2. Register 2 also returns 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 604u, ctx->GetFpuBits(12)); // swc1 $f12, 604($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 688u, ctx->GetU32(2)); // sw $2, 688($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_003464F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3464F0, ctx, ram)) return;
        // Returns the word at offset 584 of the structure in register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 584u)); // lw $2, 584($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_003464F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3464F8, ctx, ram)) return;
        // Releases 80 bytes of stack and continues into sub_00346500 without touching register 31,
        // so sub_00346500 returns directly to this routine's caller.
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu $29, $29, 80
        sub_00346500(ctx, ram); // j 0x346500
    }

    public static void sub_00346500(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346500, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -16
        // Forwards to sub_003ED388 with register 4 advanced 384 bytes into the structure, register
        // 6 set to 2 and register 7 set to 0. Register 5 passes through unchanged, and the
        // callee's register 2 is left as the result.
        ctx->SetS32(4, ctx->GetS32(4) + 384); // addiu $4, $4, 384
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(6, 2); // addiu $6, $zero, 2
        ctx->SetU64(31, 3433752ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // addu $7, $zero, $zero
        sub_003ED388(ctx, ram); // jal 0x3ED388
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346528, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq $17, 16($29)
        // Keeps the structure in register 16 and the second argument, itself a pointer, in
        // register 17, so both survive the call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // addu $17, $5, $zero
        ctx->SetU64(31, 3433800ul);
        // sub_003108F0 is called with the structure in register 4 and, in register 5, the first
        // word of the block that the second argument points to.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw $5, 0($17)
        sub_003108F0(ctx, ram); // jal 0x3108F0
        // The test uses the callee's result before register 2 is overwritten with 1. A non-zero
        // result stores the block pointer at 600 and returns 1; a zero result leaves 600 unchanged
        // and returns 0.
        bool branchTaken_346574 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1); // addiu $2, $zero, 1
        if (!branchTaken_346574)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 600u, ctx->GetU32(17)); // sw $17, 600($16)
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or $2, $zero, $zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $16, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $17, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346570, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu $29, $29, -16
        // Only wraps sub_003465B0 with the same arguments, saving and restoring register 31 around
        // the call in a 16-byte frame.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(31, 3433856ul);
        sub_003465B0(ctx, ram); // jal 0x3465B0
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu $29, $29, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346590, ctx, ram)) return;
        // Uses the same bit-0 test of the word at 672 as sub_003463E8. The word from register 5 is
        // stored at 716 only while bit 0 is clear, and register 2 returns 1 when it was stored and
        // 0 when it was not.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 672u)); // lw $2, 672($4)
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul); // xori $2, $2, 1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul); // andi $2, $2, 1
        bool branchTaken_3465A8 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!branchTaken_3465A8)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 716u, ctx->GetU32(5)); // sw $5, 716($4)
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_003465B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3465B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // addiu $29, $29, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq $16, 16($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $zero
        // $f20 is callee-saved and carries the whole-number part across the call to sub_00311570,
        // so its old bits are saved at 32 and reloaded at the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20)); // swc1 $f20, 32($29)
        // With no block pointer at 600 (see sub_00346528 and the clear in sub_003463E8), nothing
        // is updated.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 600u)); // lw $5, 600($16)
        bool branchTaken_346634 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, 5308416); // lui $3, 81
        if (!branchTaken_346634)
        {
            // $f3 gets a fixed float bit pattern. The float at 152 of the object named by a fixed
            // global word is scaled by it, and the result is then scaled by a second float read
            // from another fixed address.
            ctx->SetS32(1, 1148846080); // lui $1, 17530
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384u)); // lw $4, -22912($3)
            ctx->SetS32(2, 4849664); // lui $2, 74
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152u)); // lwc1 $f0, 152($4)
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 652u)); // lwc1 $f1, 652($16)
            ctx->F[0] = Mul(ctx->F[0], ctx->F[3]); // mul.s $f0, $f0, $f3
            ctx->F[2] = Mul(ctx->F[2], ctx->F[0]); // mul.s $f2, $f2, $f0
            // The scaled step is added to the accumulator at 652, and the sum is split into an
            // integer part in register 7 and a remainder. For example, an accumulator of 0.25 plus
            // a step of 2.0 gives 2.25; register 7 becomes 2, $f20 becomes 2.0, and 0.25 is
            // written back to 652.
            ctx->F[1] = Add(ctx->F[1], ctx->F[2]); // add.s $f1, $f1, $f2
            ctx->SetFpuBits(0, (uint)CvtWS(ctx->F[1])); // cvt.w.s $f0, $f1
            ctx->SetS32(7, (int)ctx->GetFpuBits(0)); // mfc1 $7, $f0
            ctx->SetFpuBits(20, ctx->GetU32(7)); // mtc1 $7, $f20
            ctx->F[20] = CvtSW((int)ctx->GetFpuBits(20)); // cvt.s.w $f20, $f20
            ctx->F[1] = Sub(ctx->F[1], ctx->F[20]); // sub.s $f1, $f1, $f20
            // The remainder is stored even when the integer part is zero, so small steps build up
            // at 652 over repeated calls.
            bool branchTaken_3465FC = ctx->GetU64(7) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 652u, ctx->GetFpuBits(1)); // swc1 $f1, 652($16)
            if (!branchTaken_3465FC)
            {
                // Register 6 gets the integer form of the float at 656. Registers 4, 5 and 7 pass
                // the structure, the block pointer from 600 and the integer part to sub_00311570.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 656u)); // lwc1 $f0, 656($16)
                ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0])); // cvt.w.s $f1, $f0
                ctx->SetS32(6, (int)ctx->GetFpuBits(1)); // mfc1 $6, $f1
                ctx->SetU64(31, 3434028ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $4, $16, $zero
                sub_00311570(ctx, ram); // jal 0x311570
                // 656 is re-read after the call and advanced by $f20, the integer part converted
                // back to float; in the example above it grows by 2.0.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 656u)); // lwc1 $f0, 656($16)
                ctx->F[0] = Add(ctx->F[0], ctx->F[20]); // add.s $f0, $f0, $f20
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 656u, ctx->GetFpuBits(0)); // swc1 $f0, 656($16)
            }
        }
        // Restores register 16, register 31 and $f20, then frees the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $16, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)); // lwc1 $f20, 32($29)
        ctx->SetS32(29, ctx->GetS32(29) + 48); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346650, ctx, ram)) return;
        ctx->SetS32(2, 1); // addiu $2, $zero, 1
        // Normalizes the flag at 668: only an argument of exactly 1 stores 1, and any other value,
        // such as 2 or -1, stores 0. Register 2 is 1 on both paths.
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 668u, ctx->GetU32(5)); // sw $5, 668($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
            return;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 668u, ctx->GetU32(0)); // sw $zero, 668($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346670, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 668u)); // lw $2, 668($4)
        // Returns 1 when the word at 668 is exactly 1 and 0 otherwise. The xor yields zero only
        // for 1, and the unsigned less-than-1 test turns that zero into 1.
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul); // xori $2, $2, 1
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346690, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64); // addiu $29, $29, -64
        ctx->SetS32(2, 5308416); // lui $2, 81
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16)); // sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); // sq $17, 32($29)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $16, $4, $zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18)); // sq $18, 16($29)
        // Register 17 holds a fixed global base for the whole routine and is passed as register 4
        // to both sub_0034A450 calls.
        ctx->SetS32(17, ctx->GetS32(2) + 19760); // addiu $17, $2, 19760
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)); // lw $3, 0($16)
        bool branchTaken_3467A0 = ctx->GetU64(3) == ctx->GetU64(0);
        // The word at base plus 400 is captured in register 18 before any call. The final
        // sub_0034A450 call therefore receives that earlier value even if the first call changes
        // the word.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u)); // lw $18, 400($17)
        // The middle block runs only when the first word of the structure in register 4 is a
        // non-null pointer.
        if (!branchTaken_3467A0)
        {
            // The first call passes the word at base plus 464 as its second argument.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 464u)); // lw $5, 464($17)
            ctx->SetU64(31, 3434184ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $zero
            sub_0034A450(ctx, ram); // jal 0x34A450
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)); // lw $5, 0($16)
            // Through the pointer at 1924 of the referenced object, a signed halfword at 16 is
            // added to the object address to form register 4, and the word at 20 is the address
            // called through RuntimeDispatcher.CallIndirect. For example, an object at 0x1000 with
            // a halfword of -8 passes 0xFF8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1924u)); // lw $2, 1924($5)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)); // lh $4, 16($2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)); // lw $3, 20($2)
            uint branchTarget_346784 = ctx->GetU32(3);
            ctx->SetU64(31, 3434208ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(branchTarget_346784, ctx, ram); // jalr $3
            // After the indirect call, the float at 1804 of the object is copied to base plus 532.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)); // lw $2, 0($16)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1804u)); // lwc1 $f0, 1804($2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 532u, ctx->GetFpuBits(0)); // swc1 $f0, 532($17)
        }
        // Runs whether or not the middle block did.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu $4, $17, $zero
        ctx->SetU64(31, 3434232ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu $5, $18, $zero
        sub_0034A450(ctx, ram); // jal 0x34A450
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq $16, 48($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq $17, 32($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $18, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 64); // addiu $29, $29, 64
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346710(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346710, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu $29, $29, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq $16, 16($29)
        ctx->SetS32(16, 4849664); // lui $16, 74
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // The word at a fixed global address caches a pointer; when it is non-zero, it is returned
        // as it stands.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944672u)); // lw $2, -22624($16)
        bool branchTaken_34675C = ctx->GetU64(2) == ctx->GetU64(0);
        if (!branchTaken_34675C)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $16, 16($29)
        }
        else
        {
            // Otherwise sub_003C03B0 is called with 4. Its result is stored in the global, its
            // first word is set to 0, and the global is re-read into register 2, so later calls
            // return the same pointer.
            ctx->SetU64(31, 3434292ul);
            ctx->SetS32(4, 4); // addiu $4, $zero, 4
            sub_003C03B0(ctx, ram); // jal 0x3C03B0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294944672u, ctx->GetU32(2)); // sw $2, -22624($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(0)); // sw $zero, 0($2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944672u)); // lw $2, -22624($16)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq $16, 16($29)
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346750, ctx, ram)) return;
        // Stores the word in register 5 into the first word addressed by register 4; sub_00346758
        // reads the same word back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0u, ctx->GetU32(5)); // sw $5, 0($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    public static void sub_00346758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x346758, ctx, ram)) return;
        // Returns the first word at the address in register 4, the counterpart of sub_00346750.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)); // lw $2, 0($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
