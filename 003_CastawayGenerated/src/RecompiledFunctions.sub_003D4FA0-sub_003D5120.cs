/*
 * Two routines work on a CPU context and emulated RAM. Each starts with a dispatcher entry check
 * and ends by passing the return address in register 31 back to the dispatcher. sub_003D4FA0 takes
 * a bit field from a word array reached through a pointer in the record at register 4, turns it
 * into a float, scales and offsets it by floats held in that record, and writes the result where
 * register 6 points. sub_003D5120 has sub_003D4BC0 place neighbouring entries of the record at
 * register 4 into stack slots. It combines their values into one float written where register 7
 * points, and may call itself for the first and last entries.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    // Function: 0x003D4FA0
    public static void sub_003D4FA0(CpuContext* ctx, byte* ram) {
        // When the dispatcher takes over this entry address, the body is skipped and no register
        // or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x003D4FA0u, ctx, ram)) {
            return;
        }
        // Register 7 is the field width, read as a signed byte at offset 59. Register 11 keeps the
        // output address because register 6 is overwritten further down. F1 and F2 hold the scale
        // and offset that are applied at the end.
        ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + 59u));
        ctx->SetU64(11, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 44u));
        // The signed test sends widths below 32 (including negative bytes) to the integer path.
        // Widths of 32 and above go to the path that uses the field's bits directly as a float.
        ctx->SetU64(2, ctx->GetS64(7) < 32 ? 1UL : 0UL);
        bool cond_003d4fc4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 48u));
        if (!cond_003d4fc4) {
            bool cond_003d4fd8 = ctx->GetU64(7) == ctx->GetU64(0);
            // Register 3 is the pointer stored at offset 0 of the record; the array base is read
            // through it. A width of 0 skips extraction and produces the value 0.
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
            if (!cond_003d4fd8) {
                // Register 5 is the first bit index and register 9 is one past the last bit.
                // Register 8 is the word holding the first bit and register 2 the word holding the
                // last bit. Example: start 30, width 4 gives end 34, first word 0 and last word
                // 33>>5 = 1, so the field spans two words.
                ctx->SetS32(9, (int)((uint)ctx->GetS32(5) + ctx->GetU32(7)));
                ctx->SetS32(8, (int)(ctx->GetS32(5) >> 5));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(9) + 4294967295u));
                ctx->SetS32(2, (int)(uint)((uint)ctx->GetU32(2) >> 5));
                bool cond_003d5004 = !(ctx->GetU64(8) == ctx->GetU64(2));
                // Register 10 is the bit offset inside the first word.
                ctx->SetU64(10, ctx->GetU64(5) & 31);
                if (!cond_003d5004) {
                    ctx->SetS32(2, 1);
                    // Mask of width ones; width 3 gives (1<<3)-1 = 7.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << (int)((uint)ctx->GetU32(7) & 31)));
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(2) + 4294967295u));
                    // A zero mask arises only when the width masked to 5 bits is 0, for example a
                    // width of -32. In that case the whole word at index register 8 is returned
                    // without shifting or masking.
                    if (ctx->GetU64(5) == ctx->GetU64(0)) {
                        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    }
                    else {
                        // Single-word case: the word at index register 8 is shifted right by the
                        // bit offset and masked. Example: start 5, width 3 gives (word0 >> 5) & 7.
                        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                        ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(8) << 2));
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
                        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                        ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(4) >> (int)((uint)ctx->GetU32(10) & 31)));
                        bool branch_003d505c = true;
                        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                        if(branch_003d505c) goto L14_003d50ec;
                    }
                    ctx->SetS32(2, (int)(uint)((uint)ctx->GetU32(8) << 2));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3)));
                    bool branch_003d5070 = true;
                    ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    if(branch_003d5070) goto L14_003d50ec;
                }
                // Field crosses a word boundary. The low part comes from the first word shifted
                // right by the offset. The high part comes from the low (end & 31) bits of the
                // next word, shifted left by 0 - offset masked to 5 bits, which is 32 minus the
                // offset.
                ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(2) << 2));
                ctx->SetU64(3, ctx->GetU64(9) & 31);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(6)));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << (int)((uint)ctx->GetU32(3) & 31)));
                ctx->SetS32(5, (int)(uint)((uint)ctx->GetU32(8) << 2));
                ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(6)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + 4294967295u));
                ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // Example: start 30, width 4 gives offset 30 and end bits 2, so mask 3, and the
                // result is (word0 >> 30) | ((word1 & 3) << 2).
                ctx->SetS32(6, (int)((uint)ctx->GetS32(0) - (uint)ctx->GetS32(10)));
                ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(3) << (int)((uint)ctx->GetU32(6) & 31)));
                ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(4) >> (int)((uint)ctx->GetU32(10) & 31)));
                bool branch_003d50e4 = true;
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                if(branch_003d50e4) goto L14_003d50ec;
            }
            // Zero width yields the integer 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L14_003d50ec:
            bool cond_003d50f0 = ctx->GetS64(2) < 0;
            ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(2) >> 1));
            if (!cond_003d50f0) {
                // Non-negative values convert directly and are multiplied by the scale, then join
                // the shared offset add.
                ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                bool branch_003d510c = true;
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                if(branch_003d510c) goto L0_003d5208;
            }
            // Unsigned conversion: halve the value while OR-ing back the dropped low bit so
            // rounding is kept, convert the now non-negative half, then double it.
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            bool branch_003d512c = true;
            // The doubled value joins the shared tail at the scale multiply.
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            if(branch_003d512c) goto L3_003d5200;
        }
        // Widths of 32 or more read a full 32-bit field starting at bit register 5. Register 7
        // becomes the bit offset. For non-negative starts, start>>5 equals (start+31)>>5 only when
        // the start is a multiple of 32.
        ctx->SetS32(2, (int)((uint)ctx->GetS32(5) + 31u));
        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(2) >> 5));
        ctx->SetU64(7, ctx->GetU64(5) & 31);
        ctx->SetS32(2, (int)(ctx->GetS32(5) >> 5));
        bool cond_003d5158 = !(ctx->GetU64(2) == ctx->GetU64(4));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(5) + 32u));
        if (!cond_003d5158) {
            // Aligned start: the field is the word at index start/32.
            ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
            ctx->SetS32(2, (int)(uint)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3)));
            bool branch_003d5180 = true;
            ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            if(branch_003d5180) goto L4_003d51f8;
        }
        // Unaligned start: the first word is shifted right by the offset and combined with the
        // next word's low offset bits shifted left by 32 minus the offset. Example: start 40 uses
        // words 1 and 2 with offset 8, giving (word1 >> 8) | ((word2 & 255) << 24).
        ctx->SetS32(6, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->SetS32(5, (int)(uint)((uint)ctx->GetU32(2) << 2));
        ctx->SetU64(3, ctx->GetU64(3) & 31);
        ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(4) << 2));
        ctx->SetS32(2, 1);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(6)));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << (int)((uint)ctx->GetU32(3) & 31)));
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(6)));
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + 4294967295u));
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
        ctx->SetS32(6, (int)((uint)ctx->GetS32(0) - (uint)ctx->GetS32(7)));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(3) << (int)((uint)ctx->GetU32(6) & 31)));
        ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(4) >> (int)((uint)ctx->GetU32(7) & 31)));
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
        L4_003d51f8:
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        L3_003d5200:
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        L0_003d5208:
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(11), (uint)ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
    // Function: 0x003D5120
    public static void sub_003D5120(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003D5120u, ctx, ram)) {
            return;
        }
        // Reserves 176 bytes of stack. Registers 16 to 21 are saved as 128-bit values and register
        // 31 as 64-bit. The single exit restores them from the same offsets before the stack
        // pointer is raised again.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967120u));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // Inputs are kept in saved registers across the calls: 16 is the record, 17 the index, 21
        // a flag that chooses the weighting interval and 19 the output address. Register 20 points
        // at the stack slot at offset 16.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetS32(20, (int)((uint)ctx->GetS32(29) + 16u));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(18));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // First call passes the record, the index and the slot at offset 16 to sub_003D4BC0.
        // Register 31 is set to the address where execution resumes, as with every call here.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 4018528ul);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003D4BC0(ctx, ram);
        // Index 0 is the first-entry case. Any other index loads the count, a signed 16-bit value
        // at offset 54, and goes on to the last and middle checks.
        bool cond_003d5190 = !(ctx->GetU64(17) == ctx->GetU64(0));
        if (cond_003d5190) {
            bool branch_003d51b4 = true;
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(16) + 54u));
            if(branch_003d51b4) goto L4_003d527c;
        }
        // First entry: entry 1 is requested into the slot at offset 32.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 4018552ul);
        ctx->SetS32(6, (int)((uint)ctx->GetS32(29) + 32u));
        sub_003D4BC0(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(16) + 54u));
        ctx->SetS32(2, 2);
        // With a count of exactly 2, the result is the plain difference of the first floats of
        // entry 1 and entry 0.
        bool cond_003d51e4 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!cond_003d51e4) {
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32u));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            bool branch_003d5200 = true;
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            if(branch_003d5200) goto L3_003d5468;
        }
        // Otherwise the routine calls itself with flag 0 and index 1, result at offset 48. When
        // the count is at least 3, index 1 is not the last entry, so the nested call takes the
        // middle path and does not recurse again.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 4018600ul);
        ctx->SetS32(7, (int)((uint)ctx->GetS32(29) + 48u));
        sub_003D5120(ctx, ram);
        ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        // 1069547520 and 1056964608 are the bit patterns of 1.5f and 0.5f, so the result is
        // 1.5*(v1 - v0) - 0.5*d1, with d1 the nested result. Example: v0 = 0, v1 = 4, d1 = 2 gives
        // 6 - 1 = 5.
        ctx->SetS32(1, 1069547520);
        ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        bool branch_003d5270 = true;
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        if(branch_003d5270) goto L3_003d5468;
        L4_003d527c:
        ctx->SetS32(2, (int)((uint)ctx->GetS32(5) + 4294967295u));
        bool cond_003d5280 = !(ctx->GetU64(17) == ctx->GetU64(2));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        if (!cond_003d5280) {
            // Last entry: entry count-2 is requested into the slot at offset 0, while the current
            // entry is already at offset 16.
            ctx->SetS32(17, (int)((uint)ctx->GetS32(5) + 4294967294u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4018680ul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D4BC0(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(16) + 54u));
            ctx->SetS32(2, 2);
            // With a count of 2, the result is v_last - v_prev.
            bool cond_003d52b4 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!cond_003d52b4) {
                ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u));
                ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
                bool branch_003d52d0 = true;
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                if(branch_003d52d0) goto L3_003d5468;
            }
            // Otherwise it recurses with flag 1 and index count-2, result at offset 52, and
            // mirrors the first-entry formula: 1.5*(v_last - v_prev) - 0.5*d.
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 4018728ul);
            ctx->SetS32(7, (int)((uint)ctx->GetS32(29) + 52u));
            sub_003D5120(ctx, ram);
            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 52u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
            ctx->SetS32(1, 1069547520);
            ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            bool branch_003d5340 = true;
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            if(branch_003d5340) goto L3_003d5468;
        }
        // Middle entry: index-1 goes to offset 0 and index+1 to offset 32, so slots 0, 16 and 32
        // hold the previous, current and next entries.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4018788ul);
        ctx->SetS32(5, (int)((uint)ctx->GetS32(17) + 4294967295u));
        sub_003D4BC0(ctx, ram);
        ctx->SetS32(18, (int)((uint)ctx->GetS32(29) + 32u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, (int)((uint)ctx->GetS32(17) + 1u));
        ctx->SetU64(31, 4018808ul);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003D4BC0(ctx, ram);
        // Each slot is read as a float at +0 and an integer at +4; the current slot also has a
        // float at +8. The integers give the gaps current-previous (register 3) and next-current
        // (register 2).
        ctx->SetS32(2, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 20u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4u));
        ctx->SetS32(4, (int)(uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 36u));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(3)));
        bool cond_003d53ac = !(ctx->GetU64(21) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(4) - (uint)ctx->GetS32(2)));
        // Flag 0 picks the previous gap as the weight numerator; any other flag value picks the
        // next gap.
        if (!cond_003d53ac) {
            ctx->SetFpuBits(6, (uint)ctx->GetU32(3));
            ctx->F[6] = Ps2Float.CvtSW((int)ctx->GetFpuBits(6));
            bool branch_003d53c4 = true;
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
            if(branch_003d53c4) goto L0_003d53e4;
        }
        ctx->SetFpuBits(6, (uint)ctx->GetU32(2));
        ctx->F[6] = Ps2Float.CvtSW((int)ctx->GetFpuBits(6));
        ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
        L0_003d53e4:
        ctx->SetS32(2, (int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2)));
        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
        ctx->SetFpuBits(5, (uint)ctx->GetU32(2));
        ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5));
        ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 24u));
        ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        // Result = ((cur - prev)*(1 + p) + (next - cur)*(1 - p)) * gap / (next - prev), where p is
        // the float at +8 of the current slot and 1065353216 is the bit pattern of 1.0f. Example:
        // values 0, 2, 6, p = 0, integers 0, 10, 30, flag 0 gives (2 + 4) * 10/30 = 2.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(4, (uint)ctx->GetU32(1));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
        ctx->F[6] = Ps2Float.Div(ctx->F[6], ctx->F[5]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
        L3_003d5468:
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19), (uint)ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 176u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
