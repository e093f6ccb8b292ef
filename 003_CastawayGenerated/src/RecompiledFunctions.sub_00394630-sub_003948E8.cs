using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Saves s0 to s3 as 128-bit quads and ra as a doubleword in an 80-byte frame, keeping a0 in
    /// s1, a1 in s0 and a2 in s3 across the calls. s2 becomes 1 only when sub_003ACD28 returns 15
    /// and sub_003ACE70 then returns 0; only then is sub_0038A518 called, with a1 and the word at
    /// a1 + 0x48. sub_0038A860 gets a1, a0, 0 and a2 in that order.
    /// </summary>
    public static unsafe void sub_00394630(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so sp, the saved registers and ra stay
        // as the caller left them. 3753520 is 0x394630, this routine's own address.
        if (RuntimeDispatcher.CheckEntry(3753520u, ctx, ram)) return;
        // addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // daddu $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        // daddu $s0, $a1, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // jal 0x003A39C0
        (*ctx).SetU64(31, 3753560ul);
        // daddu $s3, $a2, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // The copy of a2 into s3 is the jal delay slot, so it is emitted before the call and must
        // stay ahead of it. ra was set to 3753560 (0x394658), the instruction after that slot.
        sub_003A39C0(ctx, ram);
        // daddu $s2, $zero, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // addiu $a1, $s0, 0x28
        (*ctx).SetS32(5, (*ctx).GetS32(16) + 40);
        // jal 0x003A3A78
        (*ctx).SetU64(31, 3753576ul);
        // daddu $a0, $s1, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // Called with the original a0 and the original a1 plus 0x28. s2 is cleared above, so if
        // the check below is not taken it stays 0.
        sub_003A3A78(ctx, ram);
        // jal 0x003A3BA0
        (*ctx).SetU64(31, 3753584ul);
        // daddu $a0, $s1, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003A3BA0(ctx, ram);
        // jal 0x003ACD28
        (*ctx).SetU64(31, 3753592ul);
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The argument is the original a1; the result in v0 is compared with 15 below.
        sub_003ACD28(ctx, ram);
        // addiu $v1, $zero, 0xF
        (*ctx).SetS32(3, 15);
        // beq $v0, $v1 +12
        if ((*ctx).GetU64(2) == (*ctx).GetU64(3))
        {
        // jal 0x003ACE70
        (*ctx).SetU64(31, 3753612ul);
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // sltiu with 1 sets s2 to 1 only when v0 is 0, so any nonzero result keeps sub_0038A518
        // from running.
        sub_003ACE70(ctx, ram);
        // sltiu $s2, $v0, 1
        (*ctx).SetU64(18, ((*ctx).GetU64(2) < 1ul ? 1UL : 0UL));
        }
        // bnel $s2, $zero, +12
        if ((*ctx).GetU64(18) == (*ctx).GetU64(0))
        {
        // daddu $a0, $s1, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        }
        else
        {
        // lw $a1, 0x48($s0)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 72u));
        // jal 0x0038A518
        (*ctx).SetU64(31, 3753636ul);
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Reached only when s2 is nonzero; both branches leave a0 equal to s1 for sub_003A3D68.
        sub_0038A518(ctx, ram);
        // daddu $a0, $s1, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        }
        // jal 0x003A3D68
        (*ctx).SetU64(31, 3753648ul);
        // addiu $a1, $s0, 0x10
        (*ctx).SetS32(5, (*ctx).GetS32(16) + 16);
        // The delay slot set a1 to the original a1 plus 0x10 before this call.
        sub_003A3D68(ctx, ram);
        // daddu $a3, $s3, $zero
        (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // daddu $a1, $s1, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // daddu $a2, $zero, $zero
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // jal 0x0038A860
        (*ctx).SetU64(31, 3753668ul);
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // a2 is passed as 0 here, while sub_003946F0 passes a matrix stack entry.
        sub_0038A860(ctx, ram);
        // jal 0x003A3BF0
        (*ctx).SetU64(31, 3753676ul);
        // daddu $a0, $s1, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003A3BF0(ctx, ram);
        // jal 0x003A3A18
        (*ctx).SetU64(31, 3753684ul);
        // daddu $a0, $s1, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        sub_003A3A18(ctx, ram);
        // lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // lq $s3, 0x10($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // ld $ra, 0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // The restore offsets mirror the prologue stores; OnReturn receives the reloaded ra, and
        // the C# return ends this routine.
        return;
    }
    public static unsafe void sub_003946F0(CpuContext* ctx, byte* ram)
    {
        // 3753712 is 0x3946F0, this routine's own address; a true result skips the body with no
        // stack change.
        if (RuntimeDispatcher.CheckEntry(3753712u, ctx, ram)) return;
        // addiu $sp, $sp, -0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        // sq $s0, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        // sq $s2, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        // daddu $s0, $a1, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // sq $s3, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        // daddu $s2, $a0, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // sq $s1, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        // daddu $s3, $a2, $zero
        (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // sd $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // jal 0x003ACD28
        (*ctx).SetU64(31, 3753756ul);
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // The argument is the original a1; the result in v0 is compared with 15 below.
        sub_003ACD28(ctx, ram);
        // addiu $v1, $zero, 0xF
        (*ctx).SetS32(3, 15);
        // bne $v0, $v1
        bool d = !((*ctx).GetU64(2) == (*ctx).GetU64(3));
        // daddu $s1, $zero, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // beql $v0, $v1, +12
        if (!d)
        {
        // jal 0x003ACE70
        (*ctx).SetU64(31, 3753776ul);
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Runs only when sub_003ACD28 returned 15; s1 becomes 1 only if this call returns 0, and
        // otherwise keeps the 0 from the clear above.
        sub_003ACE70(ctx, ram);
        // sltiu $s1, $v0, 1
        (*ctx).SetU64(17, ((*ctx).GetU64(2) < 1ul ? 1UL : 0UL));
        }
        // beq $s1, $zero, +10
        bool e = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        // lui $v0, 0x4A
        (*ctx).SetS32(2, 4849664);
        // The lui above is the branch delay slot and runs on both paths; the branch itself depends
        // only on s1, captured in e.
        if (!e)
        {
        // lw $a1, 0x48($s0)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 72u));
        // jal 0x0038A518
        (*ctx).SetU64(31, 3753800ul);
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // v0 is set to 0x4A0000 again after the call because the lhu below addresses the stack
        // index through v0, and the call returns its result in v0.
        sub_0038A518(ctx, ram);
        // lui $v0, 0x4A
        (*ctx).SetS32(2, 4849664);
        }
        // addiu $a1, $zero, 0x60
        (*ctx).SetS32(5, 96);
        // lhu $v1, -0x17E6($v0)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 4294961178u));
        // lui $a0, 0x4A
        (*ctx).SetS32(4, 4849664);
        // lw $v0, -0x17F0($a0)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4294961168u));
        // mult $v1, $v1, $a1
        long b = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(5);
        (*ctx).LO = (ulong)(int)b;
        (*ctx).HI = (ulong)(int)(b >> 32);
        (*ctx).SetS32(3, (int)b);
        // addu $v0, $v0, $v1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
        // lqc2 $vf4, 0x00($v0)
        (*ctx).VF[4] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(2) + 0));
        // lqc2 $vf5, 0x10($v0)
        (*ctx).VF[5] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(2) + 16u));
        // lqc2 $vf6, 0x20($v0)
        (*ctx).VF[6] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(2) + 32u));
        // lqc2 $vf7, 0x30($v0)
        (*ctx).VF[7] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(2) + 48u));
        // lqc2 $vf19, 0x40($v0)
        (*ctx).VF[19] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(2) + 64u));
        // lqc2 $vf20, 0x50($v0)
        (*ctx).VF[20] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(2) + 80u));
        // lui $a1, 0x4A
        (*ctx).SetS32(5, 4849664);
        // lui $v0, 0x4A
        (*ctx).SetS32(2, 4849664);
        // lhu $v1, -0x17E6($a1)
        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4294961178u));
        // addiu $a3, $zero, 0x60
        (*ctx).SetS32(7, 96);
        // lw $a2, -0x17F0($v0)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294961168u));
        // addiu $a0, $s0, 0x10
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 16);
        // addiu $v1, $v1, 1
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        // lwc1 $f0, 0x10($s0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16u));
        // andi $v0, $v1, 0xFFFF
        (*ctx).SetU64(2, (*ctx).GetU64(3) & 65535ul);
        // sh $v1, -0x17E6($a1)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(5) + 4294961178u, (ushort)(*ctx).GetU32(3));
        // mult $v0, $v0, $a3
        long c = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(7);
        (*ctx).LO = (ulong)(int)c;
        (*ctx).HI = (ulong)(int)(c >> 32);
        (*ctx).SetS32(2, (int)c);
        // lui $at, 0x3F80
        (*ctx).SetS32(1, 1065353216);
        // mtc1 $at, $f2
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        // addu $a2, $a2, $v0
        (*ctx).SetS32(6, (*ctx).GetS32(6) + (*ctx).GetS32(2));
        // swc1 $f0, 0x0000($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetFpuBits(0));
        // addiu $v1, $a2, 0x50
        (*ctx).SetS32(3, (*ctx).GetS32(6) + 80);
        // addiu $v0, $a2, 0x40
        (*ctx).SetS32(2, (*ctx).GetS32(6) + 64);
        // lwc1 $f0, 0x04($a0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4u));
        // sw $zero, 0x0008($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 8u, (*ctx).GetU32(0));
        // swc1 $f0, 0x0004($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 4u, (*ctx).GetFpuBits(0));
        // sw $zero, 0x000c($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 12u, (*ctx).GetU32(0));
        // lwc1 $f0, 0x08($a0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
        // swc1 $f0, 0x0010($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 16u, (*ctx).GetFpuBits(0));
        // lwc1 $f1, 0x0C($a0)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 12u));
        // sw $zero, 0x0018($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 24u, (*ctx).GetU32(0));
        // swc1 $f1, 0x0014($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 20u, (*ctx).GetFpuBits(1));
        // sw $zero, 0x001c($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 28u, (*ctx).GetU32(0));
        // swc1 $zero, 0x0020($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 32u, (*ctx).GetU32(0));
        // swc1 $zero, 0x0024($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 36u, (*ctx).GetU32(0));
        // swc1 $f2, 0x0028($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 40u, (*ctx).GetFpuBits(2));
        // swc1 $zero, 0x002c($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 44u, (*ctx).GetU32(0));
        // lwc1 $f0, 0x10($a0)
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 16u));
        // swc1 $f0, 0x0030($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 48u, (*ctx).GetFpuBits(0));
        // lwc1 $f1, 0x14($a0)
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20u));
        // swc1 $f2, 0x003c($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 60u, (*ctx).GetFpuBits(2));
        // swc1 $f1, 0x0034($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 52u, (*ctx).GetFpuBits(1));
        // sw $zero, 0x0038($a2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 56u, (*ctx).GetU32(0));
        // ldl $a0, 0x2F($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 47u);
        // ldr $a0, 0x28($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 40u);
        // ldl $a1, 0x37($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(16) + 55u);
        // ldr $a1, 0x30($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(16) + 48u);
        // sdl $a0, 0x47($a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(6) + 71u);
        // sdr $a0, 0x40($a2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(6) + 64u);
        // sdl $a1, 0x4F($a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(6) + 79u);
        // sdr $a1, 0x48($a2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(6) + 72u);
        // ldl $a0, 0x3F($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(16) + 63u);
        // ldr $a0, 0x38($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(16) + 56u);
        // ldl $a1, 0x47($s0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(16) + 71u);
        // ldr $a1, 0x40($s0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(16) + 64u);
        // sdl $a0, 0x57($a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(6) + 87u);
        // sdr $a0, 0x50($a2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(6) + 80u);
        // sdl $a1, 0x5F($a2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(6) + 95u);
        // sdr $a1, 0x58($a2)
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(6) + 88u);
        // lqc2 $vf8, 0x00($v0)
        (*ctx).VF[8] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(2) + 0));
        // vmul.xyzw $vf19, $vf19, $vf8
        Ps2Vu0.SetVf(ctx, 19, Ps2Float.VecMul((*ctx).ReadVf(19), (*ctx).ReadVf(8)), 15u);
        // lqc2 $vf8, 0x00($v1)
        (*ctx).VF[8] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(3) + 0));
        // vadd.xyzw $vf20, $vf20, $vf8
        Ps2Vu0.SetVf(ctx, 20, Ps2Float.VecAdd((*ctx).ReadVf(20), (*ctx).ReadVf(8)), 15u);
        // lqc2 $vf8, 0x00($a2)
        (*ctx).VF[8] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + 0));
        // lqc2 $vf9, 0x10($a2)
        (*ctx).VF[9] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + 16u));
        // lqc2 $vf11, 0x30($a2)
        (*ctx).VF[11] = Vector128.AsSingle<uint>(Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + 48u));
        // vmulx.xyzw $ACC, $vf4, $vf8
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul((*ctx).ReadVf(4), Ps2Vu0.BroadcastBc((*ctx).ReadVf(8), 0u)), 15u);
        // vmadday.xyzw $vf8, $vf5, $vf8
        Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecAdd((*ctx).Vu0Acc, Ps2Float.VecMul((*ctx).ReadVf(5), Ps2Vu0.BroadcastBc((*ctx).ReadVf(8), 1u))), 15u);
        // vmulx.xyzw $ACC, $vf4, $vf9
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul((*ctx).ReadVf(4), Ps2Vu0.BroadcastBc((*ctx).ReadVf(9), 0u)), 15u);
        // sqc2 $vf19, 0x40($a2)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(6) + 64u, Vector128.AsUInt32<float>((*ctx).ReadVf(19)));
        // vmadday.xyzw $vf9, $vf5, $vf9
        Ps2Vu0.SetVf(ctx, 9, Ps2Float.VecAdd((*ctx).Vu0Acc, Ps2Float.VecMul((*ctx).ReadVf(5), Ps2Vu0.BroadcastBc((*ctx).ReadVf(9), 1u))), 15u);
        // vmulx.xyzw $ACC, $vf4, $vf11
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecMul((*ctx).ReadVf(4), Ps2Vu0.BroadcastBc((*ctx).ReadVf(11), 0u)), 15u);
        // sqc2 $vf20, 0x50($a2)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(6) + 80u, Vector128.AsUInt32<float>((*ctx).ReadVf(20)));
        // vmadday.xyzw $ACC, $vf5, $vf11
        Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd((*ctx).Vu0Acc, Ps2Float.VecMul((*ctx).ReadVf(5), Ps2Vu0.BroadcastBc((*ctx).ReadVf(11), 1u))), 15u);
        // vmaddw.xyzw $vf11, $vf7, $vf11
        Ps2Vu0.SetVf(ctx, 11, Ps2Float.VecAdd((*ctx).Vu0Acc, Ps2Float.VecMul((*ctx).ReadVf(7), Ps2Vu0.BroadcastBc((*ctx).ReadVf(11), 3u))), 15u);
        // vmove.xyzw $vf4, $vf8
        Ps2Vu0.Vmove(ctx, 4, 8, 15u);
        // vmove.xyzw $vf5, $vf9
        Ps2Vu0.Vmove(ctx, 5, 9, 15u);
        // vmove.xyzw $vf7, $vf11
        Ps2Vu0.Vmove(ctx, 7, 11, 15u);
        // sqc2 $vf4, 0x00($a2)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(6) + 0u, Vector128.AsUInt32<float>((*ctx).ReadVf(4)));
        // sqc2 $vf5, 0x10($a2)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(6) + 16u, Vector128.AsUInt32<float>((*ctx).ReadVf(5)));
        // sqc2 $vf6, 0x20($a2)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(6) + 32u, Vector128.AsUInt32<float>((*ctx).ReadVf(6)));
        // sqc2 $vf7, 0x30($a2)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(6) + 48u, Vector128.AsUInt32<float>((*ctx).ReadVf(7)));
        // daddu $a0, $s0, $zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // daddu $a1, $s2, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // jal 0x0038A860
        (*ctx).SetU64(31, 3754172ul);
        // daddu $a3, $s3, $zero
        (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // a2 still holds the new entry's address, so the callee gets it as its third argument
        // where sub_00394630 passes 0. a0 is the original a1 and a1 the original a0. After the
        // call the index is reloaded and decremented as a halfword, so an index of 0 is stored
        // back as 0xFFFF.
        sub_0038A860(ctx, ram);
        // lui $v1, 0x4A
        (*ctx).SetS32(3, 4849664);
        // lq $s0, 0x40($sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // lhu $v0, -0x17E6($v1)
        (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294961178u));
        // lq $s1, 0x30($sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // addiu $v0, $v0, -1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // lq $s2, 0x20($sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // lq $s3, 0x10($sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // ld $ra, 0($sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // sh $v0, -0x17E6($v1)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 4294961178u, (ushort)(*ctx).GetU32(2));
        // addiu $sp, $sp, 0x50
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // The stack index is written back before returning, so each push here is paired with its
        // pop.
        return;
    }
    /// <summary>
    /// Allocates a 176-byte frame and hands control to sub_003948F0.
    /// </summary>
    public static unsafe void sub_003948E8(CpuContext* ctx, byte* ram)
    {
        // 3754216 is 0x3948E8, this routine's own address.
        if (RuntimeDispatcher.CheckEntry(3754216u, ctx, ram)) return;
        // addiu $sp, $sp, -0xB0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
        // tail $ra = 0x003948F0
        sub_003948F0(ctx, ram);
        // Nothing after the tail call runs, so this routine neither restores sp nor calls OnReturn
        // itself.
        return;
    }
}
