using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions for their corresponding PS2 addresses.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_00253818 at 0x00253818 [STATICALLY_RECOMPILED]
    /// </summary>
    public static unsafe void sub_00253818(CpuContext* ctx, byte* ram)
    {
        // The decimal argument is this routine's own address, 0x00253818. When the dispatcher
        // returns true, the body is skipped before any register or stack change.
        if (RuntimeDispatcher.CheckEntry((uint)2439192UL, ctx, ram))
            return;

        // 0x00253818: addiu $29, $29, -96
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        // 0x0025381C: lui $2, 14563
        (*ctx).SetS32(2, 954400768 /* 0x38E30000 */);
        // 0x00253820: sq $18, 48($29)
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetVec(18));
        // 0x00253824: ori $2, $2, 36409
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 36409UL /* 0x8E39 */);
        // 0x00253828: sq $17, 64($29)
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 64u), (*ctx).GetVec(17));
        // 0x0025382C: daddu $18, $4, $0
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00253830: sq $16, 80($29)
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 80u), (*ctx).GetVec(16));
        // 0x00253834: addiu $5, $18, 240
        (*ctx).SetS32(5, (*ctx).GetS32(18) + 240);
        // 0x00253838: sq $19, 32($29)
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetVec(19));
        // 0x0025383C: sq $20, 16($29)
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetVec(20));
        // 0x00253840: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
        // 0x00253844: lw $4, 240($18)
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 240u))));
        // 0x00253848: lw $3, 4($5)
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(5) + 4u))));
        // 0x0025384C: subu $3, $3, $4
        (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(4));
        // 0x00253850: mult $3, $3, $2
        {
            // This mult keeps only the low 32 bits of the signed product in $3. LO and HI get the
            // sign-extended low and high halves. Worked example: if the word at 244($18) is 72
            // more than the word at 240($18), then 72 × 0x38E38E39 leaves 8 in the low word, sra 2
            // gives 2, and the addiu makes the bound 1.
            long product = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)product;
            (*ctx).HI = (ulong)(int)(product >> 32);
            (*ctx).SetS32(3, (int)product);
        }
        // 0x00253854: sra $3, $3, 2
        (*ctx).SetS32(3, (*ctx).GetS32(3) >> 2);
        // 0x00253858: addiu $3, $3, -1
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        // 0x0025385C: blez $3, $L2
        bool skipLoop = (*ctx).GetS64(3) <= 0L;
        // 0x00253860: daddu $17, $0, $0  [delay slot - executed before jump]
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The delay-slot clear of $17 runs whether or not the branch is taken, so the counter
        // starts at 0 on both paths. A bound of 0 or less skips the loop and goes straight to the
        // epilogue.
        if (!skipLoop)
        {
            // 0x00253864: lui $19, 14563
            (*ctx).SetS32(19, 954400768 /* 0x38E30000 */);
            // 0x00253868: daddu $20, $5, $0
            (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0x0025386C: ori $19, $19, 36409
            (*ctx).SetU64(19, (*ctx).GetU64(19) | 36409UL /* 0x8E39 */);
            // 0x00253870: daddu $4, $18, $0
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));

            // Once entered, the body runs at least once, and $17 is tested against the bound only
            // at the bottom. $4 is set to $18 here and again in the back-branch delay slot, so
            // each pass calls sub_002537D0 with $18 and the index in $5.
            while (true)
            {
                // 0x00253878: jal 0x002537D0
                (*ctx).SetU64(31, 2439296UL /* 0x00253880 */);
                // 0x0025387C: daddu $5, $17, $0  [delay slot - executed before call]
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                sub_002537D0(ctx, ram);
// [CALL_RETURN: returning to 0x00253880]
                // 0x00253880: beq $2, $0
                bool noEntry = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // 0x00253884: daddu $16, $0, $0  [delay slot - executed before jump]
                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // $16 is cleared in the delay slot. A zero result from sub_002537D0 therefore
                // leaves $16 at 0, and the pass only reloads $2 from 4($20).
                if (!noEntry)
                {
                    // 0x00253888: lh $5, 4($2)
                    (*ctx).SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(2) + 4u)));
                    // 0x0025388C: jal 0x002457B0
                    (*ctx).SetU64(31, 2439316UL /* 0x00253894 */);
                    // 0x00253890: daddu $4, $18, $0  [delay slot - executed before call]
                    (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                    // The signed halfword at 4($2) is passed as the second argument. The result
                    // becomes $16 for the rest of the pass.
                    sub_002457B0(ctx, ram);
// [CALL_RETURN: returning to 0x00253894]
                    // 0x00253894: daddu $16, $2, $0
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                }
                // 0x00253898: bne $16, $0
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0))
                {
                    // 0x0025389C: lw $2, 4($20)
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 4u))));
                }
                else
                {
                    // 0x002538A0: jal 0x00254090
                    (*ctx).SetU64(31, 2439336UL /* 0x002538A8 */);
                    // 0x002538A4: daddu $4, $16, $0  [delay slot - executed before call]
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // A nonzero result takes the two indirect calls. A zero result re-enters this
                    // routine with $16 as its $4.
                    sub_00254090(ctx, ram);
// [CALL_RETURN: returning to 0x002538A8]
                    // 0x002538A8: beq $2, $0
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                    {
                        // 0x002538B0: lw $3, 80($16)
                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 80u))));
                        // 0x002538B4: lh $4, 16($3)
                        (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 16u)));
                        // 0x002538B8: lw $2, 20($3)
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 20u))));
                        {
                            // The target is the word at 20 of that record. It is latched before
                            // the delay-slot add writes $4.
                            uint targetAddr = (uint)((*ctx).GetU32(2));

                            // 0x002538BC: jalr $2
                            (*ctx).SetU64(31, 2439364UL /* 0x002538C4 */);
                            // 0x002538C0: addu $4, $16, $4  [delay slot - executed before call]
                            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                            // $4 is $16 plus the signed halfword at 16 of the record pointed to by
                            // 80($16). The result this call leaves in $2 supplies the record for
                            // the next indirect call.
                            RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
                        }
// [CALL_RETURN: returning to 0x002538C4]
                        // 0x002538C4: lw $3, 80($2)
                        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 80u))));
                        // 0x002538C8: daddu $5, $0, $0
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        // 0x002538CC: lh $4, 224($3)
                        (*ctx).SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(3) + 224u)));
                        // 0x002538D0: lw $6, 228($3)
                        (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 228u))));
                        {
                            // The second target is the word at 228 of the record at 80($2), and $5
                            // is cleared to 0 for this call.
                            uint targetAddr = (uint)((*ctx).GetU32(6));

                            // 0x002538D4: jalr $6
                            (*ctx).SetU64(31, 2439388UL /* 0x002538DC */);
                            // 0x002538D8: addu $4, $2, $4  [delay slot - executed before call]
                            (*ctx).SetS32(4, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                            // $4 is the returned $2 plus the signed halfword at 224 of the record
                            // at 80($2). Afterwards $2 is reloaded from 4($20) so the loop tail
                            // can compute the bound.
                            RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
                        }
// [CALL_RETURN: returning to 0x002538DC]
                        // 0x002538DC: beq $0, $0, $L0
                        // 0x002538E0: lw $2, 4($20)  [delay slot - executed before jump]
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 4u))));
                    }
                    else
                    {
                        // 0x002538E4: jal 0x00253818
                        (*ctx).SetU64(31, 2439404UL /* 0x002538EC */);
                        // 0x002538E8: daddu $4, $16, $0  [delay slot - executed before call]
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // The recursive call saves $16 to $20 and $31 in its own 96-byte frame and
                        // restores them, so $17 to $20 are intact when it returns. Recursion depth
                        // depends only on the data.
                        sub_00253818(ctx, ram);
// [CALL_RETURN: returning to 0x002538EC]
                        // 0x002538EC: lw $2, 4($20)
                        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(20) + 4u))));
                    }
                }
                // 0x002538F0: addiu $17, $17, 1
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                // 0x002538F4: lw $3, 240($18)
                (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(18) + 240u))));
                // 0x002538F8: subu $2, $2, $3
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                // 0x002538FC: mult $2, $2, $19
                {
                    // The bound is recomputed on every pass from 240($18) and 4($20), which is
                    // 244($18), because the calls in the body can change those words. The
                    // arithmetic is the same as in the check before the loop.
                    long product = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(19);
                    (*ctx).LO = (ulong)(int)product;
                    (*ctx).HI = (ulong)(int)(product >> 32);
                    (*ctx).SetS32(2, (int)product);
                }
                // 0x00253900: sra $2, $2, 2
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                // 0x00253904: addiu $2, $2, -1
                (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                // 0x00253908: slt $2, $17, $2
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(2) ? 1 : 0));
                // 0x0025390C: bne $2, $0, 0x00253878
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    // The loop ends when $17 is no longer below the bound; slt compares the full
                    // signed 64-bit values.
                    break;
                }
                // 0x00253910: daddu $4, $18, $0  [delay slot - executed before jump]
                (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            }
        }
        // 0x00253914: lq $16, 80($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 80u)));
        // 0x00253918: lq $17, 64($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 64u)));
        // 0x0025391C: lq $18, 48($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u)));
        // 0x00253920: lq $19, 32($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u)));
        // 0x00253924: lq $20, 16($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 16u)));
        // 0x00253928: ld $31, 0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 0u)));
        // 0x00253930: daddiu $29, $29, 96  [delay slot - executed before jump]
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
                    // Registers are restored from the offsets they were saved to. $29 is raised by
                    // 96 before OnReturn because the jr delay slot runs first, and OnReturn
                    // receives the restored $31.
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x0025392C: jr $31
        return;
    }

    /// <summary>
    /// sub_00253938 at 0x00253938 [SMALL]
    /// </summary>
    public static unsafe void sub_00253938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2439480UL, ctx, ram))
            return;

        // 0x00253938: addiu $29, $29, -16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0x0025393C: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
        // 0x00253940: jal 0x00253958
        (*ctx).SetU64(31, 2439496UL /* 0x00253948 */);
        // $31 is saved at 0($29) first because the jal overwrites it. $4 to $7 reach sub_00253958
        // unchanged.
        sub_00253958(ctx, ram);
// [CALL_RETURN: returning to 0x00253948]
        // 0x00253948: ld $31, 0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 0u)));
        // 0x0025394C: daddiu $29, $29, 16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253950: jr $31
        return;
    }

    /// <summary>
    /// sub_00253958 at 0x00253958 [STATICALLY_RECOMPILED]
    /// </summary>
    public static unsafe void sub_00253958(CpuContext* ctx, byte* ram)
    {
        // $4 is kept in $16 across both calls. The 32 bytes below the saved $31 at 32($29) serve
        // as a scratch buffer.
        if (RuntimeDispatcher.CheckEntry((uint)2439512UL, ctx, ram))
            return;

        // 0x00253958: addiu $29, $29, -64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // 0x0025395C: sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
        // 0x00253960: daddu $16, $4, $0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x00253964: sd $31, 32($29)
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetU64(31));
        // 0x00253968: jal 0x00255978
        (*ctx).SetU64(31, 2439536UL /* 0x00253970 */);
        // 0x0025396C: daddu $4, $29, $0
        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // The buffer address goes to sub_00255978 as $4, then to sub_002104C8 as $5 after the
        // original $4.
        sub_00255978(ctx, ram);
// [CALL_RETURN: returning to 0x00253970]
        // 0x00253970: daddu $4, $16, $0
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 0x00253974: jal 0x002104C8
        (*ctx).SetU64(31, 2439548UL /* 0x0025397C */);
        // 0x00253978: daddu $5, $29, $0
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        sub_002104C8(ctx, ram);
// [CALL_RETURN: returning to 0x0025397C]
        // 0x0025397C: lq $16, 48($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 48u)));
        // 0x00253980: ld $31, 32($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 32u)));
        // 0x00253984: daddiu $29, $29, 64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
                    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253988: jr $31
        return;
    }

    /// <summary>
    /// sub_00253990 at 0x00253990 [SMALL]
    /// </summary>
    public static unsafe void sub_00253990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2439568UL, ctx, ram))
            return;

        // 0x00253990: lw $2, 272($4)
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + 272u))));
                // Returns the word at 272($4) in $2 and changes nothing else.
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253994: jr $31
        return;
    }

    /// <summary>
    /// sub_00253998 at 0x00253998 [SMALL]
    /// </summary>
    public static unsafe void sub_00253998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2439576UL, ctx, ram))
            return;

        // 0x00253998: addiu $3, $0, 108
        (*ctx).SetS32(3, 108);
        // 0x0025399C: lw $2, 272($4)
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + 272u))));
        // 0x002539A0: mult $5, $5, $3
        {
            long product = (long)(*ctx).GetS32(5) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)(int)product;
            (*ctx).HI = (ulong)(int)(product >> 32);
            (*ctx).SetS32(5, (int)product);
        }
        // 0x002539A4: addu $2, $2, $5
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
                // $2 is the word at 272($4) plus $5 × 108, keeping only the low 32 bits of the
                // product; $5 = 3 gives 324 past that word. LO and HI are changed as a side
                // effect.
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x002539A8: jr $31
        return;
    }

    /// <summary>
    /// sub_002539B0 at 0x002539B0 [SMALL]
    /// </summary>
    public static unsafe void sub_002539B0(CpuContext* ctx, byte* ram)
    {
        // Packs $5, $6 and $7 as bytes at 0, 1 and 2 of the frame. The first two bytes are checked
        // against limits from a record before any call is made.
        if (RuntimeDispatcher.CheckEntry((uint)2439600UL, ctx, ram))
            return;

        // 0x002539B0: addiu $29, $29, -48
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0x002539B4: sll $2, $5, 24
        (*ctx).SetS32(2, unchecked((int)(*ctx).GetU32(5) << 24));
        // 0x002539B8: sq $16, 32($29)
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetVec(16));
        // 0x002539BC: sra $2, $2, 24
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 24);
        // 0x002539C0: sd $31, 16($29)
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
        // 0x002539C4: daddu $16, $4, $0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0x002539C8: sb $5, 0($29)
        Ps2Memory.Write8(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (byte)(*ctx).GetU32(5));
        // 0x002539CC: beq $2, $5, $L12
        bool firstFits = (*ctx).GetU64(2) == (*ctx).GetU64(5);
        // 0x002539D0: sb $6, 1($29)
        Ps2Memory.Write8(ctx, ram, (uint)((*ctx).GetU32(29) + 1u), (byte)(*ctx).GetU32(6));
        // A byte that does not sign-extend back to $5 is replaced with 0. For example, $5 = 200
        // stores 0xC8, which reads back as -56, so byte 0 becomes 0; $5 = -5 is kept as is. The
        // same rule applies below to $6 at byte 1. A zeroed byte then fails the positive test, so
        // an out-of-range value never reaches the calls.
        if (!firstFits)
        {
            // 0x002539D4: sb $0, 0($29)
            Ps2Memory.Write8(ctx, ram, (uint)((*ctx).GetU32(29) + 0u), (byte)(*ctx).GetU32(0));
        }
        // 0x002539D8: lb $2, 1($29)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(29) + 1u)));
        // 0x002539E0: sll $2, $2, 24
        (*ctx).SetS32(2, unchecked((int)(*ctx).GetU32(2) << 24));
        // 0x002539E4: sra $2, $2, 24
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 24);
        // 0x002539F0: bne $2, $6, $L13
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(6)))
        {
            // 0x002539F4: sb $0, 1($29)
            Ps2Memory.Write8(ctx, ram, (uint)((*ctx).GetU32(29) + 1u), (byte)(*ctx).GetU32(0));
        }
        // 0x002539F8: lui $2, 81
        (*ctx).SetS32(2, 5308416);
        // 0x002539FC: lb $3, 0($29)
        (*ctx).SetS32(3, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(29)))));
        // 0x00253A00: lw $4, -22880($2)
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944416u))));
        // 0x00253A04: blez $3, $L14
        bool firstNotPositive = (*ctx).GetS64(3) <= 0L;
        // 0x00253A08: sb $7, 2($29)  [delay slot - executed before jump]
        Ps2Memory.Write8(ctx, ram, (uint)((*ctx).GetU32(29) + 2u), (byte)(*ctx).GetU32(7));
        // $4 is the word at 0x00510000 − 22880 = 0x0050A6A0. The first byte must lie from 1 up to
        // two less than the word at 16($4), and the second from 1 up to two less than the word at
        // 20($4). With 10 at 16($4), the first byte must be 1 to 8. The byte from $7 at offset 2
        // is stored without any check.
        bool inRange = false;
        if (!firstNotPositive)
        {
            // 0x00253A0C: lw $2, 16($4)
            (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + 16u))));
            // 0x00253A10: addiu $2, $2, -1
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // 0x00253A14: slt $2, $3, $2
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
            // 0x00253A18: beq $2, $0, $L16
            bool firstTooLarge = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x00253A1C: lb $2, 1($29)  [delay slot - executed before jump]
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(29) + 1u)));
            if (!firstTooLarge)
            {
                // 0x00253A20: sll $2, $2, 24
                (*ctx).SetS32(2, unchecked((int)(*ctx).GetU32(2) << 24));
                // 0x00253A24: sra $3, $2, 24
                (*ctx).SetS32(3, (*ctx).GetS32(2) >> 24);
                // 0x00253A28: blez $3, $L15
                bool secondNotPositive = (*ctx).GetS64(3) <= 0L;
                // 0x00253A2C: addiu $2, $0, 1  [delay slot - executed before jump]
                (*ctx).SetS32(2, 1);
                if (!secondNotPositive)
                {
                    // 0x00253A30: lw $2, 20($4)
                    (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + 20u))));
                    // 0x00253A34: addiu $2, $2, -1
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    // 0x00253A38: slt $2, $3, $2
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
                    // 0x00253A3C: bne $2, $0, $L15
                    inRange = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    // 0x00253A40: daddu $2, $0, $0  [delay slot - executed before jump]
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                }
            }
        }
        // Every failed check forces $2 to 1 here, overriding whatever a delay slot left in it.
        // Only the path that passes all four checks reaches the calls with $2 equal to 0.
        if (!inRange)
        {
            // addiu $2, $0, 1
            (*ctx).SetS32(2, 1);
        }
        // bne $2, $0, $L18
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
        {
            // lq $16, 32($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u)));
        }
        else
        {
            // 0x00253A44: daddu $5, $29, $0
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0x00253A48: jal 0x00255790
            (*ctx).SetU64(31, 2439760UL /* 0x00253A50 */);
            // 0x00253A4C: daddu $4, $16, $0  [delay slot - executed before call]
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_00255790 receives the original $4 and the address of the three packed bytes. Its
            // $2 becomes the second argument of sub_00255750.
            sub_00255790(ctx, ram);
// [CALL_RETURN: returning to 0x00253A50]
            // 0x00253A50: daddu $4, $16, $0
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // 0x00253A54: jal 0x00255750
            (*ctx).SetU64(31, 2439772UL /* 0x00253A5C */);
            // 0x00253A58: daddu $5, $2, $0
            (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00255750(ctx, ram);
// [CALL_RETURN: returning to 0x00253A5C]
            // 0x00253A5C: beq $2, $0, $L18
            bool noTarget = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // 0x00253A60: lq $16, 32($29)  [delay slot - executed before jump]
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u)));
            // $16 is reloaded from the frame in the delay slot on both paths, so it already holds
            // the caller's value when sub_00211978 runs. sub_00211978 is called only with a
            // nonzero result.
            if (!noTarget)
            {
                // 0x00253A64: jal 0x00211978
                (*ctx).SetU64(31, 2439788UL /* 0x00253A6C */);
                // 0x00253A68: daddu $4, $2, $0  [delay slot - executed before call]
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00211978(ctx, ram);
// [CALL_RETURN: returning to 0x00253A6C]
                // 0x00253A6C: lq $16, 32($29)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 32u)));
            }
        }
        // 0x00253A70: ld $31, 16($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 16u)));
        // 0x00253A78: daddiu $29, $29, 48  [delay slot - executed before jump]
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253A74: jr $31
        return;
    }

    /// <summary>
    /// sub_00253A80 at 0x00253A80 [SMALL]
    /// </summary>
    public static unsafe void sub_00253A80(CpuContext* ctx, byte* ram)
    {
        // $2 becomes 1 when $4 and $5 are equal in all 64 bits and 0 otherwise, since the xor is
        // zero only for equal values.
        if (RuntimeDispatcher.CheckEntry((uint)2439808UL, ctx, ram))
            return;

        // 0x00253A80: xor $2, $5, $4
        (*ctx).SetU64(2, (*ctx).GetU64(5) ^ (*ctx).GetU64(4));
        // 0x00253A84: sltiu $2, $2, 1
        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 1UL ? 1 : 0));
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253A88: jr $31
        return;
    }

    /// <summary>
    /// sub_00253A90 at 0x00253A90 [SMALL]
    /// </summary>
    public static unsafe void sub_00253A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2439824UL, ctx, ram))
            return;
                // This body has no instructions of its own, so $2 and the other registers stay as
                // the caller set them.
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253A90: jr $31
        return;
    }

    /// <summary>
    /// sub_00253A98 at 0x00253A98 [SMALL]
    /// </summary>
    public static unsafe void sub_00253A98(CpuContext* ctx, byte* ram)
    {
        // Reads the words at 196 and 200 of the records in $4 and $5 and sums the squares of their
        // differences as a 32-bit integer. That sum is converted to a float and scaled.
        if (RuntimeDispatcher.CheckEntry((uint)2439832UL, ctx, ram))
            return;

        // 0x00253A98: lw $3, 200($4)
        (*ctx).SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + 200u))));
        // 0x00253A9C: lw $2, 196($4)
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(4) + 196u))));
        // 0x00253AA0: lw $6, 200($5)
        (*ctx).SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(5) + 200u))));
        // 0x00253AA4: lw $4, 196($5)
        (*ctx).SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(5) + 196u))));
        // 0x00253AA8: subu $3, $3, $6
        (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(6));
        // 0x00253AAC: lui $1, 15232
        (*ctx).SetS32(1, 998244352 /* 0x3B800000 */);
        // 0x00253AB0: mtc1 $1, $f1
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        // 0x00253AB4: subu $2, $2, $4
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
        // 0x00253AB8: mult $3, $3, $3
        {
            // Only the low 32 bits of each square and of their sum are kept. A difference beyond
            // 46340 wraps its square, and two large squares can wrap the sum. For example,
            // differences of 3 and 4 give 25 before conversion.
            long product = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(3);
            (*ctx).LO = (ulong)(int)product;
            (*ctx).HI = (ulong)(int)(product >> 32);
            (*ctx).SetS32(3, (int)product);
        }
        // 0x00253ABC: mult $2, $2, $2
        {
            long product = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)product;
            (*ctx).HI = (ulong)(int)(product >> 32);
            (*ctx).SetS32(2, (int)product);
        }
        // 0x00253AC0: mtc1 $0, $f2
        (*ctx).SetFpuBits(2, (*ctx).GetU32(0));
        // 0x00253AC4: addu $2, $2, $3
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        // 0x00253AC8: mtc1 $2, $f0
        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
        // 0x00253ACC: cvt.s.w $f0, $f0
        (*ctx).F[0] = Ps2Float.CvtSW(unchecked((int)(*ctx).GetFpuBits(0)));
        // 0x00253AD0: mul.s $f4, $f0, $f1
        (*ctx).F[4] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
        // 0x00253AD4: c.le.s $f4, $f2
        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[4], (*ctx).F[2]);
        // $f2 holds 0.0, taken from the zero register. If the scaled value is 0 or less, $f0 is
        // set to 0.0 and the division steps are skipped.
        if ((*ctx).Cop1Condition)
        {
            // 0x00253AD8: mov.s $f0, $f2
            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(2));
        }
        else
        {
            // 0x00253AF0: lui $1, 15692
            (*ctx).SetS32(1, 1028390912 /* 0x3D4C0000 */);
            // 0x00253AF4: ori $1, $1, 52429
            (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429UL /* 0xCCCD */);
            // 0x00253AF8: mtc1 $1, $f0
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            // 0x00253AFC: lui $1, 16256
            (*ctx).SetS32(1, 1065353216 /* 0x3F800000 */);
            // 0x00253B00: mtc1 $1, $f2
            (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
            // 0x00253B04: mul.s $f0, $f4, $f0
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[0]);
            // 0x00253B08: lui $1, 16128
            (*ctx).SetS32(1, 1056964608 /* 0x3F000000 */);
            // 0x00253B0C: mtc1 $1, $f3
            (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
            // 0x00253B10: add.s $f0, $f0, $f2
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[2]);
            // 0x00253B14: div.s $f1, $f4, $f0
            (*ctx).F[1] = Ps2Float.Div((*ctx).F[4], (*ctx).F[0]);
            // 0x00253B18: add.s $f0, $f0, $f1
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
            // 0x00253B1C: mul.s $f0, $f0, $f3
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
            // 0x00253B20: div.s $f1, $f4, $f0
            (*ctx).F[1] = Ps2Float.Div((*ctx).F[4], (*ctx).F[0]);
            // 0x00253B24: add.s $f0, $f0, $f1
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
            // 0x00253B28: mul.s $f0, $f0, $f3
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]);
        }
                // For a positive $f4, x starts as $f4 times the constant from 0x3D4CCCCD plus 1.0.
                // It then takes two steps of x = (x + $f4 / x) × 0.5, each moving x toward the
                // square root of $f4, and the result is in $f0. $f1, $f2 and $f3 are left holding
                // the last quotient, 1.0 and 0.5.
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253B2C: jr $31
        return;
    }

    /// <summary>
    /// sub_00253B48 at 0x00253B48 [SMALL]
    /// </summary>
    public static unsafe void sub_00253B48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)2440008UL, ctx, ram))
            return;

        // 0x00253B48: lui $2, 22607
        (*ctx).SetS32(2, 1481572352 /* 0x584F0000 */);
        // 0x00253B4C: ori $2, $2, 16970
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 16970UL /* 0x424A */);
                // $2 is built as 0x584F0000 | 0x424A = 0x584F424A, in two steps because one
                // instruction carries only 16 immediate bits.
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // [SIBLING_JUMP: jr $31]
        // 0x00253B50: jr $31
        return;
    }

    /// <summary>
    /// sub_00253B58 at 0x00253B58 [SMALL]
    /// </summary>
    public static unsafe void sub_00253B58(CpuContext* ctx, byte* ram)
    {
        // $29 is raised by 16 before the tail call, and no OnReturn runs here. sub_00253B60
        // returns through the $31 left in the context.
        if (RuntimeDispatcher.CheckEntry((uint)2440024UL, ctx, ram))
            return;

        // 0x00253B58: addiu $29, $29, 16
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // tail-call to sub_00253B60 (0x00253B60)
        sub_00253B60(ctx, ram);
    }
}
