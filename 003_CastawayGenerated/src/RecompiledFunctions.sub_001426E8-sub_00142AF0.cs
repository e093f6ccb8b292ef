using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from MIPS at 0x1426e8.</summary>
    public static unsafe void sub_001426E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped, so none of the register or memory
        // writes below happen. The value 1000 is written to v0 as a signed 32-bit value.
        if (RuntimeDispatcher.CheckEntry(0x1426E8, ctx, ram)) return;

        // 001426e8  addiu         $v0,$zero,+0x3e8
        ctx->SetS32(2, (int)(0 + 1000));
        // 001426ec  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1426f0.</summary>
    public static unsafe void sub_001426F0(CpuContext* ctx, byte* ram)
    {
        // Clears all 64 bits of v0, so the result is 0.
        if (RuntimeDispatcher.CheckEntry(0x1426F0, ctx, ram)) return;

        // 001426f0  addu          $v0,$zero,$zero
        ctx->SetU64(2, (0 + 0));
        // 001426f4  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1426f8.</summary>
    public static unsafe void sub_001426F8(CpuContext* ctx, byte* ram)
    {
        // Clears all 64 bits of v0, so the result is 0.
        if (RuntimeDispatcher.CheckEntry(0x1426F8, ctx, ram)) return;

        // 001426f8  addu          $v0,$zero,$zero
        ctx->SetU64(2, (0 + 0));
        // 001426fc  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142700.</summary>
    public static unsafe void sub_00142700(CpuContext* ctx, byte* ram)
    {
        // Writes 0 to the word at offset 0 of the object in a0 and returns that same pointer. v0
        // is copied first, but the store does not change a0, so the order does not matter.
        if (RuntimeDispatcher.CheckEntry(0x142700, ctx, ram)) return;

        // 00142700  addu          $v0,$a0,$zero
        ctx->SetU64(2, (ctx->GetU64(4) + 0));
        // 00142704  sw            $zero,+0x0($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)0), ctx->GetU32(0));
        // 00142708  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142710.</summary>
    public static unsafe void sub_00142710(CpuContext* ctx, byte* ram)
    {
        // Same steps as sub_00142700: clears the word at offset 0 and returns a0.
        if (RuntimeDispatcher.CheckEntry(0x142710, ctx, ram)) return;

        // 00142710  addu          $v0,$a0,$zero
        ctx->SetU64(2, (ctx->GetU64(4) + 0));
        // 00142714  sw            $zero,+0x0($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)0), ctx->GetU32(0));
        // 00142718  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142720.</summary>
    public static unsafe void sub_00142720(CpuContext* ctx, byte* ram)
    {
        // Same steps as sub_00142700: clears the word at offset 0 and returns a0.
        if (RuntimeDispatcher.CheckEntry(0x142720, ctx, ram)) return;

        // 00142720  addu          $v0,$a0,$zero
        ctx->SetU64(2, (ctx->GetU64(4) + 0));
        // 00142724  sw            $zero,+0x0($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)0), ctx->GetU32(0));
        // 00142728  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142730.</summary>
    public static unsafe void sub_00142730(CpuContext* ctx, byte* ram)
    {
        // Clears all 64 bits of v0, so the result is 0.
        if (RuntimeDispatcher.CheckEntry(0x142730, ctx, ram)) return;

        // 00142730  addu          $v0,$zero,$zero
        ctx->SetU64(2, (0 + 0));
        // 00142734  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142738.</summary>
    public static unsafe void sub_00142738(CpuContext* ctx, byte* ram)
    {
        // Stores 4912032 (0x4B0000 − 3168) at offset 4 of the object in a0. That store is in the
        // branch delay slot, so it happens whether or not bit 0 of a1 is set. sub_003C0480 is
        // called only when bit 0 is set, with a0 still the same object. Without the call, v0
        // returns 4912032; with it, v0 is whatever the callee leaves.
        if (RuntimeDispatcher.CheckEntry(0x142738, ctx, ram)) return;

        // 00142738  addiu         $sp,$sp,-16
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 0014273c  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142740  sd            $ra,+0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0), ctx->GetU64(31));
        // 00142744  addiu         $v0,$v0,-3168
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -3168));
        // 00142748  andi          $a1,$a1,0x1
        ctx->SetU64(5, (ctx->GetU64(5) & 1));
        // 0014274c  bne           $a1,$zero,$0014277c
        bool b = ((ctx->GetU64(5) == ctx->GetU64(0)));
        // 00142750  sw            $v0,+4($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)4), ctx->GetU32(2));
        // b is true when bit 0 of a1 is clear. It is computed before the delay-slot store, which
        // changes neither a1 nor a0, so the result is the same.
        if (!b)
        {
            // 00142754  jal           $003c0480
            ctx->SetU64(31, 1320796ul);
            /* jal */ sub_003C0480(ctx, ram);
        }
        // 00142784  ld            $ra,+0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0)));
        // 00142788  addiu         $sp,$sp,+16
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 0014278c  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // ra is reloaded from the frame before OnReturn reads it, because the jal above overwrote
        // r31.
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142768.</summary>
    public static unsafe void sub_00142768(CpuContext* ctx, byte* ram)
    {
        // Sets up the object in a0. It writes 4901872 (0x4B0000 − 13328) at offset 816. Then, for
        // fifteen embedded members from offset 780 down to 256, it writes a pointer at the
        // member's +32 and calls sub_00147668 with the member address and 2. Each pointer is 592
        // above the one before, from 4902456 (0x4B0000 − 12744) to 4910744 (0x4B0000 − 4456). The
        // member offsets are not evenly spaced (gaps of 40, 36 and 44), so they cannot be derived
        // from a stride. Bit 0 of the second argument decides whether sub_003C0480 is called on
        // the object at the end.
        if (RuntimeDispatcher.CheckEntry(0x142768, ctx, ram)) return;

        // 00142768  addiu         $sp,$sp,-48
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // 0014276c  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142770  sq            $s1,+16($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)16), ctx->GetVec(17));
        // 00142774  addiu         $v0,$v0,-13328
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -13328));
        // 00142778  sq            $s0,+32($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)32), ctx->GetVec(16));
        // 0014277c  addu          $s1,$a0,$zero
        ctx->SetU64(17, (ctx->GetU64(4) + 0));
        // 00142780  sd            $ra,+0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0), ctx->GetU64(31));
        // 00142784  lui           $v1,+75
        ctx->SetS32(3, 4915200);
        // 00142788  sw            $v0,+816($s1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(short)816), ctx->GetU32(2));
        // 0014278c  addiu         $v1,$v1,-12744
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -12744));
        // 00142790  addiu         $v0,$s1,+780
        ctx->SetS32(2, (int)(ctx->GetS32(17) + 780));
        // 00142794  addu          $s0,$a1,$zero
        ctx->SetU64(16, (ctx->GetU64(5) + 0));
        // 00142798  addu          $a0,$v0,$zero
        ctx->SetU64(4, (ctx->GetU64(2) + 0));
        // 0014279c  sw            $v1,+32($v0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(short)32), ctx->GetU32(3));
        // 001427a0  jal           $00147668
        ctx->SetU64(31, 1320872ul);
        // a1 = 2 is the jal delay-slot instruction, so the callee receives it even though it
        // follows the return-address write. It is reloaded before every call because the callee
        // may change a1, which is why the caller's own a1 was moved to s0.
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 001427b4  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 001427b8  addiu         $v1,$s1,+740
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 740));
        // 001427bc  addiu         $v0,$v0,-12152
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -12152));
        // 001427c0  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 001427c4  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 001427c8  jal           $00147668
        ctx->SetU64(31, 1320900ul);
        // Each member's +32 word is written before the call that receives that member, so the
        // callee already sees the new value. Here it is 0x4B0000 − 12152 = 4903048, which is 592
        // above the previous one.
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 001427dc  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 001427e0  addiu         $v1,$s1,+704
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 704));
        // 001427e4  addiu         $v0,$v0,-11560
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -11560));
        // 001427e8  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 001427ec  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 001427f0  jal           $00147668
        ctx->SetU64(31, 1320928ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 00142804  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142808  addiu         $v1,$s1,+668
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 668));
        // 0014280c  addiu         $v0,$v0,-10968
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -10968));
        // 00142810  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 00142814  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142818  jal           $00147668
        ctx->SetU64(31, 1320956ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 0014282c  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142830  addiu         $v1,$s1,+632
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 632));
        // 00142834  addiu         $v0,$v0,-10376
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -10376));
        // 00142838  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 0014283c  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142840  jal           $00147668
        ctx->SetU64(31, 1320984ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 00142854  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142858  addiu         $v1,$s1,+596
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 596));
        // 0014285c  addiu         $v0,$v0,-9784
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -9784));
        // 00142860  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 00142864  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142868  jal           $00147668
        ctx->SetU64(31, 1321012ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 0014287c  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142880  addiu         $v1,$s1,+560
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 560));
        // 00142884  addiu         $v0,$v0,-9192
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -9192));
        // 00142888  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 0014288c  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142890  jal           $00147668
        ctx->SetU64(31, 1321040ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 001428a4  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 001428a8  addiu         $v1,$s1,+524
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 524));
        // 001428ac  addiu         $v0,$v0,-8600
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -8600));
        // 001428b0  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 001428b4  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 001428b8  jal           $00147668
        ctx->SetU64(31, 1321068ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 001428cc  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 001428d0  addiu         $v1,$s1,+488
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 488));
        // 001428d4  addiu         $v0,$v0,-8008
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -8008));
        // 001428d8  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 001428dc  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 001428e0  jal           $00147668
        ctx->SetU64(31, 1321096ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 001428f4  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 001428f8  addiu         $v1,$s1,+452
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 452));
        // 001428fc  addiu         $v0,$v0,-7416
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -7416));
        // 00142900  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 00142904  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142908  jal           $00147668
        ctx->SetU64(31, 1321124ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 0014291c  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142920  addiu         $v1,$s1,+416
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 416));
        // 00142924  addiu         $v0,$v0,-6824
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -6824));
        // 00142928  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 0014292c  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142930  jal           $00147668
        ctx->SetU64(31, 1321152ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 00142944  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142948  addiu         $v1,$s1,+380
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 380));
        // 0014294c  addiu         $v0,$v0,-6232
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -6232));
        // 00142950  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 00142954  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142958  jal           $00147668
        ctx->SetU64(31, 1321180ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 0014296c  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142970  addiu         $v1,$s1,+336
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 336));
        // 00142974  addiu         $v0,$v0,-5640
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -5640));
        // 00142978  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 0014297c  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 00142980  jal           $00147668
        ctx->SetU64(31, 1321208ul);
        // This member at 336 sits 44 bytes below the previous one at 380, not 36 like the ones
        // before it.
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 00142994  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142998  addiu         $v1,$s1,+292
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 292));
        // 0014299c  addiu         $v0,$v0,-5048
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -5048));
        // 001429a0  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 001429a4  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 001429a8  jal           $00147668
        ctx->SetU64(31, 1321236ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 001429bc  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 001429c0  addiu         $v1,$s1,+256
        ctx->SetS32(3, (int)(ctx->GetS32(17) + 256));
        // 001429c4  addiu         $v0,$v0,-4456
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -4456));
        // 001429c8  addu          $a0,$v1,$zero
        ctx->SetU64(4, (ctx->GetU64(3) + 0));
        // 001429cc  sw            $v0,+32($v1)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)32), ctx->GetU32(2));
        // 001429d0  jal           $00147668
        ctx->SetU64(31, 1321264ul);
        ctx->SetS32(5, (int)2);
        /* jal */ sub_00147668(ctx, ram);
        // 001429e4  andi          $s0,$s0,0x1
        ctx->SetU64(16, (ctx->GetU64(16) & 1));
        // 001429e8  bne           $s0,$zero,$00142a10
        bool b = ((ctx->GetU64(16) == ctx->GetU64(0)));
        // 001429ec  lq            $s0,+32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)32)));
        // b tests bit 0 of the caller's second argument, which was kept in s0 across the fifteen
        // calls. The s0 reload from the stack sits in the branch delay slot, so it runs on both
        // paths; it is repeated inside the block after the call. a0 is set back to the object from
        // s1 because the calls above replaced it. Without this call, v0 is whatever the last
        // sub_00147668 call left.
        if (!b)
        {
            // 001429f0  jal           $003c0480
            ctx->SetU64(31, 1321284ul);
            // 001429f4  addu          $a0,$s1,$zero
            ctx->SetU64(4, (ctx->GetU64(17) + 0));
            /* jal */ sub_003C0480(ctx, ram);
            // 001429f8  lq            $s0,+32($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)32)));
        }
        // 00142a0c  lq            $s1,+16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)16)));
        // 00142a10  ld            $ra,+0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0)));
        // 00142a14  addiu         $sp,$sp,+48
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // 00142a18  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        // s0 and s1 were saved as full 128-bit values, so their upper halves come back unchanged.
        // The slots at 16 and 32 keep those quadword accesses 16-byte aligned.
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142968.</summary>
    public static unsafe void sub_00142968(CpuContext* ctx, byte* ram)
    {
        // Calls sub_001249A0 with a0 advanced by 136 and a1 = 0. It returns 1 if that call gave 0,
        // and 0 otherwise. sltiu compares unsigned over 64 bits, so only an exact 0 counts: 0
        // gives 1, 5 gives 0, and −1 gives 0. The a1 = 0 write is the jal delay slot, so it
        // reaches the callee. The 16-byte frame only holds ra across the call.
        if (RuntimeDispatcher.CheckEntry(0x142968, ctx, ram)) return;

        // 00142968  addiu         $sp,$sp,-16
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 0014296c  addiu         $a0,$a0,+136
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 136));
        // 00142970  sd            $ra,+0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0), ctx->GetU64(31));
        // 00142974  jal           $001249a0
        ctx->SetU64(31, 1321340ul);
        // 00142990  addu          $a1,$zero,$zero
        ctx->SetU64(5, (0 + 0));
        /* jal */ sub_001249A0(ctx, ram);
        // 00142994  ld            $ra,+0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0)));
        // 00142998  sltiu         $v0,$v0,+1
        ctx->SetU64(2, ((ulong)((ctx->GetU64(2) < 1ul ? 1 : 0))));
        // 0014299c  addiu         $sp,$sp,+16
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 001429a0  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142990.</summary>
    public static unsafe void sub_00142990(CpuContext* ctx, byte* ram)
    {
        // Clears all 64 bits of v0, so the result is 0.
        if (RuntimeDispatcher.CheckEntry(0x142990, ctx, ram)) return;

        // 00142990  addu          $v0,$zero,$zero
        ctx->SetU64(2, (0 + 0));
        // 00142994  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142998.</summary>
    public static unsafe void sub_00142998(CpuContext* ctx, byte* ram)
    {
        // Reads one byte at a0 + a1 + 240 and zero-extends it into v0. The index is not scaled, so
        // a1 = 3 reads offset 243, and a1 = 4 reaches offset 244, the first byte read by
        // sub_001429E8.
        if (RuntimeDispatcher.CheckEntry(0x142998, ctx, ram)) return;

        // 00142998  addu          $a0,$a0,$a1
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        // 0014299c  lbu           $v0,+240($a0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)240)));
        // 001429a0  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1429a8.</summary>
    public static unsafe void sub_001429A8(CpuContext* ctx, byte* ram)
    {
        // Returns the address sub_00142998 reads for the same a0 and a1; for example, a1 = 2 gives
        // a0 + 242.
        if (RuntimeDispatcher.CheckEntry(0x1429A8, ctx, ram)) return;

        // 001429a8  addiu         $v0,$a1,+240
        ctx->SetS32(2, (int)(ctx->GetS32(5) + 240));
        // 001429ac  addu          $v0,$a0,$v0
        ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        // 001429b0  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1429b8.</summary>
    public static unsafe void sub_001429B8(CpuContext* ctx, byte* ram)
    {
        // Reads the 32-bit word at a0 + 208 + 4·a1 into f0 as raw bits, with no conversion. a1 = 2
        // reads offset 216, and a1 = 8 would reach offset 240, where the bytes read by
        // sub_00142998 start. The shift is done on 32 bits, so very large indices wrap.
        if (RuntimeDispatcher.CheckEntry(0x1429B8, ctx, ram)) return;

        // 001429b8  sll           $a1,$a1,0x2
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << 2));
        // 001429bc  addu          $a0,$a0,$a1
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        // 001429c0  lwc1          $f0,+208($a0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)208)));
        // 001429c4  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1429c8.</summary>
    public static unsafe void sub_001429C8(CpuContext* ctx, byte* ram)
    {
        // Returns the address sub_001429B8 reads, a0 + 208 + 4·a1; for example, a1 = 1 gives a0 +
        // 212.
        if (RuntimeDispatcher.CheckEntry(0x1429C8, ctx, ram)) return;

        // 001429c8  sll           $v0,$a1,0x2
        ctx->SetS32(2, (int)((uint)ctx->GetS32(5) << 2));
        // 001429cc  addiu         $v0,$v0,+208
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 208));
        // 001429d0  addu          $v0,$a0,$v0
        ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        // 001429d4  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1429d8.</summary>
    public static unsafe void sub_001429D8(CpuContext* ctx, byte* ram)
    {
        // The bit pattern 0x3F800000 goes into f0 unchanged; read as an IEEE-754 single, it is
        // 1.0.
        if (RuntimeDispatcher.CheckEntry(0x1429D8, ctx, ram)) return;

        // 001429d8  lui           $at,+16256
        ctx->SetS32(1, 1065353216);
        // 001429dc  mtc1          $at,$f0
        ctx->SetFpuBits(0, (ctx->GetU32(1)));
        // 001429e0  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1429e8.</summary>
    public static unsafe void sub_001429E8(CpuContext* ctx, byte* ram)
    {
        // Reads the byte at a0 + a1 + 244, zero-extended. a1 = 5 reads offset 249, the same byte
        // sub_00142A10 returns.
        if (RuntimeDispatcher.CheckEntry(0x1429E8, ctx, ram)) return;

        // 001429e8  addu          $a0,$a0,$a1
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        // 001429ec  lbu           $v0,+244($a0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)244)));
        // 001429f0  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x1429f8.</summary>
    public static unsafe void sub_001429F8(CpuContext* ctx, byte* ram)
    {
        // Returns the address sub_001429E8 reads, a0 + 244 + a1.
        if (RuntimeDispatcher.CheckEntry(0x1429F8, ctx, ram)) return;

        // 001429f8  addiu         $v0,$a1,+244
        ctx->SetS32(2, (int)(ctx->GetS32(5) + 244));
        // 001429fc  addu          $v0,$a0,$v0
        ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        // 00142a00  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a08.</summary>
    public static unsafe void sub_00142A08(CpuContext* ctx, byte* ram)
    {
        // Same result as sub_001429F8 with index 0.
        if (RuntimeDispatcher.CheckEntry(0x142A08, ctx, ram)) return;

        // 00142a08  addiu         $v0,$a0,+244
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 244));
        // 00142a0c  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a10.</summary>
    public static unsafe void sub_00142A10(CpuContext* ctx, byte* ram)
    {
        // Returns the byte at offset 249, zero-extended, so the result is in 0 to 255.
        if (RuntimeDispatcher.CheckEntry(0x142A10, ctx, ram)) return;

        // 00142a10  lbu           $v0,+249($a0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)249)));
        // 00142a14  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a18.</summary>
    public static unsafe void sub_00142A18(CpuContext* ctx, byte* ram)
    {
        // Returns the address of the byte sub_00142A10 reads.
        if (RuntimeDispatcher.CheckEntry(0x142A18, ctx, ram)) return;

        // 00142a18  addiu         $v0,$a0,+249
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 249));
        // 00142a1c  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a20.</summary>
    public static unsafe void sub_00142A20(CpuContext* ctx, byte* ram)
    {
        // Returns the byte at offset 250, zero-extended.
        if (RuntimeDispatcher.CheckEntry(0x142A20, ctx, ram)) return;

        // 00142a20  lbu           $v0,+250($a0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)250)));
        // 00142a24  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a28.</summary>
    public static unsafe void sub_00142A28(CpuContext* ctx, byte* ram)
    {
        // Returns the address of the byte sub_00142A20 reads.
        if (RuntimeDispatcher.CheckEntry(0x142A28, ctx, ram)) return;

        // 00142a28  addiu         $v0,$a0,+250
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 250));
        // 00142a2c  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a30.</summary>
    public static unsafe void sub_00142A30(CpuContext* ctx, byte* ram)
    {
        // Returns the byte at offset 251, zero-extended.
        if (RuntimeDispatcher.CheckEntry(0x142A30, ctx, ram)) return;

        // 00142a30  lbu           $v0,+251($a0)
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)251)));
        // 00142a34  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a38.</summary>
    public static unsafe void sub_00142A38(CpuContext* ctx, byte* ram)
    {
        // Returns the address of the byte sub_00142A30 reads.
        if (RuntimeDispatcher.CheckEntry(0x142A38, ctx, ram)) return;

        // 00142a38  addiu         $v0,$a0,+251
        ctx->SetS32(2, (int)(ctx->GetS32(4) + 251));
        // 00142a3c  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a40.</summary>
    public static unsafe void sub_00142A40(CpuContext* ctx, byte* ram)
    {
        // Returns the constant 15 in v0.
        if (RuntimeDispatcher.CheckEntry(0x142A40, ctx, ram)) return;

        // 00142a40  addiu         $v0,$zero,+15
        ctx->SetS32(2, (int)(0 + 15));
        // 00142a44  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a48.</summary>
    public static unsafe void sub_00142A48(CpuContext* ctx, byte* ram)
    {
        // Same steps as sub_00142738. Offset 4 gets 4912032 on every path, and sub_003C0480 runs
        // only when bit 0 of a1 is set.
        if (RuntimeDispatcher.CheckEntry(0x142A48, ctx, ram)) return;

        // 00142a48  addiu         $sp,$sp,-16
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // 00142a4c  lui           $v0,+75
        ctx->SetS32(2, 4915200);
        // 00142a50  sd            $ra,+0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0), ctx->GetU64(31));
        // 00142a54  addiu         $v0,$v0,-3168
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -3168));
        // 00142a58  andi          $a1,$a1,0x1
        ctx->SetU64(5, (ctx->GetU64(5) & 1));
        // 00142a5c  bne           $a1,$zero,$00142a84
        bool b = ((ctx->GetU64(5) == ctx->GetU64(0)));
        // 00142a60  sw            $v0,+4($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)4), ctx->GetU32(2));
        if (!b)
        {
            // 00142a64  jal           $003c0480
            ctx->SetU64(31, 1321580ul);
            /* jal */ sub_003C0480(ctx, ram);
        }
        // 00142a8c  ld            $ra,+0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0)));
        // 00142a90  addiu         $sp,$sp,+16
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        // 00142a94  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a78.</summary>
    public static unsafe void sub_00142A78(CpuContext* ctx, byte* ram)
    {
        // Returns without writing v0, so the caller sees whatever v0 already held.
        if (RuntimeDispatcher.CheckEntry(0x142A78, ctx, ram)) return;

        // 00142a78  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142a90.</summary>
    public static unsafe void sub_00142A90(CpuContext* ctx, byte* ram)
    {
        // Calls a routine found through a table and returns 1 when the second argument selects the
        // call. Otherwise it returns 0 and writes no memory. The table pointer is the word at
        // offset 0 of the object in a0. From that table, the signed halfword at +16 is added to
        // the object address to form the callee's a0, and the word at +20 is the callee address.
        // After the call, the object address is stored through the pointer passed in a2, and the
        // callee's own v0 is replaced by 1.
        if (RuntimeDispatcher.CheckEntry(0x142A90, ctx, ram)) return;

        // 00142a90  addiu         $sp,$sp,-48
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // 00142a94  addiu         $v0,$zero,+1
        ctx->SetS32(2, (int)(0 + 1));
        // 00142a98  sq            $s0,+32($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)32), ctx->GetVec(16));
        // 00142a9c  sq            $s1,+16($sp)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)16), ctx->GetVec(17));
        // 00142aa0  addu          $s0,$a0,$zero
        ctx->SetU64(16, (ctx->GetU64(4) + 0));
        // 00142aa4  sd            $ra,+0($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0), ctx->GetU64(31));
        // 00142aa8  bne           $a1,$v0,$00142ae8
        bool b = ((ctx->GetU64(5) == ctx->GetU64(2)));
        // 00142aac  addu          $s1,$a2,$zero
        ctx->SetU64(17, (ctx->GetU64(6) + 0));
        // $s1 is copied from a2 in the branch delay slot, so it is set on both paths. This block
        // runs only when a1 is not 1, and it loads v0 with the constant built by lui/ori; when a1
        // is 1, v0 keeps 1. The next test compares a1 with v0 over the full 64-bit register. So
        // the call path runs for a1 equal to 1 or to that constant, and any other value returns 0.
        if (!b)
        {
            // 00142ab0  lui           $v0,+40350
            ctx->SetS32(2, -1650589696);
            // 00142ab4  ori           $v0,$v0,+18630
            ctx->SetU64(2, (ctx->GetU64(2) | 18630));
        }
        // 00142ab8  bne           $a1,$v0,$00142ac8
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            // 00142ac0  lw            $v1,+0($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(short)0)));
            // 00142ac4  lh            $a0,+16($v1)
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)16))));
            // 00142ac8  lw            $v0,+20($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(short)20)));
            // 00142ad8  addu          $a0,$a0,$s0
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(16)));
            // 00142adc  jalr          $v0
            uint c = ((uint)ctx->GetU64(2));
            // The return address has to be in r31 before the indirect call, because the callee
            // returns through it. The target was already copied from v0 into c, so writing r31
            // here does not change which routine runs.
            ctx->SetU64(31, ((1321684ul)));
            // The object and the out pointer are kept in s0 and s1 because the callee may change
            // a0 through a3. The store through s1 after this call relies on s0 and s1 being
            // preserved across calls.
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
            // 00142ae4  sw            $s0,+0($s1)
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)(short)0), ctx->GetU32(16));
            // 00142ae8  addiu         $v0,$zero,+1
            ctx->SetS32(2, (int)(0 + 1));
        }
        else
        {
            // 00142abc  addu          $v0,$zero,$zero
            ctx->SetU64(2, (0 + 0));
        }
        // 00142aec  ld            $ra,+0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)0)));
        // 00142af0  lq            $s1,+16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)16)));
        // 00142af4  lq            $s0,+32($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(short)32)));
        // 00142af8  addiu         $sp,$sp,+48
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        // 00142afc  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Recompiled from MIPS at 0x142af0.</summary>
    public static unsafe void sub_00142AF0(CpuContext* ctx, byte* ram)
    {
        // Increments the 32-bit word at offset 12 of the object in a0 and leaves the new value in
        // v0; for example, 7 becomes 8. The addition wraps, so 0x7FFFFFFF becomes −2147483648.
        if (RuntimeDispatcher.CheckEntry(0x142AF0, ctx, ram)) return;

        // 00142af0  lw            $v0,+12($a0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)12)));
        // 00142af4  addiu         $v0,$v0,+1
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        // 00142af8  sw            $v0,+12($a0)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(short)12), ctx->GetU32(2));
        // 00142afc  jr            $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
