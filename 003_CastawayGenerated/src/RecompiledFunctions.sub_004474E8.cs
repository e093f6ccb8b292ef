/*
 * Runs one MIPS routine against the emulated CPU context and RAM, treating $a0 (kept in $s5) as a
 * structure, $a1 ($s0) as an object with an indirect-call table, and $a2 ($s3) as a record whose
 * byte 0 is an element count, whose word at +4 holds flag bits, and whose word at +48 points to
 * 56-byte elements. Helpers that receive $sp fill a local block whose words at sp+4, sp+12 and
 * sp+16 then pick the path. When sp+12 holds 1, the routine calls sub_00446FD8 and leaves.
 * Otherwise it rotates mode bits, resets element state bytes, and moves element words into side
 * tables at $s5 that sub_004127D8 later resolves. After the prologue, both paths restore the saved
 * registers and report the return through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: 0x004474E8
    public static unsafe void sub_004474E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped before $sp moves, so
        // there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x004474E8, ctx, ram)) { return; }

        // 004474e8: addiu $sp, $sp, -0xc0
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // 004474ec: sq      $s5, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(21));
        // 004474f0: sq      $s0, 0xb0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(16));
        // 004474f4: addu    $s5, $a0, $zero
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        // 004474f8: sq      $s3, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(19));
        // 004474fc: addu    $a0, $sp, $zero
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 00447500: sq      $s2, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(18));
        // 00447504: addu    $s0, $a1, $zero
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // 00447508: sq      $s1, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(17));
        // 0044750c: addu    $s3, $a2, $zero
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // 00447510: sq      $s4, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(20));
        // 00447514: sq      $s6, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(22));
        // 00447518: sq      $s7, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(23));
        // 0044751c: sq      $fp, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(30));
        // 00447520: sd      $ra, 0x20($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
        // Before each direct call, $ra is set to the address a jal here would leave, so the
        // callee's return reaches the dispatcher with the expected value. In the delay slot, $s2
        // is zeroed as the default for the short-path flag.
        ctx->SetU64(31, 0x0044752CUL);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // $a0 already holds $sp, so this helper works on the local block at the bottom of the
        // frame. This routine never writes the words at sp+4, sp+12 or sp+16 itself.
        sub_003D9A80(ctx, ram);
        // $a2 is built in two steps, a high constant then an OR with 17490. With $a0 = $sp, $a1 =
        // $s0, $a3 = 22 and $t0 = 25, these are the five arguments of sub_003C5DA8.
        ctx->SetS32(6, 1397227520);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 17490UL);
        ctx->SetS32(8, 25);
        ctx->SetU64(31, 0x00447548UL);
        ctx->SetS32(7, 22);
        sub_003C5DA8(ctx, ram);
        // Merges two words: the top byte of the word at $s5+16 (mask 0xFF000000, from -16777216)
        // and the low 24 bits of sp+16 (mask 0x00FFFFFF, from 16711680 | 65535). For example,
        // 0x12AAAAAA and 0x34567890 combine to 0x12567890.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16U));
        ctx->SetS32(2, 16711680);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        ctx->SetS32(6, -16777216);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5));
        ctx->SetU64(31, 0x00447574UL);
        // The merged word is stored in the delay slot of the call to sub_003D9B48, so it is in
        // memory before that call runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16U, ctx->GetU32(3));
        sub_003D9B48(ctx, ram);
        // The zero test is taken before the XOR, which follows MIPS delay-slot order. In both
        // cases $s2 ends up 1 only when the word at sp+12 equals 1: XOR with 1 gives 0, and 0 < 1
        // is true. A zero word leaves $s2 at its default of 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12U));
        bool wasZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
        if (!wasZero)
        {
            ctx->SetU64(18, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
        }
        // $s1 is loaded with a fixed constant and used as the base of the word at +16772. That
        // word receives sp+4 here and is tested against 25 further on.
        ctx->SetS32(17, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16772U));
        // The store happens only when the value differs, but the word holds sp+4 afterwards in
        // either case.
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16772U, ctx->GetU32(3));
        }
        ctx->SetU64(31, 0x004475A0UL);
        // The value sub_003BD250 returns in $v0 becomes $a0 for sub_003BFB58, together with $a1 =
        // sp+16 and $a2 = 0.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x004475B0UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // Indirect call through the table at [$s0+40]. The signed halfword at +24 is added to $s0
        // to form $a0, and the word at +28 is the target. $a1 carries the sub_003BFB58 result and
        // $a2 carries sp+16.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40U));
        // The sub_003BFB58 result is kept in both $fp and $s7. $s7 can be replaced later by
        // sub_00447C00 or advanced by copy sizes, while $fp keeps the original for the final
        // sub_003BFF60 call.
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24U));
        ctx->SetU64(23, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28U));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x004475D4UL);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // $s2 = 1 selects the short path: sub_00446FD8($s5, $s7, $s3), then sub_003BFF60 on a
        // fresh sub_003BD250 result, then the closing sub_003D9AB0, then the register restore.
        bool skipSetup = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (!skipSetup)
        {
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004475E8UL);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            sub_00446FD8(ctx, ram);
            ctx->SetU64(31, 0x004475F0UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x004475FCUL);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00447608UL);
            ctx->SetS32(5, 2);
            sub_003D9AB0(ctx, ram);
            int taken = 1;
            // $s0 is restored here because the jump lands after the point where the common path
            // restores it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
            if (taken != 0) goto l_12;
        }
        // -65536 | 65533 is 0xFFFFFFFD, so the AND clears only bit 1 of the word at $s5+96.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 96U));
        ctx->SetS32(3, -65536);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
        ctx->SetU64(3, ctx->GetU64(3) | 65533UL);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // When sp+4 is at least 23 (unsigned), sub_00447C00($s5, $s3, $s7) runs and its return
        // value replaces $s7 as the cursor used by the copies below.
        ctx->SetU64(4, (ctx->GetU64(4) < 23UL) ? 1UL : 0UL);
        bool underLimit = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 96U, ctx->GetU32(2));
        if (!underLimit)
        {
            ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00447640UL);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00447C00(ctx, ram);
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // The mode-bit update runs only when the word at $s1+16772 (set from sp+4) is below 25.
        // $v1 is loaded before the branch so the code after it has the $s3+4 flags on either path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16772U));
        ctx->SetU64(2, (ctx->GetU64(2) < 25UL) ? 1UL : 0UL);
        bool overThreshold = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
        if (!overThreshold)
        {
            // 15872 is 0x3E00, which covers bits 9 to 13 of the flag word. When none of them is
            // set, bit 13 (8192) is set and the result is written back.
            ctx->SetU64(2, ctx->GetU64(3) & 15872UL);
            bool hasModeBits = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) & 512UL);
            if (!hasModeBits)
            {
                int taken = 1;
                ctx->SetU64(2, ctx->GetU64(3) | 8192UL);
                if (taken != 0) goto l_0;
            }
            // Otherwise the first set bit found, in the order 512, 1024, 2048, 4096, 8192, is
            // moved. 512 becomes 1024, 1024 becomes 2048, 2048 becomes 4096, 4096 is cleared with
            // 16384 set, and 8192 becomes 512. Each mask is built as -65536 | n, for example
            // 0xFFFFFDFF, which clears the bit being moved.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(3) & 1024UL);
            }
            else
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65023UL);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                int taken = 1;
                ctx->SetU64(2, ctx->GetU64(2) | 1024UL);
                if (taken != 0) goto l_0;
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(3) & 2048UL);
            }
            else
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 64511UL);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                int taken = 1;
                ctx->SetU64(2, ctx->GetU64(2) | 2048UL);
                if (taken != 0) goto l_0;
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(3) & 4096UL);
            }
            else
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 63487UL);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                int taken = 1;
                ctx->SetU64(2, ctx->GetU64(2) | 4096UL);
                if (taken != 0) goto l_0;
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(3) & 8192UL);
            }
            else
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 61439UL);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                int taken = 1;
                ctx->SetU64(2, ctx->GetU64(2) | 16384UL);
                if (taken != 0) goto l_0;
            }
            // When none of the tested bits is set, nothing is written and the flags are simply
            // reloaded.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                goto l_1;
            }
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 57343UL);
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(2) | 512UL);
            // Every rotation branch lands here. The new flags are stored and reloaded into $v1 for
            // the test that follows.
            l_0:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4U, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
        }
        l_1:
        ctx->SetU64(2, ctx->GetU64(3) & 32256UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(3) | 8192UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4U, ctx->GetU32(2));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        }
        // sub_0044DAD0 and sub_004021D8 each receive a field address in $s5 (+32, then +44), the
        // element count byte from $s3, and 0. The words at $s5+32 and $s5+44 are then used as word
        // arrays indexed by element.
        ctx->SetS32(4, ctx->GetS32(21) + 32);
        ctx->SetU64(31, 0x0044771CUL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0044DAD0(ctx, ram);
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, ctx->GetS32(21) + 44);
        ctx->SetU64(31, 0x0044772CUL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004021D8(ctx, ram);
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        // With a nonzero count, word i of both arrays is zeroed for each element. The byte offset
        // is computed from the index before it is incremented, so a count of 3 clears offsets 0, 4
        // and 8. The count byte is reread on every pass.
        bool noItems = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noItems)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32U));
            while (true)
            {
                ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 44U));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(3, (ctx->GetS64(5) < ctx->GetS64(3)) ? 1UL : 0UL);
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32U));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
        // $a0 carries the count. If the table setup below does not run, the loop after it reuses
        // this value as its bound.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (!noEntries)
        {
            // Constants for the state pass: 42 and 104 are values of byte +15, and 127 replaces a
            // negative byte at +24. $a2 steps through the elements 56 bytes at a time.
            ctx->SetS32(9, 42);
            ctx->SetS32(8, 104);
            ctx->SetS32(7, 127);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                // When bit 64 of the halfword at +12 is clear, byte +15 is set to 42 and nothing
                // else in this element is checked.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12U));
                ctx->SetU64(2, ctx->GetU64(2) & 64UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 15U));
                }
                else
                {
                    int taken = 1;
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 15U, (byte)ctx->GetU32(9));
                    if (taken != 0) goto l_2;
                }
                // When bit 64 is set and byte +15 equals 104, a negative signed byte at +24 is
                // raised to 127. Other values of +15 leave the element as it is.
                if (!(ctx->GetU64(2) == ctx->GetU64(8)))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                    goto l_3;
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 24U));
                if (ctx->GetS64(2) < 0L)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 24U, (byte)ctx->GetU32(7));
                }
                l_2:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                l_3:
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                // $a0 is refreshed with the reread count on each pass, so it still holds the
                // current count after the loop.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2)) ? 1UL : 0UL);
                more = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) + 56);
            } while (more);
        }
        // The table setup needs sp+4 to be at least 20 and bit 26 (67108864 = 0x04000000) set in
        // the $s3+4 flags. When bit 26 is set, control always continues after the slot loop,
        // skipping the per-element loop below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
        ctx->SetU64(2, (ctx->GetU64(2) < 20UL) ? 1UL : 0UL);
        bool underTwenty = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, 67108864);
        if (!underTwenty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                // n is the byte at +28 of the first element, $s4 = [$s3+48]. $s1 = n*4 is the byte
                // size of the per-slot tables. For example, n = 6 gives 24.
                ctx->SetZ32(22, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 28U));
                bool emptyCount = ctx->GetS64(22) <= 0L;
                ctx->SetS32(17, (int)ctx->GetU32(22) << 2);
                if (!emptyCount)
                {
                    ctx->SetS32(16, 5832704);
                    // $s0 = 5832704 - 6384 is the $a0 of each sub_00412C50 call in this block,
                    // which all take $a2 = 8. Here $a1 = n*4.
                    ctx->SetS32(16, ctx->GetS32(16) + -6384);
                    ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00447828UL);
                    ctx->SetS32(6, 8);
                    sub_00412C50(ctx, ram);
                    // The first result is stored at element +4. sub_00463750 then gets that
                    // pointer, the current $s7 and n*4, and $s7 advances by n*4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4U, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(23, ctx->GetS32(23) + ctx->GetS32(17));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                    ctx->SetU64(31, 0x00447844UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                    sub_00463750(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00447854UL);
                    ctx->SetS32(6, 8);
                    sub_00412C50(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00447868UL);
                    // The second and third results go to $s5+60 and $s5+64, and each is passed to
                    // sub_0047C480 with 0 and n*4. n is recorded at $s5+56 only when it is
                    // nonzero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 60U, ctx->GetU32(2));
                    sub_0047C480(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00447878UL);
                    ctx->SetS32(6, 8);
                    sub_00412C50(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 64U, ctx->GetU32(2));
                    ctx->SetU64(31, 0x0044788CUL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 56U, ctx->GetU32(22));
                }
                // For slot i below n, a nonzero word at [[$s3+48]+4] + 4i is copied to slot i of
                // [$s5+64] and replaced by 1. A zero slot is rewritten as zero. The bound n is a
                // byte, so the signed compare is the same as an unsigned one.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                bool noSlots = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noSlots)
                {
                    ctx->SetS32(8, 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4U));
                    while (true)
                    {
                        ctx->SetS32(5, (int)ctx->GetU32(6) << 2);
                        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64U));
                            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4U));
                            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(8));
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(22)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4U));
                    }
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                // When the halfword at element +30 is nonzero, sub_00412C50 gets that value as
                // $a1. The result is stored at element +8, and sub_00463750 copies that many bytes
                // from $s7 into it. $s7 is not advanced afterwards.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30U));
                bool noExtra = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5832704);
                if (noExtra) goto l_5;
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30U));
                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                ctx->SetU64(31, 0x00447904UL);
                ctx->SetS32(6, 8);
                sub_00412C50(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 30U));
                ctx->SetU64(31, 0x0044791CUL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U));
                sub_00463750(ctx, ram);
                goto l_5;
            }
        }
        // Reached only when the table setup did not run, with $a0 still holding the element count
        // from the earlier pass.
        bool noCount = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noCount)
        {
            ctx->SetS32(8, 1);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            bool moreEntries;
            do
            {
                // Each nonzero first word of a 56-byte element is saved in slot i of [$s5+44] and
                // replaced by 1, and a zero word stays zero. For example, i = 2 reads element
                // offset 112 and writes table offset 8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                bool emptyEntry = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                if (!emptyEntry)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 44U));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                    int taken = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(8));
                    if (taken != 0) goto l_4;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                l_4:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(2)) ? 1UL : 0UL);
                moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(7, ctx->GetS32(7) + 56);
            } while (moreEntries);
        }
        l_5:
        ctx->SetU64(31, 0x00447980UL);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0044798CUL);
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        bool noElements = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noElements)
        {
            // Constants for the state pass: $t4 = 1, $t3 = 5, $t2 = 6, $t6 = 0x80000000 and $t5 =
            // 2. $t0 and $t1 both step 56 per element, and $a3 records whether any element ends in
            // state 4, 5 or 6.
            ctx->SetS32(12, 1);
            ctx->SetS32(11, 5);
            ctx->SetS32(10, 6);
            ctx->SetS32(14, int.MinValue);
            ctx->SetS32(13, 2);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            bool moreElements;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(8));
                // A state byte of 0 at +26 becomes 5 only for the element at index 1, because $a2
                // is compared with $t4 = 1. After that, a state of 1 becomes 6.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26U));
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26U));
                }
                else
                {
                    if (ctx->GetU64(6) == ctx->GetU64(12))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 26U, (byte)ctx->GetU32(11));
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26U));
                }
                ctx->SetS32(5, 1);
                if (ctx->GetU64(2) == ctx->GetU64(5))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 26U, (byte)ctx->GetU32(10));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                // $f1 gets all-zero bits, so it holds 0.0. When both floats at element +32 and +36
                // compare equal to 0.0, the element skips the flag and state update.
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32U));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36U));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26U));
                        goto l_7;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
                }
                // When either float is nonzero, bit 31 is set in the $s3+4 flags and bit 64 in the
                // element's byte +14. Then a state of 0 becomes 5 and a state of 1 becomes 6.
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(14));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4U, ctx->GetU32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 14U));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26U));
                ctx->SetU64(2, ctx->GetU64(2) | 64UL);
                bool hasState = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 14U, (byte)ctx->GetU32(2));
                if (!hasState)
                {
                    int taken = 1;
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 26U, (byte)ctx->GetU32(11));
                    if (taken != 0) goto l_6;
                }
                if (ctx->GetU64(3) == ctx->GetU64(5))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 26U, (byte)ctx->GetU32(10));
                }
                l_6:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 26U));
                l_7:
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(9, ctx->GetS32(9) + 56);
                ctx->SetS32(2, ctx->GetS32(2) + -4);
                ctx->SetS32(8, ctx->GetS32(8) + 56);
                // (state - 4) & 255 is compared unsigned with 2. State 5 gives 1, which is not
                // above 2, so $a3 becomes 1. State 3 wraps to 255 and state 0 to 252, so neither
                // sets $a3.
                ctx->SetU64(2, ctx->GetU64(2) & 255UL);
                ctx->SetU64(3, (ctx->GetS64(6) < ctx->GetS64(3)) ? 1UL : 0UL);
                ctx->SetU64(2, (ctx->GetU64(13) < ctx->GetU64(2)) ? 1UL : 0UL);
                moreElements = !(ctx->GetU64(3) == ctx->GetU64(0));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(7, ctx->GetU64(12));
                }
            } while (moreElements);
        }
        // When any element ended in state 4 to 6, bit 27 (134217728 = 0x08000000) is set in the
        // $s3+4 flags.
        bool unchanged = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(3, 134217728);
        if (!unchanged)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4U, ctx->GetU32(2));
        }
        // Bit 26 is tested again to pick which pair of tables resolves the element words. A zero
        // count at $s5+56 goes straight to the closing call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
        ctx->SetS32(3, 67108864);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 56U));
            bool noTable = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (noTable) goto l_10;
            ctx->SetS32(18, 5832704);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
            while (true)
            {
                // For each nonzero slot word at [[$s3+48]+4] + 4i, sub_004127D8 gets $s2 + 7152,
                // slot i of [$s5+64], and two zeros. Its result is stored in slot i of [$s5+60].
                ctx->SetS32(16, (int)ctx->GetU32(17) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool emptySlot = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(18) + 7152);
                if (!emptySlot)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64U));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetU64(31, 0x00447AE0UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_004127D8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 60U));
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 60U));
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // A zero result leaves the slot word unchanged, for example still 1. Otherwise
                    // the word at result+20 replaces it.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, ctx->GetS32(17) + 1);
                        goto l_8;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                }
                ctx->SetS32(3, ctx->GetS32(17) + 1);
                l_8:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 56U));
                // The index is masked to 8 bits and compared unsigned with the count at $s5+56,
                // which is reread on every pass.
                ctx->SetU64(17, ctx->GetU64(3) & 255UL);
                ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(2)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
            }
            int taken = 1;
            // $a0 = $sp is set before the jump, so this path joins the closing sub_003D9AB0 call
            // after the point where the other paths set $a0.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (taken != 0) goto l_11;
        }
        // Without bit 26, each nonzero first word of an element is resolved through slot i of
        // [$s5+44] with the same sub_004127D8 arguments. The result goes to slot i of [$s5+32].
        bool noItemsLeft = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noItemsLeft)
        {
            ctx->SetS32(22, 5832704);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            bool moreItems;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool emptyHandle = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(17, (int)ctx->GetU32(18) << 2);
                if (!emptyHandle)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 44U));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32U));
                    ctx->SetS32(4, ctx->GetS32(22) + 7152);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                    ctx->SetU64(31, 0x00447B80UL);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32U));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // The element word becomes result+20 when the result is nonzero, and 0
                    // otherwise.
                    bool noSource = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48U));
                    if (!noSource)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                        int taken = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                        if (taken != 0) goto l_9;
                    }
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                }
                l_9:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0UL);
                moreItems = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(20, ctx->GetS32(20) + 56);
            } while (moreItems);
        }
        // sub_003D9AB0 gets the local block at $sp and 2. In this routine it is called only after
        // sub_003D9A80 has run on the same block.
        l_10:
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        l_11:
        ctx->SetU64(31, 0x00447BD0UL);
        ctx->SetS32(5, 2);
        sub_003D9AB0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
        l_12:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
