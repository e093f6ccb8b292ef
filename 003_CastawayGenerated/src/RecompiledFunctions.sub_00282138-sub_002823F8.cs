using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Runs with the object pointer in $a0 and keeps it in $s1 throughout. It clears every slot
        /// of the two word tables at 0xC4 and 0xC8 and the matching low flag bits at 0x100. It
        /// calls sub_00292C20 for each 64-byte record whose word at 0x34 is nonzero, then passes a
        /// six-word block built on the stack to two routines. Flag bit 0x2000 is set last.
        /// </summary>
        public static void sub_00282138(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped: no frame is built and no
            // register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x00282138u, ctx, ram)) { return; } // 0x00282138: addiu $sp, $sp, -0x90
            // The 144-byte frame holds the six-word outgoing block at 0x00–0x17, $ra at 0x20, and
            // $s0–$s5 as 16-byte slots from 0x30 to 0x8F.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            
            // 0x0028213C: sq $s1, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            
            // 0x00282140: sq $s2, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            
            // 0x00282144: sq $s0, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            
            // 0x00282148: sq $s3, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            
            // 0x0028214C: sq $s4, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            
            // 0x00282150: sq $s5, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            
            // 0x00282154: sd $ra, 0x20($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // $ra is written before every call because callees and OnReturn read register 31 as
            // the return address.
            ctx->SetU64(31, 0x00282160u);

            // 0x00282158: jal 0x00293A68
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // An instruction in a branch delay slot runs before the jump takes effect, so here it
            // is emitted ahead of the call. $s1 already holds the object when sub_00293A68 starts.
            sub_00293A68(ctx, ram);
            ctx->SetU64(31, 0x00282168u);

            // 0x0028215C: jal 0x00286798
            sub_00286798(ctx, ram);
            
            // 0x00282160: lui $v0, 0x51
            ctx->SetS32(2, 5308416);
            
            // 0x00282164: li $a1, 0x4
            ctx->SetS32(5, 4);
            // $a1 = 4 and the $a0 loaded below are the arguments to sub_00249FB8. The delay-slot
            // load is placed ahead of the call.
            ctx->SetU64(31, 0x00282178u);

            // 0x00282168: jal 0x00249FB8
            // 0x0028216C: lw $a0, -0x7DE0($v0)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            sub_00249FB8(ctx, ram);
            ctx->SetU64(31, 0x00282180u);

            // 0x00282170: jal 0x00282318
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Passes the same object. sub_00282318 may set flag bit 0x40 on it before the slot
            // loops below run.
            sub_00282318(ctx, ram);
            
            // 0x00282174: lui $v1, 0x49
            ctx->SetS32(3, 4784128);
            
            // $a1 is reused as the slot index starting at 0. The value 4 it held was only the
            // argument to the previous call.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // was: $zero
            
            // 0x0028217C: lw $v0, 0x27C4($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10180u));
            
            // 0x00282180: bne $v0, $zero, 0x002821D4
            bool _cond_0x28217C = ctx->GetU64(2) == (ctx->GetU64(0)); // was: $zero
            
            // 0x00282184: addiu $s0, $v1, 0x27C4
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            // The do-while below always runs at least once, so this guard is what keeps a zero
            // count from entering it. Any nonzero count enters, including one with the top bit
            // set.
            if (!_cond_0x28217C)
            {
                
                // 0x00282188: addu $a3, $s0, $zero
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0)); // was: $s0
                
                // 0x0028218C: li $a2, 0x1
                ctx->SetS32(6, 1);
                // Each pass zeroes slot $a1 in both tables (stride 4 bytes) and clears flag bit
                // ($a1 mod count). The loop continues while $a1+1 < count, compared unsigned.
                // Example: count 3 zeroes slots 0, 1 and 2 and clears bits 0–2.
                bool _cond_0x28218C;
                do
                {
                    
                    // 0x00282190: lw $v0, 0xC4($s1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    
                    // 0x00282194: sll $a0, $a1, 2
                    ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                    
                    // 0x00282198: addu $v0, $a0, $v0
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    
                    // 0x0028219C: sw $zero, 0x0($v0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0)); // was: $zero
                    
                    // 0x002821A0: lw $v1, 0xC8($s1)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                    
                    // 0x002821A4: addu $a0, $a0, $v1
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    
                    // 0x002821A8: sw $zero, 0x0($a0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0)); // was: $zero
                    
                    // 0x002821AC: lw $v1, 0x27C4($a3)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 10180u));
                    
                    // 0x002821B0: divu $zero, $a1, $v1
                    {
                        // The count is re-read from memory on every pass and used as the divisor.
                        uint _divu_num = ctx->GetU32(5);
                        uint _divu_den = ctx->GetU32(3);
                        // A zero divisor gives LO = all ones and HI = the dividend, and the trap
                        // below then fires. The mfhi result used later would be the index itself.
                        if (_divu_den == 0)
                        {
                            ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                            ctx->HI = (ulong)(int)(_divu_num);
                        }
                        else
                        {
                            // Quotient and remainder are 32-bit values sign-extended into the
                            // 64-bit LO/HI.
                            ctx->LO = (ulong)(int)(_divu_num / _divu_den);
                            ctx->HI = (ulong)(int)(_divu_num % _divu_den);
                        }
                    }
                    
                    // 0x002821B4: bne $v1, $zero, 0x002821C0
                    if (ctx->GetU64(3) == (ctx->GetU64(0))) { RuntimeDispatcher.Break(ctx, ram, 7); } // was: $zero
                    
                    // 0x002821B8: nop
                    
                    // 0x002821BC: break 7
                    
                    // 0x002821C0: lw $a0, 0x100($s1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                    
                    // 0x002821C4: addiu $a1, $a1, 0x1
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    
                    // 0x002821C8: sltu $v1, $a1, $v1
                    ctx->SetU64(3, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                    
                    // 0x002821CC: mfhi $v0
                    ctx->SetU64(2, ctx->HI);
                    
                    // 0x002821D0: sllv $v0, $a2, $v0
                    ctx->SetS32(2, (int)ctx->GetU32(6) << ((int)ctx->GetU32(2) & 31));
                    
                    // 0x002821D4: nor $v0, $zero, $v0
                    ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2))); // was: $zero
                    
                    // 0x002821D8: and $a0, $a0, $v0
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    
                    // 0x002821DC: bne $v1, $zero, 0x00282190
                    _cond_0x28218C = !(ctx->GetU64(3) == (ctx->GetU64(0))); // was: $zero
                    
                    // 0x002821E0: sw $a0, 0x100($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(4));
                } while (_cond_0x28218C);
            }
            
            // 0x002821E4: lw $v0, 0x27C4($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
            
            // 0x002821E8: addu $s0, $zero, $zero
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // was: $zero
            
            // 0x002821EC: slt $v0, $zero, $v0
            bool _cond_0x2821EC = ctx->GetS64(2) <= 0L; // was: $zero
            
            // 0x002821F0: addiu $s5, $s1, 0x90
            ctx->SetS32(21, ctx->GetS32(17) + 144);
            // Unlike the loop above, this guard is a signed test, so a count of 0 or one with the
            // top bit set skips the record pass.
            if (!_cond_0x2821EC)
            {
                
                // 0x002821F4: lui $v0, 0x51
                ctx->SetS32(2, 5308416);
                
                // 0x002821F8: li $s4, 0x1
                ctx->SetS32(20, 1);
                
                // 0x002821FC: addiu $s3, $v0, 0x4BA0
                ctx->SetS32(19, ctx->GetS32(2) + 19376);
                
                // $v0 must hold the count before the first divide. The bottom of the loop reloads
                // it for the next pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
                bool _cond_0x282204;
                // For each index $s0, this clears flag bit ($s0 mod count) again and locates
                // record $s0 at base + $s0*64, where base is the word at 0x514BA0+0x6C. Example:
                // $s0 = 2 with base B reads the word at B+128+0x34.
                do
                {
                    
                    // 0x00282208: sll $a1, $s0, 6
                    ctx->SetS32(5, (int)ctx->GetU32(16) << 6);
                    
                    // 0x0028220C: divu $zero, $s0, $v0
                    {
                        // Same divide rule as the first loop: with a zero count, HI is the index
                        // and the trap below runs.
                        uint _divu_num = ctx->GetU32(16);
                        uint _divu_den = ctx->GetU32(2);
                        if (_divu_den == 0)
                        {
                            ctx->LO = 0xFFFFFFFFFFFFFFFFUL;
                            ctx->HI = (ulong)(int)(_divu_num);
                        }
                        else
                        {
                            ctx->LO = (ulong)(int)(_divu_num / _divu_den);
                            ctx->HI = (ulong)(int)(_divu_num % _divu_den);
                        }
                    }
                    
                    // 0x00282210: bne $v0, $zero, 0x0028221C
                    if (ctx->GetU64(2) == (ctx->GetU64(0))) { RuntimeDispatcher.Break(ctx, ram, 7); } // was: $zero
                    
                    // 0x00282214: nop
                    
                    // 0x00282218: break 7
                    
                    // 0x0028221C: lw $a0, 0x100($s1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                    
                    // 0x00282220: mfhi $v0
                    ctx->SetU64(3, ctx->HI);
                    
                    // 0x00282224: sllv $v0, $s4, $v0
                    ctx->SetS32(3, (int)ctx->GetU32(20) << ((int)ctx->GetU32(3) & 31));
                    
                    // 0x00282228: nor $v0, $zero, $v0
                    ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(3))); // was: $zero
                    
                    // 0x0028222C: and $a0, $a0, $v0
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                    
                    // 0x00282230: sw $a0, 0x100($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(4));
                    
                    // 0x00282234: lw $v0, 0x6C($s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 108u));
                    
                    // 0x00282238: addu $v0, $a1, $v0
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    
                    // 0x0028223C: lw $v1, 0x34($v0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 52u));
                    
                    // 0x00282240: beq $v1, $zero, 0x00282250
                    bool _cond_0x282240 = ctx->GetU64(3) == (ctx->GetU64(0)); // was: $zero
                    
                    // 0x00282244: addu $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // was: $s1
                    // A zero word at record+0x34 skips the call. Otherwise sub_00292C20 gets the
                    // object in $a0 and the record index in $a1.
                    if (!_cond_0x282240)
                    {
                        
                        // 0x00282248: jal 0x00292C20
                        ctx->SetU64(31, 0x00282254u);
                        // Delay-slot move of the index into $a1, emitted before the call.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00292C20(ctx, ram);
                    }
                    
                    // 0x0028224C: nop
                    
                    // 0x00282250: lw $v0, 0x27C4($s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
                    
                    // 0x00282254: addiu $s0, $s0, 0x1
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    
                    // 0x00282258: slt $v0, $s0, $v0
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                    
                    // 0x0028225C: bne $v0, $zero, 0x00282204
                    _cond_0x282204 = !(ctx->GetU64(2) == (ctx->GetU64(0))); // was: $zero
                    
                    // 0x00282260: lw $v0, 0x27C4($s3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10180u));
                } while (_cond_0x282204);
            }
            
            // 0x00282264: lui $v0, 0x51
            ctx->SetS32(2, 5308416);
            
            // 0x00282268: addiu $s0, $v0, 0x4BA0
            ctx->SetS32(16, ctx->GetS32(2) + 19376);
            
            // 0x0028226C: lw $v1, 0x6C($s0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
            
            // 0x00282270: lw $a0, 0x180($v1)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 384u));
            
            // 0x00282274: beq $a0, $zero, 0x00282298
            if (ctx->GetU64(4) == (ctx->GetU64(0))) { // was: $zero
                
                // 0x00282278: lw $a1, 0xD0($s1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u));
            }
            else
            {
                
                // 0x0028227C: jal 0x002631E0
                ctx->SetU64(31, 0x00282288u);
                // Reached only when the word at table+0x180 is nonzero. That word is the argument
                // in $a0.
                sub_002631E0(ctx, ram);
                
                // 0x00282280: slt $v0, $zero, $v0
                bool _cond_0x282280 = ctx->GetS64(2) <= 0L; // was: $zero
                
                // 0x00282284: addiu $a0, $s1, 0x1A0
                ctx->SetS32(4, (int)( ctx->GetS32(17) + 416) );
                
                // 0x00282288: beq $v0, $zero, 0x002822A4
                if (!_cond_0x282280)
                {
                    
                    // 0x0028228C: lw $v0, 0x6C($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
                    
                    // 0x00282290: jal 0x002633D8
                    ctx->SetU64(31, 0x0028229Cu);
                    
                    // 0x00282294: lw $a1, 0x180($v0)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 384u));
                    // Runs only when sub_002631E0 returned a positive signed value. It gets $a0 =
                    // object+0x1A0 and $a1 = the same table+0x180 word.
                    sub_002633D8(ctx, ram);
                }
                
                // 0x00282298: nop
                
                // 0x0028229C: lw $a1, 0xD0($s1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u));
            }
            
            // 0x002822A4: lui $s0, 0x4C
            ctx->SetS32(16, 4980736);
            
            // 0x002822A8: lw $a2, 0xD4($s1)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
            
            // 0x002822AC: sw $a1, 0x10($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
            
            // $s0 = 0x4C0000 + 0x7EE8. This pointer is stored at block+4 and stays in $s0 across
            // both calls.
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 32488));
            
            // 0x002822B4: li $v0, 0x31
            ctx->SetS32(2, 49);
            
            // 0x002822B8: li $v1, 0x2
            ctx->SetS32(3, 2);
            
            // 0x002822BC: sw $v0, 0x8($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
            
            // 0x002822C0: addu $a1, $sp, $zero
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // was: $sp
            
            // 0x002822C4: sw $a0, 0x4($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
            
            // 0x002822C8: sw $v1, 0x0($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            
            // 0x002822CC: addu $a0, $s5, $zero
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0)); // was: $s5
            
            // 0x002822D0: sw $a2, 0x14($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(6));
            
            // 0x002822D4: jal 0x00142DD8
            ctx->SetU64(31, 0x002822D8u);
            
            // 0x002822D8: sw $zero, 0xC($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(0)); // was: $zero
            // The block at $sp must be complete before this call. It reads [2, 0x4C7EE8, 0x31, 0,
            // word at object+0xD0, word at object+0xD4], and $a0 is object+0x90. The delay-slot
            // store of the zero at +0xC is therefore emitted first.
            sub_00142DD8(ctx, ram);
            
            // Rewrites block+4 with the same pointer. $s0 is preserved across calls, so the value
            // does not change.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
            
            // The same stack block is passed again, with $a1 = 2 set in the delay slot.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // was: $sp
            
            // 0x002822E8: jal 0x00141A48
            ctx->SetU64(31, 0x002822E8u);
            
            // 0x002822EC: li $a1, 0x2
            ctx->SetS32(5, 2);
            // Flag bit 0x2000 is set only after both block calls have returned. sub_002823F8
            // clears it.
            sub_00141A48(ctx, ram);
            
            // 0x002822F0: lw $v0, 0x100($s1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            
            // 0x002822F4: lq $s0, 0x80($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            
            // 0x00282300: lq $s2, 0x60($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            
            // 8192 is bit 13 (0x2000).
            ctx->SetU64(2, ctx->GetU64(2) | 8192UL);
            
            // 0x00282308: sw $v0, 0x100($s1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(2));
            
            // 0x0028230C: lq $s1, 0x70($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            
            // 0x00282310: lq $s3, 0x50($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            
            // 0x00282314: lq $s4, 0x40($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            
            // 0x00282318: lq $s5, 0x30($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            
            // 0x0028231C: jr $ra
            
            // 0x00282320: ld $ra, 0x20($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            
            // 0x00282324: addiu $sp, $sp, 0x90
            ctx->SetS32(29, (int)( ctx->GetS32(29) + 144) );
            // OnReturn receives the $ra value just restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        
        /// <summary>
        /// Runs with the object in $a0, kept in $s0. It does the setup work only when sub_001249A0
        /// returns zero for (object+0x100, 6). That work creates a value stored at object+0x3B0,
        /// calls through its table, registers it with the object+0x90 block, stores the result of
        /// sub_00279B18 at 0x3B4, and sets flag bit 0x40.
        /// </summary>
        public static void sub_00282318(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped and no frame is built.
            if (RuntimeDispatcher.CheckEntry(0x00282318u, ctx, ram)) { return; } // 0x00282318: addiu $sp, $sp, -0x30
            // 48-byte frame: $ra at 0x00, $s1 at 0x10, $s0 at 0x20.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            
            // 0x0028231C: li $a1, 0x6
            ctx->SetS32(5, 6);
            
            // 0x00282320: sq $s0, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            
            // 0x00282324: addu $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // was: $a0
            
            // 0x00282328: sq $s1, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            
            // 0x0028232C: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // $a0 = object+0x100 (the flag word) and $a1 = 6 are the arguments to sub_001249A0.
            ctx->SetU64(31, 0x00282338u);

            // 0x00282330: jal 0x001249A0
            // 0x00282334: addiu $a0, $a0, 0x100
            ctx->SetS32(4, (int)( ctx->GetS32(16) + 256) );
            // A nonzero result takes the short path: only $s0, $s1 and $ra are restored and
            // nothing on the object is changed.
            sub_001249A0(ctx, ram);
            
            // 0x00282338: beq $v0, $zero, 0x00282350
            if (!(ctx->GetU64(2) == (ctx->GetU64(0)))) { // was: $zero
                
                // 0x0028233C: lq $s0, 0x20($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            else
            {
                
                // 0x00282340: ori $a0, $zero, 0x114
                ctx->SetS32(4, 276);
                // $s1 = object+0x90 is set in the delay slot and stays fixed for every call below.
                ctx->SetU64(31, 0x0028234Cu);

                // 0x00282344: jal 0x003C03B0
                // 0x00282348: addiu $s1, $s0, 0x90
                ctx->SetS32(17, (int)( ctx->GetS32(16) + 144) );
                // The argument is 0x114. The result is handed straight to sub_00149A18.
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x00282354u);

                // 0x0028234C: jal 0x00149A18
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // The result is stored at object+0x3B0. Its first word is then read as a table
                // pointer.
                sub_00149A18(ctx, ram);
                
                // 0x00282350: sw $v0, 0x3B0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 944u, ctx->GetU32(2));
                
                // 0x00282354: lw $v1, 0x0($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                
                // 0x00282358: lh $a0, 0x10($v1)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                
                // 0x0028235C: lw $a1, 0x14($v1)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                
                // 0x00282360: addu $a0, $v0, $a0
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                // The table entry at +0x10 is a signed halfword added to the object pointer to
                // form $a0. The word at +0x14 is the call target. Example: object 0x1000 with
                // halfword -8 gives $a0 = 0xFF8.
                uint _jumpreg_0x282364 = ctx->GetU32(5);
                ctx->SetU64(31, 0x0028236Cu);
                // The target is captured before $ra changes because the call goes through the
                // dispatcher, not a direct method.
                RuntimeDispatcher.CallIndirect(_jumpreg_0x282364, ctx, ram);
                
                // 0x00282364: jalr $a1
                
                // 0x00282368: lw $a0, 0x3B0($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 944u));
                ctx->SetU64(31, 0x00282374u);
                // $a0 is reloaded from object+0x3B0 because the indirect call may change $v0.
                ctx->SetS32(5, 57147392);
                sub_00143808(ctx, ram);
                
                // 0x0028236C: jal 0x00143808
                // 0x00282370: lui $a1, 0x368
                
                // 0x00282374: lw $a1, 0x3B0($s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 944u));
                
                // 0x00282378: beq $a1, $zero, 0x002823AC
                if (ctx->GetU64(5) == (ctx->GetU64(0))) { // was: $zero
                    
                    // 0x0028237C: sw $s0, 0x20($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(16));
                }
                else
                {
                    // This branch runs only when object+0x3B0 is nonzero after the calls above.
                    // Both paths end by storing the object at $s1+0x20.
                    ctx->SetU64(31, 0x00282388u);
                    
                    // 0x00282380: jal 0x00142E60
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00142E60(ctx, ram);
                    
                    // 0x00282384: lw $v0, 0x3B0($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 944u));
                    
                    // 0x00282388: addu $a0, $s1, $zero
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // was: $s1
                    
                    // 0x0028238C: addiu $a1, $v0, 0x4
                    ctx->SetS32(5, (int)( ctx->GetS32(2) + 4) );
                    
                    // 0x00282390: jal 0x00142C80
                    ctx->SetU64(31, 0x0028239Cu);
                    // The pointer is reloaded after sub_00142E60. If it is now 0, $a1 is forced to
                    // 0 rather than 0+4 = 4.
                    if (ctx->GetU64(2) == 0UL)
                    {
                        
                        // 0x00282394: addu $a1, $zero, $zero
                        ctx->SetU64(5, ctx->GetU64(0)); // was: $zero
                    }
                    // Called with $a0 = object+0x90 and $a1 = stored pointer+4, or 0.
                    sub_00142C80(ctx, ram);
                    
                    // 0x00282398: sw $s0, 0x20($s1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(16));
                }
                
                // 0x0028239C: addiu $a1, $s0, 0x88
                ctx->SetS32(5, (int)( ctx->GetS32(16) + 136) );
                ctx->SetU64(31, 0x002823ACu);

                // 0x002823A0: jal 0x00142C80
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // A second registration call, with object+0x88 as $a1.
                sub_00142C80(ctx, ram);
                
                // 0x002823A4: lw $v1, 0x2C($s1)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                
                // 0x002823A8: lui $v0, 0x51
                ctx->SetS32(2, 5308416);
                
                // 0x002823AC: sw $v1, 0x4E98($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20120u, ctx->GetU32(3));
                ctx->SetU64(31, 0x002823C0u);

                // 0x002823B0: jal 0x00279B18
                // 0x002823B4: lw $a0, 0x7C($s0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // The argument is the word at object+0x7C. The result is stored at object+0x3B4
                // and also passed on in $a1.
                sub_00279B18(ctx, ram);
                
                // 0x002823B8: addu $a1, $v0, $zero
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // was: $v0
                
                // 0x002823BC: sw $a1, 0x3B4($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 948u, ctx->GetU32(2));
                
                // 0x002823C0: addu $a0, $s1, $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // was: $s1
                ctx->SetU64(31, 0x002823D4u);

                // 0x002823C4: jal 0x00142EC8
                // 0x002823C8: addu $a2, $zero, $zero
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // was: $zero
                // Arguments are object+0x90, the sub_00279B18 result, and 0 in $a2.
                sub_00142EC8(ctx, ram);
                
                // 0x002823CC: lw $v0, 0x100($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                
                // Flag bit 0x40 is set only after every call in this path has returned.
                // sub_002823F8 clears it.
                ctx->SetU64(2, ctx->GetU64(2) | 64UL);
                
                // 0x002823D8: sw $v0, 0x100($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 256u, ctx->GetU32(2));
                
                // 0x002823E0: lq $s0, 0x20($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            
            // 0x002823DC: lq $s1, 0x10($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            
            // 0x002823E4: ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            
            // 0x002823E8: jr $ra
            
            // 0x002823EC: addiu $sp, $sp, 0x30
            ctx->SetS32(29, (int)( ctx->GetS32(29) + 48) );
            // OnReturn receives the $ra value restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        
        /// <summary>
        /// Runs with the object in $a0, kept in $s2. It acts only when sub_001249A0 returns nonzero
        /// for (object+0x100, 6), the opposite case from sub_00282318. In that case it clears flag
        /// bit 0x2000 and calls sub_00142D38 for every nonzero slot in the 0xC8 and 0xC4 tables.
        /// Flag bits 0x80 and 0x40 are cleared last.
        /// </summary>
        public static void sub_002823F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002823F8u, ctx, ram)) { return; } // 0x002823F8: addiu $sp, $sp, -0x50
            // 80-byte frame: $ra at 0x00, $s3 at 0x10, $s2 at 0x20, $s1 at 0x30, $s0 at 0x40.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            
            // 0x002823FC: li $a1, 0x6
            ctx->SetS32(5, 6);
            
            // 0x00282400: sq $s2, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            
            // 0x00282404: addu $s2, $a0, $zero
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // was: $a0
            
            // 0x00282408: sq $s0, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            
            // 0x0028240C: sq $s1, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            
            // 0x00282410: sq $s3, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            
            // 0x00282414: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x00282420u);

            // 0x00282418: jal 0x001249A0
            // 0x0028241C: addiu $a0, $a0, 0x100
            ctx->SetS32(4, (int)( ctx->GetS32(18) + 256) );
            // A zero result skips every change to the object and goes straight to the register
            // restore.
            sub_001249A0(ctx, ram);
            
            // 0x00282420: beq $v0, $zero, 0x00282448
            bool _cond_0x282420 = ctx->GetU64(2) == (ctx->GetU64(0)); // was: $zero
            
            // 0x00282424: lui $a0, 0x49
            ctx->SetS32(4, 4784128);
            // -8193 is ~0x2000, so only bit 13 of the flag word is cleared before the slot pass.
            if (!_cond_0x282420)
            {
                
                // 0x00282428: lw $v1, 0x100($s2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 256u));
                
                // 0x0028242C: lui $v0, 0xFFFF
                ctx->SetS32(2, -8193);
                
                // 0x00282430: lw $a1, 0x27C4($a0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10180u));
                
                // 0x00282434: and $v1, $v1, $v0
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                
                // 0x00282438: addiu $s3, $a0, 0x27C4
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                
                // 0x0028243C: sw $v1, 0x100($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 256u, ctx->GetU32(3));
                
                // 0x00282440: slt $a2, $zero, $a1
                bool _cond_0x282440 = ctx->GetU64(5) == (ctx->GetU64(0)); // was: $zero
                
                // 0x00282444: addu $s1, $zero, $zero
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // was: $zero
                // Any nonzero count enters, even one with the top bit set, because the loop test
                // below is unsigned.
                if (!_cond_0x282440)
                {
                    
                    // 0x00282448: lw $v0, 0xC8($s2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                    // For each index, the slot in the 0xC8 table is handled before the one in
                    // 0xC4. A zero slot is skipped, so only filled slots reach sub_00142D38
                    // together with object+0x90. The loop runs while index+1 < count, compared
                    // unsigned.
                    while (true)
                    {
                        
                        // 0x00282450: sll $a0, $s1, 2
                        ctx->SetS32(16, (int)ctx->GetU32(17) << 2);
                        
                        // 0x00282454: addu $v0, $a0, $v0
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        
                        // 0x00282458: lw $a1, 0x0($v0)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        
                        // 0x0028245C: beq $a1, $zero, 0x0028246C
                        if (ctx->GetU64(5) == (ctx->GetU64(0))) { // was: $zero
                            
                            // 0x00282460: lw $v0, 0xC4($s2)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                        }
                        else
                        {
                            
                            // 0x00282464: jal 0x00142D38
                            ctx->SetU64(31, 0x0028246Cu);
                            
                            // 0x00282468: addiu $a0, $s2, 0x90
                            ctx->SetS32(4, (int)( ctx->GetS32(18) + 144) );
                            // The byte offset index*4 is kept in register 16 so it is reused for
                            // the 0xC4 table after this call.
                            sub_00142D38(ctx, ram);
                            
                            // 0x0028246C: lw $v0, 0xC4($s2)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                        }
                        
                        // 0x00282474: addu $v0, $a0, $v0
                        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                        
                        // 0x00282478: lw $a1, 0x0($v0)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        
                        // 0x0028247C: beq $a1, $zero, 0x0028248C
                        bool _cond_0x28247C = ctx->GetU64(5) == (ctx->GetU64(0)); // was: $zero
                        
                        // 0x00282480: lw $v0, 0x27C4($s3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                        // The count is loaded in the delay slot on both paths, so it is current
                        // for the loop test.
                        if (!_cond_0x28247C)
                        {
                            
                            // 0x00282484: jal 0x00142D38
                            ctx->SetU64(31, 0x00282488u);
                            
                            // 0x00282488: addiu $a0, $s2, 0x90
                            ctx->SetS32(4, (int)( ctx->GetS32(18) + 144) );
                            // Same release call for the 0xC4 slot.
                            sub_00142D38(ctx, ram);
                            
                            // 0x0028248C: lw $v0, 0x27C4($s3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10180u));
                        }
                        
                        // 0x00282494: addiu $s1, $s1, 0x1
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        
                        // 0x00282498: sltu $v0, $s1, $v0
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
                        
                        // 0x0028249C: bne $v0, $zero, 0x00282448
                        if (ctx->GetU64(2) == (ctx->GetU64(0))) { // was: $zero
                            // Loop exit. The flag clears below run only after every slot has been
                            // visited.
                            break;
                        }
                        
                        // 0x002824A0: lw $v0, 0xC8($s2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                    }
                }
                
                // 0x002824A4: lw $v0, 0x100($s2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 256u));
                
                // 0x002824A8: lui $v1, 0xFFFF
                ctx->SetS32(3, -129);
                
                // 0x002824AC: ori $a0, $v1, 0xFFBF
                ctx->SetS32(4, -65);
                
                // 0x002824B0: and $v0, $v0, $v1
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                
                // 0x002824B4: and $v0, $v0, $a0
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                
                // 0x002824B8: sw $v0, 0x100($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 256u, ctx->GetU32(2));
            }
            
            // 0x002824BC: lq $s0, 0x40($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            
            // 0x002824C0: lq $s1, 0x30($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            
            // 0x002824C4: lq $s2, 0x20($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            
            // 0x002824C8: lq $s3, 0x10($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            
            // 0x002824CC: jr $ra
            
            // 0x002824D0: ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            
            // 0x002824D4: addiu $sp, $sp, 0x50
            ctx->SetS32(29, (int)( ctx->GetS32(29) + 80) );
            // OnReturn receives the $ra value restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
