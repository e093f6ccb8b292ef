/*
 * Two guest MIPS routines run against the CpuContext register file and the ram buffer, and each
 * statement carries out the instruction written above it. sub_00259458 stores its four arguments
 * in $s registers and returns 0 when the fourth is zero. Otherwise it builds small records in its
 * stack frame and chains five helper calls to reduce a value to a code in $a2, then hands off to
 * sub_00259598. sub_002592A0 fills a 12-byte record, copies 0xC4 bytes into a new buffer, and
 * calls through a function table read from a helper's result. Both routines keep a guest stack
 * frame in ram and restore the callee-saved registers and $ra before OnReturn. An instruction in a
 * branch delay slot runs before the call or branch that it follows in the guest code, and the C#
 * keeps that order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00259458
    /// </summary>
    public static void sub_00259458(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports that it handled this address, the body is
        // skipped, so no frame is pushed and no register changes here.
        if (RuntimeDispatcher.CheckEntry(0x00259458, ctx, ram)) return;

        // daddiu $sp, $sp, -0x90
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) - 0x90));

        // sq $s1,0x70($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000070), ctx->GetVec(17));

        // sq $s2,0x60($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000060), ctx->GetVec(18));

        // add $s1,$a2,$zero
        ctx->SetU64(17, (ulong)ctx->GetU64(6) + ((ulong)ctx->GetU64(0)));

        // sq $s3,0x50($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000050), ctx->GetVec(19));

        // add $s2,$a1,$zero
        ctx->SetU64(18, (ulong)ctx->GetU64(5) + ((ulong)ctx->GetU64(0)));

        // sq $s4,0x40($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000040), ctx->GetVec(20));

        // add $s3,$a0,$zero
        ctx->SetU64(19, (ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)));

        // sq $s0,0x80($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000080), ctx->GetVec(16));

        // add $s4,$a3,$zero
        ctx->SetU64(20, (ulong)ctx->GetU64(7) + ((ulong)ctx->GetU64(0)));

        // bne $s4,$zero
        bool hasArgument = ctx->GetU64(20) != ((ulong)ctx->GetU64(0));

        // sd $ra,0x30($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000030), ctx->GetU64(31));

        // A zero fourth argument returns 0 in $v0 and never reads the record at $a2. Otherwise $v0
        // is whatever sub_00259598 returns. The bne test is taken before the sd $ra because that
        // store sits in the branch delay slot and runs on both paths.
        if (!hasArgument)
        {
            // add $v0,$zero,$zero
            ctx->SetU64(2, (ulong)(0) + (ulong)((long)0));
        }
        else
        {
            // lhu $v1,0x4($s1)
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(17) + 0x00000004)));

            // addiu $s0,$sp,0x20
            ctx->SetS32(16, ((int)((long)((uint)ctx->GetS32(29)) + 0x00000020U)));

            // lw $v0,0x0($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + 0x00000000)));

            // addiu $a0,$sp,0x10
            ctx->SetS32(4, ((int)((long)((uint)ctx->GetS32(29)) + 0x00000010U)));

            // sh $v1,0x8($sp)
            Ps2Memory.Write16(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000008), (ushort)((uint)ctx->GetS32(3)));

            // add $a2,$sp,$zero
            ctx->SetU64(6, (ulong)ctx->GetU64(29) + ((ulong)ctx->GetU64(0)));

            // sw $v0,0x4($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000004), ctx->GetU32(2));

            // addiu $a1,$s3,0x4
            ctx->SetS32(5, ((int)((long)ctx->GetS32(19)) + 0x00000004));

            // jal 0x0025a8d0
            ctx->SetS32(31, (int)(2462904));

            // sw $s2,0x0($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000), ctx->GetU32(18));
            // The frame now holds a record at sp: the second argument at +0, the word from *$a2 at
            // +4, and the halfword from $a2+4 at +8. The store to sp+0 is in the jal delay slot,
            // so it runs after $ra is set but before the call, and the callee sees the full
            // record. The arguments are $a0 = sp+0x10 (output), $a1 = first argument + 4, and $a2
            // = sp.
            sub_0025A8D0(ctx, ram); // Call

            // addiu $a1,$sp,0x10
            ctx->SetS32(5, ((int)((long)((uint)ctx->GetS32(29)) + 0x00000010U)));

            // jal 0x0025daa0
            ctx->SetS32(31, (int)(2462916));

            // add $a0,$s0,$zero
            ctx->SetU64(4, (ulong)(ctx->GetU64(16)) + ((ulong)ctx->GetU64(0)));
            // sub_0025DAA0 reads the sp+0x10 area filled by the previous call and writes at
            // sp+0x20. The $a0 copy is its jal delay slot, so it must run before the call.
            sub_0025DAA0(ctx, ram); // Call

            // lw $v1,0x20($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000020)));

            // addiu $a0,$sp,0x24
            ctx->SetS32(4, ((int)((long)((uint)ctx->GetS32(29)) + 0x00000024U)));

            // addiu $a1,$s3,0x8
            ctx->SetS32(5, ((int)((long)ctx->GetS32(19)) + 0x00000008));

            // jal 0x0025dab0
            ctx->SetS32(31, (int)(2462936));

            // sw $v1,0x28($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000028), ctx->GetU32(3));
            // The word that sub_0025DAA0 left at sp+0x20 is copied to sp+0x28 in the delay slot.
            // sub_0025DAB0 then writes its own result at sp+0x24, using the first argument + 8
            // taken from $s3.
            sub_0025DAB0(ctx, ram); // Call

            // lw $v1,0x24($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000024)));

            // lw $v0,0x28($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000028)));

            // bne $v0,$v1
            bool differs = ((ulong)ctx->GetU64(2)) != ((ulong)ctx->GetU64(3));

            // addiu $a0,$sp,0x28
            ctx->SetS32(4, ((int)((long)((uint)ctx->GetS32(29)) + 0x00000028U)));

            // Both words come from lw and are sign-extended into 64-bit registers, so the
            // comparison matches equality of the 32-bit words. $a0 = sp+0x28 is set before the
            // branch, so the differing path passes that slot to sub_0025DAC0.
            if (!differs)
            {
                // lhu $v0,0x4($s1)
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(17) + 0x00000004)));

                // typeMatched marks the one path that sets $a2 to 4 straight away and skips
                // sub_0025CD48. That path needs the halfword at $a2+4 to be zero and the second
                // argument to equal the constant built by lui/ori.
                bool typeMatched = false;

                // bne $v0,$zero
                if (((ulong)ctx->GetU64(2)) != ((ulong)ctx->GetU64(0)))
                {
                    // lw $v0,0x0($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + 0x00000000)));
                }
                else
                {
                    // lui $v0,0xbcf
                    ctx->SetS32(2, 198115328);

                    // ori $v0,$v0,0x7843
                    ctx->SetU64(2, ((ulong)ctx->GetU64(2)) | (ulong)(0x0000000000007843UL));

                    // beq $s2,$v0
                    if (ctx->GetU64(18) == ((ulong)ctx->GetU64(2)))
                    {
                        // addiu $a2,$zero,0x4
                        ctx->SetS32(6, 4);
                        // When the halfword is nonzero, the second argument is never compared, and
                        // the lookup below always runs with the word from *$a2.
                        typeMatched = true;
                    }
                    else
                    {
                        // lw $v0,0x0($s1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + 0x00000000)));
                    }
                }

                // The lookup builds a scratch record at sp+0x10 from the word in $v0 and a zero
                // halfword at sp+0x14. It then calls sub_0025CD48 with the first argument, the
                // constant in $a1, and a pointer to that record.
                if (!typeMatched)
                {
                    // lui $a1,0xbcf
                    ctx->SetS32(5, 198115328);

                    // addiu $a2,$sp,0x10
                    ctx->SetS32(6, ((int)((long)((uint)ctx->GetS32(29)) + 0x00000010U)));

                    // sh $zero,0x14($sp)
                    Ps2Memory.Write16(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000014), (ushort)((uint)ctx->GetS32(0)));

                    // add $a0,$s3,$zero
                    ctx->SetU64(4, (ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)));

                    // sw $v0,0x10($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000010), ctx->GetU32(2));

                    // jal 0x0025cd48
                    ctx->SetS32(31, (int)(2463012));

                    // ori $a1,$a1,0x7843
                    ctx->SetU64(5, ((ulong)ctx->GetU64(5)) | (ulong)(0x0000000000007843UL));
                    // The constant in $a1 is complete only after the ori, which sits in the jal
                    // delay slot; the value sub_0025CD48 returns becomes $a2.
                    sub_0025CD48(ctx, ram); // Call

                    // add $a2,$v0,$zero
                    ctx->SetU64(6, (ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)));
                }
            }
            else
            {
                // jal 0x0025dac0
                ctx->SetS32(31, (int)(2463028));
                // On the differing path, sub_0025DAC0 gets $a0 = sp+0x28 and returns a pointer.
                // The word at offset 0xC of that pointer becomes $a2.
                sub_0025DAC0(ctx, ram); // Call

                // lw $a2,0xc($v0)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x0000000C)));
            }

            // addiu $v0,$zero,0x4
            ctx->SetS32(2, ((int)((ulong)0 + 0x0000000000000004UL)));

            // bne $a2,$v0
            bool notFour = ctx->GetU64(6) != ((ulong)ctx->GetU64(2));

            // add $a0,$s3,$zero
            ctx->SetU64(4, (ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)));

            // Only a value of exactly 4 in $a2 is remapped: it becomes 3 if the second argument
            // equals either constant below, otherwise 0. Any other value, for example 2 from
            // sub_0025CD48, reaches sub_00259598 unchanged. Also, $a0 is restored to the first
            // argument here because earlier calls reused it.
            if (!notFour)
            {
                // lui $v0,0x2beb
                ctx->SetS32(2, 736821248);

                // ori $v0,$v0,0x2426
                ctx->SetU64(2, ((ulong)ctx->GetU64(2)) | (ulong)(0x0000000000002426UL));

                // beq $s2,$v0
                bool isFirstKind = ctx->GetU64(18) == ((ulong)ctx->GetU64(2));

                // addiu $a2,$zero,0x3
                ctx->SetS32(6, 3);

                // The addiu setting 3 sits in the beq delay slot, so $a2 already holds 3 before
                // the test; on a match with the first constant nothing more runs.
                if (!isFirstKind)
                {
                    // lui $v0,0x9f2b
                    ctx->SetS32(2, -1624571904);

                    // ori $v0,$v0,0xc11c
                    ctx->SetU64(2, ((ulong)ctx->GetU64(2)) | (ulong)(0x000000000000C11CUL));

                    // bne $s2,$v0
                    bool isSecondKind = ctx->GetU64(18) == ((ulong)ctx->GetU64(2));

                    // add $a2,$zero,$zero
                    ctx->SetU64(6, (ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)));

                    // The add that clears $a2 is the delay slot of the bne, so $a2 is 0 before
                    // this test and becomes 3 only when the second argument equals the second
                    // constant.
                    if (isSecondKind)
                    {
                        // addiu $a2,$zero,0x3
                        ctx->SetS32(6, 3);
                    }
                }
            }

            // add $a1,$s2,$zero
            ctx->SetU64(5, (ulong)ctx->GetU64(18) + ((ulong)ctx->GetU64(0)));

            // jal 0x00259598
            ctx->SetS32(31, (int)(2463092));

            // add $a3,$s4,$zero
            ctx->SetU64(7, (ulong)ctx->GetU64(20) + ((ulong)ctx->GetU64(0)));
            // The final call gets the first and second arguments back in $a0/$a1, the computed
            // code in $a2, and the fourth argument in $a3, which is moved in the delay slot. Its
            // $v0 is left as this routine's result.
            sub_00259598(ctx, ram); // Call
        }

        // lq $s0,0x80($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000080)));

        // lq $s1,0x70($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000070)));

        // lq $s2,0x60($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000060)));

        // lq $s3,0x50($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000050)));

        // lq $s4,0x40($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000040)));

        // ld $ra,0x30($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000030)));

        // jr $ra
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 0x90));
        // The epilogue reloads the four 128-bit saved registers and $ra from the frame. The 0x90
        // frame pop is the jr delay slot, so $sp is restored before OnReturn receives $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x002592A0
    /// </summary>
    public static void sub_002592A0(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry handles this address, the routine returns at once with no frame pushed and
        // $v0 untouched, so the fixed result of 1 below is not produced.
        if (RuntimeDispatcher.CheckEntry(0x002592A0, ctx, ram)) return;

        // daddiu $sp, $sp, -0x70
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) - 0x70));

        // lui $v0,0x51
        ctx->SetS32(2, 5308416);

        // sq $s1,0x50($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000050), ctx->GetVec(17));

        // sll $a2,$a2,0x10
        ctx->SetS32(6, (int)((uint)(((uint)((int)ctx->GetU32(6))) << 16)));

        // daddu $s1,$a0,$zero
        ctx->SetU64(17, (ulong)ctx->GetU64(4) + ((ulong)ctx->GetU64(0)));

        // sq $s4,0x20($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000020), ctx->GetVec(20));

        // sq $s5,0x10($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000010), ctx->GetVec(21));

        // sra $s4,$a2,16
        ctx->SetS32(20, (int)((int)((int)ctx->GetU32(6)) >> 16));

        // lw $a0,-0x5a64($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0xFFFFA59C)));

        // daddu $s5,$a3,$zero
        ctx->SetU64(21, (ulong)ctx->GetU64(7) + ((ulong)ctx->GetU64(0)));

        // sq $s0,0x60($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000060), ctx->GetVec(16));

        // sq $s2,0x40($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000040), ctx->GetVec(18));

        // sq $s3,0x30($sp)
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000030), ctx->GetVec(19));

        // sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000), ctx->GetU64(31));

        // jal 0x0021d8e8
        ctx->SetS32(31, (int)(2462432));

        // addiu $s0,$zero,0xc4
        ctx->SetS32(16, ((int)((ulong)0 + 0x00000000000000C4UL)));
        // $s4 takes the low 16 bits of the third argument sign-extended, for example 0x0001FFFF
        // becomes 0xFFFF0000 after sll, then -1 after sra. $a0 is the word at guest address
        // 0x0050A59C, which is 0x00510000 plus the sign-extended offset -0x5A64. $s0 = 0xC4 is set
        // in the delay slot.
        sub_0021D8E8(ctx, ram); // Call

        // jal 0x003bd250
        ctx->SetS32(31, (int)(2462440));

        // daddu $s2,$v0,$zero
        ctx->SetU64(18, (ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)));
        // The sub_0021D8E8 result is copied to $s2 in the delay slot of this jal, so it is kept
        // before sub_003BD250 overwrites $v0; $s2 is the object whose table is used below.
        sub_003BD250(ctx, ram); // Call

        // daddu $a0,$v0,$zero
        ctx->SetU64(4, (ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)));

        // addiu $a1,$zero,0xc
        ctx->SetS32(5, ((int)((ulong)0 + 0x000000000000000CUL)));

        // jal 0x003bfb58
        ctx->SetS32(31, (int)(2462456));

        // daddu $a2,$zero,$zero
        ctx->SetU64(6, (ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)));
        // sub_003BFB58 gets the sub_003BD250 result, $a1 = 0xC, and $a2 = 0, the last set in the
        // delay slot. The returned pointer in $s3 is used as a 12-byte record: 0xC4 at +0, a
        // buffer pointer at +4, and 1 at +8.
        sub_003BFB58(ctx, ram); // Call

        // daddu $s3,$v0,$zero
        ctx->SetU64(19, (ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)));

        // jal 0x003bd250
        ctx->SetS32(31, (int)(2462468));

        // sw $s0,0x0($s3)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(19) + 0x00000000), ctx->GetU32(16));
        // The 0xC4 store into the record runs in the delay slot, before the second sub_003BD250
        // call.
        sub_003BD250(ctx, ram); // Call

        // daddu $a0,$v0,$zero
        ctx->SetU64(4, (ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)));

        // addiu $a1,$zero,0xc4
        ctx->SetS32(5, ((int)((ulong)0 + 0x00000000000000C4UL)));

        // jal 0x003bfb58
        ctx->SetS32(31, (int)(2462484));

        // daddu $a2,$zero,$zero
        ctx->SetU64(6, (ulong)ctx->GetU64(0) + ((ulong)ctx->GetU64(0)));
        // This call passes $a1 = 0xC4. Its result is stored at record+4 and becomes the
        // destination of the 0xC4-byte copy from the word at first argument + 0x1C.
        sub_003BFB58(ctx, ram); // Call

        // addiu $v1,$zero,0x1
        ctx->SetS32(3, ((int)((ulong)0 + 0x0000000000000001UL)));

        // sw $v0,0x4($s3)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(19) + 0x00000004), ctx->GetU32(2));

        // sw $v1,0x8($s3)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(19) + 0x00000008), ctx->GetU32(3));

        // daddu $a0,$v0,$zero
        ctx->SetU64(4, (ulong)ctx->GetU64(2) + ((ulong)ctx->GetU64(0)));

        // lw $v1,0x1c($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(17) + 0x0000001C)));

        // or $v0,$v1,$a0
        ctx->SetU64(2, ((ulong)ctx->GetU64(3)) | ((ulong)ctx->GetU64(4)));

        // andi $v0,$v0,0x7
        ctx->SetU64(2, ((ulong)(((ulong)ctx->GetU64(2)) & (ulong)0x0000000000000007UL)));

        // beq $v0,$zero
        bool aligned = ((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0));

        // addiu $v0,$v1,0xc0
        ctx->SetS32(2, ((int)((long)ctx->GetS32(3) + 0x00000000000000C0L)));

        // Each loop pass moves 32 bytes, and the end mark $v0 is the source plus 0xC0. So six
        // passes copy 0xC0 bytes, and the lw/sw after the loop copies the last 4, making 0xC4 in
        // all. The test ORs the two addresses and keeps the low 3 bits: source 0x1000 with
        // destination 0x2004 gives 4 and takes the unaligned path.
        if (!aligned)
        {
            // moreUnaligned carries the bne result; the pointers are masked to 32 bits and advance
            // by 0x20, so the source lands exactly on the end mark.
            bool moreUnaligned;
            // Each 8-byte value is read with an LDL/LDR pair at offsets +7 and +0 and written with
            // SDL/SDR, so neither address needs 8-byte alignment.
            do
            {
                // ldl $a1,0x7($v1)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ((uint)ctx->GetS32(3) + 0x00000007));

                // ldr $a1,0x0($v1)
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ((uint)ctx->GetS32(3)));

                // ldl $a2,0xf($v1)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((uint)ctx->GetS32(3) + 0x0000000F));

                // ldr $a2,0x8($v1)
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((uint)ctx->GetS32(3) + 0x00000008));

                // ldl $a3,0x17($v1)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ((uint)ctx->GetS32(3) + 0x00000017));

                // ldr $a3,0x10($v1)
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ((uint)ctx->GetS32(3) + 0x00000010));

                // ldl $t0,0x1f($v1)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((uint)ctx->GetS32(3) + 0x0000001F));

                // ldr $t0,0x18($v1)
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((uint)ctx->GetS32(3) + 0x00000018));

                // sdl $a1,0x7($a0)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ((uint)ctx->GetS32(4) + 0x00000007));

                // sdr $a1,0x0($a0)
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ((uint)ctx->GetS32(4)));

                // sdl $a2,0xf($a0)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((uint)ctx->GetS32(4) + 0x0000000F));

                // sdr $a2,0x8($a0)
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((uint)ctx->GetS32(4) + 0x00000008));

                // sdl $a3,0x17($a0)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ((uint)ctx->GetS32(4) + 0x00000017));

                // sdr $a3,0x10($a0)
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ((uint)ctx->GetS32(4) + 0x00000010));

                // sdl $t0,0x1f($a0)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((uint)ctx->GetS32(4) + 0x0000001F));

                // sdr $t0,0x18($a0)
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ((uint)ctx->GetS32(4) + 0x00000018));

                // addiu $v1,$v1,0x20
                ctx->SetS32(3, ((int)(((long)((uint)ctx->GetS32(3)) + 0x0000000000000020L) & 0xFFFFFFFFL)));

                // bne $v1,$v0
                moreUnaligned = ((ulong)ctx->GetU64(3)) != ((ulong)ctx->GetU64(2));

                // addiu $a0,$a0,0x20
                ctx->SetS32(4, ((int)(((long)((uint)ctx->GetS32(4)) + 0x0000000000000020L) & 0xFFFFFFFFL)));
            } while (moreUnaligned);
        }
        else
        {
            // moreAligned ends the loop the same way: the source advances by 0x20 until it equals
            // source + 0xC0.
            bool moreAligned;
            // When both addresses are multiples of 8, plain 64-bit loads and stores do the same
            // 32-byte move per pass.
            do
            {
                // ld $a1,0x0($v1)
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(3) + 0x00000000)));

                // ld $a2,0x8($v1)
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(3) + 0x00000008)));

                // ld $a3,0x10($v1)
                ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(3) + 0x00000010)));

                // ld $t0,0x18($v1)
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(3) + 0x00000018)));

                // sd $a1,0x0($a0)
                Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000000), ctx->GetU64(5));

                // sd $a2,0x8($a0)
                Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000008), ctx->GetU64(6));

                // sd $a3,0x10($a0)
                Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000010), ctx->GetU64(7));

                // sd $t0,0x18($a0)
                Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000018), ctx->GetU64(8));

                // addiu $v1,$v1,0x20
                ctx->SetS32(3, ((int)(((long)((uint)ctx->GetS32(3)) + 0x0000000000000020L) & 0xFFFFFFFFL)));

                // bne $v1,$v0
                moreAligned = ((ulong)ctx->GetU64(3)) != ((ulong)ctx->GetU64(2));

                // addiu $a0,$a0,0x20
                ctx->SetS32(4, ((int)(((long)((uint)ctx->GetS32(4)) + 0x0000000000000020L) & 0xFFFFFFFFL)));
            } while (moreAligned);
        }

        // lw $v0,0x0($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3) + 0x00000000)));

        // daddu $t0,$s5,$zero
        ctx->SetU64(8, (ulong)ctx->GetU64(21) + ((ulong)ctx->GetU64(0)));

        // sw $v0,0x0($a0)
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(4) + 0x00000000), ctx->GetU32(2));

        // addiu $t1,$zero,0x1
        ctx->SetS32(9, ((int)((ulong)0 + 0x0000000000000001UL)));

        // lw $v0,0xc($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18) + 0x0000000C)));

        // lui $a2,0x4f42
        ctx->SetS32(6, 1329725440);

        // daddu $a3,$s4,$zero
        ctx->SetU64(7, (ulong)ctx->GetU64(20) + ((ulong)ctx->GetU64(0)));

        // daddu $a1,$s3,$zero
        ctx->SetU64(5, (ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)));

        // lh $a0,0xf8($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(2) + 0x000000F8)));

        // ori $a2,$a2,0x4a44
        ctx->SetU64(6, ((ulong)ctx->GetU64(6)) | (ulong)(0x0000000000004A44UL));

        // lw $v1,0xfc($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x000000FC)));

        // jalr $v1
        ctx->SetS32(31, (int)(2462700));

        // add $a0,$s2,$a0
        ctx->SetS32(4, ((int)(ctx->GetS32(18)) + ((int)(ctx->GetS32(4)))));
        // $v0 is the table pointer at $s2+0xC. $a0 becomes $s2 plus the signed halfword at
        // table+0xF8, and the target is the word at table+0xFC. The other arguments are $a1 = the
        // 12-byte record, $a2 = the lui/ori constant, $a3 = the sign-extended 16-bit value, $t0 =
        // the fourth argument, and $t1 = 1. The $a0 add runs in the jalr delay slot.
        Castaway.Core.RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram); // call to $v1

        // jal 0x001df9f8
        ctx->SetS32(31, (int)(2462708));

        // daddu $a0,$s2,$zero
        ctx->SetU64(4, (ulong)ctx->GetU64(18) + ((ulong)ctx->GetU64(0)));
        // sub_001DF9F8 receives $s2 again, and its $v0 picks the branch below.
        sub_001DF9F8(ctx, ram); // Call

        // bne $v0,$zero
        bool finished = ctx->GetU64(2) != ((ulong)ctx->GetU64(0));

        // lq $s0,0x60($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000060)));

        // The lq of $s0 is the bne delay slot, so $s0 is restored on both paths. When sub_001DF9F8
        // returned zero, two more table calls run with a second sub_001DF9F8 call between them,
        // and $s0 is reloaded after them.
        if (!finished)
        {
            // lw $v0,0xc($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18) + 0x0000000C)));

            // daddu $a1,$s3,$zero
            ctx->SetU64(5, (ulong)ctx->GetU64(19) + ((ulong)ctx->GetU64(0)));

            // lh $a0,0x108($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(2) + 0x00000108)));

            // lw $v1,0x10c($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(2) + 0x0000010C)));

            // jalr $v1
            ctx->SetS32(31, (int)(2462740));

            // add $a0,$s2,$a0
            ctx->SetS32(4, ((int)(ctx->GetS32(18)) + ((int)(ctx->GetS32(4)))));
            // The table pointer is read again from $s2+0xC. The adjustment comes from table+0x108,
            // the target from table+0x10C, and $a1 is the record again.
            Castaway.Core.RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram); // call to $v1

            // jal 0x001df9f8
            ctx->SetS32(31, (int)(2462748));

            // daddu $a0,$s2,$zero
            ctx->SetU64(4, (ulong)ctx->GetU64(18) + ((ulong)ctx->GetU64(0)));
            // The $v0 from this second sub_001DF9F8 call is not tested.
            sub_001DF9F8(ctx, ram); // Call

            // lw $v1,0xc($s2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(18) + 0x0000000C)));

            // lh $a0,0x48($v1)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetS32(3) + 0x00000048)));

            // lw $v0,0x4c($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3) + 0x0000004C)));

            // jalr $v0
            ctx->SetS32(31, (int)(2462768));

            // add $a0,$s2,$a0
            ctx->SetS32(4, ((int)(ctx->GetS32(18)) + ((int)(ctx->GetS32(4)))));
            // The last table call takes its adjustment at +0x48 and its target at +0x4C, loaded
            // into $v0 rather than $v1. Only $a0 is set for it here.
            Castaway.Core.RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram); // call to $v0

            // lq $s0,0x60($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000060)));
        }

        // addiu $v0,$zero,0x1
        ctx->SetS32(2, ((int)((ulong)0 + 0x0000000000000001UL)));

        // lq $s1,0x50($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000050)));

        // lq $s2,0x40($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000040)));

        // lq $s3,0x30($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000030)));

        // lq $s4,0x20($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000020)));

        // lq $s5,0x10($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000010)));

        // ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + 0x00000000)));

        // jr $ra
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 0x70));
        // The routine returns 1 in $v0 whichever branch ran. $s1–$s5 and $ra are reloaded, and the
        // 0x70 frame pop runs in the jr delay slot.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
