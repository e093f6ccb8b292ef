namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Function at 0x160978 — calls: 002e1a90, 003c03b0, 00273678, 002737c8, 003dce68, 003dced0, 00337308, 002537d0, 00255750, 00324cb8, 003dd0c0</summary>
    public static unsafe void sub_00160978(CpuContext* ctx, byte* ram)
    {
        // *** DISPATCH: check if another module handles this address ***
        if (RuntimeDispatcher.CheckEntry(0x00160978u, ctx, ram)) return;

        // addiu $sp, $sp, -80
        ctx->SetS32(29, ctx->GetS32(29) + -80);

        // lui $v0, 81
        ctx->SetS32(2, 5308416); // 5308416 = 0x510000L

        // sq $s2, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));

        // sq $s1, 48($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));

        // addu $s2, $v0, $zero
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));

        // sq $s0, 64($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));

        // addu $s1, $a0, $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));

        // sd $ra, 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));

        // addiu $v0, $v0, 19376
        ctx->SetS32(2, ctx->GetS32(2) + 19376); // 19376 = 0x4BB0L

        // $v0 is 0x510000 + 0x4BB0 = 0x514BB0, so this reads the word at 0x514C00. $s2 keeps
        // 0x510000 and $s1 keeps the incoming $a0 across every call below.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)80));

        // A zero word skips sub_002E1A90 entirely and goes to the handle path.
        var _b0 = ctx->GetU64(4) == ctx->GetU64(0);

        // lui $s0, 73
        ctx->SetS32(16, 4784128); // 4784128 = 0x490000L

        // Becomes true only when sub_002E1A90 returns nonzero in $v0. Every other outcome,
        // including a zero word at 0x514C00, takes the handle path.
        bool takeListPath = false;

        // jal 0x002e1a90
        if (!_b0)
        {
            // $ra is set to the guest return address before each call so that the callee and the
            // dispatcher see the same link value a jal would leave.
            ctx->SetU64(31, 1444272UL);
            sub_002E1A90(ctx, ram);

            takeListPath = !(ctx->GetU64(2) == ctx->GetU64(0));

            // ori $v1, $zero, 1
            ctx->SetS32(3, 1);

            if (!takeListPath)
            {
                // lui $s0, 73
                ctx->SetS32(16, 4784128); // 4784128 = 0x490000L
            }
        }

        // The handle lives at 0x490000 + 0x292C = 0x49292C. It is created only when that word is
        // zero, then stored back so later calls reuse it.
        if (!takeListPath)
        {
            // lw $v0, 10540($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)10540));

            var _b2 = !(ctx->GetU64(2) == ctx->GetU64(0));

            // lw $a0, 10540($s0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)10540));

            if (!_b2)
            {
                // jal 0x003c03b0
                ctx->SetU64(31, 1444304UL);
                // The argument 140 is loaded just before the call, as in the jal delay slot.
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);

                // jal 0x00273678
                ctx->SetU64(31, 1444312UL);
                // The result of sub_003C03B0 is passed straight to sub_00273678, whose result
                // becomes the cached handle.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);

                // sw $v0, 10540($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)10540, ctx->GetU32(2));

                // lw $a0, 10540($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)10540));
            }

            ctx->SetS32(5, 939786240); // 939786240 = 0x38040000L

            // jal 0x002737c8
            ctx->SetU64(31, 1444332UL);
            // $a1 = 0x38040000 | 0x219F = 0x3804219F.
            ctx->SetU64(5, ctx->GetU64(5) | (uint)8607);
            sub_002737C8(ctx, ram);

            // sw $zero, 48($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)48, ctx->GetU32(0));
        }
        else
        {
            // sw $zero, 4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));

            // sw $v1, 8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(3));

            // lui $v0, 81
            ctx->SetS32(2, 5308416); // 5308416 = 0x510000L

            // sw $zero, 0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));

            // addiu $s0, $v0, 19760
            ctx->SetS32(16, ctx->GetS32(2) + 19760); // 19760 = 0x4D30L

            // ori $a1, $zero, 1
            ctx->SetS32(5, 1);

            // addu $a2, $sp, $zero
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));

            // lw $v0, 376($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)376));

            // jal 0x00337308
            ctx->SetU64(31, 1444428UL);

            // lw $a0, 4($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
            // On entry, the block at $sp holds the words 0, 0, 1 at offsets 0, 4 and 8, and $a2
            // points at it. Afterwards, 0($sp) is read as the head of the entry list, with zero
            // meaning empty.
            sub_00337308(ctx, ram);

            // lw $v0, 0($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));

            var _b4 = ctx->GetU64(2) == ctx->GetU64(0);

            ctx->SetS32(2, ctx->GetS32(18) + 19376);

            bool entryMatched = false;

            if (!_b4)
            {
                // lw $a0, 372($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)372));

                // sub_002537D0 is consulted only when the word at 0x514D30 + 372 is nonzero.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // jal 0x002537d0
                    ctx->SetU64(31, 1444460UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_002537D0(ctx, ram);

                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, ctx->GetS32(18) + 19376);
                    }
                    else
                    {
                        // lh $a1, 4($v0)
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)4));

                        var _b7 = ctx->GetU64(5) == ctx->GetU64(0);

                        // lui $v0, 81
                        ctx->SetS32(2, 5308416); // 5308416 = 0x510000L

                        if (!_b7)
                        {
                            // jal 0x00255750
                            ctx->SetU64(31, 1444488UL);

                            // lw $a0, -22908($v0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294944388));
                            // The offset wraps in 32 bits: 0x510000 + 0xFFFFA684 = 0x50A684.
                            sub_00255750(ctx, ram);

                            // addu $s0, $v0, $zero
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                            // lw $v1, 80($s0)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)80));

                            // lh $a0, 176($v1)
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)176));

                            // lw $v0, 180($v1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)180));
                            // This is a virtual call. $s0 + 80 points at a table whose halfword at
                            // +176 is a signed adjustment to $s0 and whose word at +180 is the
                            // target. The target is fixed before $a0 is changed.
                            uint jalrTarget_160bd8 = ctx->GetU32(2);

                            ctx->SetU64(31, 1444512UL);

                            // addu $a0, $s0, $a0
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                            // jalr $ra, $v0
                            RuntimeDispatcher.CallIndirect(jalrTarget_160bd8, ctx, ram); // jalr

                            // lw $a1, 0($sp)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));

                            // The returned value is kept in $v1 and compared with word 0 of each
                            // node.
                            var _b8 = ctx->GetU64(5) == ctx->GetU64(0);

                            // addu $v1, $v0, $zero
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));

                            if (!_b8)
                            {
                                // lw $v0, 0($a1)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));

                                // The walk follows the link at +8. It ends only on a match or a
                                // zero link, so an empty or exhausted list leaves entryMatched
                                // false.
                                while (true)
                                {
                                    if (ctx->GetU64(2) == ctx->GetU64(3))
                                    {
                                        entryMatched = true;
                                        break;
                                    }

                                    // lw $a1, 8($a1)
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)8));

                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        break;
                                    }

                                    // lw $v0, 0($a1)
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                }
                            }
                        }

                        if (!entryMatched)
                        {
                            ctx->SetS32(2, ctx->GetS32(18) + 19376);
                        }
                    }
                }
            }

            // entryMatched is set only inside the walk, so $s0 still holds the object returned by
            // sub_00255750.
            if (entryMatched)
            {
                // jal 0x003dce68
                ctx->SetU64(31, 1444348UL);
                // sub_003DCE68 and sub_003DCED0 both take $sp and bracket the virtual call, whose
                // result is passed on as $a1.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DCE68(ctx, ram);

                // lw $v1, 80($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)80));

                // lh $a0, 176($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)176));

                // lw $v0, 180($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)180));
                uint jalrTarget_160a90 = ctx->GetU32(2);

                ctx->SetU64(31, 1444368UL);

                // addu $a0, $s0, $a0
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                // jalr $ra, $v0
                RuntimeDispatcher.CallIndirect(jalrTarget_160a90, ctx, ram); // jalr

                // addu $a1, $v0, $zero
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));

                // jal 0x003dced0
                ctx->SetU64(31, 1444380UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DCED0(ctx, ram);

                ctx->SetS32(2, ctx->GetS32(18) + 19376);
            }

            // lhu $a0, 204($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)204));

            // The field sits at 0x514BB0 + 0xCC = 0x514C7C. A zero value skips sub_00324CB8 and
            // the second setting.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                // lw $v0, 104($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)104));
            }
            else
            {
                // jal 0x00324cb8
                ctx->SetU64(31, 1444576UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00324CB8(ctx, ram);

                var _b11 = ctx->GetU64(2) == ctx->GetU64(0);

                // lui $s0, 73
                ctx->SetS32(16, 4784128); // 4784128 = 0x490000L

                // A nonzero result applies a setting with $a1 = 0x374B0000 | 0xDCEA = 0x374BDCEA.
                // The handle is created on demand exactly as in the other path.
                if (!_b11)
                {
                    // lw $v0, 10540($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)10540));

                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // The upper half of $a1 is set on both branches before the handle is read.
                        ctx->SetS32(5, 927662080); // 927662080 = 0x374B0000L
                    }
                    else
                    {
                        // jal 0x003c03b0
                        ctx->SetU64(31, 1444604UL);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);

                        // jal 0x00273678
                        ctx->SetU64(31, 1444612UL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00273678(ctx, ram);

                        // sw $v0, 10540($s0)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)10540, ctx->GetU32(2));

                        ctx->SetS32(5, 927662080); // 927662080 = 0x374B0000L
                    }

                    // lw $a0, 10540($s0)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)10540));

                    // jal 0x002737c8
                    ctx->SetU64(31, 1444632UL);

                    // ori $a1, $a1, 56554
                    ctx->SetU64(5, ctx->GetU64(5) | (uint)56554);
                    sub_002737C8(ctx, ram);
                }

                // lw $v0, 104($s1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)104));
            }

            // lh $a0, 128($v0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (uint)128));

            // lw $v1, 132($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)132));
            // Same virtual call pattern on the caller's object in $s1: table at +104, signed
            // adjustment at +128, target at +132.
            uint jalrTarget_160c70 = ctx->GetU32(3);

            ctx->SetU64(31, 1444652UL);

            // addu $a0, $s1, $a0
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

            // jalr $ra, $v1
            RuntimeDispatcher.CallIndirect(jalrTarget_160c70, ctx, ram); // jalr

            // jal 0x003dd0c0
            ctx->SetU64(31, 1444660UL);
            // sub_003DD0C0($sp) runs on every list-path exit, whether or not an entry matched.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DD0C0(ctx, ram);
        }

        // lq $s0, 64($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));

        // lq $s1, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));

        // lq $s2, 32($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));

        // ld $ra, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));

        // addiu $sp, $sp, 80
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // $s0 to $s2, $ra and $sp are restored first, so the caller sees its saved registers
        // unchanged.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        return;
    }
}
