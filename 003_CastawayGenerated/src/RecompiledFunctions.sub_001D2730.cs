using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Resizes the list whose header $a0 points at (begin at +0, end at +4, 168-byte entries)
        /// to a count first passed through sub_001B7348. It grows the list through a stack
        /// temporary, or clears the trailing entries and moves end back.
        /// </summary>
        public static unsafe void sub_001D2730(CpuContext* ctx, byte* ram)
        {
            // A true result ends the routine before any guest register or memory is touched.
            if (RuntimeDispatcher.CheckEntry(0x001D2730U, ctx, ram)) return;

            // The 288-byte frame keeps saved registers at 0xc0..0x11f, the count at 0xb0 and a
            // temporary at 0..0xaf.
            ctx->SetS32(29, ctx->GetS32(29) + -288); // addiu     $sp, $sp, 0xfee0
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272u), ctx->GetVec(16)); // sq        $s0, 0x110($sp)
            ctx->SetS32(5, ctx->GetS32(29) + 176); // addiu     $a1, $sp, 0xb0
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetVec(17)); // sq        $s1, 0x100($sp)
            // $s0 becomes 0x3CF1CF3D, the inverse of 21 mod 2^32. Since 21*0x3CF1CF3D = 5*2^32+1,
            // a byte span of N*168 times it gives N*8, and >>3 leaves N. For 336 bytes that is 16,
            // then 2.
            ctx->SetS32(16, 1022558208); // lui       $s0, 0x3cf1
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(18)); // sq        $s2, 0xf0($sp)
            ctx->SetU64(16, ctx->GetU64(16) | 53053ul); // ori       $s0, $s0, 0xcf3d
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(19)); // sq        $s3, 0xe0($sp)
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // addu      $s2, $a0, $zero
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(20)); // sq        $s4, 0xd0($sp)
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0)); // addu      $a0, $a2, $zero
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetU64(31)); // sd        $ra, 0xc0($sp)
            ctx->SetS32(6, 1); // addiu     $a2, $zero, 0x1
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0)));  // lw        $v1, 0x0($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));  // lw        $v0, 0x4($s2)
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // subu      $v0, $v0, $v1
            { long _m = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(2, (int)_m); }
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetU64(31, 0x001D2780U); // jal  $lab_001b7348
            // This store sits in the jal delay slot, so the count is in memory before sub_001B7348
            // runs. The callee gets its address in $a1.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetU32(2)); // sw        $v0, 0xb0($sp)
            sub_001B7348(ctx, ram);
            // Begin and end are read again because the call may have written memory.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4)));  // lw        $s1, 0x4($s2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0)));  // lw        $v0, 0x0($s2)
            // The wanted count is reread from 0xb0 so any value the helper left there is used.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176))); // lw        $a0, 0xb0($sp)
            ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(2)); // subu      $v0, $s1, $v0
            { long _m = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(2, (int)_m); }
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, ctx->GetS32(2) - ctx->GetS32(4)); // subu      $v1, $v0, $a0
            var _cond0 = ctx->GetS64(3) >= 0L; // bgez      $v1, $lab_001d2858
            // This runs in the branch delay slot, so $s0 holds wanted minus current on both paths.
            // Only the growing path uses it.
            ctx->SetS32(16, ctx->GetS32(4) - ctx->GetS32(2)); // subu      $s0, $a0, $v0
            if (!_cond0)
            {

            ctx->SetU64(31, 0x001D27ACU); // jal  $lab_001cb1c8
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu      $a0, $sp, $zero
            sub_001CB1C8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu      $a1, $s1, $zero
            // sub_001D1F70 gets the list, its end, the number of entries to add and the temporary.
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // addu      $a2, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu      $a0, $s2, $zero
            ctx->SetU64(31, 0x001D27C0U); // jal  $lab_001d1f70
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0)); // addu      $a3, $sp, $zero
            sub_001D1F70(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))); // lw        $a2, 0x4($sp)
            ctx->SetS32(2, 4980736); // lui       $v0, 0x4c
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0)));  // lw        $a1, 0x0($sp)
            // The 0x8060 immediate is sign-extended, so 0x4C0000 - 32736 = 4948000. The same value
            // goes into each cleared entry at +16.
            ctx->SetS32(2, ctx->GetS32(2) + -32736); // addiu     $v0, $v0, 0x8060
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu      $a0, $sp, $zero
            ctx->SetU64(3, (ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL)); // sltu      $v1, $a1, $a2
            var _cond1 = ctx->GetU64(3) == 0UL; // beqz      $v1, $lab_001d2800
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU32(2)); // sw        $v0, 0x10($sp)
            if (!_cond1)
            {

            ctx->SetS32(5, ctx->GetS32(5) + 16); // addiu     $a1, $a1, 0x10
              while (true)
              {

            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(6) ? 1UL : 0UL)); // sltu      $v0, $a1, $a2
            if (ctx->GetU64(2) == 0UL)
                break; // beqz      $v0, $lab_001d2800
            ctx->SetS32(5, ctx->GetS32(5) + 16); // addiu     $a1, $a1, 0x10
              }

            }

            // The temporary's buffer pointer at +0 is released only when it is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))); // lw        $a0, 0x0($a0)
            var _cond2 = ctx->GetU64(4) == 0UL; // beqz      $a0, $lab_001d2864
            if (!_cond2)
            {

            ctx->SetU64(31, 0x001D2814U); // jal  $lab_003c0540
            sub_003C0540(ctx, ram);
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw        $v1, 0x4($s2)

            } else
            {

            // A difference of zero means the count already matches, and the list is left as it is.
            var _cond4 = ctx->GetS64(3) <= 0L; // blez      $v1, $lab_001d28d8
            ctx->SetS32(2, 168); // li        $v0, 0xa8
            if (!_cond4)
            {

            { long _m = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32); ctx->SetS32(2, (int)_m); }
            // First entry to drop = end - excess*168. With an excess of 2 that is end - 336.
            ctx->SetS32(4, ctx->GetS32(17) - ctx->GetS32(2)); // subu      $a0, $s1, $v0
            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(17) ? 1UL : 0UL)); // sltu      $v0, $a0, $s1
            var _cond5 = ctx->GetU64(2) == 0UL; // beqz      $v0, $lab_001d28c4
            // $s3 keeps the byte span being removed, so end can move back once the walk finishes.
            ctx->SetS32(19, ctx->GetS32(17) - ctx->GetS32(4)); // subu      $s3, $s1, $a0
            if (!_cond5)
            {

            ctx->SetS32(2, 4980736); // lui       $v0, 0x4c
            ctx->SetS32(20, ctx->GetS32(2) + -32736); // addiu     $s4, $v0, 0x8060
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))); // lw        $v1, 0x0($a0)
              while (true)
              {

            // The next entry address goes into $s0 before the call so that it survives
            // sub_003C0540.
            ctx->SetS32(16, ctx->GetS32(4) + 168); // addiu     $s0, $a0, 0xa8
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram, (ctx->GetU32(4) + 4))); // lw        $a1, 0x4($a0)
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL)); // sltu      $v0, $v1, $a1
            var _cond6 = ctx->GetU64(2) == 0UL; // beqz      $v0, $lab_001d28a8
            // Each dropped entry gets 4948000 at +16 whether or not it owns a buffer.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetU32(20)); // sw        $s4, 0x10($a0)
            if (!_cond6)
            {

            ctx->SetS32(3, ctx->GetS32(3) + 16); // addiu     $v1, $v1, 0x10
                while (true)
                {

            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL)); // sltu      $v0, $v1, $a1
            if (ctx->GetU64(2) == 0UL)
                    break; // beqz      $v0, $lab_001d28a8
            ctx->SetS32(3, ctx->GetS32(3) + 16); // addiu     $v1, $v1, 0x10
                }

            }

            // Only a nonzero buffer pointer at +0 is passed to sub_003C0540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))); // lw        $a0, 0x0($a0)
            var _cond7 = ctx->GetU64(4) == 0UL; // beqz      $a0, $lab_001d28ac
            if (!_cond7)
            {

            ctx->SetU64(31, 0x001D288CU); // jal  $lab_003c0540
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu      $a0, $s0, $zero
            } else
            {

            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu      $a0, $s0, $zero
            }

            // Unsigned compare, so the walk stops at the first address at or past end.
            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(17) ? 1UL : 0UL)); // sltu      $v0, $a0, $s1
            if (ctx->GetU64(2) == 0UL)
                break; // beqz      $v0, $lab_001d28f0
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))); // lw        $v1, 0x0($a0)
              }

            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw        $v0, 0x4($s2)
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19)); // subu      $v0, $v0, $s3
            // End moves back by exactly the span of the entries cleared above. Begin is never
            // changed.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), ctx->GetU32(2)); // sw        $v0, 0x4($s2)

            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw        $v1, 0x4($s2)

            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0))); // lw        $v0, 0x0($s2)
            var _cond3 = ctx->GetU64(2) == ctx->GetU64(3); // beq       $v0, $v1, $lab_001d28f4
            // This sits in the beq delay slot, so $s0 is restored on both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272U))); // lq        $s0, 0x110($sp)
            if (!_cond3)
            {

            ctx->SetS32(2, ctx->GetS32(2) + 168); // addiu     $v0, $v0, 0xa8
              while (true)
              {

            if (ctx->GetU64(2) == ctx->GetU64(3))
                break; // beq       $v0, $v1, $lab_001d28f4
            ctx->SetS32(2, ctx->GetS32(2) + 168); // addiu     $v0, $v0, 0xa8
              }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272U))); // lq        $s0, 0x110($sp)
            }

            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256U))); // lq        $s1, 0x100($sp)

            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240U))); // lq        $s2, 0xf0($sp)

            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224U))); // lq        $s3, 0xe0($sp)

            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208U))); // lq        $s4, 0xd0($sp)

            ctx->SetU64(31, Ps2Memory.Read64(ctx,ram, (ctx->GetU32(29) + 192U))); // ld        $ra, 0xc0($sp)

            ctx->SetS32(29, ctx->GetS32(29) + 288); // addiu     $sp, $sp, 0x120

            // Control goes back through the dispatcher with the $ra restored from the frame.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }
    }
}
