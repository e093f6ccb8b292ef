using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated recompiled PS2 functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2 0x002c6090</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C6090(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken this entry, the body is skipped and no register
        // or stack slot is touched.
        if (RuntimeDispatcher.CheckEntry(0x002C6090u, ctx, ram)) return;

        // addiu  $sp, $sp, -112
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        // lui    $v0, 77
        ctx->SetS32(2, 5046272);
        // sq     $s1, 80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // daddiu $v0, $v0, 14952
        ctx->SetS32(2, (ctx->GetS32(2) + 14952));
        // sq     $s2, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // daddu  $s1, $a0, $zero
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // sq     $s3, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // sq     $s4, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // lui    $s3, 81
        ctx->SetS32(19, 5308416);
        // sq     $s5, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        // daddu  $s4, $a1, $zero
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        // sq     $s0, 96($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // lui    $s5, 76
        ctx->SetS32(21, 4980736);
        // sd     $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal    $2E1310
        ctx->SetU64(31, 2908368ul);
        // sw     $v0, 132($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2));
        // The store to offset 132 comes from this jal's delay slot, so it has to happen before the
        // call. v0 there is 5046272 + 14952 = 5061224.
        sub_002E1310(ctx, ram);
        // lw     $s2, 140($s1)
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140));
        // beq    $s2, $zero, $2C6108
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            // lw     $a2, 200($s1)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        }
        else
        {
            // lw     $a1, 0($s2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
            // beq    $a1, $zero, $2C60B4
            bool cond4 = ctx->GetU64(5) == ctx->GetU64(0);
            // addiu  $v0, $zero, 20
            ctx->SetS32(2, 20);
            // A null array pointer skips both the element calls and the block release, but the
            // holder at offset 140 is still zeroed and released below. The element count is the
            // word 16 bytes before the array, and each element is 20 bytes.
            if (!cond4)
            {
                // lw     $v1, -16($a1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                // mult   $a0, $v1, $v0
                {
                    // The product fills LO and HI with the sign-extended low and high words, and
                    // a0 takes the low word. A count of 3 gives 60 in LO and a0, and 0 in HI. A
                    // count of 0 makes the end equal the base, so no element call is made.
                    long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(4, (int)prod);
                }
                // addu   $s0, $a0, $a1
                ctx->SetS32(16, (ctx->GetS32(4) + ctx->GetS32(5)));
                // beq    $a1, $s0, $2C60DC
                if (ctx->GetU64(5) == ctx->GetU64(16))
                {
                    // lw     $a0, 0($s2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                }
                else
                {
                    // addiu  $s0, $s0, -20
                    ctx->SetS32(16, (ctx->GetS32(16) + -20));
                    // Destroys the array elements from the last one down to the first. With a
                    // count of 3 at base B, the calls get B+40, then B+20, then B. The loop stops
                    // after B because the base word is reread each pass and then equals s0. It
                    // depends on the base being hit exactly, which holds because s0 starts at base
                    // + count * 20 and steps down by 20.
                    while (true)
                    {
                        // move   $a1, $zero
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        // jal    $1DDC30
                        ctx->SetU64(31, 2908428ul);
                        // daddu  $a0, $s0, $zero
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // a1 is set to zero on every pass because the callee may overwrite it. a0
                        // is the current element's address.
                        sub_001DDC30(ctx, ram);
                        // lw     $v0, 0($s2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                        // beq    $v0, $s0, $2C60CC
                        if (ctx->GetU64(2) == ctx->GetU64(16))
                        {
                            break;
                        }
                        // addiu  $s0, $s0, -20
                        ctx->SetS32(16, (ctx->GetS32(16) + -20));
                    }
                    // lw     $a0, 0($s2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                }
                // jal    $3C0540
                ctx->SetU64(31, 2908452ul);
                // addiu  $a0, $a0, -16
                ctx->SetS32(4, (ctx->GetS32(4) + -16));
                // The released address is the array base minus 16, so the freed block starts at
                // the count word, not at the first element.
                sub_003C0540(ctx, ram);
            }
            // sw     $zero, 0($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(0));
            // jal    $3C0480
            ctx->SetU64(31, 2908464ul);
            // ori    $a0, $s2, 0
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            // The array pointer word is zeroed before the holder is released, and offset 140 is
            // cleared after. A later pass then sees a null holder and skips this block.
            sub_003C0480(ctx, ram);
            // sw     $zero, 140($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(0));
            // lw     $a2, 200($s1)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200));
        }
        // beq    $a2, $zero, $2C615C
        bool cond8 = ctx->GetU64(6) == ctx->GetU64(0);
        // addiu  $a1, $zero, 3
        ctx->SetS32(5, 3);
        // a1 is set to 3 in the branch delay slot, so the indirect call always receives 3 in a1.
        // The word at offset 132 of the object held at 200 points to an entry. That entry's signed
        // halfword at 8 is added to the object to form a0, and its word at 12 is the call target.
        if (!cond8)
        {
            // lw     $v0, 132($a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
            // lh     $a0, 8($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            // lw     $v1, 12($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            // jal    $v1
            {
                // The target is taken from v1 before the delay-slot add rewrites a0, because the
                // jump register is read at the jump itself.
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 2908500ul);
                // addu   $a0, $a2, $a0
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        // daddiu $v1, $s3, 19376
        ctx->SetS32(3, (ctx->GetS32(19) + 19376));
        // sw     $zero, 200($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200, ctx->GetU32(0));
        // sw     $zero, 84($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 84, ctx->GetU32(0));
        // lw     $v0, 0($s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        // beq    $v0, $zero, $2C6428
        bool cond10 = ctx->GetU64(2) == ctx->GetU64(0);
        // daddiu $v0, $s5, -2192
        ctx->SetS32(2, (ctx->GetS32(21) + -2192));
        // v0 = 4980736 - 2192 = 4978544 is set in the delay slot, so it is ready for the store to
        // offset 132 whether or not the release calls run. Offset 200 and the word at 5327792 + 84
        // are already zeroed on both paths. The word at offset 0 gates every call below.
        if (!cond10)
        {
            // lw     $a0, 4($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            // jal    $27B450
            ctx->SetU64(31, 2908536ul);
            // daddiu $a1, $s1, 40
            ctx->SetS32(5, (ctx->GetS32(17) + 40));
            // Each of the three calls pairs the handle at offset 4, 8 or 12 with the address 40,
            // 56 or 72 bytes into the object, a 16-byte stride.
            sub_0027B450(ctx, ram);
            // lw     $a0, 8($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            // jal    $27B820
            ctx->SetU64(31, 2908548ul);
            // daddiu $a1, $s1, 56
            ctx->SetS32(5, (ctx->GetS32(17) + 56));
            sub_0027B820(ctx, ram);
            // lw     $a0, 12($s1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            // jal    $27BB08
            ctx->SetU64(31, 2908560ul);
            // daddiu $a1, $s1, 72
            ctx->SetS32(5, (ctx->GetS32(17) + 72));
            sub_0027BB08(ctx, ram);
            // daddiu $v1, $s1, 88
            ctx->SetS32(3, (ctx->GetS32(17) + 88));
            // daddu  $a0, $zero, $zero
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            // lw     $v0, 8($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            // bne    $v0, $zero, $2C64C0
            bool cond14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // daddu  $a1, $v1, $zero
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            // a0 becomes 1 when the word at 96 or the word at 88 is nonzero. Only then is
            // sub_002807D8 called, with the handle at offset 16 and the address of offset 88 in
            // a1.
            if (!cond14)
            {
                // lw     $v0, 88($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto L0;
                }
            }
            // addiu  $a0, $zero, 1
            ctx->SetS32(4, 1);
            L0:
                // beq    $a0, $zero, $2C6504
                bool cond28 = ctx->GetU64(4) == ctx->GetU64(0);
                // daddiu $v1, $s1, 104
                ctx->SetS32(3, (ctx->GetS32(17) + 104));
                if (!cond28)
                {
                    // jal    $2807D8
                    ctx->SetU64(31, 2908612ul);
                    // lw     $a0, 16($s1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                    sub_002807D8(ctx, ram);
                    // daddiu $v1, $s1, 104
                    ctx->SetS32(3, (ctx->GetS32(17) + 104));
                }
                // daddu  $a0, $zero, $zero
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                // lw     $v0, 8($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                // bne    $v0, $zero, $2C6528
                bool cond46 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // daddu  $a1, $v1, $zero
                ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
                // The same test applies to the block at 104. The words at 112 and 104 decide
                // whether sub_0027C518 receives the handle at offset 20.
                if (!cond46)
                {
                    // lw     $v0, 104($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto L1;
                    }
                }
                // addiu  $a0, $zero, 1
                ctx->SetS32(4, 1);
                L1:
                    // beq    $a0, $zero, $2C656C
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // lw     $a0, 24($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    }
                    else
                    {
                        // jal    $27C518
                        ctx->SetU64(31, 2908664ul);
                        // lw     $a0, 20($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                        sub_0027C518(ctx, ram);
                        // lw     $a0, 24($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                    }
                    // beq    $a0, $zero, $2C6590
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // lw     $a0, 28($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    }
                    else
                    {
                        // jal    $280B68
                        ctx->SetU64(31, 2908684ul);
                        // lw     $a1, 124($s1)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                        // The pointers at 24, 28, 32 and 36 are each passed only when nonzero,
                        // with the word at 124 in a1. a1 is reloaded every time since a callee may
                        // overwrite it.
                        sub_00280B68(ctx, ram);
                        // lw     $a0, 28($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                    }
                    // beq    $a0, $zero, $2C65B4
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // lw     $a0, 32($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                    }
                    else
                    {
                        // jal    $27A488
                        ctx->SetU64(31, 2908704ul);
                        // lw     $a1, 124($s1)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                        sub_0027A488(ctx, ram);
                        // lw     $a0, 32($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
                    }
                    // beq    $a0, $zero, $2C65D8
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // lw     $a0, 36($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                    }
                    else
                    {
                        // jal    $27A7C8
                        ctx->SetU64(31, 2908724ul);
                        // lw     $a1, 124($s1)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                        sub_0027A7C8(ctx, ram);
                        // lw     $a0, 36($s1)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                    }
                    // beq    $a0, $zero, $2C6610
                    bool cond195 = ctx->GetU64(4) == ctx->GetU64(0);
                    // daddiu $v0, $s5, -2192
                    ctx->SetS32(2, (ctx->GetS32(21) + -2192));
                    if (!cond195)
                    {
                        // jal    $27B058
                        ctx->SetU64(31, 2908744ul);
                        // lw     $a1, 124($s1)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124));
                        // v0 is recomputed because the callee may overwrite it. The store to
                        // offset 132 below needs 4978544 on every path.
                        sub_0027B058(ctx, ram);
                        // daddiu $v0, $s5, -2192
                        ctx->SetS32(2, (ctx->GetS32(21) + -2192));
                    }
        }
        // andi   $v1, $s4, 1
        ctx->SetU64(3, (ctx->GetU64(20) & 1ul));
        // sw     $v0, 132($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2));
        // bne    $v1, $zero, $2C6640
        bool cond209 = ctx->GetU64(3) == ctx->GetU64(0);
        // Bit 0 of the caller's a1, kept in s4, decides whether the object itself goes to
        // sub_003C0480, the routine that released the holder above. Nothing after this reads the
        // object's memory, only the stack frame.
        if (!cond209)
        {
            // jal    $3C0480
            ctx->SetU64(31, 2908768ul);
            // daddu  $a0, $s1, $zero
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        // lq     $s0, 96($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq     $s1, 80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lq     $s2, 64($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq     $s3, 48($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq     $s4, 32($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq     $s5, 16($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld     $ra, 0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // jr     $ra
        // daddiu $sp, $sp, 112
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        // sp is restored before OnReturn so the dispatcher sees the caller's frame. ra has already
        // been reloaded from its saved slot.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>PS2 0x002c6288</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002C6288(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken this entry, nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x002C6288u, ctx, ram)) return;

        // addiu  $sp, $sp, -64
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        // sq     $s0, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // daddu  $s0, $a0, $zero
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // sq     $s1, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // sq     $s2, 16($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // daddu  $s1, $a1, $zero
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // lui    $a0, 77
        ctx->SetS32(4, 5046272);
        // sd     $ra, 0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // daddu  $s2, $a2, $zero
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        // jal    $47C808
        ctx->SetU64(31, 2908852ul);
        // daddiu $a0, $a0, -136
        ctx->SetS32(4, (ctx->GetS32(4) + -136));
        // Keys are tried in order, each through sub_0047C808 with a0 = 5046272 minus an offset and
        // a1 = the caller's a1. The first zero result picks the action, and later keys are not
        // tried. This key is 5046272 - 136 = 5046136. a0 is reset to 5046272 in each branch delay
        // slot so the next key can be formed from it.
        sub_0047C808(ctx, ram);
        // bne    $v0, $zero, $2C62C8
        bool cond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui    $a0, 77
        ctx->SetS32(4, 5046272);
        // A zero result calls sub_002BB960 with a0 = 0 and then returns.
        if (!cond12)
        {
            // jal    $2BB960
            ctx->SetU64(31, 2908868ul);
            // move   $a0, $zero
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_002BB960(ctx, ram);
            // b      $2C6374
            int br17 = 1;
            // lq     $s0, 48($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // s0 is restored in the branch delay slot, so this path jumps to L3, which restores
            // only s1, s2 and ra.
            if (br17 != 0) { goto L3; }
        }
        // daddu  $a1, $s1, $zero
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal    $47C808
        ctx->SetU64(31, 2908888ul);
        // daddiu $a0, $a0, -120
        ctx->SetS32(4, (ctx->GetS32(4) + -120));
        sub_0047C808(ctx, ram);
        // bne    $v0, $zero, $2C632C
        bool cond36 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui    $a0, 77
        ctx->SetS32(4, 5046272);
        // The second key is 5046152. sub_003E0188 receives the caller's a2, and its result is
        // stored at offset 176 for every value before any dispatch.
        if (!cond36)
        {
            // jal    $3E0188
            ctx->SetU64(31, 2908904ul);
            // daddiu $a0, $s2, 0
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003E0188(ctx, ram);
            // daddu  $v1, $v0, $zero
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu  $v0, $zero, 1
            ctx->SetS32(2, 1);
            // beq    $v1, $v0, $2C62FC
            bool cond48 = ctx->GetU64(3) == ctx->GetU64(2);
            // sw     $v1, 176($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetU32(3));
            // Result 1 calls sub_002E14F8, 0 calls sub_002E1500, and 2 jumps to L0 for
            // sub_002E14F0. Any other value leaves only the stored word.
            if (!cond48)
            {
                // beq    $v1, $zero, $2C6328
                bool cond52 = ctx->GetU64(3) == ctx->GetU64(0);
                // addiu  $v0, $zero, 2
                ctx->SetS32(2, 2);
                if (!cond52)
                {
                    // beq    $v1, $v0, $2C6358
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        goto L0;
                    }
                    // b      $2C6374
                    int br27 = 1;
                    // lq     $s0, 48($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    if (br27 != 0) { goto L3; }
                }
                // jal    $2E1500
                ctx->SetU64(31, 2908952ul);
                // daddu  $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002E1500(ctx, ram);
                // b      $2C6374
                int br38 = 1;
                // lq     $s0, 48($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (br38 != 0) { goto L3; }
            }
            // jal    $2E14F8
            ctx->SetU64(31, 2908968ul);
            // daddu  $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002E14F8(ctx, ram);
            // b      $2C6374
            int br47 = 1;
            // lq     $s0, 48($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (br47 != 0) { goto L3; }
            // Reached only by the jump for result 2.
            L0:
                // jal    $2E14F0
                ctx->SetU64(31, 2908984ul);
                // daddu  $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002E14F0(ctx, ram);
                // b      $2C6374
                int br58 = 1;
                // lq     $s0, 48($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (br58 != 0) { goto L3; }
        }
        // daddu  $a1, $s1, $zero
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal    $47C808
        ctx->SetU64(31, 2909004ul);
        // daddiu $a0, $a0, -104
        ctx->SetS32(4, (ctx->GetS32(4) + -104));
        sub_0047C808(ctx, ram);
        // bne    $v0, $zero, $2C63C8
        bool cond66 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui    $a0, 77
        ctx->SetS32(4, 5046272);
        // The third key is 5046168. It runs the same lookup on a2, but the result is not stored at
        // 176. Result 1 calls sub_002E1420, 0 calls sub_002E1400, 2 calls sub_002E13D8 at L1, and
        // 3 is written to offset 180. Other values do nothing.
        if (!cond66)
        {
            // jal    $3E0188
            ctx->SetU64(31, 2909020ul);
            // daddiu $a0, $s2, 0
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_003E0188(ctx, ram);
            // daddu  $v1, $v0, $zero
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            // addiu  $v0, $zero, 1
            ctx->SetS32(2, 1);
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                // beq    $v1, $zero, $2C63C4
                bool cond78 = ctx->GetU64(3) == ctx->GetU64(0);
                // addiu  $v0, $zero, 2
                ctx->SetS32(2, 2);
                if (!cond78)
                {
                    // beq    $v1, $v0, $2C63E8
                    bool cond84 = ctx->GetU64(3) == ctx->GetU64(2);
                    // addiu  $v0, $zero, 3
                    ctx->SetS32(2, 3);
                    if (cond84)
                    {
                        goto L1;
                    }
                    // beq    $v1, $v0, $2C63EC
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                    {
                        // sw     $v1, 180($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180, ctx->GetU32(3));
                        // s0 has not been restored on this path, so it goes to L2 rather than L3.
                        goto L2;
                    }
                    // b      $2C6374
                    int br115 = 1;
                    // lq     $s0, 48($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    if (br115 != 0) { goto L3; }
                }
                // jal    $2E1400
                ctx->SetU64(31, 2909076ul);
                // daddu  $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002E1400(ctx, ram);
                // b      $2C6374
                int br126 = 1;
                // lq     $s0, 48($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (br126 != 0) { goto L3; }
            }
            // jal    $2E1420
            ctx->SetU64(31, 2909092ul);
            // daddu  $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002E1420(ctx, ram);
            // b      $2C6374
            int br137 = 1;
            // lq     $s0, 48($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (br137 != 0) { goto L3; }
            L1:
                // jal    $2E13D8
                ctx->SetU64(31, 2909108ul);
                // daddu  $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002E13D8(ctx, ram);
                // b      $2C6374
                int br148 = 1;
                // lq     $s0, 48($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (br148 != 0) { goto L3; }
        }
        // daddu  $a1, $s1, $zero
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal    $47C808
        ctx->SetU64(31, 2909128ul);
        // daddiu $a0, $a0, -88
        ctx->SetS32(4, (ctx->GetS32(4) + -88));
        sub_0047C808(ctx, ram);
        // bne    $v0, $zero, $2C647C
        bool cond154 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // lui    $a0, 77
        ctx->SetS32(4, 5046272);
        // The fourth key is 5046184. All four handlers run on the object in this fixed order, then
        // offsets 180 and 176 are zeroed.
        if (!cond154)
        {
            // jal    $2E14F8
            ctx->SetU64(31, 2909144u);
            // daddu  $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002E14F8(ctx, ram);
            // jal    $2E1420
            ctx->SetU64(31, 2909152u);
            // daddu  $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002E1420(ctx, ram);
            // jal    $2E1400
            ctx->SetU64(31, 2909160u);
            // daddu  $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002E1400(ctx, ram);
            // jal    $2E1500
            ctx->SetU64(31, 2909168u);
            // daddu  $a0, $s0, $zero
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_002E1500(ctx, ram);
            // sw     $zero, 180($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 180, ctx->GetU32(0));
            // b      $2C6478
            int br177 = 1;
            // sw     $zero, 176($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176, ctx->GetU32(0));
            // The store to 176 runs in the branch delay slot, so it happens before the jump. L2
            // then restores s0.
            if (br177 != 0) { goto L2; }
        }
        // daddu  $a1, $s1, $zero
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        // jal    $47C808
        ctx->SetU64(31, 2909192u);
        // daddiu $a0, $a0, -64
        ctx->SetS32(4, (ctx->GetS32(4) + -64));
        // The fifth key is 5046208.
        sub_0047C808(ctx, ram);
        // bne    $v0, $zero, $2C6458
        bool cond187 = ctx->GetU64(2) == ctx->GetU64(0);
        // daddu  $a1, $s1, $zero
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!cond187)
        {
            // lui    $a0, 77
            ctx->SetS32(4, 5046272);
            // jal    $47C808
            ctx->SetU64(31, 2909212u);
            // daddiu $a0, $a0, -40
            ctx->SetS32(4, (ctx->GetS32(4) + -40));
            // The sixth key is 5046232. A zero result clears offset 192 and nothing else.
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // sw     $zero, 192($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(0));
            }
        }
        // Paths that did not reload s0 in a delay slot enter here, including the case where no key
        // matched.
        L2:
            // lq     $s0, 48($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        L3:
            // lq     $s1, 32($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            // lq     $s2, 16($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // ld     $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            // jr     $ra
            // daddiu $sp, $sp, 64
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            // sp is restored before OnReturn so the dispatcher sees the caller's frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
