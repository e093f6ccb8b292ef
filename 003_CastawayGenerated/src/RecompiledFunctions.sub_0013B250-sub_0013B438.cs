using Castaway.Core;
using Castaway.Generated;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;


namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// This builds an entry in the stack area from the object in $a1, hands the result of
        /// sub_00141AF0 with $a0 to sub_003DE540, and returns $a0 in $v0.
        /// </summary>
        public static unsafe void sub_0013B250(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped entirely: no frame is built and no
            // register is touched here.
            if (RuntimeDispatcher.CheckEntry(0x13B250U, ctx, ram)) return;
            // This sets up a 384-byte frame. The text area runs from $sp to 0x0FF, an object sits
            // at 0x100, $ra is at 0x110 and the six saved registers fill 0x120 to 0x17F. The +384
            // before return must match this.
            ctx->SetS32(29, ctx->GetS32(29) + -384);                                          // 0013B250: addiu $sp, $sp, -384
            // The registers are saved with 128-bit stores so the lq restores at the end give the
            // caller back the full quadwords, upper halves included.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368U, ctx->GetVec(16));            // 0013B254: sq $s0, 0x170($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320U, ctx->GetVec(19));            // 0013B258: sq $s3, 0x140($sp)
            ctx->SetS32(16, 0x4B0000);                                                        // 0013B25C: lui $s0, 0x4b
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304U, ctx->GetVec(20));            // 0013B260: sq $s4, 0x130($sp)
            // $s3 is the source object from $a1, $s4 is the destination from $a0 and is returned
            // in $v0, and $s5 is the $a2 flag for the extra line.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));                                 // 0013B264: move $s3, $a1
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288U, ctx->GetVec(21));            // 0013B268: sq $s5, 0x120($sp)
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));                                 // 0013B26C: move $s4, $a0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352U, ctx->GetVec(17));            // 0013B270: sq $s1, 0x160($sp)
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));                                 // 0013B274: move $s5, $a2
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336U, ctx->GetVec(18));            // 0013B278: sq $s2, 0x150($sp)
            // 0x4B0000 - 0x5728 = 0x4AA8D8. $s0 holds this value only until it is passed as $a1
            // below.
            ctx->SetS32(16, ctx->GetS32(16) + -22312);                                        // 0013B27C: addiu $s0, $s0, -0x5728
            // $ra must be saved here because every later call overwrites it. OnReturn uses the
            // copy reloaded from 0x110.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetU64(31));             // 0013B280: sd $ra, 0x110($sp)
            // $ra is set to the address after the call's delay slot. The argument move placed
            // after it still takes effect before sub_00137498 runs.
            ctx->SetU64(31, 0x13B28CUL);                                                      // 0013B284: jal 0x00137498
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));                                 // 0013B288: move $a0, $s3
            sub_00137498(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));                                 // 0013B28C: move $a0, $s3
            ctx->SetU64(31, 0x13B298UL);                                                      // 0013B290: jal 0x00148868
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));                                 // 0013B294: move $s2, $v0
            sub_00148868(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));           // 0013B298: lw $v1, 0x20($s3)
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));                                 // 0013B29C: move $s1, $v0
            // Each table entry at $v1 holds a signed 16-bit adjustment at +0 and a handler address
            // at +4. The table pointer is reloaded from $s3+0x20 before every use because $v1 is
            // not kept across calls.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288U));    // 0013B2A0: lh $a0, 0x120($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292U));           // 0013B2A4: lw $v0, 0x124($v1)
            {uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x13B2B0UL);                                                      // 0013B2A8: jalr $v0
            // This line runs before the handler, as the instruction in the jalr delay slot does.
            // The handler gets $a0 = $s3 plus the sign-extended halfword; for example, $s3 =
            // 0x1000 with a halfword of -16 gives 0x0FF0.
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));                                 // 0013B2AC: addu $a0, $s3, $a0
            RuntimeDispatcher.CallIndirect(target, ctx, ram); }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // 0013B2B0: move $a0, $sp
            // These are the arguments for sub_003D6990: $a0 = $sp, $a1 = 0x4AA8D8 taken from $s0,
            // $a2 = sub_00137498's result, $a3 = sub_00148868's result and $t0 = the handler's
            // result.
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));                                 // 0013B2B4: move $a3, $s1
            ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));                                  // 0013B2B8: move $t0, $v0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));                                 // 0013B2BC: move $a1, $s0
            ctx->SetU64(31, 0x13B2C8UL);                                                      // 0013B2C0: jal 0x003d6990
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                                 // 0013B2C4: move $a2, $s2
            sub_003D6990(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));           // 0013B2C8: lw $v1, 0x20($s3)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144U));    // 0013B2CC: lh $a0, 0x90($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148U));           // 0013B2D0: lw $v0, 0x94($v1)
            {uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x13B2DCUL);                                                      // 0013B2D4: jalr $v0
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));                                 // 0013B2D8: addu $a0, $s3, $a0
            RuntimeDispatcher.CallIndirect(target, ctx, ram); }
            // If the handler at 0x90 returns zero, the whole optional line is skipped and nothing
            // is appended at this point.
            if (ctx->GetU64(2) != ctx->GetU64(0))                                             // 0013B2DC: beq $v0, $zero, 0x0013b320
            {
                ctx->SetU64(31, 0x13B2ECUL);                                                  // 0013B2E4: jal 0x0047ca6c
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                             // 0013B2E8: move $a0, $sp
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));       // 0013B2EC: lw $v1, 0x20($s3)
                // $s0 is the append point for the optional line. It is computed before the handler
                // call replaces $v0.
                ctx->SetS32(16, ctx->GetS32(29) + ctx->GetS32(2));                            // 0013B2F0: addu $s0, $sp, $v0
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280U)); // 0013B2F4: lh $a0, 0x118($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284U));       // 0013B2F8: lw $v0, 0x11c($v1)
                {uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x13B304UL);                                                  // 0013B2FC: jalr $v0
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));                             // 0013B300: addu $a0, $s3, $a0
                RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));                              // 0013B304: move $a2, $v0
                // This is a signed byte load, and only a zero first byte counts as empty. A first
                // byte of 0x80 or above still takes the append path.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));        // 0013B308: lb $v0, 0($a2)
                bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);                              // 0013B30C: beq $v0, $zero, 0x0013b320
                // This runs whether or not the text is empty. On the empty path $a1 is set again
                // before its next use, so the value is unused there.
                ctx->SetS32(5, 0x4B0000);                                                     // 0013B310: lui $a1, 0x4b
                if (!isEmpty)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                         // 0013B314: move $a0, $s0
                    ctx->SetU64(31, 0x13B320UL);                                              // 0013B318: jal 0x003d6990
                    ctx->SetS32(5, ctx->GetS32(5) + -22296);                                  // 0013B31C: addiu $a1, $a1, -0x5718
                    sub_003D6990(ctx, ram);
                }
            }
            ctx->SetU64(31, 0x13B328UL);                                                      // 0013B320: jal 0x0047ca6c
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // 0013B324: move $a0, $sp
            sub_0047CA6C(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));           // 0013B328: lw $v1, 0x20($s3)
            // The result of sub_0047CA6C is used as an offset from $sp, so $s1 points where the
            // next write lands and each call appends after the text already there.
            ctx->SetS32(17, ctx->GetS32(29) + ctx->GetS32(2));                                // 0013B32C: addu $s1, $sp, $v0
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296U));    // 0013B330: lh $a0, 0x128($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300U));           // 0013B334: lw $v0, 0x12c($v1)
            {uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x13B340UL);                                                      // 0013B338: jalr $v0
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));                                 // 0013B33C: addu $a0, $s3, $a0
            RuntimeDispatcher.CallIndirect(target, ctx, ram); }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));                                 // 0013B340: move $s0, $v0
            bool formatted = false;
            bool noText = ctx->GetU64(16) == ctx->GetU64(0);                                  // 0013B344: beq $s0, $zero, 0x0013b380
            // The same rule applies here. When the handler at 0x128 returns zero, the fallback
            // reuses this $a1, so dropping the lui would send a stale address to sub_003D6990.
            ctx->SetS32(5, 0x4B0000);                                                         // 0013B348: lui $a1, 0x4b
            if (!noText)
            {
                ctx->SetU64(31, 0x13B354UL);                                                  // 0013B34C: jal 0x0047ca6c
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                             // 0013B350: move $a0, $s0
                sub_0047CA6C(ctx, ram);
                bool noLength = ctx->GetU64(2) == ctx->GetU64(0);                             // 0013B354: beq $v0, $zero, 0x0013b380
                // This repeats the lui because the fallback block at 0x13B380 only adds -0x5710 to
                // $a1. Every path that skips the text append must leave $a1 = 0x4B0000 so that the
                // fallback passes 0x4AA8F0.
                ctx->SetS32(5, 0x4B0000);                                                     // 0013B358: lui $a1, 0x4b
                if (!noLength)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));   // 0013B35C: lb $v0, 0($s0)
                    bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);                          // 0013B360: beq $v0, $zero, 0x0013b384
                    // $a0 is set before the empty test because the zero-byte branch enters the
                    // fallback at 0x13B384, past its own move, and still needs $a0 = $s1.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                         // 0013B364: move $a0, $s1
                    if (!isEmpty)
                    {
                        ctx->SetS32(5, 0x4B0000);                                             // 0013B368: lui $a1, 0x4b
                        ctx->SetS32(5, ctx->GetS32(5) + -22296);                              // 0013B36C: addiu $a1, $a1, -0x5718
                        ctx->SetU64(31, 0x13B378UL);                                          // 0013B370: jal 0x003d6990
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));                     // 0013B374: move $a2, $s0
                        sub_003D6990(ctx, ram);
                        formatted = true;
                    }
                }
            }
            // This block runs in three cases: the handler at 0x128 returned zero, sub_0047CA6C
            // returned zero, or the text's first byte was zero. It calls sub_003D6990 at $s1 with
            // $a1 = 0x4AA8F0 instead of the handler's text.
            if (!formatted)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));                             // 0013B380: move $a0, $s1
                ctx->SetU64(31, 0x13B38CUL);                                                  // 0013B384: jal 0x003d6990
                ctx->SetS32(5, ctx->GetS32(5) + -22288);                                      // 0013B388: addiu $a1, $a1, -0x5710
                sub_003D6990(ctx, ram);
            }
            ctx->SetU64(31, 0x13B394UL);                                                      // 0013B38C: jal 0x0047ca6c
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                                 // 0013B390: move $a0, $sp
            sub_0047CA6C(ctx, ram);
            // The byte at $s3+0x1D is zero-extended and then incremented in 32 bits. For example,
            // 0 becomes 1 and 255 becomes 256, and the value never wraps to 0.
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 29U));           // 0013B394: lbu $a2, 0x1d($s3)
            ctx->SetS32(5, 0x4B0000);                                                         // 0013B398: lui $a1, 0x4b
            // The index is appended at $sp plus the length just returned, with $a1 = 0x4AA8F8.
            ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));                                 // 0013B39C: addu $a0, $sp, $v0
            ctx->SetS32(5, ctx->GetS32(5) + -22280);                                          // 0013B3A0: addiu $a1, $a1, -0x5708
            ctx->SetU64(31, 0x13B3ACUL);                                                      // 0013B3A4: jal 0x003d6990
            ctx->SetS32(6, ctx->GetS32(6) + 1);                                               // 0013B3A8: addiu $a2, $a2, 1
            sub_003D6990(ctx, ram);
            // A nonzero $s5, which came from the $a2 argument, appends text from 0x4A9920 at the
            // current end; zero skips it.
            if (ctx->GetU64(21) != ctx->GetU64(0))                                            // 0013B3AC: beq $s5, $zero, 0x0013b3cc
            {
                ctx->SetU64(31, 0x13B3BCUL);                                                  // 0013B3B4: jal 0x0047ca6c
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                             // 0013B3B8: move $a0, $sp
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(5, 0x4B0000);                                                     // 0013B3BC: lui $a1, 0x4b
                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));                             // 0013B3C0: addu $a0, $sp, $v0
                ctx->SetU64(31, 0x13B3CCUL);                                                  // 0013B3C4: jal 0x003d6990
                ctx->SetS32(5, ctx->GetS32(5) + -26336);                                      // 0013B3C8: addiu $a1, $a1, -0x66e0
                sub_003D6990(ctx, ram);
            }
            ctx->SetU64(31, 0x13B3D4UL);                                                      // 0013B3CC: jal 0x003de498
            // The object at $sp+0x100 is first passed to sub_003DE498, then to sub_003D1FB8 with
            // $a1 = 0x4A93C0 and $a2 = the text at $sp.
            ctx->SetS32(4, ctx->GetS32(29) + 256);                                            // 0013B3D0: addiu $a0, $sp, 0x100
            sub_003DE498(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 256);                                           // 0013B3D4: addiu $s0, $sp, 0x100
            ctx->SetS32(5, 0x4B0000);                                                         // 0013B3D8: lui $a1, 0x4b
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));                                 // 0013B3DC: move $a2, $sp
            ctx->SetS32(5, ctx->GetS32(5) + -27712);                                          // 0013B3E0: addiu $a1, $a1, -0x6c40
            ctx->SetU64(31, 0x13B3ECUL);                                                      // 0013B3E4: jal 0x003d1fb8
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                 // 0013B3E8: move $a0, $s0
            sub_003D1FB8(ctx, ram);
            ctx->SetU64(31, 0x13B3F4UL);                                                      // 0013B3EC: jal 0x00141af0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                 // 0013B3F0: move $a0, $s0
            sub_00141AF0(ctx, ram);
            // sub_00141AF0's result becomes the second argument of sub_003DE540, whose first
            // argument is the destination in $s4.
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                                  // 0013B3F4: move $a1, $v0
            ctx->SetU64(31, 0x13B400UL);                                                      // 0013B3F8: jal 0x003de540
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));                                 // 0013B3FC: move $a0, $s4
            sub_003DE540(ctx, ram);
            // sub_003DE4A8 receives the object at $sp+0x100 and its first word. This word is
            // loaded only after sub_003DE540 has run.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256U));          // 0013B400: lw $a1, 0x100($sp)
            ctx->SetU64(31, 0x13B40CUL);                                                      // 0013B404: jal 0x003de4a8
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                 // 0013B408: move $a0, $s0
            sub_003DE4A8(ctx, ram);
            // The function returns the $a0 value received at entry.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));                                 // 0013B40C: move $v0, $s4
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368U));             // 0013B410: lq $s0, 0x170($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352U));             // 0013B414: lq $s1, 0x160($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336U));             // 0013B418: lq $s2, 0x150($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320U));             // 0013B41C: lq $s3, 0x140($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304U));             // 0013B420: lq $s4, 0x130($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288U));             // 0013B424: lq $s5, 0x120($sp)
            // $ra comes back from the frame because the calls above replaced it. $sp must be
            // raised only after every restore has read from the frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272U));              // 0013B428: ld $ra, 0x110($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 384);                                           // 0013B430: addiu $sp, $sp, 0x180
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
        /// <summary>
        /// This uses the same frame layout as sub_0013B250. A handler result is compared with the
        /// byte at $s3+0x18. On a match, only $a0 and 0x4A8ED0 go to sub_003DE540; otherwise the
        /// full entry is built. Both paths return $a0.
        /// </summary>
        public static unsafe void sub_0013B438(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x13B438U, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -384);                                          // 0013B438: addiu $sp, $sp, -384
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368U, ctx->GetVec(16));            // 0013B43C: sq $s0, 0x170($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352U, ctx->GetVec(17));            // 0013B440: sq $s1, 0x160($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320U, ctx->GetVec(19));            // 0013B444: sq $s3, 0x140($sp)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304U, ctx->GetVec(20));            // 0013B448: sq $s4, 0x130($sp)
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));                                 // 0013B44C: move $s3, $a1
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288U, ctx->GetVec(21));            // 0013B450: sq $s5, 0x120($sp)
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));                                 // 0013B454: move $s4, $a0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336U, ctx->GetVec(18));            // 0013B458: sq $s2, 0x150($sp)
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));                                 // 0013B45C: move $s5, $a2
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272U, ctx->GetU64(31));             // 0013B460: sd $ra, 0x110($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));           // 0013B464: lw $v1, 0x20($s3)
            // The word at $s3+0 selects the source. If it is nonzero, sub_001249A0 is called on
            // that word plus 0x88; if it is zero, sub_0014A050 is called on $s3+0x1E. Both calls
            // pass $a1 = 0, and the result becomes the handler's $a1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));                 // 0013B468: lw $a0, 0($s3)
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384U));    // 0013B46C: lh $v0, 0x180($v1)
            // $s1 keeps the address of the entry at table+0x180 across the calls below, since $v1
            // is not preserved. The handler address is read from $s1+4.
            ctx->SetS32(17, ctx->GetS32(3) + 384);                                            // 0013B470: addiu $s1, $v1, 0x180
            bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);                                  // 0013B474: beqz $a0, 0x0013b490
            // The handler's object pointer is $s3 plus the signed halfword of that entry. It is
            // formed now, before $v0 is reused.
            ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));                                // 0013B478: addu $s0, $s3, $v0
            if (!noOwner)
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));                              // 0013B47C: move $a1, $zero
                ctx->SetU64(31, 0x13B488UL);                                                  // 0013B480: jal 0x001249a0
                ctx->SetS32(4, ctx->GetS32(4) + 136);                                         // 0013B484: addiu $a0, $a0, 0x88
                sub_001249A0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                              // 0013B48C: move $a1, $v0
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));                              // 0013B490: move $a1, $zero
                ctx->SetU64(31, 0x13B49CUL);                                                  // 0013B494: jal 0x0014a050
                ctx->SetS32(4, ctx->GetS32(19) + 30);                                         // 0013B498: addiu $a0, $s3, 0x1e
                sub_0014A050(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                              // 0013B49C: move $a1, $v0
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));            // 0013B4A0: lw $v0, 4($s1)
            {uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x13B4ACUL);                                                      // 0013B4A4: jalr $v0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                                 // 0013B4A8: move $a0, $s0
            RuntimeDispatcher.CallIndirect(target, ctx, ram); }
            // The zero-extended byte is compared with the handler's full 64-bit $v0, so a result
            // outside 0..255 never matches.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 24U));           // 0013B4AC: lbu $v1, 0x18($s3)
            bool matches = ctx->GetU64(3) == ctx->GetU64(2);                                  // 0013B4B0: bne $v1, $v0, 0x0013b4d0
            // This runs on both paths, but only the rebuild path uses it, where adding -0x5728
            // gives 0x4AA8D8.
            ctx->SetS32(16, 0x4B0000);                                                        // 0013B4B4: lui $s0, 0x4b
            if (matches)
            {
                ctx->SetS32(5, 0x4B0000);                                                     // 0013B4B8: lui $a1, 0x4b
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));                             // 0013B4BC: move $a0, $s4
                ctx->SetU64(31, 0x13B4C8UL);                                                  // 0013B4C0: jal 0x003de540
                // 0x4B0000 - 0x7130 = 0x4A8ED0, passed with $s4 to sub_003DE540.
                ctx->SetS32(5, ctx->GetS32(5) + -28976);                                      // 0013B4C4: addiu $a1, $a1, -0x7130
                sub_003DE540(ctx, ram);
                // The match path returns the $a0 received at entry, just as the rebuild path does.
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));                             // 0013B4CC: move $v0, $s4
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));                             // 0013B4D0: move $a0, $s3
                ctx->SetU64(31, 0x13B4DCUL);                                                  // 0013B4D4: jal 0x00137498
                // This runs before sub_00137498, as the instruction in the jal delay slot does.
                // $s0 survives the call and later becomes $a1.
                ctx->SetS32(16, ctx->GetS32(16) + -22312);                                    // 0013B4D8: addiu $s0, $s0, -0x5728
                sub_00137498(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));                             // 0013B4DC: move $a0, $s3
                ctx->SetU64(31, 0x13B4E8UL);                                                  // 0013B4E0: jal 0x00148868
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));                             // 0013B4E4: move $s2, $v0
                sub_00148868(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));       // 0013B4E8: lw $v1, 0x20($s3)
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));                             // 0013B4EC: move $s1, $v0
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288U)); // 0013B4F0: lh $a0, 0x120($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292U));       // 0013B4F4: lw $v0, 0x124($v1)
                {uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x13B500UL);                                                  // 0013B4F8: jalr $v0
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));                             // 0013B4FC: addu $a0, $s3, $a0
                RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                             // 0013B500: move $a0, $sp
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));                             // 0013B504: move $a3, $s1
                ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));                              // 0013B508: move $t0, $v0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));                             // 0013B50C: move $a1, $s0
                ctx->SetU64(31, 0x13B518UL);                                                  // 0013B510: jal 0x003d6990
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));                             // 0013B514: move $a2, $s2
                sub_003D6990(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));       // 0013B518: lw $v1, 0x20($s3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144U)); // 0013B51C: lh $a0, 0x90($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148U));       // 0013B520: lw $v0, 0x94($v1)
                {uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x13B52CUL);                                                  // 0013B524: jalr $v0
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));                             // 0013B528: addu $a0, $s3, $a0
                RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                if (ctx->GetU64(2) != ctx->GetU64(0))                                         // 0013B52C: beq $v0, $zero, 0x0013b574
                {
                    ctx->SetU64(31, 0x13B53CUL);                                              // 0013B534: jal 0x0047ca6c
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                         // 0013B538: move $a0, $sp
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32U));   // 0013B53C: lw $v1, 0x20($s3)
                    ctx->SetS32(16, ctx->GetS32(29) + ctx->GetS32(2));                        // 0013B540: addu $s0, $sp, $v0
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280U)); // 0013B544: lh $a0, 0x118($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284U));   // 0013B548: lw $v0, 0x11c($v1)
                    {uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x13B554UL);                                              // 0013B54C: jalr $v0
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));                         // 0013B550: addu $a0, $s3, $a0
                    RuntimeDispatcher.CallIndirect(target, ctx, ram); }
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));                          // 0013B554: move $a2, $v0
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));    // 0013B558: lb $v0, 0($a2)
                    // Only a zero first byte skips the append; any other value, including bytes of
                    // 0x80 and above, is appended.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))                                  // 0013B55C: beq $v0, $zero, 0x0013b574
                    {
                        ctx->SetS32(5, 0x4B0000);                                             // 0013B564: lui $a1, 0x4b
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                     // 0013B568: move $a0, $s0
                        ctx->SetU64(31, 0x13B574UL);                                          // 0013B56C: jal 0x003d6990
                        ctx->SetS32(5, ctx->GetS32(5) + -22296);                              // 0013B570: addiu $a1, $a1, -0x5718
                        sub_003D6990(ctx, ram);
                    }
                }
                ctx->SetU64(31, 0x13B57CUL);                                                  // 0013B574: jal 0x0047ca6c
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                             // 0013B578: move $a0, $sp
                sub_0047CA6C(ctx, ram);
                // As in sub_0013B250, the byte at $s3+0x1D is zero-extended and then incremented,
                // so 255 gives 256.
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 29U));       // 0013B57C: lbu $a2, 0x1d($s3)
                ctx->SetS32(5, 0x4B0000);                                                     // 0013B580: lui $a1, 0x4b
                ctx->SetS32(5, ctx->GetS32(5) + -22280);                                      // 0013B584: addiu $a1, $a1, -0x5708
                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));                             // 0013B588: addu $a0, $sp, $v0
                ctx->SetU64(31, 0x13B594UL);                                                  // 0013B58C: jal 0x003d6990
                ctx->SetS32(6, ctx->GetS32(6) + 1);                                           // 0013B590: addiu $a2, $a2, 1
                sub_003D6990(ctx, ram);
                ctx->SetU64(31, 0x13B59CUL);                                                  // 0013B594: jal 0x0047ca6c
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                             // 0013B598: move $a0, $sp
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(5, 0x4B0000);                                                     // 0013B59C: lui $a1, 0x4b
                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));                             // 0013B5A0: addu $a0, $sp, $v0
                ctx->SetU64(31, 0x13B5ACUL);                                                  // 0013B5A4: jal 0x003d6990
                // Unlike sub_0013B250, this path always appends the text at 0x4AA900 after the
                // index and has no fallback block.
                ctx->SetS32(5, ctx->GetS32(5) + -22272);                                      // 0013B5A8: addiu $a1, $a1, -0x5700
                sub_003D6990(ctx, ram);
                // A nonzero $s5 from the $a2 argument appends text from 0x4A9920; zero skips it.
                if (ctx->GetU64(21) != ctx->GetU64(0))                                        // 0013B5AC: beqz $s5, 0x0013b5cc
                {
                    ctx->SetU64(31, 0x13B5BCUL);                                              // 0013B5B4: jal 0x0047ca6c
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));                         // 0013B5B8: move $a0, $sp
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(5, 0x4B0000);                                                 // 0013B5BC: lui $a1, 0x4b
                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(2));                         // 0013B5C0: addu $a0, $sp, $v0
                    ctx->SetU64(31, 0x13B5CCUL);                                              // 0013B5C4: jal 0x003d6990
                    ctx->SetS32(5, ctx->GetS32(5) + -26336);                                  // 0013B5C8: addiu $a1, $a1, -0x66e0
                    sub_003D6990(ctx, ram);
                }
                ctx->SetU64(31, 0x13B5D4UL);                                                  // 0013B5CC: jal 0x003de498
                // The object at $sp+0x100 is prepared, filled from the text at $sp with $a1 =
                // 0x4A93C0, and then handed on as in sub_0013B250.
                ctx->SetS32(4, ctx->GetS32(29) + 256);                                        // 0013B5D0: addiu $a0, $sp, 0x100
                sub_003DE498(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 256);                                       // 0013B5D4: addiu $s0, $sp, 0x100
                ctx->SetS32(5, 0x4B0000);                                                     // 0013B5D8: lui $a1, 0x4b
                ctx->SetS32(5, ctx->GetS32(5) + -27712);                                      // 0013B5DC: addiu $a1, $a1, -0x6c40
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));                             // 0013B5E0: move $a2, $sp
                ctx->SetU64(31, 0x13B5ECUL);                                                  // 0013B5E4: jal 0x003d1fb8
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                             // 0013B5E8: move $a0, $s0
                sub_003D1FB8(ctx, ram);
                ctx->SetU64(31, 0x13B5F4UL);                                                  // 0013B5EC: jal 0x00141af0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                             // 0013B5F0: move $a0, $s0
                sub_00141AF0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));                              // 0013B5F4: move $a1, $v0
                ctx->SetU64(31, 0x13B600UL);                                                  // 0013B5F8: jal 0x003de540
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));                             // 0013B5FC: move $a0, $s4
                sub_003DE540(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256U));      // 0013B600: lw $a1, 0x100($sp)
                ctx->SetU64(31, 0x13B60CUL);                                                  // 0013B604: jal 0x003de4a8
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));                             // 0013B608: move $a0, $s0
                sub_003DE4A8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));                             // 0013B60C: move $v0, $s4
            }
            // Both branches arrive here with $v0 = $s4. The saved quadwords and $ra are restored
            // before the 384-byte frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368U));             // 0013B610: lq $s0, 0x170($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352U));             // 0013B614: lq $s1, 0x160($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336U));             // 0013B618: lq $s2, 0x150($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320U));             // 0013B61C: lq $s3, 0x140($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304U));             // 0013B620: lq $s4, 0x130($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288U));             // 0013B624: lq $s5, 0x120($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272U));              // 0013B628: ld $ra, 0x110($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 384);                                           // 0013B630: addiu $sp, $sp, 0x180
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }
    }
}
