using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// PS2 EE functions recompiled from ELF 0x4341f8 to 0x4345b8.
/// </summary>
public static unsafe partial class RecompiledFunctions
{

    /// <summary>
    /// PS2 EE function at 0x004341F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004341F8(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // If CheckEntry returns true, the body is skipped: no frame is built and OnReturn is not
        // called here.
        if (RuntimeDispatcher.CheckEntry(0x004341F8, ctx, ram)) return;
        // 004341f8: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        // 004341fc: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));

        // 00434200: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        // 00434204: beq $a1, $zero, 0x43423c
        bool bv1 = (ctx->GetU64(5) == ctx->GetU64(0));

        // 00434208: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        // When $a1 is zero, the routine only restores $s0 and returns. The delay-slot move into
        // $s0 runs on both paths, which is why it comes before the goto.
        if (bv1) goto L1;
        // 0043420c: lui $v0, 0x4a
        ctx->SetS32(2, 4849664);

        // 00434210: lw $v1, 0x3f3c($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16188)));

        // 00434214: beql $v1, $zero, 0x434240
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // 00434218: lq $s0, 0x10($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // Branch-likely: the lq in the delay slot runs only when the branch is taken, so it
            // sits inside the if, and the jump to L2 skips the second restore at L1. The word
            // tested is at 0x4A0000 + 0x3F3C = 0x4A3F3C. When it is zero, the word at +0x34 is
            // left untouched.
            goto L2;
        }

        // 0043421c: lw $v0, 0x0($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));

        // 00434220: lh $a0, 0x1f8($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 504)));

        // 00434224: lw $v1, 0x1fc($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 508)));

        // 00434228: jalr $v1
        uint t0 = ctx->GetU32(3);
        // The record address comes from offset 0 of $s0. Its signed halfword at +0x1F8 is added to
        // $s0 to form $a0, and its word at +0x1FC is the call target. $ra is set to 0x434230, the
        // instruction after the delay slot, so the callee returns onto the decrement below.
        ctx->SetU64(31, 4407856); // return 0x434230
        // Delay slot
        {
            // 0043422c: addu $a0, $s0, $a0
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));

        }
        // The target was copied to t0 before the delay slot ran, so the call uses the value loaded
        // from +0x1FC whatever the slot does to registers.
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);

        // 00434230: lw $v0, 0x34($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 52)));

        // 00434234: addiu $v0, $v0, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + -1);

        // 00434238: sw $v0, 0x34($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 52), ctx->GetU32(2));
    // $s0 is callee-saved under the MIPS convention, so the decrement above hits the +0x34 word of
    // the same object that was passed in. The jump from the zero-$a1 test also lands here.
    L1:

        // 0043423c: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    L2:

        // 00434240: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));

        // 00434244: jr $ra
        // 00434248: addiu $sp, $sp, 0x20
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        // $sp is back at its entry value and $ra holds the reloaded return address before OnReturn
        // is told where control goes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x00434250.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00434250(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // Returns at once without changing any register or memory.
        if (RuntimeDispatcher.CheckEntry(0x00434250, ctx, ram)) return;
        // 00434250: jr $ra
        // 00434254: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x00434258.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00434258(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        if (RuntimeDispatcher.CheckEntry(0x00434258, ctx, ram)) return;
        // 00434258: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);

        // 0043425c: lui $a0, 0x59
        ctx->SetS32(4, 5832704);

        // 00434260: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        // 00434264: jal 0x428c08
        ctx->SetU64(31, 4407916); // return 0x43426c
        // Delay slot
        {
            // 00434268: addiu $a0, $a0, 0x6d50
            ctx->SetS32(4, (ctx->GetS32(4) + 27984));

        }
        // $a0 is 0x590000 + 0x6D50 = 0x596D50, completed in the delay slot before the call.
        sub_00428C08(ctx, ram);

        // 0043426c: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));

        // 00434270: jr $ra
        // 00434274: addiu $sp, $sp, 0x10
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x00434278.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00434278(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // Computes a pair of products into the pair at $a0 and returns $a0 in $v0. 0x3A800000 is
        // the single-precision value 2^-10 = 0.0009765625. Output +4 is input[$a2+4] * 2^-10 *
        // (float)int[$a1+0x1C], and output +0 is input[$a2+0] * 2^-10 * (float)int[$a1+0x18]. For
        // example, 2048.0 with an integer of 3 gives 2048 / 1024 * 3 = 6.0. $f2 holds the scale
        // only until both scale products are done; after that it is reused for the converted +0x18
        // integer, so that load cannot move earlier.
        if (RuntimeDispatcher.CheckEntry(0x00434278, ctx, ram)) return;
        // 00434278: lui $at, 0x3a80
        ctx->SetS32(1, 981467136);

        // 0043427c: mtc1 $at, $f2
        ctx->SetFpuBits(2, (uint)ctx->GetU32(1));

        // 00434280: lwc1 $f3, 0x1c($a1)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28)));

        // 00434284: cvt.s.w $f3, $f3
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));

        // 00434288: lwc1 $f1, 0x4($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));

        // 0043428c: addu $v0, $a0, $zero
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 00434290: lwc1 $f0, 0x0($a2)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));

        // 00434294: mul.s $f1, $f1, $f2
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);

        // 00434298: mul.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);

        // 0043429c: lwc1 $f2, 0x18($a1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));

        // 004342a0: cvt.s.w $f2, $f2
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));

        // 004342a4: mul.s $f1, $f1, $f3
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);

        // 004342a8: mul.s $f0, $f0, $f2
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);

        // 004342ac: swc1 $f1, 0x4($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetFpuBits(1));

        // 004342b0: jr $ra
        // 004342b4: swc1 $f0, 0x0($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetFpuBits(0));
        // The +0 store sits in the jr delay slot, so it lands before control returns. Every read
        // happens before either write, so the output pair may be the same memory as the input pair
        // at $a2.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004342B8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004342B8(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        if (RuntimeDispatcher.CheckEntry(0x004342B8, ctx, ram)) return;
        // 004342b8: jr $ra
        // 004342bc: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004342C0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004342C0(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        if (RuntimeDispatcher.CheckEntry(0x004342C0, ctx, ram)) return;
        // 004342c0: jr $ra
        // 004342c4: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004342C8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004342C8(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // Returns zero in $v0 and changes nothing else.
        if (RuntimeDispatcher.CheckEntry(0x004342C8, ctx, ram)) return;
        // 004342c8: addu $v0, $zero, $zero
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

        // 004342cc: jr $ra
        // 004342d0: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004342D0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004342D0(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        if (RuntimeDispatcher.CheckEntry(0x004342D0, ctx, ram)) return;
        // 004342d0: jr $ra
        // 004342d4: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x00434320.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00434320(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // Bit 0x20 of the word at +0x200 decides the call to sub_00420158. The whole word is then
        // reloaded, so any change made by that call is seen before deciding on sub_0041FEE8.
        if (RuntimeDispatcher.CheckEntry(0x00434320, ctx, ram)) return;
        // 00434320: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        // 00434324: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));

        // 00434328: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        // 0043432c: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 00434330: lw $v0, 0x200($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 512)));

        // 00434334: andi $v0, $v0, 0x20
        ctx->SetU64(2, (ctx->GetU64(2) & 32));

        // 00434338: beql $v0, $zero, 0x43434c
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 0043433c: lw $v0, 0x200($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 512)));
            // This runs only when bit 0x20 is clear. It loads the whole +0x200 word into $v0 so
            // the test at L1 reads the same thing on both paths.
            goto L1;
        }

        // 00434340: jal 0x420158
        ctx->SetU64(31, 4408136); // return 0x434348
        sub_00420158(ctx, ram);

        // 00434348: lw $v0, 0x200($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 512)));
    L1:

        // 0043434c: beql $v0, $zero, 0x434360
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 00434350: lq $s0, 0x10($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // A zero word at +0x200 returns without calling sub_0041FEE8. The lq in the
            // branch-likely slot restores $s0 only on this path.
            goto L2;
        }

        // 00434354: jal 0x41fee8
        ctx->SetU64(31, 4408156); // return 0x43435c
        // Delay slot
        {
            // 00434358: addu $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));

        }
        sub_0041FEE8(ctx, ram);

        // 0043435c: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
    L2:

        // 00434360: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));

        // 00434364: jr $ra
        // 00434368: addiu $sp, $sp, 0x20
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x00434370.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00434370(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // Releases 32 bytes of stack and continues into sub_00434378 without an OnReturn of its
        // own. sub_00434378 reports the return when it finishes.
        if (RuntimeDispatcher.CheckEntry(0x00434370, ctx, ram)) return;
        // 00434370: addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00434378(ctx, ram); // tail call
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x00434378.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00434378(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // Stores 0x500000 + 0x41B8 = 0x5041B8 to +0x60 of the object in $a0, then calls
        // sub_00406838 with the same $a0 and with $a1 zero. Bit 0 of the incoming $a1, kept in $s0
        // across that call, decides whether sub_004343D8 also runs on the object.
        if (RuntimeDispatcher.CheckEntry(0x00434378, ctx, ram)) return;
        // 00434378: addiu $sp, $sp, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + -48);

        // 0043437c: lui $v0, 0x50
        ctx->SetS32(2, 5242880);

        // 00434380: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));

        // 00434384: addiu $v0, $v0, 0x41b8
        ctx->SetS32(2, (ctx->GetS32(2) + 16824));

        // 00434388: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));

        // 0043438c: addu $s0, $a1, $zero
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));

        // 00434390: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        // 00434394: addu $s1, $a0, $zero
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 00434398: sw $v0, 0x60($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 96), ctx->GetU32(2));

        // 0043439c: jal 0x406838
        ctx->SetU64(31, 4408228); // return 0x4343a4
        // Delay slot
        {
            // 004343a0: addu $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        }
        sub_00406838(ctx, ram);

        // 004343a4: andi $s0, $s0, 0x1
        ctx->SetU64(16, (ctx->GetU64(16) & 1));

        // 004343a8: beq $s0, $zero, 0x4343bc
        bool bv2 = (ctx->GetU64(16) == ctx->GetU64(0));

        // 004343ac: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // bv2 is captured before the delay-slot lq reloads $s0, because that load replaces the
        // flag bit being tested. Both paths therefore leave with the caller's $s0 restored. bv1
        // and bv5 follow the same capture-then-slot order.
        if (bv2) goto L2;
        // 004343b0: jal 0x4343d8
        ctx->SetU64(31, 4408248); // return 0x4343b8
        // Delay slot
        {
            // 004343b4: addu $a0, $s1, $zero
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));

        }
        // The delay-slot lq has already restored $s0, so the lq after this call reloads the same
        // saved value.
        sub_004343D8(ctx, ram);

        // 004343b8: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
    L2:

        // 004343bc: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));

        // 004343c0: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));

        // 004343c4: jr $ra
        // 004343c8: addiu $sp, $sp, 0x30
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004343D0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004343D0(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // Releases 32 bytes of stack and continues into sub_004343D8, whose OnReturn ends the
        // sequence.
        if (RuntimeDispatcher.CheckEntry(0x004343D0, ctx, ram)) return;
        // 004343d0: addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_004343D8(ctx, ram); // tail call
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004343D8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004343D8(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // The object is moved to $s0 in the delay slot so it survives sub_003BD250. That call's
        // $v0 becomes $a0 for sub_003BFF60, and the object becomes its $a1.
        if (RuntimeDispatcher.CheckEntry(0x004343D8, ctx, ram)) return;
        // 004343d8: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        // 004343dc: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));

        // 004343e0: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        // 004343e4: jal 0x3bd250
        ctx->SetU64(31, 4408300); // return 0x4343ec
        // Delay slot
        {
            // 004343e8: addu $s0, $a0, $zero
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        }
        sub_003BD250(ctx, ram);

        // 004343ec: addu $a1, $s0, $zero
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));

        // 004343f0: jal 0x3bff60
        ctx->SetU64(31, 4408312); // return 0x4343f8
        // Delay slot
        {
            // 004343f4: addu $a0, $v0, $zero
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));

        }
        sub_003BFF60(ctx, ram);

        // 004343f8: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));

        // 004343fc: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));

        // 00434400: jr $ra
        // 00434404: addiu $sp, $sp, 0x20
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x00434408.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00434408(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        // The 880-byte frame holds a work area at 0x0..0x34F of $sp, below the saved $ra at 0x350
        // and the saved $s0 at 0x360. $sp itself is passed as the buffer to sub_003EA0E0,
        // sub_00402F90 and sub_0040B620, so the frame must stay allocated until the last of them
        // returns.
        if (RuntimeDispatcher.CheckEntry(0x00434408, ctx, ram)) return;
        // 00434408: addiu $sp, $sp, -0x370
        ctx->SetS32(29, ctx->GetS32(29) + -880);

        // 0043440c: sq $s0, 0x360($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 864), ctx->GetVec(16));

        // 00434410: sd $ra, 0x350($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 848), ctx->GetU64(31));

        // 00434414: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 00434418: lw $v0, 0x66c($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 1644)));

        // 0043441c: bnel $v0, $zero, 0x434448
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // 00434420: sw $a1, 0xc($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(5));
            // Branch-likely: the store of $a1 to +0xC runs only when the word at +0x66C is
            // non-zero, and that path skips the setup. The fall-through path ends with the same
            // store, so +0xC receives $a1 either way.
            goto L1;
        }

        // 00434424: lui $v0, 0x59
        ctx->SetS32(2, 5832704);

        // 00434428: lui $v1, 0x8fff
        ctx->SetS32(3, -1879113728);

        // 0043442c: lw $a0, 0x4fa4($v0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20388)));

        // 00434430: ori $v1, $v1, 0xffff
        ctx->SetU64(3, (ctx->GetU64(3) | 65535));

        // 00434434: and $a0, $a0, $v1
        ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(3)));

        // 00434438: sw $a0, 0x674($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1652), ctx->GetU32(4));

        // 0043443c: sw $a0, 0x66c($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1644), ctx->GetU32(4));

        // 00434440: sw $a0, 0x670($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1648), ctx->GetU32(4));

        // 00434444: sw $a1, 0xc($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(5));
    // On the setup path, the word at 0x590000 + 0x4FA4 = 0x594FA4 is masked with 0x8FFFFFFF, which
    // clears bits 28 to 30. The result goes to +0x66C, +0x670 and +0x674. If the masked value is
    // zero, +0x66C stays zero and the next call runs this setup again.
    L1:

        // 00434448: jal 0x404b18
        ctx->SetU64(31, 4408400); // return 0x434450
        // Delay slot
        {
            // 0043444c: ori $a0, $zero, 0x74
            ctx->SetS32(4, 116);

        }
        sub_00404B18(ctx, ram);

        // 00434450: ori $a1, $zero, 0x1000
        ctx->SetS32(5, 4096);

        // 00434454: jal 0x4049c8
        ctx->SetU64(31, 4408412); // return 0x43445c
        // Delay slot
        {
            // 00434458: addu $a0, $v0, $zero
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));

        }
        // 0x74 goes to sub_00404B18, and its $v0 is passed on with 0x1000 to sub_004049C8. The
        // stores below leave $v0 alone, so the delay slot of the next jal writes sub_004049C8's
        // result to offset 0.
        sub_004049C8(ctx, ram);

        // 0043445c: sw $zero, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));

        // 00434460: addu $a0, $s0, $zero
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));

        // 00434464: sw $zero, 0x38($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(0));

        // 00434468: sw $zero, 0x3c($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 60), ctx->GetU32(0));

        // 0043446c: sw $zero, 0x62c($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1580), ctx->GetU32(0));

        // 00434470: sw $zero, 0x620($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1568), ctx->GetU32(0));

        // 00434474: sw $zero, 0x624($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(0));

        // 00434478: sw $zero, 0x630($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1584), ctx->GetU32(0));

        // 0043447c: jal 0x4272f8
        ctx->SetU64(31, 4408452); // return 0x434484
        // Delay slot
        {
            // 00434480: sw $v0, 0x0($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));

        }
        // This call receives the object in $a0 while +0x620, +0x624, +0x62C and +0x630 are zero.
        // The non-zero values for +0x620, +0x624, +0x628 and +0x62C are written only after it
        // returns.
        sub_004272F8(ctx, ram);

        // 00434484: lui $a1, 0x7000
        ctx->SetS32(5, 1879048192);

        // 00434488: ori $v1, $zero, 0x3ff0
        ctx->SetS32(3, 16368);

        // 0043448c: ori $v0, $zero, 0x1
        ctx->SetS32(2, 1);

        // 00434490: addu $a0, $sp, $zero
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));

        // 00434494: sw $v1, 0x628($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1576), ctx->GetU32(3));

        // 00434498: sw $a1, 0x620($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1568), ctx->GetU32(5));

        // 0043449c: sw $a1, 0x624($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1572), ctx->GetU32(5));

        // 004344a0: jal 0x3ea0e0
        ctx->SetU64(31, 4408488); // return 0x4344a8
        // Delay slot
        {
            // 004344a4: sw $v0, 0x62c($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1580), ctx->GetU32(2));

        }
        // By the time of this call, +0x620 and +0x624 hold 0x70000000, +0x628 holds 0x3FF0, and
        // +0x62C holds 1, set in the delay slot. $a0 is the stack work area.
        sub_003EA0E0(ctx, ram);

        // 004344a8: addu $a0, $sp, $zero
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));

        // 004344ac: jal 0x402f90
        ctx->SetU64(31, 4408500); // return 0x4344b4
        // Delay slot
        {
            // 004344b0: addu $a1, $s0, $zero
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));

        }
        // The work area filled by sub_003EA0E0 is passed in with the object as $a1. After this
        // call, the float at +0x220 is set to 1.0 (bits 0x3F800000).
        sub_00402F90(ctx, ram);

        // 004344b4: lui $at, 0x3f80
        ctx->SetS32(1, 1065353216);

        // 004344b8: mtc1 $at, $f0
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));

        // 004344bc: ori $a1, $zero, 0x1
        ctx->SetS32(5, 1);

        // 004344c0: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96)));

        // 004344c4: swc1 $f0, 0x220($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 544), ctx->GetFpuBits(0));

        // 004344c8: lh $a0, 0x2a8($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 680)));

        // 004344cc: lw $v1, 0x2ac($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 684)));

        // 004344d0: jalr $v1
        uint t0 = ctx->GetU32(3);
        // This is an indirect call through the record pointed to by +0x60. Its signed halfword at
        // +0x2A8 offsets $a0 from the object, its word at +0x2AC is the target, and $a1 is 1.
        ctx->SetU64(31, 4408536); // return 0x4344d8
        // Delay slot
        {
            // 004344d4: addu $a0, $s0, $a0
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));

        }
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);

        // 004344d8: addu $a0, $sp, $zero
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));

        // 004344dc: jal 0x40b620
        ctx->SetU64(31, 4408548); // return 0x4344e4
        // Delay slot
        {
            // 004344e0: addu $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        }
        // This is the last user of the stack work area. It is called with $a1 zero, before the
        // frame is released.
        sub_0040B620(ctx, ram);

        // 004344e4: lq $s0, 0x360($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 864)));

        // 004344e8: ld $ra, 0x350($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 848)));

        // 004344ec: jr $ra
        // 004344f0: addiu $sp, $sp, 0x370
        ctx->SetS32(29, (ctx->GetS32(29) + 880));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004344F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004344F8(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        if (RuntimeDispatcher.CheckEntry(0x004344F8, ctx, ram)) return;
        // 004344f8: addiu $sp, $sp, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + -32);

        // 004344fc: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        // 00434500: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));

        // 00434504: addu $a2, $zero, $zero
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));

        // 00434508: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        // 0043450c: addu $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));

        // 00434510: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96)));

        // 00434514: lh $a0, 0x128($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 296)));

        // 00434518: lw $v1, 0x12c($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 300)));

        // 0043451c: jalr $v1
        uint t1 = ctx->GetU32(3);
        // This is the first of two calls through the record at +0x60, entry +0x128/+0x12C, with
        // $a1 and $a2 both zero.
        ctx->SetU64(31, 4408612); // return 0x434524
        // Delay slot
        {
            // 00434520: addu $a0, $s0, $a0
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));

        }
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);

        // 00434524: lw $v0, 0x60($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 96)));

        // 00434528: addu $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        // 0043452c: ori $a2, $zero, 0x1
        ctx->SetS32(6, 1);

        // 00434530: lh $a0, 0x128($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 296)));

        // 00434534: lw $v1, 0x12c($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 300)));

        // 00434538: jalr $v1
        uint t2 = ctx->GetU32(3);
        // The +0x60 pointer and the entry were reloaded for this second call, which has $a2 = 1,
        // because $v0, $v1 and $a0 are not preserved across the first call.
        ctx->SetU64(31, 4408640); // return 0x434540
        // Delay slot
        {
            // 0043453c: addu $a0, $s0, $a0
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));

        }
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);

        // 00434540: lw $v0, 0x200($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 512)));

        // 00434544: andi $v0, $v0, 0x20
        ctx->SetU64(2, (ctx->GetU64(2) & 32));

        // 00434548: beq $v0, $zero, 0x43455c
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L1;
        // 00434550: addu $a0, $s0, $zero
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));

        // 00434554: jal 0x420158
        ctx->SetU64(31, 4408668); // return 0x43455c
        // Delay slot
        {
            // 00434558: addu $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        }
        // This runs only when bit 0x20 of the word at +0x200 is set. $a1 is cleared in the delay
        // slot.
        sub_00420158(ctx, ram);
    L1:

        // 0043455c: jal 0x4345c0
        ctx->SetU64(31, 4408676); // return 0x434564
        // Delay slot
        {
            // 00434560: addu $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));

        }
        // sub_004345C0 receives the object. Afterwards, +0x10 and +0x14 are both set to 1.
        sub_004345C0(ctx, ram);

        // 00434564: ori $v0, $zero, 0x1
        ctx->SetS32(2, 1);

        // 00434568: lw $a0, 0x0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));

        // 0043456c: sw $v0, 0x10($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(2));

        // 00434570: jal 0x3be390
        ctx->SetU64(31, 4408696); // return 0x434578
        // Delay slot
        {
            // 00434574: sw $v0, 0x14($s0)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(2));

        }
        // $a0 is the pointer stored at offset 0. The next call gets that pointer, re-read, plus
        // 0x18.
        sub_003BE390(ctx, ram);

        // 00434578: lw $a0, 0x0($s0)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));

        // 0043457c: jal 0x3be390
        ctx->SetU64(31, 4408708); // return 0x434584
        // Delay slot
        {
            // 00434580: addiu $a0, $a0, 0x18
            ctx->SetS32(4, (ctx->GetS32(4) + 24));

        }
        sub_003BE390(ctx, ram);

        // 00434584: lw $a2, 0x0($s0)
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));

        // 00434588: beq $a2, $zero, 0x4345a4
        bool bv5 = (ctx->GetU64(6) == ctx->GetU64(0));

        // 0043458c: ori $a1, $zero, 0x3
        ctx->SetS32(5, 3);
        // bv5 is captured before the delay slot sets $a1 to 3. When the pointer at offset 0 is
        // zero, the indirect call is skipped.
        if (bv5) goto L2;
        // 00434590: lw $v0, 0x70($a2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 112)));

        // 00434594: lh $a0, 0x8($v0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));

        // 00434598: lw $v1, 0xc($v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));

        // 0043459c: jalr $v1
        uint t3 = ctx->GetU32(3);
        // The record comes from +0x70 of the pointer at offset 0. Its halfword at +8 offsets $a0
        // and its word at +0xC is the target.
        ctx->SetU64(31, 4408740); // return 0x4345a4
        // Delay slot
        {
            // 004345a0: addu $a0, $a2, $a0
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));

        }
        RuntimeDispatcher.CallIndirect(t3, ctx, ram);
    // Offset 0 is cleared on both paths, so the object no longer holds the pointer once this
    // routine returns.
    L2:

        // 004345a4: sw $zero, 0x0($s0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(0));

        // 004345a8: lq $s0, 0x10($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));

        // 004345ac: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));

        // 004345b0: jr $ra
        // 004345b4: addiu $sp, $sp, 0x20
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// PS2 EE function at 0x004345B8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004345B8(CpuContext* ctx, byte* ram)
    {
        #pragma warning disable CS0219 // unused variables
        
        if (RuntimeDispatcher.CheckEntry(0x004345B8, ctx, ram)) return;
        // 004345b8: jr $ra
        // 004345bc: nop
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
