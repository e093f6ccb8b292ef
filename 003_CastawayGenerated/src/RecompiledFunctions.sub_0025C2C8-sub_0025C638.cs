using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_0025C2C8 @ 0x0025C2C8</summary>
    public static unsafe void sub_0025C2C8(CpuContext* ctx, byte* ram)
    {
        // Adds one to the 32-bit counter at +0x64 with no range check. 2474696 is 0x0025C2C8; when
        // CheckEntry returns true, nothing below runs, not even OnReturn.
        if (RuntimeDispatcher.CheckEntry(2474696, ctx, ram)) return;
        // 0025C2C8: lw $v0, 0x64($a0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 100));
        // 0025C2D0: addiu $v0, $v0, 1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        // 0025C2D4: sw $v0, 0x64($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 100, (*ctx).GetU32(2));
        // 0025C2D8: jr $ra

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C2D8 @ 0x0025C2D8</summary>
    public static unsafe void sub_0025C2D8(CpuContext* ctx, byte* ram)
    {
        // Decrements the 32-bit counter at +0x64 that sub_0025C2C8 increments; 2474712 is
        // 0x0025C2D8. The result in $v0 is the new count, or 0 when it reached zero.
        if (RuntimeDispatcher.CheckEntry(2474712, ctx, ram)) return;
        // 0025C2D8: daddiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0025C2DC: daddu $a2, $a0, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C2E0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0025C2E4: lw $v0, 0x64($a2)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 100));
        // 0025C2E8: addiu $v0, $v0, -1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // Only a count of exactly zero after the decrement calls the object's slot. For example, 1
        // → 0 makes the call and returns 0, while 2 → 1 skips it and returns 1 in $v0. A negative
        // result also skips it.
        bool _condBr0 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0025C2EC: sw $v0, 0x64($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 100, (*ctx).GetU32(2));
        // 0025C2F0: bne $v0, $zero, 0x0025c350
        if (!_condBr0)
        {
            // A zero object pointer skips the call but still returns 0. $a1 = 3 is what the slot
            // at table+0x64 receives.
            bool _tval1 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
            // 0025C2F8: addiu $a1, $zero, 3
            (*ctx).SetS32(5, 3);
            // 0025C2FC: bne $a2, $zero, 0x0025c33c
            if (!_tval1)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                // 0025C304: lh $a0, 0x60($v0)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 96));
                // 0025C308: lw $v1, 0x64($v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 100));
                // 0025C30C: daddu $t9, $v1, $zero
                uint _jt3 = (*ctx).GetU32(3);
                // 0025C310: jalr $t9
                (*ctx).SetU64(31, 2474768);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4)); // delay slot
                // The delay-slot add must stay before CallIndirect, because the slot has to
                // receive $a0 already offset by the signed halfword at table+0x60.
                RuntimeDispatcher.CallIndirect(_jt3, ctx, ram);
            }
            // 0025C314: daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // 0025C318: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0025C31C: daddiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C320 @ 0x0025C320</summary>
    public static unsafe void sub_0025C320(CpuContext* ctx, byte* ram)
    {
        // Stores 0x4C0000 - 0x28F8 = 0x4BD708 in the first word, releases +0x54 when +0x8 is
        // non-zero, then stores 0x4C0000 - 0x2808 = 0x4BD7F8. Finally it calls sub_003C0480 on the
        // object when bit 0 of $a1 is set. Each call sees the first word as stored just before it,
        // so the stores must keep their order relative to the calls.
        if (RuntimeDispatcher.CheckEntry(2474784, ctx, ram)) return;
        // 0025C320: daddiu $sp, $sp, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0025C324: lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // 0025C328: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // 0025C32C: addiu $v0, $v0, -0x28f8
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -10488);
        // 0025C330: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // 0025C334: daddu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C338: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0025C33C: sw $v0, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
        // 0025C340: lw $v1, 0x8($s0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
        // The field at +0x54 is examined only when the word at +0x8 is non-zero; otherwise it is
        // left as it is.
        bool _condBr2 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // 0025C344: daddu $s1, $a1, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0025C348: beq $v1, $zero, 0x0025c36c
        if (!_condBr2)
        {
            // 0025C34C: lw $a0, 0x54($s0)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 84));
            // 0025C350: beq $a0, $zero, 0x0025c35c
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                // 0025C354: sw $zero, 0x54($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 84, (*ctx).GetU32(0));
            }
            else
            {
                // 0025C358: jal 0x003c0540
                (*ctx).SetU64(31, 2474848);
                // $a0 here is the non-zero value from +0x54. The field is cleared on both paths,
                // so once +0x8 is non-zero it ends up zero whether or not it held anything.
                sub_003C0540(ctx, ram);
                // 0025C35C: sw $zero, 0x54($s0)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 84, (*ctx).GetU32(0));
            }
        }
        // 0025C36C: lui $v0, 0x4c
        (*ctx).SetS32(2, 4980736);
        // 0025C370: andi $v1, $s1, 1
        (*ctx).SetU64(3, (*ctx).GetU64(17) & 1);
        // 0025C374: addiu $v0, $v0, -0x2808
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -10248);
        bool _condBr4 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
        // 0025C378: bne $v1, $zero, 0x0025c380
        // 0025C37C: sw $v0, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(2));
        // $a1 was kept in $s1 across sub_003C0540. Odd values such as 3 send the object, moved
        // into $a0 in the delay slot, to sub_003C0480; even values such as 2 skip the call.
        if (!_condBr4)
        {
            // 0025C380: jal 0x003c0480
            (*ctx).SetU64(31, 2474880);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // delay slot
            sub_003C0480(ctx, ram);
        }
        // 0025C390: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // 0025C394: lq $s1, 0x10($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // 0025C398: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0025C39C: daddiu $sp, $sp, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C398 @ 0x0025C398</summary>
    public static unsafe void sub_0025C398(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2474904, ctx, ram)) return;
        // 0025C398: daddiu $sp, $sp, -0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // 0025C39C: lui $v0, 0x51
        (*ctx).SetS32(2, 5308416);
        // 0025C3A0: sq $s3, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(19));
        // 0025C3A4: sq $s4, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(20));
        // 0025C3A8: daddu $s3, $a0, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C3AC: sq $s0, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(16));
        // 0025C3B0: daddu $s4, $a1, $zero
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 0025C3B4: lw $a0, -0x5964($v0)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944412));
        // 0025C3B8: sq $s1, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(17));
        // 0025C3BC: sq $s2, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(18));
        // 0025C3C0: sd $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        // 0025C3C4: jal 0x0021d8e8
        (*ctx).SetU64(31, 2474956);
        (*ctx).SetU64(16, (*ctx).GetU64(6) + (*ctx).GetU64(0)); // delay slot
        // The word passed in $a0 comes from 0x510000 + 0xFFFFA69C. That uint sum wraps to
        // 0x0050A69C, which is 0x510000 - 0x5964, so widening the addition to 64 bits would read
        // the wrong address. The third argument moves into $s0 in the delay slot, so it survives
        // this call.
        sub_0021D8E8(ctx, ram);
        // 0025C3C8: daddu $s1, $v0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        bool _condBr5 = ((*ctx).GetU64(17) == (*ctx).GetU64(0));
        // Set only on the success path. Both zero results leave it false and fall through to
        // return 0.
        bool _found = false;
        // 0025C3CC: beq $s1, $zero, 0x0025c4a4
        // 0025C3D0: sll $a2, $s0, 16
        (*ctx).SetS32(6, (int)(*ctx).GetU32(16) << 16);
        // A zero result from sub_0021D8E8 skips all the work and returns 0. Inside, $a2 becomes
        // the low 16 bits of the third argument, sign-extended: 0x0001FFFF gives -1, and
        // 0x00007FFF gives 32767. The table pointer of the object in $s1 is read from offset 0xC,
        // not 0.
        if (!_condBr5)
        {
            // 0025C3D4: lw $v1, 0xc($s1)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12));
            // 0025C3D8: lui $a1, 0x4248
            (*ctx).SetS32(5, 1112014848);
            // 0025C3DC: sra $a2, $a2, 16
            (*ctx).SetS32(6, (*ctx).GetS32(6) >> 16);
            // 0025C3E0: lh $a0, 0x90($v1)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 144));
            // 0025C3E4: ori $a1, $a1, 0x4156
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 16726);
            // 0025C3E8: lw $v0, 0x94($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 148));
            // 0025C3EC: daddu $a3, $zero, $zero
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0025C3F0: daddu $t9, $v0, $zero
            uint _jt6 = (*ctx).GetU32(2);
            // 0025C3F4: jalr $t9
            (*ctx).SetU64(31, 2475004);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4)); // delay slot
            // Calls the slot at table+0x94 with $a0 offset by the signed halfword at table+0x90.
            // The other arguments are $a1 = 0x42480000 | 0x4156 = 0x42484156, $a2 = the
            // sign-extended value and $a3 = 0. The result is kept in $s2.
            RuntimeDispatcher.CallIndirect(_jt6, ctx, ram);
            // 0025C3F8: daddu $s2, $v0, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool _condBr7 = ((*ctx).GetU64(18) == (*ctx).GetU64(0));
            // 0025C3FC: beq $s2, $zero, 0x0025c4a4
            // 0025C400: daddu $a1, $s2, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // A zero $s2 returns 0 and leaves the first argument's fields untouched. Otherwise
            // +0x8 is cleared and +0x54 takes the word at $s2+4 before any further call.
            if (!_condBr7)
            {
                // 0025C404: lw $v0, 0x4($s2)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4));
                // 0025C408: sw $zero, 0x8($s3)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8, (*ctx).GetU32(0));
                // 0025C40C: addiu $a2, $s3, 0xc
                (*ctx).SetS32(6, (*ctx).GetS32(19) + 12);
                // 0025C410: sw $v0, 0x54($s3)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 84, (*ctx).GetU32(2));
                // 0025C414: addiu $s0, $s3, 0x58
                (*ctx).SetS32(16, (*ctx).GetS32(19) + 88);
                // 0025C418: lw $v0, 0xc($s1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12));
                // 0025C41C: lh $a0, 0xa0($v0)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 160));
                // 0025C420: lw $v1, 0xa4($v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 164));
                // 0025C424: daddu $t9, $v1, $zero
                uint _jt8 = (*ctx).GetU32(3);
                // 0025C428: jalr $t9
                (*ctx).SetU64(31, 2475056);
                (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4)); // delay slot
                // The slot at table+0xA4 gets $a1 = $s2 and $a2 = first argument + 12.
                RuntimeDispatcher.CallIndirect(_jt8, ctx, ram);
                // 0025C430: lw $a3, 0xc($s1)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12));
                // 0025C434: daddu $a2, $sp, $zero
                (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // 0025C434: sh $zero, 0x0($sp)
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29), (ushort)((*ctx).GetU32(0)));
                // 0025C438: daddu $a1, $s2, $zero
                (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                // 0025C43C: lh $a0, 0xb0($a3)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(7) + 176));
                // 0025C43C: lw $v0, 0xb4($a3)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 180));
                // 0025C440: daddu $t9, $v0, $zero
                uint _jt9 = (*ctx).GetU32(2);
                // 0025C444: jalr $t9
                (*ctx).SetU64(31, 2475088);
                (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4)); // delay slot
                // The halfword at sp+0 is zeroed first and passed in $a2 as an output, so if the
                // callee leaves it unwritten the value used is 0. It lies below the saved $ra at
                // sp+0x10, in the frame's scratch area.
                RuntimeDispatcher.CallIndirect(_jt9, ctx, ram);
                // 0025C448: lh $v1, 0x0($sp)
                (*ctx).SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
                // 0025C44C: daddu $a1, $s4, $zero
                (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                // 0025C450: daddu $a0, $s0, $zero
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // 0025C454: jal 0x0025c630
                (*ctx).SetU64(31, 2475108);
                // 0025C454: sh $v1, 0x4($s3)
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(19) + 4, (ushort)((*ctx).GetU32(3)));
                // The halfword from sp+0 is stored at first argument + 4 in the delay slot, ahead
                // of this call. sub_0025C630 then writes the second argument, kept in $s4, into
                // the word at first argument + 0x58.
                sub_0025C630(ctx, ram);
                // 0025C458: lhu $a1, 0x0($sp)
                (*ctx).SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29)));
                // 0025C45C: jal 0x0025c638
                (*ctx).SetU64(31, 2475120);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // delay slot
                // Writes the same halfword, now read zero-extended, at first argument + 0x5C. This
                // completes the word-plus-halfword record at +0x58; $v0 = 1 then marks success.
                sub_0025C638(ctx, ram);
                // 0025C460: addiu $v0, $zero, 1
                (*ctx).SetS32(2, 1);
                // 0025C464: b 0x0025c4a8
                _found = true;
            }
        }
        if (!_found)
        {
            // 0025C4A0: daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // 0025C4B0: lq $s0, 0x60($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));
        // 0025C4B4: lq $s1, 0x50($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));
        // 0025C4B8: lq $s2, 0x40($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        // 0025C4BC: lq $s3, 0x30($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        // 0025C4C0: lq $s4, 0x20($sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // 0025C4C4: ld $ra, 0x10($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        // 0025C4C8: daddiu $sp, $sp, 0x70
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C4A0 @ 0x0025C4A0</summary>
    public static unsafe void sub_0025C4A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2475168, ctx, ram)) return;
        // 0025C4A0: daddiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0025C4A4: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0025C4A8: lw $v1, 0x0($a0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // 0025C4AC: lh $a3, 0x30($v1)
        (*ctx).SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 48));
        // 0025C4B0: lw $v0, 0x34($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 52));
        // 0025C4B4: daddu $t9, $v0, $zero
        uint _jt12 = (*ctx).GetU32(2);
        // 0025C4B8: jalr $t9
        (*ctx).SetU64(31, 2475196);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(7)); // delay slot
        // Forwards to the slot at table+0x34 with $a0 offset by the halfword at table+0x30. $a1
        // and $a2 pass through unchanged, while $a3 arrives holding that halfword. The callee's
        // $v0 is returned as is.
        RuntimeDispatcher.CallIndirect(_jt12, ctx, ram);
        // 0025C4BC: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0025C4C0: daddiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C4C8 @ 0x0025C4C8</summary>
    public static unsafe void sub_0025C4C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2475208, ctx, ram)) return;
        // 0025C4C8: daddiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0025C4CC: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0025C4D0: lw $v1, 0x0($a0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // 0025C4D4: lh $a2, 0x28($v1)
        (*ctx).SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 40));
        // 0025C4D8: lw $v0, 0x2c($v1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 44));
        // 0025C4DC: daddu $t9, $v0, $zero
        uint _jt13 = (*ctx).GetU32(2);
        // 0025C4E0: jalr $t9
        (*ctx).SetU64(31, 2475236);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(6)); // delay slot
        // Forwards to the slot at table+0x2C with $a0 offset by the halfword at table+0x28. $a1
        // and $a3 pass through unchanged, while $a2 arrives holding that halfword. The callee's
        // $v0 is returned as is.
        RuntimeDispatcher.CallIndirect(_jt13, ctx, ram);
        // 0025C4E4: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0025C4E8: daddiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C4F0 @ 0x0025C4F0</summary>
    public static unsafe void sub_0025C4F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2475248, ctx, ram)) return;
        // 0025C4F0: daddiu $sp, $sp, -0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 0025C4F4: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // 0025C4F8: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // 0025C4FC: daddu $s0, $a0, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C500: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0025C504: daddu $s1, $a2, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // A zero output pointer in $a2 returns 0 without calling anything.
        bool _condBr14 = ((*ctx).GetU64(17) == (*ctx).GetU64(0));
        // 0025C508: beq $s1, $zero, 0x0025c54c
        // 0025C50C: daddu $v0, $zero, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!_condBr14)
        {
            // 0025C510: addiu $v0, $zero, 1
            (*ctx).SetS32(2, 1);
            // Only $a1 equal to 1, or to 0x2BEB0000 | 0x2426 = 0x2BEB2426, reaches the slot call.
            // Any other value returns 0 and leaves the output untouched.
            bool _matched = true;
            // 0025C514: beq $a1, $v0, 0x0025c544
            if ((*ctx).GetU64(5) == (*ctx).GetU64(2))
            {
                // 0025C51C: lw $v1, 0x0($s0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
            }
            else
            {
                // 0025C518: lui $v0, 0x2beb
                (*ctx).SetS32(2, 736821248);
                // 0025C520: ori $v0, $v0, 0x2426
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 9254);
                // 0025C524: bne $a1, $v0, 0x0025c54c
                if (!((*ctx).GetU64(5) == (*ctx).GetU64(2)))
                {
                    // 0025C52C: daddu $v0, $zero, $zero
                    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    _matched = false;
                }
                else
                {
                    // 0025C528: lw $v1, 0x0($s0)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }
            }
            if (_matched)
            {
                // 0025C52C: lh $a0, 0x10($v1)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16));
                // 0025C530: lw $v0, 0x14($v1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
                // 0025C534: daddu $t9, $v0, $zero
                uint _jt15 = (*ctx).GetU32(2);
                // 0025C538: jalr $t9
                (*ctx).SetU64(31, 2475328);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4)); // delay slot
                // The slot at table+0x14 runs with $a0 offset by the halfword at +0x10, and $a1
                // and $a2 unchanged. Only afterwards is the unadjusted object pointer written
                // through the output and 1 returned.
                RuntimeDispatcher.CallIndirect(_jt15, ctx, ram);
                // 0025C540: sw $s0, 0x0($s1)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(16));
                // 0025C544: addiu $v0, $zero, 1
                (*ctx).SetS32(2, 1);
            }
        }
        // 0025C54C: lq $s0, 0x20($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // 0025C550: lq $s1, 0x10($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // 0025C554: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0025C558: daddiu $sp, $sp, 0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C560 @ 0x0025C560</summary>
    public static unsafe void sub_0025C560(CpuContext* ctx, byte* ram)
    {
        // Increments the counter at +0x60, the one sub_0025C570 decrements.
        if (RuntimeDispatcher.CheckEntry(2475360, ctx, ram)) return;
        // 0025C560: lw $v0, 0x60($a0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 96));
        // 0025C568: addiu $v0, $v0, 1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        // 0025C56C: sw $v0, 0x60($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 96, (*ctx).GetU32(2));
        // 0025C570: jr $ra

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C570 @ 0x0025C570</summary>
    public static unsafe void sub_0025C570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2475376, ctx, ram)) return;
        // 0025C570: daddiu $sp, $sp, -0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 0025C574: daddu $a2, $a0, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C578: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 0025C57C: lw $v0, 0x60($a2)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 96));
        // 0025C580: addiu $v0, $v0, -1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // Same rule as sub_0025C2D8 but on the counter at +0x60. The slot called when it reaches
        // zero is still the one at table+0x60/+0x64.
        bool _condBr16 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 0025C584: sw $v0, 0x60($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 96, (*ctx).GetU32(2));
        // 0025C588: bne $v0, $zero, 0x0025c5e8
        if (!_condBr16)
        {
            bool _tval17 = ((*ctx).GetU64(6) == (*ctx).GetU64(0));
            // 0025C590: addiu $a1, $zero, 3
            (*ctx).SetS32(5, 3);
            // 0025C594: bne $a2, $zero, 0x0025c5d4
            if (!_tval17)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                // 0025C59C: lh $a0, 0x60($v0)
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 96));
                // 0025C5A0: lw $v1, 0x64($v0)
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 100));
                // 0025C5A4: daddu $t9, $v1, $zero
                uint _jt18 = (*ctx).GetU32(3);
                // 0025C5A8: jalr $t9
                (*ctx).SetU64(31, 2475432);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4)); // delay slot
                RuntimeDispatcher.CallIndirect(_jt18, ctx, ram);
            }
            // 0025C5AC: daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // 0025C5B0: ld $ra, 0x0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 0025C5B4: daddiu $sp, $sp, 0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C5B8 @ 0x0025C5B8</summary>
    public static unsafe void sub_0025C5B8(CpuContext* ctx, byte* ram)
    {
        // Fills a six-byte record, a 32-bit word at +0 and a halfword at +4, and returns $a0. Only
        // the low 16 bits of $a2 are kept, so 0x12345 stores 0x2345.
        if (RuntimeDispatcher.CheckEntry(2475448, ctx, ram)) return;
        // 0025C5B8: sw $a1, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
        // 0025C5BC: daddu $v0, $a0, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C5C0: jr $ra
        // 0025C5C0: sh $a2, 0x4($a0)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4, (ushort)((*ctx).GetU32(6)));

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C5C8 @ 0x0025C5C8</summary>
    public static unsafe void sub_0025C5C8(CpuContext* ctx, byte* ram)
    {
        // Copies the six-byte record at $a1 to $a0 and returns $a0. The word is written before the
        // halfword is read, so a destination at source + 4 would overwrite the halfword first.
        // Equal or disjoint records copy correctly.
        if (RuntimeDispatcher.CheckEntry(2475464, ctx, ram)) return;
        // 0025C5C8: lw $a2, 0x0($a1)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        // 0025C5CC: daddu $v0, $a0, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C5D0: sw $a2, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(6));
        // 0025C5D4: lhu $v1, 0x4($a1)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4));
        // 0025C5D8: jr $ra
        // 0025C5D8: sh $v1, 0x4($a0)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4, (ushort)((*ctx).GetU32(3)));

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C5E0 @ 0x0025C5E0</summary>
    public static unsafe void sub_0025C5E0(CpuContext* ctx, byte* ram)
    {
        // Same copy as sub_0025C5C8, with the same ordering rule.
        if (RuntimeDispatcher.CheckEntry(2475488, ctx, ram)) return;
        // 0025C5E0: lw $a2, 0x0($a1)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        // 0025C5E4: daddu $v0, $a0, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 0025C5E8: sw $a2, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(6));
        // 0025C5EC: lhu $v1, 0x4($a1)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4));
        // 0025C5F0: jr $ra
        // 0025C5F0: sh $v1, 0x4($a0)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4, (ushort)((*ctx).GetU32(3)));

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C600 @ 0x0025C600</summary>
    public static unsafe void sub_0025C600(CpuContext* ctx, byte* ram)
    {
        // Returns 1 only when both the words and the halfwords at +4 of the two records match;
        // otherwise it returns 0.
        if (RuntimeDispatcher.CheckEntry(2475520, ctx, ram)) return;
        // 0025C600: lw $v1, 0x0($a0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // 0025C604: lw $v0, 0x0($a1)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        // $a2 starts at 0, so differing words return 0 without reading the halfwords. The
        // halfwords are read zero-extended, so the xor is zero only for equal 16-bit values, and
        // sltiu turns zero into 1 and anything else into 0.
        bool _condBr19 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
        // 0025C608: daddu $a2, $zero, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 0025C60C: bne $v1, $v0, 0x0025c61c
        if (!_condBr19)
        {
            // 0025C610: lhu $v0, 0x4($a0)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(4) + 4));
            // 0025C614: lhu $v1, 0x4($a1)
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4));
            // 0025C618: xor $v0, $v0, $v1
            (*ctx).SetU64(2, (*ctx).GetU64(2) ^ (*ctx).GetU64(3));
            // 0025C61C: sltiu $a2, $v0, 1
            (*ctx).SetU64(6, (ulong)((*ctx).GetU64(2) < 1 ? 1 : 0));
        }
        // 0025C620: daddu $v0, $a2, $zero
        (*ctx).SetU64(2, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // 0025C624: jr $ra

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C630 @ 0x0025C630</summary>
    public static unsafe void sub_0025C630(CpuContext* ctx, byte* ram)
    {
        // Stores $a1 as the word at $a0. sub_0025C398 pairs it with sub_0025C638 to fill a record
        // in two steps.
        if (RuntimeDispatcher.CheckEntry(2475568, ctx, ram)) return;
        // 0025C630: sw $a1, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(5));
        // 0025C634: jr $ra
        // 0025C634: nop

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>sub_0025C638 @ 0x0025C638</summary>
    public static unsafe void sub_0025C638(CpuContext* ctx, byte* ram)
    {
        // Stores the low 16 bits of $a1 at $a0 + 4.
        if (RuntimeDispatcher.CheckEntry(2475576, ctx, ram)) return;
        // 0025C638: sh $a1, 0x4($a0)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 4, (ushort)((*ctx).GetU32(5)));
        // 0025C63C: jr $ra
        // 0025C63C: nop

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}
