/*
 * Three routines follow the MIPS register convention held in CpuContext: arguments go in $4 to $7,
 * results come back in $2 or $f0, and guest memory is reached through Ps2Memory. sub_00459008
 * initializes a record at the address in $4. It stamps the record with a global serial number,
 * clears its tables, gets two blocks through sub_003C03B0 and sub_00458CF0, stores them at +0x1FC
 * and +0x200, and returns the record address. sub_004592C0 uses the block at +0x1FC to compare a
 * new 32-bit mask with the previous one and to accumulate per-bit changes. sub_00459150 queries a
 * record through helper calls and returns 1 or 0. Each routine first hands its entry address to
 * RuntimeDispatcher.CheckEntry and returns at once if that reports true; it ends by passing $31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry: 0045_9008 | End: 0045_9150
    // Leaf: False
    public static unsafe void sub_00459008(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true for this entry address, the body is skipped and this
        // method changes no register or memory.
        if (RuntimeDispatcher.CheckEntry(0x00459008u, ctx, ram)) return;
        // 00459008: addiu $29, $29, -0x30
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // 0045900C: lui $5, 0x0051
        ctx->SetS32(5, 5308416);
        // 00459010: lw $3, -0x5400($5)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294944608u)));
        // 00459014: lui $2, 0x0050
        ctx->SetS32(2, 5242880);
        // 00459018: sq $17, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // 0045901C: addiu $2, $2, 0x667c
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 26236));
        // 00459020: daddu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 00459024: sq $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // 00459028: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0045902C: addiu $4, $0, -0x1
        ctx->SetS32(4, -1);
        // 00459030: sw $3, 0x0($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        // 00459034: addiu $6, $17, 0xc
        ctx->SetS32(6, (int)(ctx->GetS32(17) + 12));
        // 00459038: sw $2, 0x208($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 520u, ctx->GetU32(2));
        // 0045903C: addiu $3, $3, 0x1
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        // 00459040: sw $3, -0x5400($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294944608u, ctx->GetU32(3));
        // 00459044: addiu $2, $0, 0x1f
        ctx->SetS32(2, 31);
        // $4 was set to -1 just above, so word +8 becomes 0xFFFFFFFF and word +4 is zeroed next.
        // The serial number at +0 is the value of the global at 0x50AC00 before the increment.
        // That address is 0x510000 plus the sign-extended offset -0x5400. Each call moves the
        // global on by one.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
        // $3 = -1 is the stop value for the clearing loop below.
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        // The loop clears 32 entries of 12 bytes, from +0x0C through +0x18B. $2 counts down from
        // 31, and the test uses the value after the decrement. The passes therefore see 30, 29,
        // ..., 0, -1, which is 32 passes, and the loop stops when $2 equals $3 = -1.
        bool __doWhile_0045905C = false;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(0));
            // Both values were written by SetS32 and so are sign-extended, which lets the 64-bit
            // compare match -1 exactly.
            __doWhile_0045905C = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 12));
        } while (__doWhile_0045905C);
        // 00459078: addiu $3, $0, 0x3
        ctx->SetS32(3, 3);
        // 0045907C: addiu $5, $0, 0xa
        ctx->SetS32(5, 10);
        // 00459080: addiu $2, $0, 0x1
        ctx->SetS32(2, 1);
        // 00459084: sw $0, 0x1a4($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 420u, ctx->GetU32(0));
        // 00459088: sw $0, 0x1a8($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 424u, ctx->GetU32(0));
        // 0045908C: addiu $4, $0, 0x84
        ctx->SetS32(4, 132);
        // 00459090: sw $0, 0x1ac($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 428u, ctx->GetU32(0));
        // 00459094: sw $0, 0x1b0($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 432u, ctx->GetU32(0));
        // 00459098: sw $0, 0x1b4($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 436u, ctx->GetU32(0));
        // 0045909C: sw $0, 0x1fc($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 508u, ctx->GetU32(0));
        // 004590A0: sw $0, 0x200($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 512u, ctx->GetU32(0));
        // 004590A4: sb $3, 0x1d9($17)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 473u, (byte)ctx->GetU32(3));
        // 004590A8: sb $5, 0x1d8($17)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 472u, (byte)ctx->GetU32(5));
        // 004590AC: jal 0x003c03b0
        ctx->SetU64(31, 4559028ul);
        // 004590B0: sw $2, 0x204($17)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 516u, ctx->GetU32(2));
        // The store of 1 to +0x204 just above runs before this call because it sits in the jal
        // delay slot. The call gets 0x84 (132) in $4. Its result is copied into callee-saved $16,
        // so it survives sub_00458CF0 and can be stored afterwards.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 4559036ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_00458CF0 receives the new block in $4 and 1 in $5.
        sub_00458CF0(ctx, ram);
        // +0x1FC now holds the first block. sub_004592C0 later reads and updates its mask words
        // through this pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 508u, ctx->GetU32(16));
        ctx->SetU64(31, 4559048ul);
        // $4 is set to 132 again for the second block, because the earlier calls are free to
        // overwrite caller-saved $4.
        ctx->SetS32(4, 132);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 4559064ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00458CF0(ctx, ram);
        // The second block, prepared the same way, is stored at +0x200.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 512u, ctx->GetU32(16));
        // $4 = record + 0x1B8 is not used by the next loop. It becomes the base for the 32-byte
        // fill that follows.
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 440));
        ctx->SetS32(7, 1);
        ctx->SetS32(6, (int)(ctx->GetS32(17) + 404));
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 408));
        ctx->SetS32(2, (int)(ctx->GetS32(17) + 396));
        ctx->SetS32(5, 1);
        // $5 starts at 1 and the loop continues while it stays non-negative after the decrement,
        // so it runs twice. Pass one writes 0 to +0x18C and 1 to +0x198 and +0x194. Pass two
        // writes 0 to +0x190 and 1 to +0x1A0 and +0x19C. The result is two zero words followed by
        // four words of 1.
        bool __doWhile_Pairs = false;
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(7));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            __doWhile_Pairs = ctx->GetS64(5) >= 0L;
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 8));
        } while (__doWhile_Pairs);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The byte at +0x1D8, set to 10 above, is copied into each of the 32 bytes +0x1B8 through
        // +0x1D7. The range ends before +0x1D8, so re-reading the source byte on every pass always
        // yields 10.
        bool __doWhile_Fill = false;
        do
        {
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(5)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 472u));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
            // $4 was computed before $5 was incremented, so the pass with index 31 still writes
            // its byte and then exits with $5 = 32.
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 32L ? 1 : 0));
            __doWhile_Fill = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
        } while (__doWhile_Fill);
        // The record address goes back in $2. $16, $17 and $31 are then restored from the frame
        // before $29 is released.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 0045_9150 | End: 0045_92C0
    // Leaf: False
    public static unsafe void sub_00459150(CpuContext* ctx, byte* ram)
    {
        // The same entry check applies here. When it returns early, no frame is built and $f20 is
        // not saved.
        if (RuntimeDispatcher.CheckEntry(0x00459150u, ctx, ram)) return;
        // 00459150: addiu $29, $29, -0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // 00459154: lui $5, 0xffff
        ctx->SetS32(5, -65536);
        // 00459158: sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 0045915C: ori $5, $5, 0xffff
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        // 00459160: daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00459164: sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 00459168: sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 0045916C: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 00459170: daddu $17, $0, $0
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // 00459174: jal 0x004631d0
        // 00459174: swc1 $f20, 0x40($29) -> LinkDelay
        ctx->SetU64(31, 4559228ul);
        // $f20 is callee-saved and is overwritten with 0.0 further down, so its bits are saved at
        // +0x40 here, in the delay slot of the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        // This call gets the record in $4 and $5 = -1. That value is 0xFFFF0000 sign-extended and
        // then ORed with 0xFFFF, which sets all 64 bits.
        sub_004631D0(ctx, ram);
        ctx->SetS32(7, -65536);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4559252ul);
        ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
        // sub_00462B48 gets the record, the value just returned, $6 = 0 and $7 = -1. A nonzero $2
        // sets $17 to 1 and skips the remaining candidates.
        sub_00462B48(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(17, 1);
        }
        else
        {
            // No success yet, so a second candidate from sub_00463330, again called with $5 = -1,
            // goes through the same sub_00462B48 check.
            ctx->SetS32(5, -65536);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4559276ul);
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            sub_00463330(ctx, ram);
            ctx->SetS32(7, -65536);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4559300ul);
            ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
            sub_00462B48(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(17, 1);
            }
            else
            {
                // Last candidate, from sub_004633E0. If this check also returns zero, $17 stays 0.
                ctx->SetS32(5, -65536);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4559324ul);
                ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                sub_004633E0(ctx, ram);
                ctx->SetS32(7, -65536);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 4559348ul);
                ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                sub_00462B48(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(17, 1);
                }
            }
        }
        // $17 is 1 only when one of the three sub_00462B48 checks returned nonzero. $18 starts at
        // 0 and supplies the zero result.
        bool __found = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        bool __allEqual = false;
        if (!__found)
        {
            ctx->SetS32(7, -65536);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // $f20 becomes bit pattern 0, which is +0.0f. It is the comparison value for every
            // sub_004629A8 result in $f0, and being callee-saved it keeps that value across the
            // calls.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetU64(31, 4559392ul);
            ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
            // Four queries run with ($5, $6) = (0,0), (0,1), (1,0), (1,1), each with $7 = -1. The
            // chain stops at the first $f0 that does not compare equal to 0.0.
            sub_004629A8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
            bool __equal1 = ctx->Cop1Condition;
            // $4 is reloaded from $16 after each call so that the next call again receives the
            // record.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (__equal1)
            {
                ctx->SetS32(7, -65536);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 4559428ul);
                ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                sub_004629A8(ctx, ram);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                bool __equal2 = ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (__equal2)
                {
                    ctx->SetS32(7, -65536);
                    ctx->SetS32(5, 1);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 4559464ul);
                    ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                    sub_004629A8(ctx, ram);
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                    bool __equal3 = ctx->Cop1Condition;
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    if (__equal3)
                    {
                        ctx->SetS32(7, -65536);
                        ctx->SetS32(5, 1);
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 4559500ul);
                        ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                        sub_004629A8(ctx, ram);
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                        // __allEqual becomes true only when all four results compare equal to 0.0.
                        // In that case $2 takes $18, which is still 0.
                        __allEqual = ctx->Cop1Condition;
                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                }
            }
        }
        // The method returns 1 if any candidate check succeeded or any of the four values differs
        // from 0.0, and 0 otherwise. For example, a success at the first check skips the queries,
        // leaves __allEqual false and returns 1.
        if (!__allEqual)
        {
            ctx->SetS32(18, 1);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // $f20 is restored from +0x40 together with $16 to $18 and $31, so the caller gets back
        // its callee-saved values.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Entry: 0045_92C0 | End: 0045_9580
    // Leaf: False
    public static unsafe void sub_004592C0(CpuContext* ctx, byte* ram)
    {
        // No frame is built here: only caller-saved registers are used, and $31 is left as the
        // caller set it.
        if (RuntimeDispatcher.CheckEntry(0x004592c0u, ctx, ram)) return;
        // 004592C0: daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 004592C4: daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // 004592C8: lw $4, 0x1fc($6)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // 004592CC: addiu $9, $0, 0x1
        ctx->SetS32(9, 1);
        // 004592D0: lw $2, 0x0($4)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // 004592D4: sw $2, 0x4($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
        // 004592D8: lw $3, 0x1fc($6)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // 004592DC: sw $5, 0x0($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        // 004592E0: lw $4, 0x1fc($6)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // 004592E4: lw $5, 0x4($4)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        // 004592E8: lw $2, 0x0($4)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // 004592EC: nor $3, $0, $5
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(5)));
        // 004592F0: and $10, $2, $3
        ctx->SetU64(10, ctx->GetU64(2) & ctx->GetU64(3));
        // 004592F4: nor $2, $0, $2
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
        // 004592F8: and $8, $5, $2
        ctx->SetU64(8, ctx->GetU64(5) & ctx->GetU64(2));
        // 004592FC: lw $5, 0x1fc($6)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // On entry, $4 is the record and $5 is a new 32-bit mask. The block at +0x1FC has had word
        // +0 copied to +4 as the old mask, and +0 replaced by the new one. $10 = new & ~old holds
        // bits that turned on, and $8 = old & ~new holds bits that turned off. For example, old
        // 0101 and new 0011 give $10 = 0010 and $8 = 0100, so the two masks never share a bit.
        bool __loopCond_004592FC = false;
        // The loop walks bits 0 to 31 with $7 as the index and 1 << $7 as the mask. Bits already
        // set in block word +0x80 are only counted past.
        do
        {
            // 00459300: sllv $4, $9, $7
            ctx->SetS32(4, unchecked((int)((uint)(int)ctx->GetU32(9) << (int)((int)((uint)(int)ctx->GetU32(7) & 31)))));

            // 00459304: daddu $3, $9, $0
            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));

            // 00459308: lw $2, 0x80($5)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 128u)));

            // 0045930C: and $2, $2, $4
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));

            // 00459310: movz $3, $0, $2
            if (ctx->GetU64(2) == 0ul) { ctx->SetU64(3, ctx->GetU64(0)); }

            // $3 is nonzero here exactly when the bit is set in word +0x80, because movz zeroed it
            // otherwise.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
            }
            else
            {
                ctx->SetU64(3, ctx->GetU64(10) & ctx->GetU64(4));
                bool __bitSet = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(8) & ctx->GetU64(4));
                bool __bitCleared = ctx->GetU64(2) != ctx->GetU64(0);

                // A newly set bit is ORed into word +0x7C and also marked in +0x80, so later calls
                // skip it. Since $10 and $8 are disjoint, the both-true case cannot occur.
                if (__bitSet && !__bitCleared)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 124u)));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 124u, ctx->GetU32(2));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 128u)));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 128u, ctx->GetU32(2));
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                }
                else if (!__bitSet && __bitCleared)
                {
                    // A newly cleared bit is removed from word +0x7C using the complement of the
                    // mask, and it too is marked in +0x80. Reusing $4 and $5 here is harmless: the
                    // mask is rebuilt from $9 and $7 at the top of the next pass, and $5 is
                    // reloaded below.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
                    ctx->SetS32(5, unchecked((int)((uint)(int)ctx->GetU32(9) << (int)((int)((uint)(int)ctx->GetU32(7) & 31)))));
                    ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(5)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124u)));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 124u, ctx->GetU32(2));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 128u)));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 128u, ctx->GetU32(2));
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                }
                else
                {
                    // A bit that did not change leaves +0x7C and +0x80 untouched.
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                }
            }

            // $7 has been incremented in every branch, so the test after bit 31 sees 32 and ends
            // the loop.
            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 32L ? 1 : 0));
            __loopCond_004592FC = ctx->GetU64(2) != ctx->GetU64(0);
            if (__loopCond_004592FC)
            {
                // $5 is reloaded from +0x1FC because the cleared-bit branch overwrote it with the
                // mask.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
            }
        } while (__loopCond_004592FC);
        // 0045939C: lw $3, 0x1fc($6)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // 004593A0: lw $2, 0x8($3)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
        // 004593A4: lw $4, 0x0($3)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // 004593A8: or $2, $2, $4
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        // 004593AC: sw $2, 0x8($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
        // 004593B0: lw $4, 0x1fc($6)
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // 004593B4: lw $2, 0x0($4)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // 004593B8: lw $3, 0x10($4)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
        // 004593BC: nor $2, $0, $2
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
        // 004593C0: or $3, $3, $2
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        // 004593C4: sw $3, 0x10($4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(3));
        // 004593C8: lw $5, 0x1fc($6)
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // 004593CC: lw $2, 0x20($5)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32u)));
        // 004593D0: or $2, $2, $8
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
        // 004593D4: sw $2, 0x20($5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetU32(2));
        // 004593D8: lw $3, 0x1fc($6)
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508u)));
        // 004593DC: lw $2, 0x18($3)
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u)));
        // 004593E0: or $2, $2, $10
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(10));
        // 004593E4: sw $2, 0x18($3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU32(2));
        // 004593E8: jr $31
        // 004593EC: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // Before returning, the block's words are updated: +0x08 gains the new mask's bits, +0x10
        // gains the bits it lacks, +0x18 gains the newly set bits ($10) and +0x20 gains the newly
        // cleared bits ($8). These are ORs, so across calls they only accumulate, and nothing here
        // clears them.
        return;
    }
}
