/*
 * Runs one translated routine against the emulated registers and RAM. It saves vector registers
 * and the return address in a 160-byte stack frame, then calls a function pointer reached through
 * the object in register 4, and keeps the call's result in register 17. Next it walks a six-entry
 * table of mask and index words. For each mask not yet present in the flags word at offset 16 of
 * that result, it may call sub_003ABD48, and a nonzero reply sets those mask bits. Register 2
 * returns register 22: 0, or 1 once a committed mask also meets 131264.
 */
namespace Castaway.Generated
{
    using Castaway.Core;

    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0038BDA8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled the entry at 0x38BDA8, the body is
            // skipped, so no frame is built here.
            if (RuntimeDispatcher.CheckEntry(0x38BDA8, ctx, ram))
            {
                return;
            }
            // 0x0038BDA8: addiu $sp, $sp, -0xa0
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // 0x0038BDAC: sq $vf16, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
            // 0x0038BDB0: sq $vf17, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
            // 0x0038BDB4: sq $vf18, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
            // 0x0038BDB8: sq $vf19, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
            // 0x0038BDBC: lui $t2, 0x2
            ctx->SetS32(18, 131072);
            // 0x0038BDC0: sq $vf20, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20));
            // 0x0038BDC4: lui $t3, 0x2
            ctx->SetS32(19, 131072);
            // 0x0038BDC8: sq $vf21, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21));
            // 0x0038BDCC: addu $t4, $a0, $zero
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x0038BDD0: sq $vf22, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22));
            // 0x0038BDD4: ori $t3, $t3, 455
            ctx->SetU64(19, ctx->GetU64(19) | 455UL);
            // 0x0038BDD8: sq $vf23, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23));
            // 0x0038BDDC: addu $s6, $zero, $zero
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            // 0x0038BDE0: sq $vf30, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(30));
            // 0x0038BDE4: ori $t2, $t2, 192
            ctx->SetU64(18, ctx->GetU64(18) | 192UL);
            // 0x0038BDE8: sd $ra, ($sp)
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            // 0x0038BDEC: addiu $fp, $zero, 1
            ctx->SetS32(30, 1);
            // 0x0038BDF0: addiu $s5, $zero, 5
            ctx->SetS32(21, 5);
            // 0x0038BDF4: lw $v1, 8($t4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 8u)));
            // 0x0038BDF8: lh $a0, 0x20($v1)
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 32u))));
            // 0x0038BDFC: lw $v0, 0x24($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 36u)));
            // 0x0038BE00: jalr $v0
            uint target = ctx->GetU32(2);
            // 3718664 is 0x38BE08, the instruction after the delay slot, and is handed to the
            // callee as its return point.
            ctx->SetU64(31, 3718664ul);
            // 0x0038BE04: addu $a0, $t4, $a0
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            // The delay-slot add runs before the call, so the callee gets the object pointer plus
            // the signed halfword at offset 32. For example, object 0x1000 with halfword -8 passes
            // 0x0FF8.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // 0x0038BE08: addu $s1, $v0, $zero
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // 0x0038BE0C: lui $v1, 83
            ctx->SetS32(3, 5439488);
            // 0x0038BE10: lui $v0, 74
            ctx->SetS32(2, 4849664);
            // 0x0038BE14: addiu $s7, $v1, -21480
            ctx->SetS32(23, ctx->GetS32(3) + -21480);
            // 0x0038BE18: addiu $s0, $v0, -6816
            ctx->SetS32(16, ctx->GetS32(2) + -6816);
            // Register 16 starts at 4842848 and steps 8 bytes per entry. Register 21 counts from 5
            // down to -1, so the body runs six times, over entry offsets 0 through 40.
            bool loopAgain;
            do
            {
                // Word 0 of the current entry is its mask, and it is tested against the flags word
                // at offset 16 of the object that the indirect call returned.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                // A mask that already overlaps the flags only advances the counter, and no call is
                // made.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(21, ctx->GetS32(21) + -1);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(19));
                    // A mask sharing no bit with 131527 in register 19 skips the checker call,
                    // though register 4 is still loaded.
                    bool skipCall = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!skipCall)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // Word 4 of the entry indexes a table of 4-byte entries at 5418008. Index
                        // 3, for example, yields 5418020 in register 5.
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                        // 3718740 is 0x38BE54, the return point handed to sub_003ABD48.
                        ctx->SetU64(31, 3718740ul);
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(23));
                        // Registers 16 through 23 and register 30 are read after this call without
                        // being reloaded, so the loop relies on the callee preserving them.
                        sub_003ABD48(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // The mask is reread from the entry instead of reusing register 3,
                            // which the call may have overwritten.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)));
                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                            // Mask bits are committed into the flags word only after a nonzero
                            // reply.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(18));
                            // When the mask also meets 131264 in register 18, the result takes
                            // register 30, which holds 1. Nothing in the loop resets it to 0.
                            if (ctx->GetU64(2) != 0UL)
                            {
                                ctx->SetU64(22, ctx->GetU64(30));
                            }
                        }
                    }
                    ctx->SetS32(21, ctx->GetS32(21) + -1);
                }
                // The test uses the counter after its decrement, so the pass that drops it to -1
                // is the last one.
                loopAgain = ctx->GetS64(21) >= 0L;
                ctx->SetS32(16, ctx->GetS32(16) + 8);
            }
            while (loopAgain);
            // Register 22 becomes the return value in register 2.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            // The restores mirror the prologue offsets and must run while sp still holds the
            // lowered value, before 160 is added back.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // Control returns through the dispatcher to the address reloaded from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
