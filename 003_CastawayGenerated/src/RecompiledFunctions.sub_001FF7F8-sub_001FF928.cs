using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

/// <summary>
/// Each method stands for one guest routine. Guest registers live in ctx and guest memory in ram,
/// arguments arrive from $4 onward, and results leave in $2 or $f0.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>sub_001FF7F8 — 100 MIPS instructions</summary>
    public static unsafe void sub_001FF7F8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the routine returns before its frame is built. The 0x50-byte
        // frame holds $31 at 0, $18 at 0x10, $17 at 0x20, $16 at 0x30 and $f20 at 0x40. sq and lq
        // need these 16-byte aligned slots, and the epilogue must read the same slots.
        if (RuntimeDispatcher.CheckEntry(0x001FF7F8, ctx, ram)) return;

        // 001ff7f8     addiu   $29, $29, 0xffb0
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((short)0xFFB0));
        // 001ff7fc     sq      $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // 001ff800     sq      $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // 001ff804     move    $16, $6
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // 001ff808     sq      $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // 001ff80c     move    $17, $7
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        // 001ff810     swc1    $f20, 0x40($29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        // 001ff814     move    $18, $4
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // 001ff818     sd      $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // 001ff81c     lw      $3, 0x0($16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        // 001ff820     lh      $4, 0x38($3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        // 001ff824     lw      $2, 0x3c($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        // 001ff828     jalr    $2
        { var _t = ctx->GetU32(2);
        ctx->SetU64(31, 0x001FF830UL);  // return address
        // This is the jalr delay slot, so it runs before the call. The hook's first argument is
        // $16 plus the signed halfword at +0x38 of the table whose address is the first word of
        // $16. Moving it after CallIndirect would pass the unadjusted pointer.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_t, ctx, ram);
        } // CallIndirect
        // 001ff830     mtc1    $2, $f20
        ctx->SetFpuBits(20, ctx->GetU32(2));
        // 001ff838     cvt.s.w $f20, $f20
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        // 001ff83c     beq     $17, $0, 0x1ff90c
        // 001ff840     mov.s   $f0, $f20
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        // mov.s sits in the branch delay slot. So when $17 is zero, $f0 already holds the first
        // hook's value and the routine returns without calling the other hooks.
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            // 001ff844     lw      $3, 0x0($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            // 001ff848     lh      $4, 0x28($3)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40));
            // 001ff84c     lw      $2, 0x2c($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
            // 001ff850     jalr    $2
            { var _t = ctx->GetU32(2);
            ctx->SetU64(31, 0x001FF858UL);  // return address
            // The second hook follows the same pattern, with the halfword at +0x28 as the
            // adjustment and the word at +0x2C as the target.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(_t, ctx, ram);
            } // CallIndirect
            // 001ff858     move    $3, $2
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // 001ff85c     addiu   $2, $0, 0x18
            ctx->SetS32(2, unchecked((int)(0x18u)));
            // 001ff860     beq     $3, $2, 0x1ff8a0
            bool branch_1ff860 = ctx->GetU64(3) == ctx->GetU64(2);
            // 001ff864     slti    $2, $3, 0x19
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < unchecked((long)(0x19u)) ? 1 : 0));
            // The second hook's result picks one of three adjacent mask words at 0x4C0000 minus
            // 0x6534, 0x6530 and 0x652C. So 0x17 reads 0x4B9ACC, 0x18 reads 0x4B9AD0 and 0x19
            // reads 0x4B9AD4. Here $2 is 1 when the result is below 0x19, which splits the 0x17
            // and 0x19 tests.
            if (!branch_1ff860)
            {
                // 001ff868     beq     $2, $0, 0x1ff880
                bool branch_1ff868 = ctx->GetU64(2) == ctx->GetU64(0);
                // 001ff86c     addiu   $2, $0, 0x17
                ctx->SetS32(2, unchecked((int)(0x17u)));
                if (!branch_1ff868)
                {
                    // 001ff870     beq     $3, $2, 0x1ff894
                    // 001ff874     mov.s   $f0, $f20
                    ctx->SetFpuBits(0, ctx->GetFpuBits(20));
                    // Only a result below 0x19 other than 0x18 reaches here. 0x17 goes on to the
                    // mask test, and anything else returns the first hook's value. The delay slot
                    // has already restored $16, which is why the jump lands on L_1ff910 and not
                    // L_1ff90c.
                    if (ctx->GetU64(3) == ctx->GetU64(2)) goto L_1ff894;
                    // 001ff878     j       0x1ff910
                    // 001ff87c     lq      $16, 0x30($29)
                    { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); goto L_1ff910; } // delay slot
                }
                // 001ff880     addiu   $2, $0, 0x19
                ctx->SetS32(2, unchecked((int)(0x19u)));
                // 001ff884     beq     $3, $2, 0x1ff8c4
                // 001ff888     mov.s   $f0, $f20
                ctx->SetFpuBits(0, ctx->GetFpuBits(20));
                // Only a result above 0x19 or equal to it reaches here. 0x19 goes on to the mask
                // test, and any other value leaves with $f0 holding the first hook's float.
                if (ctx->GetU64(3) == ctx->GetU64(2)) goto L_1ff8c4;
                // 001ff88c     j       0x1ff910
                // 001ff890     lq      $16, 0x30($29)
                { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); goto L_1ff910; } // delay slot
                // This label is entered only for 0x17. The mask load rides in the jump's delay
                // slot, and the shared test at L_1ff8cc does the rest.
                L_1ff894:
                // 001ff894     lui     $3, 0x4c
                ctx->SetS32(3, unchecked((int)(0x4Cu << 16)));
                // 001ff898     j       0x1ff8cc
                // 001ff89c     lw      $2, -0x6534($3)
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(-25908)))); goto L_1ff8cc; } // delay slot
            }
            // 001ff8a0     lui     $3, 0x4c
            ctx->SetS32(3, unchecked((int)(0x4Cu << 16)));
            // 001ff8a4     lw      $2, -0x6530($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(-25904))));
            // 001ff8a8     and     $2, $17, $2
            ctx->SetU64(2, ctx->GetU64(17) & ctx->GetU64(2));
            // 001ff8ac     beq     $2, $0, 0x1ff90c
            // 001ff8b0     mov.s   $f0, $f20
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
            // If $17 shares no bits with the 0x18 mask, the effect call is skipped and the first
            // hook's float is returned.
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_1ff90c;
            // 001ff8b4     jal     0x1dd4f8
            ctx->SetU64(31, 0x001FF8BCUL);  // return address
            // 001ff8b8     lw      $4, 0xe4($18)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 228));
            // 0x18 alone is routed to sub_001DD4F8, while 0x17 and 0x19 share sub_001DD4D0. Both
            // receive the word at +0xE4 of the original first argument, which survives the hook
            // calls in the saved $18.
            sub_001DD4F8(ctx, ram);
            // 001ff8bc     j       0x1ff8e0
            // 001ff8c0     nop
            goto L_1ff8e0;
            // This label is entered only for 0x19, and it falls through into the same mask test as
            // 0x17.
            L_1ff8c4:
            // 001ff8c4     lui     $3, 0x4c
            ctx->SetS32(3, unchecked((int)(0x4Cu << 16)));
            // 001ff8c8     lw      $2, -0x652c($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)(-25900))));
            L_1ff8cc:
            // 001ff8cc     and     $2, $17, $2
            ctx->SetU64(2, ctx->GetU64(17) & ctx->GetU64(2));
            // 001ff8d0     beq     $2, $0, 0x1ff90c
            // 001ff8d4     mov.s   $f0, $f20
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_1ff90c;
            // 001ff8d8     jal     0x1dd4d0
            ctx->SetU64(31, 0x001FF8E0UL);  // return address
            // 001ff8dc     lw      $4, 0xe4($18)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 228));
            sub_001DD4D0(ctx, ram);
            // Both effect calls join here and are judged by their $2. Zero keeps the first hook's
            // float as the result.
            L_1ff8e0:
            // 001ff8e0     beq     $2, $0, 0x1ff90c
            // 001ff8e4     mov.s   $f0, $f20
            ctx->SetFpuBits(0, ctx->GetFpuBits(20));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // 001ff8e8     lw      $3, 0x0($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                // 001ff8ec     lh      $4, 0x48($3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72));
                // 001ff8f0     lw      $2, 0x4c($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                // 001ff8f4     jalr    $2
                { var _t = ctx->GetU32(2);
                ctx->SetU64(31, 0x001FF8FCUL);  // return address
                // The third hook adds the halfword at +0x48 to $16 and calls the word at +0x4C.
                // Its integer result, converted to float, replaces the return value.
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(_t, ctx, ram);
                } // CallIndirect
                // 001ff8fc     mtc1    $2, $f20
                ctx->SetFpuBits(20, ctx->GetU32(2));
                // 001ff904     cvt.s.w $f20, $f20
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                // 001ff908     mov.s   $f0, $f20
                ctx->SetFpuBits(0, ctx->GetFpuBits(20));
            }
        }
        // Paths that did not restore $16 in a delay slot enter here. L_1ff910 is entered with $16
        // already restored.
        L_1ff90c:
        // 001ff90c     lq      $16, 0x30($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        L_1ff910:
        // 001ff910     lq      $17, 0x20($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 001ff914     lq      $18, 0x10($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 001ff918     ld      $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // 001ff91c     lwc1    $f20, 0x40($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // 001ff920     jr      $31
        // 001ff924     addiu   $29, $29, 0x50
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x50));
        // $29 is released first, and $31 is the value reloaded from the frame rather than the one
        // overwritten by the calls.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>sub_001FF928 — 134 MIPS instructions</summary>
    public static unsafe void sub_001FF928(CpuContext* ctx, byte* ram)
    {
        // The 0x60-byte frame holds $31 at 0, $20 at 0x10, $19 at 0x20, $18 at 0x30, $17 at 0x40
        // and $16 at 0x50. The result comes back in $2 as either a nonzero sub_001E3488 value or
        // 0.
        if (RuntimeDispatcher.CheckEntry(0x001FF928, ctx, ram)) return;

        // 001ff928     addiu   $29, $29, 0xffa0
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((short)0xFFA0));
        // 001ff92c     sq      $16, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // 001ff930     sq      $20, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        // 001ff934     move    $16, $4
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 001ff938     sq      $18, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // 001ff93c     sq      $19, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // 001ff940     sd      $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // 001ff944     sq      $17, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // 001ff948     lw      $17, 0xe8($16)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
        // 001ff94c     lh      $19, 0x10($17)
        ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 16));
        // 001ff950     lw      $2, 0xc0($17)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
        // 001ff954     beq     $2, $0, 0x1ff968
        // 001ff958     srl     $20, $19, 0x1f
        ctx->SetS32(20, unchecked((int)(((uint)ctx->GetS32(19)) >> 31)));
        // $18 becomes 1 only when the word at +0xC0 is nonzero and the byte at +9 of what it
        // points to is nonzero. A zero word leaves $18 at 0. $20 already holds the sign bit of
        // $19.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // 001ff95c     lbu     $2, 0x9($2)
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 9));
            // 001ff960     j       0x1ff96c
            // 001ff964     sltu    $18, $0, $2
            { ctx->SetU64(18, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0)); goto L_1ff96c; } // delay slot
        }
        // 001ff968     move    $18, $0
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        L_1ff96c:
        // 001ff96c     jal     0x1e3488
        ctx->SetU64(31, 0x001FF974UL);  // return address
        // 001ff970     move    $4, $16
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // bnel executes its delay slot only when the branch is taken, so $16 is restored only on
        // this early return. A nonzero result for the object itself is returned unchanged.
        sub_001E3488(ctx, ram);
        // 001ff974     bnel    $2, $0, 0x1ffa4c
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // 001ff978     lq      $16, 0x50($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            // 001ff97c     jal     0x250660
            ctx->SetU64(31, 0x001FF984UL);  // return address
            // 001ff980     move    $4, $16
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00250660(ctx, ram);
            // 001ff984     bne     $2, $0, 0x1ff9dc
            bool branch_1ff984 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // 001ff988     addiu   $2, $0, 0x437
            ctx->SetS32(2, unchecked((int)(0x437u)));
            // 0x437 was loaded in the bne delay slot and is only compared on this path. A nonzero
            // sub_00250660 result, or a +0x1C word of 0x437 or 0x439 in the +0xE8 record, sends
            // the search to the $18 test instead.
            if (!branch_1ff984)
            {
                // 001ff98c     lw      $3, 0x1c($17)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                // 001ff990     beq     $3, $2, 0x1ff9dc
                bool branch_1ff990 = ctx->GetU64(3) == ctx->GetU64(2);
                // 001ff994     addiu   $2, $0, 0x439
                ctx->SetS32(2, unchecked((int)(0x439u)));
                // 001ff998     beq     $3, $2, 0x1ff9dc
                if (!branch_1ff990 && !(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    // 001ff9a0     bne     $18, $0, 0x1ff9e4
                    if (!(ctx->GetU64(18) == ctx->GetU64(0))) goto L_1ff9e4;
                    // 001ff9a8     lw      $2, 0x140($16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                    // 001ff9ac     movn    $16, $2, $2
                    if (ctx->GetU64(2) != 0) { ctx->SetU64(16, ctx->GetU64(2)); } // movn $16, $2, $2
                    // 001ff9b0     beq     $16, $0, 0x1ffa48
                    // 001ff9b4     move    $2, $0
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    // movn starts the walk at the word at +0x140 when that word is nonzero, and
                    // otherwise at the object itself. This exit is taken only when both are zero,
                    // and $2 is already 0 for it.
                    if (ctx->GetU64(16) == ctx->GetU64(0)) goto L_1ffa48;
                    // This walks the list linked through +0x13C and returns the first nonzero
                    // result of sub_001E3488. An exhausted list returns 0.
                    do
                    {
                        // 001ff9b8     jal     0x1e3488
                        ctx->SetU64(31, 0x001FF9C0UL);  // return address
                        // 001ff9bc     move    $4, $16
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001E3488(ctx, ram);
                        // 001ff9c0     bnel    $2, $0, 0x1ffa4c
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // 001ff9c4     lq      $16, 0x50($29)
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                            goto L_1ffa4c;
                        }
                        // 001ff9c8     lw      $16, 0x13c($16)
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                        // 001ff9cc     bne     $16, $0, 0x1ff9b8
                        // 001ff9d0     move    $2, $0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                    // 001ff9d4     j       0x1ffa4c
                    // 001ff9d8     lq      $16, 0x50($29)
                    { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); goto L_1ffa4c; } // delay slot
                }
            }
            // 001ff9dc     beq     $18, $0, 0x1ffa48
            // 001ff9e0     move    $2, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(18) == ctx->GetU64(0)) goto L_1ffa48;
            // $18 is always nonzero here. A negative halfword in $19 ends the search with 0.
            L_1ff9e4:
            // 001ff9e4     bne     $20, $0, 0x1ffa48
            // 001ff9e8     move    $2, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(20) == ctx->GetU64(0))
            {
                // 001ff9ec     lw      $2, 0x140($16)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320));
                // 001ff9f0     movn    $16, $2, $2
                if (ctx->GetU64(2) != 0) { ctx->SetU64(16, ctx->GetU64(2)); } // movn $16, $2, $2
                // 001ff9f4     beq     $16, $0, 0x1ffa48
                // 001ff9f8     move    $2, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    // 001ff9fc     bgez    $19, 0x1ffa08
                    // 001ffa00     move    $17, $19
                    ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!(ctx->GetS64(19) >= 0L))
                    {
                        // 001ffa04     subu    $17, $0, $17
                        ctx->SetS32(17, (int)(ctx->GetS32(0) - ctx->GetS32(17)));
                    }
                    // This finds the first node whose sub_001E3488 result is nonzero and whose
                    // +0xE8 record has a +0x10 halfword of the same magnitude as $17. For example,
                    // 0xFFFB reads as -5 and matches a $17 of 5. A nonzero result with a different
                    // magnitude is skipped.
                    do
                    {
                        // 001ffa08     jal     0x1e3488
                        ctx->SetU64(31, 0x001FFA10UL);  // return address
                        // 001ffa0c     move    $4, $16
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001E3488(ctx, ram);
                        // 001ffa10     move    $3, $2
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        // 001ffa14     lw      $2, 0xe8($16)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232));
                        // 001ffa18     lh      $2, 0x10($2)
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                        // 001ffa1c     bgez    $2, 0x1ffa28
                        if (ctx->GetS64(2) < 0L)
                        {
                            // 001ffa24     subu    $2, $0, $2
                            ctx->SetS32(2, (int)(ctx->GetS32(0) - ctx->GetS32(2)));
                        }
                        // 001ffa28     xor     $2, $17, $2
                        ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
                        // 001ffa2c     beq     $3, $0, 0x1ffa3c
                        // 001ffa30     sltiu   $2, $2, 0x1
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
                        // The match flag was set by sltiu in the delay slot before this test. A
                        // zero result from sub_001E3488 never ends the loop, even when the
                        // magnitudes match.
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            // 001ffa34     bne     $2, $0, 0x1ffa48
                            bool branch_1ffa34 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // 001ffa38     move    $2, $3
                            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                            if (branch_1ffa34)
                            {
                                // $2 already holds this node's result from the delay-slot move,
                                // and it is returned as is.
                                break;
                            }
                        }
                        // 001ffa3c     lw      $16, 0x13c($16)
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                        // 001ffa40     bne     $16, $0, 0x1ffa08
                        // 001ffa44     move    $2, $0
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    } while (!(ctx->GetU64(16) == ctx->GetU64(0)));
                }
            }
            // Every search exit restores $16 here, with the result already in $2.
            L_1ffa48:
            // 001ffa48     lq      $16, 0x50($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        L_1ffa4c:
        // 001ffa4c     lq      $17, 0x40($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // 001ffa50     lq      $18, 0x30($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // 001ffa54     lq      $19, 0x20($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // 001ffa58     lq      $20, 0x10($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // 001ffa5c     ld      $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // 001ffa60     jr      $31
        // 001ffa64     addiu   $29, $29, 0x60
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x60));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
