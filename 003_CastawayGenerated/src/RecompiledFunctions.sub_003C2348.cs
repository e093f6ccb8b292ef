/*
 * Carves an aligned block out of a guest heap, translated into C# over a CpuContext register file
 * and a flat RAM buffer. sub_003C2348 takes a heap state pointer in register 4, a length in
 * register 5, an alignment in register 6, an offset in register 7 and flags in register 8.
 * Alignments of 8 or less with a zero offset are passed straight to sub_003C1958. Otherwise it may
 * first scan free lists kept at heap state +52, then requests an oversized block from
 * sub_003C1958, moves its header forward and gives leading and trailing slack to sub_003C2130 or a
 * list. The payload address is returned in register 2 once the 128-byte frame is unwound.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// The result satisfies (payload address + rounded offset) being a multiple of the rounded
    /// alignment, and zero is returned when sub_003C1958 returns zero. Blocks are laid out as a
    /// header with a word at +4 holding the size plus flag bits, list links at +8 and +12, and a
    /// payload starting at header + 8.
    /// </summary>
    public static unsafe void sub_003C2348(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before building a frame, so neither
        // registers nor memory are touched here.
        if (RuntimeDispatcher.CheckEntry(0x3C2348u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -128L));
        // Registers 16 to 22 are saved in 16-byte slots at +16 to +112 and the return address at
        // +0. The saves are interleaved with the input copies, so each register must be stored
        // before the line that overwrites it, e.g. register 16 here before it takes register 6.
        Ps2Memory.Write128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 112))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 64))), ctx->GetVec(19));
        // Register 0 always reads zero on MIPS, so adding it is a plain copy: register 16 becomes
        // the alignment, 19 the offset, 20 the heap state and 22 the flags.
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 48))), ctx->GetVec(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 16))), ctx->GetVec(22));
        ctx->SetU64(20, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 96))), ctx->GetVec(17));
        ctx->SetU64(22, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 80))), ctx->GetVec(18));
        // Unsigned test, so alignments 0 through 8 count as small.
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 9ul) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 32))), ctx->GetVec(21));
        // The test is taken before the return address is saved so both can share the branch that
        // follows.
        var cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)ctx->GetS32(29)), ctx->GetU64(31));
        // Small alignment: with a nonzero offset it joins L0 with 15 already in register 2. With a
        // zero offset it calls sub_003C1958 with registers 4 and 5 unchanged and the flags in
        // register 6, and returns that call's register 2 as is.
        if (! cond1)
        {
            var cond2 = !(ctx->GetU64(19) == ctx->GetU64(0));
            ctx->SetS32(2, 15);
            if (cond2) goto L0;
            // Register 31 receives the guest address just after this call, which the callee
            // returns through.
            ctx->SetU64(31, unchecked((ulong)3941268 /* 0x3C2394 */));
            ctx->SetU64(6, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
            sub_003C1958(ctx, ram);
            var cond4 = 1;
            // Only register 16 is restored before jumping to L8, because L8 restores the rest.
            // Entering at L7 instead would restore register 16 a second time.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 112)))));
            if (cond4 != 0) goto L8;
        }
        ctx->SetS32(2, 15);
    // L0 clamps the alignment to at least 16: an alignment of 15 or less becomes 16, e.g. 4 with a
    // nonzero offset becomes 16, while 24 stays 24.
    L0:
        ctx->SetS32(3, 16);
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(16)) ? 1 : 0));
        if ((ctx->GetU64(2) == 0ul))
        {
            ctx->SetU64(16, ctx->GetU64(3));
        }
        // x & (x−1) is zero only for a power of two, so that case skips the rounding. Register 2
        // is already given (x−1)>>1 for the first smear step.
        ctx->SetS32(4, (int)((int)ctx->GetS32(16) + -1L));
        ctx->SetU64(2, unchecked(ctx->GetU64(16) & ctx->GetU64(4)));
        var cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)unchecked((ctx->GetU32(4) >> 1) & 0x7FFFFFFFu));
        // Rounds up to the next power of two by smearing the top set bit of x−1 into every lower
        // bit, then adding one. For 24: 23 is 10111b, which smears to 11111b = 31, and 31 + 1 =
        // 32. The shifts work on the low 32 bits only.
        if (! cond6)
        {
            ctx->SetU64(16, unchecked(ctx->GetU64(2) | ctx->GetU64(4)));
            ctx->SetS32(3, (int)unchecked((ctx->GetU32(16) >> 2) & 0x3FFFFFFFu));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) | ctx->GetU64(3)));
            ctx->SetS32(2, (int)unchecked((ctx->GetU32(16) >> 4) & 0xFFFFFFFu));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) | ctx->GetU64(2)));
            ctx->SetS32(3, (int)unchecked((ctx->GetU32(16) >> 8) & 0xFFFFFFu));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) | ctx->GetU64(3)));
            ctx->SetS32(2, (int)unchecked((ctx->GetU32(16) >> 16) & 0xFFFFu));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) | ctx->GetU64(2)));
            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + 1L));
        }
        // Rounds the offset up to a multiple of 8, e.g. 13 → (13 + 7) & −8 = 16; multiples of 8
        // stay unchanged.
        ctx->SetU64(2, ctx->GetU64(19) & 7ul);
        var cond8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)((int)ctx->GetS32(19) + 7L));
        if (! cond8)
        {
            ctx->SetS32(2, -8);
            ctx->SetU64(19, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
        }
        // The block size in register 18 is (length + 11) with its low three bits cleared, or 16
        // when length + 11 is below 17. For example, 20 → 31 → 24, while 0 to 5 give 16. The
        // comparison is unsigned.
        ctx->SetS32(4, (int)((int)ctx->GetS32(5) + 11L));
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 17ul) ? 1 : 0));
        var cond10 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(18, 16);
        if (! cond10)
        {
            // −65536 sign-extended and then ORed with 0xFFF8 gives all ones except the low three
            // bits, i.e. −8.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65528ul));
            ctx->SetU64(18, unchecked(ctx->GetU64(4) & ctx->GetU64(2)));
        }
        ctx->SetU64(2, ctx->GetU64(22) & 4ul);
        var cond12 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(18) + ctx->GetS32(16))));
        if (! cond12)
        {
            ctx->SetS32(17, (int)((int)ctx->GetS32(20) + 52L));
            ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
            ctx->SetU64(21, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            var cond15 = (ctx->GetU64(17) == ctx->GetU64(21));
            ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 512ul) ? 1 : 0));
            if (! cond15)
            {
                // 0x7FFF0000 | 0xFFF8 = 0x7FFFFFF8, which clears the top bit and the low three
                // flag bits of a node's +4 word, leaving only its size.
                ctx->SetS32(4, 2147418112);
                ctx->SetS32(5, (int)((int)ctx->GetS32(16) + -1L));
                ctx->SetU64(4, unchecked(ctx->GetU64(4) | 65528ul));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
                // Follows the +12 links until it gets back to the header. A node is taken only if
                // its size equals register 18 exactly and its payload (node + 8) plus the offset
                // has no bits set in register 5 (alignment − 1). For example, a node at 0x2000
                // with offset 8 and alignment 16 gives 0x2010, which is aligned, so it is taken.
                while (true)
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(4)));
                    var cond19 = (ctx->GetU64(2) == ctx->GetU64(18));
                    if (! cond19){
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
                    } else {
                        var cond20 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)((int)ctx->GetS32(17) + 8L));
                        if (cond20) goto L2;
                        ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(3) + ctx->GetS32(19))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(5)));
                        if (ctx->GetU64(2) == 0ul){
                            // Register 5 becomes the header address just past the chosen block. L3
                            // marks that header and unlinks the chosen node.
                            ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(17) + ctx->GetS32(18))));
                            goto L3;
                        } else {
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
                        }
                    }
                    if (ctx->GetU64(17) == ctx->GetU64(6)){
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
                }
                // Recomputed because the walk reused register 2.
                ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 512ul) ? 1 : 0));
            }
            var cond21 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Gets the list index: size / 8 for sizes under 512, e.g. 24 → 3. Larger sizes get
            // their index from sub_003D8620, called with the size in register 4, which returns it
            // in register 2.
            ctx->SetS32(2, (int)(unchecked((ctx->GetU32(18) >> 3) & 0x1FFFFFFFu)));
            if (! cond21)
            {
                ctx->SetU64(31, unchecked((ulong)3941524 /* 0x3C2494 */));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                sub_003D8620(ctx, ram);
            }
            // index × 4 is added to the +52 base, and the word found there is used as the header
            // of the list to scan.
            ctx->SetS32(2, (int)unchecked(ctx->GetU32(2) << 2));
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(21) + ctx->GetS32(2))));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)ctx->GetU32(2))));
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(2, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
            // An empty list, whose header's +12 points to itself, jumps to L5 with nothing found.
            var cond23 = (ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetS32(4, 2147418112);
            if (cond23) goto L5;
            ctx->SetS32(5, (int)((int)ctx->GetS32(16) + -1L));
            ctx->SetU64(4, unchecked(ctx->GetU64(4) | 65528ul));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
        // L1 to L4 repeat the exact-size and alignment scan on the indexed list. L4 goes back to
        // L1 with the next node until register 17 returns to the header in register 6.
        L1:
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(4)));
            var cond27 = !(ctx->GetU64(2) == ctx->GetU64(18));
            if (cond27)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
                goto L4;
            }
            var cond28 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, (int)((int)ctx->GetS32(17) + 8L));
            if (! cond28)
            {
                ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(3) + ctx->GetS32(19))));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(5)));
                var cond30 = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (cond30){
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
                    goto L4;
                }
            }
        // L2 and L3 return the node's payload (register 3 = node + 8) in register 2. They set bit
        // 0 in the +4 word of the next header, then unlink the node so that its predecessor's +12
        // points to its successor and its successor's +8 points to its predecessor.
        L2:
            ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(17) + ctx->GetS32(18))));
        L3:
            ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(5) + 4))))));
            ctx->SetU64(3, unchecked(ctx->GetU64(3) | 1ul));
            Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(5) + 4)))), ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 8))))));
            Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(4) + 12)))), ctx->GetU32(3));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 8))))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 12))))));
            var cond31 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(3) + 8)))), ctx->GetU32(5));
            if (cond31 != 0) goto L7;
        L4:
            var cond32 = (ctx->GetU64(17) == ctx->GetU64(6));
            if (! cond32)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
                goto L1;
            }
        // Neither scan matched. Register 5 is rebuilt as size + alignment because the scans
        // overwrote it.
        L5:
            ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(18) + ctx->GetS32(16))));
        }
        // Requests size + alignment + offset + 16 bytes from sub_003C1958, with the heap state in
        // register 4 and the flags in register 6. For example, size 24, alignment 32 and offset 8
        // give a request of 80.
        ctx->SetU64(6, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(5) + ctx->GetS32(19))));
        ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, unchecked((ulong)3941684 /* 0x3C2534 */));
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + 16L));
        sub_003C1958(ctx, ram);
        ctx->SetU64(10, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        var cond34 = ctx->GetU64(10) == ctx->GetU64(0);
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(10) + ctx->GetS32(19))));
        if (! cond34)
        {
            // A zero divisor raises break code 7 through RuntimeDispatcher. The division below
            // still keeps the MIPS result for that case: LO all ones and HI equal to the dividend.
            if ((ctx->GetU64(16) == ctx->GetU64(0)))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            {
                var dividend = ctx->GetU32(4);
                var divisor = ctx->GetU32(16);
                if (divisor == 0u) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)unchecked((long)(int)dividend); }
                else { ctx->LO = unchecked((ulong)(long)(int)(dividend / divisor)); ctx->HI = unchecked((ulong)(long)(int)(dividend % divisor)); }
            }
            // HI is (payload + offset) mod alignment. Zero means the block is already aligned, so
            // the leading split is skipped. Register 17 is the header, at payload − 8.
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(17, unchecked((int)((int)ctx->GetS32(10) + -8L)));
            var cond36 = ctx->GetU64(2) == ctx->GetU64(0);
            if (! cond36)
            {
                // Rounds payload + offset up to the alignment, then subtracts 8 and the offset to
                // get the new header. The gap is new header − old header, and a gap of 15 or less
                // moves the header one more alignment. For example, payload 0x1010, offset 0 and
                // alignment 32 round to 0x1020, giving a new header at 0x1018 and a gap of 16,
                // which is kept.
                ctx->SetS32(2, (int)((int)ctx->GetS32(16) + -1L));
                ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(0) - ctx->GetS32(16))));
                ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(4) + ctx->GetS32(2))));
                ctx->SetS32(6, 15);
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
                ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + -8L)));
                ctx->SetS32(3, 2147418112);
                ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) - ctx->GetS32(19))));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) | 65528ul));
                ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(2) - ctx->GetS32(17))));
                ctx->SetS32(16, unchecked((int)((int)ctx->GetS32(2) + ctx->GetS32(16))));
                ctx->SetU64(6, (ulong)(((long)ctx->GetU64(6) < (long)ctx->GetU64(4))? 1 : 0));
                ctx->SetU64(3, unchecked(ctx->GetU64(5) & ctx->GetU64(3)));
                if ((ctx->GetU64(6) != 0ul))
                {
                    ctx->SetU64(16, unchecked(ctx->GetU64(2)));
                }
                // Register 9 is the gap (the leading piece) and register 8 is the old size minus
                // the gap, the length left for the aligned block. Bit 1 of the old +4 word chooses
                // between the two paths below.
                ctx->SetU64(5, unchecked(ctx->GetU64(5) & 2ul));
                ctx->SetS32(9, unchecked((int)((int)ctx->GetS32(16) - ctx->GetS32(17))));
                var cond38 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(3) - ctx->GetS32(9))));
                // Bit 1 set: no separate leading block is made. The new header's +0 becomes the
                // old +0 plus the gap, and its +4 becomes the remaining length with bit 1. The
                // length is also written at the first word past the block, and the new payload is
                // returned at once with no tail trim.
                if (! cond38)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(10) + -8))))));
                    ctx->SetU64(2, unchecked(ctx->GetU64(8) | 2ul));
                    Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(16) + 4)))), ctx->GetU32(2));
                    ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(16) + ctx->GetS32(8))));
                    ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + ctx->GetS32(9))));
                    ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(16) + 8L)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(16))))), ctx->GetU32(3));
                    var cond41 = 1;
                    Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(4))))), ctx->GetU32(8));
                    if (cond41 != 0) goto L7;
                }
                // Bit 1 clear: the new block gets its length with bit 0 at +4 and the same length
                // in the first word past it, and that next header's +4 gets bit 0. The old header
                // keeps the bits in 0x80000007 and takes the gap as its size. The new header's +0
                // records the gap.
                ctx->SetU64(2, unchecked(ctx->GetU64(8) | 1ul));
                ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(16) + ctx->GetS32(8))));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(16) + 4)))), ctx->GetU32(2));
                ctx->SetS32(7, unchecked((int)-2147483648 /* 0x80000000 */));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(6))))), ctx->GetU32(8));
                ctx->SetU64(7, unchecked(ctx->GetU64(7) | 7ul));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(6) + 4))))));
                ctx->SetU64(5, unchecked(ctx->GetU64(10) + ctx->GetU64(0)));
                ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) | 1ul));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(6) + 4)))), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(7)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(9)));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4)))), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(16))))), ctx->GetU32(9));
                // From here on, register 17 refers to the new aligned block instead of the one
                // returned by sub_003C1958.
                ctx->SetU64(17, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1164))))));
                ctx->SetU64(31, unchecked((ulong)3941912 /* 0x3C2618 */));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1164)))), ctx->GetU32(0));
                sub_003C2130(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1164)))), ctx->GetU32(16));
            }
            // Shared tail for both the aligned and the moved block: if bit 1 is set at +4, the
            // payload is returned with no trimming.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
            ctx->SetU64(2, unchecked(ctx->GetU64(3) & 2ul));
            var cond39 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(17) + 8L)));
            if (cond39) goto L7;
            ctx->SetS32(4, 2147418112);
            // Zero-extends the size to 64 bits and adds 16, then compares signed against the
            // block's size. A tail is split off only when the block is more than 16 bytes larger,
            // e.g. 64 against 24 + 16 = 40 leaves a remainder of 40, while a 40-byte block is kept
            // whole.
            ctx->SetU64(2, unchecked((ctx->GetU64(18) << 32) & 0xFFFFFFFF00000000UL));
            ctx->SetU64(2, ctx->GetU64(2) >> 32);
            ctx->SetU64(4, unchecked(ctx->GetU64(4) | 65528ul));
            ctx->SetU64(8, unchecked(ctx->GetU64(3) & ctx->GetU64(4)));
            ctx->SetS64(2, unchecked((long)((long)ctx->GetS64(2) + 16L)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(8))? 1 : 0));
            var cond40 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(8) - ctx->GetS32(18))));
            if (! cond40)
            {
                // The remainder at block + size gets its length with bit 0. The block keeps its
                // flag bits and takes size 24-style register 18 as its size. Register 9 is the
                // header after the remainder, and register 4 is the header after that, whose +4
                // bit 0 is tested next.
                ctx->SetS32(7, unchecked((int)((int)ctx->GetS32(17) + ctx->GetS32(18))));
                ctx->SetU64(2, unchecked(ctx->GetU64(8) | 1ul));
                ctx->SetS32(3, unchecked((int)-2147483648 /* 0x80000000 */));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(7) + 4)))), ctx->GetU32(2));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) | 7ul));
                ctx->SetS32(9, unchecked((int)((int)ctx->GetS32(7) + ctx->GetS32(8))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4))))));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(18)));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(17) + 4)))), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(9) + 4))))));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(4)));
                ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(9) + ctx->GetS32(3))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(4) + 4))))));
                ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1ul));
                var cond42 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(7) + 8L)));
                // Bit set: the remainder's payload (register 7 + 8) goes to sub_003C2130 under the
                // same save, zero and restore of +1164.
                if (! cond42)
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1164))))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1164)))), ctx->GetU32(0));
                    ctx->SetU64(31, unchecked((ulong)3942052 /* 0x3C26A4 */));
                    ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                    sub_003C2130(ctx, ram);
                    var cond44 = 1;
                    Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1164)))), ctx->GetU32(16));
                    if (cond44 != 0) goto L6;
                }
                // Bit clear: the block at register 9 is unlinked from its +8 and +12 neighbours
                // and its size is added to the remainder. The merged length goes at the
                // remainder's +4 with bit 0 and in the first word past it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(9) + 12))))));
                ctx->SetS32(8, unchecked((int)((int)ctx->GetS32(8) + ctx->GetS32(3))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(9) + 8))))));
                ctx->SetU64(5, unchecked(ctx->GetU64(8) | 1ul));
                ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(7) + ctx->GetS32(8))));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(4) + 12)))), ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(9) + 8))))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(9) + 12))))));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(3) + 8)))), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(7) + 4)))), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(6))))), ctx->GetU32(8));
                // Heap state +1092 holds a header address. If it names the remainder or the merged
                // block, it is set to the remainder, which then links to itself at +8 and +12.
                // Otherwise the remainder is inserted as the first node after the header at +52.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1092))))));
                var cond46 = (ctx->GetU64(7) == ctx->GetU64(2));
                if (cond46)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1092)))), ctx->GetU32(7));
                }
                else{
                    var cond47 = (ctx->GetU64(9) == ctx->GetU64(2));
                    if (cond47)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(20) + 1092)))), ctx->GetU32(7));
                    }
                    else{
                        ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(20) + 52L)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(2) + 12))))));
                        Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(7) + 8)))), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(7) + 12)))), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(2) + 12)))), ctx->GetU32(7));
                        var cond50 = 1;
                        Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(3) + 8)))), ctx->GetU32(7));
                        if (cond50 != 0) goto L6;
                    }
                }
                // Self-linked case: writes the length with bit 0, makes both links point at the
                // remainder itself, and stores the length in the first word past it.
                ctx->SetU64(2, unchecked(ctx->GetU64(8) | 1ul));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(7) + 4)))), ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(7) + ctx->GetS32(8))));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(7) + 12)))), ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(7) + 8)))), ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((uint)unchecked((int)((int)ctx->GetS32(3))))), ctx->GetU32(8));
            }
        // L6 returns the payload of the kept block, register 17 + 8.
        L6:
            var cond51 = 1;
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(17) + 8L)));
            if (cond51 != 0) goto L7;
        }
        // Reached only when sub_003C1958 returned zero, so zero is returned.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
    L7:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 112)))));
    L8:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 96)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 80)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 64)))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 48)))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 32)))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)unchecked((int)((int)ctx->GetS32(29) + 16)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ulong)unchecked((uint)(ulong)(long)(int)checked((int)ctx->GetS32(29)))));
        // Releases the frame before control leaves.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 128L));
        // Hands control to RuntimeDispatcher at the restored return address in register 31, with
        // register 2 holding the result.
        RuntimeDispatcher.OnReturn(ctx, (uint)(ulong)unchecked((uint)(ulong)(long)(int)ctx->GetU32(31)));
    }
}
