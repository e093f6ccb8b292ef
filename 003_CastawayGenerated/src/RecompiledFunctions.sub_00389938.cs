/*
 * Copies fields of a source record (a1, kept in $16) into a destination record (a0, kept in $17)
 * one at a time, skipping any field whose source value equals that field's skip value. Words at
 * +8, +20, +24 and +28 are skipped when they are -1, +12 when it is 3, +16 when it is 2, and the
 * float at +4 when it equals -1.0f. Between the +8 and +4 fields it passes the source and 0x4E1DA8
 * to sub_00389AB0, and when that yields nonzero it calls sub_00364340 with the destination and the
 * source. $16-$18 and $31 are saved in a 64-byte frame that is removed before the return.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x00389938
    /// </summary>
    public static unsafe void sub_00389938(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for 0x389938, the routine returns before any frame is
        // built.
        if (RuntimeDispatcher.CheckEntry(0x389938, ctx, ram)) return;

        {
            {
                // addiu $29, $29, -0x40
                (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            }
            // ori $2, $0, 0x3
            (*ctx).SetS32(2, ((int)((ulong)(0) | (ulong)(uint)(3))));
            // sq $16, 0x30($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(48)), (*ctx).GetVec(16));
            // sq $17, 0x20($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(32)), (*ctx).GetVec(17));
            // daddu $16, $5, $0
            (*ctx).SetU64(16, unchecked((*ctx).GetU64(5) + (*ctx).GetU64(0)));
            // sq $18, 0x10($29)
            Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(16)), (*ctx).GetVec(18));
            // sd $31, 0x0($29)
            Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(0)), (*ctx).GetU64(31));
            // lw $3, 0xc($16)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(12))));
            // beq $3, $2
            bool sameMode = unchecked((*ctx).GetU64(3)) == unchecked((*ctx).GetU64(2));
            // daddu $17, $4, $0
            (*ctx).SetU64(17, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
            // The comparison is captured before $17 is set because the move into $17 is the branch
            // delay slot, and the store into dest+12 needs $17 already set. Example: a source
            // value of 3 leaves dest+12 as it was, while 5 is copied.
            if (!sameMode)
            {
                // sw $3, 0xc($17)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(12)), (*ctx).GetU32(3));
            }
            // lw $2, 0x8($16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(8))));
            // addiu $18, $0, -1
            (*ctx).SetS32(18, -1);
            // beq $2, $18
            if (unchecked((*ctx).GetU64(2)) != unchecked((*ctx).GetU64(18)))
            {
                // sw $2, 0x8($17)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(8)), (*ctx).GetU32(2));
            }
            // lui $5, 0x4e
            (*ctx).SetS32(5, 5111808);
            // daddu $4, $16, $0
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            // jal 0x389ab0
            (*ctx).SetU64(31, 3709316u);
            // addiu $5, $5, 0x1da8
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 7592);
            // $18 was set to -1 and serves as the skip value for +8, +20, +24 and +28; being
            // callee-saved, it survives this call. sub_00389AB0 gets a0 = the source and a1 =
            // 0x4E1DA8, and reduces its answer to 0 or 1.
            sub_00389AB0(ctx, ram);
            // beq $2, $0
            bool noMatch = unchecked((*ctx).GetU64(2)) == unchecked((*ctx).GetU64(0));
            // daddu $4, $17, $0
            (*ctx).SetU64(4, unchecked((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            // $4 is loaded with the destination before the test, so on a nonzero result
            // sub_00364340 receives a0 = the destination and, through its delay slot, a1 = the
            // source.
            if (!noMatch)
            {
                // jal 0x364340
                (*ctx).SetU64(31, 3709332u);
                // daddu $5, $16, $0
                (*ctx).SetU64(5, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                // The result of this call is never read. Copying resumes from the same $16 and $17
                // whether or not the call ran.
                sub_00364340(ctx, ram);
            }
            // lwc1 $f1, 0x4($16)
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(4))));
            // lui $1, 0xbf80
            (*ctx).SetS32(1, -1082130432);
            // mtc1 $1, $f0
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            // c.eq.s $f1, $f0
            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[0]);
            // bc1t
            if (!(*ctx).Cop1Condition)
            {
                // swc1 $f1, 0x4($17)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(4)), (*ctx).GetFpuBits(1));
            }
            // lw $3, 0x10($16)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(16))));
            // ori $2, $0, 0x2
            (*ctx).SetS32(2, ((int)((ulong)(0) | (ulong)(uint)(2))));
            // beq $3, $2
            if (unchecked((*ctx).GetU64(3)) != unchecked((*ctx).GetU64(2)))
            {
                // sw $3, 0x10($17)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(16)), (*ctx).GetU32(3));
            }
            // lw $2, 0x14($16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(20))));
            // beq $2, $18
            if (unchecked((*ctx).GetU64(2)) != unchecked((*ctx).GetU64(18)))
            {
                // sw $2, 0x14($17)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(20)), (*ctx).GetU32(2));
            }
            // lw $2, 0x18($16)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(24))));
            // beq $2, $18
            if (unchecked((*ctx).GetU64(2)) != unchecked((*ctx).GetU64(18)))
            {
                // sw $2, 0x18($17)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(24)), (*ctx).GetU32(2));
            }
            // lw $4, 0x1c($16)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(28))));
            // beq $4, $18
            if (unchecked((*ctx).GetU64(4)) != unchecked((*ctx).GetU64(18)))
            {
                // sw $4, 0x1c($17)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(17)) + (uint)((int)(28)), (*ctx).GetU32(4));
            }
            // lq $16, 0x30($29)
            (*ctx).SetVec(16, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(48)))));
            // lq $17, 0x20($29)
            (*ctx).SetVec(17, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(32)))));
            // lq $18, 0x10($29)
            (*ctx).SetVec(18, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(16)))));
            // ld $31, 0x0($29)
            (*ctx).SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(0)))));
            // addiu $29, $29, 0x40
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // The float at +4 was compared through Ps2Float.CompareEq with the bit pattern
            // 0xBF800000, which is -1.0f in IEEE single precision, and copied only when unequal.
            // The +28 word was tested in $4. The callee-saved registers are then restored and $29
            // rises by 64 before OnReturn.
            return;
        }
    }
}
