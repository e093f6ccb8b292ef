using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;


    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Returns 0 when sub_001ABF80 reports a match on $a0 or when any lookup or the first
        /// indirect call yields 0. Otherwise it fills a 60-byte block, copies it out and registers
        /// the result. It returns 1 if sub_001AE2E0 reports nonzero, else 0.
        /// </summary>
        public static unsafe void sub_001AC038(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001AC038u, ctx, ram)) return;
            // 240-byte frame: sp+0..63 is a scratch block, sp+64 a saved word, sp+80 a second
            // buffer, and $ra and $s4..$s0 sit at 144..224.
            ctx->SetS32(29, ctx->GetS32(29) + -240);                                              // addiu $sp, $sp, -240
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));                // sq $s0, 224($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));                // sq $s4, 160($sp)
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));                                     // move $s0, $a0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));                // sq $s1, 208($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));                // sq $s2, 192($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));                // sq $s3, 176($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));                 // sq $ra, 144($sp)
            ctx->SetU64(31, 0x001AC060u);                                                         // jal 0x001ABF80
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));                                     // move $s4, $a1
            sub_001ABF80(ctx, ram);
            // A nonzero result skips the whole body and returns 0.
            bool branchTaken130269 = !(ctx->GetU64(2) == ctx->GetU64(0));                       // bne $v0, $zero, $L0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                                      // move $v0, $zero
            if (!branchTaken130269)
            {
                ctx->SetS32(2, 5308416);                                                          // lui $v0, 81
                ctx->SetS32(5, 1988);                                                             // daddiu $a1, $zero, 1988
                ctx->SetU64(31, 0x001AC078u);                                                     // jal 0x00254590
                // lui 81 gives 0x00510000; adding -22884 reads the word at 0x0050A69C. The load
                // still runs before the call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));    // lw $a0, -22884($v0)
                sub_00254590(ctx, ram);
                bool branchTaken130279 = (ctx->GetU64(2) == ctx->GetU64(0));                    // beq $v0, $zero, $L1
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                                // move $a1, $v0
                if (!branchTaken130279)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));      // lw $a0, 180($s0)
                    ctx->SetU64(31, 0x001AC08Cu);                                                 // jal 0x002215D0
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));                              // move $a2, $zero
                    sub_002215D0(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));                             // move $s3, $v0
                    bool branchTaken130295 = (ctx->GetU64(19) == ctx->GetU64(0));               // beq $s3, $zero, $L1
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));                             // move $a1, $s3
                    if (!branchTaken130295)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));  // lw $a0, 180($s0)
                        ctx->SetU64(31, 0x001AC0A4u);                                             // jal 0x00255750
                        ctx->SetS32(17, ctx->GetS32(16) + 196);                                   // addiu $s1, $s0, 196
                        sub_00255750(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));                         // move $s2, $v0
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));  // lw $a2, 224($s0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));   // lw $v1, 80($s2)
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                         // move $a1, $s1
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));                          // move $a3, $zero
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));                          // move $t0, $zero
                        // The table at the word at $s2+80 holds a signed halfword offset at 304
                        // and a function address at 308. The offset is added to $s2 to form $a0.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304u));// lh $a0, 304($v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u));   // lw $v0, 308($v1)
                        // The target is read before $ra and $a0 change, so the call goes to the
                        // address loaded from +308.
                        uint targetAddr130314 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x001AC0CCu);                                             // jalr $ra, $v0
                        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));                         // addu $a0, $s2, $a0
                        RuntimeDispatcher.CallIndirect(targetAddr130314, ctx, ram);
                        bool branchTaken130316 = !(ctx->GetU64(2) == ctx->GetU64(0));           // bnez $v0, $L0
                        if (branchTaken130316)
                        {
                            // $v1 is reloaded because the indirect call may change it, and the
                            // code at L0 uses it as the table base.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));// lw $v1, 80($s2)
                            goto L0;                                                           // bnez $v0, $L0
                        }
                    }
                } // $L1
                int branchTaken130319 = 1;
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                                // move $v0, $zero
                if (branchTaken130319 != 0)
                {
                    goto L2;                                                                 // j $L2
                }
            // Second table entry: offset at 312 and address at 316, with the same $a1, $a2 and
            // zero $a3 and $t0 as the first call.
            L0:
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));                                  // move $t0, $zero
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));          // lw $a2, 224($s0)
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));                                  // move $a3, $zero
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));    // lh $a0, 312($v1)
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                                 // move $a1, $s1
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));           // lw $v0, 316($v1)
                uint targetAddr130333 = ctx->GetU32(2);
                ctx->SetU64(31, 0x001AC0FCu);                                                     // jalr $ra, $v0
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));                                 // addu $a0, $s2, $a0
                RuntimeDispatcher.CallIndirect(targetAddr130333, ctx, ram);
                ctx->SetU64(31, 0x001AC104u);                                                     // jal 0x001E15F0
                // The stack block at sp+0 is set up by sub_001E15F0 and then passed four times to
                // sub_001E16D8 with 0, 2, 4 and 6.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // move $a0, $sp
                sub_001E15F0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // move $a0, $sp
                ctx->SetU64(31, 0x001AC110u);                                                     // jal 0x001E16D8
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));                                  // move $a1, $zero
                sub_001E16D8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // move $a0, $sp
                ctx->SetU64(31, 0x001AC11Cu);                                                     // jal 0x001E16D8
                ctx->SetS32(5, 2);                                                                // daddiu $a1, $zero, 2
                sub_001E16D8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // move $a0, $sp
                ctx->SetU64(31, 0x001AC128u);                                                     // jal 0x001E16D8
                ctx->SetS32(5, 4);                                                                // daddiu $a1, $zero, 4
                sub_001E16D8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // move $a0, $sp
                ctx->SetU64(31, 0x001AC134u);                                                     // jal 0x001E16D8
                ctx->SetS32(5, 6);                                                                // daddiu $a1, $zero, 6
                sub_001E16D8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));           // lw $v0, 28($sp)
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // move $a0, $sp
                ctx->SetS32(5, 16);                                                               // daddiu $a1, $zero, 16
                ctx->SetS32(6, 80);                                                               // daddiu $a2, $zero, 80
                // 256 sets bit 8 of the word at sp+28. It is stored before the call so
                // sub_001E1718 sees it.
                ctx->SetU64(2, ctx->GetU64(2) | 256ul);                                           // ori $v0, $v0, 256
                ctx->SetS32(7, 16);                                                               // daddiu $a3, $zero, 16
                ctx->SetU64(31, 0x001AC154u);                                                     // jal 0x001E1718
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));               // sw $v0, 28($sp)
                sub_001E1718(ctx, ram);
                // Reloaded because sub_001E1718 may rewrite sp+28; 8192 then adds bit 13.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));           // lw $v0, 28($sp)
                ctx->SetS32(3, -3);                                                               // daddiu $v1, $zero, -3
                ctx->SetS32(4, 1);                                                                // daddiu $a0, $zero, 1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(3));               // sw $v1, 52($sp)
                ctx->SetU64(2, ctx->GetU64(2) | 8192ul);                                          // ori $v0, $v0, 8192
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(4));               // sw $a0, 16($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));               // sw $v0, 28($sp)
                // From here on $s1 is the buffer at sp+80, not $s0+196; sub_001F8FD8, sub_001AE2E0
                // and both sub_0024D488 calls use it.
                ctx->SetS32(17, ctx->GetS32(29) + 80);                                            // addiu $s1, $sp, 80
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                                 // move $a0, $s1
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));                                 // move $a1, $s0
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 256u));          // lw $v1, 256($s2)
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                                 // move $a2, $s2
                ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));                                 // move $t0, $s4
                ctx->SetS32(7, 3);                                                                // daddiu $a3, $zero, 3
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));                  // lw $v0, 0($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));               // sw $v0, 64($sp)
                // Left/right pairs copy 8 bytes each without requiring aligned addresses; bytes
                // 0..55 move this way and bytes 56..59 as one word.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);                      // ldl $v0, 7($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));                          // ldr $v0, 0($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 15u);                     // ldl $t1, 15($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 8u);                     // ldr $t1, 8($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 23u);                    // ldl $t2, 23($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 16u);                   // ldr $t2, 16($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(29) + 31u);                    // ldl $t3, 31($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(29) + 24u);                   // ldr $t3, 24($sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u);                      // sdl $v0, 7($v1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));                          // sdr $v0, 0($v1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 15u);                     // sdl $t1, 15($v1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 8u);                     // sdr $t1, 8($v1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 23u);                    // sdl $t2, 23($v1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 16u);                   // sdr $t2, 16($v1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(3) + 31u);                    // sdl $t3, 31($v1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(3) + 24u);                   // sdr $t3, 24($v1)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);                     // ldl $v0, 39($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);                    // ldr $v0, 32($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 47u);                     // ldl $t1, 47($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 40u);                    // ldr $t1, 40($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 55u);                    // ldl $t2, 55($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29) + 48u);                   // ldr $t2, 48($sp)
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));          // lw $t3, 56($sp)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 39u);                     // sdl $v0, 39($v1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 32u);                    // sdr $v0, 32($v1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 47u);                     // sdl $t1, 47($v1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 40u);                    // sdr $t1, 40($v1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 55u);                    // sdl $t2, 55($v1)
                Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 48u);                   // sdr $t2, 48($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(11));               // sw $t3, 56($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));           // lw $v0, 64($sp)
                ctx->SetU64(31, 0x001AC218u);                                                     // jal 0x001F8FD8
                // Restores the saved first word after the 8-byte stores overwrote it; the store
                // runs before the call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));                      // sw $v0, 0($v1)
                sub_001F8FD8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                 // move $a0, $s0
                ctx->SetU64(31, 0x001AC224u);                                                     // jal 0x001AE2E0
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));                                 // move $a1, $s1
                sub_001AE2E0(ctx, ram);
                // Nonzero takes the path that returns 1; zero calls sub_00221E70 with $s3 and
                // returns 0.
                bool branchTaken130345 = (ctx->GetU64(2) == ctx->GetU64(0));                      // beq $v0, $zero, $L3
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                 // move $a0, $s0
                if (!branchTaken130345)
                {
                    // The signed halfword at $s0+1398 goes out with bit 0 set, along with 23.
                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1398u));// lh $a2, 1398($s0)
                    ctx->SetS32(5, 23);                                                           // daddiu $a1, $zero, 23
                    ctx->SetU64(31, 0x001AC23Cu);                                                 // jal 0x001DD9B8
                    ctx->SetU64(6, ctx->GetU64(6) | 1ul);                                         // ori $a2, $a2, 1
                    sub_001DD9B8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                             // move $a0, $s1
                    ctx->SetU64(31, 0x001AC248u);                                                 // jal 0x0024D488
                    ctx->SetS32(5, 2);                                                            // daddiu $a1, $zero, 2
                    sub_0024D488(ctx, ram);
                    ctx->SetS32(3, 4980736);                                                      // lui $v1, 76
                    // Always taken; this path skips sub_00221E70.
                    int branchTaken130375 = 1;
                    ctx->SetS32(2, 1);                                                            // daddiu $v0, $zero, 1
                    if (branchTaken130375 != 0)
                    {
                        goto L1;                                                             // j $L1
                    }
                } // $L3
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));          // lw $a0, 180($s0)
                ctx->SetU64(31, 0x001AC260u);                                                     // jal 0x00221E70
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));                                 // move $a1, $s3
                sub_00221E70(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                                 // move $a0, $s1
                ctx->SetU64(31, 0x001AC26Cu);                                                     // jal 0x0024D488
                ctx->SetS32(5, 2);                                                                // daddiu $a1, $zero, 2
                sub_0024D488(ctx, ram);
                ctx->SetS32(3, 4980736);                                                          // lui $v1, 76
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));                                  // move $v0, $zero
            L1:
                ctx->SetS32(3, ctx->GetS32(3) + -32736);                                          // addiu $v1, $v1, -32736
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));                     // sw $v1, 0($sp)
            }
        L2:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));                 // lq $s0, 224($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));                 // lq $s1, 208($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));                 // lq $s2, 192($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));                 // lq $s3, 176($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));                 // lq $s4, 160($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));                  // lq $ra, 144($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 240);                                               // addiu $sp, $sp, 240
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));                                     // jr $ra
        }
    }
