using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// This routine uses a 112-byte frame. $s0 is saved at +96, $s1 at +80 and $ra at +64, and $s0
    /// is then repointed to sp+48.
    /// </summary>
    public static void sub_00419D78(CpuContext* ctx, byte* ram)
    {
        // When this check returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x419D78, ctx, ram)) return;
        // 00419D78: lui $at, $3F80
        (*ctx).SetS32(1, 1065353216);
        // 00419D7C: mtc1 $at, $f1
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        // 00419D80: addiu $sp, $sp, 0xFF90
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // 00419D84: sq $s0, 0x060($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        // 00419D88: addiu $v0, $sp, 0x20
        (*ctx).SetS32(2, (*ctx).GetS32(29) + 32);
        // 00419D8C: sq $s1, 0x050($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        // 00419D90: addiu $v1, $sp, 0x10
        (*ctx).SetS32(3, (*ctx).GetS32(29) + 16);
        // 00419D94: sd $ra, 0x040($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31));
        // 00419D98: addiu $s0, $sp, 0x30
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 48);
        // 00419D9C: swc1 $f1, 0x020($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetFpuBits(1));
        // 00419DA0: addu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 00419DA4: swc1 $f1, 0x00C($v0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12u, (*ctx).GetFpuBits(1));
        // 00419DA8: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 00419DAC: swc1 $f1, 0x008($v0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetFpuBits(1));
        // 00419DB0: swc1 $f1, 0x004($v0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetFpuBits(1));
        // 00419DB4: lwc1 $f0, 0x020($sp)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 00419DB8: swc1 $f0, 0x010($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(0));
        // 00419DBC: lwc1 $f1, 0x004($v0)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
        // 00419DC0: swc1 $f1, 0x004($v1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4u, (*ctx).GetFpuBits(1));
        // 00419DC4: lwc1 $f0, 0x008($v0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u));
        // 00419DC8: swc1 $f0, 0x008($v1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 8u, (*ctx).GetFpuBits(0));
        // 00419DCC: lwc1 $f1, 0x00C($v0)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
        // 00419DD0: jal $002C11F8
        (*ctx).SetU64(31, 4300248ul);
        // 00419DD4: swc1 $f1, 0x00C($v1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12u, (*ctx).GetFpuBits(1));
        // The delay-slot store above must finish before this call. The call receives $a0 = sp+48,
        // and by then sp+16 to sp+28 hold four copies of 0x3F800000 (single-precision 1.0).
        sub_002C11F8(ctx, ram);
        // 00419DD8: addiu $v0, $zero, 0x0008
        (*ctx).SetS32(2, 8);
        // 00419DDC: addiu $v1, $zero, 0x0001
        (*ctx).SetS32(3, 1);
        // 00419DE0: sw $v0, 0x008($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(2));
        // 00419DE4: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 00419DE8: sb $v1, 0x000($sp)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29), (byte)(*ctx).GetU32(3));
        // 00419DEC: addu $a2, $zero, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 00419DF0: sw $zero, 0x004($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(0));
        // 00419DF4: addiu $a1, $zero, 0x0001
        (*ctx).SetS32(5, 1);
        // 00419DF8: jal $00100FD0
        (*ctx).SetU64(31, 4300288ul);
        // 00419DFC: sh $zero, 0x002($sp)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(29) + 2u, (ushort)(*ctx).GetU32(0));
        // The record at sp+0 holds byte 1, halfword 0, word 0 and word 8. After this call the word
        // at sp+48 is used as a pointer and is reloaded before every store through it.
        sub_00100FD0(ctx, ram);
        // 00419E00: lw $v1, 0x030($sp)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 00419E04: addiu $v0, $zero, 0x006A
        (*ctx).SetS32(2, 106);
        // 00419E08: sw $zero, 0x008($sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
        // 00419E0C: addiu $a0, $zero, 0x0010
        (*ctx).SetS32(4, 16);
        // 00419E10: sb $v0, 0x00F($v1)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3) + 15u, (byte)(*ctx).GetU32(2));
        // 00419E14: addiu $a3, $zero, 0x0040
        (*ctx).SetS32(7, 64);
        // 00419E18: addu $a1, $sp, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // 00419E1C: lw $v0, 0x030($sp)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 00419E20: sb $zero, 0x018($v0)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(2) + 24u, (byte)(*ctx).GetU32(0));
        // 00419E24: lw $v1, 0x030($sp)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 00419E28: sb $a0, 0x00E($v1)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3) + 14u, (byte)(*ctx).GetU32(4));
        // 00419E2C: lw $v0, 0x030($sp)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 00419E30: sw $zero, 0x010($v0)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u, (*ctx).GetU32(0));
        // 00419E34: lw $v1, 0x030($sp)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 00419E38: sh $a3, 0x00C($v1)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 12u, (ushort)(*ctx).GetU32(7));
        // 00419E3C: lw $a2, 0x000($s1)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // 00419E40: lh $a0, 0x118($a2)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 280u));
        // 00419E44: lw $v0, 0x11C($a2)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 284u));
        // The target is captured here. The delay-slot add below then runs before the call, in the
        // same order as on the CPU.
        uint b = (*ctx).GetU32(2);
        // 00419E48: jalr $ra, $v0
        (*ctx).SetU64(31, 4300368ul);
        // 00419E4C: addu $a0, $s1, $a0
        (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
        // The target is the word at 0x11C of the block whose address is at 0($s1). $a0 is $s1 plus
        // the signed halfword at 0x118, $a1 is $sp, $a2 is the block and $a3 is 64. The result in
        // $v0 is stored at $s1+0x2D4.
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // 00419E50: sw $v0, 0x2D4($s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 724u, (*ctx).GetU32(2));
        // 00419E54: addu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 00419E58: jal $002C1210
        (*ctx).SetU64(31, 4300384ul);
        // 00419E5C: addiu $a1, $zero, 0x0002
        (*ctx).SetS32(5, 2);
        sub_002C1210(ctx, ram);
        // 00419E60: lq $s0, 0x060($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        // 00419E64: lq $s1, 0x050($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        // 00419E68: ld $ra, 0x040($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 00419E70: addiu $sp, $sp, 0x0070
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // $ra was restored from sp+64 just above, because each jal overwrites it.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    public static void sub_00419E78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x419E78, ctx, ram)) return;
        // 00419E78: lui $v0, $0059
        (*ctx).SetS32(2, 5832704);
        // 00419E7C: addu $t3, $a0, $zero
        (*ctx).SetU64(11, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 00419E80: lw $v1, 0x6D7C($v0)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28028u));
        // Execution falls straight into the next routine, which expects $t3 and $v1 to be set
        // here.
        sub_00419E84(ctx, ram);
    }

    public static void sub_00419E84(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x419E84, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11) + 860u));
        (*ctx).LO = (*ctx).GetU64(2);
        // The test reads $v1 from the caller before $v0 is overwritten.
        bool b = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 80);
        if (!b)
        {
            (*ctx).SetS32(2, 160);
        }
        // LO was loaded with the word at $t3+0x35C first, so the multiply-add adds $a1 times 80
        // (when $v1 is zero) or 160 onto it. Only the low 9 bits of the result (LO & 511) are used
        // below.
        Ps2Mmi.Madd(ctx, 0, 5, 2);
        (*ctx).SetS32(2, 5832704);
        (*ctx).SetS32(3, -512);
        (*ctx).SetS32(7, (*ctx).GetS32(2) + 28592);
        (*ctx).SetU64(9, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(2) + 28592u));
        (*ctx).SetU64(5, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(7) + 40u));
        (*ctx).SetU64(4, (*ctx).LO);
        (*ctx).SetU64(6, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(7) + 16u));
        (*ctx).SetU64(2, (*ctx).GetU64(4) & 511ul);
        (*ctx).SetU64(10, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(7) + 8u));
        (*ctx).SetS32(8, 301989888);
        (*ctx).SetU64(5, (*ctx).GetU64(5) & (*ctx).GetU64(3));
        (*ctx).SetU64(6, (*ctx).GetU64(6) & (*ctx).GetU64(3));
        // The entries at base+0 and base+8 are copied unchanged to 0x12000000 and 0x12000020.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(8), (*ctx).GetU64(9));
        (*ctx).SetU64(5, (*ctx).GetU64(5) | (*ctx).GetU64(2));
        (*ctx).SetU64(6, (*ctx).GetU64(6) | (*ctx).GetU64(2));
        (*ctx).SetS32(4, 301989888);
        // The entries at base+16 and base+40 keep everything except their low 9 bits, which take
        // LO & 511. They are written back to the table as well as to 0x12000090 and 0x12000070.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(7) + 16u, (*ctx).GetU64(6));
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 32ul);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(7) + 40u, (*ctx).GetU64(5));
        (*ctx).SetS32(3, 301989888);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU64(10));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 112ul);
        (*ctx).SetS32(2, 301989888);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU64(5));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 144ul);
        (*ctx).SetS32(9, -4096);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU64(6));
        (*ctx).SetS32(10, -8388608);
        (*ctx).SetU64(10, (*ctx).GetU64(10) | 4095ul);
        // The left and right halves of this pair together make one 8-byte copy, so neither half
        // can be dropped or reordered apart.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(7) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(7) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29));
        (*ctx).SetS32(6, 301989888);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11) + 32u));
        (*ctx).SetU64(6, (*ctx).GetU64(6) | 128ul);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(8, (*ctx).GetU64(8) | 160ul);
        (*ctx).SetS32(3, (int)(*ctx).GetU32(5) << 1);
        (*ctx).SetU64(4, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 4095ul);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(9));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 4095ul);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11) + 36u));
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(2));
        (*ctx).SetU64(2, (*ctx).GetU64(4) << 20);
        (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 2047ul);
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(10));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 2047ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 12);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(2));
        // The adjusted value goes only to the stack and to 0x12000080; the table entry at base+48
        // is left unchanged.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(4));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU64(4));
        // This is the same edit as above, applied to the entry at base+24 through sp+16. The word
        // at $t3+32 is read again, and the result goes to 0x120000A0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(7) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(7) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 16u);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11) + 32u));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 1);
        (*ctx).SetU64(4, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & 4095ul);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(9));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & 4095ul);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(11) + 36u));
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(3));
        (*ctx).SetU64(2, (*ctx).GetU64(4) << 20);
        (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 2047ul);
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(10));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 2047ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 12);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(2));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(4));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(8), (*ctx).GetU64(4));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // This routine makes no calls, so $ra still holds the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
