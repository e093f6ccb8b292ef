/*
 * Two routines that work on a record whose address arrives in r4. The record holds a table of
 * fixed-width bitfields packed into 32-bit words. Both routines follow MIPS register use: r29 is
 * the stack pointer, r31 the return address, r4 to r7 the call arguments and r2 the result.
 * sub_003CCF88 steps the index at +84 back by one and extracts the field for that index. It
 * updates the counters at +72 and +76, calls sub_003CE348 twice, and saves the 16 bytes at +0 into
 * +48. It then rebuilds +0 either from the block returned by sub_003DDE00 or through sub_003CDB70.
 * sub_003CD1F0 resets the same record and then calls sub_003CD438.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0219, CS0665, CS0164, CS1717

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Finds a field by its bit offset, [+68] + index * [+92], where index is [+84] before the
        /// decrement. The field width is the signed byte at +94. The words come from the address
        /// stored in the first word of the block that [+64] points to.
        /// </summary>
        public static unsafe void sub_003CCF88(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the routine leaves at once, before any frame is built.
            if (RuntimeDispatcher.CheckEntry(0x003ccf88u, ctx, ram)) return;
            // The 96-byte frame keeps s2, s1 and s0 as 128-bit values at +48, +64 and +80, and r31
            // at +32. The bytes at +0..31 are scratch space for the 16-byte result.
            ctx->SetS32(29, (ctx->GetS32(29) + -96));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            // r17 holds the record pointer for the whole routine, because it is a saved register
            // that survives the calls.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 92));
            ctx->SetS32(4, (ctx->GetS32(2) + -1));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));
            { long p = (long)ctx->GetS32(2) * ctx->GetS32(3); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); ctx->SetS32(2, (int)p); }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68));
            ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 94));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
            // The index at +84 becomes index-1, and +76 takes the old +72. The extraction below
            // uses only registers loaded above.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(6));
            // r5 is now the bit offset. Example: base 10, index 3 and stride 12 give 46.
            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
            // A width of zero skips the extraction and gives 0 in r3.
            if (!(ctx->GetU64(8) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (ctx->GetS32(5) + ctx->GetS32(8)));
                // r7 is the word holding the first bit and r2 the word holding the last bit,
                // offset+width-1. r10 is the shift within the word. With offset 46 and width 5,
                // both words are 1, so the single-word path runs with a shift of 14.
                ctx->SetS32(7, (ctx->GetS32(5) >> 5));
                ctx->SetS32(2, (ctx->GetS32(3) + -1));
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
                ctx->SetU64(10, (ctx->GetU64(5) & 31));
                if ((ctx->GetU64(7) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, 1);
                    // The mask is (1<<width)-1. A width of 32 wraps the shift to 0, so the mask
                    // becomes 0, and that selects the whole-word read.
                    ctx->SetS32(2, ((int)ctx->GetU32(2) << ((int)ctx->GetU32(8) & 31)));
                    ctx->SetS32(5, (ctx->GetS32(2) + -1));
                    // A zero mask means the whole 32-bit word is the value, returned unshifted.
                    if ((ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                        ctx->SetS32(2, ((int)ctx->GetU32(7) << 2));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                        ctx->SetS32(3, ((int)ctx->GetU32(7) << 2));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // Example: with shift 14 and width 5, the value is (word1 >> 14) & 31.
                        ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)ctx->GetU32(10) & 31)));
                        ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(5)));
                    }
                    // Both single-word paths leave their result in r3.
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else
                {
                    // The field crosses two words. Example: offset 30, width 5. The low 2 bits are
                    // word0 >> 30. The high 3 bits are (word1 & 7) shifted left by (-30 & 31) = 2.
                    // The result is high | low.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    ctx->SetS32(4, ((int)ctx->GetU32(2) << 2));
                    // r3 becomes (offset+width) & 31, the number of bits taken from the second
                    // word.
                    ctx->SetU64(3, (ctx->GetU64(3) & 31));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                    ctx->SetS32(2, ((int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)));
                    ctx->SetS32(5, ((int)ctx->GetU32(7) << 2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(6)));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // 0 minus the shift, masked to 5 bits, equals 32 minus the shift for any
                    // nonzero shift.
                    ctx->SetS32(6, (ctx->GetS32(0) - ctx->GetS32(10)));
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                    ctx->SetS32(3, ((int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)ctx->GetU32(10) & 31)));
                    ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
                }
            }
            else
            {
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // The counter at +72 becomes [+72] - 1 - field. For example, 20 with a field of 5
            // gives 14.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84));
            ctx->SetS32(5, 1);
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetS32(7, (ctx->GetS32(17) + 16));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            // r6 takes index-1 before r16 is incremented below. So the first call gets index-1 and
            // the second gets the original index, and swapping these lines would change both
            // arguments.
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72, ctx->GetU32(2));
            ctx->SetU64(31, 0x003cd0a0ul);
            ctx->SetS32(16, (ctx->GetS32(16) + 1));
            // The first call gets the record, a1 = 1, a2 = index-1 and a3 = record+16.
            sub_003CE348(ctx, ram);
            // r18 keeps the address of +112, which the null branch below uses as its store target.
            ctx->SetS32(18, (ctx->GetS32(17) + 112));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x003cd0b8ul);
            ctx->SetS32(7, (ctx->GetS32(17) + 32));
            // The second call gets the record, a1 = 0, a2 = the original index and a3 = record+32.
            sub_003CE348(ctx, ram);
            // The 16 bytes at +0 are copied to +48 by LDL/LDR and SDL/SDR pairs, which accept
            // unaligned addresses. The +7/+0 pair covers bytes 0–7 and the +15/+8 pair covers
            // bytes 8–15.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 55);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 48);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 63);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 56);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 112));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x003cd0f0ul);
            // The old +112 is kept at +116 before sub_003DDE00, which gets the record and the
            // current +84, and before +112 is overwritten in either branch.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 116, ctx->GetU32(2));
            sub_003DDE00(ctx, ram);
            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A nonzero result is used as a pointer. Its word at +24 goes to +112, and its first
            // 16 bytes go to the stack scratch at +0.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 112, ctx->GetU32(2));
                // The words pass through the FPU registers as raw bits, so nothing is converted on
                // the way.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(1));
            }
            else
            {
                // For a null result, a bit position is rebuilt as base + index*stride + width +
                // the signed byte at +96. Example: base 10, index 3, stride 12, width 5 and extra
                // 2 give 53.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 92));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68));
                { long p = (long)ctx->GetS32(16) * ctx->GetS32(4); ctx->LO = (ulong)(int)p; ctx->HI = (ulong)(int)(p >> 32); ctx->SetS32(4, (int)p); }
                ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 94));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
                ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 96));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(6)));
                ctx->SetS32(6, (ctx->GetS32(3) + ctx->GetS32(5)));
                // This is an unsigned compare against the second word of the [+64] block. A
                // position that is not below that word leaves the flag at 0.
                ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(2) ? 1UL : 0UL));
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // This tests one bit: word pos>>5, bit pos&31, and the flag becomes 1 if the
                    // bit is set. For 53 that is word 1, bit 21.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(4, (int)(ctx->GetU32(6) >> 5));
                    ctx->SetS32(4, ((int)ctx->GetU32(4) << 2));
                    ctx->SetU64(5, (ctx->GetU64(6) & 31));
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, ((int)ctx->GetU32(2) << ((int)ctx->GetU32(5) & 31)));
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                    ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
                }
                // sub_003CDB70 gets the record, position+1, the stack buffer at +16 for its
                // output, and in a3 the [+64] pointer loaded above. The flag is stored to +112
                // before the call.
                ctx->SetS32(5, (ctx->GetS32(6) + 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x003cd16cul);
                ctx->SetS32(6, (ctx->GetS32(29) + 16));
                sub_003CDB70(ctx, ram);
                // The 16 bytes that sub_003CDB70 wrote at sp+16 are moved to sp+0, so both
                // branches leave the new value in the same place.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(3));
            }
            // The chosen 16-byte value is written back to +0 of the record, again with
            // unaligned-safe pairs. The previous value is still at +48.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8);
            // The saved registers are restored and the frame is popped. OnReturn receives the
            // restored r31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, (ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

        /// <summary>
        /// Resets the record in r4, held in r7. It zeroes +84 and +72 and sets +148, four slots
        /// spaced 32 bytes apart and +280 to -1. It also sets +108 from a fixed word and +76 to the
        /// field of entry 1 plus one, then calls sub_003CD438.
        /// </summary>
        public static unsafe void sub_003CD1F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003cd1f0u, ctx, ram)) return;
            // The 16-byte frame holds only r31.
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
            // The address 0x500000 + 0xFFFFDEBC wraps in 32 bits to 0x004FDEBC. The raw word read
            // there is stored at +108.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffdebc));
            ctx->SetS32(4, -1);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 92));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 68));
            ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 94));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 64));
            // This is the bit offset of entry 1: base + 1*stride. Example: base 10 and stride 12
            // give 22.
            ctx->SetS32(6, (ctx->GetS32(2) + ctx->GetS32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 108, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 148, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 84, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 72, ctx->GetU32(0));
            // This is the same extraction as in sub_003CCF88, but the result lands in r2. A width
            // of zero gives 0.
            if (!(ctx->GetU64(8) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (ctx->GetS32(6) + ctx->GetS32(8)));
                ctx->SetS32(5, (ctx->GetS32(6) >> 5));
                ctx->SetS32(2, (ctx->GetS32(3) + -1));
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
                ctx->SetU64(10, (ctx->GetU64(6) & 31));
                if ((ctx->GetU64(5) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(2, ((int)ctx->GetU32(2) << ((int)ctx->GetU32(8) & 31)));
                    ctx->SetS32(6, (ctx->GetS32(2) + -1));
                    ctx->SetS32(3, ((int)ctx->GetU32(5) << 2));
                    // The test here is the reverse of the one in sub_003CCF88. A nonzero mask
                    // shifts and masks the word, while a zero mask (width 32) reads the whole
                    // word.
                    if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)ctx->GetU32(10) & 31)));
                        ctx->SetU64(2, (ctx->GetU64(4) & ctx->GetU64(6)));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                        ctx->SetS32(2, ((int)ctx->GetU32(5) << 2));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                }
                else
                {
                    // This straddling case works as in sub_003CCF88: the low part is word >>
                    // shift, the high part is the masked next word shifted left by 32 minus the
                    // shift, and the two are ORed.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    ctx->SetS32(4, ((int)ctx->GetU32(2) << 2));
                    ctx->SetU64(3, (ctx->GetU64(3) & 31));
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(6)));
                    ctx->SetS32(2, ((int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31)));
                    ctx->SetS32(5, ((int)ctx->GetU32(5) << 2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(6)));
                    ctx->SetS32(2, (ctx->GetS32(2) + -1));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                    ctx->SetS32(6, (ctx->GetS32(0) - ctx->GetS32(10)));
                    ctx->SetS32(3, ((int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31)));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)ctx->GetU32(10) & 31)));
                    ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(4)));
                }
            }
            else
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // +76 becomes field+1, so a width of zero stores 1.
            ctx->SetS32(2, (ctx->GetS32(2) + 1));
            ctx->SetS32(4, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 76, ctx->GetU32(2));
            ctx->SetS32(3, 3);
            ctx->SetS32(2, (ctx->GetS32(7) + 276));
            // The loop stores -1 at +276, +244, +212 and +180. The counter runs from 3 down to 0,
            // and the loop stops once the decrement yields -1, which the signed 64-bit compare
            // reads as negative.
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                ctx->SetS32(3, (ctx->GetS32(3) + -1));
                ctx->SetS32(2, (ctx->GetS32(2) + -32));
            } while ((ctx->GetS64(3) >= 0L));
            ctx->SetS32(2, -1);
            ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x003cd310ul);
            // +280 is set to -1 after the loop, and r4 already holds the record for the call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 280, ctx->GetU32(2));
            // sub_003CD438 runs with the record in r4. The routine then restores r31, pops its
            // frame and returns through OnReturn.
            sub_003CD438(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
        }

    }
}
