/*
 * Two routines operate on a shared CpuContext and a flat ram buffer, taking arguments in $4–$6 and
 * returning results in $2. sub_00124D80 takes an object whose words at +0 and +4 bound an array of
 * 4-byte pointers. It makes one indirect call per element, passes the range to sub_00463750, and
 * then moves the +4 word back by the range's byte length. sub_00124E48 zeroes and sets fixed
 * fields of an object, runs sub_003DE498 on three of its words, clears thirteen 44-byte records
 * and returns the object pointer in $2. Both routines first consult RuntimeDispatcher.CheckEntry
 * and end through RuntimeDispatcher.OnReturn with the reloaded $31.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The object pointer arrives in $4 and is kept in $17 for the whole routine, while $16 walks
    /// the array and $18 holds its end. The 0x40-byte frame keeps $31 at 0, $18 at 0x10, $17 at
    /// 0x20 and $16 at 0x30, and all four are reloaded before returning. If the +0 and +4 words are
    /// equal, no indirect calls are made, sub_00463750 gets (begin, begin, 0) and the +4 word is
    /// reduced by zero.
    /// </summary>
    public static unsafe void sub_00124D80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, so no frame is built and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00124D80, ctx, ram)) return;
        // addiu $29, $29, -0x40
        (*ctx).SetS32(29, (unchecked((int)0xFFFFFFC0) + (*ctx).GetS32(29)));
        // sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x20))), (*ctx).GetVec(17));
        // sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x30))), (*ctx).GetVec(16));
        // addu $17, $4, $0
        (*ctx).SetU64(17, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x10))), (*ctx).GetVec(18));
        // sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x0))), (*ctx).GetU64(31));
        // lw $16, 0x0($17)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x0)))));
        // lw $2, 0x4($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4)))));
        // beq $16, $2
        if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
        {
            // lw $18, 0x4($17)
            (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4)))));
        }
        else
        {
            // lw $6, 0x0($16)
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x0)))));
            // For each element pointer e, the word at e+4 points to a table: the signed halfword
            // at table+0x18 is added to e, and the word at table+0x1C is the call target. The $4 =
            // e + halfword step from the delay slot runs before CallIndirect, so the callee
            // receives the adjusted pointer, with $5 = 0. The end word at obj+4 is re-read after
            // every call, so a callee that changes it changes where the walk stops. With begin
            // 0x1000 and end 0x100C, three calls are made and $16 ends at 0x100C.
            while (true)
            {
                // addu $5, $0, $0
                (*ctx).SetU64(5, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                // addiu $16, $16, 0x4
                (*ctx).SetS32(16, 4 + (*ctx).GetS32(16));
                // lw $2, 0x4($6)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + (uint)(((int)0x4)))));
                // lh $4, 0x18($2)
                (*ctx).SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(2) + (uint)(((int)0x18))))));
                // lw $3, 0x1C($2)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + (uint)(((int)0x1C)))));
                // jalr $31, $3
                { uint targetPc = (*ctx).GetU32(3); (*ctx).SetU64(31, (ulong)((int)0x124DCC)); (*ctx).SetS32(4, ((*ctx).GetS32(6) + (*ctx).GetS32(4))); RuntimeDispatcher.CallIndirect(targetPc, ctx, ram); }
                // lw $2, 0x4($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4)))));
                // bne $16, $2
                if ((*ctx).GetU64(16) == (*ctx).GetU64(2)) { break; }
                // lw $6, 0x0($16)
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x0)))));
            }
            // lw $18, 0x4($17)
            (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4)))));
        }
        // addu $6, $0, $0
        (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
        // lw $16, 0x0($17)
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x0)))));
        // addu $5, $18, $0
        (*ctx).SetU64(5, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
        // jal 0x463750
        (*ctx).SetU64(31, ((ulong)(int)0x124DF0));
        // addu $4, $16, $0
        (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // The arguments are $4 = the freshly read begin word, $5 = $18 (the end seen before or
        // after the walk), and $6 = 0. $31 is set to 0x124DF0 and the delay-slot move into $4 is
        // done before the call, so the callee sees all three values; its $2 result is copied into
        // $3.
        sub_00463750(ctx, ram);
        // lw $4, 0x4($17)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4)))));
        // addu $3, $2, $0
        (*ctx).SetU64(3, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        // sltu $2, $3, $4
        (*ctx).SetU64(2, (((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1UL : 0UL));
        // beq $2, $0
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            // lw $2, 0x4($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4)))));
        }
        else
        {
            // addiu $3, $3, 0x4
            (*ctx).SetS32(3, 4 + (*ctx).GetS32(3));
            bool more;
            do
            {
                // sltu $2, $3, $4
                (*ctx).SetU64(2, (((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? 1UL : 0UL));
                // bne $2, $0
                more = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                // addiu $3, $3, 0x4 [delay]
                (*ctx).SetS32(3, 4 + (*ctx).GetS32(3));
            } while (more);
            // lw $2, 0x4($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4)))));
        }
        // subu $3, $18, $16
        (*ctx).SetS32(3, (*ctx).GetS32(18) - (*ctx).GetS32(16));
        // lq $16, 0x30($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x30)))));
        // subu $2, $2, $3
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
        // lq $18, 0x10($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x10)))));
        // sw $2, 0x4($17)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17) + (uint)(((int)0x4))), (*ctx).GetU32(2));
        // lq $17, 0x20($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x20)))));
        // ld $31, 0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x0)))));
        // jr $31
        // addiu $29, $29, 0x40 [delay]
        (*ctx).SetS32(29, 64 + (*ctx).GetS32(29));
        // $3 = $18 − $16 is computed before the lq reloads $16, so it uses the begin word read in
        // this routine, not the caller's value. The current +4 word minus that length is stored
        // back. For example, begin 0x1000, end 0x100C and an unchanged +4 word give 0x100C − 12 =
        // 0x1000, leaving the range empty. The stack pointer is raised by 0x40 before control goes
        // to the reloaded $31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes the object pointer in $4, keeps it in $16, and returns it in $2. The 0x20-byte frame
    /// keeps $31 at 0 and $16 at 0x10.
    /// </summary>
    public static unsafe void sub_00124E48(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry leaves the object untouched and returns without building
        // the frame.
        if (RuntimeDispatcher.CheckEntry(0x00124E48, ctx, ram)) return;
        // addiu $29, $29, -0x20
        (*ctx).SetS32(29, (unchecked((int)0xFFFFFFE0) + (*ctx).GetS32(29)));
        // lui $2, 0x4B
        (*ctx).SetS32(2, 4915200);
        // sq $16, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x10))), (*ctx).GetVec(16));
        // addiu $2, $2, -0x36E0
        (*ctx).SetS32(2, (unchecked((int)0xFFFFC920) + (*ctx).GetS32(2)));
        // addu $16, $4, $0
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x0))), (*ctx).GetU64(31));
        // sw $0, 0x0($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x0))), (*ctx).GetU32(0));
        // addiu $4, $16, 0x58
        (*ctx).SetS32(4, 88 + (*ctx).GetS32(16));
        // sw $0, 0x8($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x8))), (*ctx).GetU32(0));
        // sw $0, 0xC($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0xC))), (*ctx).GetU32(0));
        // sw $0, 0x10($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x10))), (*ctx).GetU32(0));
        // sw $0, 0x14($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x14))), (*ctx).GetU32(0));
        // jal 0x3DE498
        (*ctx).SetU64(31, ((ulong)(int)0x124E80));
        // sw $2, 0x4($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x4))), (*ctx).GetU32(2));
        // Before this call, the words at +0 and +8 through +0x14 are zeroed, and +4 receives
        // 0x4B0000 − 0x36E0 = 0x4AC920. That store sits in the jal delay slot, so it lands before
        // the call runs. Each call gets $31 set to the address just past its slot.
        sub_003DE498(ctx, ram);
        // addiu $4, $16, 0x5C
        (*ctx).SetS32(4, 92 + (*ctx).GetS32(16));
        (*ctx).SetU64(31, ((ulong)(int)0x124E88));
        // The argument is rebuilt from $16 for each call, so the three calls get obj+0x58,
        // obj+0x5C and obj+0x60 in that order.
        sub_003DE498(ctx, ram);
        // addiu $4, $16, 0x60
        (*ctx).SetS32(4, 96 + (*ctx).GetS32(16));
        (*ctx).SetU64(31, ((ulong)(int)0x124E90));
        // This third call on obj+0x60 is the last use of sub_003DE498 before the record loop
        // starts just past it, at obj+0x64.
        sub_003DE498(ctx, ram);
        // addiu $4, $0, -0x1
        (*ctx).SetS32(4, -1);
        // addiu $2, $16, 0x64
        (*ctx).SetS32(2, 100 + (*ctx).GetS32(16));
        // addiu $3, $0, 0xC
        (*ctx).SetS32(3, 12);
        // $2 starts at obj+0x64 and $3 counts down from 12, with the loop ending once $3 reaches
        // the −1 held in $4. That gives 13 passes, with $3 at 12 down to 0 at the start of each
        // pass.
        bool more;
        // Each pass zeroes the five words at record offsets 0x18–0x28, then moves $2 on by 0x2C,
        // since the delay-slot add runs on the final pass as well. The last record starts at 0x64
        // + 12 × 0x2C = 0x274 and ends at 0x29F, just before the fields set next.
        do
        {
            // sw $0, 0x18($2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + (uint)(((int)0x18))), (*ctx).GetU32(0));
            // addiu $3, $3, -0x1
            (*ctx).SetS32(3, (unchecked((int)0xFFFFFFFF) + (*ctx).GetS32(3)));
            // sw $0, 0x1C($2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + (uint)(((int)0x1C))), (*ctx).GetU32(0));
            // sw $0, 0x20($2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + (uint)(((int)0x20))), (*ctx).GetU32(0));
            // sw $0, 0x24($2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + (uint)(((int)0x24))), (*ctx).GetU32(0));
            // sw $0, 0x28($2)
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + (uint)(((int)0x28))), (*ctx).GetU32(0));
            // bne $3, $4
            more = (*ctx).GetU64(3) != (*ctx).GetU64(4);
            // addiu $2, $2, 0x2C [delay]
            (*ctx).SetS32(2, 44 + (*ctx).GetS32(2));
        } while (more);
        // addiu $2, $0, 0x3
        (*ctx).SetS32(2, 3);
        // addiu $5, $0, 0x1A
        (*ctx).SetS32(5, 26);
        // addiu $6, $0, 0x80
        (*ctx).SetS32(6, 128);
        // sw $2, 0x2B4($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2B4))), (*ctx).GetU32(2));
        // addiu $3, $0, 0x5
        (*ctx).SetS32(3, 5);
        // addiu $4, $0, 0x20
        (*ctx).SetS32(4, 32);
        // sw $5, 0x2BC($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2BC))), (*ctx).GetU32(5));
        // addu $2, $16, $0
        (*ctx).SetU64(2, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // sw $3, 0x2C0($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2C0))), (*ctx).GetU32(3));
        // sw $6, 0x2CC($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2CC))), (*ctx).GetU32(6));
        // sw $4, 0x2D0($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2D0))), (*ctx).GetU32(4));
        // sw $0, 0x2A0($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2A0))), (*ctx).GetU32(0));
        // sw $0, 0x2A4($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2A4))), (*ctx).GetU32(0));
        // sw $5, 0x2A8($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2A8))), (*ctx).GetU32(5));
        // sb $0, 0x2AC($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2AC))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x2AD($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2AD))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x2AE($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2AE))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x2AF($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2AF))), (byte)((*ctx).GetU32(0)));
        // sw $0, 0x2B0($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2B0))), (*ctx).GetU32(0));
        // sb $0, 0x2B8($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2B8))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x2C4($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2C4))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x2C5($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2C5))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x2C6($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2C6))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x2C7($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2C7))), (byte)((*ctx).GetU32(0)));
        // sw $6, 0x2C8($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2C8))), (*ctx).GetU32(6));
        // sw $0, 0x2D4($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2D4))), (*ctx).GetU32(0));
        // sw $0, 0x2D8($16)
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x2D8))), (*ctx).GetU32(0));
        // sb $0, 0x18($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x18))), (byte)((*ctx).GetU32(0)));
        // sb $0, 0x38($16)
        Ps2Memory.Write8(ctx, ram, ((*ctx).GetU32(16) + (uint)(((int)0x38))), (byte)((*ctx).GetU32(0)));
        // lq $16, 0x10($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x10)))));
        // ld $31, 0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + (uint)(((int)0x0)))));
        // jr $31
        // addiu $29, $29, 0x20 [delay]
        (*ctx).SetS32(29, 32 + (*ctx).GetS32(29));
        // By here, the words at 0x2B4 = 3, 0x2BC = 0x2A8 = 26, 0x2C0 = 5, 0x2C8 = 0x2CC = 128 and
        // 0x2D0 = 32 are set. The other listed words and bytes from 0x2A0 to 0x2D8, plus the bytes
        // at +0x18 and +0x38, are zero. $2 was set to the object pointer earlier and is not
        // overwritten, so the caller gets it back while $16 and $31 are restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
