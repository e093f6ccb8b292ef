/*
 * Reads a record whose address arrives in register 4 and is kept in register 17 for the whole
 * body. It advances the counter at offset 20 and the running total at offset 12, and extracts two
 * bit fields from the word array whose pointer sits at offset 0. The first field, whose width is
 * the signed byte at offset 30, is added plus one to offset 12. sub_003D0518 is then called twice,
 * and the FPU values it leaves are stored at offsets 56 and 60. The second field, whose width is
 * at offset 31, becomes the float at offset 64, after the old value at 64 is copied to 52.
 * Registers 16, 17 and 31 are saved in a 48-byte stack frame and restored before returning through
 * the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003CF478(CpuContext* ctx, byte* ram)
    {
        // Returns at once when the dispatcher takes over this entry, before any stack frame is
        // built or memory touched.
        if (RuntimeDispatcher.CheckEntry(3994744, ctx, ram)) return;
        // Opens a 48-byte frame: registers 17 and 16 are saved as 128-bit values at +16 and +32,
        // and register 31 at +0.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(16));
        // Register 17 holds the record pointer from here on, including across both calls below.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // Offset 20 is a counter: its old value n sets the bit position below, and n+1 is written
        // back.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)20)));
        ctx->SetS32(4, (int)((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)28))));
        ctx->SetS32(3, (int)((int)ctx->GetS32(2) + 2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)12)));
        // The signed product (n+2) times the halfword at offset 28 is also left in LO and HI; only
        // its low 32 bits feed the bit position.
        long hilo1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
        ctx->LO = (ulong)(int)hilo1;
        ctx->HI = (ulong)(int)(hilo1 >> 32);
        ctx->SetS32(3, (int)(hilo1));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 1));
        ctx->SetS32(7, (int)((int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)30))));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)0)));
        // Offset 8 receives the value offset 12 held on entry, before offset 12 is updated after
        // the extraction.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)8), (uint)((uint)ctx->GetU32(5)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)20), (uint)((uint)ctx->GetU32(2)));
        // A width of zero at offset 30 skips the extraction, and the field counts as 0.
        bool ce27 = ctx->GetU64(7) == ctx->GetU64(0);
        // Register 6 is now the start bit: offset 4 plus (n+2) times offset 28.
        ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(3)));
        if (!ce27) {
            ctx->SetS32(3, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(7)));
            // Register 5 is the word index of the first bit, register 2 the word index of the last
            // bit, and register 9 the bit position inside the first word. Example: start 40, width
            // 8 gives end 48, both indexes 1, position 8.
            ctx->SetS32(5, (int)((int)ctx->GetS32(6) >> 5));
            ctx->SetS32(2, (int)((int)ctx->GetS32(3) + -1));
            ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) >>> (int)(((int)5) & 31)));
            bool ce25 = ctx->GetU64(5) != ctx->GetU64(2);
            ctx->SetU64(9, (ulong)(uint)ctx->GetU64(6) & 0x1Ful);
            // Equal word indexes mean the whole field lies in one 32-bit word.
            if (!ce25) {
                ctx->SetS32(2, 1);
                // The mask is (1 << width) - 1. For a width of 32 the shift count wraps to 0, so
                // the mask becomes 0, and that selects the whole-word read.
                ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) << (int)(((int)ctx->GetU32(7)) & 31)));
                ctx->SetS32(6, (int)((int)ctx->GetS32(2) + -1));
                if (ctx->GetU64(6) == ctx->GetU64(0)) {
                    // Whole-word case: the array base is loaded here, and the word at index
                    // register 5 is read further down.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(8))));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(8))));
                    ctx->SetS32(3, (int)((int)(uint)ctx->GetU32(5) << 2));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                    // Reads the word, shifts it right by the bit position and masks it. For the
                    // example above this is (word1 >>> 8) & 0xFF.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)0)));
                    ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(4) >>> (int)(((int)ctx->GetU32(9)) & 31)));
                    bool label = true;
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6));
                    if (label) goto L_003cf7d4;
                }
                ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(5) << 2));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0)));
                L_003cf7d4:;
                bool label_1 = true;
                // Register 3 carries the extracted field to the shared code that updates offset
                // 12.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                if (label_1) goto L_003cf994;
            }
            // The field crosses into the next word. Example: start 60, width 8 gives end 68, word
            // indexes 1 and 2, position 28.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(8))));
            ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(2) << 2));
            // The end bit mod 32 (4 in the example) sizes the mask 0xF for the low bits taken from
            // the second word.
            ctx->SetU64(3, (ulong)(uint)ctx->GetU64(3) & 0x1Ful);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(6)));
            ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) << (int)(((int)ctx->GetU32(3)) & 31)));
            ctx->SetS32(5, (int)((int)(uint)ctx->GetU32(5) << 2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)0)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(6)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + (uint)0)));
            // Zero minus the position, once the shift masks it to 31, is 32 minus the position. In
            // the example this is 4, so the second word's low 4 bits sit above the 4 bits taken
            // from word1 >>> 28.
            ctx->SetS32(6, (int)((int)ctx->GetS32(0) - (int)ctx->GetS32(9)));
            ctx->SetU64(3, (ulong)(uint)ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(3, (int)((int)(uint)ctx->GetU32(3) << (int)(((int)ctx->GetU32(6)) & 31)));
            ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(4) >>> (int)(((int)ctx->GetU32(9)) & 31)));
            bool label_2 = true;
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            if (label_2) goto L_003cf994;
        }
        ctx->SetU64(3, (ulong)(uint)ctx->GetU64(0) + ctx->GetU64(0));
        // Offset 12 gains the field plus one. Register 16 takes the updated counter n+1 for the
        // first call.
        L_003cf994:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)12)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)20)));
        ctx->SetS32(5, 1);
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + 1));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)12), (uint)((uint)ctx->GetU32(2)));
        ctx->SetU64(31, (ulong)(uint)3995020);
        ctx->SetS32(16, (int)((int)ctx->GetS32(16) + 1));
        // First call: record pointer, 1 and n+1. Register 16 is increased to n+2 before the call
        // and is used again afterwards.
        sub_003D0518(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // The value the first call leaves in FPU register 0 is stored at offset 56. The second
        // call's value is stored at offset 60 further down.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)56), (uint)((uint)ctx->GetFpuBits(0)));
        ctx->SetU64(31, (ulong)(uint)3995040);
        ctx->SetU64(5, (ulong)(uint)ctx->GetU64(0) + ctx->GetU64(0));
        // Second call: record pointer, 0 and n+2.
        sub_003D0518(ctx, ram);
        ctx->SetS32(3, (int)((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)28))));
        ctx->SetS32(10, (int)(32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)4)));
        // The second field starts at offset 4 plus (n+2) times offset 28, plus the first width
        // (offset 30), plus the signed byte at offset 32. Its width is the signed byte at offset
        // 31.
        long hilo2 = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)hilo2;
        ctx->HI = (ulong)(int)(hilo2 >> 32);
        ctx->SetS32(16, (int)(hilo2));
        ctx->SetS32(4, (int)((int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)30))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)64)));
        ctx->SetS32(3, (int)((int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)32))));
        ctx->SetS32(7, (int)((int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)31))));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)60), (uint)((uint)ctx->GetFpuBits(0)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(4)));
        // The old float at offset 64 is kept at offset 52 before offset 64 is rewritten below.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)52), (uint)((uint)ctx->GetFpuBits(1)));
        // A width of exactly 32 takes a raw-bit path. Register 10 holds 32 and is reused later as
        // the base of the 32-minus-position shift.
        bool ce28 = ctx->GetU64(7) != ctx->GetU64(10);
        ctx->SetS32(3, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
        if (!ce28) {
            ctx->SetS32(2, (int)((int)ctx->GetS32(3) + 31));
            // With a width of 32, the first and last word indexes match only when the start bit is
            // a multiple of 32.
            ctx->SetS32(5, (int)((int)ctx->GetS32(3) >> 5));
            ctx->SetU64(7, (ulong)(uint)ctx->GetU64(3) & 0x1Ful);
            ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) >>> (int)(((int)5) & 31)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)0)));
            bool ce26 = ctx->GetU64(5) != ctx->GetU64(2);
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 32));
            if (!ce26) {
                // Aligned case: one whole word is copied.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6))));
                ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(5) << 2));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                bool label_3 = true;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0)));
                if (label_3) goto L_003cfc20;
            }
            // Unaligned case: the start bit mod 32 is both the right shift for the first word and
            // the mask width for the second, because start+32 has the same low five bits.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6))));
            ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(2) << 2));
            ctx->SetU64(3, (ulong)(uint)ctx->GetU64(3) & 0x1Ful);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(6)));
            ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) << (int)(((int)ctx->GetU32(3)) & 31)));
            ctx->SetS32(5, (int)((int)(uint)ctx->GetU32(5) << 2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)0)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(6)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + (uint)0)));
            ctx->SetU64(3, (ulong)(uint)ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(6, (int)((int)ctx->GetS32(10) - (int)ctx->GetS32(7)));
            ctx->SetS32(3, (int)((int)(uint)ctx->GetU32(3) << (int)(((int)ctx->GetU32(6)) & 31)));
            ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(4) >>> (int)(((int)ctx->GetU32(7)) & 31)));
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            L_003cfc20:;
            // The 32 bits go to offset 64 unchanged, as a float bit pattern with no scaling, and
            // the scaling code is skipped.
            ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
            bool label_4 = true;
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)64), (uint)((uint)ctx->GetFpuBits(1)));
            if (label_4) goto L_003cfdec;
        }
        // Widths other than 32 use the same one-word or two-word extraction as the first field. A
        // width of 0 gives 0.
        bool ce29 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)0)));
        if (!ce29) {
            ctx->SetS32(8, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(7)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(3) >> 5));
            ctx->SetS32(2, (int)((int)ctx->GetS32(8) + -1));
            ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) >>> (int)(((int)5) & 31)));
            bool ce23 = ctx->GetU64(5) != ctx->GetU64(2);
            ctx->SetU64(9, (ulong)(uint)ctx->GetU64(3) & 0x1Ful);
            if (!ce23) {
                ctx->SetS32(2, 1);
                ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) << (int)(((int)ctx->GetU32(7)) & 31)));
                ctx->SetS32(7, (int)((int)ctx->GetS32(2) + -1));
                // Here the mask is zero only when the width's low five bits are zero, for example
                // 64, and then a whole word is read.
                bool ce24 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(3, (int)((int)(uint)ctx->GetU32(5) << 2));
                if (!ce24) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6))));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)0)));
                    ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(4) >>> (int)(((int)ctx->GetU32(9)) & 31)));
                    bool label_5 = true;
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));
                    if (label_5) goto L_003cfd44;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6))));
                ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(5) << 2));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                bool label_6 = true;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0)));
                if (label_6) goto L_003cfd44;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6))));
            ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(2) << 2));
            ctx->SetU64(3, (ulong)(uint)ctx->GetU64(8) & 0x1Ful);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + (int)ctx->GetS32(6)));
            ctx->SetS32(2, (int)((int)(uint)ctx->GetU32(2) << (int)(((int)ctx->GetU32(3)) & 31)));
            ctx->SetS32(5, (int)((int)(uint)ctx->GetU32(5) << 2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)0)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(6)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + -1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + (uint)0)));
            ctx->SetU64(3, (ulong)(uint)ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(6, (int)((int)ctx->GetS32(10) - (int)ctx->GetS32(9)));
            ctx->SetS32(3, (int)((int)(uint)ctx->GetU32(3) << (int)(((int)ctx->GetU32(6)) & 31)));
            ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(4) >>> (int)(((int)ctx->GetU32(9)) & 31)));
            bool label_7 = true;
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            if (label_7) goto L_003cfd44;
        }
        ctx->SetU64(2, (ulong)(uint)ctx->GetU64(0) + ctx->GetU64(0));
        L_003cfd44:;
        // The field is converted to float as an unsigned value. Values with bit 31 clear are
        // converted directly.
        bool ce22 = ctx->GetS64(2) < 0L;
        ctx->SetS32(3, (int)((int)(uint)ctx->GetU32(2) >>> (int)(((int)1) & 31)));
        if (!ce22) {
            ctx->SetFpuBits(2, (uint)ctx->GetU32(2));
            ctx->F[2] = Ps2Float.CvtSW((int)((int)ctx->GetFpuBits(2)));
            bool label_8 = true;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)36)));
            if (label_8) goto L_003cfdfc;
        }
        // With bit 31 set, the value is halved and its low bit kept, then converted and doubled.
        // Example: 0x80000003 becomes 0x40000001, which converts to 1073741824.0f and doubles to
        // 2147483648.0f.
        ctx->SetU64(2, (ulong)(uint)ctx->GetU64(2) & 1ul);
        ctx->SetU64(2, (ulong)(uint)ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetFpuBits(2, (uint)ctx->GetU32(2));
        ctx->F[2] = Ps2Float.CvtSW((int)((int)ctx->GetFpuBits(2)));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)36)));
        L_003cfdfc:;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)40)));
        // Offset 64 becomes offset 40 plus offset 36 times the converted field.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(17) + (uint)64), (uint)((uint)ctx->GetFpuBits(1)));
        L_003cfdec:;
        // Restores registers 16, 17 and 31 and pops the frame, then passes the return address to
        // the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
