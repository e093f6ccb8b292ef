/*
 * Runs one guest routine against a register context (`ctx`) and guest RAM, using r29 as the stack
 * pointer, r31 as the link value and r0 as zero. Unless argument r5 equals 6, it only returns a
 * global word. With 6, it reads the last six entries of a global pointer array and turns five of
 * them into values through helper calls. It fills a block obtained from sub_003AD6B8, scans a list
 * reached from argument r4 for an index, builds an object with sub_00393C88 and, if two status
 * checks pass, copies the block into that object and calls sub_0038B5F8 twice. A halfword counter
 * is raised before this work and lowered after it, with a cleanup call when it drops to zero;
 * every path restores the saved registers and returns through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in r4 (object pointer) and r5 (selector); the result is left in r2.
        /// </summary>
        public static unsafe void sub_00383448(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry, nothing else runs, so no
            // frame is built and no registers are touched.
            if (RuntimeDispatcher.CheckEntry(0x383448, ctx, ram)) return;
            // Opens a 0xf0-byte frame; the matching add at the end must use the same size, or
            // every saved slot would be read from the wrong place.
            ctx->SetS32(29, (ctx->GetS32(29) + -0xf0));
            ctx->SetS32(2, 0x6);
            // Saves r16–r23, r30, r31 and f20–f23 because the body overwrites all of them; r2 = 6
            // is loaded first as the selector to compare against.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x60), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xc0), ctx->GetVec(16));
            // Keeps argument r4 in r22 so it survives the helper calls below.
            ctx->SetU64(22, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xb0), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0xa0), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x90), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x80), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x70), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x50), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x30), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xe8), ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xe0), ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xd8), ctx->GetFpuBits(21));
            // Only selector 6 does the real work; any other value falls through to a single global
            // read.
            var v0 = (ctx->GetU64(5) == ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0xd0), ctx->GetFpuBits(20));
            if (!v0)
            {
                ctx->SetS32(3, 0x530000);
                // 0x530000 + 0xffffabec wraps modulo 2^32 to 0x52abec; that word becomes the
                // return value.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xffffabec));
            }
            else
            {
                ctx->SetS32(2, 0x530000);
                ctx->SetS32(21, 0x530000);
                // r3 = count n read from 0x529958 (0x530000 − 0x66a8); r21 and r30 keep 0x530000
                // for the later reads at 0x529918 and 0x52abec.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff9958));
                ctx->SetS32(30, 0x530000);
                ctx->SetS32(2, (ctx->GetS32(2) + -0x66a8));
                // r4 = base pointer B of a word array, stored 8 bytes after the count.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8));
                // Each register gets (n − k) * 4 + B, and each read below subtracts 4. For n = 10,
                // r2 becomes B + 36 and is read at B + 32, which is entry 8 (n − 2).
                ctx->SetS32(8, (ctx->GetS32(3) + -5));
                ctx->SetS32(2, (ctx->GetS32(3) + -1));
                ctx->SetS32(5, (ctx->GetS32(3) + -2));
                ctx->SetS32(6, (ctx->GetS32(3) + -3));
                ctx->SetS32(7, (ctx->GetS32(3) + -4));
                ctx->SetS32(2, ((int)ctx->GetU32(2) << 2));
                ctx->SetS32(5, ((int)ctx->GetU32(5) << 2));
                ctx->SetS32(6, ((int)ctx->GetU32(6) << 2));
                ctx->SetS32(7, ((int)ctx->GetU32(7) << 2));
                ctx->SetS32(8, ((int)ctx->GetU32(8) << 2));
                ctx->SetS32(3, ((int)ctx->GetU32(3) << 2));
                ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(4)));
                ctx->SetS32(8, (ctx->GetS32(8) + ctx->GetS32(4)));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(4)));
                ctx->SetS32(6, (ctx->GetS32(6) + ctx->GetS32(4)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                // Resulting entries: r4 = n−2, r16 = n−3, r17 = n−4, r18 = n−5, r19 = n−6, r20 =
                // n−1. If n is below 6, the reads land before B.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffc));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xfffffffc));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xfffffffc));
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xfffffffc));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffffc));
                // Each call is preceded by setting r31 to the address that execution resumes at,
                // which the callee hands back to the dispatcher.
                ctx->SetU64(31, 0x383514);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0xfffffffc));
                sub_003A8700(ctx, ram); 
                // The result for entry n−2 is kept in r23 and is used later as r6 + 0x4000 for
                // sub_00393C88.
                ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x383520);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // sub_003A8808 is called four times, and its f0 result is parked in a callee-saved
                // FPU register each time: n−3 goes to f22, n−4 to f23, n−5 to f21 and n−6 to f20.
                sub_003A8808(ctx, ram); 
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x38352c);
                ctx->SetFpuBits(22, ctx->GetFpuBits(0));
                sub_003A8808(ctx, ram); 
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x383538);
                ctx->SetFpuBits(23, ctx->GetFpuBits(0));
                sub_003A8808(ctx, ram); 
                ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x383544);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_003A8808(ctx, ram); 
                // r6 = 0x4a0000; 0x4a0000 + 0xfffff628 wraps to 0x49f628, the same address r2 gets
                // on the next lines.
                ctx->SetS32(6, 0x4a0000);
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0xfffff628));
                ctx->SetS32(2, (ctx->GetS32(6) + -0x9d8));
                ctx->SetS32(5, (ctx->GetS32(29) + 0x20));
                // The counter's address is stored at sp+0x20 and passed in r5, so sub_003A8AC8
                // receives it by reference. The epilogue section reloads the pointer from this
                // slot.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x20), ctx->GetU32(2));
                ctx->SetS32(3, (ctx->GetS32(3) + 0x1));
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x38356c);
                // Writes back the counter plus one; only the low 16 bits are kept, so 0xffff
                // becomes 0.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 0xfffff628, (ushort)(ctx->GetU32(3)));
                sub_003A8AC8(ctx, ram); 
                // r4 = word at 0x529918 (r21 was set to 0x530000 before the calls), passed with r5
                // = 0x40 to sub_003AD6B8, whose r2 result becomes the block r16.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xffff9918));
                ctx->SetU64(31, 0x383578);
                ctx->SetS32(5, 0x40);
                sub_003AD6B8(ctx, ram); 
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                // f0 receives a fixed float bit pattern that is stored at block+0x24.
                ctx->SetS32(1, 0x41400000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 0x2);
                ctx->SetS32(3, -1);
                // Block layout as filled here: +0 = 2; +0x10 = result for n−5; +0x14 = result for
                // n−6; +0x18 = −1 (replaced below if a match is found); other words up to +0x38
                // are zeroed. +4 is filled next.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x10), ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x14), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x24), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x18), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x8), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0xc), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x1c), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x20), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x28), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x2c), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x30), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x34), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x38), ctx->GetU32(0));
                // Follows r22+0x4c → +8 → +4 to a pointer P; P is stored at block+4, and P + 8
                // (r7) is the list header used by the scan.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x4c));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x4), ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x4c));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4));
                ctx->SetS32(7, (ctx->GetS32(4) + 0x8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xc));
                // The header's +0xc word is a signed count; a count of zero or less skips the scan
                // and leaves +0x18 at −1.
                var v1 = ctx->GetS64(2) <= 0L;
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!v1)
                {
                    // r8 = the entry array at header+0x10. Each entry is a pointer whose first
                    // word is compared with 3.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x10));
                    ctx->SetS32(5, 0x3);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
                    var v2 = !(ctx->GetU64(3) == ctx->GetU64(5));
                    ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
                    if (!v2)
                    {
                        // Entry 0 already matches, so the recorded index is 0.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x18), ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xc));
                        // Walks indices 1 to count−1 and rereads the count each time. For count 4
                        // with first words 1, 5, 3, 3, index 2 is stored; with no match, +0x18
                        // stays −1.
                        while (true)
                        {
                            ctx->SetS32(6, (ctx->GetS32(6) + 1));
                            // r2 = 1 while the index is below the count (signed); a 0 here ends
                            // the scan.
                            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0);
                            var v3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ((int)ctx->GetU32(6) << 2));
                            if (v3) break;
                            ctx->SetS32(5, 0x3);
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
                            var v4 = !(ctx->GetU64(4) == ctx->GetU64(5));
                            if (!v4)
                            {
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x18), ctx->GetU32(6));
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xc));
                        }
                    }
                }
                // Sets up sub_00393C88's arguments: r4 = [r22+0x4c] + 0x24, r5 = 0, r6 = r23 +
                // 0x4000, r7 = the block, r8 = sp+0x20, r9 = r22, r10 = 1, r11 = −1, f12 = 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x4c));
                ctx->SetS32(6, (ctx->GetS32(23) + 0x4000));
                // f20 now holds zero bits; its old n−6 value lives only in block+0x14 from here
                // on.
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetU64(9, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetS32(4, (ctx->GetS32(4) + 0x24));
                // Clears four stack words at sp+0 through sp+0x18 before the call.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x0), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x8), ctx->GetU32(0));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x10), ctx->GetU32(0));
                ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x18), ctx->GetU32(0));
                ctx->SetS32(8, (ctx->GetS32(29) + 0x20));
                ctx->SetS32(10, 0x1);
                ctx->SetS32(11, -1);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(31, 0x383684);
                // r18 starts at 0 so that the block below is skipped unless both checks succeed.
                ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00393C88(ctx, ram); 
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x383690);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // The object returned in r2 is kept in r17 and checked by sub_003ACD28.
                sub_003ACD28(ctx, ram); 
                ctx->SetS32(3, 0xf);
                // Only a status of 0xf leads to the second check; r18 is set to 1 only when
                // sub_003ACE70 returns 0.
                var v5 = ctx->GetU64(2) == ctx->GetU64(3);
                if (v5)
                {
                    ctx->SetU64(31, 0x3836a4);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_003ACE70(ctx, ram); 
                    ctx->SetU64(18, ctx->GetU64(2) < 1UL ? 1UL : 0);
                }
                var v6 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(5, -3);
                if (!v6)
                {
                    // r7 = the object's sub-record at r17+0x4c, which receives the writes below.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4c));
                    ctx->SetS32(6, -5);
                    ctx->SetS32(3, -65536);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x74));
                    // −65536 OR 0xffff gives all ones, so +0x30 becomes 0xffffffff; +0x34 gets
                    // 0xff000000.
                    ctx->SetU64(3, ctx->GetU64(3) | 65535);
                    ctx->SetS32(4, -16777216);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x30), ctx->GetU32(3));
                    // Sets bit 0 and clears bits 1 and 2 (masks −3 and −5). For example, 0x6
                    // becomes 0x1 and 0xe becomes 0x9.
                    ctx->SetU64(2, ctx->GetU64(2) | 1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x34), ctx->GetU32(4));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
                    ctx->SetS32(1, 0x41400000);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
                    ctx->SetS32(8, 0x6);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x74), ctx->GetU32(2));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // Copies block fields into the sub-record: +0x14→+0x5c, +8→+0x50, +0x10→+0x58,
                    // +0xc→+0x54, +0x1c→+0x3c, +0x18→+0x64. Fields +0x44 and +0x48 get zero, +0x60
                    // gets the fixed pattern and +0x6c gets 6.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x14));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x5c), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x50), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x58), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xc));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x48), ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x54), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x60), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x44), ctx->GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x24), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1c));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x3c), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x6c), ctx->GetU32(8));
                    ctx->SetU64(31, 0x383744);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 0x64), ctx->GetU32(3));
                    // First call uses r5 = 0, r6 = 0 and f12 = the n−3 result; the second uses r5
                    // = 1 and the n−4 result.
                    sub_0038B5F8(ctx, ram); 
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(23));
                    ctx->SetS32(5, 0x1);
                    ctx->SetU64(31, 0x383758);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0038B5F8(ctx, ram); 
                }
                // Reloads the counter pointer from sp+0x20, which sub_003A8AC8 may have changed,
                // and reads the return word at 0x52abec through r30.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0xffffabec));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x0));
                ctx->SetS32(2, (ctx->GetS32(2) + -0x1));
                ctx->SetU64(3, (ctx->GetU64(2) & 65535));
                // Decrements the counter and tests its low 16 bits; only a drop to zero calls
                // sub_003AD7F8.
                var v7 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0x0, (ushort)(ctx->GetU32(2)));
                if (!v7)
                {
                    // sub_003AD7F8 gets r4 = word at 0x529918, r5 = the counter pointer and r6 =
                    // halfword at pointer+4 plus 9.
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0x4));
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff9918));
                    ctx->SetU64(31, 0x383788);
                    ctx->SetS32(6, (ctx->GetS32(6) + 0x9));
                    sub_003AD7F8(ctx, ram);
                }
                // The global word read at 0x52abec becomes the return value in r2.
                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            // Restores the same slots in reverse; both branches arrive here with r29 unchanged
            // since the prologue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xc0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xb0));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xa0));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0xe8)));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0xe0)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0xd8)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0xd0)));
            // Releases the frame before the dispatcher resumes at the restored r31.
            ctx->SetS32(29, (ctx->GetS32(29) + 0xf0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
