using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        /// <summary>sub_0043CB98 @ 0x0043CB98 (304 bytes)</summary>
        public static void sub_0043CB98(CpuContext* ctx, byte* ram) {
            // Reads a 4-byte count through the stream object passed in $5 and hands it to
            // sub_0033FF18 together with the holder passed in $4. It then fills one 12-byte record
            // per entry: two 4-byte values at +0 and +4, and a name copied to +8. When CheckEntry
            // returns true, the whole body is skipped, frame setup included.
            if (RuntimeDispatcher.CheckEntry(0x0043CB98, ctx, ram)) return;
            // 0043CB98: addiu $29, $29, -0x280  /* Stage:3, DelayFrom:0, DelayFill:0 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -640);
            // 0043CB9C: ori   $6, $0, 0x4  /* Stage:3, DelayFrom:0, DelayFill:0 */
            (*ctx).SetS32(6, 4);
            // 0043CBA0: sq    $17, 0x260($29)  /* Stage:3, DelayFrom:4, DelayFill:0 */
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 608), (*ctx).GetVec(17));
            // 0043CBA4: sq    $18, 0x250($29)  /* Stage:3, DelayFrom:3, DelayFill:0 */
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 592), (*ctx).GetVec(18));
            // 0043CBA8: addu  $17, $5, $0  /* Stage:3, DelayFrom:4, DelayFill:0 */
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0043CBAC: sq    $19, 0x240($29)  /* Stage:3, DelayFrom:8, DelayFill:0 */
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 576), (*ctx).GetVec(19));
            // 0043CBB0: addiu $5, $29, 0x200  /* Stage:3, DelayFrom:10, DelayFill:0 */
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 512);
            // 0043CBB4: sq    $16, 0x270($29)  /* Stage:3, DelayFrom:9, DelayFill:0 */
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 624), (*ctx).GetVec(16));
            // 0043CBB8: addu  $19, $4, $0  /* Stage:3, DelayFrom:14, DelayFill:0 */
            (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0043CBBC: sq    $20, 0x230($29)  /* Stage:3, DelayFrom:11, DelayFill:0 */
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 560), (*ctx).GetVec(20));
            // 0043CBC0: addu  $18, $0, $0  /* Stage:3, DelayFrom:14, DelayFill:0 */
            (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0043CBC4: sq    $21, 0x220($29)  /* Stage:3, DelayFrom:16, DelayFill:0 */
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 544), (*ctx).GetVec(21));
            // 0043CBC8: sd    $31, 0x210($29)  /* Stage:3, DelayFrom:11, DelayFill:0 */
            Ps2Memory.Write64(ctx, ram, (UInt32)((*ctx).GetU32(29) + 528), (*ctx).GetU64(31));
            // 0043CBCC: lw    $3, 0x28($17)  /* Stage:5, DelayFrom:23, DelayFill:0 */
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

            // 0043CBD0: lh    $4, 0x18($3)  /* Stage:4, DelayFrom:21, DelayFill:0 */
            (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

            // 0043CBD4: lw    $2, 0x1C($3)  /* Stage:4, DelayFrom:23, DelayFill:0 */
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));
            // 0043CBD8: jalr  $2
            uint GP_Payload = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0043CBE0UL);
            // 0043CBDC: de= addu $4, $17, $4
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // The target was taken from $2 before the delay-slot instruction ran, as jalr
            // requires, and $31 points past the delay slot. The call gets $17 plus the signed
            // halfword at +0x18 of the object at $17+0x28, the destination sp+0x200 and a length
            // of 4, so the count ends up in that stack slot.
            RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
            // 0043CBE0: lw    $5, 0x200($29)
            (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(29) + 512))));
            // 0043CBE4: addu  $4, $19, $0
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // 0043CBE8: jal   0x0033FF18
            (*ctx).SetU64(31, 0x0043CBF0UL);
            // 0043CBEC: de= addu $6, $0, $0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // The count goes in as the second argument and zero as the third.
            sub_0033FF18(ctx, ram);
            // 0043CBF0: lw    $2, 0x200($29)
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(29) + 512))));

            // 0043CBF4: blez  $2, 0x0043CCA4
            bool skipLoop = (*ctx).GetS64(2) <= 0L;
            // 0043CBF8: de= ori $21, $0, 0xc
            (*ctx).SetS32(21, 12);
            // blez tests the sign-extended 64-bit value, so a count of zero, or one with bit 31
            // set, skips every record. $21 is still set to 12 because this delay slot always runs.
            if (!skipLoop) {
                // 0043CBFC: lw    $3, 0x28($17)
                (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));
                // $18 is the record index and $20 carries index+1 across the calls, since both are
                // saved registers. The exit branch is branch-likely: the reload of $3 in its delay
                // slot runs only when another record follows, which is why it sits after the
                // break.
                while (true) {
                    // 0043CC00: mult  $16, $18, $21
                    Int64 temp_HILO0 = (long)(*ctx).GetS32(18) * (long)(*ctx).GetS32(21);
                    (*ctx).LO = (ulong)((int)temp_HILO0);
                    (*ctx).HI = (ulong)((int)(temp_HILO0 >> 32));
                    (*ctx).SetS32(16, (int)((int)((*ctx).LO)));
                    // 0043CC04: lw    $5, 0x0($19)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(19)))));
                    // 0043CC08: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CC0C: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));
                    // 0043CC10: addiu $20, $18, 0x1
                    (*ctx).SetS32(20, (*ctx).GetS32(18) + 1);
                    // 0043CC14: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));
                    // 0043CC18: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CC1C: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x0043CC24UL);
                    // 0043CC20: de= addu $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // Record i starts at the pointer loaded from $19 plus i*12. For i=3 that is
                    // +36, so the first value lands at +36, the second at +40 and the name at +44.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CC24: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CC28: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CC2C: lw    $5, 0x0($19)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(19)))));

                    // 0043CC30: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CC34: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CC38: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));
                    // 0043CC3C: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CC40: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x0043CC48UL);
                    // 0043CC44: de= addiu $5, $5, 0x4
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    // The offset is added before the call and the extra 4 comes in the delay slot,
                    // so this read fills the second field.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CC48: addu  $16, $29, $0
                    (*ctx).SetU64(16, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // Bytes are read one at a time into the stack buffer starting at sp until a
                    // zero byte has been stored. That zero stays in the buffer as the terminator.
                    bool moreChars;
                    do {
                        // 0043CC4C: lw    $3, 0x28($17)
                        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                        // 0043CC50: addu  $5, $16, $0
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // 0043CC54: ori   $6, $0, 0x1
                        (*ctx).SetS32(6, 1);
                        // 0043CC58: lh    $4, 0x18($3)
                        (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                        // 0043CC5C: lw    $2, 0x1C($3)
                        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));
                        // 0043CC64: jalr  $2
                        GP_Payload = (*ctx).GetU32(2);
                        (*ctx).SetU64(31, 0x0043CC6CUL);
                        // 0043CC68: de= addu $4, $17, $4
                        (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                        // Each byte is tested after it has been stored. The delay slot advances
                        // $16 whether or not the loop continues.
                        RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                        // 0043CC6C: lb    $3, 0x0($16)
                        (*ctx).SetS32(3, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, (UInt32)((*ctx).GetU32(16))))));
                        // 0043CC70: bnez  $3, 0x0043CC4C
                        moreChars = (*ctx).GetU64(3) != (*ctx).GetU64(0);
                        // 0043CC74: de= addiu $16, $16, 0x1
                        (*ctx).SetS32(16, (*ctx).GetS32(16) + 1);
                    } while (moreChars);
                    // 0043CC78: mult  $2, $18, $21
                    Int64 temp_HILO1 = (long)(*ctx).GetS32(18) * (long)(*ctx).GetS32(21);
                    (*ctx).LO = (ulong)((int)temp_HILO1);
                    (*ctx).HI = (ulong)((int)(temp_HILO1 >> 32));
                    (*ctx).SetS32(2, (int)((int)((*ctx).LO)));
                    // 0043CC7C: lw    $4, 0x0($19)
                    (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(19)))));

                    // 0043CC80: addu  $5, $29, $0
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    // 0043CC84: addu  $18, $20, $0
                    (*ctx).SetU64(18, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                    // 0043CC88: addu  $4, $4, $2
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(2));
                    // 0043CC8C: jal   0x003DE5E0
                    (*ctx).SetU64(31, 0x0043CC94UL);
                    // 0043CC90: de= addiu $4, $4, 0x8
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
                    // $16 was used up as the byte pointer, so the record offset is computed again
                    // from $18 before $18 takes index+1. sub_003DE5E0 receives the record's +8
                    // field and the buffer at sp.
                    sub_003DE5E0(ctx, ram);
                    // 0043CC94: lw    $3, 0x200($29)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(29) + 512))));

                    // 0043CC98: slt   $3, $18, $3
                    (*ctx).SetU64(3, (ulong)((*ctx).GetS64(18) < (*ctx).GetS64(3) ? 1 : 0));
                    // 0043CC9C: bnel  $3, $0, 0x0043CC00
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) break;
                    // 0043CCA0: de= lw $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));
                }
            }
            // 0043CCA4: lq    $16, 0x270($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 624)));
            // 0043CCA8: lq    $17, 0x260($29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 608)));
            // 0043CCAC: lq    $18, 0x250($29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 592)));
            // 0043CCB0: lq    $19, 0x240($29)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 576)));
            // 0043CCB4: lq    $20, 0x230($29)
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 560)));
            // 0043CCB8: lq    $21, 0x220($29)
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 544)));
            // 0043CCBC: ld    $31, 0x210($29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (UInt32)((*ctx).GetU32(29) + 528)));
            // 0043CCC0: jr    $31
            // 0043CCC4: addiu $29, $29, 0x280
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 640);
            // The lq restores bring back all 128 bits saved by sq. $sp is released in the jr delay
            // slot before the return is reported.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
