using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_0018ECD8 @ 0x0018ECD8</summary>
    public static unsafe void sub_0018ECD8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so nothing is written through the
        // output pointer.
        if (RuntimeDispatcher.CheckEntry(0x0018ECD8u, ctx, ram)) return;

        // lw $v1, 0x0($a1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // addiu $v0, $zero, 0x2
        ctx->SetS32(2, 2);
        // beq $v1, $v0, 0x0018ECFC
        bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
        // addu $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The copy of $a0 into $a2 sits in the branch delay slot, so it runs before the branch on
        // every path. $a2 is the output pointer that all three cases write and that is returned in
        // $v0.
        if (isTwo) goto L_32;

        // addiu $v0, $zero, 0x3
        ctx->SetS32(2, 3);
        // beq $v1, $v0, 0x0018ED54
        bool isThree = ctx->GetU64(3) == ctx->GetU64(2);
        // lui $v0, 0x510
        ctx->SetS32(2, 5308416);
        // Mode 3 uses the second table. Any mode other than 2 or 3 takes the default vector below.
        if (isThree) goto L_34;

        // b 0x0018EDA8
        // lwc1 $f1, -17648($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294949648u));
        // In the default case the first float is read here, before the jump, from the unadjusted
        // $v0 with the -17648 offset folded into the address. L_3 then adds that same offset to
        // $v0 so the next two reads share the base.
        goto L_3;

    // Mode 2: the index at +8 selects a 12-byte entry of three floats from the first table, and an
    // offset vector is added to it. For example, index 3 reads the entry 36 bytes past the table
    // base.
    L_32:
        // lw $a1, 0x8($a1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // bne $a1, $v1, 0x0018ED14
        bool differs = ctx->GetU64(5) != ctx->GetU64(3);
        // lui $v0, 0x510
        ctx->SetS32(2, 5308416);
        // $v1 still holds the mode value 2, so this compares the index against 2. Index 2 takes
        // the offset vector 16 bytes further on (-17600 instead of -17616), and every other index
        // uses the -17616 one.
        if (differs) goto L_33;

        // lui $v0, 0x510
        ctx->SetS32(2, 5308416);
        // b 0x0018ED18
        // addiu $a0, $v0, -17600
        ctx->SetS32(4, ctx->GetS32(2) + -17600);
        goto L_35;

    L_33:
        // addiu $a0, $v0, -17616
        ctx->SetS32(4, ctx->GetS32(2) + -17616);

    // The index is used as is, so callers must keep it inside the table. 12 is the entry size for
    // the x, y and z floats, and the multiply also updates LO and HI as the hardware does.
    L_35:
        // addiu $v0, $zero, 0xc
        ctx->SetS32(2, 12);
        // lui $v1, 0x510
        ctx->SetS32(3, 5308416);
        // mult $v0, $a1, $v0
        { long m = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)(m >> 32); ctx->SetS32(2, (int)m); }
        // addiu $v1, $v1, -16992
        ctx->SetS32(3, ctx->GetS32(3) + -16992);
        // lwc1 $f3, 0x8($a0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // lwc1 $f4, 0x0($a0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // lwc1 $f5, 0x4($a0)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // addu $v0, $v0, $v1
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // lwc1 $f0, 0x8($v0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // lwc1 $f1, 0x0($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // lwc1 $f2, 0x4($v0)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // add.s $f1, $f1, $f4
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        // b 0x0018ED98
        // add.s $f2, $f2, $f5
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        // The sum is taken per axis: x at +0, y at +4 and z at +8 of both entry and offset. L_2
        // stores the result in that same layout.
        goto L_2;

    // Mode 3: the index at +12 selects a 12-byte entry from a second table. Its y and z offsets
    // come from the same vector that mode 2 uses for indexes other than 2, but the x offset in $f5
    // is read from a separate address.
    L_34:
        // lw $v0, 0xc($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        // addiu $a0, $zero, 0xc
        ctx->SetS32(4, 12);
        // lui $v1, 0x510
        ctx->SetS32(3, 5308416);
        // lui $a1, 0x510
        ctx->SetS32(5, 5308416);
        // mult $v0, $v0, $a0
        { long m = (long)ctx->GetS32(2) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)(m >> 32); ctx->SetS32(2, (int)m); }
        // addiu $v1, $v1, -16296
        ctx->SetS32(3, ctx->GetS32(3) + -16296);
        // addiu $a0, $a1, -17616
        ctx->SetS32(4, ctx->GetS32(5) + -17616);
        // lwc1 $f5, -17360($a1)
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294949936u - 256u));
        // lwc1 $f3, 0x8($a0)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // lwc1 $f4, 0x4($a0)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // addu $v0, $v0, $v1
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // lwc1 $f0, 0x8($v0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // lwc1 $f1, 0x0($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // lwc1 $f2, 0x4($v0)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // add.s $f0, $f0, $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // add.s $f1, $f1, $f5
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        // add.s $f2, $f2, $f4
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
    // Both table cases arrive here with x in $f1, y in $f2 and z in $f0.
    L_2:
        // swc1 $f0, 0x8($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(0));
        // swc1 $f1, 0x0($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(1));
        // b 0x0018EDC0
        // swc1 $f2, 0x4($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(2));
        goto L_388;

    // In the default case the output is a plain copy of the three floats, with no offset added.
    L_3:
        // addiu $v0, $v0, -17648
        ctx->SetS32(2, ctx->GetS32(2) + -17648);
        // swc1 $f1, 0x0($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(1));
        // lwc1 $f0, 0x4($v0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        // swc1 $f0, 0x4($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
        // lwc1 $f1, 0x8($v0)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        // swc1 $f1, 0x8($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(1));
    // The output pointer is returned in $v0, so a caller can use the result directly.
    L_388:
        // addu $v0, $a2, $zero
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_0018EDC8 @ 0x0018EDC8</summary>
    public static unsafe void sub_0018EDC8(CpuContext* ctx, byte* ram)
    {
        // This updates the object in $a0, held in $s0, for one frame. $a1, held in $s2, is passed
        // on to every handler that takes a second argument, and the state word at +0 decides which
        // stages run. If the dispatcher claims the entry, this returns before the stack frame is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x0018EDC8u, ctx, ram)) return;

        // addiu $sp, $sp, -144
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // sq $s0, 128($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        // sq $s2, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $s1, 112($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // sd $ra, 80($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // lw $v0, 0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // beq $v0, $zero, 0x0018EDF4
        bool isIdle = ctx->GetU64(2) == ctx->GetU64(0);
        // addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // A zero state word skips the call on the sub-object at +0x20 but still runs the
        // handler-slot stage.
        if (isIdle) goto S9;

        // jal 0x003503E0
        ctx->SetU64(31, 0x0018EDF4u);
        // addiu $a0, $s0, 0x20
        ctx->SetS32(4, ctx->GetS32(16) + 32);
        sub_003503E0(ctx, ram);

    // The word at +0x214 indexes an array of 4-byte pointers at +0x20C: index 0 reads +0x20C and
    // index 1 reads +0x210.
    S9:
        // lw $a1, 0x214($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 532u));
        // addiu $s1, $s0, 0x20c
        ctx->SetS32(17, ctx->GetS32(16) + 524);
        // sll $v0, $a1, 2
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        // addu $v0, $s1, $v0
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        // lw $v1, 0x0($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // beql $v1, $zero, 0x0018EE70
        if (ctx->GetU64(3) != ctx->GetU64(0)) goto S10;

        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // An empty slot skips the handler stage. The branch-likely delay-slot load runs only on
        // the taken path, which leaves the state word in $v1 for the check at L_1.
        goto L_1;

    // A zero result from sub_0018F2C0 skips both handler calls.
    S10:
        // jal 0x0018F2C0
        ctx->SetU64(31, 0x0018EE18u);
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0018F2C0(ctx, ram);
        // beql $v0, $zero, 0x0018EE70
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto S11;

        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L_1;

    // The index and slot are re-read before each call, because argument registers are not kept
    // across calls and a change the handler makes to the index is seen by the second call. Each
    // call goes through the pointer at +0x14 of the slot object. The signed halfword at +0x60
    // (then +0x68) is added to the object pointer to form $a0, and the word after it (+0x64, then
    // +0x6C) is the target. The second call also gets $s2 in $a1.
    S11:
        // lw $v0, 0x214($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 532u));
        // sll $v0, $v0, 2
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // addu $v0, $s1, $v0
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        // lw $a2, 0x0($v0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // lw $v1, 0x14($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        // lh $a0, 0x60($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
        // lw $a1, 0x64($v1)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
        // jalr $a1
        { uint t = ctx->GetU32(5); ctx->SetU64(31, 0x0018EE44u); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        // lw $v0, 0x214($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 532u));
        // addu $a1, $s2, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // sll $v0, $v0, 2
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        // addu $v0, $s1, $v0
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        // lw $a2, 0x0($v0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // lw $v1, 0x14($a2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        // lh $a0, 0x68($v1)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
        // lw $v0, 0x6C($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
        // jalr $v0
        { uint t = ctx->GetU32(2); ctx->SetU64(31, 0x0018EE6Cu); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    // The state word is re-read from memory after each stage, so a stage that changes it is
    // honoured by the checks that follow.
    L_1:
        // addiu $v0, $zero, 0x2
        ctx->SetS32(2, 2);
        // bnel $v1, $v0, 0x0018EEF8
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto S12;

        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L_3;

    // A zero result from sub_0018F810 skips the call pair on the object at +0x26C.
    S12:
        // jal 0x0018F810
        ctx->SetU64(31, 0x0018EE84u);
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0018F810(ctx, ram);
        // beql $v0, $zero, 0x0018EED8
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto S13;

        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L_2;

    // The word at +8, minus 1, is compared unsigned against 2, so only 1 and 2 pass. A value of 0
    // becomes -1, which is far above 2 as an unsigned 64-bit value, and 3 becomes 2.
    S13:
        // lw $v0, 0x8($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // addiu $v0, $v0, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // sltiu $v0, $v0, 0x2
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
        // beql $v0, $zero, 0x0018EED8
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto S14;

        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L_2;

    // This is the same two-call sequence as the slot stage, on the object at +0x26C. That pointer
    // is reloaded before the second call because $a1 and $a2 do not survive the first.
    S14:
        // lw $a1, 0x26c($s0)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 620u));
        // lw $v0, 0x14($a1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
        // lh $a0, 0x60($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
        // lw $v1, 0x64($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
        // jalr $v1
        { uint t = ctx->GetU32(3); ctx->SetU64(31, 0x0018EEB8u); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        // lw $a2, 0x26c($s0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 620u));
        // addu $a1, $s2, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // lw $v0, 0x14($a2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
        // lh $a0, 0x68($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
        // lw $v1, 0x6C($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        // jalr $v1
        { uint t = ctx->GetU32(3); ctx->SetU64(31, 0x0018EED4u); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    // State 2 is checked again here, since the stage above may have changed it.
    L_2:
        // addiu $v0, $zero, 0x2
        ctx->SetS32(2, 2);
        // bnel $v1, $v0, 0x0018EEF8
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto S15;

        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L_3;

    S15:
        // lw $v1, 0x8($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // addiu $v0, $zero, 0x6
        ctx->SetS32(2, 6);
        // beq $v1, $v0, 0x0018EF14
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto S16;

        // lw $v1, 0x0($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    L_3:
        // addiu $v0, $zero, 0x3
        ctx->SetS32(2, 3);
        // bnel $v1, $v0, 0x0018EF30
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto S17;

        // lw $v0, 0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L_4;

    // State 2 with +8 equal to 6, or state 3 with +0xC equal to 6, both lead to S16.
    S17:
        // lw $v1, 0xc($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        // addiu $v0, $zero, 0x6
        ctx->SetS32(2, 6);
        // bnel $v1, $v0, 0x0018EF30
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto S16;

        // lw $v0, 0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        goto L_4;

    // $a0 is set in the delay slot, so both calls below receive the object.
    S16:
        // jal 0x001985C8
        ctx->SetU64(31, 0x0018EF1Cu);
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001985C8(ctx, ram);
        // beq $v0, $zero, 0x0018EF2C
        bool notReady = ctx->GetU64(2) == ctx->GetU64(0);
        // addu $a0, $s0, $zero
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001988D8 runs only when sub_001985C8 returns nonzero.
        if (notReady) goto S18;

        // jal 0x001988D8
        ctx->SetU64(31, 0x0018EF2Cu);
        // addu $a1, $s2, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001988D8(ctx, ram);
    S18:
        // lw $v0, 0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    // A state of zero, including one set by a handler above, ends the update without the scale
    // call.
    L_4:
        // beq $v0, $zero, 0x0018F030
        bool isStopped = ctx->GetU64(2) == ctx->GetU64(0);
        // lui $v0, 0x510
        ctx->SetS32(2, 5308416);
        // The word 0x4EE0 past the base loaded into $v0 is a pointer. When it is null, the call
        // through it is skipped.
        if (isStopped) goto L_5;

        // lw $v0, 0x4EE0($v0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20192u));
        // beql $v0, $zero, 0x0018EF80
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto S19;

        // lw $v1, 0x60($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
        goto L_6;

    // $a3 takes the pointer at +0x14 when it is nonzero. Otherwise the pointer at +0x18 is
    // followed and its +0x14 is used, and if +0x18 is also null $a3 is left zero.
    S19:
        // lw $a0, 0x14($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        // bne $a0, $zero, 0x0018EF60
        bool hasOwner = ctx->GetU64(4) != ctx->GetU64(0);
        // addu $a3, $a0, $zero
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        if (hasOwner) goto S20;

        // lw $v0, 0x18($v0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        // beq $v0, $zero, 0x0018EF60
        bool noParent = ctx->GetU64(2) == ctx->GetU64(0);
        // addu $a3, $zero, $zero
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (noParent) goto S20;

        // lw $a3, 0x14($v0)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
    // This calls through the table at +0x4C of $a3, using the adjustment at +0x10 and the target
    // at +0x14, with $a1 = $s2 and $a2 = 0.
    S20:
        // lw $v0, 0x4C($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
        // addu $a1, $s2, $zero
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // addu $a2, $zero, $zero
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // lh $a0, 0x10($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        // lw $v1, 0x14($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        // jalr $v1
        { uint t = ctx->GetU32(3); ctx->SetU64(31, 0x0018EF7Cu); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        // lw $v1, 0x60($s2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96u));
    // This builds 16-byte blocks on the stack at +0x00, +0x10, +0x20 and +0x30 (passed in $a1,
    // $a2, $a3 and $t0), plus one at +0x40 in $t1. 0x3F800000 is 1.0f. The target and its
    // adjustment come from +0x198 of the object that $s2+0x60 points to.
    L_6:
        // addiu $a2, $sp, 0x10
        ctx->SetS32(6, ctx->GetS32(29) + 16);
        // lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);
        // mtc1 $at, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // addiu $a3, $sp, 0x20
        ctx->SetS32(7, ctx->GetS32(29) + 32);
        // lh $v0, 0x198($v1)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408u));
        // addiu $t2, $v1, 0x198
        ctx->SetS32(10, ctx->GetS32(3) + 408);
        // sw $zero, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // addiu $t1, $s0, 0x10
        ctx->SetS32(9, ctx->GetS32(16) + 16);
        // sw $zero, 0x4($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // addu $a0, $s2, $v0
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
        // swc1 $f0, 0x10($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        // swc1 $f0, 0x4($a2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
        // sw $zero, 0x20($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        // swc1 $f0, 0x4($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
        // swc1 $f0, 0x30($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
        // sw $zero, 0x34($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        // lw $v1, 0xc($t1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12u));
        // andi $v0, $v1, 0x1
        ctx->SetU64(2, ctx->GetU64(3) & 1ul);
        // beq $v0, $zero, 0x0018EFE8
        bool noRange = ctx->GetU64(2) == ctx->GetU64(0);
        // addiu $t0, $sp, 0x30
        ctx->SetS32(8, ctx->GetS32(29) + 48);
        // The flags at +0x1C pick the scale, with bit 0 taking precedence over bit 1, and bit 1
        // over bit 2. Bit 0 gives (+0x10 - +0x18) * +0x14; for example, 5.0, 3.0 and 0.5 give (5.0
        // - 3.0) * 0.5 = 1.0.
        if (noRange) goto S22;

        // lwc1 $f0, 0x10($s0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        // lwc1 $f1, 0x8($t1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        // lwc1 $f2, 0x4($t1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
        // sub.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        // b 0x0018F00C
        // mul.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        goto L_7;

    // With bit 1 alone the scale is +0x18 * +0x14, for example 3.0 * 0.5 = 1.5.
    S22:
        // andi $v0, $v1, 0x2
        ctx->SetU64(2, ctx->GetU64(3) & 2ul);
        // beq $v0, $zero, 0x0018F004
        bool noScale = ctx->GetU64(2) == ctx->GetU64(0);
        // andi $v0, $v1, 0x4
        ctx->SetU64(2, ctx->GetU64(3) & 4ul);
        if (noScale) goto S23;

        // lwc1 $f1, 0x4($t1)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
        // lwc1 $f0, 0x8($t1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
        // b 0x0018F00C
        // mul.s $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        goto L_7;

    // This test reads inverted against beql because the delay-slot load runs only when that branch
    // is taken. With bit 2 set the scale stays 1.0. With no bits set it becomes the word at
    // sp+0x34, stored as zero above, so the scale is 0.0.
    S23:
        // beql $v0, $zero, 0x0018F00C
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_7;

        // lwc1 $f0, 0x34($sp)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
    // The scale goes into the last word of the block at sp+0x40, whose first three words are
    // zeroed. $f12 receives that block's first word (0.0) as the call is made.
    L_7:
        // sw $zero, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
        // addu $a1, $sp, $zero
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // swc1 $f0, 0x4C($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(0));
        // addiu $t1, $sp, 0x40
        ctx->SetS32(9, ctx->GetS32(29) + 64);
        // sw $zero, 0x44($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
        // sw $zero, 0x48($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(0));
        // lw $v0, 0x4($t2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
        // jalr $v0
        { uint t = ctx->GetU32(2); ctx->SetU64(31, 0x0018F030u); ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u)); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
    // $s0-$s2 and $ra are restored from the slots written in the prologue. $sp is restored before
    // the return because it sat in the jr delay slot.
    L_5:
        // lq $s0, 128($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // lq $s1, 112($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // lq $s2, 96($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // ld $ra, 80($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        // jr $ra
        // addiu $sp, $sp, 144
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
