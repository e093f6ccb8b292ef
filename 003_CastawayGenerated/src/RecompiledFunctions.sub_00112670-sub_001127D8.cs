/*
 * Two routines operate on the MIPS register file in ctx and the memory in ram, each taking an
 * object pointer in $4 that it keeps in $16. sub_00112670 is a guarded setup step. It returns at
 * once when bit 256 of the object's word at offset 0 is set; otherwise it makes a chain of calls,
 * and on its full path it clears bit 64, sets bit 256, zeroes the float at 0x58 and returns 1 in
 * $2. sub_001127D8 reads the same flags word, adds to the float at 0x58, and makes calls through
 * code addresses read from object tables. Both routines pass the word at offset 8 together with
 * 512 to callees, keep arguments in $4–$7 and results in $2, and save their callee-saved registers
 * and $31 in a frame on $29.
 */
using System;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Once past the entry check, returns 1 in $2 only when the full setup path runs, and 0 on
    /// every other path. The only later guard is bit 256 of [$16+0], which the full path sets, so a
    /// second call on the same object returns 0 at once unless something clears that bit.
    /// </summary>
    public static unsafe void sub_00112670(CpuContext* ctx, byte* ram)
    {
        // 1123952 is 0x112670, the address in the name. When CheckEntry returns true the method
        // returns before touching $29, so no frame is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(1123952u, ctx, ram)) { return; }
        bool branchCond_;
        // The frame is 96 bytes: $16–$20 are saved as full 128-bit values at offsets 80 down to
        // 16, and $31 at offset 0. The stores are interleaved with argument copies, but every slot
        // is written before the first call, and L_1 restores all of them.
        ctx->SetS32(29, ctx->GetS32(29) + -96);  // addiu $29, $29, -96
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // $16 keeps the object and $17 the second argument across calls, because $4 and $5 are
        // reused as callee arguments.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu $16, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // addu $17, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Bit 256 of the flags word ends the routine here with $2 = 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $2, 0x0($16)
        ctx->SetU64(2, ctx->GetU64(2) & 256UL);  // andi $2, $2, 256
        branchCond_ = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
        // Branch delay slot (executes before branch):
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));  // addu $20, $0, $0
        if (!branchCond_)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $4, 0x8($16)
            // Each LINK value is the return address placed in $31. The line after it is the jal
            // delay slot, so $5 = 512 is still an argument and sub_003ED7E8 receives ([$16+8],
            // 512). 1124016 is 0x1126B0, within this routine's range.
            ctx->SetU64(31, 1124016u);  // LINK: jal 0x3ed7e8
            ctx->SetS32(5, 512);  // ori $5, $0, 512
            sub_003ED7E8(ctx, ram);
            // The branch tests sub_003ED7E8's result before the delay slot overwrites $2 with $20
            // (0), so a nonzero result exits with 0.
            branchCond_ = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
            // Branch delay slot (executes before branch):
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));  // addu $2, $20, $0
            if (branchCond_)
            {
                goto L_1;
            }
            // A null second argument ends the routine with 0. The lui in the delay slot runs
            // either way but matters only on the fall-through, where it forms $19.
            branchCond_ = ctx->GetU64(17) == ctx->GetU64(0);  // beq $17, $0
            // Branch delay slot (executes before branch):
            ctx->SetS32(2, 5767168);  // lui $2, 88
            if (!branchCond_)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));  // lw $5, 0x0($17)
                // $19 = 5767168 + 21856 = 5789024 (0x585560). This fixed address is passed as $4
                // to sub_0040D9C0, sub_0040DD78 and sub_004128A0, each time with the first word of
                // $17 as $5.
                ctx->SetS32(19, ctx->GetS32(2) + 21856);  // addiu $19, $2, 21856
                ctx->SetU64(31, 1124048u);  // LINK: jal 0x40d9c0
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // addu $4, $19, $0
                sub_0040D9C0(ctx, ram);
                // Zero from sub_0040D9C0 selects the fallback below and nonzero selects the full
                // setup path. The 512 set in the delay slot serves as $5 for sub_003F19B0 on the
                // nonzero side.
                branchCond_ = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                // Branch delay slot (executes before branch):
                ctx->SetS32(5, 512);  // ori $5, $0, 512
                if (!branchCond_)
                {
                    // sub_003F19B0 receives [$16+8], 512, the first word of $17, -1 in $7, 0 in $8
                    // and a fixed bit pattern in $f12. Its result stays in $18 and is passed as $5
                    // to the three calls that follow.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $4, 0x8($16)
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));  // lw $6, 0x0($17)
                    ctx->SetS32(7, -1);  // addiu $7, $0, -1
                    ctx->SetS32(1, -1082130432);  // lui $1, 49024
                    ctx->SetFpuBits(12, ctx->GetU32(1));  // mtc1 $1, $f12
                    ctx->SetU64(31, 1124084u);  // LINK: jal 0x3f19b0
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));  // addu $8, $0, $0
                    sub_003F19B0(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // addu $18, $2, $0
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $2, 0x0($16)
                    // With flag 64 set, sub_0040DD78($19, first word of $17, 1) runs first. $4 =
                    // $19 is loaded in the delay slot regardless.
                    ctx->SetU64(2, ctx->GetU64(2) & 64UL);  // andi $2, $2, 64
                    branchCond_ = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                    // Branch delay slot (executes before branch):
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // addu $4, $19, $0
                    if (!branchCond_)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));  // lw $5, 0x0($17)
                        ctx->SetU64(31, 1124116u);  // LINK: jal 0x40dd78
                        ctx->SetS32(6, 1);  // addiu $6, $0, 1
                        sub_0040DD78(ctx, ram);
                    }
                    // Clears byte 0x11 of the object returned in $18 before that object is handed
                    // to the next calls.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 17u, (byte)ctx->GetU32(0));  // sb $0, 0x11($18)
                    ctx->SetS32(2, 4784128);  // lui $2, 73
                    ctx->SetS32(6, 1);  // addiu $6, $0, 1
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // addu $5, $18, $0
                    // $f12 is read from 0x491ED8 (0x490000 + 7896). From here on $20 = 1, so the
                    // routine returns 1.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7896u));  // lwc1 $f12, 0x1ed8($2)
                    ctx->SetS32(20, 1);  // addiu $20, $0, 1
                    ctx->SetU64(31, 1124148u);  // LINK: jal 0x403940
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $4, 0x8($16)
                    sub_00403940(ctx, ram);
                    // $f13 is read from 0x4A78C8 (0x4A0000 + 30920), while $f14 and $f12 get fixed
                    // bit patterns built with lui/ori. sub_00403C28 receives the same [$16+8] and
                    // $18 as sub_00403940.
                    ctx->SetS32(2, 4849664);  // lui $2, 74
                    ctx->SetS32(1, 1008926720);  // lui $1, 15395
                    ctx->SetU64(1, ctx->GetU64(1) | 55050UL);  // ori $1, $1, 55050
                    ctx->SetFpuBits(14, ctx->GetU32(1));  // mtc1 $1, $f14
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30920u));  // lwc1 $f13, 0x78c8($2)
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // addu $5, $18, $0
                    ctx->SetS32(1, 1065353216);  // lui $1, 16256
                    ctx->SetFpuBits(12, ctx->GetU32(1));  // mtc1 $1, $f12
                    ctx->SetU64(31, 1124188u);  // LINK: jal 0x403c28
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $4, 0x8($16)
                    sub_00403C28(ctx, ram);
                    // $6 = 5963776 + 31784 = 5995560 (0x5B7C28). The addiu comes after the LINK
                    // because it is the delay slot, yet it still runs before the call.
                    ctx->SetS32(6, 5963776);  // lui $6, 91
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $4, 0x8($16)
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // addu $5, $18, $0
                    ctx->SetU64(31, 1124208u);  // LINK: jal 0x403e60
                    ctx->SetS32(6, (int)(uint)ctx->GetS32(6) + 31784);  // addiu $6, $6, 31784
                    sub_00403E60(ctx, ram);
                    // Finishes setup: the float at 0x58 (which sub_001127D8 adds to) is zeroed and
                    // the flags are rewritten. -65536 | 65471 sign-extends to all ones except bit
                    // 6, so the and clears 64 and the ori sets 256. Example: flags 0x41 become
                    // 0x101.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $3, 0x0($16)
                    ctx->SetS32(2, -65536);  // lui $2, 65535
                    ctx->SetU64(2, ctx->GetU64(2) | 65471UL);  // ori $2, $2, 65471
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));  // sw $0, 0x58($16)
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));  // and $3, $3, $2
                    // Branch delay slot (executes before branch):
                    // branch always taken: b
                    ctx->SetU64(3, ctx->GetU64(3) | 256UL);  // ori $3, $3, 256
                    goto L_0;
                }
                // Fallback for a zero result from sub_0040D9C0. If flag 64 is already set the
                // routine returns 0 at once; otherwise it calls sub_004128A0($19, first word of
                // $17) and sets flag 64, still returning 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $2, 0x0($16)
                ctx->SetU64(2, ctx->GetU64(2) & 64UL);  // andi $2, $2, 64
                branchCond_ = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
                // Branch delay slot (executes before branch):
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));  // addu $2, $20, $0
                if (branchCond_)
                {
                    goto L_1;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));  // lw $5, 0x0($17)
                ctx->SetU64(31, 1124264u);  // LINK: jal 0x4128a0
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // addu $4, $19, $0
                sub_004128A0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $3, 0x0($16)
                ctx->SetU64(3, ctx->GetU64(3) | 64UL);  // ori $3, $3, 64
                // Single store point for the flags word built in $3 on either path.
                L_0:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(3));  // sw $3, 0x0($16)
            }
        }
        // Fall-through exits copy $20 into $2 here; jumps to L_1 have already done this in their
        // delay slots.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));  // addu $2, $20, $0
        L_1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);  // addiu $29, $29, 96
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Takes the object in $4, kept in $16, and a second argument in $5, kept in $21 and compared
    /// only with 16. The flags word, field 0x24 and the float at 0x58 of the object are the state
    /// this routine reads and updates.
    /// </summary>
    public static unsafe void sub_001127D8(CpuContext* ctx, byte* ram)
    {
        // 1124312 is 0x1127D8. As in the routine above, a true result skips the whole body,
        // including the frame.
        if (RuntimeDispatcher.CheckEntry(1124312u, ctx, ram)) { return; }
        bool branchCond_;
        // The frame is 128 bytes: $16–$21 at offsets 112 down to 32 and $31 at 16. Stack word 0 is
        // a scratch slot whose address is later passed to sub_00122290.
        ctx->SetS32(29, ctx->GetS32(29) + -128);  // addiu $29, $29, -128
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu $16, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));  // addu $21, $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Two guard calls are made on the pointer at [$16+0x44]. A nonzero result from either
        // sub_001DD520 or sub_001DD478 exits with nothing changed.
        ctx->SetU64(31, 1124360u);  // LINK: jal 0x1dd520
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));  // lw $4, 0x44($16)
        sub_001DD520(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne $2, $0
        {
            // Early exits restore $16 themselves because L_7 restores only $17–$21 and $31; every
            // jump to L_7 needs this step.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            goto L_7;
        }
        ctx->SetU64(31, 1124376u);  // LINK: jal 0x1dd478
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));  // lw $4, 0x44($16)
        sub_001DD478(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne $2, $0
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            goto L_7;
        }
        // $5 = word at 0x50A6A0, since 0x510000 + 4294944416 wraps to 0x510000 - 22880. $19 is
        // field 0x2c of that object, and a zero there skips to sub_00112538($16).
        ctx->SetS32(20, 5308416);  // lui $20, 81
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416u));  // lw $5, -22880($20)
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u));  // lw $19, 0x2c($5)
        if (!(ctx->GetU64(19) == ctx->GetU64(0)))  // beq $19, $0
        {
            // $17 and $18 are the words at 0xC4 and 0xC8 of the [$16+0x44] object, each shifted
            // right arithmetically by 4, so 100 gives 6 and -20 gives -2. The $18 shift sits in
            // the delay slot, so it happens before $17 is tested.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));  // lw $2, 0x44($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 200u));  // lw $3, 0xc8($2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));  // lw $4, 0xc4($2)
            ctx->SetS32(17, ctx->GetS32(4) >> 4);  // sra $17, $4, 4
            branchCond_ = ctx->GetS64(17) < 0;  // bltz $17
            // Branch delay slot (executes before branch):
            ctx->SetS32(18, ctx->GetS32(3) >> 4);  // sra $18, $3, 4
            // Each non-negative value triggers its own call on the global object. sub_001E4378
            // takes the pointer still in $5, while sub_001E4380 reloads it because the first call
            // may have changed $5. Both branches then reset $5 to [$16+0x44].
            if (!branchCond_)
            {
                ctx->SetU64(31, 1124436u);  // LINK: jal 0x1e4378
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));  // addu $4, $5, $0
                sub_001E4378(ctx, ram);
            }
            if (ctx->GetS64(18) < 0)  // bltz $18
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));  // lw $5, 0x44($16)
            }
            else
            {
                ctx->SetU64(31, 1124452u);  // LINK: jal 0x1e4380
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294944416u));  // lw $4, -22880($20)
                sub_001E4380(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));  // lw $5, 0x44($16)
            }
            // sub_001DB370($19, [$16+0x44], $17, $18) returns a pointer that is kept in $18.
            // Negative shift results are passed through unchanged.
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));  // addu $7, $18, $0
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));  // addu $4, $19, $0
            ctx->SetU64(31, 1124472u);  // LINK: jal 0x1db370
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));  // addu $6, $17, $0
            sub_001DB370(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));  // addu $18, $2, $0
            // A second argument of 16 exits here, after sub_001DB370 has run but before any flag
            // or field changes.
            ctx->SetS32(2, 16);  // addiu $2, $0, 16
            if (ctx->GetU64(21) == ctx->GetU64(2))  // beq $21, $2
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                goto L_7;
            }
            // A null result from sub_001DB370 falls back to sub_00112538($16), followed by the
            // field 0x24 test at L_5.
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))  // beq $18, $0
            {
                // $19 takes the unsigned byte 0x1A of the result, and stack word 0 takes its word
                // 0x1C. The store is in the delay slot, so the slot is filled even when that word
                // is nonzero and the block below is skipped.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));  // lw $2, 0x1c($18)
                ctx->SetZ32(19, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 26u));  // lbu $19, 0x1a($18)
                branchCond_ = !(ctx->GetU64(2) == ctx->GetU64(0));  // bne $2, $0
                // Branch delay slot (executes before branch):
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));  // sw $2, 0x0($29)
                if (!branchCond_)
                {
                    // The sll/sra pair sign-extends the byte, so 0xFF becomes -1 and 4 stays 4.
                    // The call is then sub_00122290($16, that value, address of stack word 0).
                    ctx->SetS32(5, (int)((uint)ctx->GetU32(19) << 24));  // sll $5, $19, 24
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
                    ctx->SetS32(5, ctx->GetS32(5) >> 24);  // sra $5, $5, 24
                    ctx->SetU64(31, 1124532u);  // LINK: jal 0x122290
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));  // addu $6, $29, $0
                    sub_00122290(ctx, ram);
                    // Only a byte value of 4 continues. Any other value goes to L_0 with $2 = 1
                    // for 0 or 1 and $2 = 0 otherwise; this result is computed in the delay slot.
                    ctx->SetS32(2, 4);  // addiu $2, $0, 4
                    branchCond_ = !(ctx->GetU64(19) == ctx->GetU64(2));  // bne $19, $2
                    // Branch delay slot (executes before branch):
                    ctx->SetU64(2, (ctx->GetU64(19) < 2UL ? 1UL : 0) & 0xFFFFFFFFUL);  // sltiu $2, $19, 2
                    if (branchCond_)
                    {
                        goto L_0;
                    }
                    // Stack word 0 is read again because sub_00122290 received its address and may
                    // have rewritten it. A zero word goes to L_0.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));  // lw $17, 0x0($29)
                    if (ctx->GetU64(17) == ctx->GetU64(0))  // beq $17, $0
                    {
                        goto L_0;
                    }
                    // Compares sub_003F1458([$16+8], 512) with the first word of the pointer held
                    // in stack word 0. On a match, sub_003F3B20([$16+8], 512) decides the path:
                    // zero goes to L_0, and nonzero calls sub_00112538($16) and exits.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $4, 0x8($16)
                    ctx->SetU64(31, 1124568u);  // LINK: jal 0x3f1458
                    ctx->SetS32(5, 512);  // ori $5, $0, 512
                    sub_003F1458(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));  // lw $3, 0x0($17)
                    branchCond_ = !(ctx->GetU64(3) == ctx->GetU64(2));  // bne $3, $2
                    // Branch delay slot (executes before branch):
                    ctx->SetS32(3, 4849664);  // lui $3, 74
                    if (!branchCond_)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));  // lw $4, 0x8($16)
                        ctx->SetU64(31, 1124592u);  // LINK: jal 0x3f3b20
                        ctx->SetS32(5, 512);  // ori $5, $0, 512
                        sub_003F3B20(ctx, ram);
                        branchCond_ = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                        // Branch delay slot (executes before branch):
                        ctx->SetU64(2, (ctx->GetU64(19) < 2UL ? 1UL : 0) & 0xFFFFFFFFUL);  // sltiu $2, $19, 2
                        if (branchCond_)
                        {
                            goto L_0;
                        }
                        ctx->SetU64(31, 1124608u);  // LINK: jal 0x112538
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
                        sub_00112538(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                        goto L_7;
                    }
                    // On no match, the float at 0x58 is increased by the value at 0x49FDC4
                    // (0x4A0000 - 572) and stored back in the bc1t delay slot, whatever the
                    // outcome. While the sum stays below the value at 0x4A7898, the routine exits
                    // through L_6. sub_00112670 resets this field to 0.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));  // lwc1 $f0, 0x58($16)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724u));  // lwc1 $f2, -572($3)
                    ctx->SetS32(2, 4849664);  // lui $2, 74
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30872u));  // lwc1 $f1, 0x7898($2)
                    Unsafe.AddByteOffset(ref ctx->F[0], (nint)0) = Ps2Float.Add(Unsafe.AddByteOffset(ref ctx->F[0], (nint)0), Unsafe.AddByteOffset(ref ctx->F[2], (nint)0));  // add.s $f0, $f0, $f2
                    ctx->Cop1Condition = Ps2Float.CompareLt(Unsafe.AddByteOffset(ref ctx->F[0], (nint)0), Unsafe.AddByteOffset(ref ctx->F[1], (nint)0));  // c.lt.s $f0, $f1
                    {
                        branchCond_ = ctx->Cop1Condition;  // bc1t
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetFpuBits(0));  // swc1 $f0, 0x58($16)
                        if (branchCond_) { goto L_6; }
                    }
                }
                // $2 = 1 when byte 0x1A is below 2. At L_0 such values go straight to
                // sub_00112538($16).
                ctx->SetU64(2, (ctx->GetU64(19) < 2UL ? 1UL : 0) & 0xFFFFFFFFUL);  // sltiu $2, $19, 2
                L_0:
                if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $2, $0
                {
                    ctx->SetU64(31, 1124672u);  // LINK: jal 0x1dd860
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));  // lw $4, 0x44($16)
                    sub_001DD860(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $2, $0
                    {
                        ctx->SetU64(31, 1124688u);  // LINK: jal 0x10c888
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));  // lw $4, 0x4($16)
                        sub_0010C888(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $2, $0
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $2, 0x0($16)
                            ctx->SetU64(2, ctx->GetU64(2) & 64UL);  // andi $2, $2, 64
                            branchCond_ = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                            // Branch delay slot (executes before branch):
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));  // lw $5, 0x0($29)
                            if (branchCond_)
                            {
                                goto L_2;
                            }
                            if (ctx->GetU64(5) == ctx->GetU64(0))  // beq $5, $0
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw $3, 0x60($16)
                                goto L_1;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92u));  // lw $2, 0x5c($16)
                            if (ctx->GetU64(2) == ctx->GetU64(5))  // beq $2, $5
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw $3, 0x60($16)
                                goto L_1;
                            }
                        }
                    }
                }
                // Fallback call. The load of [$16+0x24] into $2 is its delay slot and feeds the
                // test at L_3.
                ctx->SetU64(31, 1124740u);  // LINK: jal 0x112538
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
                sub_00112538(ctx, ram);
                // Branch delay slot (executes before branch):
                // branch always taken: b
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  // lw $2, 0x24($16)
                goto L_3;
                // Call through the table at [$16+0x60]. The signed halfword at 0x50 is added to
                // $16 to form $4, and the word at 0x54 is the target address. Example: an offset
                // of -8 with $16 = 0x1000 passes 0xFF8.
                L_1:
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));  // lh $4, 0x50($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));  // lw $2, 0x54($3)
                ctx->SetU64(31, 1124764u);  // LINK: jalr $2
                ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4)));  // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // Branch delay slot (executes before branch):
                // branch always taken: b
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  // lw $2, 0x24($16)
                goto L_3;
                // Same call as L_1, preceded by saving stack word 0 into field 0x5C. Later passes
                // with flag 64 set compare against this saved value.
                L_2:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96u));  // lw $3, 0x60($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(5));  // sw $5, 0x5c($16)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));  // lh $4, 0x50($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));  // lw $2, 0x54($3)
                ctx->SetU64(31, 1124796u);  // LINK: jalr $2
                ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4)));  // addu $4, $16, $4
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  // lw $2, 0x24($16)
                // When [$16+0x24] is nonzero, the table at [$18] is called through its word at
                // 0xC, with $18 adjusted by its halfword at 8. A result equal to [$16+0x24] goes
                // straight to L_5 with no changes. $3 = [$18] is loaded in the delay slot, so the
                // zero case can go directly to the second call.
                L_3:
                branchCond_ = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                // Branch delay slot (executes before branch):
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));  // lw $3, 0x0($18)
                if (!branchCond_)
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));  // lh $4, 0x8($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));  // lw $2, 0xc($3)
                    ctx->SetU64(31, 1124824u);  // LINK: jalr $2
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(4)));  // addu $4, $18, $4
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  // lw $3, 0x24($16)
                    if (ctx->GetU64(3) == ctx->GetU64(2))  // beq $3, $2
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  // lw $5, 0x24($16)
                        goto L_5;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u));  // lw $3, 0x0($18)
                }
                // Second call through the same slot. Its result becomes field 0x24, field 0x20 is
                // set to 1, and the flags get bit 128 set and bit 0x800 cleared. -65536 | 63487 is
                // all ones except 0x800, so flags 0x800 become 0x80.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));  // lh $4, 0x8($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));  // lw $2, 0xc($3)
                ctx->SetU64(31, 1124856u);  // LINK: jalr $2
                ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(4)));  // addu $4, $18, $4
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $4, 0x0($16)
                ctx->SetS32(3, -65536);  // lui $3, 65535
                ctx->SetU64(3, ctx->GetU64(3) | 63487UL);  // ori $3, $3, 63487
                ctx->SetS32(5, 1);  // addiu $5, $0, 1
                ctx->SetU64(4, ctx->GetU64(4) | 128UL);  // ori $4, $4, 128
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2));  // sw $2, 0x24($16)
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));  // and $4, $4, $3
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(5));  // sw $5, 0x20($16)
                // Branch delay slot (executes before branch):
                // branch always taken: b
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(4));  // sw $4, 0x0($16)
                goto L_4;
            }
            // Reached when sub_001DB370 returned null.
            ctx->SetU64(31, 1124904u);  // LINK: jal 0x112538
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
            sub_00112538(ctx, ram);
            // Branch delay slot (executes before branch):
            // branch always taken: b
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  // lw $5, 0x24($16)
            goto L_5;
        }
        // Reached when field 0x2c of the global object at 0x50A6A0 is zero.
        ctx->SetU64(31, 1124920u);  // LINK: jal 0x112538
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
        sub_00112538(ctx, ram);
        L_4:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));  // lw $5, 0x24($16)
        L_5:
        if (ctx->GetU64(5) == ctx->GetU64(0))  // beq $5, $0
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            goto L_7;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));  // lw $2, 0x0($16)
        ctx->SetU64(2, ctx->GetU64(2) & 128UL);  // andi $2, $2, 128
        branchCond_ = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
        // Branch delay slot (executes before branch):
        ctx->SetS32(2, 5308416);  // lui $2, 81
        if (!branchCond_)
        {
            ctx->SetU64(31, 1124956u);  // LINK: jal 0x255508
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));  // lw $4, -22908($2)
            sub_00255508(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))  // bne $2, $0
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                goto L_7;
            }
            ctx->SetU64(31, 1124972u);  // LINK: jal 0x112538
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // addu $4, $16, $0
            sub_00112538(ctx, ram);
        }
        // L_6 restores $16 for paths that have not already done so. L_7 then restores $17–$21 and
        // $31 and pops the 128-byte frame.
        L_6:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        L_7:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);  // addiu $29, $29, 128
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
