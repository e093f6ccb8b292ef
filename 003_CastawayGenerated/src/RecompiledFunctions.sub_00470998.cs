using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        // Function: sub_00470998 @ 0x00470998
        // Jal targets: 0x0046E548, 0x0046EBF0
        public static unsafe void sub_00470998(CpuContext* ctx, byte* ram) {
            // If the dispatcher reports the entry handled, return before any register or stack
            // change.
            if (RuntimeDispatcher.CheckEntry(0x0047_0998u, ctx, ram)) return;
            // 336-byte frame. Saved registers live at 0xb0 through 0x140, and the same amount is
            // added back before returning.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + (new Value32{S = -336}).S)); // addiu sp, sp, 0xfeb0
            // v0 = a3 + t0 is the buffer end. t1 keeps it for the refill loop, which wraps the
            // cursor back to a3 on reaching it.
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(8))); // addu v0, a3, t0
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +           0x130u), ctx->GetU64(30)); // sd s8, 0x130(sp)
            ctx->SetU64(9, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // daddu t1, v0, zero
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +           0x120u), ctx->GetU64(23)); // sd s7, 0x120(sp)
            ctx->SetU64(30, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu s8, zero, zero
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +           0x110u), ctx->GetU64(22)); // sd s6, 0x110(sp)
            ctx->SetU64(23, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // daddu s7, a0, zero
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +           0x100u), ctx->GetU64(21)); // sd s5, 0x100(sp)
            // Limit for the counter at sp+8: a2 scaled by 8, so 100 becomes 800.
            ctx->SetS32(22, unchecked((int)ctx->GetU32(6) << 3)); // sll s6, a2, 3
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0xd0u), ctx->GetU64(18)); // sd s2, 0xd0(sp)
            // s5 holds the last handler result. Starting it at 1 lets the inner loop make its
            // first sub_0046EBF0 call.
            ctx->SetS32(21, 1); // addiu s5, zero, 0x1
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +           0x140u), ctx->GetU64(31)); // sd ra, 0x140(sp)
            ctx->SetS32(18, unchecked(ctx->GetS32(29) + (new Value32{S = 48}).S)); // addiu s2, sp, 0x30
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +           0xe0u), ctx->GetU64(19)); // sd s3, 0xe0(sp)
            ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // daddu a2, sp, zero
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0xc0u), ctx->GetU64(17)); // sd s1, 0xc0(sp)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0xb0u), ctx->GetU64(16)); // sd s0, 0xb0(sp)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0xf0u), ctx->GetU64(20)); // sd s4, 0xf0(sp)
            // s4 comes from a0+0x40. Its +0x60 is the table base and its +0x64 the entry count.
            ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) +           +           0x40u))); // lw s4, 0x40(s7)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +           +           0x60u))); // lw v1, 0x60(s4)
            // Stream state at sp: +0 is the 64-bit window, +8 the counter, +0x10 the start, +0x14
            // the read cursor, +0x18 the bits held, +0x1c the base a3, +0x20 the end and +0x24 the
            // length t0. Callees receive it through s1.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x24u), ctx->GetU32(8)); // sw t0, 0x24(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0xa4u), ctx->GetU32(3)); // sw v1, 0xa4(sp)
            // 56 is the bit position of the window's top byte. Each byte goes to 56 minus the bits
            // already held.
            ctx->SetS32(8, unchecked((int)new Value32{U = 0x0u}.S + (int)0x38u)); // addiu t0, zero, 0x38
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x14u), ctx->GetU32(5)); // sw a1, 0x14(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x10u), ctx->GetU32(5)); // sw a1, 0x10(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0xa0u), ctx->GetU32(0)); // sw zero, 0xa0(sp)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +             0x8u), ctx->GetU64(0)); // sd zero, 0x8(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x1cu), ctx->GetU32(7)); // sw a3, 0x1c(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0xa8u), ctx->GetU32(0)); // sw zero, 0xa8(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x20u), ctx->GetU32(2)); // sw v0, 0x20(sp)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +              0x0u), ctx->GetU64(0)); // sd zero, 0x0(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0xacu), ctx->GetU32(0)); // sw zero, 0xac(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x18u), ctx->GetU32(0)); // sw zero, 0x18(sp)
            bool cond_bi16_v;
            do {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) +            0x14u))); // lw a1, 0x14(a2)
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) +            0x18u))); // lw a3, 0x18(a2)
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) +           +           0x0u)); // lbu v1, 0x0(a1)
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) +           +           0x0u)); // ld a0, 0x0(a2)
            // Bytes are packed high to low. With 0, 8, ... 56 bits already held, the byte lands at
            // bits 56, 48, ... 0, so the first byte read ends up most significant.
            ctx->SetS32(2, unchecked(ctx->GetS32(8) - ctx->GetS32(7))); // subu v0, t0, a3
            // Only the low 6 bits of the shift amount count.
            ctx->SetU64(3, unchecked(ctx->GetU64(3) << ((int)(ctx->GetU32(2) + (new Value32{U = (0x0u) | (0x3fu)}.U << 16)) & (0x3f)))); // dsllv v1, v1, v0
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + (new Value32{S = 1}).S)); // addiu a1, a1, 0x1
            ctx->SetU64(4, unchecked(ctx->GetU64(4) | ctx->GetU64(3))); // or a0, a0, v1
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(9)) ? 1UL : 0UL); // sltu v0, a1, t1
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(6) +           +           0x0u), ctx->GetU64(4)); // sd a0, 0x0(a2)
            var cond_bi8_c = ((ctx->GetU64(2) != ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) +            0x14u), ctx->GetU32(5)); // sw a1, 0x14(a2)
            // Once the advanced cursor is not below the end in t1, it restarts at the buffer base
            // (+0x1c).
            if (!cond_bi8_c) {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) +            0x1cu))); // lw v0, 0x1c(a2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) +            0x14u), ctx->GetU32(2)); // sw v0, 0x14(a2)
            }
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + (new Value32{S = 8}).S)); // addiu v0, a3, 0x8
            // Keep reading while the new count is at most 56, so the window ends with 64 bits.
            // Starting from 0 that is exactly 8 bytes, and at least one byte is always read.
            ctx->SetU64(3, (ctx->GetS64(2) < 57L) ? 1UL : 0UL); // slti v1, v0, 0x39
            cond_bi16_v = ((ctx->GetU64(3) != ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) +            0x18u), ctx->GetU32(2)); // sw v0, 0x18(a2)
            } while (cond_bi16_v);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +           +           0x64u))); // lw a0, 0x64(s4)
            // s1 keeps the stream state pointer across calls, because a2 is about to be reused for
            // the count.
            ctx->SetU64(17, unchecked(ctx->GetU64(29) + ctx->GetU64(0))); // daddu s1, sp, zero
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(6) +             0x8u), ctx->GetU64(0)); // sd zero, 0x8(a2)
            ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu s3, zero, zero
            // With a count of 0 or less the marker search is skipped and s8 stays 0, so no
            // fallback call can happen.
            var cond_bi30_z = ((ctx->GetS64(4) <= ctx->GetS64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // daddu a2, a0, zero
            if (!cond_bi30_z) {
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +           +           0x0u)); // ld a1, 0x0(sp)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +            0xa4u))); // lw v1, 0xa4(sp)
            bool cond_bi58_v;
            do {
            ctx->SetS32(2, unchecked((int)ctx->GetU32(19) << 5)); // sll v0, s3, 5
            // Marker search: entries are 32 bytes apart (index << 5) from the table base at
            // sp+0xa4. An entry matches when its first doubleword equals 0xBDFF << 24, e.g. index
            // 3 is read at base + 96.
            ctx->SetU64(4, unchecked(ctx->GetU64(0) | (new Value64{U = (0x0UL) | (0xbdffUL)}.U))); // ori a0, zero, 0xbdff
            ctx->SetU64(4, unchecked(ctx->GetU64(4) << 24)); // dsll a0, a0, 24
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3))); // addu v0, v0, v1
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) +           +           0x0u)); // ld v1, 0x0(v0)
            var cond_beq42_i = ((ctx->GetU64(3) == ctx->GetU64(4)));
            if (cond_beq42_i) {
            // On a match, keep the entry's +0x18 and +0x14 words for the fallback call and its
            // +0x10 word as the fallback handler in s8.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +            0x18u))); // lw v1, 0x18(v0)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0xacu), ctx->GetU32(3)); // sw v1, 0xac(sp)
            ctx->SetS32(30, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +            0x10u))); // lw s8, 0x10(v0)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +            0x14u))); // lw v0, 0x14(v0)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0xa0u), ctx->GetU32(2)); // sw v0, 0xa0(sp)
            }
            // s8 is tested before the increment. The first match with a nonzero handler ends the
            // search, and a match with a zero handler is passed over.
            var cond_bne55_i = ((ctx->GetU64(30) != ctx->GetU64(0)));
            ctx->SetS32(19, unchecked(ctx->GetS32(19) + (new Value32{S = 1}).S)); // addiu s3, s3, 0x1
            if (cond_bne55_i) {
            break;
            }
            ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(6)) ? 1UL : 0UL); // slt v0, s3, a2
            cond_bi58_v = ((ctx->GetU64(2) != ctx->GetU64(0)));
            // v1 was reused for the entry's doubleword, so the table base is reloaded on every
            // pass.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +            0xa4u))); // lw v1, 0xa4(sp)
            } while (cond_bi58_v);
            } else {
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +           +           0x0u)); // ld a1, 0x0(sp)
            }
            // The high word is compared as a sign-extended 64-bit value, so only a high word of
            // exactly 442 matches.
            ctx->SetS64(3, ctx->GetS64(5) >> (int)0x20); // dsra v1, a1, 32
            ctx->SetS32(2, 442); // addiu v0, zero, 0x1ba
            // This only decides whether the first pass calls sub_0046E548; the loop body runs at
            // least once either way.
            bool cond_bi60_z = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu a0, s1, zero
            do {
            if (cond_bi60_z) {
            ctx->SetU64(31, 0x0047_0AF0); // jal sub_0046E548
            ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0))); // daddu a1, s2, zero
            sub_0046E548(ctx, ram);
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) +           +           0x0u)); // ld a1, 0x0(s1)
            }
            // Logical shift, so this tests whether the top 24 bits of the window equal 1. A high
            // word of 442 (0x1BA) or 441 (0x1B9) also passes, so those two are checked next and
            // skip the inner loop.
            ctx->SetU64(3, unchecked(ctx->GetU64(5) >> 40)); // dsra v1, a1, 40
            ctx->SetS32(2, 1); // addiu v0, zero, 0x1
            // Set when the inner loop exits with v0 already holding the test s6 < counter. The
            // recheck after the loops must then be skipped, because on one of those exits a0 holds
            // s4 instead of the counter.
            bool skip_recheck = false;
            if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x8u))); // lw a0, 0x8(s1)
            } else {
            ctx->SetS64(3, ctx->GetS64(5) >> (int)0x20); // dsra v1, a1, 32
            ctx->SetS32(2, 442); // addiu v0, zero, 0x1ba
            var cond_bi116_z = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 441); // addiu v0, zero, 0x1b9
            if (cond_bi116_z) {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x8u))); // lw a0, 0x8(s1)
            } else {
            var cond_beq118_z = ((ctx->GetU64(3) == ctx->GetU64(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x8u))); // lw a0, 0x8(s1)
            // Any other high word whose top 24 bits are 1 enters the inner loop. The loop
            // alternates sub_0046EBF0 with a masked table lookup while the counter stays below s6
            // and the last handler result in s5 is nonzero.
            if (!cond_beq118_z) {
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(22)) ? 1UL : 0UL); // slt v0, a0, s6
            bool cond_bnel234_z;
            do {
            var cond_beq122_z = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(4)) ? 1UL : 0UL); // slt v0, s6, a0
            if (cond_beq122_z) {
            skip_recheck = true;
            break;
            }
            var cond_beq123_z = ((ctx->GetU64(21) == ctx->GetU64(0)));
            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0))); // daddu a0, s4, zero
            if (cond_beq123_z) {
            // a0 has just been replaced by s4, so the limit test already in v0 is the one that
            // must reach the exit check.
            skip_recheck = true;
            break;
            }
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu a1, s1, zero
            // a0 = s4, a1 = stream state, a2 = s2+0x18 (sp+0x48). The doubleword at sp+0x48 is the
            // one masked against table entries afterwards.
            ctx->SetU64(31, 0x0047_0B3C); // jal sub_0046EBF0
            ctx->SetS32(6, unchecked(ctx->GetS32(18) + (new Value32{S = 24}).S)); // addiu a2, s2, 0x18
            sub_0046EBF0(ctx, ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x8u))); // lw a0, 0x8(s1)
            ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(4)) ? 1UL : 0UL); // slt v0, s6, a0
            // If the counter has passed s6 after the call, the lookup and handler call are skipped
            // for this round.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) +           +           0x0u)); // ld a1, 0x0(s1)
            } else {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +           +           0x64u))); // lw a0, 0x64(s4)
            ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); // daddu s3, zero, zero
            var cond_bi133_z = (ctx->GetS64(4) <= ctx->GetS64(0));
            ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0))); // daddu a2, a0, zero
            if (!cond_bi133_z) {
            // The lookup key is the doubleword at sp+0x48, ANDed with each entry's mask at +8 and
            // compared with its value at +0. The first match is called and ends the scan.
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) +            0x18u)); // ld a1, 0x18(s2)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +            0xa4u))); // lw v1, 0xa4(sp)
            bool cond_bi177_z;
            do {
            ctx->SetS32(2, unchecked((int)ctx->GetU32(19) << 5)); // sll v0, s3, 5
            ctx->SetS32(7, unchecked(ctx->GetS32(2) + ctx->GetS32(3))); // addu a3, v0, v1
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) +            0x8u)); // ld v1, 0x8(a3)
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) +           +           0x0u)); // ld v0, 0x0(a3)
            ctx->SetU64(3, unchecked(ctx->GetU64(5) & ctx->GetU64(3))); // and v1, a1, v1
            var cond_bne142_i = ((ctx->GetU64(2) != ctx->GetU64(3)));
            if (cond_bne142_i) {
            ctx->SetS32(19, unchecked(ctx->GetS32(19) + (new Value32{S = 1}).S)); // addiu s3, s3, 0x1
            } else {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +            0x40u))); // lw v1, 0x40(s2)
            ctx->SetS32(5, 6); // addiu a1, zero, 0x6
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x10u))); // lw a0, 0x10(s1)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x20u))); // lw v0, 0x20(s1)
            ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 3)); // sra v1, v1, 3
            // Position is the stream start (s1+0x10) plus a bit offset turned into bytes by >>3.
            // If it is not below the buffer end (s1+0x20), one buffer length (s1+0x24) is
            // subtracted. For example, start at end-4 with an offset of 48 bits gives end+2, which
            // wraps to base+2. Only one wrap is ever applied.
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(3))); // addu a0, a0, v1
            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL); // sltu v0, a0, v0
            var cond_beq148_z = (ctx->GetU64(2) == ctx->GetU64(0));
            // sp+0x80 is the argument block passed in a1. It holds 6 at +0x80, two ring positions
            // at +0x84 and +0x88, and values copied from the s2 area at +0x8c to +0x98.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x80u), ctx->GetU32(5)); // sw a1, 0x80(sp)
            if (cond_beq148_z) {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x24u))); // lw v0, 0x24(s1)
            ctx->SetS32(4, unchecked(ctx->GetS32(4) - ctx->GetS32(2))); // subu a0, a0, v0
            }
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x84u), ctx->GetU32(4)); // sw a0, 0x84(sp)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +            0x38u))); // lw v0, 0x38(s2)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x10u))); // lw a0, 0x10(s1)
            ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 3)); // sra v0, v0, 3
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x20u))); // lw v1, 0x20(s1)
            ctx->SetS32(5, unchecked(ctx->GetS32(4) + ctx->GetS32(2))); // addu a1, a0, v0
            ctx->SetU64(3, ((ctx->GetU64(5) < ctx->GetU64(3)) ? 1UL : 0UL)); // sltu v1, a1, v1
            var cond_beq154_z = ((ctx->GetU64(3) == ctx->GetU64(0)));
            if (!cond_beq154_z) {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) +            0x28u)); // ld v0, 0x28(s2)
            } else {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x24u))); // lw v0, 0x24(s1)
            ctx->SetS32(5, unchecked(ctx->GetS32(5) - ctx->GetS32(2))); // subu a1, a1, v0
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) +            0x28u)); // ld v0, 0x28(s2)
            }
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +            0x3cu))); // lw a0, 0x3c(s2)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0x90u), ctx->GetU64(2)); // sd v0, 0x90(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x88u), ctx->GetU32(5)); // sw a1, 0x88(sp)
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) +            0x30u)); // ld v1, 0x30(s2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x8cu), ctx->GetU32(4)); // sw a0, 0x8c(sp)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0x98u), ctx->GetU64(3)); // sd v1, 0x98(sp)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) +            0x18u))); // lw v0, 0x18(a3)
            // Each handler runs with the gp from its own table entry (+0x18). The caller's gp is
            // parked in s0, a saved register, and put back right after the call.
            ctx->SetU64(16, unchecked(ctx->GetU64(28) + ctx->GetU64(0))); // daddu s0, gp, zero
            ctx->SetU64(28, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // daddu gp, v0, zero
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) +            0x14u))); // lw a2, 0x14(a3)
            ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0))); // daddu a0, s7, zero
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) +            0x10u))); // lw v0, 0x10(a3)
            uint t0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0047_0C18); // jalr v0
            ctx->SetS32(5, unchecked(ctx->GetS32(29) + (new Value32{S = 128}).S)); // addiu a1, sp, 0x80
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            // Take the handler's return value before v0 is reused for gp. A zero here stops
            // further sub_0046EBF0 calls and leaves the returned value unchanged.
            ctx->SetU64(21, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // daddu s5, v0, zero
            ctx->SetU64(2, unchecked(ctx->GetU64(28) + ctx->GetU64(0))); // daddu v0, gp, zero
            ctx->SetU64(28, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // daddu gp, s0, zero
            // Reload the count so the not-found test below is false after a match, since s3 then
            // holds an index below it.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) +           +           0x64u))); // lw a0, 0x64(s4)
            break;
            }
            ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(6)) ? 1UL : 0UL); // slt v0, s3, a2
            cond_bi177_z = ((ctx->GetU64(2) != ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +            0xa4u))); // lw v1, 0xa4(sp)
            } while (cond_bi177_z);
            }
            // s3 equals the count only when the scan ran past the end without a match, or the
            // count is 0. In that case the handler kept from the marker search, if any, is called
            // instead.
            var cond_bi174_z = (ctx->GetU64(19) == ctx->GetU64(4));
            if (cond_bi174_z) {
            var cond_bne178_f114 = ((ctx->GetU64(30) != ctx->GetU64(0)));
            ctx->SetS32(5, 6); // addiu a1, zero, 0x6
            // The fallback call uses s8, taking gp and a2 from sp+0xac and sp+0xa0, which were
            // saved during the marker search. It builds the same argument block.
            if (cond_bne178_f114) {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +            0x40u))); // lw v1, 0x40(s2)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x10u))); // lw a0, 0x10(s1)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x20u))); // lw v0, 0x20(s1)
            ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 3)); // sra v1, v1, 3
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(3))); // addu a0, a0, v1
            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL); // sltu v0, a0, v0
            var cond_beq182_z = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x80u), ctx->GetU32(5)); // sw a1, 0x80(sp)
            if (cond_beq182_z) {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x24u))); // lw v0, 0x24(s1)
            ctx->SetS32(4, unchecked(ctx->GetS32(4) - ctx->GetS32(2))); // subu a0, a0, v0
            }
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x84u), ctx->GetU32(4)); // sw a0, 0x84(sp)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +            0x38u))); // lw v0, 0x38(s2)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x10u))); // lw a0, 0x10(s1)
            ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 3)); // sra v0, v0, 3
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x20u))); // lw v1, 0x20(s1)
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2))); // addu a0, a0, v0
            ctx->SetU64(3, ((ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL)); // sltu v1, a0, v1
            var cond_beq196_z = ((ctx->GetU64(3) == ctx->GetU64(0)));
            if (!cond_beq196_z) {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) +            0x28u)); // ld v0, 0x28(s2)
            } else {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x24u))); // lw v0, 0x24(s1)
            ctx->SetS32(4, unchecked(ctx->GetS32(4) - ctx->GetS32(2))); // subu a0, a0, v0
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) +            0x28u)); // ld v0, 0x28(s2)
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +            0x3cu))); // lw v1, 0x3c(s2)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0x90u), ctx->GetU64(2)); // sd v0, 0x90(sp)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x88u), ctx->GetU32(4)); // sw a0, 0x88(sp)
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(18) +            0x30u)); // ld v0, 0x30(s2)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0x8cu), ctx->GetU32(3)); // sw v1, 0x8c(sp)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) +            0x98u), ctx->GetU64(2)); // sd v0, 0x98(sp)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +            0xacu))); // lw v0, 0xac(sp)
            ctx->SetU64(16, unchecked(ctx->GetU64(28) + ctx->GetU64(0))); // daddu s0, gp, zero
            ctx->SetU64(28, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // daddu gp, v0, zero
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +            0xa0u))); // lw a2, 0xa0(sp)
            ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0))); // daddu a0, s7, zero
            uint t0 = ctx->GetU32(30);
            ctx->SetU64(31, 0x0047_0CD4); // jalr s8
            ctx->SetS32(5, unchecked(ctx->GetS32(29) + (new Value32{S = 128}).S)); // addiu a1, sp, 0x80
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(21, unchecked(ctx->GetU64(2) + ctx->GetU64(0))); // daddu s5, v0, zero
            ctx->SetU64(2, unchecked(ctx->GetU64(28) + ctx->GetU64(0))); // daddu v0, gp, zero
            ctx->SetU64(28, unchecked(ctx->GetU64(16) + ctx->GetU64(0))); // daddu gp, s0, zero
            }
            }
            // Only a nonzero handler result updates the returned value. The counter is reloaded
            // into a0 either way for the limit test.
            var cond_beq211_z = ((ctx->GetU64(21) == ctx->GetU64(0)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +            0x8u))); // lw a0, 0x8(s1)
            if (!cond_beq211_z) {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) +            0x8u)); // ld v0, 0x8(s1)
            // (x << 29) >> 32 keeps bits 3..34 of the counter as a signed word, which is the
            // counter divided by 8. A counter of 80 stores 10.
            ctx->SetU64(2, unchecked(ctx->GetU64(2) << (int)(new Value32{U = 0x0U}.U + (0x1dU)))); // dsll v0, v0, 29
            ctx->SetS64(2, ctx->GetS64(2) >> (int)0x20); // dsra v0, v0, 32
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) +            0xa8u), ctx->GetU32(2)); // sw v0, 0xa8(sp)
            }
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) +           +           0x0u)); // ld a1, 0x0(s1)
            }
            ctx->SetS32(3, unchecked((int)new Value32{U = 0x0u}.S) + (int)0x1u); // addiu v1, zero, 0x1
            // After each handler round, leave the inner loop unless the window still has top 24
            // bits of 1 and a high word other than 442 or 441.
            ctx->SetU64(2, unchecked(ctx->GetU64(5) >> 40)); // dsra v0, a1, 40
            bool cond_bi225_z = (!(ctx->GetU64(2) == ctx->GetU64(3)));
            ctx->SetS32(2, unchecked((int)new Value32{U = 0x0u}.S) + (int)0x1baU); // addiu v0, zero, 0x1ba
            if (cond_bi225_z) {
            break;
            }
            ctx->SetS64(3, ctx->GetS64(5) >> (int)0x20); // dsra v1, a1, 32
            if (ctx->GetU64(3) == ctx->GetU64(2)) {
            break;
            }
            ctx->SetS32(2, 441); // addiu v0, zero, 0x1b9
            if (ctx->GetU64(3) == ctx->GetU64(2)) {
            break;
            }
            cond_bnel234_z = (!(ctx->GetU64(3) == ctx->GetU64(2)));
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(22)) ? 1UL : 0UL); // slt v0, a0, s6
            } while (cond_bnel234_z);
            }
            }
            }
            if (!skip_recheck) {
            ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(4)) ? 1UL : 0UL); // slt v0, s6, a0
            }
            // The outer loop repeats only while the counter has not passed s6 and the window's
            // high word is 442. Each repeat first calls sub_0046E548.
            var cond_bi28_z = (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)new Value32{U = 0x0u}.S) + (int)0x1baU); // addiu v0, zero, 0x1ba
            cond_bi60_z = false;
            if (!cond_bi28_z) {
            ctx->SetS64(3, ctx->GetS64(5) >> (int)0x20); // dsra v1, a1, 32
            cond_bi60_z = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0))); // daddu a0, s1, zero
            }
            } while (cond_bi60_z);
            // The result is 0 unless a handler returned nonzero. In that case it is the counter
            // divided by 8, recorded after the last such call.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) +            0xa8u))); // lw v0, 0xa8(sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0x140u)); // ld ra, 0x140(sp)
            ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0x130u)); // ld s8, 0x130(sp)
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0x120u)); // ld s7, 0x120(sp)
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0x110u)); // ld s6, 0x110(sp)
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0x100u)); // ld s5, 0x100(sp)
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0xf0u)); // ld s4, 0xf0(sp)
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0xe0u)); // ld s3, 0xe0(sp)
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0xd0u)); // ld s2, 0xd0(sp)
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0xc0u)); // ld s1, 0xc0(sp)
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +            0xb0u)); // ld s0, 0xb0(sp)
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + (new Value32{S = 336}).S)); // addiu sp, sp, 0x150
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
